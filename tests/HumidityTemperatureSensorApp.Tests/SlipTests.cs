/*
 * Checks through the running app the cases that are easy to get wrong: connecting west of UTC,
 * checkbox menu bits, the pressure tooltip, the time zone coming from the sensor, rebuilding the
 * port menu, splitting the archive into cold-chain trips, and the logging period. Every test
 * shares the one app of the "App" collection. Each test reads and changes the form's state through
 * it, running the work inside app.Ui. Connected waits for the link, and Processed puts records in
 * the archive and waits for the background pass to finish.
 */
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms.DataVisualization.Charting;

namespace HumidityTemperatureSensorApp.Tests
{
    /// <summary>Cases that are easy to get wrong, each checked through the job it belongs to.</summary>
    [Collection("App")]
    public class SlipTests
    {
        private readonly AppHost app;
        public SlipTests(AppHost app) { this.app = app; }

        /// <summary>
        /// Waits up to 60 for the connection flag and for menu to leave ulong.MaxValue, which
        /// counts as not yet read.
        /// </summary>
        private void Connected() => Assert.True(app.WaitFor(() => app.Get<bool>("connection") && app.Get<ulong>("menu") != ulong.MaxValue, 60), "not connected");

        [Fact]
        public void PortSearchConnectsWestOfUtc()
        {
            // The premise is asserted first, so a run east of UTC fails here instead of passing
            // without testing anything.
            Assert.True(TimeZoneInfo.Local.BaseUtcOffset < TimeSpan.Zero, "tests/run sets TZ west of UTC");
            Connected();
        }

        [Fact]
        public void JournalCheckBox4SetsItsOwnMenuBit()
        {
            Connected();
            var cb3 = app.Get<CheckBox>("cbJournal3");
            var cb4 = app.Get<CheckBox>("cbJournal4");
            // Bit 35 of the 64-bit menu word.
            const ulong bit = 0x0000000800000000;
            ulong menu = app.Ui(() =>
            {
                // Box 4 is set opposite to box 3, so the two states differ and the bit can match
                // only box 4's state.
                cb4.Checked = !cb3.Checked;
                var parametres = app.Member("parametres");
                return (ulong)parametres.GetType().GetField("menu").GetValue(parametres);
            });
            // A checked box clears its bit.
            Assert.Equal(app.Ui(() => cb4.Checked) ? 0UL : bit, menu & bit);
        }

        [Fact]
        public void PressureTooltipShowsHectopascals()
        {
            var chart = app.Get<Chart>("chart2");
            Assert.True(app.WaitFor(() => chart.Series[0].Points.Count > 1), "no pressure points");
            string text = app.Ui(() =>
            {
                // The stored previous position is cleared, so the result does not depend on where
                // earlier tests clicked.
                app.Set("prevPositionChart2", null);
                app.Call("chart2_MouseClick", chart, new MouseEventArgs(MouseButtons.Left, 1, chart.Width / 2, chart.Height / 2, 0));
                return app.Get<string>("toolTipChart2Text");
            });
            // The invariant culture parses the dot decimal in any culture; if nothing matches, the
            // empty group makes double.Parse throw.
            var hpa = double.Parse(System.Text.RegularExpressions.Regex.Match(text, @"([0-9.]+) hPa").Groups[1].Value, CultureInfo.InvariantCulture);
            // A value in another unit, such as mmHg near 760 or Pa near 100000, falls outside this
            // range.
            Assert.InRange(hpa, 900, 1100);
        }

        [Fact]
        public void WesternTimeZoneFromTheSensorIsShown()
        {
            Connected();
            var combo = app.Get<ComboBox>("cbTimeZone");
            app.Ui(() =>
            {
                // Another program set the sensor to UTC-5: index 12 - (-5) = 17.
                var parametres = app.Member("parametres");
                parametres.GetType().GetField("timeZone").SetValue(parametres, (sbyte)-5);
                app.Call("SendCommandToDevice", (byte)0x16);
            });
            // The combo follows the sensor only after the command round trip, so the test polls
            // for up to 20.
            Assert.True(app.WaitFor(() => combo.SelectedIndex == 17, 20), $"time zone index {app.Ui(() => combo.SelectedIndex)}");
            // By the same mapping, index 9 is offset +3; it is set back because later tests share
            // this app.
            app.Ui(() => combo.SelectedIndex = 9);
        }

        [Fact]
        public void PortThatGoesAwayLeavesThePortMenu()
        {
            // The port names as the search last read them; timer1_Tick rebuilds the menu from them.
            var menu = app.Get<ToolStripMenuItem>("портToolStripMenuItem");
            string[] now = app.Get<string[]>("portNames");
            // Sets the names and rebuilds the menu, then reports whether the made-up port appears.
            bool Listed(string[] names)
            {
                app.Set("portNames", names);
                app.Call("CreateSerialPortList");
                return menu.DropDownItems.Cast<ToolStripItem>().Any(i => i.Text == "/dev/ttyUSB91");
            }
            Assert.True(app.Ui(() => Listed(now.Concat(new[] { "/dev/ttyUSB91" }).ToArray())));
            // Passing the first list again also puts the original names back, and the menu must be
            // rebuilt rather than appended to.
            Assert.False(app.Ui(() => Listed(now)), "port that went away is still listed");
        }

        /// <summary>
        /// Humidity and limits are fixed; by default a record has status 0 and 5 °С.
        /// </summary>
        private static Journal Record(int t, byte type, uint status = 0, float temperature = 5) => new Journal { unixTime = t, type = type, status = status, temperature = temperature, humidity = 50, maxTemperature = 8, minTemperature = 2, maxHumidity = 80, minHumidity = 20 };

        /// <summary>Puts the records in the archive, processes them as the program does after a read and returns the trips.</summary>
        private List<Form1.ColdChain> Processed(List<Journal> log)
        {
            var journal = app.Member("journalFile");
            var items = (List<Journal>)journal.GetType().GetField("items").GetValue(journal);
            var chains = app.Get<List<Form1.ColdChain>>("coldChains");
            // The archive is swapped and processing started in one UI call, so the processing sees
            // only the new records.
            app.Ui(() => { items.Clear(); items.AddRange(log); app.Call("Log_Processing_Start"); });
            // The same coldChains list is returned and filled by the worker, which is why callers
            // read it through app.Ui.
            Assert.True(app.WaitFor(() => !app.Get<System.ComponentModel.BackgroundWorker>("backgroundProcessingArchive").IsBusy && chains.Count > 0, 60));
            return chains;
        }

        [Fact]
        public void TripOpenAtTheEndOrFollowedByAnotherTypeIsKept()
        {
            // Unix seconds; a step of 600 puts readings ten minutes apart.
            int start = 1700000000;
            // A trip of type 5 after a pending start, followed at once by one of type 11 (no
            // pending start: dropped), then after a pending start one of type 7 still open when
            // the log ends.
            var log = new List<Journal> { Record(start, 0, 0x4000) };
            for (int i = 1; i <= 3; i++) log.Add(Record(start + i * 600, 5));
            for (int i = 4; i <= 6; i++) log.Add(Record(start + i * 600, 11));
            log.Add(Record(start + 7 * 600, 0, 0x4000));
            for (int i = 8; i <= 10; i++) log.Add(Record(start + i * 600, 7));
            var chains = Processed(log);
            Assert.Equal(new byte[] { 5, 7 }, app.Ui(() => chains.Select(c => c.number).ToArray()));
        }

        [Fact]
        public void Kind1KeepsTheLongestHotRunAndKind6IsInBandUpTo25()
        {
            int start = 1700000000;
            // Kind 1, ten minutes apart, twice up to 50 °С and back; then kind 6 at 20 °С.
            var log = new List<Journal> { Record(start, 0, 0x4000) };
            float[] kind1 = { 5, 50, 5, 50, 5, 5 };
            for (int i = 0; i < kind1.Length; i++) log.Add(Record(start + (i + 1) * 600, 1, 0, kind1[i]));
            log.Add(Record(start + 7 * 600, 0, 0x4000));
            // Three readings at 4800, 5400 and 6000 s span 1200 s, the 20 minutes expected below.
            for (int i = 8; i <= 10; i++) log.Add(Record(start + i * 600, 6, 0, 20));
            var chains = Processed(log);
            var one = app.Ui(() => chains.Single(c => c.number == 1));
            var six = app.Ui(() => chains.Single(c => c.number == 6));
            // +2..+8 °С summed over its three runs; >=45 °С the longest single run.
            Assert.Equal(new[] { "00д 00ч 30м 00с", "00д 00ч 10м 00с" }, new[] { one.regTempInterval[0], one.regTempInterval[4] });
            Assert.Equal(new[] { ">=8 °С и <=25 °С", "00д 00ч 20м 00с", "НОРМА" }, new[] { six.regTempLimit[0], six.regTempInterval[0], six.regResult });
            Assert.Equal(new double[] { 8, 25 }, six.limits);
        }

        [Fact]
        public void ReportedLoggingPeriodIsTheIntervalBetweenReadings()
        {
            var chain = app.Ui(() => new Form1.ColdChain());
            for (int i = 0; i < 4; i++) chain.items.Add(Record(1700000000 + i * 600, 5));
            // Four readings 600 s apart give "10 мин", the step between them, not the 30-minute
            // span.
            Assert.Equal("10 мин", chain.regPeriodLogging);
        }
    }
}
