/*
 * Runs the host side of a framed exchange with the sensor over a serial port or a USB-HID device,
 * and rebuilds the journal list view. TransmitData loops on its own until isTransmitting is
 * cleared. It drains bytes that DataReceived stores in the shared buffer and uses
 * packetTransmitTime, byteReceivedTime and txTimeOut to decide when TransmitPacket is due on each
 * interface. TransmitPacket picks one command (a status request, the first entry of commandList,
 * or none), serialises the matching parametres field into a frame with a CRC16, and writes it to
 * the chosen interface. The link flags the loop derives feed back into the next TransmitPacket
 * call. ListViewRefresh turns journalFile.items into lvItList rows, newest first, and lays out
 * listView1's columns to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using OfficeOpenXml;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using OfficeOpenXml.Style;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Security.Cryptography;
using System.Text;
using iText.Kernel.Pdf;
using System.Net.Mail;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;
using Brushes = System.Drawing.Brushes;
using Pen = System.Drawing.Pen;
using iText.Layout;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Globalization;

namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds one frame for interface 0 (serial port) or 1 (USB-HID) and writes it. isConnected
        /// gates only the queued commands; status requests and the idle frame go out either way.
        /// Frame layout: byte 0 marker, byte 1 kind, byte 2 command, bytes 3–4 payload length low
        /// then high, payload from byte 5, then two CRC bytes.
        /// </summary>
        private void TransmitPacket(int interfaceType, bool isConnected)
        {
            // data starts as a 1024-byte scratch buffer for the multi-value payloads; single-value
            // cases below replace it with the array BitConverter returns.
            byte[] packet = new byte[1024];
            byte[] data = new byte[1024];
            ushort packetLength = 0;
            ushort crc16;
            int length = 0;
            byte command = CommunicationLanguage.HTSensor.NONE;
            // Clears this interface's pending-send flag; TransmitData sends on USB-HID early
            // whenever toTransmit[1] is set.
            toTransmit[interfaceType] = false;

            // Every frame starts with the byte 255.
            packet[0] = 255;
            // Если не же был выбор интерфейса
            if (lastConnectionSource != connectionSource)
            {
                // Storing the new source before requesting status makes the request happen once
                // per change of interface choice, not on every call.
                lastConnectionSource = connectionSource;
                SendCommandToDevice(CommandDataType.GetDeviceStatus);
            }

            // Default spacing: TransmitData waits more than txTimeOut ms after this frame before
            // sending the next one on the serial port.
            txTimeOut = 50;

            // With no link on either interface, the retry count and queued commands are dropped
            // and a fresh status request is made; command stays NONE here, so this call sends the
            // idle frame.
            if (!connection)
            {
                attempt = 0;
                commandList.Clear();
                SendCommandToDevice(CommandDataType.GetDeviceStatus);
            }
            else
            {
                // While the software version's major number is still 0, status is sent directly
                // for up to 10 calls (attempt counts 1 to 10); attempt goes back to 0 when the
                // link is lost.
                if (swVersion.Major == 0 && attempt < 10)
                {
                    attempt += 1;
                    command = CommandDataType.GetDeviceStatus;
                }
                // Обновление статуса
                if (swVersion.Major > 0)
                {
                    // Any status bit within mask 0x807, together with a pending-send flag on
                    // either interface, requests another status refresh.
                    if ((toTransmit[0] || toTransmit[1]) && ((status & 0x807) > 0))

                    {
                        SendCommandToDevice(CommandDataType.GetDeviceStatus);
                    }
                }
                // Задания полученные с экрана
                if (commandList.Count > 0 & isConnected)
                {
                    command = commandList[0];
                    commandList.RemoveAt(0);
                }
            }

            // A chosen command produces a kind-2 frame with that command's payload; a command not
            // listed in the switch goes out with length 0 and no payload.
            if (command != CommunicationLanguage.HTSensor.NONE)
            {
                packet[1] = 2;
                packet[2] = command;
                switch (command)
                {
                    case CommandDataType.GetDeviceStatus:
                        length = 6;
                        // The clock is sent in UTC as six single bytes: the year as an offset from
                        // 2000, then month, day, hour, minute and second, all from one reading.
                        var utcNow = DateTime.UtcNow;
                        data[0] = (byte)(utcNow.Year - 2000);
                        data[1] = (byte)utcNow.Month;
                        data[2] = (byte)utcNow.Day;
                        data[3] = (byte)utcNow.Hour;
                        data[4] = (byte)utcNow.Minute;
                        data[5] = (byte)utcNow.Second;
                        break;
                    case CommandDataType.SetCalibration:
                        // Eighteen values are packed back to back, temperature coefficients in
                        // slots 0–8 and humidity coefficients in slots 9–17, each slot length
                        // bytes wide in the machine's byte order from BitConverter.
                        length = Marshal.SizeOf(parametres.temperature_coff[0]);
                        Array.Copy(BitConverter.GetBytes(parametres.temperature_coff[0]), 0, data, 0 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperature_coff[1]), 0, data, 1 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperature_coff[2]), 0, data, 2 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperature_coff[3]), 0, data, 3 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperature_coff[4]), 0, data, 4 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperature_coff[5]), 0, data, 5 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperature_coff[6]), 0, data, 6 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperature_coff[7]), 0, data, 7 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperature_coff[8]), 0, data, 8 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidity_coff[0]), 0, data, 9 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidity_coff[1]), 0, data, 10 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidity_coff[2]), 0, data, 11 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidity_coff[3]), 0, data, 12 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidity_coff[4]), 0, data, 13 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidity_coff[5]), 0, data, 14 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidity_coff[6]), 0, data, 15 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidity_coff[7]), 0, data, 16 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidity_coff[8]), 0, data, 17 * length, length);

                        // length becomes the element size times both array lengths; with 4-byte
                        // elements and 9 of each that is 4 × 18 = 72 bytes.
                        length *= (parametres.temperature_coff.Length + parametres.humidity_coff.Length);
                        break;
                    case 6:
                        // Same layout as the calibration case, taken from the temperatures and
                        // humidities arrays.
                        length = Marshal.SizeOf(parametres.temperatures[0]);
                        Array.Copy(BitConverter.GetBytes(parametres.temperatures[0]), 0, data, 0 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperatures[1]), 0, data, 1 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperatures[2]), 0, data, 2 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperatures[3]), 0, data, 3 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperatures[4]), 0, data, 4 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperatures[5]), 0, data, 5 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperatures[6]), 0, data, 6 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperatures[7]), 0, data, 7 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.temperatures[8]), 0, data, 8 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidities[0]), 0, data, 9 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidities[1]), 0, data, 10 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidities[2]), 0, data, 11 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidities[3]), 0, data, 12 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidities[4]), 0, data, 13 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidities[5]), 0, data, 14 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidities[6]), 0, data, 15 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidities[7]), 0, data, 16 * length, length);
                        Array.Copy(BitConverter.GetBytes(parametres.humidities[8]), 0, data, 17 * length, length);

                        length *= (parametres.temperatures.Length + parametres.humidities.Length);
                        break;
                    case CommandDataType.SetTemperatureMax:
                        length = Marshal.SizeOf(parametres.temperatureMax);
                        // From here on each case sends a single value: length is that value's
                        // marshalled size and data becomes its BitConverter bytes.
                        data = BitConverter.GetBytes(parametres.temperatureMax);
                        break;
                    case CommandDataType.SetTemperatureMin:
                        length = Marshal.SizeOf(parametres.temperatureMin);
                        data = BitConverter.GetBytes(parametres.temperatureMin);
                        break;
                    case CommandDataType.SetHumidityMax:
                        length = Marshal.SizeOf(parametres.humidityMax);
                        data = BitConverter.GetBytes(parametres.humidityMax);
                        break;
                    case CommandDataType.SetHumidityMin:
                        length = Marshal.SizeOf(parametres.humidityMin);
                        data = BitConverter.GetBytes(parametres.humidityMin);
                        break;
                    case 11:
                        length = Marshal.SizeOf(parametres.isCalibration);
                        data = BitConverter.GetBytes(parametres.isCalibration);
                        break;
                    case CommandDataType.SetSensorPeriod:
                        length = Marshal.SizeOf(parametres.period);
                        data = BitConverter.GetBytes(parametres.period);
                        break;
                    case 13:
                        txTimeOut = 50;
                        length = Marshal.SizeOf(parametres.flashAddress);
                        data = BitConverter.GetBytes(parametres.flashAddress);
                        break;
                    case CommandDataType.SetLogPeriod:
                        length = Marshal.SizeOf(parametres.logPeriod);
                        data = BitConverter.GetBytes(parametres.logPeriod);
                        break;
                    case Device.DevMemReg.PMR_ENABLE_691_NUMBER:
                        length = Marshal.SizeOf(parametres.isColdChain);
                        data = BitConverter.GetBytes(parametres.isColdChain);
                        break;
                    case Device.DevMemReg.PMR_SUB_ADR_695_NUMBER:
                        length = Marshal.SizeOf(parametres.pendingTimeOut);
                        data = BitConverter.GetBytes(parametres.pendingTimeOut);
                        break;
                    case 19:
                        length = Marshal.SizeOf(parametres.menu);
                        data = BitConverter.GetBytes(parametres.menu);
                        break;
                    case 20:
                        length = Marshal.SizeOf(parametres.periodSDLogging);
                        data = BitConverter.GetBytes(parametres.periodSDLogging);
                        break;
                    case 21:
                        length = Marshal.SizeOf(parametres.mode);
                        data = BitConverter.GetBytes(parametres.mode);
                        break;
                    case 22:
                        length = Marshal.SizeOf(parametres.timeZone);
                        data = BitConverter.GetBytes(parametres.timeZone);
                        break;
                    case CommandDataType.SetPressureMax:
                        length = Marshal.SizeOf(parametres.pressureMax);
                        data = BitConverter.GetBytes(parametres.pressureMax);
                        break;
                    case CommandDataType.SetPressureMin:
                        length = Marshal.SizeOf(parametres.pressureMin);
                        data = BitConverter.GetBytes(parametres.pressureMin);
                        break;
                    case 25:
                        length = Marshal.SizeOf(parametres.periphery);
                        data = BitConverter.GetBytes(parametres.periphery);
                        break;
                    case 32:
                        length = Marshal.SizeOf(parametres.isLocked);
                        data = BitConverter.GetBytes(parametres.isLocked);
                        break;
                    case 33:
                        length = Marshal.SizeOf(parametres.ignoreLimits);
                        data = BitConverter.GetBytes(parametres.ignoreLimits);
                        break;
                    case 240:
                        length = Marshal.SizeOf(parametres.baudrate);
                        data = BitConverter.GetBytes(parametres.baudrate);
                        break;
                    case CommandDataType.SetBOR: //Запись BOR
                        length = Marshal.SizeOf(parametres.levelBOR);
                        data = BitConverter.GetBytes(parametres.levelBOR);
                        break;
                    case 255:
                        length = Marshal.SizeOf(parametres.password);
                        data = BitConverter.GetBytes(parametres.password);
                        break;
                    default:
                        break;
                }

                // заголовок = команда, длина, данные, OK или Ошибка, crc16
                packet[3] = (byte)(length & 0xFF);
                // Length goes out little-endian; a 72-byte payload gives 0x48 then 0x00.
                packet[4] = (byte)((length & 0xFF00) >> 8);
                // The payload occupies bytes 5 to length+4 of the frame.
                Array.Copy(data, 0, packet, 5, length);
                // packetLength counts bytes 1 through the last payload byte, so it is also that
                // byte's index: the 6-byte clock payload gives 6 + 4 = 10.
                packetLength = (ushort)(length + 4);
            }
            else
            {
                // While the journal is being read, the idle frame also keeps the 50 ms spacing.
                if (journalFile.isReading) txTimeOut = 50;
                // The idle frame is kind 1 with command NONE and zero length, so packetLength is 4
                // and 7 bytes are written in all.
                packet[1] = 1;
                packet[2] = CommunicationLanguage.HTSensor.NONE;
                packet[3] = 0;
                packet[4] = 0;
                packetLength = 4;
            }

            // Вычисление и запись CRC16
            crc16 = GetCRC16(packet, 0, packetLength);
            // The CRC bytes follow the last payload byte at packetLength+1 and +2, low byte first;
            // for the clock frame they sit at indexes 11 and 12, and writing packetLength + 3 = 13
            // bytes covers bytes 0 to 12.
            packet[packetLength + 1] = (byte)(crc16 & 0xFF);
            packet[packetLength + 2] = (byte)((crc16 & 0xFF00) >> 8); // весь пакет закончен

            // The timestamp is taken before the write; TransmitData measures txTimeOut (serial)
            // and the 1000 ms interval (USB-HID) from it.
            packetTransmitTime[interfaceType] = DateTime.Now;

            switch (interfaceType)
            {
                case 0:
                    // Nothing is written to a closed port, but the send time is already recorded,
                    // so the next try still waits out txTimeOut.
                    if (serialPort.IsOpen) serialPort.Write(packet, 0, packetLength + 3);
                    // Command 240 carries parametres.baudrate; after the frame has gone out at the
                    // old rate, the port is closed, set to the new rate and opened again.
                    if (command == 240)
                    {
                        Disconnect();
                        serialPort.BaudRate = (int)parametres.baudrate;
                        Connect();
                    }
                    break;
                case 1:
                    // USB-HID gets the same bytes; command 240 causes no reconnect on this
                    // interface.
                    if (customUsbHid.Connected) customUsbHid.Write(packet, 0, packetLength + 3);
                    break;
            }
        }

        /// <summary>
        /// Send loop that runs until isTransmitting is cleared. Each pass handles the serial port
        /// first and USB-HID second, then sleeps 1 ms. Any exception in either half is swallowed,
        /// so the loop keeps running.
        /// </summary>
        private void TransmitData()
        {
            isTransmitting = true;
            while (isTransmitting)
            {
                // SerialPort
                try
                {
                    // ManualConnectToSerialPort runs on every pass, before the port is checked.
                    ManualConnectToSerialPort();
                    if (serialPort.IsOpen)
                    {
                        // Mono's SerialPort never raises DataReceived, so there the port is read here.
                        if (onMono) DataReceived(serialPort, null);
                        // Under the buffer lock, the bytes stored so far (the fill offset
                        // bytesToRead[0]) are handed to ReadBuffer from index 0.
                        lock (buffer) ReadBuffer(buffer, bytesToRead[0], 0);
                        // The next packet is due once txTimeOut ms have passed since the last one
                        // was sent on this port.
                        if (DateTime.Now.Subtract(packetTransmitTime[0]).TotalMilliseconds > txTimeOut)
                        {
                            if (!connectionSerialPort)
                            {
                                // Without a confirmed link, auto-connect is tried at most once per
                                // 500 ms since lastConnectSerialPortTime, and the frame is still
                                // sent afterwards.
                                if (DateTime.Now.Subtract(lastConnectSerialPortTime).TotalMilliseconds > 500)
                                {
                                    AutoConnectToSerialPort();
                                }
                            }
                            // connectionSerialPort serves as the gate for queued commands in the
                            // serial frame.
                            TransmitPacket(0, connectionSerialPort);
                        }
                    }
                    else if (DateTime.Now.Subtract(lastConnectSerialPortTime).TotalMilliseconds > 500)
                    {
                        // A closed port is retried only after 500 ms since the last connect and
                        // 5000 ms or more without a received byte.
                        if (DateTime.Now.Subtract(byteReceivedTime[0]).TotalMilliseconds >= 5000)
                        {
                            AutoConnectToSerialPort();
                        }
                    }

                    // The serial link counts as up while a byte arrived within the last 5000 ms; a
                    // last byte 4.9 s ago keeps it up, 5.0 s ago drops it.
                    bool connectionState = (DateTime.Now.Subtract(byteReceivedTime[0]).TotalMilliseconds < 5000);
                    // Menu check marks are refreshed only when the state flips, ticking the items
                    // whose text equals the current port name and baud rate.
                    if (connectionSerialPort != connectionState)
                    {
                        connectionSerialPort = connectionState;
                        foreach (ToolStripMenuItem item in портToolStripMenuItem.DropDownItems)
                        {
                            item.Checked = item.Text == serialPort.PortName;
                        }
                        foreach (ToolStripMenuItem item in скоростьToolStripMenuItem.DropDownItems)
                        {
                            item.Checked = item.Text == serialPort.BaudRate.ToString();
                        }
                    }
                }
                catch (Exception) { }


                // USB-HID   
                try
                {
                    // USB-HID is polled only while the serial link is down, so the serial port
                    // takes precedence.
                    if (!connectionSerialPort)
                    {
                        if (customUsbHid.Connected)
                        {
                            // A frame goes out when one is pending or when more than 1000 ms have
                            // passed since the last one.
                            if (toTransmit[1] || DateTime.Now.Subtract(packetTransmitTime[1]).TotalMilliseconds > 1000)
                            {
                                TransmitPacket(1, connectionHID);
                            }
                        }
                    }
                    // Same 5000 ms rule as serial; connection, read by TransmitPacket, is true
                    // when either link is up.
                    connectionHID = DateTime.Now.Subtract(byteReceivedTime[1]).TotalMilliseconds < 5000;

                    connection = (connectionHID || connectionSerialPort);
                }
                catch (Exception) { }
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Running under Mono, whose SerialPort and ListView differ from .NET Framework's.
        /// </summary>
        private static readonly bool onMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// This runs on the serial port's event thread. It appends the incoming bytes to the shared
        /// buffer at the current fill offset, which the send loop passes on to ReadBuffer; both
        /// hold the buffer's lock while they use it.
        /// </summary>
        private void DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The port comes from sender, so the Mono path can call this with a null event
            // argument.
            SerialPort serialPort = (SerialPort)sender;
            int bytesAvailable;
            try
            {
                // Reads only what is already waiting; with nothing available, the buffer and
                // offset are left untouched.
                bytesAvailable = serialPort.BytesToRead;
                if (bytesAvailable > 0)
                {
                    lock (buffer)
                    {
                        // The fill offset is reset once it passes 4096, before the new bytes are
                        // stored at it.
                        if (bytesToRead[0] > 4096) bytesToRead[0] = 0;
                        serialPort.Read(buffer, bytesToRead[0], bytesAvailable);
                        // Advancing the offset makes the next read append after these bytes: 10
                        // bytes at offset 4000 land at 4000–4009 and the offset becomes 4010.
                        bytesToRead[0] += bytesAvailable;
                    }
                }
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Rebuilds lvItList from journalFile.items, newest unixTime first, and relabels
        /// listView1's columns. Each layout is a 15-entry header list; every entry holds a column
        /// title, a visibility flag and a width, plus a scratch text and colours reused for every
        /// row. Visible entries are packed left to right into sub-items and columns, so hidden ones
        /// leave no gap.
        /// </summary>
        private void ListViewRefresh()
        {
            int subItemNum = 0;
            List<CustomListViewHeader> headers = new List<CustomListViewHeader>();


            // typeModel 266 gets the layout with pressure columns; every other model uses this
            // one, padded with three hidden entries to the same length.
            if (typeModel != 266)
            {
                headers.Add(new CustomListViewHeader("", true, 0));
                headers.Add(new CustomListViewHeader("", true, 60));
                headers.Add(new CustomListViewHeader("Дата и время", true, 200));
                // Temperature and humidity columns start visible only while status bit 0x20 or
                // 0x100, respectively, is clear.
                headers.Add(new CustomListViewHeader("Температура", (status & 0x20) == 0, 95));
                headers.Add(new CustomListViewHeader("Влажность", (status & 0x100) == 0, 95));
                headers.Add(new CustomListViewHeader("Статус", true, 95));
                headers.Add(new CustomListViewHeader("Min T", (status & 0x20) == 0, 75));
                headers.Add(new CustomListViewHeader("Max T", (status & 0x20) == 0, 75));
                headers.Add(new CustomListViewHeader("Min H", (status & 0x100) == 0, 75));
                headers.Add(new CustomListViewHeader("Max H", (status & 0x100) == 0, 75));
                headers.Add(new CustomListViewHeader("Холодовая цепь", true, 120));
                headers.Add(new CustomListViewHeader("АКБ", true, 60));
                headers.Add(new CustomListViewHeader("", false, 0));
                headers.Add(new CustomListViewHeader("", false, 0));
                headers.Add(new CustomListViewHeader("", false, 0));

                lvItList.Clear();
                List<Journal> sortedItems = new List<Journal>(journalFile.items.OrderByDescending(u => u.unixTime));
                foreach (Journal item in sortedItems)
                {
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.UseItemStyleForSubItems = false;
                    // Each row gets listViewSubItemCount empty sub-items in the row's type colours
                    // after the item's own sub-item 0, so the indexes from 1 written below exist.
                    for (int i = 0; i < listViewSubItemCount; i++)
                    {
                        listViewItem.SubItems.Add(string.Empty, item.typeForeColor, item.typeBackColor, Control.DefaultFont);
                    }

                    // Row numbers follow the sorted order, so the newest entry is row 1.
                    headers[1].Text = string.Format("{0}", lvItList.Count + 1);
                    // A unixTime of 0 or less shows "-"; otherwise the time is formatted with the
                    // local zone's base UTC offset.
                    headers[2].Text = string.Format("{0}", item.unixTime > 0 ? UTCToString(item.unixTime, TimeZoneInfo.Local.BaseUtcOffset) : "-");
                    // The format sections are positive;negative;zero, so 0 shows "+0.00" and
                    // -3.456 shows "-3.46", with "." as the decimal point in every culture.
                    headers[3].Text = string.Format("{0} °С", item.temperature.ToString("+0.00;-0.00;+0.00", CultureInfo.InvariantCulture));
                    headers[4].Text = string.Format("{0} %RH", item.humidity.ToString("0.00", CultureInfo.InvariantCulture));
                    headers[5].Text = item.Status16;
                    // Min and max temperature are rounded to whole degrees with a sign, for
                    // example 21.6 gives "+22", using the current culture.
                    headers[6].Text = string.Format("{0} °С", item.minTemperature.ToString("+0;-0;+0"));
                    headers[7].Text = string.Format("{0} °С", item.maxTemperature.ToString("+0;-0;+0"));
                    headers[8].Text = string.Format("{0} %RH", item.minHumidity);
                    headers[9].Text = string.Format("{0} %RH", item.maxHumidity);
                    headers[10].Text = string.Format("{0} (ID: {1})", item.type, item.number);
                    headers[11].Text = string.Format("{0} %", item.percent);
                    headers[3].BackColor = item.temperatureBackColor;
                    headers[3].ForeColor = item.temperatureForeColor;
                    headers[4].BackColor = item.humidityBackColor;
                    headers[4].ForeColor = item.humidityForeColor;
                    headers[5].BackColor = item.statusBackColor;
                    headers[5].ForeColor = item.statusForeColor;

                    // Once any row is built, these six columns are set visible whatever the status
                    // bits said, and that setting also decides the column layout below; with an
                    // empty journal the status-based visibility stays.
                    headers[3].Visible = true;
                    headers[6].Visible = true;
                    headers[7].Visible = true;
                    headers[4].Visible = true;
                    headers[8].Visible = true;
                    headers[9].Visible = true;
                    // Visible entries from index 1 on are copied, with their text and colours, to
                    // consecutive sub-items starting at 1.
                    subItemNum = 1;
                    for (int c = 1; c < headers.Count; c++)
                        if (headers[c].Visible)
                        {
                            listViewItem.SubItems[subItemNum].Text = headers[c].Text;
                            listViewItem.SubItems[subItemNum].BackColor = headers[c].BackColor;
                            listViewItem.SubItems[subItemNum].ForeColor = headers[c].ForeColor;
                            subItemNum++;
                        }
                    lvItList.Add(listViewItem);
                }
            }
            else
            {
                // In the pressure layout, pressure columns start visible only while status bit
                // 0x10000 is clear.
                headers.Add(new CustomListViewHeader("", true, 0));
                headers.Add(new CustomListViewHeader("", true, 60));
                headers.Add(new CustomListViewHeader("Дата и время", true, 200));
                headers.Add(new CustomListViewHeader("Температура", (status & 0x20) == 0, 95));
                headers.Add(new CustomListViewHeader("Влажность", (status & 0x100) == 0, 95));
                headers.Add(new CustomListViewHeader("Давление", (status & 0x10000) == 0, 95));
                headers.Add(new CustomListViewHeader("Статус", true, 95));
                headers.Add(new CustomListViewHeader("Min T", (status & 0x20) == 0, 75));
                headers.Add(new CustomListViewHeader("Max T", (status & 0x20) == 0, 75));
                headers.Add(new CustomListViewHeader("Min H", (status & 0x100) == 0, 75));
                headers.Add(new CustomListViewHeader("Max H", (status & 0x100) == 0, 75));
                headers.Add(new CustomListViewHeader("Min P", (status & 0x10000) == 0, 75));
                headers.Add(new CustomListViewHeader("Max P", (status & 0x10000) == 0, 75));
                headers.Add(new CustomListViewHeader("Холодовая цепь", true, 120));
                headers.Add(new CustomListViewHeader("АКБ", true, 60));

                lvItList.Clear();
                List<Journal> sortedItems = new List<Journal>(journalFile.items.OrderByDescending(u => u.unixTime));
                foreach (Journal item in sortedItems)
                {
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.UseItemStyleForSubItems = false;
                    for (int i = 0; i < listViewSubItemCount; i++)
                    {
                        listViewItem.SubItems.Add(string.Empty, item.typeForeColor, item.typeBackColor, Control.DefaultFont);
                    }

                    headers[1].Text = string.Format("{0}", lvItList.Count + 1);
                    headers[2].Text = string.Format("{0}", item.unixTime > 0 ? UTCToString(item.unixTime, TimeZoneInfo.Local.BaseUtcOffset) : "-");
                    headers[3].Text = string.Format("{0} °С", item.temperature.ToString("+0.00;-0.00;+0.00", CultureInfo.InvariantCulture));
                    headers[4].Text = string.Format("{0} %RH", item.humidity.ToString("0.00", CultureInfo.InvariantCulture));
                    // Pressure shows one decimal with "."; 1013.26 becomes "1013.3 hPa".
                    headers[5].Text = string.Format("{0} hPa", item.pressure.ToString("0.0", CultureInfo.InvariantCulture));
                    headers[6].Text = item.Status32;
                    headers[7].Text = string.Format("{0} °С", item.minTemperature.ToString("+0;-0;+0"));
                    headers[8].Text = string.Format("{0} °С", item.maxTemperature.ToString("+0;-0;+0"));
                    headers[9].Text = string.Format("{0} %RH", item.minHumidity);
                    headers[10].Text = string.Format("{0} %RH", item.maxHumidity);
                    headers[11].Text = string.Format("{0} hPa", item.minPressure);
                    headers[12].Text = string.Format("{0} hPa", item.maxPressure);
                    headers[13].Text = string.Format("{0} (ID: {1})", item.type, item.number);
                    headers[14].Text = string.Format("{0} %", item.percent);

                    headers[3].BackColor = item.temperatureBackColor;
                    headers[3].ForeColor = item.temperatureForeColor;
                    headers[4].BackColor = item.humidityBackColor;
                    headers[4].ForeColor = item.humidityForeColor;
                    headers[5].BackColor = item.pressureBackColor;
                    headers[5].ForeColor = item.pressureForeColor;
                    headers[6].BackColor = item.statusBackColor;
                    headers[6].ForeColor = item.statusForeColor;

                    // As in the other layout, the nine measurement columns are set visible for
                    // every row.
                    headers[3].Visible = true;
                    headers[7].Visible = true;
                    headers[8].Visible = true;
                    headers[4].Visible = true;
                    headers[9].Visible = true;
                    headers[10].Visible = true;
                    headers[5].Visible = true;
                    headers[11].Visible = true;
                    headers[12].Visible = true;

                    subItemNum = 1;
                    for (int c = 1; c < headers.Count; c++)
                        if (headers[c].Visible)
                        {
                            listViewItem.SubItems[subItemNum].Text = headers[c].Text;
                            listViewItem.SubItems[subItemNum].BackColor = headers[c].BackColor;
                            listViewItem.SubItems[subItemNum].ForeColor = headers[c].ForeColor;
                            subItemNum++;
                        }
                    lvItList.Add(listViewItem);
                }
            }
            // Visible headers, including header 0 with width 0, name listView1's columns from
            // index 0.
            subItemNum = 0;
            for (int c = 0; c < headers.Count; c++)
                if (headers[c].Visible)
                {
                    listView1.Columns[subItemNum].Text = headers[c].Name;
                    listView1.Columns[subItemNum].Width = headers[c].Width;
                    subItemNum++;
                }
            // Columns after the last visible header, up to the 15 header entries, are blanked and
            // given zero width.
            for (int c = subItemNum; c < headers.Count; c++)
            {
                listView1.Columns[c].Text = "";
                listView1.Columns[c].Width = 0;
            }

            listView1.Refresh();
            // The virtual list size is set to the number of journal items, which equals the number
            // of rows just placed in lvItList.
            listView1.VirtualListSize = journalFile.items.Count;
        }

        private void ListViewClear()
        {
            // Emptying the journal first means the refresh builds no rows, and the column layout
            // falls back to the status bits.
            journalFile.items.Clear();
            ListViewRefresh();
        }

        private void TreeViewClear()
        {
            // Clears the tree and hides panel14 along with it.
            treeView1.Nodes.Clear();
            panel14.Visible = false;
        }
    }
}
