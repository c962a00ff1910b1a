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
        /// В коде значение не задано: взят код 0x0E, который последовательность команд 0x04..0x11 оставляет свободным.
        /// </summary>
        archiveRemove = 0x0E,
    }
}
