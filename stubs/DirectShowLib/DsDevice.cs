// Stand-in for DirectShowLib's device enumeration: FilterCategory and DsDevice. There is exactly one video
// input device, the simulated camera; its DsDevice.Mon is the camera (filter) object itself.
using System;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        /// <summary>CLSID_VideoInputDeviceCategory.</summary>
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public class DsDevice
    {
        internal const string SimulatedCameraName = "ALVILIO Simulated Camera";

        DsDevice(string name, SimulatedCamera camera) { Name = name; Mon = camera; }

        /// <summary>Friendly name of the device.</summary>
        public string Name { get; private set; }

        /// <summary>In the stand-in: the device's filter object (the camera), what the Previewer keeps as pfDevice.</summary>
        public SimulatedCamera Mon { get; private set; }

        /// <summary>The devices of a category: one simulated camera (a fresh one, default settings, per listing) for
        /// FilterCategory.VideoInputDevice, none for any other category.</summary>
        public static DsDevice[] GetDevicesOfCat(Guid category)
        {
            if (category != FilterCategory.VideoInputDevice) return new DsDevice[0];
            return new[] { new DsDevice(SimulatedCameraName, new SimulatedCamera()) };
        }

    }
}
