// Stand-in for the LibUsbDotNet device and endpoint classes (LibUsbDotNet 2.2 is not served by the
// package registry): only the members that the program calls. Transfers go to the device that opened
// the endpoint; the one device there is is the stand-in scanner in StandInScanner.cs.
using System.Collections.Generic;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    public interface IUsbDevice
    {
        List<UsbEndpointBase> ActiveEndpoints { get; }
        bool SetConfiguration(byte config);
        bool ClaimInterface(int interfaceID);
        bool ResetDevice();
        bool ControlTransfer(ref UsbSetupPacket setupPacket, object buffer, int bufferLength, out int lengthTransferred);
        UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID, int readBufferSize);
        UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID, EndpointType endpointType);
    }

    public abstract class UsbDevice
    {
        /// <summary>
        /// Opens the device that the finder names, or returns null when none is attached.
        /// </summary>
        public static UsbDevice OpenUsbDevice(UsbDeviceFinder usbDeviceFinder)
        {
            if (usbDeviceFinder.Vid == StandInScanner.Vid && usbDeviceFinder.Pid == StandInScanner.Pid)
                return new StandInScanner();
            return null;
        }

        public List<UsbEndpointBase> ActiveEndpoints { get; } = new List<UsbEndpointBase>();

        public abstract bool ControlTransfer(ref UsbSetupPacket setupPacket, object buffer, int bufferLength, out int lengthTransferred);

        internal abstract ErrorCode Read(byte[] buffer, int readBufferSize, out int transferLength);

        internal abstract ErrorCode Write(byte[] buffer, out int transferLength);

        internal abstract void FlushRead();

        public UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID, int readBufferSize)
        {
            UsbEndpointReader reader = new UsbEndpointReader(this, readBufferSize);
            ActiveEndpoints.Add(reader);
            return reader;
        }

        public UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID, EndpointType endpointType)
        {
            UsbEndpointWriter writer = new UsbEndpointWriter(this);
            ActiveEndpoints.Add(writer);
            return writer;
        }
    }

    public abstract class UsbEndpointBase
    {
        internal readonly UsbDevice Device;

        internal UsbEndpointBase(UsbDevice device)
        {
            Device = device;
        }

        /// <summary>
        /// Drops whatever the endpoint still holds.
        /// </summary>
        public virtual bool Flush()
        {
            return true;
        }
    }

    public class UsbEndpointReader : UsbEndpointBase
    {
        readonly int readBufferSize;

        internal UsbEndpointReader(UsbDevice device, int readBufferSize) : base(device)
        {
            this.readBufferSize = readBufferSize;
        }

        public ErrorCode Read(byte[] buffer, int timeout, out int transferLength)
        {
            return Device.Read(buffer, readBufferSize, out transferLength);
        }

        public override bool Flush()
        {
            Device.FlushRead();
            return true;
        }
    }

    public class UsbEndpointWriter : UsbEndpointBase
    {
        internal UsbEndpointWriter(UsbDevice device) : base(device)
        {
        }

        public ErrorCode Write(byte[] buffer, int timeout, out int transferLength)
        {
            return Device.Write(buffer, out transferLength);
        }
    }
}
