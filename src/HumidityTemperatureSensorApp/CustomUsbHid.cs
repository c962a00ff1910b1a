/*
 * Wraps a UsbHidPort for one HID device, picked out by fixed vendor and product ids, and exposes
 * sending, receiving and connection state to a UI. Library events update the status text, the
 * connected flag, the byte counters and the last 65-byte buffers, and set a read-and-clear update
 * flag. Received reports are also passed on through OnDataRecieved. Write puts a payload behind a
 * leading zero byte and sends it to the specified device. The constructor starts a background
 * thread that re-registers the window handle once a second while disconnected, until Closing is
 * called; Init stores that handle and DeInit disposes the port.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

using UsbLibrary;

namespace HumidityTemperatureSensorApp
{
    public class CustomUsbHid
    {
        /// <summary>
        /// Payload size of one HID report; both buffers add one leading byte, so they hold 65
        /// bytes.
        /// </summary>
        private const int BUFSIZE = 64;
        private Thread thread;
        private byte[] dataToReceive = new byte[BUFSIZE + 1];
        private byte[] dataToTransmit = new byte[BUFSIZE + 1];
        private byte numPacket;

        private ulong totalReceivedBytes;
        private ulong totalTransmitBytes;

        public DateTime packetTransmitTime;
        public DateTime packetReceivedTime;

        private string status;
        public UsbHidPort usb = new UsbHidPort();

        // Process Heart Beat
        private bool isProcessing;
        private bool _isUpdate;
        private bool _connected;

        public event MethodContainer OnDataRecieved;
        private IntPtr _handle;
        public delegate void MethodContainer(byte[] data, int offset, int count);

        public CustomUsbHid()
        {
            // Add the event handlers.
            usb.OnDeviceArrived += new System.EventHandler(this.Usb_OnDeviceArrived);
            usb.OnDeviceRemoved += new System.EventHandler(this.Usb_OnDeviceRemoved);
            usb.OnSpecifiedDeviceArrived += new System.EventHandler(this.Usb_OnSpecifiedDeviceArrived);
            usb.OnSpecifiedDeviceRemoved += new System.EventHandler(this.Usb_OnSpecifiedDeviceRemoved);
            usb.OnDataSend += new System.EventHandler(this.Usb_OnDataSend);
            usb.OnDataRecieved += new UsbLibrary.DataRecievedEventHandler(this.Usb_OnDataRecieved);

            // Set the vendor id and the product id.
            usb.ProductId = 22352;
            usb.VendorId = 1155;

            // Initialize the threads
            isProcessing = true;
            // The thread starts at once, so Process may call Init before the owner has supplied a
            // handle through Init.
            thread = new Thread(new System.Threading.ThreadStart(Process));
            thread.Start();
        }
        public void Closing()
        {
            // Process checks this flag only between its one-second sleeps, so the loop ends within
            // about a second.
            isProcessing = false;
        }
        public void Init(IntPtr handle)
        {
            _handle = handle;
            // Register the handle to the hid library.
            usb.RegisterHandle(_handle);
        }
        public void DeInit()
        {
            // this should be the last statement in your program;
            usb.Dispose();
            _connected = false;
        }
        /// <summary>
        /// Read-and-clear: returns true once after any send or receive event, then false until the
        /// next event.
        /// </summary>
        public bool isUpdate
        {
            get
            {
                var updated = _isUpdate;
                _isUpdate = false;
                return updated;
            }
        }
        public bool Connected
        {
            get
            {
                return _connected;
            }
        }
        public string Status
        {
            get
            {
                return status;
            }
        }
        public string PacketLoss
        {
            get
            {
                // Both counters grow by 64 per packet, so 640 bytes sent and 576 received give 100
                // - 90 = 10.00%; with nothing sent the result is 0.00%.
                double packetLossPercent = totalTransmitBytes > 0 ? 100.0 - (double)totalReceivedBytes / totalTransmitBytes * 100.0 : 0;
                return packetLossPercent.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "%";
            }
        }
        public string dataIn
        {
            get
            {
                string hex = string.Empty;
                // Formats all 65 buffer bytes as space-separated two-digit hex, under a line that
                // holds the running byte total.
                foreach (byte b in dataToReceive)
                {
                    hex += string.Format("{0:X2} ", b);
                }
                return string.Format("{0}\r\n{1}", totalReceivedBytes, hex);
            }
        }
        public string dataOut
        {
            get
            {
                string hex = string.Empty;
                foreach (byte b in dataToTransmit)
                {
                    hex += string.Format("{0:X2} ", b);
                }
                return string.Format("{0}\r\n{1}", totalTransmitBytes, hex);
            }
        }

        // Called by the device when data is recieved
        void Usb_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            _isUpdate = true;
            packetReceivedTime = DateTime.Now;
            // Each report counts as a full 64 bytes whatever it holds; the copy takes the leading
            // byte plus the 64-byte payload.
            totalReceivedBytes += BUFSIZE;
            Array.Copy(args.data, dataToReceive, BUFSIZE + 1);
            OnDataRecieved?.Invoke(args.data, 0, BUFSIZE);
        }

        void Usb_OnDataSend(object sender, System.EventArgs e)
        {
            _isUpdate = true;
            packetTransmitTime = DateTime.Now;
            totalTransmitBytes += BUFSIZE;
        }

        // Various methods for handling the device and communications events:
        void Usb_OnSpecifiedDeviceRemoved(object sender, System.EventArgs e)
        {
            status = "Specified Device Removed";
            _connected = false;
        }
        void Usb_OnSpecifiedDeviceArrived(object sender, System.EventArgs e)
        {
            status = "Specified Device Arrived";
            _connected = true;
        }
        void Usb_OnDeviceRemoved(object sender, System.EventArgs e)
        {
        }
        void Usb_OnDeviceArrived(object sender, System.EventArgs e)
        {
        }

        // Called by the MB to transmit data
        public void Write(byte[] src, int offset, int count)
        {
            try
            {
                numPacket++;
                // 0x41 is the whole 65-byte buffer, so leftovers from a longer earlier payload are
                // cleared and byte 0 stays zero, with the payload starting at index 1.
                Array.Clear(dataToTransmit, 0, 0x41);
                Array.Copy(src, offset, dataToTransmit, 1, count);

                // With no specified device attached, nothing is sent and no error is raised.
                if (usb.SpecifiedDevice != null)
                {
                    usb.SpecifiedDevice.SendData(dataToTransmit);
                }
            }
            catch (Exception)
            {
                // Any exception, such as a source range shorter than offset plus count, is only
                // written to debug output.
                Debug.WriteLine("ERROR : SendWriteCommand");
            }
        }

        private void Process()
        {
            while (isProcessing)
            {
                // While disconnected, the stored handle is registered again each second so the
                // library can pick up the device when it returns.
                if (_connected == false)
                    Init(_handle);

                Thread.Sleep(1000);     // Make a second
            }
        }
    }
}
