namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Одна холодовая цепь в запросе со списком цепей (ColdChainToArray, Form1.Connection.cs): плоская
    /// копия итогов ColdChain. Сериализуется System.Text.Json, поэтому все члены — свойства.
    /// Времена — unix-секунды, длительности и периоды — секунды.
    /// </summary>
    public class ColdChainData
    {
        public byte number { get; set; }
        public string name { get; set; }
        public int result { get; set; }
        public ushort periodReadSensor { get; set; }
        public int periodLogging { get; set; }
        public int pendingTimeOut { get; set; }
        public int timeZone { get; set; }
        public int startTime { get; set; }
        public int endTime { get; set; }
        public int duration { get; set; }
        public int count { get; set; }
        public int countInspLabels { get; set; }
        public double maxTemperature { get; set; }
        public double minTemperature { get; set; }
        public double avgTemperature { get; set; }
        public double mktTemperature { get; set; }
        public string tempConditions { get; set; }
    }
}
