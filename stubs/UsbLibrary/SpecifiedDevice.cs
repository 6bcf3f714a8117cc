// Part of the stand-in for the outside USB HID component; see UsbHidPort.cs.
using System.IO;

namespace UsbLibrary
{
    /// <summary>
    /// The connected pump: reports written here go out on the connection.
    /// </summary>
    public class SpecifiedDevice
    {
        private Stream stream;

        public SpecifiedDevice(Stream stream)
        {
            this.stream = stream;
        }

        public void SendData(byte[] data)
        {
            lock (stream)
            {
                stream.Write(data, 0, data.Length);
            }
        }
    }
}
