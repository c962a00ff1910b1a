/*
 * Event argument types that carry a byte buffer received from or sent to a USB device; each keeps
 * the array reference it is given.
 */
namespace UsbLibrary
{
    public class DataRecievedEventArgs : System.EventArgs
    {
        public readonly byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public class DataSendEventArgs : System.EventArgs
    {
        public readonly byte[] data;

        public DataSendEventArgs(byte[] data)
        {
            this.data = data;
        }
    }
}
