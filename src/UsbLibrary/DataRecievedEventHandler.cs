/*
 * Delegate signature for handlers told that data was received, with its event arguments.
 */
namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);
}
