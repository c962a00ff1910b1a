/*
 * Sets up the main window of a humidity, temperature and pressure sensor tool: the fields hold
 * device settings, serial and USB HID link state, chart and list caches, and update data. The
 * constructor builds the charts and list view and wires events from the USB HID link, the
 * send-to-server form, the about form, download progress and the serial port. It then fills the
 * option combo boxes, makes a folder under My Documents the working directory, and loads the JSON
 * settings from it. Last, it builds the baud-rate and host menus, starts the transmit thread, logs
 * the environment, clears the downloads folder, checks for updates and enables timer1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.IO.Compression;
using System.Diagnostics;

namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Data arriving over USB HID reaches the form through this object's OnDataRecieved event,
        /// which the constructor subscribes to.
        /// </summary>
        CustomUsbHid customUsbHid = new CustomUsbHid();

        public Stopwatch timer = new Stopwatch();
        public FormAbout fAbout = new FormAbout();
        public FormSendToServer fSendToServer = new FormSendToServer();
        public FormProgressBar fProgressBar = new FormProgressBar();

        public List<ColdChain> coldChains = new List<ColdChain>();

        public string applicationName = "HumidityTemperatureSensorApp";

        public byte[] buffer = new byte[8192];              //Буфер приема
        public List<byte> commandList = new List<byte>();    //Буфер для отправки
        /// <summary>
        /// These two-element arrays are indexed 0 and 1; the constructor resets both
        /// packetTransmitTime entries to default(DateTime) before the transmit thread starts.
        /// </summary>
        public int[] bytesToRead = new int[2];
        public bool[] toTransmit = new bool[2];
        public int txTimeOut = 1000;
        public DateTime[] packetTransmitTime = new DateTime[2];
        public DateTime[] byteReceivedTime = new DateTime[2];

        /// <summary>
        /// Both start at uint.MaxValue, so status and lastStatus compare equal until one of them is
        /// assigned.
        /// </summary>
        public uint lastStatus = uint.MaxValue;
        public uint status = uint.MaxValue;

        /// <summary>
        /// 0x0000FFFF has the low 16 bits set and the high 16 bits clear.
        /// </summary>
        public uint statusTH = 0x0000FFFF;
        public uint statusPressure = 0x0000FFFF;

        /// <summary>
        /// Each min and max pair starts at the full sbyte range, -128 to 127.
        /// </summary>
        public sbyte temperatureMax = 127;
        public sbyte temperatureMin = -128;
        public sbyte humidityMax = 127;
        public sbyte humidityMin = -128;
        public sbyte pressureMax = 127;
        public sbyte pressureMin = -128;

        public ulong menu = ulong.MaxValue;  // Расширение для реализации регистра состояния датчика

        public ushort periodSDLogging = ushort.MaxValue;
        public byte operatingMode = byte.MaxValue;
        public byte periphery = byte.MaxValue;
        /// <summary>
        /// The constructor replaces this initial value with the whole hours of the local base UTC
        /// offset.
        /// </summary>
        public sbyte timeZone = sbyte.MaxValue;
        public byte isLocked = byte.MaxValue;
        public byte isCalibr = byte.MaxValue;
        public byte isPendingStart = byte.MaxValue;
        public byte typeColdChain = byte.MaxValue;

        public List<SerialPortInfo> serialPortNames = new List<SerialPortInfo>();
        public List<string> serialPortBaudRates = new List<string>();
        /// <summary>
        /// -1 means no entry chosen; the constructor sets serialPortBaudRateIndex to the last of
        /// the three baud rates, index 2.
        /// </summary>
        public int serialPortNameIndex = -1;
        public int serialPortNameSelectedIndex = -1;
        public int serialPortBaudRateIndex = -1;
        public int serialPortBaudRateSelectedIndex = -1;

        public ushort period = ushort.MaxValue;
        public ushort periodLogging = ushort.MaxValue;
        public byte levelBOR = byte.MaxValue;

        public List<int> statusCode = new List<int>();
        private SensorVersion swVersion = new SensorVersion();
        private SensorVersion hwVersion = new SensorVersion();
        /// <summary>
        /// Nine coefficients per quantity, each paired by index with a nine-element array of
        /// reference values.
        /// </summary>
        public double[] temperatureCoefficient = new double[9];
        public double[] temperatures = new double[9];
        public double[] humidityCoefficient = new double[9];
        public double[] humidities = new double[9];

        /// <summary>
        /// -1 in all three marks an empty list view cache.
        /// </summary>
        private int cacheStartIndex = -1;
        private int cacheEndIndex = -1;
        private int cacheLength = -1;

        private int listViewSubItemCount = 15;
        private DateTimeOffset dtoChart1 = DateTimeOffset.Now;
        private DateTimeOffset dtoChart2 = DateTimeOffset.Now;

        /// <summary>
        /// Previous chart timestamps, kept next to the current ones in dtoChart1 and dtoChart2.
        /// </summary>
        DateTimeOffset dtoChart1Previous = DateTimeOffset.Now;
        DateTimeOffset dtoChart2Previous = DateTimeOffset.Now;

        ToolTip tooltipChart1 = new ToolTip();
        string toolTipChart1Text = string.Empty;
        ToolTip tooltipChart2 = new ToolTip();
        string toolTipChart2Text = string.Empty;

        List<ListViewItem> lvCache = new List<ListViewItem>();
        List<ListViewItem> lvItList = new List<ListViewItem>();

        SettingFile settingFile = new SettingFile();
        JournalFile journalFile = new JournalFile();
        SerialPort serialPort = new SerialPort();

        /// <summary>
        /// Two separate Parametres instances, parametres and parametresIn.
        /// </summary>
        Parametres parametres = new Parametres();
        Parametres parametresIn = new Parametres();

        Update update = new Update();
        Update.AppJson updAppJsonInfo = new Update.AppJson();
        Progress<Update.HttpDownloadProgress> progress = new Progress<Update.HttpDownloadProgress>();
        AppInfo updAppInfo = new AppInfo();

        public Form1()
        {
            InitializeComponent();

            // Charts and the list view are set up only after InitializeComponent has created the
            // designer controls they use.
            InitializeChart1();
            InitializeChart2();

            ListViewRefresh();

            customUsbHid.OnDataRecieved += new CustomUsbHid.MethodContainer(CustomUsbHid_OnDataRecieved);

            fSendToServer.onSending += new FormSendToServer.MethodContainer(onSending_Click);

            fAbout.onSetMetrology += new FormAbout.MethodContainer(FAbout_onSetMetrology_Click);

            progress.ProgressChanged += onProgressChanged;

            this.Width = 1380;
            this.Height = 768;

            DoubleBuffer.Set = this.listView1;
            DoubleBuffer.Set = this.chart1;
            DoubleBuffer.Set = this.treeView1;
            // Cancelling the progress bar form calls Log_Reading_Cancel.
            fProgressBar.onCancel += new FormProgressBar.MethodContainer(Log_Reading_Cancel);

            // This registers the code-page encodings provider, so that legacy single-byte
            // encodings can be requested by code page later.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            // Without an attached debugger, the extra menu items, the cold-chain panel and
            // statusDebug are hidden, and four indication check boxes are disabled.
            if (!Debugger.IsAttached)
            {
                this.pDFToolStripMenuItem.Visible = false;
                this.обработатьДанныеToolStripMenuItem.Visible = false;
                this.отложенныйСтартToolStripMenuItem.Visible = false;
                this.графикToolStripMenuItem.Visible = false;
                this.panelSelectColdChain.Visible = false;
                this.toolStripButton4.Visible = false;
                this.холодоваяЦепьToolStripMenuItem.Visible = false;
                this.прочитатьКалибровочныеКоэффициентыToolStripMenuItem.Visible = false;
                this.statusDebug.Visible = false;
                this.cbIndication1.Enabled = false;
                this.cbIndication12.Enabled = false;
                this.cbIndication13.Enabled = false;
                this.cbIndication14.Enabled = false;
            }

            // A zero-width first column, then six pairs of date-time and °C columns, gives 13
            // columns in all.
            listView2.Columns.Add("", 0);
            listView2.Font = new System.Drawing.Font("Tahoma", 7);
            for (int i = 0; i < 6; i++)
            {
                this.listView2.Columns.Add("Дата Время", 85, HorizontalAlignment.Center);
                this.listView2.Columns.Add("°С", 43, HorizontalAlignment.Center);
            }

            cbIsLocked.Items.Add(@"Отключена");
            cbIsLocked.Items.Add(@"Включена");
            cbIsLocked.SelectedIndex = -1;

            cbBOR.Items.Add(@"Level 1 1.8 V");
            cbBOR.Items.Add(@"Level 2 2.0 V");
            cbBOR.Items.Add(@"Level 3 2.5 V");
            cbBOR.Items.Add(@"Level 4 2.7 V");
            cbBOR.Items.Add(@"Level 5 3.0 V");
            cbBOR.SelectedIndex = -1;

            // Both branches add 14 entries, so one SelectedIndex means a different period
            // depending on the debugger: index 0 is 0 seconds under a debugger and 30 seconds
            // otherwise.
            if (Debugger.IsAttached)
            {
                cbArchivePeriod.Items.Add(@"0 секунд");
                cbArchivePeriod.Items.Add(@"1 секунда");
                cbArchivePeriod.Items.Add(@"2 секунды");
                cbArchivePeriod.Items.Add(@"5 секунд");
                cbArchivePeriod.Items.Add(@"10 секунд");
                cbArchivePeriod.Items.Add(@"15 секунд");
                cbArchivePeriod.Items.Add(@"30 секунд");
                cbArchivePeriod.Items.Add(@"1 минута");
                cbArchivePeriod.Items.Add(@"2 минуты");
                cbArchivePeriod.Items.Add(@"3 минуты");
                cbArchivePeriod.Items.Add(@"4 минуты");
                cbArchivePeriod.Items.Add(@"6 минут");
                cbArchivePeriod.Items.Add(@"8 минут");
                cbArchivePeriod.Items.Add(@"12 минут");
            }
            else
            {
                cbArchivePeriod.Items.Add(@"30 секунд");
                cbArchivePeriod.Items.Add(@"1 минута");
                cbArchivePeriod.Items.Add(@"2 минуты");
                cbArchivePeriod.Items.Add(@"5 минут");
                cbArchivePeriod.Items.Add(@"10 минут");
                cbArchivePeriod.Items.Add(@"15 минут");
                cbArchivePeriod.Items.Add(@"30 минут");
                cbArchivePeriod.Items.Add(@"1 час");
                cbArchivePeriod.Items.Add(@"2 часа");
                cbArchivePeriod.Items.Add(@"3 часа");
                cbArchivePeriod.Items.Add(@"4 часа");
                cbArchivePeriod.Items.Add(@"6 часа");
                cbArchivePeriod.Items.Add(@"8 часов");
                cbArchivePeriod.Items.Add(@"12 часов");
            }

            cbArchivePeriod.SelectedIndex = -1;

            cbSensorPeriod.Items.Add(@"1 секунда");
            cbSensorPeriod.Items.Add(@"5 секунд");
            cbSensorPeriod.Items.Add(@"10 секунд");
            cbSensorPeriod.Items.Add(@"15 секунд");
            cbSensorPeriod.Items.Add(@"30 секунд");
            cbSensorPeriod.Items.Add(@"1 минута");
            cbSensorPeriod.SelectedIndex = -1;

            cbControlTemperatureLimits.Items.Add(@"Отключен");
            cbControlTemperatureLimits.Items.Add(@"Включен");
            cbControlTemperatureLimits.SelectedIndex = -1;
            // The loop adds 121 entries, and index i shows 80 - i degrees; the format +#;-#;+0
            // yields "+80", "-40" and "+0", so index 80 reads "+0 °С".
            for (int i = 80; i >= -40; i--)
            {
                cbMinTemperature.Items.Add($"{i:+#;-#;+0} °С");
                cbMaxTemperature.Items.Add($"{i:+#;-#;+0} °С");
            }
            cbMaxTemperature.SelectedIndex = -1;
            cbMinTemperature.SelectedIndex = -1;

            cbControlHumidityLimits.Items.Add(@"Отключен");
            cbControlHumidityLimits.Items.Add(@"Включен");
            cbControlHumidityLimits.SelectedIndex = -1;
            // 101 entries, and index i shows 100 - i %RH: index 0 is 100 and index 100 is 0.
            for (int i = 100; i >= 0; i--)
            {
                cbMinHumidity.Items.Add($"{i} %RH");
                cbMaxHumidity.Items.Add($"{i} %RH");
            }
            cbMaxHumidity.SelectedIndex = -1;
            cbMinHumidity.SelectedIndex = -1;

            cbControlPressureLimits.Items.Add(@"Отключен");
            cbControlPressureLimits.Items.Add(@"Включен");
            // 81 entries, and index i shows (110 - i) * 10 hPa, from 1100 hPa at index 0 down to
            // 300 hPa at index 80.
            for (int i = 110; i >= 30; i--)
            {
                cbMaxPressure.Items.Add($"{i * 10} hPa");
                cbMinPressure.Items.Add($"{i * 10} hPa");
            }
            cbMaxPressure.SelectedIndex = -1;
            cbMinPressure.SelectedIndex = -1;

            cbCalibrationMode.Items.Add(@"Ручной");
            cbCalibrationMode.Items.Add(@"Автоматический");
            // Automatic calibration, index 1, is preselected.
            cbCalibrationMode.SelectedIndex = 1;

            cbTemperatureCalibration.Items.Add(@"Отключена");
            cbTemperatureCalibration.Items.Add(@"Включена");
            cbHumidityCalibration.Items.Add(@"Отключена");
            cbHumidityCalibration.Items.Add(@"Включена");
            cbTemperatureCalibration.SelectedIndex = -1;
            cbHumidityCalibration.SelectedIndex = -1;

            cbIsColdChain.Items.Add(@"Отключен");
            cbIsColdChain.Items.Add(@"01  +2..+8 °С  (СанПиН 3.3686-21; МУ 3.3.2.2437-09)");
            cbIsColdChain.Items.Add(@"02  +2..+30 °С  (ГФ XV; ОФС 1.1.0010)");
            cbIsColdChain.Items.Add(@"03  +2..+25 °С  (ГФ XV; ОФС 1.1.0010)");
            cbIsColdChain.Items.Add(@"04  +2..+15 °С  (ГФ XV; ОФС 1.1.0010)");
            cbIsColdChain.Items.Add(@"05  +2..+8 °С  (ГФ XV; ОФС 1.1.0010 – холодное место)");
            cbIsColdChain.Items.Add(@"06  +8..+25 °С  (ГФ XV; ОФС 1.1.0010)");
            cbIsColdChain.Items.Add(@"07  +15..+25 °С  (ГФ XV; ОФС 1.1.0010 – комнатная температура)");
            cbIsColdChain.Items.Add(@"08  +8..+15 °С  (ГФ XV; ОФС 1.1.0010 – прохладное место)");
            cbIsColdChain.Items.Add(@"09  -5..-18 °С  (ГФ XV; ОФС 1.1.0010 – морозильная камера)");
            cbIsColdChain.Items.Add(@"10  ниже -18 °С  (СП 3.1.3271-21; ГФ XV; ОФС 1.1.0010 – глубокое замораживание)");
            cbIsColdChain.Items.Add(@"11  Пользовательские настройки");
            // Twelve entries: index 0 turns the cold chain off, indexes 1 to 10 are fixed ranges
            // and index 11 is the user-defined one.
            cbIsColdChain.SelectedIndex = 0;

            cbModes.Items.Add(@"Термогигрометр");
            cbModes.Items.Add(@"Термометр");
            cbModes.Items.Add(@"Термоиндикатор");
            cbModes.SelectedIndex = 0;

            // 25 entries, and index i shows UTC offset 12 - i; the format +0#;-0#;+00 pads to two
            // digits, so index 9 reads "UTC +03:00".
            for (int i = 12; i >= -12; i--)
            {
                cbTimeZone.Items.Add($"UTC {i:+0#;-0#;+00}:00");
            }
            cbTimeZone.SelectedIndex = -1;
            // BaseUtcOffset leaves out daylight saving, and the cast to sbyte drops fractions, so
            // an offset of +5:30 becomes 5.
            timeZone = (sbyte)TimeZoneInfo.Local.BaseUtcOffset.TotalHours;

            // 15 entries, with index 0 as the disabled choice and 24 hours as the last.
            cbSDArchivePeriod.Items.Add(@"Отключен");
            cbSDArchivePeriod.Items.Add(@"1 минута");
            cbSDArchivePeriod.Items.Add(@"2 минуты");
            cbSDArchivePeriod.Items.Add(@"5 минут");
            cbSDArchivePeriod.Items.Add(@"10 минут");
            cbSDArchivePeriod.Items.Add(@"15 минут");
            cbSDArchivePeriod.Items.Add(@"30 минут");
            cbSDArchivePeriod.Items.Add(@"1 час");
            cbSDArchivePeriod.Items.Add(@"2 часа");
            cbSDArchivePeriod.Items.Add(@"3 часа");
            cbSDArchivePeriod.Items.Add(@"4 часа");
            cbSDArchivePeriod.Items.Add(@"6 часа");
            cbSDArchivePeriod.Items.Add(@"8 часов");
            cbSDArchivePeriod.Items.Add(@"12 часов");
            cbSDArchivePeriod.Items.Add(@"24 часа");
            cbSDArchivePeriod.SelectedIndex = -1;

            cbBLE.Items.Add(@"Деактивирован");
            cbBLE.Items.Add(@"Активирован");
            cbBLE.SelectedIndex = -1;

            // The folder and config file names come from the executable's file name, so renaming
            // the executable moves both.
            applicationName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            string startupPath = $@"{Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)}\{applicationName}";
            // CreateDirectory does nothing when the folder already exists. Once the folder is the
            // current directory, relative file paths resolve inside it.
            Directory.CreateDirectory(startupPath);
            Directory.SetCurrentDirectory(startupPath);

            settingFile.Load($@"{Directory.GetCurrentDirectory()}\{applicationName}.config.json");
            // A null Parent takes the calibration tab out of tabControl1, so the tab is shown only
            // when metrology equals 1.
            tabPageCalibration.Parent = settingFile.info.metrology == 1 ? tabControl1 : null;

            packetTransmitTime[0] = new DateTime();
            packetTransmitTime[1] = new DateTime();

            CreateSerialPortList();
            serialPortBaudRates.Add("9600");
            serialPortBaudRates.Add("115200");
            serialPortBaudRates.Add("921600");
            serialPortBaudRateIndex = serialPortBaudRates.Count() - 1;

            foreach (string serialPortBaudRate in serialPortBaudRates)
            {
                var menuItem = new ToolStripMenuItem(serialPortBaudRate);
                // A newly created SerialPort has a baud rate of 9600, so at this point the 9600
                // item is the one checked.
                menuItem.Checked = serialPort.BaudRate == int.Parse(serialPortBaudRate);
                menuItem.Click += baudRateItem_Click;
                скоростьToolStripMenuItem.DropDownItems.Add(menuItem);
            }
            // SerialPort raises DataReceived on a thread-pool thread, not on the UI thread.
            serialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceived);

            foreach (string hostName in settingFile.info.hostNameList)
            {
                var menuItem = new ToolStripMenuItem(hostName);
                // The item that matches the saved hostName is checked.
                menuItem.Checked = settingFile.info.hostName == hostName;
                menuItem.Click += subHostNameItem_Click;
                серверToolStripMenuItem.DropDownItems.Add(menuItem);
            }

            // The send buffer is cleared and selectSourceTime is set before TransmitData starts on
            // its own thread. The thread is not marked as background, so it keeps the process
            // alive while it runs.
            commandList.Clear();
            selectSourceTime = DateTime.Now;
            txThread = new System.Threading.Thread(TransmitData);
            txThread.Start();

            string fileName = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            softwareVersion = this.ProductVersion;
            // The shown software date is the date the running executable was last written.
            softwareDate = new System.IO.FileInfo(fileName).LastWriteTime.Date.ToShortDateString();
            Log_Add("OSVersion", $"{(Environment.Is64BitOperatingSystem ? "x64" : "x86")} {Environment.OSVersion.ToString()}");
            Log_Add("Приложение", applicationName);
            Log_Add("Запуск программы", $"{this.Text}");
            Log_Add("Версия ПО", $"{softwareVersion}");
            Log_Add("Рабочая папка", $"{Directory.GetCurrentDirectory()}");
            Log_Add("Адрес хоста", $"{settingFile.info.hostName}");

            updHostName = settingFile.info.updHostName;
            // Downloads go to a .downloads subfolder of the working directory, and a leftover
            // folder is removed before CheckUpdate runs.
            updPathName = Directory.GetCurrentDirectory() + "\\.downloads";
            // The token comes from GenerateToken(32, true, true, true) and is set before the
            // update check.
            appToken = GenerateToken(32, true, true, true);
            try
            {
                if (Directory.Exists(updPathName))
                {
                    foreach (var file in Directory.GetFiles(updPathName))
                    {
                        File.Delete(file);
                    }
                    // Directory.Delete without the recursive flag throws if subfolders remain. The
                    // empty catch swallows that and any file deletion error, and startup
                    // continues.
                    Directory.Delete(updPathName);
                }
            }
            catch (Exception)
            {
            }
            CheckUpdate();

            // timer1 starts only after all fields, menus and the transmit thread are ready. The
            // Opacity value of 100 is above Form's 0 to 1 range and is clamped to fully opaque.
            timer1.Enabled = true;
            this.Opacity = 100;
        }
    }
}
