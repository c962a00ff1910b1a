/*
 * Checks that the main window starts up with its menu, toolbar, status bar, pages and startup log
 * line. It also checks that answering No to the exit prompt keeps the app and its USB HID thread
 * running, and that the toolbar clear button empties the chart on the selected page. All the tests
 * share the one app of the "App" collection, so none of them may leave it closed.
 */
namespace HumidityTemperatureSensorApp.Tests
{
    [Collection("App")]
    public class StartTests
    {
        private readonly AppHost app;
        public StartTests(AppHost app) { this.app = app; }

        [Fact]
        public void MainWindowOpensWithMenuToolbarAndStatusBar()
        {
            Assert.True(app.Ui(() => app.Form.Visible));
            var menu = app.Get<MenuStrip>("menuStrip1");
            Assert.True(app.Ui(() => menu.Items.Count > 3 && menu.Visible));
            Assert.True(app.Ui(() => app.Get<ToolStrip>("toolStrip1").Items.Count > 0));
            Assert.True(app.Ui(() => app.Get<StatusStrip>("statusStrip1").Items.Count > 0));
            Assert.Contains(app.Get<TextBox>("tLog").Lines, l => l.Contains("Запуск программы"));
        }

        [Fact]
        public void ClosingAnsweredNoKeepsTheProgramRunning()
        {
            // The answer is set up before Close, so the confirmation box does not block; the box
            // records the prompt it showed.
            var box = AppHost.AnswerMessageBox(DialogResult.No);
            app.Ui(() => app.Form.Close());
            Assert.Equal("Выйти из программы?", box.Result);
            var hid = app.Get<CustomUsbHid>("customUsbHid");
            var thread = (Thread)typeof(CustomUsbHid).GetField("thread", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(hid);
            // If Join returns false, the thread is still alive after 2.5 s of waiting.
            Assert.False(thread.Join(2500), "the USB HID channel was closed");
            Assert.True(app.Ui(() => app.Form.Visible && !app.Get<CancellationTokenSource>("cancelTokenSource").IsCancellationRequested));
        }
    }
}

namespace HumidityTemperatureSensorApp.Tests
{
    [Collection("App")]
    public class WindowTests
    {
        private readonly AppHost app;
        public WindowTests(AppHost app) { this.app = app; }

        [Fact]
        public void PagesAreThereAndToolbarClearClearsTheSelectedPage()
        {
            var tabs = app.Get<TabControl>("tabControl1");
            Assert.True(app.Ui(() => new[] { "tabPageTempHum", "tabPageArchive", "tabPageColdChain", "tabPageReg" }.All(n => tabs.TabPages.IndexOfKey(n) >= 0)));
            Assert.True(app.Ui(() => app.Get<ListView>("listView1").Columns.Count == 15 && app.Get<TextBox>("tLog").Parent != null));
            var chart = app.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chart1");
            // Waiting for points first means a count of zero afterwards shows the clear worked,
            // and not that the chart was never filled.
            Assert.True(app.WaitFor(() => chart.Series[0].Points.Count > 0), "no live readings on the chart");
            int after = app.Ui(() =>
            {
                // The toolbar clear acts on the selected page, so this page is selected before the
                // click.
                tabs.SelectedIndex = tabs.TabPages.IndexOfKey("tabPageTempHum");
                app.Get<ToolStripButton>("toolStripButton1").PerformClick();
                return chart.Series[0].Points.Count;
            });
            Assert.Equal(0, after);
        }
    }
}
