namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Коды команд датчика (те же, что в TransmitPacket и ReadBuffer).
    /// </summary>
    public enum Command : byte
    {
        readCoefficients = 0x03,
        readRegisters = 0x04,
        writeCoefficients = 0x05,
        /// <summary>
        /// Удаление архива датчика; команда отправляется без данных.
        /// </summary>
        archiveRemove = 0x0E,
    }
}
