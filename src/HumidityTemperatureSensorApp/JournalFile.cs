using System.Text;
using Newtonsoft.Json;
using OfficeOpenXml;

namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Архив датчика в памяти: записи, состояние чтения с устройства (ReadBuffer в Form1.Receive.cs и
    /// backgroundReadingArchive в Form1.Archive.cs), резервная копия в JSON, отчёты Excel и отбор
    /// записей для отправки на сервер.
    /// </summary>
    /// <remarks>
    /// Резервная копия (CreateFile, ParseFromString) и тело отправки (ToArray) — один и тот же
    /// JSON: {"devInfo":{…},"items":[{…},…]}, где devInfo — поля DevInfo, а каждая запись —
    /// поля данных Journal под их именами (вычисляемые свойства не пишутся).
    /// </remarks>
    public class JournalFile
    {
        /// <summary>
        /// Идёт чтение архива: пока true, на каждый ответ телеметрии посылается запрос 0x0D.
        /// </summary>
        public volatile bool isReading;
        /// <summary>
        /// Номер последней принятой записи и общее число записей на устройстве (ответ 0x8D).
        /// </summary>
        public volatile int pos;
        public volatile int total;
        /// <summary>
        /// Число принятых записей модели 266 (записи T/H и давления вместе).
        /// </summary>
        public int channel;

        public List<Journal> items = new List<Journal>();
        /// <summary>
        /// Записи, отобранные FilterDataByPeriod для отправки на сервер.
        /// </summary>
        public List<Journal> itemsFiltered = new List<Journal>();
        /// <summary>
        /// Запись модели 266, которую ReadBuffer собирает на месте; AddItem добавляет её копию.
        /// </summary>
        public Journal journalTemporary = new Journal();

        public DevInfo devInfo = new DevInfo();
        /// <summary>
        /// Время создания архива: начало чтения с устройства или время создания файла резервной
        /// копии, из которой он загружен.
        /// </summary>
        public DateTime createdTime = DateTime.Now;

        private const string DateTimeFormat = "dd.MM.yyyy HH:mm:ss";

        private class Backup
        {
            public DevInfo devInfo;
            public List<Journal> items;
        }

        /// <summary>
        /// Начинает чтение архива с устройства: очищает записи и счётчики и включает isReading.
        /// </summary>
        public void StartReading()
        {
            items.Clear();
            itemsFiltered.Clear();
            journalTemporary = new Journal();
            channel = 0;
            pos = 0;
            total = 0;
            createdTime = DateTime.Now;
            isReading = true;
        }

        /// <summary>
        /// Добавляет в архив копию journalTemporary, так что дальнейшая сборка следующей записи
        /// не меняет уже добавленную.
        /// </summary>
        public void AddItem()
        {
            items.Add(journalTemporary.Copy());
        }

        /// <summary>
        /// Период архива по датированным записям (unixTime &gt; 0), местное время; "-" для пустого.
        /// </summary>
        public string Period
        {
            get
            {
                if (!items.Any(IsDated)) return "-";
                return string.Format("{0} - {1}", minDateTime.ToString(DateTimeFormat), maxDateTime.ToString(DateTimeFormat));
            }
        }

        /// <summary>
        /// Число записей вне пределов (температура, влажность или давление выше или ниже порога).
        /// </summary>
        public int OverLimit { get { return items.Count(IsOverLimit); } }

        /// <summary>
        /// Число записей с ошибкой (датчик отключен или нет данных).
        /// </summary>
        public int Error { get { return items.Count(IsError); } }

        /// <summary>
        /// Время первой датированной записи (местное стандартное время, как в списке архива);
        /// без таких записей — текущее время, чтобы значение годилось для DateTimePicker.
        /// </summary>
        public DateTime minDateTime
        {
            get
            {
                var dated = items.Where(IsDated).ToList();
                return dated.Count > 0 ? LocalTime(dated.Min(u => u.unixTime)) : Now();
            }
        }

        /// <summary>
        /// Время последней датированной записи; без таких записей — текущее время.
        /// </summary>
        public DateTime maxDateTime
        {
            get
            {
                var dated = items.Where(IsDated).ToList();
                return dated.Count > 0 ? LocalTime(dated.Max(u => u.unixTime)) : Now();
            }
        }

        /// <summary>
        /// Отбирает в itemsFiltered датированные записи с from по to включительно (местное время):
        /// все, если all, иначе только записи вне пределов (over) и/или с ошибкой (error).
        /// </summary>
        public void FilterDataByPeriod(bool all, bool over, bool error, DateTime from, DateTime to)
        {
            itemsFiltered = items.Where(u =>
            {
                if (!IsDated(u)) return false;
                var time = LocalTime(u.unixTime);
                if (time < from || time > to) return false;
                return all || (over && IsOverLimit(u)) || (error && IsError(u));
            }).ToList();
        }

        /// <summary>
        /// JSON резервной копии с данными устройства и указанными записями, в UTF-8.
        /// </summary>
        public byte[] ToArray(List<Journal> list)
        {
            var backup = new Backup { devInfo = devInfo ?? new DevInfo(), items = list ?? new List<Journal>() };
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(backup, Formatting.None));
        }

        /// <summary>
        /// Записывает резервную копию всего архива в файл и задаёт его атрибуты.
        /// </summary>
        public void CreateFile(string path, FileAttributes attributes)
        {
            File.WriteAllBytes(path, ToArray(items));
            File.SetAttributes(path, attributes);
        }

        /// <summary>
        /// Загружает архив из текста резервной копии. Возвращает false, если текст не является
        /// резервной копией (не JSON, нет devInfo или items, неверные значения); архив тогда не
        /// меняется.
        /// </summary>
        public bool ParseFromString(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return false;
            Backup backup;
            try
            {
                backup = JsonConvert.DeserializeObject<Backup>(text);
            }
            catch (Exception)
            {
                return false;
            }
            if (backup == null || backup.devInfo == null || backup.items == null || backup.items.Any(u => u == null))
                return false;

            devInfo = backup.devInfo;
            items = backup.items;
            itemsFiltered = new List<Journal>();
            journalTemporary = new Journal();
            channel = 0;
            pos = 0;
            total = 0;
            return true;
        }

        /// <summary>
        /// Отчёт Excel: строка заголовка и по строке на запись по возрастанию времени.
        /// mode 0 — температура и влажность, 1 — температура, 2 — влажность.
        /// </summary>
        public void CreateXLSXFile(string path, int mode)
        {
            if (mode < 0 || mode > 2) throw new ArgumentOutOfRangeException(nameof(mode));
            bool withTemperature = mode != 2;
            bool withHumidity = mode != 1;

            using (var package = new ExcelPackage())
            {
                var sheet = package.Workbook.Worksheets.Add("Архив");
                int columns = 1;
                sheet.Cells[1, 1].Value = "Дата и время";
                sheet.Column(1).Width = 22;
                if (withTemperature)
                {
                    columns++;
                    sheet.Cells[1, columns].Value = "Температура, °С";
                    sheet.Column(columns).Width = 18;
                }
                if (withHumidity)
                {
                    columns++;
                    sheet.Cells[1, columns].Value = "Влажность, %RH";
                    sheet.Column(columns).Width = 18;
                }
                sheet.Cells[1, 1, 1, columns].Style.Font.Bold = true;

                int row = 2;
                foreach (var item in items.OrderBy(u => u.unixTime))
                {
                    if (IsDated(item))
                    {
                        sheet.Cells[row, 1].Value = LocalTime(item.unixTime);
                        sheet.Cells[row, 1].Style.Numberformat.Format = "dd.mm.yyyy hh:mm:ss";
                    }
                    else
                    {
                        sheet.Cells[row, 1].Value = "-";
                    }
                    int column = 1;
                    if (withTemperature)
                    {
                        column++;
                        sheet.Cells[row, column].Value = Math.Round(item.temperature, 2);
                        sheet.Cells[row, column].Style.Numberformat.Format = "0.00";
                    }
                    if (withHumidity)
                    {
                        column++;
                        sheet.Cells[row, column].Value = Math.Round(item.humidity, 2);
                        sheet.Cells[row, column].Style.Numberformat.Format = "0.00";
                    }
                    row++;
                }
                sheet.View.FreezePanes(2, 1);
                package.SaveAs(new FileInfo(path));
            }
        }

        private static bool IsDated(Journal item)
        {
            return item.unixTime > 0;
        }

        private static bool IsOverLimit(Journal item)
        {
            return (item.status & Journal.OverMask) != 0;
        }

        private static bool IsError(Journal item)
        {
            return (item.status & Journal.ErrorMask) != 0;
        }

        /// <summary>
        /// Местное стандартное время (BaseUtcOffset, без летнего времени), как в списке архива.
        /// </summary>
        private static DateTime LocalTime(int unixTime)
        {
            return DateTimeOffset.FromUnixTimeSeconds(unixTime).ToOffset(TimeZoneInfo.Local.BaseUtcOffset).DateTime;
        }

        private static DateTime Now()
        {
            var now = DateTime.Now;
            return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }
    }
}
