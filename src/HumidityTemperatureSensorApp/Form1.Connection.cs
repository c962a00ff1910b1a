/*
 * Serial-port connection, device helpers and chart setup for the main form. A port is chosen
 * either by hand or by auto-cycling: each attempt steps through every detected port name, and
 * after a full pass it moves to the next baud rate. It reopens serialPort through
 * ConnectToSerialPort, which relies on serialPortNames having been rebuilt from portNames by
 * CreateSerialPortList. Archive reading and processing run on BackgroundWorkers that share the
 * fProgressBar window and the timer, and Log_Reading_Cancel stops all workers at once. It also
 * builds the two charts, computes the CRC used for packets, packs cold-chain results into UTF-8
 * JSON and creates random tokens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Unicode;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas.Draw;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using Newtonsoft.Json;
using Image = System.Drawing.Image;
using HttpHeaders = System.Net.Http.Headers;
using Path = System.IO.Path;
using PageSize = iText.Kernel.Geom.PageSize;
using Paragraph = iText.Layout.Element.Paragraph;
using Color = System.Drawing.Color;


using Microsoft.Win32;

using iText.IO.Image;
using Newtonsoft.Json.Converters;


namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets connect first, then refreshes portNames and opens serialPort with whatever name and
        /// rate it already holds. Any exception from these steps is caught and dropped. So when the
        /// open fails, connect stays true, no log line is written, and the caller can only learn
        /// the result from serialPort.IsOpen.
        /// </summary>
        public void Connect()
        {
            connect = true;
            try
            {
                portNames = GetConnectedCOMPorts();
                serialPort.Open();
                Log_Add($"Порт {serialPort.PortName}", $"{serialPort.BaudRate} - {(serialPort.IsOpen ? "Открыт" : "Закрыт")}");
            }
            catch (Exception)
            {
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // The base call must come first, because only after it is this.Handle a real window
            // handle that customUsbHid can register with.
            base.OnHandleCreated(e);
            customUsbHid.Init(this.Handle);
        }

        protected override void WndProc(ref Message m)
        {
            // Every window message goes to the USB parser before the base handler sees it. The
            // message is passed by ref, so the parser sees the same Message the form then handles.
            customUsbHid.usb.ParseMessages(ref m);
            base.WndProc(ref m);
        }

        private static string UTCToString(long value, TimeSpan offset)
        {
            // The value is read as whole seconds since 1970-01-01 UTC and only shifted for
            // display. With value 0 and an offset of +03:00 it gives "01-01-1970 03:00:00
            // UTC+03:00".
            var result = DateTimeOffset.FromUnixTimeSeconds(value);
            result = result.ToOffset(offset);
            return result.ToString("dd-MM-yyyy HH:mm:ss UTCzzz");
        }
        private static string TimeToString(DateTimeOffset value, TimeSpan offset)
        {
            // This matches UTCToString but starts from a DateTimeOffset, so both kinds of time
            // print in the same text form.
            return value.ToOffset(offset).ToString("dd-MM-yyyy HH:mm:ss UTCzzz");
        }


        /// <summary>
        /// Builds the temperature/humidity chart in code and adds it to tabPageTempHum. Temperature
        /// is drawn on the primary Y axis and humidity on the secondary one, so each keeps its own
        /// auto-scaled range.
        /// </summary>
        private void InitializeChart1()
        {
            ChartArea chartArea = new ChartArea();
            Legend legend = new Legend();
            Series temperatureSeries = new Series();
            Series humiditySeries = new Series();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();

            this.tabPageTempHum.Controls.Add(this.chart1);

            this.chart1.BackColor = System.Drawing.Color.Transparent;

            // IsStartedFromZero = false lets each axis fit the data range instead of always
            // including zero. The X labels show only the time of day, because the X values are
            // DateTime.
            chartArea.AxisX.Enabled = AxisEnabled.True;
            chartArea.AxisX.IsLabelAutoFit = false;
            chartArea.AxisX.IsStartedFromZero = false;
            chartArea.AxisX.LabelStyle.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            chartArea.AxisX.LabelStyle.Format = "HH:mm:ss";
            chartArea.AxisX.MajorGrid.Enabled = false;
            chartArea.AxisX.Title = "Время";
            chartArea.AxisX.TitleFont = new Font("Segoe UI", 9.75f);
            chartArea.AxisX2.IsLabelAutoFit = false;
            chartArea.AxisX2.LabelStyle.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            chartArea.AxisY.Enabled = AxisEnabled.True;
            chartArea.AxisY.IsStartedFromZero = false;
            chartArea.AxisY.LabelStyle.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            chartArea.AxisY.LabelStyle.Format = "0.00";
            chartArea.AxisY.MajorGrid.Enabled = false;
            chartArea.AxisY.MaximumAutoSize = 100F;
            chartArea.AxisY.Title = "Температура, °С";
            chartArea.AxisY.TitleFont = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            chartArea.AxisY2.Enabled = AxisEnabled.True;
            chartArea.AxisY2.IsLabelAutoFit = false;
            chartArea.AxisY2.IsStartedFromZero = false;
            chartArea.AxisY2.LabelStyle.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            chartArea.AxisY2.LabelStyle.Format = "0.00";
            chartArea.AxisY2.MajorGrid.Enabled = false;
            chartArea.AxisY2.MaximumAutoSize = 100F;
            chartArea.AxisY2.Title = "Относительная влажность, %RH";
            chartArea.AxisY2.TitleFont = new Font("Segoe UI", 9.75f);
            chartArea.BackColor = System.Drawing.Color.Transparent;
            chartArea.Name = "ChartArea1";
            // The legend and both series refer to the area by the string "ChartArea1" and to the
            // legend by "Legend1". These names must match the ones set here or they will not be
            // linked.
            this.chart1.ChartAreas.Add(chartArea);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend.Alignment = System.Drawing.StringAlignment.Center;
            legend.BackColor = System.Drawing.Color.Transparent;
            legend.DockedToChartArea = "ChartArea1";
            legend.Docking = Docking.Top;
            legend.IsDockedInsideChartArea = false;
            legend.LegendStyle = LegendStyle.Row;
            legend.Name = "Legend1";
            this.chart1.Legends.Add(legend);
            this.chart1.Location = new System.Drawing.Point(3, 3);
            this.chart1.Name = "chart1";
            temperatureSeries.BorderWidth = 2;
            temperatureSeries.ChartArea = "ChartArea1";
            temperatureSeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            temperatureSeries.Color = System.Drawing.Color.FromArgb(255, 128, 0);
            temperatureSeries.Font = new Font("Segoe UI", 8F);
            // Point labels are formatted but drawn in a transparent colour, and markers are set to
            // None, so only the lines are visible.
            temperatureSeries.LabelForeColor = System.Drawing.Color.Transparent;
            temperatureSeries.LabelFormat = "0.00";
            temperatureSeries.Legend = "Legend1";
            temperatureSeries.LegendText = "Температура";
            temperatureSeries.MarkerBorderColor = temperatureSeries.Color;
            temperatureSeries.MarkerBorderWidth = 5;
            temperatureSeries.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            temperatureSeries.Name = "Series1";
            temperatureSeries.SmartLabelStyle.AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.No;
            temperatureSeries.SmartLabelStyle.Enabled = false;
            temperatureSeries.SmartLabelStyle.MaxMovingDistance = 60D;
            temperatureSeries.SmartLabelStyle.MinMovingDistance = 30D;
            temperatureSeries.XValueType = ChartValueType.DateTime;
            temperatureSeries.YValueType = ChartValueType.Double;
            humiditySeries.BorderWidth = 2;
            humiditySeries.ChartArea = "ChartArea1";
            humiditySeries.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            humiditySeries.Color = System.Drawing.Color.FromArgb(0, 128, 255);
            humiditySeries.LabelForeColor = System.Drawing.Color.Transparent;
            humiditySeries.LabelFormat = "0.00";
            humiditySeries.Legend = "Legend1";
            humiditySeries.LegendText = "Относительная влажность";
            humiditySeries.MarkerBorderColor = humiditySeries.Color;
            humiditySeries.MarkerBorderWidth = 5;
            humiditySeries.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            humiditySeries.Name = "Series2";
            humiditySeries.SmartLabelStyle.Enabled = false;
            // Putting humidity on the secondary axis is what makes it use AxisY2 and its %RH title
            // rather than the temperature scale.
            humiditySeries.YAxisType = AxisType.Secondary;
            this.chart1.Series.Add(temperatureSeries);
            this.chart1.Series.Add(humiditySeries);
            this.chart1.Size = new System.Drawing.Size(853, 553);
            this.chart1.TabIndex = 204;
            this.chart1.Text = "chart1";
            // Clicks on the chart go to chart1_MouseClick, which is attached each time this method
            // runs.
            this.chart1.MouseClick += new MouseEventHandler(chart1_MouseClick);

            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
        }
        /// <summary>
        /// Same layout as InitializeChart1, but with a single pressure series on the primary axis,
        /// placed on tabPagePressure and wired to chart2_MouseClick.
        /// </summary>
        private void InitializeChart2()
        {
            ChartArea chartArea = new ChartArea();
            Legend legend = new Legend();
            Series series = new Series();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();

            this.tabPagePressure.Controls.Add(this.chart2);

            this.chart2.BackColor = System.Drawing.Color.Transparent;

            chartArea.AxisX.Enabled = AxisEnabled.True;
            chartArea.AxisX.IsLabelAutoFit = false;
            chartArea.AxisX.IsStartedFromZero = false;
            chartArea.AxisX.LabelStyle.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            chartArea.AxisX.LabelStyle.Format = "HH:mm:ss";
            chartArea.AxisX.MajorGrid.Enabled = false;
            chartArea.AxisX.Title = "Время";
            chartArea.AxisX.TitleFont = new Font("Segoe UI", 9.75f);
            chartArea.AxisX2.IsLabelAutoFit = false;
            chartArea.AxisX2.LabelStyle.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            chartArea.AxisY.Enabled = AxisEnabled.True;
            chartArea.AxisY.IsStartedFromZero = false;
            chartArea.AxisY.LabelStyle.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            chartArea.AxisY.LabelStyle.Format = "0.00";
            chartArea.AxisY.MajorGrid.Enabled = false;
            chartArea.AxisY.MaximumAutoSize = 100F;
            chartArea.AxisY.Title = "Давление, hPa";
            chartArea.AxisY.TitleFont = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            chartArea.BackColor = System.Drawing.Color.Transparent;
            chartArea.Name = "ChartArea1";
            this.chart2.ChartAreas.Add(chartArea);
            this.chart2.Dock = System.Windows.Forms.DockStyle.Fill;
            legend.Alignment = System.Drawing.StringAlignment.Center;
            legend.BackColor = System.Drawing.Color.Transparent;
            legend.DockedToChartArea = "ChartArea1";
            legend.Docking = Docking.Top;
            legend.IsDockedInsideChartArea = false;
            legend.LegendStyle = LegendStyle.Row;
            legend.Name = "Legend1";
            this.chart2.Legends.Add(legend);
            this.chart2.Location = new System.Drawing.Point(3, 3);
            this.chart2.Name = "chart2";
            series.BorderWidth = 2;
            series.ChartArea = "ChartArea1";
            series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series.Color = System.Drawing.Color.FromArgb(128, 0, 255);
            series.Font = new Font("Segoe UI", 8F);
            series.LabelForeColor = System.Drawing.Color.Transparent;
            series.LabelFormat = "0.00";
            series.Legend = "Legend1";
            series.LegendText = "Давление";
            series.MarkerBorderColor = series.Color;
            series.MarkerBorderWidth = 5;
            series.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
            series.Name = "Series1";
            series.SmartLabelStyle.AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.No;
            series.SmartLabelStyle.Enabled = false;
            series.SmartLabelStyle.MaxMovingDistance = 60D;
            series.SmartLabelStyle.MinMovingDistance = 30D;
            series.XValueType = ChartValueType.DateTime;
            series.YValueType = ChartValueType.Double;
            this.chart2.Series.Add(series);
            this.chart2.Size = new System.Drawing.Size(853, 553);
            this.chart2.TabIndex = 204;
            this.chart2.Text = "chart2";
            this.chart2.MouseClick += new MouseEventHandler(chart2_MouseClick);

            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
        }


        /// <summary>
        /// Computes a CRC-16 with initial value 0xFFFF and reflected polynomial 0xA001 (the Modbus
        /// parameters). It covers the bytes from beg to end, with end included, so beg 0 and end 3
        /// covers four bytes. The result is not inverted at the end.
        /// </summary>
        private ushort GetCRC16(byte[] array, int beg, int end)
        {
            int crc = 0xFFFF;

            for (int i = beg; i <= end; i++)
            {
                crc ^= array[i];
                for (byte k = 0; k < 8; k++)
                {
                    // Each byte is processed low bit first. For example, 0xFFFF xor byte 0x01
                    // gives 0xFFFE. Bit 0 is clear, so it shifts to 0x7FFF. That value's bit 0 is
                    // set, so the next step gives 0x3FFF ^ 0xA001 = 0x9FFE.
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return (ushort)crc;
        }

        /// <summary>
        /// Counts stored port names that are still connected. It returns true when that count
        /// differs from the current count or from the stored count. If a new port appears next
        /// to 2 known ones, connectedCount is 2 against 3; one of 2 going away gives 1 against 2.
        /// </summary>
        private bool IsPortListChanged()
        {
            int connectedCount = 0;
            foreach (var portInfo in serialPortNames)
            {
                // Only stored names that are still in portNames are counted. Names that are new in
                // portNames do not raise this count.
                connectedCount += portNames.Contains(portInfo.portName) ? 1 : 0;
            }
            return connectedCount != portNames.Count() || connectedCount != serialPortNames.Count;
        }
        private void CreateSerialPortList()
        {
            // With no scan yet there is nothing to compare or list, so the menu is left untouched.
            if (portNames == null)
                return;

            // The list and the menu are rebuilt only when the set of ports changes. This way
            // repeated calls do not clear the menu or lose its check mark.
            if (IsPortListChanged())
            {
                serialPortNames.Clear();
                foreach (var portName in portNames)
                {
                    SerialPortInfo info = new SerialPortInfo();
                    info.portName = portName;
                    // The number after "COM" becomes the sort key, so COM10 is listed after COM9
                    // rather than after COM1. A name without a number fails TryParse and gets 0,
                    // which puts it first.
                    int.TryParse(portName.Replace("COM", string.Empty), out info.value);
                    serialPortNames.Add(info);
                }

                портToolStripMenuItem.DropDownItems.Clear();
                foreach (var portInfo in serialPortNames.OrderBy(u => u.value).ToList())
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(portInfo.portName);
                    // The entry that matches serialPort.PortName is checked, to show the port in
                    // use.
                    item.Checked = serialPort.PortName == portInfo.portName;
                    item.Click += serialPortItem_Click;
                    портToolStripMenuItem.DropDownItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Reconnects using the port at serialPortNameIndex and the baud rate at
        /// serialPortBaudRateIndex. It also resets txTimeOut to 100 and stamps
        /// lastConnectSerialPortTime and packetTransmitTime[0] with the current time.
        /// </summary>
        private void ConnectToSerialPort()
        {
            txTimeOut = 100;
            lastConnectSerialPortTime = DateTime.Now;
            packetTransmitTime[0] = DateTime.Now;
            portNames = GetConnectedCOMPorts();
            // The port is closed before its name is changed, because SerialPort does not allow
            // PortName to be set while the port is open.
            serialPort.Close();

            serialPort.PortName = serialPortNames.ElementAt(serialPortNameIndex).portName;
            // The baud rates are stored as strings, so each one is parsed here. Any entry that is
            // not a number makes int.Parse throw.
            serialPort.BaudRate = int.Parse(serialPortBaudRates.ElementAt(serialPortBaudRateIndex));
            serialPort.Open();
        }
        private void AutoConnectToSerialPort()
        {
            // Only runs when no port has been picked by hand (-1). Each call tries the next port.
            // After the last port it wraps to the first and steps the baud rate index down,
            // wrapping to the last rate. With 2 ports and 3 rates, port 1 and rate 0 move to port
            // 0 and rate 2.
            if (serialPortNameSelectedIndex == -1) 
            {
                if (++serialPortNameIndex >= serialPortNames.Count())
                {
                    serialPortNameIndex = 0;
                    if (--serialPortBaudRateIndex < 0)
                    {
                        serialPortBaudRateIndex = serialPortBaudRates.Count() - 1;
                    }
                }
                ConnectToSerialPort();
            }
        }
        private void ManualConnectToSerialPort()
        {
            // A manual choice is applied only when it differs from the current index, so calling
            // this again with the same choice does not reopen the port.
            if (serialPortNameSelectedIndex != -1 && serialPortNameSelectedIndex != serialPortNameIndex)
            {
                serialPortNameIndex = serialPortNameSelectedIndex;
                ConnectToSerialPort();
            }
            // If both the port and the rate changed, the port is reopened twice: first with the
            // new name and the old rate, then with both new values.
            if (serialPortBaudRateSelectedIndex != -1 && serialPortBaudRateSelectedIndex != serialPortBaudRateIndex)
            {
                serialPortBaudRateIndex = serialPortBaudRateSelectedIndex;
                ConnectToSerialPort();
            }
        }

        private void Log_Add(string caption, string text)
        {
            // Each entry is stamped with the local time in round-trip ISO 8601 form ("O").
            // Scrolling to the caret keeps the newest line in view.
            tLog.AppendText($"[{DateTime.Now:O}] {caption}: {text}{Environment.NewLine}");
            tLog.ScrollToCaret();
        }
        private void Log_Reading_Start()
        {
            // Clears earlier results and resets the progress counters to zero before
            // journalFile.StartReading. This way the worker and the progress bar begin from flash
            // address 0 and an empty list and tree.
            readJournalData = false;
            Log_Add($"Чтение архива", $"Старт");

            parametres.flashAddress = 0;
            ListViewClear();
            treeView1.Nodes.Clear();
            panel14.Visible = false;

            journalFile.total = 0;
            journalFile.pos = 0;

            fProgressBar.Text = "Чтение архива";
            fProgressBar.labelCaption.Text = "Чтение архива";
            fProgressBar.labelText.Text = $"Подготовка...";
            fProgressBar.progressBar1.Maximum = journalFile.total;
            fProgressBar.progressBar1.Value = journalFile.pos;

            journalFile.StartReading();

            // The shared progress window is shown only once and placed over this form. A second
            // start while it is open reuses it.
            if (!fProgressBar.Visible)
            {
                fProgressBar.Show(this);
                fProgressBar.SetPosition(Location, Size);
            }

            // If a read is already running, the worker is not started again, but the views and
            // counters above have still been reset. The timer is reset just before the start, so
            // it measures from this run.
            if (!backgroundReadingArchive.IsBusy)
            {
                timer.Reset();
                timer.Start();
                backgroundReadingArchive.RunWorkerAsync();
            }
        }
        private void Log_Processing_Start()
        {
            Log_Add($"Обработка архива", $"Старт");

            fProgressBar.Text = "Обработка архива";
            fProgressBar.labelCaption.Text = "Обработка архива";
            fProgressBar.labelText.Text = $"Подготовка...";

            if (!fProgressBar.Visible)
            {
                fProgressBar.Show(this);
                fProgressBar.SetPosition(Location, Size);
            }

            if (!backgroundProcessingArchive.IsBusy)
            {
                timer.Reset();
                timer.Start();
                backgroundProcessingArchive.RunWorkerAsync();
            }
        }
        private void Log_Reading_Cancel()
        {
            // CancelAsync throws if a worker does not support cancellation, so each call is
            // guarded. The call only sets a flag; each worker must check CancellationPending to
            // stop.
            if (backgroundSendingArchive.WorkerSupportsCancellation)
            {
                backgroundSendingArchive.CancelAsync();
            }
            if (backgroundReadingArchive.WorkerSupportsCancellation)
            {
                backgroundReadingArchive.CancelAsync();
            }
            if (backgroundProcessingArchive.WorkerSupportsCancellation)
            {
                backgroundProcessingArchive.CancelAsync();
            }
            if (backgroundCheckUpdate.WorkerSupportsCancellation)
            {
                backgroundCheckUpdate.CancelAsync();
            }
            if (backgroundDownload.WorkerSupportsCancellation)
            {
                backgroundDownload.CancelAsync();
            }
            // Cancelling the shared token source also reaches any work that listens to its token
            // rather than to a BackgroundWorker flag.
            cancelTokenSource.Cancel();
        }
        public static void OpenBrowser(string url)
        {
            try
            {
                // Process.Start hands the URL to the shell. If that throws, the fallback below
                // opens it with the platform's own launcher.
                Process.Start(url);
            }
            catch
            {
                // The fallback uses ShellExecute on Windows, xdg-open on Linux and open on macOS.
                // On any other OS the first exception is rethrown unchanged.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    Process.Start("xdg-open", url);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    Process.Start("open", url);
                }
                else
                {
                    throw;
                }
            }
        }

        static bool IsAdministrator()
        {
            // Under a debugger the role check is skipped and true is returned.
            if (Debugger.IsAttached) // Если отладка идет нет необходим повышения привилегий приложения
                return true;

            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        void SendCommandToDevice(byte cmd)
        {
            // commandList keeps at most one copy of each command byte, so asking for the same
            // command again before it is sent adds nothing.
            if (!commandList.Contains(cmd))
            {
                commandList.Add(cmd);
            }
        }

        byte[] ColdChainToArray()
        {
            var coldChainInfo = new ColdChainInfo();

            // The header holds the serial number and versions of the device whose journal is
            // loaded. Each element of coldChains then adds one record.
            coldChainInfo.serial = journalFile.devInfo.serial;
            coldChainInfo.swVersion = journalFile.devInfo.swVersion;
            coldChainInfo.hwVersion = journalFile.devInfo.hwVersion;
            coldChainInfo.data = new List<ColdChainData>();
            
            foreach (var coldChain in coldChains)
            {
                ColdChainData coldChainData = new ColdChainData();

                coldChainData.number = coldChain.number;
                coldChainData.name = coldChain.regName;
                coldChainData.result = coldChain.result;
                coldChainData.periodReadSensor = coldChain.devInfo.periodReadSensor;
                // Periods are rounded to whole minutes with Math.Round, which rounds halves to
                // even. 90 s gives 1.5, which rounds to 2, so the result is 120. 150 s gives 2.5,
                // which also rounds to 2, so the result is 120.
                coldChainData.periodLogging = (int)Math.Round(coldChain.periodLogging / 60.0) * 60;
                coldChainData.pendingTimeOut = (int)Math.Round(coldChain.pendingTimeOut / 60.0) * 60;
                // BaseUtcOffset is the local standard offset, which leaves out daylight saving.
                // Every record gets the same value, whatever its own dates are.
                coldChainData.timeZone = (int)TimeZoneInfo.Local.BaseUtcOffset.TotalSeconds;
                coldChainData.startTime = coldChain.startTime;
                coldChainData.endTime = coldChain.endTime;
                coldChainData.duration = coldChain.duration;
                coldChainData.count = coldChain.count;
                coldChainData.countInspLabels = coldChain.countInspLabels;
                coldChainData.maxTemperature = coldChain.maxTemperature;
                coldChainData.minTemperature = coldChain.minTemperature;
                coldChainData.avgTemperature = coldChain.avgTemperature;
                coldChainData.mktTemperature = coldChain.mktTemperature;
                coldChainData.tempConditions = coldChain.regTempConditions;

                coldChainInfo.data.Add(coldChainData);
            }

            return Encoding.UTF8.GetBytes(System.Text.Json.JsonSerializer.Serialize(coldChainInfo, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping, WriteIndented = true }));
        }
        public string GenerateToken(int length, bool uppercase = true, bool lowercase = true, bool numbers = true)
        {
            var alphabet = new StringBuilder();

            // Добавляем нужные символы
            if (uppercase)
                alphabet.Append("ABCDEFGHIJKLMNOPQRSTUVWXYZ");
            // With all three sets the alphabet has 62 characters, in the order upper case, lower
            // case, digits.
            if (lowercase)
                alphabet.Append("abcdefghijklmnopqrstuvwxyz");
            if (numbers)
                alphabet.Append("0123456789");

            // Если все символы запрещены ранее, от них нет смысла
            if (alphabet.Length == 0)
                throw new ArgumentException("At least one character set must be selected.");

            // Генерация токена
            var token = new StringBuilder();
            // One random byte is drawn for each character and taken modulo the alphabet length.
            // With 62 characters, byte 200 gives index 14, which is 'O'. A length of zero or less
            // skips the loop and returns an empty string.
            using (var rnd = new RNGCryptoServiceProvider())
            {
                byte[] randomByte = new byte[1];
                for (int i = 0; i < length; i++)
                {
                    rnd.GetBytes(randomByte);
                    token.Append(alphabet[randomByte[0] % alphabet.Length]);
                }
            }

            return token.ToString();
        }
    }
}
