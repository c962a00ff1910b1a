using System.Reflection;

namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Включает двойную буферизацию отрисовки элемента управления (свойство DoubleBuffered защищено).
    /// </summary>
    public static class DoubleBuffer
    {
        public static Control Set
        {
            set
            {
                typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(value, true, null);
            }
        }
    }
}
