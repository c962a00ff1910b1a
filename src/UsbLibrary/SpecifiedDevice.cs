using System;
using System.IO;
using System.Threading;

using HidSharp;

namespace UsbLibrary
{
    /// <summary>
    /// The opened device with the vendor and product ids asked for. A background thread reads its
    /// input reports; each is handed to the port with the report id at index 0.
    /// </summary>
    public class SpecifiedDevice
    {
        private readonly UsbHidPort port;
        private readonly HidStream stream;
        private readonly int inputLength;
        private readonly int outputLength;
        private readonly Thread readThread;
        private volatile bool closed;

        internal SpecifiedDevice(UsbHidPort port, HidDevice device, HidStream stream)
        {
            this.port = port;
            this.stream = stream;
            DevicePath = device.DevicePath;
            // The lengths count the report id byte; the callers send and expect 65-byte reports.
            inputLength = Math.Max(device.GetMaxInputReportLength(), 65);
            outputLength = device.GetMaxOutputReportLength();
            // A timeout lets the read loop see Close even when the device sends nothing.
            stream.ReadTimeout = 500;
            readThread = new Thread(ReadLoop);
            readThread.IsBackground = true;
            readThread.Name = "UsbHidPort read";
        }

        internal string DevicePath { get; }

        internal void Start()
        {
            readThread.Start();
        }

        /// <summary>
        /// Writes one output report; data[0] is the report id. It is padded or cut to the device's
        /// output report length, then OnDataSend is raised.
        /// </summary>
        public void SendData(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
            if (closed)
                return;

            byte[] report = data;
            if (outputLength > 0 && data.Length != outputLength)
            {
                report = new byte[outputLength];
                Array.Copy(data, report, Math.Min(data.Length, outputLength));
            }
            try
            {
                stream.Write(report);
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is TimeoutException)
            {
                port.DeviceLost(this);
                return;
            }
            port.RaiseDataSend(new DataSendEventArgs(data));
        }

        private void ReadLoop()
        {
            while (!closed)
            {
                byte[] report = new byte[inputLength];
                try
                {
                    int count = stream.Read(report, 0, report.Length);
                    if (count <= 0)
                        continue;
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    // The device went away or the stream was closed.
                    if (!closed)
                        port.DeviceLost(this);
                    return;
                }
                port.RaiseDataRecieved(new DataRecievedEventArgs(report));
            }
        }

        internal void Close()
        {
            closed = true;
            try
            {
                stream.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
