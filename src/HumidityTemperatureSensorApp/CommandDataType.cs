/*
 * Holds the byte codes for reading and writing sensor registers as compile-time constants: two
 * read codes and ten write codes for calibration, limits, periods and the BOR setting. Because
 * they are const, their values are compiled into every caller.
 */
namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Коды команд записи и чтения регистров датчика (те же, что в TransmitPacket).
    /// </summary>
    public static class CommandDataType
    {
        public const byte GetCalibration = 0x03;
        public const byte GetDeviceStatus = 0x04;
        public const byte SetCalibration = 0x05;
        public const byte SetTemperatureMax = 0x07;
        public const byte SetTemperatureMin = 0x08;
        public const byte SetHumidityMax = 0x09;
        public const byte SetHumidityMin = 0x0A;
        public const byte SetSensorPeriod = 0x0C;
        public const byte SetLogPeriod = 0x0F;
        public const byte SetPressureMax = 0x17;
        public const byte SetPressureMin = 0x18;
        public const byte SetBOR = 0xFB;
    }
}
