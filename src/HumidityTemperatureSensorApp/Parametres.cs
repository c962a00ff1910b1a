using System;
using System.Globalization;

namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Набор регистров датчика. Form1 держит два экземпляра: parametres — значения, которые
    /// программа записывает в датчик (TransmitPacket берёт из них данные команд записи), и
    /// parametresIn — последние значения, прочитанные из датчика (по ним таймер решает, нужно ли
    /// обновить элементы экрана).
    /// Ширина каждого поля задаёт длину данных команды: TransmitPacket отправляет
    /// Marshal.SizeOf(поле) байт из BitConverter.GetBytes(поле), младший байт первым.
    /// </summary>
    public class Parametres
    {
        /// <summary>
        /// Число точек калибровки: TransmitPacket (команды 0x05 и 0x06) отправляет ровно 9
        /// значений каждого массива и умножает размер элемента на длины массивов.
        /// </summary>
        private const int CalibrationPoints = 9;

        // Пороги (команды 0x07, 0x08, 0x09, 0x0A, 0x17, 0x18), по 1 байту со знаком:
        // °C, %RH и давление в единицах 10 гПа.
        public sbyte temperatureMax;
        public sbyte temperatureMin;
        public sbyte humidityMax;
        public sbyte humidityMin;
        public sbyte pressureMax;
        public sbyte pressureMin;

        /// <summary>
        /// Калибровка включена (команда 0x0B, 1 байт): бит 0 — температура, бит 1 — влажность.
        /// </summary>
        public byte isCalibration;

        /// <summary>
        /// Период опроса сенсора, с (команда 0x0C, 2 байта).
        /// </summary>
        public ushort period;

        /// <summary>
        /// Период записи архива, с (команда 0x0F, 2 байта).
        /// </summary>
        public ushort logPeriod;

        /// <summary>
        /// Тип холодовой цепи 0..11 (команда 0x10, 1 байт).
        /// </summary>
        public byte isColdChain;

        /// <summary>
        /// Отложенный старт (команда 0x11, 2 байта); программа записывает только 60.
        /// </summary>
        public ushort pendingTimeOut;

        /// <summary>
        /// Маска меню датчика (команда 0x13, 8 байт): установленный бит — пункт скрыт.
        /// </summary>
        public ulong menu;

        /// <summary>
        /// Период записи на SD-карту, мин (команда 0x14, 2 байта).
        /// </summary>
        public ushort periodSDLogging;

        /// <summary>
        /// Режим работы 0..2 (команда 0x15, 1 байт).
        /// </summary>
        public byte mode;

        /// <summary>
        /// Часовой пояс, ч (команда 0x16, 1 байт со знаком).
        /// </summary>
        public sbyte timeZone;

        /// <summary>
        /// Периферия (команда 0x19, 1 байт): бит 0 BLE, бит 1 SD, биты 2, 3 — пункты индикации 11, 10.
        /// </summary>
        public byte periphery;

        /// <summary>
        /// Блокировка изменений (команда 0x20, 1 байт).
        /// </summary>
        public byte isLocked;

        /// <summary>
        /// Отключение контроля порогов (команда 0x21, 1 байт): бит 0 — T, бит 1 — H, бит 2 — P.
        /// Обработчики меняют отдельные биты (&amp;=, |=), поэтому начальное значение 0.
        /// </summary>
        public byte ignoreLimits;

        /// <summary>
        /// Уровень BOR 8..12 (команда 0xFB, 1 байт).
        /// </summary>
        public byte levelBOR;

        /// <summary>
        /// Отложенный старт активен (бит состояния 0x4000); в датчик не записывается.
        /// </summary>
        public byte isPendingStart;

        /// <summary>
        /// Номер следующей записи архива (команда 0x0D, 2 байта); ответ 0x8D возвращает
        /// смещение, количество и общее число записей тоже по 2 байта.
        /// </summary>
        public ushort flashAddress;

        /// <summary>
        /// Скорость порта (команда 0xF0, 4 байта). После записи порт открывается заново на этой
        /// скорости, поэтому по умолчанию стоит скорость, с которой программа начинает
        /// подключение (921600, Form1.Startup.cs).
        /// </summary>
        public uint baudrate = 921600;

        /// <summary>
        /// Пароль сброса настроек (команда 0xFF, 2 байта). Программа присваивает его уже после
        /// постановки команды в очередь, поэтому то же значение задано заранее.
        /// </summary>
        public ushort password = 43605;

        /// <summary>
        /// Коэффициенты калибровки (команда 0x05): 9 температурных, затем 9 влажностных, по 8 байт
        /// (double, как в ответе 0x83).
        /// </summary>
        public double[] temperature_coff = new double[CalibrationPoints];
        public double[] humidity_coff = new double[CalibrationPoints];

        /// <summary>
        /// Точки калибровки (команда 0x06): 9 температур, затем 9 влажностей, по 8 байт.
        /// Все вызывающие записывают одни и те же точки; они же заданы заранее, чтобы запись
        /// калибровки только по температуре (или только по влажности) не отправила нули во
        /// второй половине команды.
        /// </summary>
        public double[] temperatures = { -40, -25, -10, 5, 20, 35, 50, 65, 80 };
        public double[] humidities = { 10, 20, 30, 40, 50, 60, 70, 80, 90 };

        /// <summary>
        /// Текстовые формы коэффициентов, как их ввёл пользователь или показал экран.
        /// ParseTempCoefficients / ParseHumCoefficients переводят их в temperature_coff / humidity_coff.
        /// </summary>
        public string[] tempCoefficient = new string[CalibrationPoints];
        public string[] humCoefficient = new string[CalibrationPoints];

        public Parametres()
        {
            for (int i = 0; i < CalibrationPoints; i++)
            {
                tempCoefficient[i] = "0";
                humCoefficient[i] = "0";
            }
            Reset();
        }

        /// <summary>
        /// Возвращает регистры к значениям "ещё не прочитано" (как поля Form1 в Form1.Startup.cs), чтобы
        /// первое же значение из датчика отличалось и обновило экран.
        /// </summary>
        public void Reset()
        {
            temperatureMax = sbyte.MaxValue;
            temperatureMin = sbyte.MinValue;
            humidityMax = sbyte.MaxValue;
            humidityMin = sbyte.MinValue;
            pressureMax = sbyte.MaxValue;
            pressureMin = sbyte.MinValue;
            isCalibration = byte.MaxValue;
            period = ushort.MaxValue;
            logPeriod = ushort.MaxValue;
            levelBOR = byte.MaxValue;
            menu = ulong.MaxValue;
            periodSDLogging = ushort.MaxValue;
            mode = byte.MaxValue;
            timeZone = sbyte.MaxValue;
            periphery = byte.MaxValue;
            isLocked = byte.MaxValue;
            isColdChain = byte.MaxValue;
            isPendingStart = byte.MaxValue;
            // Битовая маска: 0 — контроль всех порогов включён (так же, как Form1.ignoreLimits
            // без ответа датчика).
            ignoreLimits = 0;
        }

        /// <summary>
        /// Разбирает число с запятой или точкой в качестве десятичного разделителя
        /// (русская раскладка даёт запятую, значения по умолчанию в коде — с точкой).
        /// </summary>
        private static bool TryParseValue(string text, out double value)
        {
            return double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private static bool TryParseInto(double[] target, int index, string text)
        {
            if (!TryParseValue(text, out double value))
            {
                return false;
            }
            target[index] = value;
            return true;
        }

        private static bool TryParseCoefficient(double[] values, string[] texts, int index, string text)
        {
            if (!TryParseValue(text, out double value))
            {
                return false;
            }
            values[index] = value;
            texts[index] = text;
            return true;
        }

        private static bool ParseCoefficients(double[] values, string[] texts)
        {
            double[] parsed = new double[texts.Length];
            for (int i = 0; i < texts.Length; i++)
            {
                if (!TryParseValue(texts[i], out parsed[i]))
                {
                    return false;
                }
            }
            Array.Copy(parsed, values, parsed.Length);
            return true;
        }

        /// <summary>
        /// true, если хотя бы один введённый коэффициент отличается от прочитанного из датчика
        /// (то есть есть что записать). Значение датчика сравнивается в том виде, в каком его
        /// показывает экран ("{0:0.####}"), иначе после чтения кнопка записи включалась бы из-за
        /// округления.
        /// </summary>
        private static bool Differs(double[] values, string[] texts, double[] device)
        {
            for (int i = 0; i < CalibrationPoints; i++)
            {
                if (!TryParseValue(texts[i], out double entered))
                {
                    entered = values[i];
                }
                double shown = double.Parse(device[i].ToString("0.####", CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture);
                if (entered != shown)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Точка калибровки по температуре: text → temperatures[index].
        /// </summary>
        public bool TryParseTemp(int index, string text)
        {
            return TryParseInto(temperatures, index, text);
        }

        /// <summary>
        /// Точка калибровки по влажности: text → humidities[index].
        /// </summary>
        public bool TryParseHum(int index, string text)
        {
            return TryParseInto(humidities, index, text);
        }

        /// <summary>
        /// Коэффициент по температуре: text → temperature_coff[index], текст сохраняется в
        /// tempCoefficient[index]. При ошибке ничего не меняется.
        /// </summary>
        public bool TryParseTempCoefficient(int index, string text)
        {
            return TryParseCoefficient(temperature_coff, tempCoefficient, index, text);
        }

        /// <summary>
        /// Коэффициент по влажности: text → humidity_coff[index], текст сохраняется в
        /// humCoefficient[index]. При ошибке ничего не меняется.
        /// </summary>
        public bool TryParseHumCoefficient(int index, string text)
        {
            return TryParseCoefficient(humidity_coff, humCoefficient, index, text);
        }

        /// <summary>
        /// Все tempCoefficient → temperature_coff. false (и массив не меняется), если хотя бы
        /// один текст не число.
        /// </summary>
        public bool ParseTempCoefficients()
        {
            return ParseCoefficients(temperature_coff, tempCoefficient);
        }

        /// <summary>
        /// Все humCoefficient → humidity_coff. false (и массив не меняется), если хотя бы один
        /// текст не число.
        /// </summary>
        public bool ParseHumCoefficients()
        {
            return ParseCoefficients(humidity_coff, humCoefficient);
        }

        /// <summary>
        /// true, если температурные коэффициенты отличаются от прочитанных из датчика.
        /// </summary>
        public bool CompareTemperatures(double[] device)
        {
            return Differs(temperature_coff, tempCoefficient, device);
        }

        /// <summary>
        /// true, если влажностные коэффициенты отличаются от прочитанных из датчика.
        /// </summary>
        public bool CompareHumidities(double[] device)
        {
            return Differs(humidity_coff, humCoefficient, device);
        }
    }
}
