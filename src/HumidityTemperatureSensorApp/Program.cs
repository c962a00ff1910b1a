/*
 * Runs Form1 as the main window in a Windows Forms message loop on an STA thread, with visual
 * styles enabled.
 */
namespace HumidityTemperatureSensorApp
{
    internal static class Program
    {
        /// <summary>
        /// Точка входа программы.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
