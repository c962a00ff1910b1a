using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Reflection;
using OfficeOpenXml;
using UglyToad.PdfPig;
using static HumidityTemperatureSensorApp.Form1;

namespace HumidityTemperatureSensorApp.Tests
{
    /// <summary>
    /// Reading the sensor's archive, the archive list, the JSON backup and the Excel reports.
    /// </summary>
    [Collection("App")]
    public class ArchiveTests
    {
        private readonly AppHost app;
        public ArchiveTests(AppHost app) { this.app = app; Archive.ProgramFolder(); }

        [Fact]
        public void DownloadFromMenuCountsUpListsEveryRecordAndKeepsBackupAndExcel()
        {
            var progress = Archive.Download(app, app.Get<ToolStripMenuItem>("прочитатьToolStripMenuItem"));
            Assert.Contains(progress, t => t.StartsWith("Прочитано записей: ") && !t.StartsWith("Прочитано записей: 0 "));
            var journal = app.Get<JournalFile>("journalFile");
            int count = journal.items.Count;
            // Every reading the stand-in logged (one a minute): none lost, none twice.
            var times = journal.items.Select(u => u.unixTime).OrderBy(t => t).ToList();
            Assert.True(count >= 300 && times.Zip(times.Skip(1), (a, b) => b - a).All(d => d == 60));
            Assert.Equal(count, app.Ui(() => app.Get<ListView>("listView1").VirtualListSize));
            var rows = app.Get<List<ListViewItem>>("lvItList");
            // Newest first; a temperature above its limit shows red on grey, the humidity within its limits black.
            var over = journal.items.OrderByDescending(u => u.unixTime).ToList().FindIndex(u => (u.status & 0x640) == 0x40);
            Assert.True(app.Ui(() => rows[0].SubItems[1].Text == "1" && rows[over].SubItems[3].ForeColor == Color.Red
                && rows[over].SubItems[3].BackColor == Color.Gainsboro && rows[0].SubItems[13].Text.StartsWith("11 ")
                && rows[over].SubItems[4].ForeColor == Color.Black));
            // The hint of a row: the mouse over its date.
            var list = app.Get<ListView>("listView1");
            string hint = app.Ui(() =>
            {
                var r = list.GetItemRect(0);
                int x = list.Columns[0].Width + list.Columns[1].Width + 10;
                app.Call("listView1_MouseMove", list, new MouseEventArgs(MouseButtons.None, 0, x, r.Y + r.Height / 2, 0));
                return app.Get<ToolTip>("toolTip1").GetToolTip(list);
            });
            Assert.Equal(journal.items.OrderByDescending(u => u.unixTime).First().CodeHint, hint);
            Assert.Contains("Холодовая цепь: 11", hint);

            // The backup and the three workbooks, named as Form1.Archive.cs names them (local time to the minute).
            string json = Directory.GetFiles(".", $"266000000001 (123456789ABC) * ({count}).json").Max();
            Assert.Matches(@"^266000000001 \(123456789ABC\) \d{4}\.\d\d\.\d\d \d\d-\d\d \(\d+\)\.json$", Path.GetFileName(json));
            string name = json.Substring(0, json.Length - 5);
            var copy = new JournalFile();
            Assert.True(copy.ParseFromString(File.ReadAllText(name + ".json")));
            Assert.Equal(count, copy.items.Count);
            Assert.Equal("Дата и время|Температура, °С|Влажность, %RH", Archive.XlsxHeader(name + " [ t, ф ].xlsx", count));
            Assert.Equal("Дата и время|Температура, °С", Archive.XlsxHeader(name + " [ t ].xlsx", count));
            Assert.Equal("Дата и время|Влажность, %RH", Archive.XlsxHeader(name + " [ ф ].xlsx", count));
        }

        [Fact]
        public void ToolbarDownloadShowsItsProgressAndCancelStopsIt()
        {
            Assert.True(app.WaitFor(() => (bool)app.Member("connection"), 60), "no sensor");
            var bar = app.Get<FormProgressBar>("fProgressBar");
            app.Ui(() => app.Get<ToolStripButton>("toolStripButton2").PerformClick());
            Assert.True(app.WaitFor(() => Regex.IsMatch(bar.labelText.Text, @"^Прочитано записей: [1-9]\d* из \d+"), 30), "no progress");
            app.Ui(() => ((Button)bar.Controls["buttonCancel"]).PerformClick());
            Assert.True(app.WaitFor(() => !bar.Visible && app.Get<TextBox>("tLog").Text.Contains("Чтение архива: Отмена"), 30));
            var journal = app.Get<JournalFile>("journalFile");
            int read = journal.items.Count;
            Thread.Sleep(1000);
            Assert.True(!journal.isReading && read == journal.items.Count && read < journal.total / 2, $"{read} of {journal.total}");
            Assert.Equal("tabPageArchive", app.Ui(() => app.Get<TabControl>("tabControl1").SelectedTab.Name));
        }

        [Fact]
        public void BackupSavedFromFileMenuOpensAgainAndAnotherFileIsRefused()
        {
            Archive.Ensure(app);
            var before = app.Get<JournalFile>("journalFile").items.ToList();
            string path = Path.Combine(Archive.Folder(), "backup.json");
            Archive.ChooseFile(app, app.Get<ToolStripMenuItem>("резервнуюКопиюАрхиваToolStripMenuItem"), path);
            Assert.True(File.Exists(path));

            // A JSON file that is not a backup: nothing changes.
            string other = Path.Combine(Archive.Folder(), "other.json");
            File.WriteAllText(other, "{\"hostNameList\":[],\"active\":0}");
            Archive.ChooseFile(app, app.Get<ToolStripMenuItem>("резервнаяКопияАрхиваToolStripMenuItem"), other);
            Assert.Same(before[0], app.Get<JournalFile>("journalFile").items[0]);
            Assert.DoesNotContain(other, app.Get<TextBox>("tLog").Text);

            // The backup fills the list again with the same records and they are processed again.
            int processed = Archive.Count(app, "Обработка архива: Завершено");
            Archive.ChooseFile(app, app.Get<ToolStripMenuItem>("резервнаяКопияАрхиваToolStripMenuItem"), path);
            Assert.True(app.WaitFor(() => Archive.Count(app, "Обработка архива: Завершено") > processed && app.Get<TreeView>("treeView1").Nodes.Count > 0));
            var after = app.Get<JournalFile>("journalFile").items;
            Assert.Equal(before.Count, app.Ui(() => app.Get<ListView>("listView1").VirtualListSize));
            Assert.Equal(before.Select(Archive.Fields), after.Select(Archive.Fields));
        }

        [Fact]
        public void ExcelReportSavedFromFileMenuAndOpenedInExcel()
        {
            Archive.Ensure(app);
            int count = app.Get<JournalFile>("journalFile").items.Count;
            string path = Path.Combine(Archive.Folder(), "report.xlsx");
            Archive.ChooseFile(app, app.Get<ToolStripMenuItem>("отчётExcelToolStripMenuItem1"), path);
            Assert.Equal("Дата и время|Температура, °С|Влажность, %RH", Archive.XlsxHeader(path + " [ t, ф ].xlsx", count));
            Assert.Equal("Дата и время|Температура, °С", Archive.XlsxHeader(path + " [ t ].xlsx", count));
            Assert.Equal("Дата и время|Влажность, %RH", Archive.XlsxHeader(path + " [ ф ].xlsx", count));

            int seen = Archive.Opened().Count;
            Archive.ChooseFile(app, app.Get<ToolStripMenuItem>("отчётExcelToolStripMenuItem"), path + " [ t ].xlsx");
            Assert.True(Archive.WaitOpened(seen, "excel " + path + " [ t ].xlsx"));
        }

        [Fact]
        public void PressureRecordsMergeIntoTheirOwnTemperatureRecord()
        {
            Archive.Ensure(app);
            // Model 266 logs a temperature/humidity record and then a pressure record per reading:
            // each listed reading holds the pressure the stand-in logged at that same time.
            var items = app.Get<JournalFile>("journalFile").items;
            var wrong = items.Where(u => Math.Abs(u.pressure - Math.Round(SensorStandIn.Sensor.PressureAt(u.unixTime), 1)) > 0.01
                || u.maxPressure != 1050 || u.minPressure != 950 || (u.status >> 16) != 0).Select(u => u.unixTime).ToList();
            Assert.Empty(wrong);
            var rows = app.Get<List<ListViewItem>>("lvItList");
            var newest = items.OrderByDescending(u => u.unixTime).First();
            Assert.Equal($"{Math.Round(SensorStandIn.Sensor.PressureAt(newest.unixTime), 1):0.0} hPa".Replace(',', '.'), app.Ui(() => rows[0].SubItems[5].Text));
        }
    }

    /// <summary>
    /// Cold-chain trips: processing, the trip page, the PDF reports and their actions.
    /// </summary>
    [Collection("App")]
    public class ColdChainTests
    {
        private readonly AppHost app;
        public ColdChainTests(AppHost app) { this.app = app; Archive.ProgramFolder(); }

        private List<ColdChain> Trips() => app.Ui(() => ((List<ColdChain>)app.Member("coldChains")).OrderBy(c => c.startTime).ToList());

        /// <summary>Clicks the trip's node in the tree as a person would: it gets selected and shown.</summary>
        private void Select(ColdChain trip)
        {
            app.Ui(() =>
            {
                var tree = app.Get<TreeView>("treeView1");
                var node = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == trip.regStartTime);
                app.Get<TabControl>("tabControl1").SelectedTab = app.Get<TabPage>("tabPageColdChain");
                tree.Focus();
                tree.SelectedNode = node;
                app.Call("treeView1_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                // Focus leaves the tree (to the page's button), which keeps the selected node.
                app.Get<Button>("button1").Focus();
                Assert.Same(node, app.Member("previousSelectedNode"));
            });
        }

        private string Text(string label) => app.Ui(() => app.Get<Label>(label).Text);

        [Fact]
        public void ReadingForTheColdChainListsTripsAndSelectingOneShowsIt()
        {
            Archive.Download(app, app.Get<ToolStripMenuItem>("прочитатьToolStripMenuItem1"));
            Assert.Equal("tabPageColdChain", app.Ui(() => app.Get<TabControl>("tabControl1").SelectedTab.Name));
            var trips = Trips();
            // Seven kept trips (the oldest one is cut and has no delayed start), the newest still
            // running at the end of the log, one node each under its kind.
            Assert.Equal(7, trips.Count);
            Assert.Equal(app.Get<JournalFile>("journalFile").items.Max(u => u.unixTime), trips.Last().endTime);
            var tree = app.Get<TreeView>("treeView1");
            Assert.Equal(new[] { "01", "05", "07", "11" }, app.Ui(() => tree.Nodes.Cast<TreeNode>().Select(n => n.Text.Substring(0, 2)).ToArray()));
            // Passed or passed after a decision: icon 1; alarm: icon 2.
            Assert.Equal(new[] { 1, 1, 2, 2, 2, 1, 1 }, app.Ui(() => tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.ImageIndex).ToArray()));

            var trip = trips.First(c => c.number == 5);
            Select(trip);
            Assert.True(app.Ui(() => app.Get<Panel>("panel14").Visible));
            Assert.Equal(trip.regName, Text("labelRegName"));
            Assert.Equal("ТРЕВОГА", Text("labelRegResult"));
            Assert.Equal(">2 °С и <=8 °С", Text("labelRegLimit1"));
            Assert.Equal("Нет данных", Text("labelRegLimit4"));
            Assert.Equal("24", Text("labelRegTotal"));
            Assert.StartsWith("266000000001 123456789ABC", Text("labelRegID"));
            // The trip's chart, and its readings in the table (6 pairs of columns).
            Assert.True(app.Ui(() => app.Get<Panel>("panelChart").Controls.Contains(trip.chart) && trip.chart.Series[0].Points.Count == 24));
            var cells = app.Ui(() => app.Get<ListView>("listView2").Items.Cast<ListViewItem>()
                .SelectMany(r => Enumerable.Range(0, 6).Select(i => r.SubItems[i * 2 + 2])).Where(s => s.Text != "-").ToList());
            Assert.Equal(24, cells.Count);
            Assert.Equal(3, cells.Count(s => s.ForeColor == Color.Red));
        }

        [Fact]
        public void EachTripHasAReadableReportAndThePageButtonOpensIt()
        {
            Archive.EnsureTrips(app);
            var trips = Trips();
            Assert.All(trips, t => Assert.True(File.Exists(t.ReportFileName), t.ReportFileName));
            var trip = trips.First(c => c.number == 1);
            Assert.Equal($"01_+2_+8 {DateTimeOffset.FromUnixTimeSeconds(trip.startTime).LocalDateTime:yyyy.MMdd.HHmm}.pdf", trip.ReportFileName);
            using (var pdf = PdfDocument.Open(trip.ReportFileName))
            {
                Assert.Equal(4, pdf.NumberOfPages);
                string text = string.Join("\n", pdf.GetPages().Select(p => string.Join(" ", p.GetWords().Select(w => w.Text))));
                foreach (var words in new[] { "ОТЧЁТ", "стр. 1 из 4", "01 +2..+8 °С", trip.ReportFileName, "266000000001 123456789ABC",
                    "НОРМА с учетом анализа", "Таблица", "Анализ измерений относительной влажности", "Подпись", "Техническая поддержка" })
                    Assert.Contains(words, text);
                Assert.Single(pdf.GetPage(3).GetImages());
                Assert.Single(pdf.GetPage(4).GetImages());
            }

            Select(trip);
            int seen = Archive.Opened().Count;
            app.Ui(() => app.Get<Button>("button1").PerformClick());
            Assert.True(Archive.WaitOpened(seen, "xdg-open " + trip.ReportFileName));
        }

        [Fact]
        public void ReportIsSavedUnderTheChosenNameAndAChosenReportIsOpened()
        {
            Archive.EnsureTrips(app);
            var trip = Trips().First(c => c.number == 7);
            Select(trip);
            string path = Path.Combine(Archive.Folder(), "trip.pdf");
            int seen = Archive.Opened().Count;
            Archive.ChooseFile(app, app.Get<ToolStripMenuItem>("отчётХолодовойЦепиToolStripMenuItem"), path);
            Assert.True(File.Exists(path) && File.ReadAllBytes(path).SequenceEqual(File.ReadAllBytes(trip.ReportFileName)));
            Assert.Contains("Файл отчёта: Сохранён", app.Get<TextBox>("tLog").Text);
            Assert.True(Archive.WaitOpened(seen, "xdg-open " + path), "the saved report was not opened");

            // File -> Open -> Report: shown, and its text read through the extractor without an error.
            seen = Archive.Opened().Count;
            Archive.ChooseFile(app, app.Get<ToolStripMenuItem>("отчётToolStripMenuItem"), path);
            Assert.True(Archive.WaitOpened(seen, "xdg-open " + path));
        }

        [Fact]
        public void DebugProcessMenuToolbarButtonAndPdfDemoWork()
        {
            Archive.EnsureTrips(app);
            int processed = Archive.Count(app, "Обработка архива: Завершено");
            // The menu item, the toolbar button and the demo are shown only under a debugger.
            app.Ui(() => app.Get<ToolStripMenuItem>("обработатьДанныеToolStripMenuItem").PerformClick());
            Assert.True(app.WaitFor(() => Archive.Count(app, "Обработка архива: Завершено") > processed && Trips().Count == 7));
            Archive.Download(app, app.Get<ToolStripButton>("toolStripButton4"));
            Assert.Equal(7, Trips().Count);

            // The demo draws chart2.png, which only a developer's folder holds: a 16-bit PNG is put there.
            File.Copy(Path.Combine(AppHost.Root, "tests", "HumidityTemperatureSensorApp.Tests", "chart16.png"), "chart2.png", true);
            File.Delete("demo.pdf");
            int seen = Archive.Opened().Count;
            app.Ui(() => app.Get<ToolStripMenuItem>("pDFToolStripMenuItem").PerformClick());
            using (var pdf = PdfDocument.Open("demo.pdf"))
            {
                var page = pdf.GetPage(1);
                Assert.Contains("HEADER SUB HEADER State Capital New York Albany", string.Join(" ", page.GetWords().Select(w => w.Text)));
                Assert.Contains("page1 of 1", string.Join(" ", page.GetWords().Select(w => w.Text)));
                Assert.Contains(page.GetImages(), i => i.WidthInSamples == 320 && i.HeightInSamples == 160);
            }
            Assert.True(Archive.WaitOpened(seen, "xdg-open demo.pdf"));
        }

        [Fact]
        public void TimeInBandsResultAlarmAndMeanKineticTemperature()
        {
            Archive.EnsureTrips(app);
            var trips = Trips();
            // Kind 5 (+2..+8): two readings above 8 °С (two minutes until back in band), one below
            // 2 °С (one minute); 23 minutes in all. Any time out of band is an alarm.
            Select(trips.First(c => c.number == 5));
            Assert.Equal(new[] { "00д 00ч 20м 00с", "00д 00ч 01м 00с", "00д 00ч 02м 00с", "00д 00ч 00м 00с" },
                new[] { 1, 2, 3, 4 }.Select(i => Text("labelRegTempInterval" + i)));
            Assert.Equal(new[] { "86.96%", "4.35%", "8.70%" }, new[] { 1, 2, 3 }.Select(i => Text("labelRegTempIntervalPercent" + i)));
            Assert.Equal("ТРЕВОГА", Text("labelRegResult"));
            Assert.Equal(Color.Red, app.Ui(() => app.Get<Label>("labelRegResult").ForeColor));
            Assert.Equal(Color.Transparent, app.Ui(() => app.Get<Label>("labelRegResultAlarm").ForeColor));

            // Kind 1: the same excursions stay within their allowances, so the result needs a
            // decision and the alarm note is shown.
            var one = trips.First(c => c.number == 1);
            Select(one);
            Assert.Equal(new[] { "00д 00ч 20м 00с", "00д 00ч 02м 00с", "00д 00ч 00м 00с", "00д 00ч 00м 00с", "00д 00ч 00м 00с", "00д 00ч 01м 00с" },
                new[] { 1, 2, 3, 4, 5, 6 }.Select(i => Text("labelRegTempInterval" + i)));
            Assert.Equal("НОРМА с учетом анализа показателей температурно-временного режима", Text("labelRegResult"));
            Assert.Equal(Color.Red, app.Ui(() => app.Get<Label>("labelRegResultAlarm").ForeColor));
            Assert.Equal(new[] { "НОРМА", "НОРМА", "НОРМА", "НОРМА" }, new[] { 2, 3, 4, 5 }.Select(i => Text("labelRegTempIntervalResult" + i)));
            // MKT = (ΔH/R) / -ln(mean(exp(-(ΔH/R)/T))), ΔH/R = 83.144 kJ/mol / 8.314 J/(mol·K).
            var kelvin = one.items.Select(u => u.temperature + 273.15).ToList();
            double mkt = 10000.48 / -Math.Log(kelvin.Average(t => Math.Exp(-10000.48 / t))) - 273.15;
            Assert.InRange(double.Parse(Text("labelRegMkt").Replace(" °С", ""), CultureInfo.CurrentCulture), mkt - 0.011, mkt + 0.011);
            Assert.True(mkt > one.avgTemperature);

            // Kind 11 (the sensor's own limits) stays in band: passed.
            Select(trips.First(c => c.number == 11));
            Assert.Equal("НОРМА", Text("labelRegResult"));
            Assert.Equal(Color.Green, app.Ui(() => app.Get<Label>("labelRegResult").ForeColor));
        }
    }

    /// <summary>Helpers both classes use: reading the archive, file dialogs, what was opened.</summary>
    internal static class Archive
    {
        /// <summary>
        /// The report footer reads BaseDirectory + @"images\qr-code.png". A started program's
        /// BaseDirectory ends in a separator; the xunit domain's does not, so one is added.
        /// </summary>
        public static void ProgramFolder()
        {
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            if (!setup.ApplicationBase.EndsWith("/")) setup.ApplicationBase += "/";
        }

        public static int Count(AppHost app, string text) => app.Get<TextBox>("tLog").Lines.Count(l => l.Contains(text));

        /// <summary>
        /// Starts a read with the menu item or button and waits until it and the processing after it
        /// are over. Returns the progress texts seen.
        /// </summary>
        public static List<string> Download(AppHost app, ToolStripItem item)
        {
            ProgramFolder();
            Assert.True(app.WaitFor(() => (bool)app.Member("connection"), 60), "no sensor");
            var bar = app.Get<FormProgressBar>("fProgressBar");
            int processed = Count(app, "Обработка архива: Завершено");
            app.Ui(() => item.PerformClick());
            var seen = new List<string>();
            var sw = System.Diagnostics.Stopwatch.StartNew();
            while (!app.Ui(() => Count(app, "Обработка архива: Завершено") > processed && !bar.Visible))
            {
                Assert.True(sw.Elapsed.TotalSeconds < 90, "the read did not end: " + string.Join(" / ", seen));
                string text = app.Ui(() => bar.labelText.Text);
                if (!seen.Contains(text)) seen.Add(text);
                Thread.Sleep(50);
            }
            return seen;
        }

        /// <summary>Reads the sensor's archive unless the whole of it is already there with its trips.</summary>
        public static void Ensure(AppHost app)
        {
            if (app.Get<JournalFile>("journalFile").items.Count < 300 || app.Ui(() => app.Get<TreeView>("treeView1").Nodes.Count == 0))
                Download(app, app.Get<ToolStripMenuItem>("прочитатьToolStripMenuItem"));
        }

        public static void EnsureTrips(AppHost app)
        {
            Ensure(app);
            Assert.True(app.WaitFor(() => ((List<ColdChain>)app.Member("coldChains")).Count == 7));
        }

        /// <summary>A new empty folder in the working folder (which is in the run's own HOME).</summary>
        public static string Folder() => Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), "chosen", Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// Clicks the menu item and, in the file dialog it opens, types the path and presses the
        /// dialog's Open/Save button.
        /// </summary>
        public static void ChooseFile(AppHost app, ToolStripItem item, string path)
        {
            var chooser = new Thread(() =>
            {
                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(100);
                    var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
                    if (form == null) continue;
                    form.Invoke((Action)(() =>
                    {
                        var dialog = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        object Field(string name) => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                        ((ComboBox)Field("fileNameComboBox")).Text = path;
                        ((Button)Field("openSaveButton")).PerformClick();
                    }));
                    return;
                }
            }) { IsBackground = true };
            chooser.Start();
            var click = app.Form.BeginInvoke((Action)(() => item.PerformClick()));
            if (!click.AsyncWaitHandle.WaitOne(20000))
            {
                // A dialog or message box is still open: close it so that the form stays usable.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    form.Invoke((Action)(() => form.Close()));
                Assert.Fail("the file dialog did not close");
            }
            app.Form.EndInvoke(click);
            Assert.True(chooser.Join(1000), "no file dialog");
        }

        /// <summary>Field values of a record, to compare records read back.</summary>
        public static string Fields(Journal u) => $"{u.unixTime} {u.temperature} {u.humidity} {u.pressure} {u.status} {u.type} {u.number} {u.code} {u.percent} " +
            $"{u.minTemperature} {u.maxTemperature} {u.minHumidity} {u.maxHumidity} {u.minPressure} {u.maxPressure}";

        /// <summary>Header row of the workbook's sheet, after checking it has a row per record.</summary>
        public static string XlsxHeader(string path, int records)
        {
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                var sheet = package.Workbook.Worksheets[1];
                Assert.Equal(records + 1, sheet.Dimension.End.Row);
                return string.Join("|", Enumerable.Range(1, sheet.Dimension.End.Column).Select(c => sheet.Cells[1, c].Text));
            }
        }

        /// <summary>What the excel and xdg-open stand-ins (stubs/bin) were asked to open.</summary>
        public static string OpenedFile => Environment.GetEnvironmentVariable("HTSA_OPENED") ?? "/tmp/htsa-opened.txt";
        public static List<string> Opened() => File.Exists(OpenedFile) ? File.ReadAllLines(OpenedFile).ToList() : new List<string>();

        public static bool WaitOpened(int seen, string line)
        {
            for (int i = 0; i < 50; i++)
            {
                if (Opened().Skip(seen).Contains(line)) return true;
                Thread.Sleep(100);
            }
            return false;
        }
    }
}
