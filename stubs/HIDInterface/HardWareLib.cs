// Stand-in for HardWareLib, the program's wrapper over the Windows SetupDi device-enumeration
// API (setupapi.dll). It enumerates the devices the stand-in recorder presents on USB: its HID
// interface when the recording file exists (see HIDDevice.cs). No serial port is listed.
namespace HIDInterface
{
    using System;
    using System.Text;

    /// <summary>
    /// Class GUID, enumerator and flags are ignored and a fixed handle of 1 is returned, whereas
    /// Windows filters devices by them and returns a new list handle.
    /// </summary>
    public static class HardWareLib
    {
        [Flags]
        public enum DIGCF
        {
            DIGCF_PRESENT = 0x2,
            DIGCF_ALLCLASSES = 0x4,
        }

        public enum SPDRP
        {
            SPDRP_HARDWAREID = 0x1,
            SPDRP_CLASS = 0x7,
            SPDRP_FRIENDLYNAME = 0xC,
        }

        public class SP_DEVINFO_DATA
        {
            public int cbSize;
            public Guid classGuid;
            public int devInst;
            public int reserved;
        }

        private static HIDDevice.interfaceDetails[] devices = new HIDDevice.interfaceDetails[0];

        public static IntPtr SetupDiGetClassDevs(ref Guid classGuid, string enumerator, IntPtr hwndParent, uint flags)
        {
            devices = HIDDevice.getConnectedDevices();
            return new IntPtr(1);
        }

        public static bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, uint memberIndex, SP_DEVINFO_DATA deviceInfoData)
        {
            deviceInfoData.devInst = (int)memberIndex;
            return memberIndex < devices.Length;
        }

        public static bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, SP_DEVINFO_DATA deviceInfoData, int property, uint propertyRegDataType, StringBuilder propertyBuffer, uint propertyBufferSize, IntPtr requiredSize)
        {
            HIDDevice.interfaceDetails device = devices[deviceInfoData.devInst];
            propertyBuffer.Length = 0;
            if (property == (int)SPDRP.SPDRP_CLASS)
            {
                propertyBuffer.Append("HIDClass");
            }
            else if (property == (int)SPDRP.SPDRP_HARDWAREID)
            {
                propertyBuffer.AppendFormat("USB\\VID_{0:X4}&PID_{1:X4}", device.VID, device.PID);
            }
            else
            {
                // Every other property, the friendly name included, gets this fixed text, whereas
                // Windows returns the device's own stored value.
                propertyBuffer.Append("USB Input Device");
            }
            return true;
        }

        public static bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet)
        {
            return true;
        }
    }
}
