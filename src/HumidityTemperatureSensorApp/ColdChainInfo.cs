namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Тело запроса со списком холодовых цепей (ColdChainToArray, Form1.Connection.cs). Сериализуется
    /// System.Text.Json, который пишет только открытые свойства, поэтому все члены — свойства.
    /// </summary>
    public class ColdChainInfo
    {
        public string serial { get; set; }
        public string swVersion { get; set; }
        public string hwVersion { get; set; }
        public List<ColdChainData> data { get; set; }
    }
}
