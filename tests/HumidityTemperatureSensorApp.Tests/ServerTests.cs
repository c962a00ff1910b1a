/*
 * Drives the running program's update check, archive upload, Server menu and support item through
 * its menu items and controls. Each test then checks the program's log and what the local test
 * server wrote into its data folder: auth.jsonl, requests.jsonl and the received folder. Before
 * acting, each test starts the server with AppHost.Server and the expected installer version. A
 * test that kills the server starts it again in finally, so the next test finds it running. Log
 * counts are compared with a snapshot taken before the click, because the shared form's log keeps
 * growing from test to test. Install tests compile a small executable that calls UpdateChild.Run.
 * The child writes what the program showed into shown.txt, and RunChild reads that file back.
 */
using System.Diagnostics;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace HumidityTemperatureSensorApp.Tests
{
    /// <summary>
    /// Authorization, the update check and install, the archive upload, the Server menu and technical
    /// support, against the server stand-in (AppHost.ServerData holds what it received). The install
    /// kills the program's own process, so those tests run the program in a child process
    /// (UpdateChild) and leave the shared form alone.
    /// </summary>
    [Collection("App")]
    public class ServerTests
    {
        private const string Current = "1.0.0.0";
        private readonly AppHost app;
        /// <summary>
        /// xUnit builds a new instance for every test, so Archive.ProgramFolder runs before each
        /// one.
        /// </summary>
        public ServerTests(AppHost app) { this.app = app; Archive.ProgramFolder(); }

        private static string Data(string name) => Path.Combine(AppHost.ServerData, name);
        /// <summary>
        /// A file the server never wrote reads as no lines, so a lookup over it fails as an
        /// assertion and not as a missing-file exception.
        /// </summary>
        private static string[] Lines(string name) => File.Exists(Data(name)) ? File.ReadAllLines(Data(name)) : new string[0];
        private string Log() => app.Ui(() => app.Get<TextBox>("tLog").Text);
        private void Click(string item) => app.Ui(() => app.Get<ToolStripItem>(item).PerformClick());
        /// <summary>
        /// Reads AppHost's private static server process by reflection and kills it, so the program
        /// meets an unreachable server. Tests that use this call AppHost.Server in finally to bring
        /// it back.
        /// </summary>
        private static void StopServer() => ((Process)typeof(AppHost).GetField("server", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Kill();
        /// <summary>
        /// Counts lines that contain the part, not occurrences: "a X\nb X X" gives 2.
        /// </summary>
        private static int Count(string text, string part) => text.Split('\n').Count(l => l.Contains(part));

        [Fact]
        public void CheckForUpdatesSendsAuthorizationAndLogsTheCurrentVersion()
        {
            AppHost.Server("--installer-version", Current);
            string before = Log();
            Click("проверкаОбновленийToolStripMenuItem");
            // The log is cumulative. The test therefore waits for one more current-version line
            // and one more authorization line than the snapshot held, and for the progress form to
            // be hidden again. The log text is the failure message.
            Assert.True(app.WaitFor(() => Count(Log(), "Установлена актуальная версия ПО: " + Current) > Count(before, "Установлена актуальная версия ПО")
                && Count(Log(), "Authorization: Full access") > Count(before, "Authorization: Full access") && !app.Get<Form>("fProgressBar").Visible), Log());
            string token = app.Get<string>("appToken");
            // The program's token must equal the token in the single recorded authorization
            // exchange, under body.data.token.
            Assert.Equal(token, (string)JObject.Parse(Lines("auth.jsonl").Single())["body"]["data"]["token"]);
            // The later file-list request must carry that same token as a Bearer header.
            Assert.Contains(Lines("requests.jsonl"), l => l.Contains("/api/files?type=app") && l.Contains("Bearer " + token));
            // A download whose size the server does not give shows 0 %.
            app.Call("onProgressChanged", null, new Update.HttpDownloadProgress { BytesReceived = 100, FileName = "app" });
            Assert.Equal(0, app.Ui(() => app.Get<FormProgressBar>("fProgressBar").progressBar1.Value));
        }

        [Fact]
        public void WithTheServerDownTheCheckEndsQuietlyAndTheProgramGoesOn()
        {
            // The server is stopped before the try, so finally restarts it even if an assertion
            // fails.
            StopServer();
            try
            {
                var chart = app.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chart1");
                string before = Log();
                Click("проверкаОбновленийToolStripMenuItem");
                // An "Authorization:" line is still logged with no server, and the progress form
                // must close afterwards.
                Assert.True(app.WaitFor(() => Count(Log(), "Authorization:") > Count(before, "Authorization:") && !app.Get<Form>("fProgressBar").Visible), Log());
                int points = app.Ui(() => chart.Series[0].Points.Count);
                // New chart points prove that the failed check did not stall the live readings.
                Assert.True(app.WaitFor(() => chart.Series[0].Points.Count > points), "live readings stopped");
                // The check must end without any message box form left open.
                Assert.DoesNotContain(app.Ui(() => Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name).ToList()), n => n == "MessageBoxForm");
            }
            finally { AppHost.Server("--installer-version", Current); }
        }

        private JournalFile Journal() => app.Get<JournalFile>("journalFile");
        private int Trips() => app.Get<List<Form1.ColdChain>>("coldChains").Count;
        /// <summary>
        /// Among the files ending in -kind.json, takes the i-th one in name order and parses it.
        /// Index 0 is the first name.
        /// </summary>
        private static JToken Received(int i, string kind) => JToken.Parse(File.ReadAllText(Directory.GetFiles(Data("received"), $"*-{kind}.json").OrderBy(n => n).ElementAt(i)));

        private FormSendToServer OpenSend(string item)
        {
            var dialog = app.Get<FormSendToServer>("fSendToServer");
            Click(item);
            // The dialog is a single form kept in the program's field, so every opening shows the
            // same instance with its earlier settings.
            Assert.True(app.WaitFor(() => dialog.Visible, 5), "the send dialog did not open");
            return dialog;
        }

        /// <summary>Presses Send; the boxes that come up are answered in turn; returns their texts.</summary>
        private string[] Send(FormSendToServer dialog, params DialogResult[] answers)
        {
            var texts = new List<string>();
            // Each AnswerMessageBox(...).Result blocks until a box appears, and the button click
            // blocks the UI call inside the modal box. The answers therefore run on their own
            // long-running task, started before the click. The box texts are collected in the
            // order the boxes appear.
            var boxes = Task.Factory.StartNew(() => { foreach (var a in answers) texts.Add(AppHost.AnswerMessageBox(a).Result); }, TaskCreationOptions.LongRunning);
            app.Ui(() => ((Button)dialog.Controls["buttonSend"]).PerformClick());
            // Allows 60 s for all boxes. On failure the message shows the texts gathered so far
            // and the log.
            Assert.True(boxes.Wait(60000), "boxes: " + string.Join(" / ", texts) + "\n" + Log());
            return texts.ToArray();
        }

        [Fact]
        public void SendArchivePostsTheArchiveTheTripListAndTheReports()
        {
            Archive.EnsureTrips(app);
            AppHost.Server("--installer-version", Current);
            int total = app.Ui(() => Journal().items.Count), trips = Trips();
            var dialog = OpenSend("отправитьToolStripMenuItem");
            // The dialog must show the journal's record count, the trip count and the journal
            // period, in that order.
            Assert.Equal($"{total} {trips} {Journal().Period}", app.Ui(() => $"{dialog.labelTotal.Text} {dialog.labelColdChainCount.Text} {dialog.labelPeriod.Text}"));
            // The dialog is closed and opened again from the toolbar button, so both entry points
            // are covered.
            app.Ui(() => dialog.Close());
            string before = Log();
            // A full send shows one box, the success message, which is answered OK.
            Assert.Equal(new[] { "Данные успешно отправлены на сервер" }, Send(OpenSend("toolStripButton5"), DialogResult.OK));
            // The upload comes in three parts: every journal record, the trip list with one entry
            // per trip, and one PDF per trip in the single report folder.
            Assert.Equal(total, Received(0, "archive")["items"].Count());
            Assert.Equal(trips, Received(0, "save-list")["data"].Count());
            Assert.Equal(trips, Directory.GetFiles(Directory.GetDirectories(Data("received"), "*-report").Single(), "*.pdf").Length);
            // Each of the three uploads logs a 200 reply.
            Assert.Equal(3, Count(Log(), "OK [код: 200]") - Count(before, "OK [код: 200]"));
        }

        [Fact]
        public void SendFiltersAndPeriodChooseTheRecords()
        {
            Archive.EnsureTrips(app);
            AppHost.Server("--installer-version", Current);
            var dialog = OpenSend("toolStripButton5");
            var from = app.Ui(() => dialog.dateTimePickerFrom.Value);
            try
            {
                // With send-all and send-errors both cleared, only records out of limits are sent.
                // The first box asks about cold-chain records and is answered Yes; the second
                // reports success.
                app.Ui(() => { dialog.cbFSendAll.Checked = false; dialog.cbSendError.Checked = false; });
                string[] boxes = Send(dialog, DialogResult.Yes, DialogResult.OK);
                Assert.StartsWith("В архиве есть записи с Холодовой цепью.", boxes[0]);
                // The count the dialog shows as out of limits must equal the number of records
                // sent.
                Assert.Equal(int.Parse(app.Ui(() => dialog.labelOver.Text)), Received(0, "archive")["items"].Count());
                // Out of limits: a reading above or below a temperature or humidity limit.
                Assert.Equal(app.Ui(() => Journal().items.Count(u => (u.status & 0x6C0) != 0)), Received(0, "archive")["items"].Count());
                // Settings made on the dialog survive reopening, because OpenSend returns the same
                // form. Moving From up to To leaves only records with the latest time.
                app.Ui(() => { dialog.cbFSendAll.Checked = true; dialog.dateTimePickerFrom.Value = dialog.dateTimePickerTo.Value; });
                Send(OpenSend("toolStripButton5"), DialogResult.OK);
                int last = app.Ui(() => Journal().items.Max(u => u.unixTime));
                Assert.All(Received(1, "archive")["items"], u => Assert.Equal(last, (int)u["unixTime"]));
            }
            finally { app.Ui(() => { dialog.cbFSendAll.Checked = dialog.cbSendError.Checked = true; dialog.dateTimePickerFrom.Value = from; }); }
        }

        [Fact]
        public void RefusedUploadOffersToRepeatAndTheRepeatSends()
        {
            Archive.EnsureTrips(app);
            // The send starts with the server stopped, so the first upload fails.
            StopServer();
            try
            {
                var dialog = OpenSend("отправитьToolStripMenuItem");
                // The callback restarts the server while the error box is answered Yes, so the
                // repeat reaches a running server.
                var repeat = AppHost.AnswerMessageBox(DialogResult.Yes, () => AppHost.Server("--installer-version", Current));
                app.Ui(() => ((Button)dialog.Controls["buttonSend"]).PerformClick());
                // Result blocks until the error box appears and returns its text, CRLF included.
                Assert.Equal("При отправке данных на сервер произошла ошибка.\r\nПовторить отправку данных?", repeat.Result);
                Assert.Equal("Данные успешно отправлены на сервер", AppHost.AnswerMessageBox(DialogResult.OK).Result);
                // Only the repeated upload arrived, so exactly one archive file exists.
                Assert.Single(Directory.GetFiles(Data("received"), "*-archive.json"));
            }
            finally { AppHost.Server("--installer-version", Current); }
        }

        [Fact]
        public void ServerMenuListsTheHostsAndTheUploadGoesToTheTickedOne()
        {
            Archive.EnsureTrips(app);
            AppHost.Server("--installer-version", Current);
            var menu = app.Get<ToolStripMenuItem>("серверToolStripMenuItem");
            var settings = app.Get<SettingFile>("settingFile");
            // The settings file's path is private to SettingFile and is read by reflection.
            string file = (string)typeof(SettingFile).GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(settings);
            Assert.Equal(settings.info.hostNameList, app.Ui(() => menu.DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Text).ToList()));
            // At start the first host is ticked, the same host that finally ticks again.
            Assert.Equal(new[] { true, false }, app.Ui(() => menu.DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Checked).ToArray()));
            try
            {
                // Ticking the second host must untick the first and store index 1 as "active" in
                // the settings file.
                app.Ui(() => menu.DropDownItems[1].PerformClick());
                Assert.Equal(new[] { false, true }, app.Ui(() => menu.DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Checked).ToArray()));
                Assert.Equal(1, (int)JObject.Parse(File.ReadAllText(file))["active"]);
                Send(OpenSend("отправитьToolStripMenuItem"), DialogResult.OK);
                // The upload must go to the second host, which is recorded as a POST to /archive2.
                Assert.Contains(Lines("requests.jsonl").Select(JObject.Parse), r => (string)r["method"] == "POST" && (string)r["path"] == "/archive2");
            }
            finally { app.Ui(() => menu.DropDownItems[0].PerformClick()); }
        }

        [Fact]
        public void TechnicalSupportOpensTheSupportPage()
        {
            // Records how many opens were already recorded, so the wait accepts only a new one
            // with the expected command line.
            int seen = Archive.Opened().Count;
            Click("техническаяПоддержкаToolStripMenuItem");
            Assert.True(Archive.WaitOpened(seen, "xdg-open https://www.sensor-vendor.example"));
        }

        // ---- Update install: the program kills its own process, so it runs as a child here ----

        /// <summary>Runs the program in a child process against the stand-in holding the given installers; returns what it showed.</summary>
        private static string RunChild(string version, string list, params string[] copies)
        {
            // The server starts offering the given version, and the list names which installer
            // kinds it holds.
            AppHost.Server("--installer-version", version, "--installer-list", list);
            // Copies the server's first installer under each extra name, so the server holds both
            // the full and the normal setup.
            foreach (var name in copies) File.Copy(Directory.GetFiles(Data("pub/app"))[0], Data("pub/app/" + name));
            // home is a fresh temp folder for each run, so settings and shown.txt never mix
            // between runs.
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/", home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "htsa-child-" + Guid.NewGuid().ToString("N"))).FullName;
            string exe = Path.Combine(home, "htsa-child.exe"), settings = Path.Combine(home, "htsa-child");
            // A one-line program whose STA Main calls UpdateChild.Run(home). Windows Forms needs
            // the STA thread.
            File.WriteAllText(exe + ".cs", "class C { [System.STAThread] static void Main(string[] a) { HumidityTemperatureSensorApp.Tests.UpdateChild.Run(a[0]); } }");
            // Compiled with mcs against the test assembly. WaitForExit makes sure the executable
            // exists before it is run.
            Process.Start(new ProcessStartInfo("mcs", $"-nologo -out:\"{exe}\" -r:\"{bin}HumidityTemperatureSensorApp.Tests.dll\" \"{exe}.cs\"") { UseShellExecute = false }).WaitForExit();
            // The child gets the test assembly's config file as its own.
            File.Copy(bin + "HumidityTemperatureSensorApp.Tests.dll.config", exe + ".config");
            Directory.CreateDirectory(settings);
            string host = $"http://127.0.0.1:{AppHost.ServerPort}/";
            // Points the archive, update and cold-chain hosts at the local server's port.
            File.WriteAllText(Path.Combine(settings, "htsa-child.config.json"), $"{{\"hostNameList\":[\"{host}archive\"],\"updHostName\":\"{host}\",\"coldChainHostName\":\"{host}v3/cold-chain/\"}}");
            var psi = new ProcessStartInfo("mono", $"\"{exe}\" \"{home}\"") { UseShellExecute = false };
            // HOME and MONO_PATH make the child read its settings under home and load the
            // assemblies from the test output folder.
            psi.EnvironmentVariables["HOME"] = home;
            psi.EnvironmentVariables["MONO_PATH"] = bin;
            using var child = Process.Start(psi);
            // The child gets 60 s and is killed if it is still running. shown.txt is still read
            // and home deleted before the assertion, so a failure leaves no folder behind.
            bool closed = child.WaitForExit(60000);
            if (!closed) child.Kill();
            var sw = Stopwatch.StartNew();
            while (!File.Exists(Data("installer-ran.txt")) && sw.Elapsed.TotalSeconds < 30) Thread.Sleep(200);
            string shown = File.ReadAllText(Path.Combine(home, "shown.txt"));
            Directory.Delete(home, true);
            Assert.True(closed, "the program did not close: " + shown);
            return shown;
        }

        [Fact]
        public void NewerVersionIsOfferedDownloadedWithProgressStartedSilentlyAndTheProgramCloses()
        {
            try
            {
                const string name = "HumidityTemperatureSensorApp-1.0.1.0-win-x64.fullsetup.exe";
                string shown = RunChild("1.0.1.0", "fullsetup");
                Assert.Contains("Authorization: Full access", shown);
                // The child authorizes exactly once, and only its record is in auth.jsonl.
                Assert.Single(Lines("auth.jsonl"));
                Assert.Contains("box Доступна версия ПО 1.0.1.0. Обновить?", shown);
                Assert.Contains("progress shown 100% Файл: " + name, shown);
                Assert.Contains("Установка обновлений: Старт", shown);
                // "closed" is written only after Application.Run returns, so its absence means the
                // process ended during the install.
                Assert.DoesNotContain("closed", shown);
                // The installer file records its version, then its arguments (/SILENT), then its
                // own path.
                Assert.Equal(new[] { "version=1.0.1.0", "args=/SILENT" }, Lines("installer-ran.txt").Take(2));
                Assert.EndsWith("/" + name, Lines("installer-ran.txt")[2]);
            }
            finally { AppHost.Server("--installer-version", Current); }
        }

        /// <summary>Full setup when any of the first three version parts differ, else the normal setup; the stand-in holds both.</summary>
        [Theory]
        [InlineData("1.0.0.1", "setup", "fullsetup")]
        [InlineData("2.0.0.0", "fullsetup", "setup")]
        public void VersionComparisonChoosesFullOrNormalSetup(string version, string chosen, string other)
        {
            try
            {
                string name = $"HumidityTemperatureSensorApp-{version}-win-x64.";
                RunChild(version, chosen, name + other + ".exe");
                // Of all requests, only one file was sent, and it is the chosen installer. The
                // other file sits on the server untouched.
                Assert.Equal(new[] { name + chosen + ".exe" }, Lines("requests.jsonl").Select(JObject.Parse).Where(r => r["sent"] != null).Select(r => (string)r["sent"]));
                Assert.EndsWith("/" + name + chosen + ".exe", Lines("installer-ran.txt")[2]);
            }
            finally { AppHost.Server("--installer-version", Current); }
        }
    }

    public static class UpdateChild
    {
        /// <summary>
        /// Child process entry (htsa-child.exe calls it): starts the program as Program.Main does, with
        /// HOME = dir whose settings point at the server stand-in, answers Yes to the offer and writes
        /// what the program showed to dir/shown.txt. Its transmit thread is stopped, since the test
        /// process holds the one sensor port.
        /// </summary>
        public static void Run(string dir)
        {
            var shown = new StreamWriter(Path.Combine(dir, "shown.txt")) { AutoFlush = true };
            // Reads any public or private instance field by reflection, because most of Form1's
            // state is private.
            object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var form = new Form1();
            // Keeps clearing isTransmitting until the transmit thread has exited, then closes the
            // serial port so the test process keeps the sensor port.
            while (((Thread)Field(form, "txThread")).IsAlive) { form.isTransmitting = false; Thread.Sleep(1); }
            ((System.IO.Ports.SerialPort)Field(form, "serialPort")).Close();
            var bar = (FormProgressBar)Field(form, "fProgressBar");
            // Logs each progress label change with the bar's visibility and value. CRLF becomes "
            // | " so each entry stays on one line of shown.txt.
            bar.labelText.TextChanged += (s, e) => shown.WriteLine($"progress {(bar.Visible ? "shown" : "hidden")} {bar.progressBar1.Value}% {bar.labelText.Text.Replace("\r\n", " | ")}");
            var log = (TextBox)Field(form, "tLog");
            // Writes the last non-empty log line on each change, so each log entry arrives as it
            // is added.
            log.TextChanged += (s, e) => shown.WriteLine("log " + log.Lines.LastOrDefault(l => l != ""));
            // Answers Yes to the first box and writes its text with the prefix "box".
            AppHost.AnswerMessageBox(DialogResult.Yes).ContinueWith(t => shown.WriteLine("box " + t.Result));
            Application.Run(form);
            // Reached only if Application.Run returns.
            shown.WriteLine("closed");
        }
    }
}
