using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using HidSharp;

namespace UsbLibrary
{
    /// <summary>
    /// Finds the HID device with VendorId and ProductId and raises events as HID devices come and
    /// go. The device work is done by HidSharp; device changes are taken from DeviceList.Changed,
    /// from each RegisterHandle call and from WM_DEVICECHANGE in ParseMessages.
    /// </summary>
    public class UsbHidPort : IDisposable
    {
        private const int WM_DEVICECHANGE = 0x0219;

        private readonly object sync = new object();
        private HashSet<string> knownPaths = new HashSet<string>();
        private SpecifiedDevice specifiedDevice;
        private bool listening;
        private bool disposed;

        public event EventHandler OnDeviceArrived;
        public event EventHandler OnDeviceRemoved;
        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        /// <summary>
        /// Raised after each report SendData writes; the args are a DataSendEventArgs.
        /// </summary>
        public event EventHandler OnDataSend;
        /// <summary>
        /// Raised on the read thread for each input report, report id at data[0].
        /// </summary>
        public event DataRecievedEventHandler OnDataRecieved;

        public int VendorId { get; set; }
        public int ProductId { get; set; }

        /// <summary>
        /// The opened device, or null while it is not attached.
        /// </summary>
        public SpecifiedDevice SpecifiedDevice
        {
            get { return specifiedDevice; }
        }

        /// <summary>
        /// Starts listening for device changes and checks for the device now. HidSharp needs no
        /// window handle, so Handle may be IntPtr.Zero. May be called again, from any thread.
        /// </summary>
        public void RegisterHandle(IntPtr Handle)
        {
            lock (sync)
            {
                if (disposed)
                    return;
                if (!listening)
                {
                    try
                    {
                        DeviceList.Local.Changed += DeviceList_Changed;
                        listening = true;
                    }
                    catch (Exception)
                    {
                        // No HID support on this machine: treated as no device.
                    }
                }
            }
            CheckDevices();
        }

        /// <summary>
        /// Checks for the device when the window gets WM_DEVICECHANGE; other messages are ignored.
        /// </summary>
        public void ParseMessages(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE)
                CheckDevices();
        }

        private void DeviceList_Changed(object sender, DeviceListChangedEventArgs e)
        {
            CheckDevices();
        }

        private void CheckDevices()
        {
            bool arrived = false, removed = false, specifiedArrived = false, specifiedRemoved = false;
            lock (sync)
            {
                if (disposed)
                    return;

                List<HidDevice> devices;
                try
                {
                    devices = DeviceList.Local.GetHidDevices().ToList();
                }
                catch (Exception)
                {
                    // Enumeration failed (e.g. no hidraw): treated as no device.
                    devices = new List<HidDevice>();
                }

                var paths = new HashSet<string>(devices.Select(d => d.DevicePath));
                arrived = paths.Any(p => !knownPaths.Contains(p));
                removed = knownPaths.Any(p => !paths.Contains(p));
                knownPaths = paths;

                if (specifiedDevice != null && !paths.Contains(specifiedDevice.DevicePath))
                {
                    specifiedDevice.Close();
                    specifiedDevice = null;
                    specifiedRemoved = true;
                }

                if (specifiedDevice == null)
                {
                    foreach (var device in devices)
                    {
                        if (device.VendorID != VendorId || device.ProductID != ProductId)
                            continue;
                        try
                        {
                            HidStream stream;
                            if (!device.TryOpen(out stream))
                                continue;
                            specifiedDevice = new SpecifiedDevice(this, device, stream);
                            specifiedDevice.Start();
                            specifiedArrived = true;
                            break;
                        }
                        catch (Exception)
                        {
                            specifiedDevice = null;
                        }
                    }
                }
            }

            // Raised outside the lock, so a handler may call back into the port.
            if (removed)
                OnDeviceRemoved?.Invoke(this, EventArgs.Empty);
            if (specifiedRemoved)
                OnSpecifiedDeviceRemoved?.Invoke(this, EventArgs.Empty);
            if (arrived)
                OnDeviceArrived?.Invoke(this, EventArgs.Empty);
            if (specifiedArrived)
                OnSpecifiedDeviceArrived?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called by the device when a read or write fails: closes it and raises the removal.
        /// </summary>
        internal void DeviceLost(SpecifiedDevice device)
        {
            lock (sync)
            {
                if (specifiedDevice != device)
                    return;
                specifiedDevice = null;
            }
            device.Close();
            OnSpecifiedDeviceRemoved?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseDataRecieved(DataRecievedEventArgs args)
        {
            OnDataRecieved?.Invoke(this, args);
        }

        internal void RaiseDataSend(DataSendEventArgs args)
        {
            OnDataSend?.Invoke(this, args);
        }

        public void Dispose()
        {
            SpecifiedDevice device;
            bool wasListening;
            lock (sync)
            {
                if (disposed)
                    return;
                disposed = true;
                device = specifiedDevice;
                specifiedDevice = null;
                wasListening = listening;
                listening = false;
            }
            if (wasListening)
            {
                try
                {
                    DeviceList.Local.Changed -= DeviceList_Changed;
                }
                catch (Exception)
                {
                }
            }
            device?.Close();
        }
    }
}
