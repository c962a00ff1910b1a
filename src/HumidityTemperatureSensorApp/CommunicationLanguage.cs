namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Коды обмена с датчиком, подключаемые через using static.
    /// </summary>
    public static class CommunicationLanguage
    {
        public static class HTSensor
        {
            /// <summary>
            /// Нет команды: TransmitPacket отправляет опрос телеметрии.
            /// </summary>
            public const byte NONE = 0x00;
        }

        public enum STATUS : uint
        {
            /// <summary>
            /// Время датчика не синхронизировано.
            /// </summary>
            NOT_SYNCHRO = 0x00001000,
        }
    }
}
