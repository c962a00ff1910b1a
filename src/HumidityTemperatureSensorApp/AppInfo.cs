namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Сведения о доступной версии программы.
    /// </summary>
    public class AppInfo
    {
    }
}
