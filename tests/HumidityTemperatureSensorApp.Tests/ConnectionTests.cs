using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms.DataVisualization.Charting;
using SensorStandIn;
using UsbLibrary;

namespace HumidityTemperatureSensorApp.Tests
{
    /// <summary>The serial link to the sensor stand-in through Form1 as the program joins it.</summary>
    [Collection("App")]
    public class SerialTests
    {
        private readonly AppHost app;
        public SerialTests(AppHost app) { this.app = app; }

        internal const string Port = "/dev/ttyUSB90";
        private static readonly string SensorLog = "/tmp/sensor-standin/standin.log";

        /// <summary>
        /// True once the form flags its serial connection and label_sn holds the sensor's serial,
        /// with a limit of 60 given to WaitFor. HidTests also uses it to confirm the link returned.
        /// </summary>
        internal static bool Linked(AppHost app) => app.WaitFor(() => app.Get<bool>("connectionSerialPort") && app.Get<Label>("label_sn").Text.Contains("123456789ABC"), 60);

        private string Text(string control) => app.Ui(() => ((Control)app.Member(control)).Text);

        /// <summary>
        /// The caller takes a time stamp just before an action; this becomes true only when
        /// byteReceivedTime[0] moves past it, meaning a frame arrived after the action.
        /// </summary>
        private bool FrameSince(DateTime time) => app.WaitFor(() => app.Get<DateTime[]>("byteReceivedTime")[0] > time);

        /// <summary>The 0x04 requests the stand-in logged, as the UTC times they carry.</summary>
        private static List<DateTime> ClockRequests()
        {
            // The whole log is reread on every call. Lines without a 0x04 command and six
            // bracketed hex bytes are dropped. The bytes become year (added to 2000), month, day,
            // hour, minute and second, in that order.
            return File.ReadAllText(SensorLog).Split('\n').Select(l => Regex.Match(l, @"command 0x04 \[(\w\w)-(\w\w)-(\w\w)-(\w\w)-(\w\w)-(\w\w)\]")).Where(m => m.Success)
                .Select(m => { var parts = Enumerable.Range(1, 6).Select(i => Convert.ToInt32(m.Groups[i].Value, 16)).ToArray(); return new DateTime(2000 + parts[0], parts[1], parts[2], parts[3], parts[4], parts[5]); }).ToList();
        }

        /// <summary>
        /// A request counts only if the log grew past before and the newest request carries a time
        /// within 3 s of UTC now, so a stale or wrong clock fails. It polls for up to 5000 ms.
        /// </summary>
        private bool NewClockRequest(int before) => SpinWait.SpinUntil(() => ClockRequests().Count > before && Math.Abs((ClockRequests().Last() - DateTime.UtcNow).TotalSeconds) < 3, 5000);

        [Fact]
        public void AutomaticSearchFindsTheSensorAndTheStatusBarShowsThePort()
        {
            Assert.True(Linked(app), "the search did not find the sensor");
            // The speed is read rather than fixed, so the status text is compared with whatever
            // speed the search settled on.
            var baud = app.Ui(() => app.Get<System.IO.Ports.SerialPort>("serialPort").BaudRate);
            Assert.Equal(Port, app.Ui(() => app.Get<System.IO.Ports.SerialPort>("serialPort").PortName));
            Assert.True(app.WaitFor(() => app.Get<ToolStripStatusLabel>("statusSerialPort").Text == $"Порт {Port}: {baud} - Открыт"));
        }

        [Fact]
        public void PortAndSpeedMenusChooseThePortByHand()
        {
            Assert.True(Linked(app));
            ToolStripMenuItem Item(string menu, string text) => app.Get<ToolStripMenuItem>(menu).DropDownItems.Cast<ToolStripMenuItem>().First(i => i.Text == text);
            var port = app.Get<System.IO.Ports.SerialPort>("serialPort");
            // At least two port entries are needed, because the test moves to another port and
            // back.
            Assert.True(app.Ui(() => Item("портToolStripMenuItem", Port).Checked && app.Get<ToolStripMenuItem>("портToolStripMenuItem").DropDownItems.Count >= 2));
            string other = app.Ui(() => app.Get<ToolStripMenuItem>("портToolStripMenuItem").DropDownItems.Cast<ToolStripMenuItem>().First(i => i.Text != Port).Text);

            // The stamp is taken on the UI thread right after the click, so FrameSince proves a
            // frame came at the new speed.
            var clicked = app.Ui(() => { Item("скоростьToolStripMenuItem", "115200").PerformClick(); return DateTime.Now; });
            Assert.True(app.WaitFor(() => port.BaudRate == 115200 && Item("скоростьToolStripMenuItem", "115200").Checked));
            Assert.True(FrameSince(clicked), "no link at 115200");
            Assert.True(app.WaitFor(() => app.Get<ToolStripStatusLabel>("statusSerialPort").Text == $"Порт {Port}: 115200 - Открыт"));

            // Only the port name and the status prefix are checked on the other port; no frame is
            // awaited there.
            app.Ui(() => Item("портToolStripMenuItem", other).PerformClick());
            Assert.True(app.WaitFor(() => port.PortName == other && app.Get<ToolStripStatusLabel>("statusSerialPort").Text.StartsWith($"Порт {other}: 115200")));
            // Choosing the first port again must reopen it and bring frames back.
            clicked = app.Ui(() => { Item("портToolStripMenuItem", Port).PerformClick(); return DateTime.Now; });
            Assert.True(app.WaitFor(() => port.PortName == Port && port.IsOpen));
            Assert.True(FrameSince(clicked), "no link after choosing the port back");
        }

        [Fact]
        public void LeftPanelShowsTheSensorAndTurnsToDashesWhileItIsAway()
        {
            Assert.True(Linked(app));
            string[] panel = { "label_sn", "label_temperature", "label_humidity", "label_pressure", "label_datetime", "label_voltage", "label_status_sensor", "labelModel", "labelVersion" };
            try
            {
                // The finally block restarts the sensor even when the assertion fails, so the rest
                // of the collection keeps a linked sensor.
                AppHost.Sensor("stop");
                Assert.True(app.WaitFor(() => panel.All(n => ((Control)app.Member(n)).Text == "-"), 20), "the panel keeps values while the sensor is away");
            }
            finally
            {
                AppHost.Sensor(AppHost.SensorOptions);
            }
            Assert.True(Linked(app), "the link did not come back");

            Assert.True(app.WaitFor(() => app.Get<Label>("labelModel").Text == "679М" && app.Get<Label>("labelVersion").Text == "6.3 / 2.1.7"));
            // label_sn shows both serial numbers on two lines.
            Assert.Equal("266000000001" + Environment.NewLine + "123456789ABC", Text("label_sn"));
            // The readings of a stand-in started alike at this moment (they are waves of the time).
            var telemetry = new Sensor(0x123456789ABC, 266000000001, 300).Telemetry();
            // Takes the number before the first space, parsed with the invariant culture.
            double Value(string control) => double.Parse(Text(control).Split(' ')[0], CultureInfo.InvariantCulture);
            // In the telemetry frame, temperature is the float at offset 2, humidity at 6 and
            // pressure at 27; pressure is shown times 10. The tolerances absorb the drift between
            // the two readings.
            Assert.InRange(Value("label_temperature") - BitConverter.ToSingle(telemetry, 2), -0.6, 0.6);
            Assert.InRange(Value("label_humidity") - BitConverter.ToSingle(telemetry, 6), -1, 1);
            Assert.InRange(Value("label_pressure") - BitConverter.ToSingle(telemetry, 27) * 10, -0.5, 0.5);
            Assert.Matches(@"^\d+ % / 3\.\d\d В$", Text("label_voltage"));
            Assert.Equal("Датчик: Подключен", Text("label_status_sensor"));
            Assert.StartsWith("Давление: ", Text("label_status_pressure"));
            // The device time is the stand-in's clock (set on connecting), and it runs.
            string time = Text("label_datetime");
            // UTC is stripped so that zzz parses the offset. The device clock must be within 5 s
            // of now.
            var shown = DateTimeOffset.ParseExact(time.Replace("UTC", ""), "dd-MM-yyyy HH:mm:ss zzz", CultureInfo.InvariantCulture);
            Assert.InRange((shown - DateTimeOffset.UtcNow).TotalSeconds, -5, 5);
            // A change in the label within the limit shows the device clock is advancing.
            Assert.True(app.WaitFor(() => app.Get<Label>("label_datetime").Text != time, 5), "the device time does not run");
        }

        [Fact]
        public void ChartsDrawTheReadingsAndAClickShowsThePointInATooltip()
        {
            Assert.True(Linked(app));
            var chart1 = app.Get<Chart>("chart1");
            var chart2 = app.Get<Chart>("chart2");
            // Waits until each chart's first series has at least two points.
            Assert.True(app.WaitFor(() => chart1.Series[0].Points.Count >= 2 && chart2.Series[0].Points.Count >= 2), "no live points");
            var humidity = app.Ui(() => chart1.Series[1].Points.Last().YValues[0]);
            var pressure = app.Ui(() => chart2.Series[0].Points.Last().YValues[0]);
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Assert.InRange(humidity - Sensor.RoomHumidity(now), -1, 1);
            Assert.InRange(pressure - Sensor.PressureAt(now), -0.5, 0.5);

            var tabs = app.Get<TabControl>("tabControl1");
            foreach (var (chart, page, field, tip, caption) in new[] { (chart1, "tabPageTempHum", "toolTipChart1Text", "tooltipChart1", "Температура: "), (chart2, "tabPagePressure", "toolTipChart2Text", "tooltipChart2", "Давление: ") })
            {
                // The tab is selected first so the chart is shown and has its real size before the
                // click.
                app.Ui(() => tabs.SelectedIndex = tabs.TabPages.IndexOfKey(page));
                var size = app.Ui(() => chart.ClientSize);
                // The click lands 60 pixels in from the right edge at half height, so it hits the
                // recent points. The private handler is called directly.
                app.Call(chart == chart1 ? "chart1_MouseClick" : "chart2_MouseClick", chart, new MouseEventArgs(MouseButtons.Left, 1, size.Width - 60, size.Height / 2, 0));
                string text = app.Get<string>(field);
                Assert.StartsWith(caption, text);
                Assert.True(app.Ui(() =>
                {
                    // The tooltip's window is read from the private field tooltip_window. It must
                    // be visible and show the same text the form stored.
                    var window = (Control)typeof(ToolTip).GetField("tooltip_window", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(app.Member(tip));
                    return window.Visible && window.Text == text;
                }), $"no tooltip on {page}");
            }
            app.Ui(() =>
            {
                // Returns to the first tab and clears both tooltips so later tests start from a
                // plain form.
                tabs.SelectedIndex = 0;
                ((ToolTip)app.Member("tooltipChart1")).RemoveAll();
                ((ToolTip)app.Member("tooltipChart2")).RemoveAll();
            });
        }

        [Fact]
        public void SynchronizeTimeFromTheMenuAndTheToolbarSetsTheSensorClock()
        {
            Assert.True(Linked(app));
            // The count is taken before each click so that each click must add its own clock
            // request.
            int before = ClockRequests().Count;
            app.Ui(() => app.Get<ToolStripMenuItem>("синхронизироватьВремяToolStripMenuItem").PerformClick());
            Assert.True(NewClockRequest(before), "the menu sent the sensor no clock");
            before = ClockRequests().Count;
            app.Ui(() => app.Get<ToolStripButton>("toolStripButton3").PerformClick());
            Assert.True(NewClockRequest(before), "the toolbar button sent the sensor no clock");
        }

        [Fact]
        public void ReadRegistersFillsTheRegistersPageAndRefreshReadsAgain()
        {
            Assert.True(Linked(app));
            int before = ClockRequests().Count;
            app.Ui(() => app.Get<ToolStripMenuItem>("прочитатьРегистрыToolStripMenuItem").PerformClick());
            // Reading registers also sends a 0x04 request, so the log proves the read reached the
            // sensor. The combo boxes list temperature down from 80 and humidity down from 100.
            // Max 25 is therefore index 55, min 30 humidity is index 70, and a 10 s period is
            // index 2.
            Assert.True(NewClockRequest(before), "no register read reached the sensor");
            var tabs = app.Get<TabControl>("tabControl1");
            Assert.Equal("tabPageReg", app.Ui(() => tabs.SelectedTab.Name));
            // The stand-in's registers: T 25/15, H 60/30, sensor period 10 s.
            Assert.True(app.WaitFor(() => app.Get<ComboBox>("cbMaxTemperature").SelectedIndex == 80 - 25 && app.Get<ComboBox>("cbMinTemperature").SelectedIndex == 80 - 15
                && app.Get<ComboBox>("cbMaxHumidity").SelectedIndex == 100 - 60 && app.Get<ComboBox>("cbMinHumidity").SelectedIndex == 100 - 30
                && app.Get<ComboBox>("cbSensorPeriod").SelectedIndex == 2), "the registers page does not show the sensor's registers");

            before = ClockRequests().Count;
            app.Ui(() => app.Get<ToolStripButton>("toolStripButton1").PerformClick());
            Assert.True(NewClockRequest(before), "Refresh did not read the registers again");
            // Returns to the first tab for later tests.
            app.Ui(() => tabs.SelectedIndex = 0);
        }

        [Fact]
        public void FramesWithABadCrcAreIgnoredAndAFrameInTwoPiecesIsTakenWhenWhole()
        {
            // The frame carries serial 0x0123456789AB, code 0x00 and a five-byte payload.
            var frame = SensorFrames.Response(0x0123456789AB, 0x00, new byte[] { 1, 2, 3, 4, 5 });
            bool Taken(byte[] bytes, int count)
            {
                // The frame is placed at offset 7 behind zero bytes and the length passed is 7
                // plus count, so the parser has to find the frame start. The mark is taken before
                // a 20 ms sleep, so only a frame taken by this call sets byteReceivedTime[1] later
                // than it.
                var buffer = new byte[8192];
                Array.Copy(bytes, 0, buffer, 7, bytes.Length);
                DateTime mark = app.Ui(() => DateTime.Now);
                Thread.Sleep(20);
                app.Call("ReadBuffer", buffer, 7 + count, 1);
                return app.Ui(() => app.Get<DateTime[]>("byteReceivedTime")[1] > mark);
            }
            Assert.True(Taken(frame, frame.Length));
            var badPayload = (byte[])frame.Clone();
            // Flipping one bit of byte 15 must make the frame be refused.
            badPayload[15] ^= 1;
            Assert.False(Taken(badPayload, frame.Length), "a frame with a bad CRC was taken");
            var badHeader = (byte[])frame.Clone();
            // Flipping a bit of byte 12 must also make the frame be refused.
            badHeader[12] ^= 1;
            Assert.False(Taken(badHeader, frame.Length), "a frame with a bad header CRC was taken");

            var buffer2 = new byte[8192];
            Array.Copy(frame, 0, buffer2, 3, frame.Length);
            DateTime start = app.Ui(() => DateTime.Now);
            Thread.Sleep(20);
            // The first call offers only 14 frame bytes after the 3 leading ones and must take
            // nothing. The second call offers the full length from the same buffer and must take
            // the frame.
            app.Call("ReadBuffer", buffer2, 3 + 14, 1);
            Assert.False(app.Ui(() => app.Get<DateTime[]>("byteReceivedTime")[1] > start), "half a frame was taken");
            app.Call("ReadBuffer", buffer2, 3 + frame.Length, 1);
            Assert.True(app.Ui(() => app.Get<DateTime[]>("byteReceivedTime")[1] > start), "the whole frame was not taken");

            // Two frames in one read, the first with a payload: the second is taken as well.
            var second = SensorFrames.Response(0x0FEDCBA98765, 0x8F, new byte[0]);
            var buffer3 = new byte[8192];
            frame.CopyTo(buffer3, 0);
            second.CopyTo(buffer3, frame.Length);
            // serialNumber ends as the second frame's serial only if parsing went on past the
            // first frame and its payload.
            Assert.Equal(0x0FEDCBA98765UL, app.Ui(() => { app.Call("ReadBuffer", buffer3, frame.Length + second.Length, 1); return app.Get<ulong>("serialNumber"); }));
        }
    }

    /// <summary>The USB HID link: no device here, so reports are handed to UsbHidPort's data event.</summary>
    [Collection("App")]
    public class HidTests
    {
        private readonly AppHost app;
        public HidTests(AppHost app) { this.app = app; }

        [Fact]
        public void TelemetryAndCalibrationReportsShowOnTheForm()
        {
            var sensor = new Sensor(0xABCDEF012345, 266000000007, 0);
            var usb = app.Get<CustomUsbHid>("customUsbHid").usb;
            // Calls UsbHidPort's private RaiseDataRecieved with the frame wrapped as a HID report,
            // as a device would raise it.
            void Report(byte code, byte[] payload) =>
                typeof(UsbHidPort).GetMethod("RaiseDataRecieved", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(usb, new object[] { new DataRecievedEventArgs(SensorFrames.HidReport(sensor.Frame(code, payload))) });
            // Sends fresh telemetry before each check and gives up after 40 rounds, so conditions
            // that need repeated reports can settle.
            bool Shows(Func<bool> condition) { for (int i = 0; i < 40; i++) { Report(0x80, sensor.Telemetry()); if (app.WaitFor(condition, 1)) return true; } return false; }
            string Text(string control) => ((Control)app.Member(control)).Text;
            try
            {
                // Stopping the serial sensor makes the form show only what arrives over HID.
                AppHost.Sensor("stop");
                Assert.True(app.WaitFor(() => Text("label_sn") == "-", 20), "the serial link did not go");

                Assert.True(Shows(() => Text("label_sn").EndsWith("ABCDEF012345") && Text("label_temperature") != "-"), "no HID telemetry shown");
                var status = app.Get<ToolStripStatusLabel>("statusSerialPort");
                Assert.True(Shows(() => status.Text == "Устройство HID: Отключено" && status.ForeColor == System.Drawing.Color.Red));
                float temperature = BitConverter.ToSingle(sensor.Telemetry(), 2);
                Assert.True(Shows(() => Math.Abs(double.Parse(Text("label_temperature").Split(' ')[0], CultureInfo.InvariantCulture) - temperature) < 0.6));

                for (byte part = 0; part < 4; part++)
                    Report((byte)(0xB0 + part), sensor.CalibrationPart(part));
                Assert.True(Shows(() => Text("textBox_temp_0") == "-0.55" && Text("textBox_temp_8") == "0.3" && Text("label1_temp_0").StartsWith("-40 ")
                    && Text("textBox_hum_0") == "0.5" && Text("label1_hum_8").StartsWith("90 ")), "calibration not shown");
                // Calibration is written only over the serial port.
                Assert.False(app.Ui(() => app.Get<TextBox>("textBox_temp_0").Enabled || app.Get<Button>("buttonResetHumCalibration").Enabled));
            }
            finally
            {
                // The sensor is restarted even on failure, so the serial link can come back for
                // later tests.
                AppHost.Sensor(AppHost.SensorOptions);
            }
            Assert.True(SerialTests.Linked(app), "the serial link did not come back");
        }
    }
}
