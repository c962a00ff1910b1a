using System.Diagnostics;
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HumidityTemperatureSensorApp.Tests
{
    /// <summary>
    /// Starts the sensor stand-in, then Form1 on its own UI thread as Program.Main does, and lets a
    /// test act on the form's controls and read its state. One instance serves the whole run.
    /// </summary>
    public sealed class AppHost : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        public Form1 Form { get; private set; }
        private readonly Thread ui;

        public static readonly string[] SensorOptions = { "--records", "300", "--factory", "266000000001" };
        public const int ServerPort = 18085;
        public static readonly string ServerData = Path.Combine(Path.GetTempPath(), "htsa-server");
        private static Process server;

        public AppHost()
        {
            Sensor(SensorOptions);
            Server("--installer-version", "1.0.0.0");
            // The settings file points the program at the server stand-in.
            string name = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), name);
            Directory.CreateDirectory(dir);
            string host = $"http://127.0.0.1:{ServerPort}/";
            File.WriteAllText(Path.Combine(dir, name + ".config.json"),
                $"{{\"hostNameList\":[\"{host}archive\",\"{host}archive2\"],\"active\":0,\"updHostName\":\"{host}\",\"coldChainHostName\":\"{host}v3/cold-chain/\"}}");
            var shown = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                Form = new Form1();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.Wait(60000), "Form1 did not show");
        }

        /// <summary>Restarts the sensor stand-in with the given options ("stop" stops it).</summary>
        public static void Sensor(params string[] args)
        {
            using var process = Process.Start(new ProcessStartInfo("bash", $"\"{Root}/stubs/start-sensor.sh\" {string.Join(" ", args)}") { UseShellExecute = false });
            process.WaitForExit();
        }

        /// <summary>Restarts the server stand-in with the given options, on a fresh data folder.</summary>
        public static void Server(params string[] args)
        {
            if (server != null && !server.HasExited) server.Kill();
            server?.WaitForExit();
            if (Directory.Exists(ServerData)) Directory.Delete(ServerData, true);
            server = Process.Start(new ProcessStartInfo("python3", $"\"{Root}/stubs/server/server.py\" --data \"{ServerData}\" --port {ServerPort} {string.Join(" ", args)}") { UseShellExecute = false, RedirectStandardOutput = true });
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
            Assert.NotNull(line);
        }

        public T Ui<T>(Func<T> f) => (T)Form.Invoke(f);
        public void Ui(Action a) => Form.Invoke(a);

        public T Get<T>(string name) => Ui(() => (T)Member(name));

        public object Member(string name)
        {
            var type = typeof(Form1);
            var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return field != null ? field.GetValue(Form) : type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form);
        }

        public void Set(string name, object value) => Ui(() => typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(Form, value));

        public void Call(string method, params object[] args) => Ui(() => typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(Form, args));

        /// <summary>Polls a condition on the UI thread until it holds or the time runs out.</summary>
        public bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            var sw = Stopwatch.StartNew();
            while (sw.Elapsed.TotalSeconds < seconds)
            {
                if (Ui(condition)) return true;
                Thread.Sleep(200);
            }
            return false;
        }

        /// <summary>
        /// Waits for the next message box the program shows, reads its text and answers it, on a
        /// thread of its own (first runs before the answer). The text is null if no box came.
        /// </summary>
        public static Task<string> AnswerMessageBox(DialogResult answer, Action first = null)
        {
            var text = new TaskCompletionSource<string>();
            new Thread(() => text.SetResult(Answer(answer, first))) { IsBackground = true }.Start();
            return text.Task;
        }

        private static string Answer(DialogResult answer, Action first)
        {
            for (int i = 0; i < 600; i++, Thread.Sleep(100))
            {
                var box = Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null) continue;
                first?.Invoke();
                return (string)box.Invoke((Func<string>)(() =>
                {
                    box.DialogResult = answer;
                    box.Close();
                    return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                }));
            }
            return null;
        }

        public void Dispose()
        {
            Ui(() =>
            {
                Form.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), Form, "Form1_FormClosing");
                Set("isTransmitting", false);
                Form.Close();
            });
            ui.Join(10000);
            Sensor("stop");
            if (!server.HasExited) server.Kill();
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppHost> { }
}
