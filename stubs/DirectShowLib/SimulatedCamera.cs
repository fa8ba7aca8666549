// Stand-in for a DirectShow video capture device (a camera behind DirectShowLib): a simulated 640 x 480, 24 bpp
// camera looking through the telescope at a sky picture (the image file named by ALVILIO_SKY, or a generated Sun).
// Field of view 0.200 x 0.150 degrees = 3200 px per degree; the view follows the ASCOM stand-in mount's pointing.
// It implements IAMCameraControl (exposure), IAMVideoProcAmp (gain, gamma) and IKsPropertySet.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    public class SimulatedCamera : IAMCameraControl, IAMVideoProcAmp, IKsPropertySet
    {
        internal const int FrameWidth = 640, FrameHeight = 480;
        internal const double PixelsPerDegree = 3200.0;   // 640 px / 0.200 deg = 480 px / 0.150 deg
        internal const string SkyVariable = "ALVILIO_SKY";

        const int S_OK = 0;
        const int E_INVALIDARG = unchecked((int)0x80070057);
        const int E_PROP_ID_UNSUPPORTED = unchecked((int)0x80070490);
        const int E_PROP_SET_UNSUPPORTED = unchecked((int)0x80070492);

        sealed class Setting
        {
            public readonly int Min, Max, Step, Default;
            /// <summary>
            /// Flags passed to Set are stored and read back by Get, but no frame code reads them.
            /// Choosing Auto, which is 1 in DirectShow, therefore does not make this camera adjust
            /// its own exposure or gain the way an auto-capable device does. Only Value feeds the
            /// level table.
            /// </summary>
            public int Value, Flags = 2;   // Manual
            public Setting(int min, int max, int def) { Min = min; Max = max; Step = 1; Default = Value = def; }
        }

        readonly object sync = new object();
        readonly Setting exposure = new Setting(-11, -1, -6), gain = new Setting(1, 200, 50), gamma = new Setting(50, 300, 100);
        byte[] lut;   // level lookup for the current exposure/gain/gamma; null = to be rebuilt

        // First-seen pointing (RA h, Dec deg) of each mount object, shared by all cameras: the sky stays put.
        static readonly ConditionalWeakTable<ASCOM.DriverAccess.Telescope, double[]> origins =
            new ConditionalWeakTable<ASCOM.DriverAccess.Telescope, double[]>();

        /// <summary>A camera at default settings; the sky picture starts loading in the background.</summary>
        public SimulatedCamera() { System.Threading.ThreadPool.QueueUserWorkItem(_ => SkyPicture.Current()); }


        // ---- IAMCameraControl ----
        Setting Find(CameraControlProperty p) { return p == CameraControlProperty.Exposure ? exposure : null; }
        Setting Find(VideoProcAmpProperty p) { return p == VideoProcAmpProperty.Gain ? gain : p == VideoProcAmpProperty.Gamma ? gamma : null; }

        public int GetRange(CameraControlProperty Property, out int pMin, out int pMax, out int pSteppingDelta, out int pDefault, out CameraControlFlags pCapsFlags)
        {
            int caps; int hr = GetRange(Find(Property), out pMin, out pMax, out pSteppingDelta, out pDefault, out caps);
            pCapsFlags = (CameraControlFlags)caps; return hr;
        }
        public int Set(CameraControlProperty Property, int lValue, CameraControlFlags Flags) { return Set(Find(Property), lValue, (int)Flags); }
        public int Get(CameraControlProperty Property, out int lValue, out CameraControlFlags Flags)
        {
            int f; int hr = Get(Find(Property), out lValue, out f); Flags = (CameraControlFlags)f; return hr;
        }

        // ---- IAMVideoProcAmp ----
        public int GetRange(VideoProcAmpProperty Property, out int pMin, out int pMax, out int pSteppingDelta, out int pDefault, out VideoProcAmpFlags pCapsFlags)
        {
            int caps; int hr = GetRange(Find(Property), out pMin, out pMax, out pSteppingDelta, out pDefault, out caps);
            pCapsFlags = (VideoProcAmpFlags)caps; return hr;
        }
        public int Set(VideoProcAmpProperty Property, int lValue, VideoProcAmpFlags Flags) { return Set(Find(Property), lValue, (int)Flags); }
        public int Get(VideoProcAmpProperty Property, out int lValue, out VideoProcAmpFlags Flags)
        {
            int f; int hr = Get(Find(Property), out lValue, out f); Flags = (VideoProcAmpFlags)f; return hr;
        }

        // ---- IKsPropertySet: the camera-control and procamp property sets (their GUIDs are the interfaces' IIDs) ----
        static bool IsCameraSet(Guid g) { return g == typeof(IAMCameraControl).GUID; }
        static bool IsProcAmpSet(Guid g) { return g == typeof(IAMVideoProcAmp).GUID; }

        /// <summary>
        /// Property values here travel as a plain int. DirectShowLib's IKsPropertySet.Set and Get
        /// instead take pointers to instance and property data buffers with their byte sizes, and
        /// Get also returns the byte count written.
        /// </summary>
        public int Set(Guid guidPropSet, int dwPropID, int value)
        {
            if (IsCameraSet(guidPropSet)) return Set((CameraControlProperty)dwPropID, value, CameraControlFlags.Manual);
            if (IsProcAmpSet(guidPropSet)) return Set((VideoProcAmpProperty)dwPropID, value, VideoProcAmpFlags.Manual);
            return E_PROP_SET_UNSUPPORTED;
        }
        public int Get(Guid guidPropSet, int dwPropID, out int value)
        {
            int f; value = 0;
            if (IsCameraSet(guidPropSet)) return Get(Find((CameraControlProperty)dwPropID), out value, out f);
            if (IsProcAmpSet(guidPropSet)) return Get(Find((VideoProcAmpProperty)dwPropID), out value, out f);
            return E_PROP_SET_UNSUPPORTED;
        }
        public int QuerySupported(Guid guidPropSet, int dwPropID, out KSPropertySupport pTypeSupport)
        {
            // Get and Set are answered for every property ID in the two sets, even IDs that Get
            // and Set here reject with E_PROP_ID_UNSUPPORTED. A driver answers per property, and
            // gives E_PROP_ID_UNSUPPORTED for an ID it lacks.
            if (IsCameraSet(guidPropSet) || IsProcAmpSet(guidPropSet)) { pTypeSupport = KSPropertySupport.Get | KSPropertySupport.Set; return S_OK; }
            pTypeSupport = 0; return E_PROP_SET_UNSUPPORTED;
        }

        // ---- the shared property logic ----
        int GetRange(Setting s, out int min, out int max, out int step, out int def, out int caps)
        {
            min = max = step = def = caps = 0;
            if (s == null) return E_PROP_ID_UNSUPPORTED;
            // Only Manual is reported as a capability, even where a real camera also lists Auto.
            // Callers that look for automatic control will see none.
            min = s.Min; max = s.Max; step = s.Step; def = s.Default; caps = 2;   // Manual
            return S_OK;
        }
        int Set(Setting s, int value, int flags)
        {
            if (s == null) return E_PROP_ID_UNSUPPORTED;
            if (value < s.Min || value > s.Max) return E_INVALIDARG;
            lock (sync) { s.Value = value; s.Flags = flags; lut = null; }
            return S_OK;
        }
        int Get(Setting s, out int value, out int flags)
        {
            value = flags = 0;
            if (s == null) return E_PROP_ID_UNSUPPORTED;
            lock (sync) { value = s.Value; flags = s.Flags; }
            return S_OK;
        }

        // ---- frames ----

        /// <summary>Where the sky picture's content is moved in the frame, in pixels (+X right, +Y down), by the
        /// connected mount's motion since this mount was first seen: (+dRA*15*cos Dec, -dDec) deg * 3200.</summary>
        public PointF GetShift()
        {
            var scope = ASCOM.DriverAccess.Telescope.Active;
            if (scope == null) return PointF.Empty;
            double ra, dec;
            try { scope.GetPointing(out ra, out dec); }
            catch (Exception) { return PointF.Empty; }
            double[] first;
            lock (origins)
                if (!origins.TryGetValue(scope, out first)) origins.Add(scope, first = new[] { ra, dec });
            double dRa = ra - first[0];
            dRa -= 24.0 * Math.Floor((dRa + 12.0) / 24.0);           // wrapped into -12 .. 12 h
            double dx = dRa * 15.0 * Math.Cos(dec * Math.PI / 180.0) * PixelsPerDegree;
            double dy = -(dec - first[1]) * PixelsPerDegree;
            return new PointF((float)dx, (float)dy);
        }

        /// <summary>A new 640 x 480 Format24bppRgb frame: the part of the sky picture around its centre plus the
        /// pointing shift, black outside the picture, levels through exposure, gain and gamma.</summary>
        public unsafe Bitmap GetFrame()
        {
            SkyPicture sky = SkyPicture.Current();
            byte[] table;
            lock (sync) table = lut ?? (lut = BuildLut(exposure.Value, gain.Value, gamma.Value));
            PointF shift = GetShift();
            int ox = sky.Width / 2 - FrameWidth / 2 - (int)Math.Round(shift.X);   // sky x at frame x = 0
            int oy = sky.Height / 2 - FrameHeight / 2 - (int)Math.Round(shift.Y);
            int x0 = Math.Max(0, Math.Min(FrameWidth, -ox)), x1 = Math.Max(x0, Math.Min(FrameWidth, sky.Width - ox));

            var bmp = new Bitmap(FrameWidth, FrameHeight, PixelFormat.Format24bppRgb);
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, FrameWidth, FrameHeight), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                fixed (byte* src = sky.Bgr) fixed (byte* l = table)
                {
                    for (int y = 0; y < FrameHeight; y++)
                    {
                        byte* d = (byte*)bd.Scan0 + (long)y * bd.Stride;
                        int sy = oy + y;
                        bool inside = sy >= 0 && sy < sky.Height && x1 > x0;
                        int a = inside ? x0 * 3 : FrameWidth * 3, b = inside ? x1 * 3 : FrameWidth * 3;
                        for (int i = 0; i < a; i++) d[i] = 0;
                        for (int i = b; i < FrameWidth * 3; i++) d[i] = 0;
                        if (!inside) continue;
                        byte* s = src + ((long)sy * sky.Width + ox) * 3;
                        for (int i = a; i < b; i++) d[i] = l[s[i]];
                    }
                }
            }
            finally { bmp.UnlockBits(bd); }
            return bmp;
        }

        /// <summary>out = 255 * (v/255)^(100/gamma), v = level * 2^(exposure+6) * gain/50 clipped to 0..255.</summary>
        static byte[] BuildLut(int exp, int gn, int gm)
        {
            var t = new byte[256];
            double k = Math.Pow(2.0, exp + 6) * gn / 50.0, p = 100.0 / gm;
            for (int v = 0; v < 256; v++)
            {
                double x = Math.Min(255.0, v * k);
                t[v] = (byte)Math.Max(0, Math.Min(255, (int)Math.Round(255.0 * Math.Pow(x / 255.0, p))));
            }
            return t;
        }

        /// <summary>The sky picture as packed B,G,R bytes (stride = width * 3), loaded once per ALVILIO_SKY value.</summary>
        sealed class SkyPicture
        {
            public int Width, Height; public byte[] Bgr; public string Key;
            static SkyPicture cached;
            static readonly object gate = new object();

            public static SkyPicture Current()
            {
                string key = Environment.GetEnvironmentVariable(SkyVariable) ?? "";
                lock (gate)
                {
                    if (cached == null || cached.Key != key)
                    {
                        SkyPicture p = null;
                        if (key.Length > 0) try { p = Load(key); } catch (Exception) { p = null; }   // unreadable: generated sky
                        cached = p ?? Generate();
                        cached.Key = key;
                    }
                    return cached;
                }
            }

            static SkyPicture Load(string path)
            {
                using (var img = Image.FromFile(path))
                using (var bmp = new Bitmap(img.Width, img.Height, PixelFormat.Format24bppRgb))
                {
                    using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.Black); g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height)); }
                    var p = new SkyPicture { Width = bmp.Width, Height = bmp.Height, Bgr = new byte[bmp.Width * bmp.Height * 3] };
                    BitmapData bd = bmp.LockBits(new Rectangle(0, 0, p.Width, p.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    try { for (int y = 0; y < p.Height; y++) Marshal.Copy(bd.Scan0 + y * bd.Stride, p.Bgr, y * p.Width * 3, p.Width * 3); }
                    finally { bmp.UnlockBits(bd); }
                    return p;
                }
            }

            /// <summary>2400 x 2400 black sky with a limb-darkened solar disc (radius 1000 px, faint granulation),
            /// a few sunspots (umbra + penumbra) and faint red prominences just outside the limb.</summary>
            static SkyPicture Generate()
            {
                const int N = 2400; const double R = 1000, C = N / 2.0;
                // sunspots: x, y (from the disc centre), umbra radius, penumbra radius
                double[][] spots = { new[] { -120.0, -70, 16, 38 }, new[] { -72.0, -52, 7, 16 }, new[] { 150.0, 95, 12, 28 },
                                     new[] { -60.0, 430, 9, 21 }, new[] { 470.0, -380, 10, 22 }, new[] { -520.0, 150, 14, 30 } };
                // prominences: position angle (deg), angular half-width (deg), height (px), peak level
                double[][] proms = { new[] { 35.0, 3.0, 70, 90 }, new[] { 200.0, 5.0, 45, 70 }, new[] { 290.0, 2.0, 90, 60 } };
                var p = new SkyPicture { Width = N, Height = N, Bgr = new byte[N * N * 3] };
                byte[] px = p.Bgr;
                System.Threading.Tasks.Parallel.For(0, N, y =>
                {
                    double dy = y + 0.5 - C, half = (R + 100) * (R + 100) - dy * dy;
                    if (half <= 0) return;                                         // row entirely black
                    int xa = Math.Max(0, (int)(C - Math.Sqrt(half))), xb = Math.Min(N, (int)(C + Math.Sqrt(half)) + 1);
                    for (int x = xa; x < xb; x++)
                    {
                        double dx = x + 0.5 - C, r = Math.Sqrt(dx * dx + dy * dy);
                        double red = 0, green = 0, blue = 0;
                        double cover = Math.Max(0, Math.Min(1, R + 0.5 - r));      // anti-aliased limb
                        if (cover > 0)
                        {
                            double q = Math.Min(1, r / R), mu = Math.Sqrt(1 - q * q);
                            double I = (1 - 0.6 * (1 - mu)) * cover;                  // limb darkening
                            uint h = (uint)(x * 73856093) ^ (uint)(y * 19349663); h ^= h >> 13; h *= 0x5bd1e995; h ^= h >> 15;
                            I *= 1 + ((h & 255) / 255.0 - 0.5) * 0.03;                // granulation
                            for (int k = 0; k < spots.Length; k++)
                            {
                                double[] s = spots[k];
                                double ex = dx - s[0], ey = dy - s[1];
                                if (Math.Abs(ex) >= s[3] || Math.Abs(ey) >= s[3]) continue;
                                double d = Math.Sqrt(ex * ex + ey * ey);
                                if (d < s[3]) I *= d < s[2] ? 0.22 : 0.22 + 0.4 * Math.Min(1, (d - s[2]) / 2.0) + 0.35 * (d - s[2]) / (s[3] - s[2]);
                            }
                            red = 240 * I; green = 222 * I; blue = 180 * I;
                        }
                        if (r > R && r < R + 100)
                        {
                            double pa = Math.Atan2(-dy, dx) * 180 / Math.PI, hgt = r - R;
                            for (int k = 0; k < proms.Length; k++)
                            {
                                double[] pr = proms[k];
                                double da = pa - pr[0]; if (da > 180) da -= 360; else if (da < -180) da += 360;
                                if (hgt >= pr[2] || Math.Abs(da) > 4 * pr[1]) continue;
                                double v = pr[3] * Math.Exp(-da * da / (pr[1] * pr[1])) * (1 - hgt / pr[2]) * (1 - cover);
                                red += v; green += 0.3 * v; blue += 0.25 * v;
                            }
                        }
                        int o = (y * N + x) * 3;
                        px[o] = (byte)Math.Min(255, blue + 0.5); px[o + 1] = (byte)Math.Min(255, green + 0.5); px[o + 2] = (byte)Math.Min(255, red + 0.5);
                    }
                });
                return p;
            }
        }
    }
}
