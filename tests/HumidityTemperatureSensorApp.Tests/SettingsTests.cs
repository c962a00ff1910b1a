/*
 * Drives the register, options and calibration pages and the Commands menu of the shared form
 * against the simulated sensor. Each write is checked twice: by the command and payload bytes the
 * sensor logged, and by the value the program read back into its fields. Mark takes the log's
 * length before an action, and Since reads only what was appended afterwards, so earlier commands
 * never match. Expect waits for the command and forces re-reads until the read-back holds. Settle
 * then waits out the writes the form makes while showing what it read again. The constructor notes
 * whether a trip was running, and Restore resets the sensor and restarts that trip.
 */
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;

namespace HumidityTemperatureSensorApp.Tests
{
    /// <summary>
    /// Settings, options and calibration written to the sensor stand-in through the pages and the
    /// Commands menu, each read back from the sensor afterwards. What the stand-in received is in
    /// its log ("command 0xNN [payload]"); each test leaves the sensor as the fixture started it.
    /// </summary>
    [Collection("App")]
    public class SettingsTests
    {
        /// <summary>
        /// A fixed path shared with the sensor process, which appends a line for each command it
        /// receives.
        /// </summary>
        private const string StandInLog = "/tmp/sensor-standin/standin.log";
        private readonly AppHost app;
        private readonly bool tripAtStart;

        public SettingsTests(AppHost app)
        {
            this.app = app;
            WaitReady();
            Settle();
            // Taken after Settle, so it reflects the sensor's state once the form is quiet.
            tripAtStart = app.Get<byte>("typeColdChain") != 0;
        }

        private void WaitReady() =>
            Assert.True(app.WaitFor(() => app.Get<bool>("connection") && app.Get<ComboBox>("cbBOR").Enabled && app.Get<byte>("isCalibr") != 255, 60), "the registers were not read");

        /// <summary>
        /// With no log the mark is 0, so Since(0) reads the whole log.
        /// </summary>
        private static long Mark() => File.Exists(StandInLog) ? new FileInfo(StandInLog).Length : 0;

        private static string Since(long mark)
        {
            // FileShare.ReadWrite lets the file open while the sensor process still holds it for
            // writing.
            using var file = new FileStream(StandInLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            file.Seek(mark, SeekOrigin.Begin);
            return new StreamReader(file).ReadToEnd();
        }

        /// <summary>Waits until the form has stopped writing back what it just read (the timer's selections raise the handlers).</summary>
        private static void Settle()
        {
            // Requires eight 200 ms windows in a row (1.6 s) with no command other than 0x03 and
            // 0x04. Any other command resets the count to 0. After 100 windows (about 20 s) it
            // returns without failing.
            for (int quiet = 0, i = 0; quiet < 8 && i < 100; i++)
            {
                long mark = Mark();
                Thread.Sleep(200);
                quiet = Since(mark).Split('\n').Any(l => l.Contains("command") && !l.Contains("command 0x04") && !l.Contains("command 0x03")) ? 0 : quiet + 1;
            }
        }

        /// <summary>
        /// Waits until the stand-in logged the command since the mark, then until the program read
        /// the result back. An acknowledgement lost in the receive buffer leaves no re-read, so
        /// the wait asks for the registers again as the toolbar's Refresh does. The next step then
        /// waits until the form has written back what it read.
        /// </summary>
        private void Expect(long mark, string command, Func<bool> readBack)
        {
            var sw = Stopwatch.StartNew();
            while (!Since(mark).Contains(command) && sw.Elapsed.TotalSeconds < 20) Thread.Sleep(100);
            Assert.True(Since(mark).Contains(command), $"the sensor did not receive {command}: {Since(mark)}");
            // Up to five rounds: wait 3 s for the read-back, and if it is not there, request the
            // registers again. A last 3 s wait decides the assertion.
            for (int i = 0; i < 5 && !app.WaitFor(readBack, 3); i++) app.Call("SendCommandToDevice", (byte)Command.readRegisters);
            Assert.True(app.WaitFor(readBack, 3), $"not read back after {command}");
            Settle();
        }

        /// <summary>Whether the reference temperatures the sensor received after the mark are the defaults, which rise by 15 °С.</summary>
        private static bool DefaultPointsWritten(long mark)
        {
            Match points = null;
            // Takes the first 0x06 command after the mark, whose payload is dash-separated hex
            // bytes. It gives up after 20 s.
            if (!SpinWait.SpinUntil(() => (points = Regex.Match(Since(mark), @"command 0x06 \[([0-9A-F-]+)\]")).Success, 20000)) return false;
            var bytes = points.Groups[1].Value.Split('-').Select(b => Convert.ToByte(b, 16)).ToArray();
            // Nine doubles of 8 bytes each: -40, -25 and so on up to 80.
            return Enumerable.Range(0, 9).Select(i => BitConverter.ToDouble(bytes, i * 8)).SequenceEqual(new double[] { -40, -25, -10, 5, 20, 35, 50, 65, 80 });
        }

        private T Control<T>(string name) => app.Get<T>(name);
        private void Pick(string combo, int index) => app.Ui(() => Control<ComboBox>(combo).SelectedIndex = index);
        private void Click(string item) => app.Ui(() => Control<ToolStripItem>(item).PerformClick());
        /// <summary>
        /// Sets the text, then returns whether Write is enabled. Several edits in one UI call can
        /// then record the button's state after each one.
        /// </summary>
        private bool Edit(string box, string text, Button write) { Control<TextBox>(box).Text = text; return write.Enabled; }

        /// <summary>Commands -> Reset, answered Yes: the sensor's settings go back to its defaults (no trip running).</summary>
        private void ResetSensor()
        {
            long mark = Mark();
            // The answer is queued before the click, because the confirmation box is modal and
            // blocks the UI call.
            AppHost.AnswerMessageBox(DialogResult.Yes);
            Click("сбросToolStripMenuItem");
            // The reset carries 55-AA. It is finished once the defaults are read back: levelBOR 9,
            // menu 0, isCalibr 3, logging period 60, no trip, first temperature coefficient -0.55,
            // and the limit combos enabled again.
            Expect(mark, "command 0xFF [55-AA]", () => app.Get<byte>("levelBOR") == 9 && app.Get<ulong>("menu") == 0 && app.Get<byte>("isCalibr") == 3
                && app.Get<ushort>("periodLogging") == 60 && app.Get<byte>("typeColdChain") == 0 && app.Get<double[]>("temperatureCoefficient")[0] == -0.55
                && Control<ComboBox>("cbMaxTemperature").Enabled);
        }

        /// <summary>Leaves the sensor as the fixture started it: default settings, and the trip it was running.</summary>
        private void Restore()
        {
            ResetSensor();
            if (!tripAtStart) return;
            long mark = Mark();
            // The combo index equals the trip type: index 11 is sent as 0B and read back as 11.
            Pick("cbIsColdChain", 11);
            Expect(mark, "command 0x10 [0B]", () => app.Get<byte>("typeColdChain") == 11);
        }

        /// <summary>Restarts the stand-in with the given options and waits until the form has read it.</summary>
        private void Restart(ulong factory, params string[] args)
        {
            AppHost.Sensor(args);
            // The link stays up across the restart, so the registers are read again by hand.
            for (int i = 0; i < 10 && !Since(0).Contains("command 0x03"); i++)
            {
                Click("прочитатьРегистрыToolStripMenuItem");
                Thread.Sleep(1000);
            }
            // The new factory number proves that the form read the restarted sensor and not cached
            // values.
            Assert.True(app.WaitFor(() => app.Get<ulong>("factoryNumber") == factory), "the form did not read the restarted sensor");
            WaitReady();
            Settle();
        }

        /// <summary>The About box: a double click on its header raises metrology mode; then the calibration page is picked.</summary>
        private void RaiseMetrology()
        {
            Click("оПрограммеToolStripMenuItem1");
            var about = app.Get<FormAbout>("fAbout");
            app.Ui(() =>
            {
                var header = (Label)typeof(FormAbout).GetField("labelHeader", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(about);
                // OnDoubleClick is protected, so it is called by reflection; only this raises the
                // label's DoubleClick. The OK button then closes the About box.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(header, new object[] { EventArgs.Empty });
                ((Button)typeof(FormAbout).GetField("buttonOk", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(about)).PerformClick();
            });
            var tabs = Control<TabControl>("tabControl1");
            app.Ui(() => tabs.SelectedTab = Control<TabPage>("tabPageCalibration"));
            // The calibration tab must be selected and the About box hidden.
            Assert.True(app.Ui(() => tabs.SelectedTab.Name == "tabPageCalibration" && !about.Visible));
        }

        [Fact]
        public void RegistersPageWritesBorArchiveAndSensorPeriods()
        {
            long mark = Mark();
            // The BOR level is the index plus 8: index 3 is sent as 0B (11), index 1 shows 9,
            // index 0 gives 8.
            Pick("cbBOR", 3);
            Expect(mark, "command 0xFB [0B]", () => app.Get<byte>("levelBOR") == 11);
            Pick("cbArchivePeriod", 2);
            // Index 2 is 120, sent as a little-endian 16-bit value: 78-00.
            Expect(mark, "command 0x0F [78-00]", () => app.Get<ushort>("periodLogging") == 120);
            Pick("cbSensorPeriod", 4);
            // Index 4 is 30, sent as 1E-00.
            Expect(mark, "command 0x0C [1E-00]", () => app.Get<ushort>("period") == 30);
            Restore();
        }

        [Fact]
        public void RegistersPageWritesLimitsAndLimitControl()
        {
            ResetSensor();   // limits are written only while no trip runs
            long mark = Mark();
            // The list runs down from 80, so index 80-30 means 30 (1E). Index 85 means -5, sent as
            // the signed byte FB.
            Pick("cbMaxTemperature", 80 - 30);
            Expect(mark, "command 0x07 [1E]", () => app.Get<sbyte>("temperatureMax") == 30);
            Pick("cbMinTemperature", 80 + 5);
            Expect(mark, "command 0x08 [FB]", () => app.Get<sbyte>("temperatureMin") == -5);
            // Humidity items count down from 100 and pressure items from 110: 70 is 46, 20 is 14,
            // 108 is 6C, 90 is 5A.
            Pick("cbMaxHumidity", 100 - 70);
            Expect(mark, "command 0x09 [46]", () => app.Get<sbyte>("humidityMax") == 70);
            Pick("cbMinHumidity", 100 - 20);
            Expect(mark, "command 0x0A [14]", () => app.Get<sbyte>("humidityMin") == 20);
            Pick("cbMaxPressure", 110 - 108);
            Expect(mark, "command 0x17 [6C]", () => app.Get<sbyte>("pressureMax") == 108);
            Pick("cbMinPressure", 110 - 90);
            Expect(mark, "command 0x18 [5A]", () => app.Get<sbyte>("pressureMin") == 90);
            Pick("cbControlTemperatureLimits", 0);
            // ignoreLimits is a bit mask. Temperature index 0 sets 1, pressure index 0 adds 4 (5),
            // and temperature index 1 clears its bit again (4). While bit 1 is set, the
            // temperature limit combo is disabled.
            Expect(mark, "command 0x21 [01]", () => app.Get<byte>("ignoreLimits") == 1 && !Control<ComboBox>("cbMaxTemperature").Enabled);
            Pick("cbControlPressureLimits", 0);
            Expect(mark, "command 0x21 [05]", () => app.Get<byte>("ignoreLimits") == 5);
            Pick("cbControlTemperatureLimits", 1);
            Expect(mark, "command 0x21 [04]", () => app.Get<byte>("ignoreLimits") == 4 && Control<ComboBox>("cbMaxTemperature").Enabled);
            Restore();
        }

        [Fact]
        public void ArchiveLockRefusesRegisterWritesUntilUnlocked()
        {
            long mark = Mark();
            Pick("cbIsLocked", 1);
            // A locked archive disables the register combos. The two picks below must send nothing
            // within 1.5 s.
            Expect(mark, "command 0x20 [01]", () => app.Get<byte>("isLocked") == 1 && !Control<ComboBox>("cbSensorPeriod").Enabled);
            mark = Mark();
            Pick("cbBOR", 4);
            Pick("cbSensorPeriod", 0);
            Thread.Sleep(1500);
            Assert.DoesNotContain("command 0xFB", Since(mark));
            Assert.DoesNotContain("command 0x0C", Since(mark));
            Pick("cbIsLocked", 0);
            // Searches from the earlier mark, where 0x20 [00] is the unlock. Unlocking shows the
            // sensor's BOR again (index 1, level 9), not the pick made while locked.
            Expect(mark, "command 0x20 [00]", () => app.Get<byte>("isLocked") == 0 && Control<ComboBox>("cbBOR").Enabled && Control<ComboBox>("cbBOR").SelectedIndex == 1);
            Assert.Equal(9, app.Get<byte>("levelBOR"));
            Restore();
        }

        [Fact]
        public void OptionsPageWritesMenuMaskModeSdPeriodTimeZoneAndBle()
        {
            long mark = Mark();
            // A box is written only once the form has taken in the sensor's mask, one box at a time.
            bool Taken(ulong mask) => app.Get<ulong>("menu") == mask && app.Get<Parametres>("parametresIn").menu == mask;
            app.Ui(() => Control<CheckBox>("cbIndication2").Checked = false);
            // Clearing a box sets one bit of the menu mask, sent as 8 little-endian bytes: 0x2
            // gives 02-00-…, 0x100002 gives 02-00-10-00-…, and 0x200100002 adds 02 in byte 4.
            Expect(mark, "command 0x13 [02-00-00-00-00-00-00-00]", () => Taken(0x2));
            app.Ui(() => Control<CheckBox>("cbColdChain5").Checked = false);
            Expect(mark, "command 0x13 [02-00-10-00-00-00-00-00]", () => Taken(0x100002));
            app.Ui(() => Control<CheckBox>("cbJournal2").Checked = false);
            Expect(mark, "command 0x13 [02-00-10-00-02-00-00-00]", () => Taken(0x200100002));
            app.Ui(() => Control<CheckBox>("cbAbout2").Checked = false);
            // Clearing cbAbout2 must leave cbAbout1 checked.
            Expect(mark, "command 0x13 [02-00-10-00-02-00-02-00]", () => Taken(0x2000200100002) && !Control<CheckBox>("cbAbout2").Checked && Control<CheckBox>("cbAbout1").Checked);
            Pick("cbModes", 1);
            Expect(mark, "command 0x15 [01]", () => app.Get<byte>("operatingMode") == 1);
            Pick("cbSDArchivePeriod", 3);
            // Index 3 is 5, sent as 05-00.
            Expect(mark, "command 0x14 [05-00]", () => app.Get<ushort>("periodSDLogging") == 5);
            Pick("cbTimeZone", 17);
            // Index 17 is -5 hours, sent as FB. BLE index 1 is sent as 0F.
            Expect(mark, "command 0x16 [FB]", () => app.Get<sbyte>("timeZone") == -5);
            Pick("cbBLE", 1);
            Expect(mark, "command 0x19 [0F]", () => app.Get<byte>("periphery") == 0x0F);
            Restore();
        }

        [Fact]
        public void AboutBoxRaisesMetrologyWhichTheSettingsFileKeeps()
        {
            RaiseMetrology();
            Assert.True(app.Ui(() => Control<TabPage>("tabPageCalibration").Parent == Control<TabControl>("tabControl1")));
            string name = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            // The settings file lives under MyDocuments, in a folder named after the executable,
            // as <name>.config.json. It must keep metrology set to 1.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), name, name + ".config.json");
            Assert.Contains("\"metrology\": 1", File.ReadAllText(file));
        }

        [Fact]
        public void CalibrationPageReadsEditsAndWritesCoefficients()
        {
            RaiseMetrology();
            // The menu handler is called directly, so the coefficients are read without a menu
            // click.
            app.Call("прочитатьКалибровочныеКоэффициентыToolStripMenuItem_Click", null, EventArgs.Empty);
            // The expected texts use the current culture's ToString, the same formatting the boxes
            // are compared with.
            Assert.True(app.WaitFor(() => Control<TextBox>("textBox_temp_0").Text == (-0.55).ToString() && Control<TextBox>("textBox_hum_8").Text == (-0.4).ToString()));
            var write = Control<Button>("buttonWriteTempCalibration");
            // Write is enabled only while a value differs from the sensor's (the timer may rewrite
            // the boxes from a fresh read, so each edit and what follows it run in one UI call).
            Assert.Equal(new[] { false, true, false }, app.Ui(() => new[] { write.Enabled, Edit("textBox_temp_0", "-0,5", write), Edit("textBox_temp_0", "-0.55", write) }));
            // A value that does not parse is refused: the write sends nothing.
            long mark = Mark();
            // The mark is taken before this refused write, and the later Expect still searches
            // from it. That works because no 0x05 was sent in between.
            app.Ui(() => { Edit("textBox_temp_0", "-0.5", write); Edit("textBox_temp_1", "abc", write); write.PerformClick(); });
            Thread.Sleep(1500);
            Assert.DoesNotContain("command 0x05", Since(mark));

            app.Ui(() => { Edit("textBox_temp_0", "-0.5", write); Edit("textBox_temp_1", "-0.3", write); write.PerformClick(); });
            Expect(mark, "command 0x05", () => app.Get<double[]>("temperatureCoefficient")[0] == -0.5 && !write.Enabled);
            // A temperature write also sends the reference points, which must be the defaults.
            Assert.True(DefaultPointsWritten(mark), "the temperature write sent other reference points");
            // Writing the temperature coefficients must leave the humidity coefficients as they
            // were.
            Assert.Equal(-0.4, app.Get<double[]>("humidityCoefficient")[8]);
            mark = Mark();
            var writeHum = Control<Button>("buttonWriteHumCalibration");
            app.Ui(() => { Edit("textBox_hum_8", "-0.45", writeHum); writeHum.PerformClick(); });
            // The humidity write must keep the temperature value written before it.
            Expect(mark, "command 0x05", () => app.Get<double[]>("humidityCoefficient")[8] == -0.45 && app.Get<double[]>("temperatureCoefficient")[0] == -0.5);
            Restore();
        }

        [Fact]
        public void CalibrationPageResetsCoefficientsToDefaultsAndTurnsCalibrationOnAndOff()
        {
            RaiseMetrology();
            Assert.True(app.WaitFor(() => Control<Button>("buttonResetHumCalibration").Enabled));
            long mark = Mark();
            app.Ui(() => Control<Button>("buttonResetHumCalibration").PerformClick());
            // The humidity defaults read back are 3, 2, 2, 2, 2, 2, 3, 4, 4.
            Expect(mark, "command 0x05", () => app.Get<double[]>("humidityCoefficient").SequenceEqual(new double[] { 3, 2, 2, 2, 2, 2, 3, 4, 4 }));
            Assert.True(DefaultPointsWritten(mark), "the humidity reset sent other reference points");
            mark = Mark();
            app.Ui(() => Control<Button>("buttonResetTempCalibration").PerformClick());
            // -0.55 as a little-endian double comes first.
            Expect(mark, "command 0x05 [9A-99-99-99-99-99-E1-BF-", () => app.Get<double[]>("temperatureCoefficient").SequenceEqual(new[] { -0.55, -0.3, -0.29, -0.24, -0.17, 0.17, 0.2, 0.25, 0.3 }));
            Assert.True(DefaultPointsWritten(mark), "the temperature reset sent other reference points");
            Pick("cbTemperatureCalibration", 0);
            // isCalibr is 3 with both calibrations on. Temperature off clears 1 (giving 2),
            // humidity off clears 2 (giving 1). With calibration off, the temperature boxes show
            // "-" and are disabled.
            Expect(mark, "command 0x0B [02]", () => app.Get<byte>("isCalibr") == 2 && Control<TextBox>("textBox_temp_0").Text == "-" && !Control<TextBox>("textBox_temp_0").Enabled);
            Pick("cbTemperatureCalibration", 1);
            Expect(mark, "command 0x0B [03]", () => app.Get<byte>("isCalibr") == 3 && Control<TextBox>("textBox_temp_0").Enabled);
            Restore();
        }

        [Fact]
        public void AutomaticCalibrationModeTurnsHumidityCalibrationOffOnListedSensors()
        {
            RaiseMetrology();
            try
            {
                // Restarts the sensor with factory number 266000000125 and 300 records. finally
                // returns it to the fixture's options.
                Restart(266000000125, "--records", "300", "--factory", "266000000125");
                // The automatic mode (the default) turns the humidity calibration off as soon as the sensor is read.
                Expect(0, "command 0x0B [01]", () => app.Get<byte>("isCalibr") == 1);
                long mark = Mark();
                // Manual mode (index 0) lets humidity calibration be turned on, giving 3. Going
                // back to automatic turns it off again and shows index 0.
                Pick("cbCalibrationMode", 0);
                Pick("cbHumidityCalibration", 1);
                Expect(mark, "command 0x0B [03]", () => app.Get<byte>("isCalibr") == 3);
                Pick("cbCalibrationMode", 1);
                Expect(mark, "command 0x0B [01]", () => app.Get<byte>("isCalibr") == 1 && Control<ComboBox>("cbHumidityCalibration").SelectedIndex == 0);
            }
            finally
            {
                Restart(266000000001, AppHost.SensorOptions);
            }
        }

        [Fact]
        public void ResetAsksThenSendsTheResetWithItsPassword()
        {
            long mark = Mark();
            Pick("cbBOR", 0);
            // The BOR is changed first so the reset has something to undo; it is left for Restore
            // to reset.
            Expect(mark, "command 0xFB [08]", () => app.Get<byte>("levelBOR") == 8);
            mark = Mark();
            // Answering No must send no 0xFF within one second.
            AppHost.AnswerMessageBox(DialogResult.No);
            Click("сбросToolStripMenuItem");
            Thread.Sleep(1000);
            Assert.DoesNotContain("command 0xFF", Since(mark));
            Restore();
        }

        [Fact]
        public void ArchiveDeleteAsksThenClearsTheSensorsArchive()
        {
            try
            {
                long mark = Mark();
                AppHost.AnswerMessageBox(DialogResult.Yes);
                Click("удалитьToolStripMenuItem");
                // The delete carries no payload and has no register to read back, so the read-back
                // check is always true.
                Expect(mark, "command 0x0E []", () => true);
                Click("прочитатьToolStripMenuItem");
                // Reads the archive again and waits until reading has ended and the progress form
                // is hidden.
                Assert.True(app.WaitFor(() => !app.Get<JournalFile>("journalFile").isReading && !app.Get<FormProgressBar>("fProgressBar").Visible, 60));
                // Fewer than 10 records may remain after the delete.
                Assert.True(app.Ui(() => app.Get<JournalFile>("journalFile").items.Count) < 10);
            }
            finally
            {
                // Restarting the sensor with the fixture's options brings its archive back for the
                // other tests.
                Restart(266000000001, AppHost.SensorOptions);
            }
        }

        [Fact]
        public void ColdChainCommandsSendTheirCommands()
        {
            long mark = Mark();
            // Index 5 starts trip type 5, sent as 05. The handlers below are called directly.
            Pick("cbIsColdChain", 5);
            Expect(mark, "command 0x10 [05]", () => app.Get<byte>("typeColdChain") == 5);
            app.Call("отключитьToolStripMenuItem_Click", null, EventArgs.Empty);
            Expect(mark, "command 0x10 [00]", () => app.Get<byte>("typeColdChain") == 0);
            app.Call("отложенныйСтартToolStripMenuItem_Click", null, EventArgs.Empty);
            // Delayed start sends 60 as 3C-00, and the sensor reports isPendingStart 1.
            Expect(mark, "command 0x11 [3C-00]", () => app.Get<byte>("isPendingStart") == 1);
            app.Call("инспекционнаяМеткаToolStripMenuItem_Click", null, EventArgs.Empty);
            // The inspection mark carries no payload and is checked only as received.
            Expect(mark, "command 0x12 []", () => true);
            Restore();
        }
    }
}
