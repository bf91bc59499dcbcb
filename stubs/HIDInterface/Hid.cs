// Stand-in for the HIDInterface helper classes that open the recorder through Windows file
// handles (Debugging, DeviceManagement, Hid with its report classes). Only the program's dead
// report-exchange path uses them; the stand-in recorder is reached through HIDDevice alone, so
// no handle reaches a device here and every transfer through a handle fails.
namespace HIDInterface
{
    using Microsoft.Win32.SafeHandles;

    public class Debugging
    {
    }

    public class DeviceManagement
    {
    }

    public class Hid
    {
        public struct HidpCaps
        {
            public short InputReportByteLength;
            public short OutputReportByteLength;
        }

        public HidpCaps Capabilities;

        public class OutputReportViaInterruptTransfer
        {
            public bool Write(byte[] outputReportBuffer, SafeFileHandle writeHandle)
            {
                return false;
            }
        }

        public class InputReportViaInterruptTransfer
        {
            public void Read(SafeFileHandle hidHandle, SafeFileHandle readHandle, SafeFileHandle writeHandle, ref bool myDeviceDetected, ref byte[] inputReportBuffer, ref bool success)
            {
                myDeviceDetected = false;
                success = false;
            }
        }
    }
}
