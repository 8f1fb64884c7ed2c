// Stand-in for LibUsbDotNet.Main (LibUsbDotNet 2.2 is not served by the package registry): only the
// types and members that the program uses.
namespace LibUsbDotNet.Main
{
    public class UsbDeviceFinder
    {
        public int Vid { get; }
        public int Pid { get; }

        public UsbDeviceFinder(int vid, int pid)
        {
            Vid = vid;
            Pid = pid;
        }
    }

    public enum ReadEndpointID : byte { Ep01 = 0x81 }

    public enum WriteEndpointID : byte { Ep02 = 0x02 }

    public enum EndpointType : byte { Bulk = 2 }

    public enum ErrorCode { None = 0, IoTimedOut = -7 }

    public struct UsbSetupPacket
    {
        public byte RequestType;
        public byte Request;
        public short Value;
        public short Index;
        public short Length;

        public UsbSetupPacket(byte requestType, byte request, short value, short index, short length)
        {
            RequestType = requestType;
            Request = request;
            Value = value;
            Index = index;
            Length = length;
        }
    }
}
