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
    }
}
