// Stand-in for DirectShow's AVI capture (AVI Mux + File Writer): writes uncompressed 24-bit RGB frames to a
// RIFF 'AVI ' file (hdrl/avih, strl/strh 'vids'/strf BITMAPINFOHEADER, movi with '00db' chunks, idx1 index).
// Frame counts and sizes in the headers are patched on Close.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace DirectShowLib
{
    public class AviWriter : IDisposable
    {
        const long MaxFileBytes = 0x7FFFFFFFL - (16L << 20);   // stay within RIFF (AVI 1.0) 2 GB; later frames are dropped

        readonly object sync = new object();
        readonly int width, height, rowBytes, frameBytes;
        readonly double fps;
        readonly string path;
        FileStream fs; BinaryWriter w;
        readonly List<int> offsets = new List<int>();   // '00db' chunk offsets from the 'movi' fourcc
        long riffSizePos, avihFramesPos, strhLengthPos, moviSizePos, moviFourccPos;
        byte[] row;

        public AviWriter(string path, int width, int height, double framesPerSecond)
        {
            if (width <= 0 || height <= 0) throw new ArgumentOutOfRangeException("width/height");
            if (!(framesPerSecond > 0)) throw new ArgumentOutOfRangeException("framesPerSecond");
            this.width = width; this.height = height; fps = framesPerSecond;
            rowBytes = (width * 3 + 3) & ~3;
            frameBytes = rowBytes * height;
            row = new byte[rowBytes];
            this.path = path;
            fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            w = new BinaryWriter(fs);
            WriteHeaders();
        }


        void Fourcc(string s) { w.Write(Encoding.ASCII.GetBytes(s)); }
        long BeginChunk(string id) { Fourcc(id); long p = fs.Position; w.Write(0); return p; }   // returns size slot
        void EndChunk(long sizePos)
        {
            long end = fs.Position;
            fs.Position = sizePos; w.Write((int)(end - sizePos - 4)); fs.Position = end;
        }

        void WriteHeaders()
        {
            // frame rate as dwRate/dwScale
            int scale = 1000, rate = Math.Max(1, (int)Math.Round(fps * 1000));
            for (int a = rate, b = scale; ; ) { if (b == 0) { rate /= a; scale /= a; break; } int t = a % b; a = b; b = t; }

            Fourcc("RIFF"); riffSizePos = fs.Position; w.Write(0); Fourcc("AVI ");
            long hdrl = BeginChunk("LIST"); Fourcc("hdrl");
            long avih = BeginChunk("avih");
            w.Write((int)Math.Round(1000000.0 / fps));   // dwMicroSecPerFrame
            w.Write((int)Math.Min(int.MaxValue, frameBytes * fps));   // dwMaxBytesPerSec
            w.Write(0);                                  // dwPaddingGranularity
            w.Write(0x10);                               // dwFlags: AVIF_HASINDEX
            avihFramesPos = fs.Position; w.Write(0);     // dwTotalFrames (patched)
            w.Write(0);                                  // dwInitialFrames
            w.Write(1);                                  // dwStreams
            w.Write(frameBytes + 8);                     // dwSuggestedBufferSize
            w.Write(width); w.Write(height);
            w.Write(0); w.Write(0); w.Write(0); w.Write(0);   // dwReserved
            EndChunk(avih);
            long strl = BeginChunk("LIST"); Fourcc("strl");
            long strh = BeginChunk("strh");
            Fourcc("vids"); Fourcc("DIB ");              // fccType, fccHandler
            w.Write(0);                                  // dwFlags
            w.Write((short)0); w.Write((short)0);        // wPriority, wLanguage
            w.Write(0);                                  // dwInitialFrames
            w.Write(scale); w.Write(rate);               // dwScale, dwRate: rate/scale = frames per second
            w.Write(0);                                  // dwStart
            strhLengthPos = fs.Position; w.Write(0);     // dwLength (patched)
            w.Write(frameBytes);                         // dwSuggestedBufferSize
            w.Write(-1);                                 // dwQuality
            w.Write(0);                                  // dwSampleSize (0: one frame a chunk)
            w.Write((short)0); w.Write((short)0); w.Write((short)width); w.Write((short)height);   // rcFrame
            EndChunk(strh);
            long strf = BeginChunk("strf");              // BITMAPINFOHEADER
            w.Write(40); w.Write(width); w.Write(height);   // biSize, biWidth, biHeight (> 0: bottom-up)
            w.Write((short)1); w.Write((short)24);       // biPlanes, biBitCount
            w.Write(0);                                  // biCompression = BI_RGB
            w.Write(frameBytes);                         // biSizeImage
            w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            EndChunk(strf);
            EndChunk(strl);
            EndChunk(hdrl);
            moviSizePos = BeginChunk("LIST"); moviFourccPos = fs.Position; Fourcc("movi");
        }

        /// <summary>Appends one frame (the bitmap must be width x height; any pixel format) as a bottom-up 24-bit DIB.</summary>
        public void AddFrame(Bitmap frame)
        {
            if (frame == null) throw new ArgumentNullException("frame");
            if (frame.Width != width || frame.Height != height)
                throw new ArgumentException("Frame is " + frame.Width + "x" + frame.Height + ", the AVI file is " + width + "x" + height + ".");
            lock (sync)
            {
                if (w == null) throw new ObjectDisposedException("AviWriter");
                if (fs.Position + frameBytes + 8 + 16L * (offsets.Count + 1) + 8 > MaxFileBytes) return;
                Bitmap src = frame.PixelFormat == PixelFormat.Format24bppRgb ? frame : To24bpp(frame);
                try
                {
                    BitmapData bd = src.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    try
                    {
                        offsets.Add((int)(fs.Position - moviFourccPos));
                        Fourcc("00db"); w.Write(frameBytes);
                        for (int y = height - 1; y >= 0; y--)
                        {
                            Marshal.Copy(bd.Scan0 + y * bd.Stride, row, 0, width * 3);
                            w.Write(row);
                        }
                    }
                    finally { src.UnlockBits(bd); }
                }
                finally { if (src != frame) src.Dispose(); }
            }
        }

        static Bitmap To24bpp(Bitmap frame)
        {
            var b = new Bitmap(frame.Width, frame.Height, PixelFormat.Format24bppRgb);
            using (var g = Graphics.FromImage(b)) { g.Clear(Color.Black); g.DrawImage(frame, new Rectangle(0, 0, frame.Width, frame.Height)); }
            return b;
        }

        /// <summary>Writes the idx1 index, patches the sizes and frame counts and closes the file. Safe to call twice.</summary>
        public void Close()
        {
            lock (sync)
            {
                if (w == null) return;
                EndChunk(moviSizePos);
                long idx = BeginChunk("idx1");
                foreach (int off in offsets) { Fourcc("00db"); w.Write(0x10); w.Write(off); w.Write(frameBytes); }   // AVIIF_KEYFRAME
                EndChunk(idx);
                long end = fs.Position;
                fs.Position = riffSizePos; w.Write((int)(end - 8));
                fs.Position = avihFramesPos; w.Write(offsets.Count);
                fs.Position = strhLengthPos; w.Write(offsets.Count);
                fs.Position = end;
                w.Flush(); w.Dispose(); fs.Dispose();
                w = null; fs = null;
            }
        }

        public void Dispose() { Close(); }
    }
}
