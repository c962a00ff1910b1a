namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Имя последовательного порта и его номер для сортировки меню "Порт".
    /// </summary>
    public class SerialPortInfo
    {
        public string portName;
        public int value;
    }
}
