namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Сведения об устройстве, с которого прочитан архив: снимок полей Form1 после чтения
    /// (Form1.Archive.cs) или раздел devInfo резервной копии архива (JournalFile.ParseFromString).
    /// </summary>
    public class DevInfo
    {
        /// <summary>
        /// Заводской номер; typeModel = factoryNumber / 10^9.
        /// </summary>
        public ulong factoryNumber;
        /// <summary>
        /// Серийный номер, 12 шестнадцатеричных цифр.
        /// </summary>
        public string serial = string.Empty;
        public string hwVersion = string.Empty;
        public string swVersion = string.Empty;
        /// <summary>
        /// Период опроса датчика, с.
        /// </summary>
        public ushort periodReadSensor;
        /// <summary>
        /// Период записи в архив, с.
        /// </summary>
        public ushort periodLogging;
        /// <summary>
        /// Режим работы (только модель 266): 0 термогигрометр, 1 термометр, 2 термоиндикатор.
        /// </summary>
        public int mode;
    }
}
