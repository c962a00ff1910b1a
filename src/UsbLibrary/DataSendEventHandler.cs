/*
 * Delegate signature for handlers told that data was sent, with its event arguments.
 */
namespace UsbLibrary
{
    public delegate void DataSendEventHandler(object sender, DataSendEventArgs args);
}
