/*
 * Holds the state of a desktop client for a temperature, humidity and pressure sensor: connection
 * flags and traffic counters, the latest readings, chart selection, and the controls of the main
 * window. GetConnectedCOMPorts builds a sorted list of serial port names, first from a WMI query
 * of Plug and Play devices and, if anything in that query throws, from SerialPort.GetPortNames.
 * Disconnect clears the connect flag that the connected property reports, refreshes portNames and
 * closes serialPort, logging the port's state afterwards. The remaining properties turn stored
 * values into display numbers or text: typeModel from factoryNumber, sensorVersion from the
 * hardware and software releases, and UnixTime from the device timestamp, the status bits and
 * timeZone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net.Mail;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using HumidityTemperatureSensorApp.Properties;
//iTextSharp
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Kernel.Font;
using iText.IO.Font;
using iText.Layout.Properties;
using System.IO.Ports;
using OfficeOpenXml;
using System.Text.Json.Serialization;

namespace HumidityTemperatureSensorApp
{
    using static Form1;
    using static CommunicationLanguage;

    public partial class Form1 : Form
    {
        public string softwareVersion;
        public string softwareDate;
        public int connectionSource;
        /// <summary>
        /// Starts at -1 rather than the default 0, so it begins with a value of its own instead of
        /// sharing the int default with connectionSource.
        /// </summary>
        public int lastConnectionSource = -1;
        public bool connectionHID;
        public bool connectionSerialPort;
        public bool connection = false;
        public bool connectionPrevious = false;
        /// <summary>
        /// command starts at HTSensor.NONE while lastCommand starts at 0xFF, the largest byte
        /// value. The two fields therefore begin with different values of their own rather than
        /// both sitting at the byte default of 0.
        /// </summary>
        public byte command = HTSensor.NONE;
        public byte lastCommand = 0xFF;
        public byte attempt;
        public bool isTransmitting;
        /// <summary>
        /// Only Disconnect in this code sets the flag, clearing it to false; the connected property
        /// returns it as it stands.
        /// </summary>
        public bool connect = false;
        public bool readTelemetry = false;
        public int readingRegisters = 0;
        public bool readRegisters = false;
        public bool readCalibrationData = false;
        public bool readJournalData = false;
        public int packetReceivedCounter = 0;
        public int packetReceivedErrors = 0;
        public int packetReceivedBytes = 0;
        /// <summary>
        /// Set 100 seconds in the past, so any elapsed-time check against it already sees at least
        /// 100 seconds gone at startup. It uses local time, while packetReceivedTime below uses
        /// UTC. Each must be compared with DateTime.Now or DateTime.UtcNow to match, or the
        /// difference is off by the machine's UTC offset.
        /// </summary>
        public DateTime lastConnectSerialPortTime = DateTime.Now.AddSeconds(-100);
        public DateTime packetReceivedTime = DateTime.UtcNow;
        public DateTime selectSourceTime;
        /// <summary>
        /// -1 lies outside every valid index of a chart point, so both charts start with no point
        /// selected.
        /// </summary>
        private int selectedChart1Point = -1;
        private int selectedChart2Point = -1;
        /// <summary>
        /// Null until a first mouse position is stored for the chart; the nullable type lets "no
        /// position yet" be told apart from the point (0, 0).
        /// </summary>
        private Point? prevPositionChart1 = null;
        private Point? prevPositionChart2 = null;
        private TreeNode previousSelectedNode = null;
        private string updHostName = "updates.example";
        private string updPathName = "/api/file/upload/FILE_ID_PLACEHOLDER.hts";
        private string appToken = "APP_TOKEN_PLACEHOLDER";
        public bool applicationAccess = false;//Доступ разрешен
        private CancellationTokenSource cancelTokenSource;
        public ulong serialNumber;
        public ulong serialNumberPrevious;
        /// <summary>
        /// The digits above the ninth decimal place encode the model; see typeModel below.
        /// </summary>
        public ulong factoryNumber;
        public int unixTimeGmt;
        public float temperature;
        public float humidity;
        public float pressure;
        public byte ignoreLimits;
        public byte percent;
        public float voltage;
        private Thread txThread;
        /// <summary>
        /// Cached result of GetConnectedCOMPorts; Disconnect refreshes it before closing the port.
        /// </summary>
        private string[] portNames;

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem файлToolStripMenuItem;
        private ToolStripMenuItem открытьToolStripMenuItem;
        private ToolStripMenuItem сохранитьToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem выходToolStripMenuItem;
        private ToolStripMenuItem командыToolStripMenuItem;
        private ToolStripMenuItem настройкиToolStripMenuItem;
        private ToolStrip toolStrip1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusSerialPort;
        private Chart chart1;
        private Chart chart2;
        private Panel panel1;
        private TabControl tabControl1;
        private TabPage tabPageTempHum;
        private TabPage tabPageArchive;
        private TabPage tabPageReg;
        private TabPage tabPageCalibration;
        private Label label18;
        private ImageList imageList1;
        /// <summary>
        /// The Timer type is spelled out in full because System.Threading is also imported and
        /// declares its own Timer, so the short name would be ambiguous. A Windows Forms timer
        /// raises Tick on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private Panel panel2;
        private Label label_status_sensor;
        private Label label14;
        private Label label6;
        private Label label2;
        private Label label_sn;
        private Label label1;
        private PictureBox pictureBox1;
        private Panel panel3;
        private ToolStripMenuItem портToolStripMenuItem;
        private ToolStripMenuItem скоростьToolStripMenuItem;
        private ToolStripMenuItem синхронизироватьВремяToolStripMenuItem;
        private ToolStripMenuItem прочитатьАрхивToolStripMenuItem;
        private ToolStripMenuItem прочитатьРегистрыToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem сбросToolStripMenuItem;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolTip toolTip1;
        private TabControl tabControl2;
        private TabPage tabPage5;
        private TextBox tLog;
        private Panel panel4;
        private Splitter splitter1;
        /// <summary>
        /// Fully qualified for the same reason as timer1.
        /// </summary>
        private System.Windows.Forms.Timer timerChart;
        private ToolStripMenuItem прочитатьToolStripMenuItem;
        private ToolStripMenuItem отправитьToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem удалитьToolStripMenuItem;
        private ToolStripButton toolStripButton5;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread, so form controls may be touched
        /// only from its ProgressChanged and RunWorkerCompleted handlers, which are raised on the
        /// thread that started it.
        /// </summary>
        private BackgroundWorker backgroundSendingArchive;
        private BackgroundWorker backgroundReadingArchive;
        private Label labelVersion;
        private Label label25;
        private Panel panelRegGeneral;
        private Label label17;
        private ComboBox cbSensorPeriod;
        private Label label16;
        private ComboBox cbArchivePeriod;
        private Label label27;
        private Panel panelRegTempLimits;
        private Label label29;
        private Label label30;
        private Label label20;
        private ComboBox cbMinTemperature;
        private Label label19;
        private ComboBox cbMaxTemperature;
        private Panel panelRegHumLimits;
        private Label label33;
        private Label label34;
        private Label label22;
        private ComboBox cbMinHumidity;
        private Label label21;
        private ComboBox cbMaxHumidity;
        private Panel panel8;
        private Panel panel9;
        private Label label4;
        private Label label7;
        private Panel panel10;
        private Label label1_temp_8;
        private Label label1_temp_7;
        private Label label1_temp_6;
        private Label label1_temp_5;
        private Label label1_temp_4;
        private Label label1_temp_3;
        private Label label1_temp_2;
        private Label label1_temp_1;
        private Label label1_temp_0;
        private TextBox textBox_temp_8;
        private TextBox textBox_temp_7;
        private TextBox textBox_temp_6;
        private TextBox textBox_temp_5;
        private TextBox textBox_temp_4;
        private TextBox textBox_temp_3;
        private TextBox textBox_temp_2;
        private TextBox textBox_temp_1;
        private TextBox textBox_temp_0;
        private Label label10;
        private Label label13;
        private Panel panel11;
        private Label label15;
        private Label label26;
        private Label label1_hum_8;
        private Label label1_hum_7;
        private Label label1_hum_6;
        private Label label1_hum_5;
        private Label label1_hum_4;
        private Label label1_hum_3;
        private Label label1_hum_2;
        private Label label1_hum_1;
        private Label label1_hum_0;
        private TextBox textBox_hum_8;
        private TextBox textBox_hum_7;
        private TextBox textBox_hum_6;
        private TextBox textBox_hum_5;
        private TextBox textBox_hum_4;
        private TextBox textBox_hum_3;
        private TextBox textBox_hum_2;
        private TextBox textBox_hum_1;
        private TextBox textBox_hum_0;
        private Button buttonResetHumCalibration;
        private Button buttonWriteHumCalibration;
        private Button buttonResetTempCalibration;
        private Button buttonWriteTempCalibration;
        private ToolStripMenuItem прочитатьКалибровочныеКоэффициентыToolStripMenuItem;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton3;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Label label28;
        private ComboBox cbBOR;
        private Panel panel12;
        private Panel panel13;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem серверToolStripMenuItem;
        private ToolStripMenuItem справкаToolStripMenuItem;
        private ToolStripMenuItem техническаяПоддержкаToolStripMenuItem;
        private ToolStripMenuItem проверкаОбновленийToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem оПрограммеToolStripMenuItem1;
        private BackgroundWorker backgroundCheckUpdate;
        private BackgroundWorker backgroundDownload;
        private TabPage tabPageColdChain;
        private Panel panel14;
        private Panel panel16;
        private Label label39;
        private Label label40;
        private Panel panelSelectColdChain;
        private ComboBox cbIsColdChain;
        private Label label43;
        private Label label44;
        private Label label45;
        private ColumnHeader columnHeader11;
        private ToolStripMenuItem холодоваяЦепьToolStripMenuItem;
        private ToolStripMenuItem обработатьДанныеToolStripMenuItem;
        private ColumnHeader columnHeader12;
        private ToolStripMenuItem pDFToolStripMenuItem;
        private Panel panel17;
        private Label label75;
        private Label label76;
        private Panel panel18;
        private Label label72;
        private Label label77;
        private ToolStripMenuItem отложенныйСтартToolStripMenuItem;
        private Panel panel19;
        private Label label56;
        private Label label57;
        private Panel panel20;
        private TreeView treeView1;
        private Label label32;
        private Label label42;
        private Panel panel21;
        private Panel panel22;
        private Label labelRegID;
        private Label label58;
        private Label label59;
        private Label label35;
        private Label labelRegTypeModel;
        private Label labelRegDeviceName;
        private Label label53;
        private Label label54;
        private Label label55;
        private Panel panel23;
        private Label labelRegPend;
        private Label labelRegInterval;
        private Label labelRegIntervalSensor;
        private Label labelRegName;
        private Label label65;
        private Label label67;
        private Label label68;
        private Label label71;
        private Panel panel24;
        private Label labelRegLimits;
        private Label label38;
        private Label labelRegMkt;
        private Label labelRegAvgTemp;
        private Label labelRegMinTemp;
        private Label labelRegMaxTemp;
        private Label labelRegTotal;
        private Label labelRegTime;
        private Label labelRegEndTime;
        private Label labelRegStartTime;
        private Label label52;
        private Label label51;
        private Label label50;
        private Label label49;
        private Label label48;
        private Label label47;
        private Label label46;
        private Label label31;
        private Panel panelRegLimits;
        private Label labelRegTempInterval8;
        private Label labelRegLimit8;
        private Label labelRegTempInterval7;
        private Label labelRegLimit7;
        private Label labelRegTempInterval6;
        private Label labelRegLimit6;
        private Label labelRegTempInterval5;
        private Label labelRegLimit5;
        private Label labelRegTempInterval4;
        private Label labelRegTempInterval3;
        private Label labelRegLimit4;
        private Label labelRegLimit3;
        private Label labelRegTempInterval2;
        private Label labelRegTempInterval1;
        private Label labelRegLimit2;
        private Label labelRegLimit1;
        private Panel panel26;
        private ImageList imageList2;
        private Splitter splitter2;
        private ToolStripMenuItem прочитатьToolStripMenuItem1;
        private Label labelRegResult;
        private Label label61;
        private ToolStripButton toolStripButton4;
        private Panel panel27;
        private Panel panel28;
        private Label labelRegHumInterval3;
        private Label label60;
        private Label labelRegHumInterval2;
        private Label label63;
        private Label labelRegHumInterval1;
        private Label labelRegAvgHum;
        private Label labelRegMinHum;
        private Label labelRegMaxHum;
        private Label labelRegTotal2;
        private Label labelRegTime2;
        private Label label80;
        private Label label81;
        private Label label82;
        private Label label83;
        private Label label84;
        private Label label85;
        private Label label88;
        private Label label89;
        private Label labelRegHumInterval13;
        private Label label98;
        private Label labelRegHumInterval12;
        private Label label100;
        private Label labelRegHumInterval11;
        private Label label69;
        private Label labelRegHumInterval10;
        private Label label73;
        private Label labelRegHumInterval9;
        private Label labelRegHumInterval8;
        private Label labelRegHumInterval7;
        private Label labelRegHumInterval6;
        private Label labelRegHumInterval5;
        private Label labelRegHumInterval4;
        private Label label91;
        private Label label92;
        private Label label93;
        private Label label94;
        private Label label95;
        private Label label96;
        private ToolStripMenuItem отключитьToolStripMenuItem;
        private Button button1;
        private Label labelRegCreateTime;
        private Panel panel25;
        private Panel panelChart;
        private Label label90;
        private Label label97;
        private Label label37;
        private Label labelModel;
        private Label label64;
        private Label labelRegTempIntervalPercent8;
        private Label labelRegTempIntervalPercent7;
        private Label labelRegTempIntervalPercent6;
        private Label labelRegTempIntervalPercent5;
        private Label labelRegTempIntervalPercent4;
        private Label labelRegTempIntervalPercent3;
        private Label labelRegTempIntervalPercent2;
        private Label labelRegTempIntervalPercent1;
        private Label labelRegHumIntervalPercent13;
        private Label labelRegHumIntervalPercent12;
        private Label labelRegHumIntervalPercent11;
        private Label labelRegHumIntervalPercent10;
        private Label labelRegHumIntervalPercent9;
        private Label labelRegHumIntervalPercent8;
        private Label labelRegHumIntervalPercent7;
        private Label labelRegHumIntervalPercent6;
        private Label labelRegHumIntervalPercent5;
        private Label labelRegHumIntervalPercent4;
        private Label labelRegHumIntervalPercent3;
        private Label labelRegHumIntervalPercent2;
        private Label labelRegHumIntervalPercent1;
        private Label labelRegTempIntervalStatus8;
        private Label labelRegTempIntervalStatus7;
        private Label labelRegTempIntervalStatus6;
        private Label labelRegTempIntervalStatus5;
        private Label labelRegTempIntervalStatus4;
        private Label labelRegTempIntervalStatus3;
        private Label labelRegTempIntervalStatus2;
        private Label labelRegTempIntervalStatus1;
        private Label labelRegTempIntervalResult8;
        private Label labelRegTempIntervalResult7;
        private Label labelRegTempIntervalResult6;
        private Label labelRegTempIntervalResult5;
        private Label labelRegTempIntervalResult4;
        private Label labelRegTempIntervalResult3;
        private Label labelRegTempIntervalResult2;
        private Label labelRegTempIntervalResult1;
        private Label labelRegResultAlarm;
        private ToolTip toolTip2;
        private ToolStripMenuItem графикToolStripMenuItem;
        private ToolStripMenuItem сохранитьToolStripMenuItem1;
        private Panel panel15;
        private Panel panel29;
        private Label label62;
        private Label label66;
        private ListView listView2;
        private Panel panel30;
        private Label label74;
        private Label label78;
        private Label label70;
        private ToolStripMenuItem резервнаяКопияАрхиваToolStripMenuItem;
        private ToolStripMenuItem отчётToolStripMenuItem;
        private ToolStripMenuItem резервнуюКопиюАрхиваToolStripMenuItem;
        private ToolStripMenuItem отчётХолодовойЦепиToolStripMenuItem;
        private BackgroundWorker backgroundProcessingArchive;
        private ToolStripMenuItem инспекционнаяМеткаToolStripMenuItem;
        private Label labelRegInsp;
        private Label label86;
        private Label label79;
        private ComboBox cbIsLocked;
        private Label label87;
        private ComboBox cbControlTemperatureLimits;
        private Label label99;
        private ComboBox cbControlHumidityLimits;
        private Label label101;
        private ColumnHeader columnHeader2;
        private ImageList imageList3;
        private Label labelRegLimit9;
        private Label labelRegTempInterval9;
        private Label labelRegTempIntervalPercent9;
        private Label labelRegTempIntervalStatus9;
        private Label labelRegTempIntervalResult9;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private Label label_split_pressure;
        private Panel panelRegPressLimits;
        private Label label105;
        private ComboBox cbControlPressureLimits;
        private Label label107;
        private ComboBox cbMinPressure;
        private Label label108;
        private ComboBox cbMaxPressure;
        private Label label109;
        private Label label24;
        private Panel panelInfoPressure;
        private Label label_title_pressure;
        private Label label_pressure;
        private Panel panelInfoBattery;
        private Label label_voltage;
        private Label label102;
        private Label label103;
        private Panel panelInfoDateTime;
        private Label label_datetime;
        private Label label11;
        private Label label9;
        private Panel panelInfoHumidity;
        private Label label_humidity;
        private Label label8;
        private Label label3;
        private Panel panelInfoTemperature;
        private Label label_temperature;
        private Label label5;
        private Label label23;
        private BackgroundWorker backgroundAuthorization;
        private TabPage tabPagePressure;
        private TabPage tabPageOptions;
        private Panel panel5;
        private Panel panel32;
        private CheckBox cbIndication4;
        private CheckBox cbIndication3;
        private CheckBox cbIndication2;
        private CheckBox cbIndication1;
        private Label label125;
        private CheckBox cbIndication8;
        private CheckBox cbIndication7;
        private CheckBox cbIndication6;
        private CheckBox cbIndication5;
        private Panel panel6;
        private CheckBox cbColdChain8;
        private CheckBox cbColdChain7;
        private CheckBox cbColdChain6;
        private CheckBox cbColdChain5;
        private CheckBox cbColdChain1;
        private Label label104;
        private CheckBox cbColdChain13;
        private CheckBox cbColdChain12;
        private CheckBox cbColdChain11;
        private CheckBox cbColdChain10;
        private CheckBox cbColdChain9;
        private Panel panel31;
        private CheckBox cbAbout2;
        private CheckBox cbAbout1;
        private Label label110;
        private Panel panel7;
        private CheckBox cbJournal1;
        private Label label106;
        private ImageList imageList4;
        private CheckBox cbIndication11;
        private CheckBox cbIndication10;
        private CheckBox cbIndication9;
        private CheckBox cbIndication14;
        private CheckBox cbIndication13;
        private CheckBox cbIndication12;
        private Panel panel33;
        private Label label111;
        private Label label112;
        private ComboBox cbModes;
        private Label label113;
        private ComboBox cbSDArchivePeriod;
        private Label label114;
        private ComboBox cbTimeZone;
        private ToolStripStatusLabel statusDebug;
        private ToolStripMenuItem отчётExcelToolStripMenuItem;
        private ToolStripMenuItem отчётExcelToolStripMenuItem1;
        private Label label115;
        private Label label118;
        private Label label117;
        private Label label116;
        private Label label119;
        private ComboBox cbBLE;
        private Label label_status_pressure;
        private Label label_coldChain;
        private Label label_status_humidity;
        private Label label_status_temperature;
        private Label label_status_heater;
        private Label label120;
        private ComboBox cbTemperatureCalibration;
        private Label label12;
        private ComboBox cbHumidityCalibration;
        private Label label121;
        private ComboBox cbCalibrationMode;
        private CheckBox cbJournal4;
        private CheckBox cbJournal3;
        private CheckBox cbJournal2;

        /// <summary>
        /// Static and reads no instance state, so it can be called before a connection exists.
        /// Every failure inside the WMI part, including a device whose Caption has no closing
        /// parenthesis, drops to the fallback, so the method returns a list unless
        /// SerialPort.GetPortNames itself throws.
        /// </summary>
        public static string[] GetConnectedCOMPorts()
        {
            // Filled by the WMI loop; the fallback replaces it wholesale rather than adding to it.
            List<string> comPortNames = new List<string>();

            try
            {
                using ManagementObjectSearcher comPortSearcher
                  = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Name LIKE '%(COM%'");
                using ManagementObjectCollection comPortItems = comPortSearcher.Get();

                // Each item is a Plug and Play device whose Name contains "(COM"; the LIKE
                // pattern's % wildcards allow any text on either side.
                foreach (ManagementObject item in comPortItems)
                {
                    // If Caption is null, ToString throws; the catch then discards the names
                    // gathered so far and uses the fallback list instead.
                    string deviceName = item["Caption"].ToString();
                    // The query filtered on Name, so Caption is checked again before it is sliced.
                    if (deviceName.Contains("(COM"))
                    {
                        // The +1 skips the opening parenthesis so the result begins at "COM". For
                        // a caption ending in "(COM3)", the slice starts at the C.
                        int startIndex = deviceName.IndexOf("(COM") + 1;
                        // The search starts after the opening parenthesis so it finds the matching
                        // closing one. If none exists, endIndex is -1, the length passed to
                        // Substring is negative, and the resulting exception sends control to the
                        // fallback.
                        int endIndex = deviceName.IndexOf(")", startIndex);

                        // Takes the text between the parentheses, e.g. "COM3" from "... (COM3)".
                        // Any text after "COM" is kept, such as "COM3 ABC" from "(COM3 ABC)".
                        comPortNames.Add(deviceName.Substring(startIndex, endIndex - startIndex));
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the WMI query, such as a missing or failing management
                // service, lands here. The port list then comes straight from
                // SerialPort.GetPortNames.
                comPortNames = SerialPort.GetPortNames().ToList();
            }

            // Duplicates are removed because the WMI list and the fallback can both report the
            // same port more than once. Sorting is by string, not by port number, so "COM10"
            // comes before "COM2".
            return comPortNames.Distinct().OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// Integer division of the factory number by one billion keeps only its leading digits:
        /// factoryNumber 2000000123 gives 2, and any value below 1000000000 gives 0. The result of
        /// the ulong division is cast to int without a range check.
        /// </summary>
        public int typeModel
        {
            get
            {
                return (int)(factoryNumber / 1000000000);
            }
        }

        /// <summary>
        /// The flag is cleared before anything that can throw, so connected reports false even when
        /// refreshing the port list or closing the port fails. All exceptions are swallowed. If
        /// GetConnectedCOMPorts throws, the port is neither closed nor logged. If Close throws,
        /// portNames is already refreshed but nothing is logged.
        /// </summary>
        public void Disconnect()
        {
            connect = false;
            try
            {
                // Refreshed before the port is closed, so the list reflects the devices present at
                // disconnect time.
                portNames = GetConnectedCOMPorts();
                serialPort.Close();
                // Logged after Close, so IsOpen normally reads false and the entry shows the port
                // name, baud rate and "Закрыт". The entry is skipped entirely when Close throws.
                Log_Add(string.Format("Порт {0}:", serialPort.PortName),
                    string.Format("{0} - {1}", serialPort.BaudRate, serialPort.IsOpen ? "Открыт" : "Закрыт"));
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Read-only view of the connect field, so code outside the form can test the state without
        /// being able to change it.
        /// </summary>
        public bool connected
        {
            get
            {
                return connect;
            }
        }


        /// <summary>
        /// Gives "hardware / software", e.g. "2.1 / 1.05", with the hardware release first. If
        /// either release is empty, the result is a single "-", so a partly known version is never
        /// shown.
        /// </summary>
        public string sensorVersion
        {
            get
            {
                if(swVersion.Release != string.Empty && hwVersion.Release != string.Empty)
                    return string.Format("{0} / {1}", hwVersion.Release, swVersion.Release);
                else 
                    return "-";
            }
        }

        /// <summary>
        /// Formats the sensor's time for display in the configured zone. A positive device
        /// timestamp is formatted directly. Without one, the result is "-" while the
        /// not-synchronised status bit is set, and otherwise the PC's current UTC time shifted by
        /// the same offset.
        /// </summary>
        public string UnixTime
        {
            get
            {
                // timeZone is a whole number of hours; for example, 3 gives an offset of +03:00.
                // No minutes are carried, so half-hour zones cannot be expressed here.
                TimeSpan timeOffset = new TimeSpan(timeZone, 0, 0);
                // Zero or a negative value counts as "no timestamp received" and falls through to
                // the status check.
                if (unixTimeGmt > 0)
                    return UTCToString(unixTimeGmt, timeOffset);
                else
                {
                    // status is a bit field: only the NOT_SYNCHRO bit is tested, and every other
                    // bit is ignored for this choice.
                    if ((status & (uint)STATUS.NOT_SYNCHRO) != 0)
                        return "-";
                    else
                        return TimeToString(DateTimeOffset.UtcNow, timeOffset);
                }
            }
        }

    }
}
