// Stand-in for DirectShowLib (DirectShow.NET): the enums, property interfaces and the error helper that
// formExposure and FormHDRSettings use to set a camera's exposure, gain and gamma. The interfaces carry the
// real IIDs but are plain managed interfaces (no [ComImport]): the stand-in camera (SimulatedCamera) implements them.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    public enum CameraControlProperty { Pan = 0, Tilt = 1, Roll = 2, Zoom = 3, Exposure = 4, Iris = 5, Focus = 6 }

    [Flags] public enum CameraControlFlags { None = 0, Auto = 1, Manual = 2 }

    public enum VideoProcAmpProperty
    {
        Brightness = 0, Contrast = 1, Hue = 2, Saturation = 3, Sharpness = 4, Gamma = 5,
        ColorEnable = 6, WhiteBalance = 7, BacklightCompensation = 8, Gain = 9
    }

    [Flags] public enum VideoProcAmpFlags { None = 0, Auto = 1, Manual = 2 }

    [Flags] public enum KSPropertySupport { Get = 1, Set = 2 }

    /// <summary>Camera controls (exposure is a power of two of seconds). Methods return an HRESULT (0 = success).</summary>
    [Guid("C6E13370-30AC-11d0-A18C-00A0C9118956")]
    public interface IAMCameraControl
    {
        int GetRange(CameraControlProperty Property, out int pMin, out int pMax, out int pSteppingDelta, out int pDefault, out CameraControlFlags pCapsFlags);
        int Set(CameraControlProperty Property, int lValue, CameraControlFlags Flags);
        int Get(CameraControlProperty Property, out int lValue, out CameraControlFlags Flags);
    }

    /// <summary>Video processing amplifier (gain, gamma ...). Methods return an HRESULT (0 = success).</summary>
    [Guid("C6E13360-30AC-11d0-A18C-00A0C9118956")]
    public interface IAMVideoProcAmp
    {
        int GetRange(VideoProcAmpProperty Property, out int pMin, out int pMax, out int pSteppingDelta, out int pDefault, out VideoProcAmpFlags pCapsFlags);
        int Set(VideoProcAmpProperty Property, int lValue, VideoProcAmpFlags Flags);
        int Get(VideoProcAmpProperty Property, out int lValue, out VideoProcAmpFlags Flags);
    }

    /// <summary>Kernel-streaming property sets. Set/Get are simplified to one int value per property.</summary>
    [Guid("31EFAC30-515C-11d0-A9AA-00AA0061BE93")]
    public interface IKsPropertySet
    {
        int Set(Guid guidPropSet, int dwPropID, int value);
        int Get(Guid guidPropSet, int dwPropID, out int value);
        int QuerySupported(Guid guidPropSet, int dwPropID, out KSPropertySupport pTypeSupport);
    }

    public static class DsError
    {
        /// <summary>Throws a COMException carrying <paramref name="hr"/> when it is a failure code (negative).</summary>
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
                throw new COMException(Describe(hr) + " (HRESULT 0x" + hr.ToString("X8") + ")", hr);
        }

        static string Describe(int hr)
        {
            switch (unchecked((uint)hr))
            {
                case 0x80070057: return "The parameter is incorrect";
                case 0x80070490: return "The property is not supported by this device";
                case 0x80004001: return "Not implemented";
                default: return "DirectShow call failed";
            }
        }
    }
}

namespace DirectShowLib.DMO
{
    // Only so that `using DirectShowLib.DMO;` compiles; nothing of this namespace is used.
    internal static class DmoNamespace { }
}
