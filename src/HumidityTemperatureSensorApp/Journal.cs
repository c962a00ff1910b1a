using Newtonsoft.Json;

namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Одна запись архива датчика (ответ 0x8D, 16 байт; для модели 266 запись T/H и запись давления
    /// сводятся в одну). Поля заполняет ReadBuffer (Form1.Receive.cs) или JournalFile.ParseFromString;
    /// вычисляемые свойства служат списку архива (Form1.Transmit.cs) и расчёту MKT (Form1.ColdChainChart.cs).
    /// Класс, а не структура: записи меняются на месте в списке и сравниваются по ссылке.
    /// </summary>
    public class Journal
    {
        public int unixTime;
        public int unixTimeTemperatureHumidity;
        public int unixTimePressure;

        public short rawTemperature;
        public short rawHumidity;
        public short rawPressure;

        /// <summary>
        /// statusTH | statusPressure &lt;&lt; 16. Биты: 0x08 датчик отключен, 0x10 подогрев,
        /// 0x20/0x40/0x80 температура нет данных/выше/ниже порога, 0x100/0x200/0x400 то же для
        /// влажности, 0x4000 отложенный старт, 0x8000 инспекционная метка,
        /// 0x10000/0x20000/0x40000 то же для давления.
        /// </summary>
        public uint status;
        public ushort statusTH;
        public ushort statusPressure;

        public byte code;
        public byte percent;
        public byte type;
        public byte number;

        public sbyte maxTemperature;
        public sbyte minTemperature;
        public sbyte maxHumidity;
        public sbyte minHumidity;
        /// <summary>
        /// Пороги давления в гПа: устройство передаёт значение / 10, ReadBuffer умножает на 10.
        /// </summary>
        public short maxPressure;
        public short minPressure;

        public float temperature;
        public float humidity;
        public float pressure;

        // Те же константы, что в ColdChain.mktTemperature (Form1.ColdChainChart.cs), чтобы формула MKT точно
        // обращала temperatureExp: ΔH/R = 83144 / 8.314 ≈ 10000.481 K и 273.15, оба как float.
        private const double ActivationEnergyByR = 10000.4814453125;
        private const double ZeroCelsius = 273.1499938964844;

        private const uint SensorOff = 0x00000008;
        private const uint Heater = 0x00000010;
        private const uint TemperatureNoData = 0x00000020;
        private const uint TemperatureOver = 0x00000040;
        private const uint TemperatureUnder = 0x00000080;
        private const uint HumidityNoData = 0x00000100;
        private const uint HumidityOver = 0x00000200;
        private const uint HumidityUnder = 0x00000400;
        private const uint PendingStart = 0x00004000;
        private const uint InspectionLabel = 0x00008000;
        private const uint PressureNoData = 0x00010000;
        private const uint PressureOver = 0x00020000;
        private const uint PressureUnder = 0x00040000;

        // Ошибка: датчик отключен или нет данных; вне пределов: канал выше или ниже порога.
        // Те же маски использует JournalFile для счётчиков и отбора записей.
        internal const uint ErrorMask = SensorOff | TemperatureNoData | HumidityNoData | PressureNoData;
        internal const uint OverMask = TemperatureOver | TemperatureUnder | HumidityOver | HumidityUnder | PressureOver | PressureUnder;

        // Фон строки по номеру холодовой цепи (type 1..15); type 0 — вне холодовой цепи.
        private static readonly Color[] typeColors =
        {
            Color.LightYellow, Color.LightCyan, Color.Honeydew, Color.MistyRose,
            Color.Lavender, Color.LemonChiffon, Color.AliceBlue, Color.Linen,
        };

        private static readonly Color normalFore = Color.Black;
        private static readonly Color normalBack = Color.White;
        private static readonly Color alarmFore = Color.Red;
        private static readonly Color alarmBack = Color.Gainsboro;
        private static readonly Color noDataFore = Color.Silver;

        /// <summary>
        /// exp(-ΔH/R / T), T в кельвинах; среднее этих значений даёт среднюю кинетическую
        /// температуру: MKT = -ΔH/R / ln(среднее) - 273.15.
        /// </summary>
        [JsonIgnore]
        public double temperatureExp { get { return Math.Exp(-ActivationEnergyByR / (temperature + ZeroCelsius)); } }

        [JsonIgnore]
        public Color typeForeColor { get { return normalFore; } }

        [JsonIgnore]
        public Color typeBackColor { get { return type == 0 ? normalBack : typeColors[(type - 1) % typeColors.Length]; } }

        [JsonIgnore]
        public Color temperatureForeColor { get { return ValueForeColor(TemperatureNoData, TemperatureOver | TemperatureUnder); } }

        [JsonIgnore]
        public Color temperatureBackColor { get { return ValueBackColor(TemperatureNoData, TemperatureOver | TemperatureUnder); } }

        [JsonIgnore]
        public Color humidityForeColor { get { return ValueForeColor(HumidityNoData, HumidityOver | HumidityUnder); } }

        [JsonIgnore]
        public Color humidityBackColor { get { return ValueBackColor(HumidityNoData, HumidityOver | HumidityUnder); } }

        [JsonIgnore]
        public Color pressureForeColor { get { return ValueForeColor(PressureNoData, PressureOver | PressureUnder); } }

        [JsonIgnore]
        public Color pressureBackColor { get { return ValueBackColor(PressureNoData, PressureOver | PressureUnder); } }

        [JsonIgnore]
        public Color statusForeColor { get { return (status & (ErrorMask | OverMask)) != 0 ? alarmFore : normalFore; } }

        [JsonIgnore]
        public Color statusBackColor { get { return (status & (ErrorMask | OverMask)) != 0 ? alarmBack : normalBack; } }

        /// <summary>
        /// Статус записи T/H (16 бит) для списка моделей без давления.
        /// </summary>
        [JsonIgnore]
        public string Status16 { get { return string.Format("0x{0:X4}", status & 0xFFFF); } }

        /// <summary>
        /// Полный статус записи (T/H и давление, 32 бита) для списка модели 266.
        /// </summary>
        [JsonIgnore]
        public string Status32 { get { return string.Format("0x{0:X8}", status); } }

        /// <summary>
        /// Подсказка к строке списка архива: код события и расшифровка битов статуса.
        /// </summary>
        [JsonIgnore]
        public string CodeHint
        {
            get
            {
                var lines = new List<string>();
                lines.Add(string.Format("Код события: {0}", code));
                lines.Add(string.Format("Статус: {0}", Status32));
                lines.Add(string.Format("Датчик: {0}", (status & SensorOff) != 0 ? "Отключен" : "Подключен"));
                lines.Add(string.Format("Подогрев: {0}", (status & Heater) != 0 ? "Включен" : "Отключен"));
                lines.Add(string.Format("Температура: {0}", ChannelText(TemperatureNoData, TemperatureOver, TemperatureUnder)));
                lines.Add(string.Format("Влажность: {0}", ChannelText(HumidityNoData, HumidityOver, HumidityUnder)));
                if ((status >> 16) != 0 || pressure != 0.0f)
                    lines.Add(string.Format("Давление: {0}", ChannelText(PressureNoData, PressureOver, PressureUnder)));
                if ((status & PendingStart) != 0)
                    lines.Add("Отложенный старт");
                if ((status & InspectionLabel) != 0)
                    lines.Add("Инспекционная метка");
                if (type > 0)
                    lines.Add(string.Format("Холодовая цепь: {0} (ID: {1})", type, number));
                return string.Join("\n", lines);
            }
        }

        /// <summary>
        /// Копия записи (все поля — значения, так что поверхностной копии достаточно).
        /// </summary>
        internal Journal Copy()
        {
            return (Journal)MemberwiseClone();
        }

        private Color ValueForeColor(uint noData, uint overMask)
        {
            if ((status & noData) != 0) return noDataFore;
            if ((status & overMask) != 0) return alarmFore;
            return normalFore;
        }

        private Color ValueBackColor(uint noData, uint overMask)
        {
            if ((status & noData) == 0 && (status & overMask) != 0) return alarmBack;
            return normalBack;
        }

        private string ChannelText(uint noData, uint over, uint under)
        {
            if ((status & noData) != 0) return "Нет данных";
            if ((status & over) != 0) return "Превышение верхнего порога";
            if ((status & under) != 0) return "Превышение нижнего порога";
            return "Норма";
        }
    }
}
