namespace HumidityTemperatureSensorApp;

public partial class Form1 : System.Windows.Forms.Form
{
    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
        this.menuStrip1 = new System.Windows.Forms.MenuStrip();
        this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.открытьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.резервнаяКопияАрхиваToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.отчётToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.отчётExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.сохранитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.резервнуюКопиюАрхиваToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.отчётХолодовойЦепиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.отчётExcelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
        this.выходToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.командыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.синхронизироватьВремяToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.прочитатьАрхивToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.прочитатьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.отправитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
        this.удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.прочитатьРегистрыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.прочитатьКалибровочныеКоэффициентыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.холодоваяЦепьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.обработатьДанныеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.отложенныйСтартToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.прочитатьToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.отключитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.инспекционнаяМеткаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
        this.сбросToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.графикToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.сохранитьToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.настройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.портToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.скоростьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
        this.серверToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.техническаяПоддержкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.проверкаОбновленийToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
        this.оПрограммеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
        this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
        this.statusStrip1 = new System.Windows.Forms.StatusStrip();
        this.statusSerialPort = new System.Windows.Forms.ToolStripStatusLabel();
        this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
        this.statusDebug = new System.Windows.Forms.ToolStripStatusLabel();
        this.panel1 = new System.Windows.Forms.Panel();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPageTempHum = new System.Windows.Forms.TabPage();
        this.tabPageArchive = new System.Windows.Forms.TabPage();
        this.panel8 = new System.Windows.Forms.Panel();
        this.listView1 = new System.Windows.Forms.ListView();
        this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.tabPageColdChain = new System.Windows.Forms.TabPage();
        this.splitter2 = new System.Windows.Forms.Splitter();
        this.panel26 = new System.Windows.Forms.Panel();
        this.panel14 = new System.Windows.Forms.Panel();
        this.panel27 = new System.Windows.Forms.Panel();
        this.panel28 = new System.Windows.Forms.Panel();
        this.labelRegHumIntervalPercent13 = new System.Windows.Forms.Label();
        this.labelRegHumIntervalPercent12 = new System.Windows.Forms.Label();
        this.labelRegHumIntervalPercent11 = new System.Windows.Forms.Label();
        this.labelRegHumIntervalPercent10 = new System.Windows.Forms.Label();
        this.labelRegHumIntervalPercent9 = new System.Windows.Forms.Label();
        this.labelRegHumIntervalPercent8 = new System.Windows.Forms.Label();
        this.labelRegHumIntervalPercent7 = new System.Windows.Forms.Label();
        this.labelRegHumIntervalPercent6 = new System.Windows.Forms.Label();
        this.labelRegHumIntervalPercent5 = new System.Windows.Forms.Label();
        this.labelRegHumIntervalPercent4 = new System.Windows.Forms.Label();
        this.labelRegHumIntervalPercent3 = new System.Windows.Forms.Label();
        this.labelRegHumIntervalPercent2 = new System.Windows.Forms.Label();
        this.labelRegHumIntervalPercent1 = new System.Windows.Forms.Label();
        this.labelRegHumInterval13 = new System.Windows.Forms.Label();
        this.label98 = new System.Windows.Forms.Label();
        this.labelRegHumInterval12 = new System.Windows.Forms.Label();
        this.label100 = new System.Windows.Forms.Label();
        this.labelRegHumInterval11 = new System.Windows.Forms.Label();
        this.label69 = new System.Windows.Forms.Label();
        this.labelRegHumInterval10 = new System.Windows.Forms.Label();
        this.label73 = new System.Windows.Forms.Label();
        this.labelRegHumInterval9 = new System.Windows.Forms.Label();
        this.labelRegHumInterval8 = new System.Windows.Forms.Label();
        this.labelRegHumInterval7 = new System.Windows.Forms.Label();
        this.labelRegHumInterval6 = new System.Windows.Forms.Label();
        this.labelRegHumInterval5 = new System.Windows.Forms.Label();
        this.labelRegHumInterval4 = new System.Windows.Forms.Label();
        this.label91 = new System.Windows.Forms.Label();
        this.label92 = new System.Windows.Forms.Label();
        this.label93 = new System.Windows.Forms.Label();
        this.label94 = new System.Windows.Forms.Label();
        this.label95 = new System.Windows.Forms.Label();
        this.label96 = new System.Windows.Forms.Label();
        this.labelRegHumInterval3 = new System.Windows.Forms.Label();
        this.label60 = new System.Windows.Forms.Label();
        this.labelRegHumInterval2 = new System.Windows.Forms.Label();
        this.label63 = new System.Windows.Forms.Label();
        this.labelRegHumInterval1 = new System.Windows.Forms.Label();
        this.labelRegAvgHum = new System.Windows.Forms.Label();
        this.labelRegMinHum = new System.Windows.Forms.Label();
        this.labelRegMaxHum = new System.Windows.Forms.Label();
        this.labelRegTotal2 = new System.Windows.Forms.Label();
        this.labelRegTime2 = new System.Windows.Forms.Label();
        this.label80 = new System.Windows.Forms.Label();
        this.label81 = new System.Windows.Forms.Label();
        this.label82 = new System.Windows.Forms.Label();
        this.label83 = new System.Windows.Forms.Label();
        this.label84 = new System.Windows.Forms.Label();
        this.label85 = new System.Windows.Forms.Label();
        this.label88 = new System.Windows.Forms.Label();
        this.label89 = new System.Windows.Forms.Label();
        this.panel15 = new System.Windows.Forms.Panel();
        this.panel29 = new System.Windows.Forms.Panel();
        this.listView2 = new System.Windows.Forms.ListView();
        this.panel30 = new System.Windows.Forms.Panel();
        this.label74 = new System.Windows.Forms.Label();
        this.label78 = new System.Windows.Forms.Label();
        this.label70 = new System.Windows.Forms.Label();
        this.label62 = new System.Windows.Forms.Label();
        this.label66 = new System.Windows.Forms.Label();
        this.panel25 = new System.Windows.Forms.Panel();
        this.panelChart = new System.Windows.Forms.Panel();
        this.label90 = new System.Windows.Forms.Label();
        this.label97 = new System.Windows.Forms.Label();
        this.panel17 = new System.Windows.Forms.Panel();
        this.panelRegLimits = new System.Windows.Forms.Panel();
        this.labelRegTempIntervalResult9 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalResult8 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalResult7 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalResult6 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalResult5 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalResult4 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalResult3 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalResult2 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalResult1 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalStatus9 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalStatus8 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalStatus7 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalStatus6 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalStatus5 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalStatus4 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalStatus3 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalStatus2 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalStatus1 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalPercent9 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalPercent8 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalPercent7 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalPercent6 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalPercent5 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalPercent4 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalPercent3 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalPercent2 = new System.Windows.Forms.Label();
        this.labelRegTempIntervalPercent1 = new System.Windows.Forms.Label();
        this.labelRegTempInterval9 = new System.Windows.Forms.Label();
        this.labelRegTempInterval8 = new System.Windows.Forms.Label();
        this.labelRegLimit9 = new System.Windows.Forms.Label();
        this.labelRegLimit8 = new System.Windows.Forms.Label();
        this.labelRegTempInterval7 = new System.Windows.Forms.Label();
        this.labelRegLimit7 = new System.Windows.Forms.Label();
        this.labelRegTempInterval6 = new System.Windows.Forms.Label();
        this.labelRegLimit6 = new System.Windows.Forms.Label();
        this.labelRegTempInterval5 = new System.Windows.Forms.Label();
        this.labelRegLimit5 = new System.Windows.Forms.Label();
        this.labelRegTempInterval4 = new System.Windows.Forms.Label();
        this.labelRegTempInterval3 = new System.Windows.Forms.Label();
        this.labelRegLimit4 = new System.Windows.Forms.Label();
        this.labelRegLimit3 = new System.Windows.Forms.Label();
        this.labelRegTempInterval2 = new System.Windows.Forms.Label();
        this.labelRegTempInterval1 = new System.Windows.Forms.Label();
        this.labelRegLimit2 = new System.Windows.Forms.Label();
        this.labelRegLimit1 = new System.Windows.Forms.Label();
        this.label76 = new System.Windows.Forms.Label();
        this.label75 = new System.Windows.Forms.Label();
        this.panel16 = new System.Windows.Forms.Panel();
        this.panel24 = new System.Windows.Forms.Panel();
        this.labelRegInsp = new System.Windows.Forms.Label();
        this.label86 = new System.Windows.Forms.Label();
        this.labelRegResultAlarm = new System.Windows.Forms.Label();
        this.labelRegResult = new System.Windows.Forms.Label();
        this.label61 = new System.Windows.Forms.Label();
        this.labelRegLimits = new System.Windows.Forms.Label();
        this.label38 = new System.Windows.Forms.Label();
        this.labelRegMkt = new System.Windows.Forms.Label();
        this.labelRegAvgTemp = new System.Windows.Forms.Label();
        this.labelRegMinTemp = new System.Windows.Forms.Label();
        this.labelRegMaxTemp = new System.Windows.Forms.Label();
        this.labelRegTotal = new System.Windows.Forms.Label();
        this.labelRegTime = new System.Windows.Forms.Label();
        this.labelRegEndTime = new System.Windows.Forms.Label();
        this.labelRegStartTime = new System.Windows.Forms.Label();
        this.label52 = new System.Windows.Forms.Label();
        this.label51 = new System.Windows.Forms.Label();
        this.label50 = new System.Windows.Forms.Label();
        this.label49 = new System.Windows.Forms.Label();
        this.label48 = new System.Windows.Forms.Label();
        this.label47 = new System.Windows.Forms.Label();
        this.label46 = new System.Windows.Forms.Label();
        this.label31 = new System.Windows.Forms.Label();
        this.label40 = new System.Windows.Forms.Label();
        this.label39 = new System.Windows.Forms.Label();
        this.panel18 = new System.Windows.Forms.Panel();
        this.panel23 = new System.Windows.Forms.Panel();
        this.labelRegPend = new System.Windows.Forms.Label();
        this.labelRegInterval = new System.Windows.Forms.Label();
        this.labelRegIntervalSensor = new System.Windows.Forms.Label();
        this.labelRegName = new System.Windows.Forms.Label();
        this.label65 = new System.Windows.Forms.Label();
        this.label67 = new System.Windows.Forms.Label();
        this.label68 = new System.Windows.Forms.Label();
        this.label71 = new System.Windows.Forms.Label();
        this.label77 = new System.Windows.Forms.Label();
        this.label72 = new System.Windows.Forms.Label();
        this.panel19 = new System.Windows.Forms.Panel();
        this.panel22 = new System.Windows.Forms.Panel();
        this.button1 = new System.Windows.Forms.Button();
        this.labelRegCreateTime = new System.Windows.Forms.Label();
        this.labelRegID = new System.Windows.Forms.Label();
        this.label58 = new System.Windows.Forms.Label();
        this.label59 = new System.Windows.Forms.Label();
        this.label35 = new System.Windows.Forms.Label();
        this.labelRegTypeModel = new System.Windows.Forms.Label();
        this.labelRegDeviceName = new System.Windows.Forms.Label();
        this.label53 = new System.Windows.Forms.Label();
        this.label54 = new System.Windows.Forms.Label();
        this.label55 = new System.Windows.Forms.Label();
        this.label57 = new System.Windows.Forms.Label();
        this.label56 = new System.Windows.Forms.Label();
        this.panel20 = new System.Windows.Forms.Panel();
        this.panel21 = new System.Windows.Forms.Panel();
        this.treeView1 = new System.Windows.Forms.TreeView();
        this.imageList2 = new System.Windows.Forms.ImageList(this.components);
        this.label32 = new System.Windows.Forms.Label();
        this.label42 = new System.Windows.Forms.Label();
        this.panelSelectColdChain = new System.Windows.Forms.Panel();
        this.cbIsColdChain = new System.Windows.Forms.ComboBox();
        this.label43 = new System.Windows.Forms.Label();
        this.label44 = new System.Windows.Forms.Label();
        this.label45 = new System.Windows.Forms.Label();
        this.tabPageReg = new System.Windows.Forms.TabPage();
        this.panel12 = new System.Windows.Forms.Panel();
        this.panelRegPressLimits = new System.Windows.Forms.Panel();
        this.label105 = new System.Windows.Forms.Label();
        this.cbControlPressureLimits = new System.Windows.Forms.ComboBox();
        this.label107 = new System.Windows.Forms.Label();
        this.cbMinPressure = new System.Windows.Forms.ComboBox();
        this.label108 = new System.Windows.Forms.Label();
        this.cbMaxPressure = new System.Windows.Forms.ComboBox();
        this.label109 = new System.Windows.Forms.Label();
        this.label24 = new System.Windows.Forms.Label();
        this.panelRegHumLimits = new System.Windows.Forms.Panel();
        this.label99 = new System.Windows.Forms.Label();
        this.cbControlHumidityLimits = new System.Windows.Forms.ComboBox();
        this.label22 = new System.Windows.Forms.Label();
        this.cbMinHumidity = new System.Windows.Forms.ComboBox();
        this.label21 = new System.Windows.Forms.Label();
        this.cbMaxHumidity = new System.Windows.Forms.ComboBox();
        this.label33 = new System.Windows.Forms.Label();
        this.label34 = new System.Windows.Forms.Label();
        this.panelRegTempLimits = new System.Windows.Forms.Panel();
        this.label87 = new System.Windows.Forms.Label();
        this.cbControlTemperatureLimits = new System.Windows.Forms.ComboBox();
        this.label20 = new System.Windows.Forms.Label();
        this.cbMinTemperature = new System.Windows.Forms.ComboBox();
        this.label19 = new System.Windows.Forms.Label();
        this.cbMaxTemperature = new System.Windows.Forms.ComboBox();
        this.label29 = new System.Windows.Forms.Label();
        this.label30 = new System.Windows.Forms.Label();
        this.panelRegGeneral = new System.Windows.Forms.Panel();
        this.label79 = new System.Windows.Forms.Label();
        this.cbIsLocked = new System.Windows.Forms.ComboBox();
        this.label28 = new System.Windows.Forms.Label();
        this.cbBOR = new System.Windows.Forms.ComboBox();
        this.label27 = new System.Windows.Forms.Label();
        this.label17 = new System.Windows.Forms.Label();
        this.cbSensorPeriod = new System.Windows.Forms.ComboBox();
        this.label16 = new System.Windows.Forms.Label();
        this.cbArchivePeriod = new System.Windows.Forms.ComboBox();
        this.tabPagePressure = new System.Windows.Forms.TabPage();
        this.tabPageCalibration = new System.Windows.Forms.TabPage();
        this.panel13 = new System.Windows.Forms.Panel();
        this.panel11 = new System.Windows.Forms.Panel();
        this.buttonResetHumCalibration = new System.Windows.Forms.Button();
        this.buttonWriteHumCalibration = new System.Windows.Forms.Button();
        this.label1_hum_8 = new System.Windows.Forms.Label();
        this.label1_hum_7 = new System.Windows.Forms.Label();
        this.label1_hum_6 = new System.Windows.Forms.Label();
        this.label1_hum_5 = new System.Windows.Forms.Label();
        this.label1_hum_4 = new System.Windows.Forms.Label();
        this.label1_hum_3 = new System.Windows.Forms.Label();
        this.label1_hum_2 = new System.Windows.Forms.Label();
        this.label1_hum_1 = new System.Windows.Forms.Label();
        this.label1_hum_0 = new System.Windows.Forms.Label();
        this.textBox_hum_8 = new System.Windows.Forms.TextBox();
        this.textBox_hum_7 = new System.Windows.Forms.TextBox();
        this.textBox_hum_6 = new System.Windows.Forms.TextBox();
        this.textBox_hum_5 = new System.Windows.Forms.TextBox();
        this.textBox_hum_4 = new System.Windows.Forms.TextBox();
        this.textBox_hum_3 = new System.Windows.Forms.TextBox();
        this.textBox_hum_2 = new System.Windows.Forms.TextBox();
        this.textBox_hum_1 = new System.Windows.Forms.TextBox();
        this.textBox_hum_0 = new System.Windows.Forms.TextBox();
        this.label15 = new System.Windows.Forms.Label();
        this.label26 = new System.Windows.Forms.Label();
        this.panel10 = new System.Windows.Forms.Panel();
        this.buttonResetTempCalibration = new System.Windows.Forms.Button();
        this.buttonWriteTempCalibration = new System.Windows.Forms.Button();
        this.label1_temp_8 = new System.Windows.Forms.Label();
        this.label1_temp_7 = new System.Windows.Forms.Label();
        this.label1_temp_6 = new System.Windows.Forms.Label();
        this.label1_temp_5 = new System.Windows.Forms.Label();
        this.label1_temp_4 = new System.Windows.Forms.Label();
        this.label1_temp_3 = new System.Windows.Forms.Label();
        this.label1_temp_2 = new System.Windows.Forms.Label();
        this.label1_temp_1 = new System.Windows.Forms.Label();
        this.label1_temp_0 = new System.Windows.Forms.Label();
        this.textBox_temp_8 = new System.Windows.Forms.TextBox();
        this.textBox_temp_7 = new System.Windows.Forms.TextBox();
        this.textBox_temp_6 = new System.Windows.Forms.TextBox();
        this.textBox_temp_5 = new System.Windows.Forms.TextBox();
        this.textBox_temp_4 = new System.Windows.Forms.TextBox();
        this.textBox_temp_3 = new System.Windows.Forms.TextBox();
        this.textBox_temp_2 = new System.Windows.Forms.TextBox();
        this.textBox_temp_1 = new System.Windows.Forms.TextBox();
        this.textBox_temp_0 = new System.Windows.Forms.TextBox();
        this.label10 = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.panel9 = new System.Windows.Forms.Panel();
        this.label121 = new System.Windows.Forms.Label();
        this.cbCalibrationMode = new System.Windows.Forms.ComboBox();
        this.label12 = new System.Windows.Forms.Label();
        this.cbHumidityCalibration = new System.Windows.Forms.ComboBox();
        this.label120 = new System.Windows.Forms.Label();
        this.cbTemperatureCalibration = new System.Windows.Forms.ComboBox();
        this.label4 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.tabPageOptions = new System.Windows.Forms.TabPage();
        this.panel5 = new System.Windows.Forms.Panel();
        this.panel31 = new System.Windows.Forms.Panel();
        this.cbAbout2 = new System.Windows.Forms.CheckBox();
        this.cbAbout1 = new System.Windows.Forms.CheckBox();
        this.label110 = new System.Windows.Forms.Label();
        this.label118 = new System.Windows.Forms.Label();
        this.panel7 = new System.Windows.Forms.Panel();
        this.cbJournal4 = new System.Windows.Forms.CheckBox();
        this.cbJournal3 = new System.Windows.Forms.CheckBox();
        this.cbJournal2 = new System.Windows.Forms.CheckBox();
        this.cbJournal1 = new System.Windows.Forms.CheckBox();
        this.label106 = new System.Windows.Forms.Label();
        this.label117 = new System.Windows.Forms.Label();
        this.panel6 = new System.Windows.Forms.Panel();
        this.cbColdChain13 = new System.Windows.Forms.CheckBox();
        this.cbColdChain12 = new System.Windows.Forms.CheckBox();
        this.cbColdChain11 = new System.Windows.Forms.CheckBox();
        this.cbColdChain10 = new System.Windows.Forms.CheckBox();
        this.cbColdChain9 = new System.Windows.Forms.CheckBox();
        this.cbColdChain8 = new System.Windows.Forms.CheckBox();
        this.cbColdChain7 = new System.Windows.Forms.CheckBox();
        this.cbColdChain6 = new System.Windows.Forms.CheckBox();
        this.cbColdChain5 = new System.Windows.Forms.CheckBox();
        this.cbColdChain1 = new System.Windows.Forms.CheckBox();
        this.label104 = new System.Windows.Forms.Label();
        this.label116 = new System.Windows.Forms.Label();
        this.panel32 = new System.Windows.Forms.Panel();
        this.cbIndication14 = new System.Windows.Forms.CheckBox();
        this.cbIndication13 = new System.Windows.Forms.CheckBox();
        this.cbIndication12 = new System.Windows.Forms.CheckBox();
        this.cbIndication11 = new System.Windows.Forms.CheckBox();
        this.cbIndication10 = new System.Windows.Forms.CheckBox();
        this.cbIndication9 = new System.Windows.Forms.CheckBox();
        this.cbIndication8 = new System.Windows.Forms.CheckBox();
        this.cbIndication7 = new System.Windows.Forms.CheckBox();
        this.cbIndication6 = new System.Windows.Forms.CheckBox();
        this.cbIndication5 = new System.Windows.Forms.CheckBox();
        this.cbIndication4 = new System.Windows.Forms.CheckBox();
        this.cbIndication3 = new System.Windows.Forms.CheckBox();
        this.cbIndication2 = new System.Windows.Forms.CheckBox();
        this.cbIndication1 = new System.Windows.Forms.CheckBox();
        this.label125 = new System.Windows.Forms.Label();
        this.label115 = new System.Windows.Forms.Label();
        this.panel33 = new System.Windows.Forms.Panel();
        this.label119 = new System.Windows.Forms.Label();
        this.cbBLE = new System.Windows.Forms.ComboBox();
        this.label114 = new System.Windows.Forms.Label();
        this.cbTimeZone = new System.Windows.Forms.ComboBox();
        this.label113 = new System.Windows.Forms.Label();
        this.cbSDArchivePeriod = new System.Windows.Forms.ComboBox();
        this.label112 = new System.Windows.Forms.Label();
        this.cbModes = new System.Windows.Forms.ComboBox();
        this.label111 = new System.Windows.Forms.Label();
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.splitter1 = new System.Windows.Forms.Splitter();
        this.tabControl2 = new System.Windows.Forms.TabControl();
        this.tabPage5 = new System.Windows.Forms.TabPage();
        this.panel4 = new System.Windows.Forms.Panel();
        this.tLog = new System.Windows.Forms.TextBox();
        this.panel2 = new System.Windows.Forms.Panel();
        this.panelInfoBattery = new System.Windows.Forms.Panel();
        this.label_voltage = new System.Windows.Forms.Label();
        this.label102 = new System.Windows.Forms.Label();
        this.label103 = new System.Windows.Forms.Label();
        this.label101 = new System.Windows.Forms.Label();
        this.label_status_pressure = new System.Windows.Forms.Label();
        this.label_coldChain = new System.Windows.Forms.Label();
        this.label_status_humidity = new System.Windows.Forms.Label();
        this.label_status_temperature = new System.Windows.Forms.Label();
        this.label_status_heater = new System.Windows.Forms.Label();
        this.label_status_sensor = new System.Windows.Forms.Label();
        this.label14 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.panelInfoDateTime = new System.Windows.Forms.Panel();
        this.label_datetime = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.panelInfoPressure = new System.Windows.Forms.Panel();
        this.label_pressure = new System.Windows.Forms.Label();
        this.label_title_pressure = new System.Windows.Forms.Label();
        this.label_split_pressure = new System.Windows.Forms.Label();
        this.panelInfoHumidity = new System.Windows.Forms.Panel();
        this.label_humidity = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.panelInfoTemperature = new System.Windows.Forms.Panel();
        this.label_temperature = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.label23 = new System.Windows.Forms.Label();
        this.labelVersion = new System.Windows.Forms.Label();
        this.label25 = new System.Windows.Forms.Label();
        this.label37 = new System.Windows.Forms.Label();
        this.labelModel = new System.Windows.Forms.Label();
        this.label64 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label_sn = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.panel3 = new System.Windows.Forms.Panel();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.label18 = new System.Windows.Forms.Label();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.timerChart = new System.Windows.Forms.Timer(this.components);
        this.backgroundSendingArchive = new System.ComponentModel.BackgroundWorker();
        this.backgroundReadingArchive = new System.ComponentModel.BackgroundWorker();
        this.backgroundCheckUpdate = new System.ComponentModel.BackgroundWorker();
        this.backgroundDownload = new System.ComponentModel.BackgroundWorker();
        this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
        this.backgroundProcessingArchive = new System.ComponentModel.BackgroundWorker();
        this.imageList3 = new System.Windows.Forms.ImageList(this.components);
        this.backgroundAuthorization = new System.ComponentModel.BackgroundWorker();
        this.imageList4 = new System.Windows.Forms.ImageList(this.components);
        this.menuStrip1.SuspendLayout();
        this.toolStrip1.SuspendLayout();
        this.statusStrip1.SuspendLayout();
        this.panel1.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.tabPageArchive.SuspendLayout();
        this.panel8.SuspendLayout();
        this.tabPageColdChain.SuspendLayout();
        this.panel26.SuspendLayout();
        this.panel14.SuspendLayout();
        this.panel27.SuspendLayout();
        this.panel28.SuspendLayout();
        this.panel15.SuspendLayout();
        this.panel29.SuspendLayout();
        this.panel30.SuspendLayout();
        this.panel25.SuspendLayout();
        this.panel17.SuspendLayout();
        this.panelRegLimits.SuspendLayout();
        this.panel16.SuspendLayout();
        this.panel24.SuspendLayout();
        this.panel18.SuspendLayout();
        this.panel23.SuspendLayout();
        this.panel19.SuspendLayout();
        this.panel22.SuspendLayout();
        this.panel20.SuspendLayout();
        this.panel21.SuspendLayout();
        this.panelSelectColdChain.SuspendLayout();
        this.tabPageReg.SuspendLayout();
        this.panel12.SuspendLayout();
        this.panelRegPressLimits.SuspendLayout();
        this.panelRegHumLimits.SuspendLayout();
        this.panelRegTempLimits.SuspendLayout();
        this.panelRegGeneral.SuspendLayout();
        this.tabPageCalibration.SuspendLayout();
        this.panel13.SuspendLayout();
        this.panel11.SuspendLayout();
        this.panel10.SuspendLayout();
        this.panel9.SuspendLayout();
        this.tabPageOptions.SuspendLayout();
        this.panel5.SuspendLayout();
        this.panel31.SuspendLayout();
        this.panel7.SuspendLayout();
        this.panel6.SuspendLayout();
        this.panel32.SuspendLayout();
        this.panel33.SuspendLayout();
        this.tabControl2.SuspendLayout();
        this.tabPage5.SuspendLayout();
        this.panel4.SuspendLayout();
        this.panel2.SuspendLayout();
        this.panelInfoBattery.SuspendLayout();
        this.panelInfoDateTime.SuspendLayout();
        this.panelInfoPressure.SuspendLayout();
        this.panelInfoHumidity.SuspendLayout();
        this.panelInfoTemperature.SuspendLayout();
        this.panel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // menuStrip1
        // 
        this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.командыToolStripMenuItem,
            this.настройкиToolStripMenuItem,
            this.справкаToolStripMenuItem});
        this.menuStrip1.Location = new System.Drawing.Point(0, 0);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.Size = new System.Drawing.Size(1463, 24);
        this.menuStrip1.TabIndex = 0;
        this.menuStrip1.Text = "menuStrip1";
        // 
        // файлToolStripMenuItem
        // 
        this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.открытьToolStripMenuItem,
            this.сохранитьToolStripMenuItem,
            this.toolStripMenuItem1,
            this.выходToolStripMenuItem});
        this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
        this.файлToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
        this.файлToolStripMenuItem.Text = "Файл";
        // 
        // открытьToolStripMenuItem
        // 
        this.открытьToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.резервнаяКопияАрхиваToolStripMenuItem,
            this.отчётToolStripMenuItem,
            this.отчётExcelToolStripMenuItem});
        this.открытьToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("открытьToolStripMenuItem.Image")));
        this.открытьToolStripMenuItem.Name = "открытьToolStripMenuItem";
        this.открытьToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
        this.открытьToolStripMenuItem.Text = "Открыть";
        this.открытьToolStripMenuItem.Click += new System.EventHandler(this.открытьToolStripMenuItem_Click);
        // 
        // резервнаяКопияАрхиваToolStripMenuItem
        // 
        this.резервнаяКопияАрхиваToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("резервнаяКопияАрхиваToolStripMenuItem.Image")));
        this.резервнаяКопияАрхиваToolStripMenuItem.Name = "резервнаяКопияАрхиваToolStripMenuItem";
        this.резервнаяКопияАрхиваToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
        this.резервнаяКопияАрхиваToolStripMenuItem.Text = "Резервная копия архива";
        this.резервнаяКопияАрхиваToolStripMenuItem.Click += new System.EventHandler(this.резервнаяКопияАрхиваToolStripMenuItem_Click);
        // 
        // отчётToolStripMenuItem
        // 
        this.отчётToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("отчётToolStripMenuItem.Image")));
        this.отчётToolStripMenuItem.Name = "отчётToolStripMenuItem";
        this.отчётToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
        this.отчётToolStripMenuItem.Text = "Отчёт холодовой цепи";
        this.отчётToolStripMenuItem.Click += new System.EventHandler(this.отчётToolStripMenuItem_Click);
        // 
        // отчётExcelToolStripMenuItem
        // 
        this.отчётExcelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("отчётExcelToolStripMenuItem.Image")));
        this.отчётExcelToolStripMenuItem.Name = "отчётExcelToolStripMenuItem";
        this.отчётExcelToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
        this.отчётExcelToolStripMenuItem.Text = "Отчёт Excel";
        this.отчётExcelToolStripMenuItem.Click += new System.EventHandler(this.отчётExcelToolStripMenuItem_Click);
        // 
        // сохранитьToolStripMenuItem
        // 
        this.сохранитьToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.резервнуюКопиюАрхиваToolStripMenuItem,
            this.отчётХолодовойЦепиToolStripMenuItem,
            this.отчётExcelToolStripMenuItem1});
        this.сохранитьToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("сохранитьToolStripMenuItem.Image")));
        this.сохранитьToolStripMenuItem.Name = "сохранитьToolStripMenuItem";
        this.сохранитьToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
        this.сохранитьToolStripMenuItem.Text = "Сохранить";
        this.сохранитьToolStripMenuItem.Click += new System.EventHandler(this.сохранитьToolStripMenuItem_Click);
        // 
        // резервнуюКопиюАрхиваToolStripMenuItem
        // 
        this.резервнуюКопиюАрхиваToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("резервнуюКопиюАрхиваToolStripMenuItem.Image")));
        this.резервнуюКопиюАрхиваToolStripMenuItem.Name = "резервнуюКопиюАрхиваToolStripMenuItem";
        this.резервнуюКопиюАрхиваToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
        this.резервнуюКопиюАрхиваToolStripMenuItem.Text = "Резервную копию архива";
        this.резервнуюКопиюАрхиваToolStripMenuItem.Click += new System.EventHandler(this.резервнуюКопиюАрхиваToolStripMenuItem_Click);
        // 
        // отчётХолодовойЦепиToolStripMenuItem
        // 
        this.отчётХолодовойЦепиToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("отчётХолодовойЦепиToolStripMenuItem.Image")));
        this.отчётХолодовойЦепиToolStripMenuItem.Name = "отчётХолодовойЦепиToolStripMenuItem";
        this.отчётХолодовойЦепиToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
        this.отчётХолодовойЦепиToolStripMenuItem.Text = "Отчёт холодовой цепи";
        this.отчётХолодовойЦепиToolStripMenuItem.Click += new System.EventHandler(this.отчётХолодовойЦепиToolStripMenuItem_Click);
        // 
        // отчётExcelToolStripMenuItem1
        // 
        this.отчётExcelToolStripMenuItem1.Image = global::HumidityTemperatureSensorApp.Properties.Resources.xlsx1616;
        this.отчётExcelToolStripMenuItem1.Name = "отчётExcelToolStripMenuItem1";
        this.отчётExcelToolStripMenuItem1.Size = new System.Drawing.Size(215, 22);
        this.отчётExcelToolStripMenuItem1.Text = "Отчёт Excel";
        this.отчётExcelToolStripMenuItem1.Click += new System.EventHandler(this.отчётExcelToolStripMenuItem1_Click);
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        this.toolStripMenuItem1.Size = new System.Drawing.Size(130, 6);
        // 
        // выходToolStripMenuItem
        // 
        this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
        this.выходToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
        this.выходToolStripMenuItem.Text = "Выход";
        this.выходToolStripMenuItem.Click += new System.EventHandler(this.выходToolStripMenuItem_Click);
        // 
        // командыToolStripMenuItem
        // 
        this.командыToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.синхронизироватьВремяToolStripMenuItem,
            this.прочитатьАрхивToolStripMenuItem,
            this.прочитатьРегистрыToolStripMenuItem,
            this.прочитатьКалибровочныеКоэффициентыToolStripMenuItem,
            this.холодоваяЦепьToolStripMenuItem,
            this.toolStripMenuItem2,
            this.сбросToolStripMenuItem,
            this.графикToolStripMenuItem});
        this.командыToolStripMenuItem.Name = "командыToolStripMenuItem";
        this.командыToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
        this.командыToolStripMenuItem.Text = "Команды";
        // 
        // синхронизироватьВремяToolStripMenuItem
        // 
        this.синхронизироватьВремяToolStripMenuItem.Name = "синхронизироватьВремяToolStripMenuItem";
        this.синхронизироватьВремяToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
        this.синхронизироватьВремяToolStripMenuItem.Text = "Синхронизировать время";
        this.синхронизироватьВремяToolStripMenuItem.Click += new System.EventHandler(this.синхронизироватьВремяToolStripMenuItem_Click);
        // 
        // прочитатьАрхивToolStripMenuItem
        // 
        this.прочитатьАрхивToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.прочитатьToolStripMenuItem,
            this.отправитьToolStripMenuItem,
            this.toolStripMenuItem3,
            this.удалитьToolStripMenuItem});
        this.прочитатьАрхивToolStripMenuItem.Name = "прочитатьАрхивToolStripMenuItem";
        this.прочитатьАрхивToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
        this.прочитатьАрхивToolStripMenuItem.Text = "Архив";
        // 
        // прочитатьToolStripMenuItem
        // 
        this.прочитатьToolStripMenuItem.Name = "прочитатьToolStripMenuItem";
        this.прочитатьToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
        this.прочитатьToolStripMenuItem.Text = "Выгрузить";
        this.прочитатьToolStripMenuItem.Click += new System.EventHandler(this.прочитатьToolStripMenuItem_Click);
        // 
        // отправитьToolStripMenuItem
        // 
        this.отправитьToolStripMenuItem.Name = "отправитьToolStripMenuItem";
        this.отправитьToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
        this.отправитьToolStripMenuItem.Text = "Отправить на сервер";
        this.отправитьToolStripMenuItem.Click += new System.EventHandler(this.отправитьToolStripMenuItem_Click);
        // 
        // toolStripMenuItem3
        // 
        this.toolStripMenuItem3.Name = "toolStripMenuItem3";
        this.toolStripMenuItem3.Size = new System.Drawing.Size(186, 6);
        // 
        // удалитьToolStripMenuItem
        // 
        this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
        this.удалитьToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
        this.удалитьToolStripMenuItem.Text = "Удалить";
        this.удалитьToolStripMenuItem.Click += new System.EventHandler(this.удалитьToolStripMenuItem_Click);
        // 
        // прочитатьРегистрыToolStripMenuItem
        // 
        this.прочитатьРегистрыToolStripMenuItem.Name = "прочитатьРегистрыToolStripMenuItem";
        this.прочитатьРегистрыToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
        this.прочитатьРегистрыToolStripMenuItem.Text = "Прочитать регистры";
        this.прочитатьРегистрыToolStripMenuItem.Click += new System.EventHandler(this.прочитатьРегистрыToolStripMenuItem_Click);
        // 
        // прочитатьКалибровочныеКоэффициентыToolStripMenuItem
        // 
        this.прочитатьКалибровочныеКоэффициентыToolStripMenuItem.Name = "прочитатьКалибровочныеКоэффициентыToolStripMenuItem";
        this.прочитатьКалибровочныеКоэффициентыToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
        this.прочитатьКалибровочныеКоэффициентыToolStripMenuItem.Text = "Прочитать калибровочные коэффициенты";
        this.прочитатьКалибровочныеКоэффициентыToolStripMenuItem.Click += new System.EventHandler(this.прочитатьКалибровочныеКоэффициентыToolStripMenuItem_Click);
        // 
        // холодоваяЦепьToolStripMenuItem
        // 
        this.холодоваяЦепьToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.обработатьДанныеToolStripMenuItem,
            this.pDFToolStripMenuItem,
            this.отложенныйСтартToolStripMenuItem,
            this.прочитатьToolStripMenuItem1,
            this.отключитьToolStripMenuItem,
            this.инспекционнаяМеткаToolStripMenuItem});
        this.холодоваяЦепьToolStripMenuItem.Name = "холодоваяЦепьToolStripMenuItem";
        this.холодоваяЦепьToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
        this.холодоваяЦепьToolStripMenuItem.Text = "Холодовая цепь";
        // 
        // обработатьДанныеToolStripMenuItem
        // 
        this.обработатьДанныеToolStripMenuItem.Name = "обработатьДанныеToolStripMenuItem";
        this.обработатьДанныеToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
        this.обработатьДанныеToolStripMenuItem.Text = "Обработать данные";
        this.обработатьДанныеToolStripMenuItem.Click += new System.EventHandler(this.обработатьДанныеToolStripMenuItem_Click);
        // 
        // pDFToolStripMenuItem
        // 
        this.pDFToolStripMenuItem.Name = "pDFToolStripMenuItem";
        this.pDFToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
        this.pDFToolStripMenuItem.Text = "PDF";
        this.pDFToolStripMenuItem.Click += new System.EventHandler(this.pDFToolStripMenuItem_Click);
        // 
        // отложенныйСтартToolStripMenuItem
        // 
        this.отложенныйСтартToolStripMenuItem.Name = "отложенныйСтартToolStripMenuItem";
        this.отложенныйСтартToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
        this.отложенныйСтартToolStripMenuItem.Text = "Отложенный старт";
        this.отложенныйСтартToolStripMenuItem.Click += new System.EventHandler(this.отложенныйСтартToolStripMenuItem_Click);
        // 
        // прочитатьToolStripMenuItem1
        // 
        this.прочитатьToolStripMenuItem1.Name = "прочитатьToolStripMenuItem1";
        this.прочитатьToolStripMenuItem1.Size = new System.Drawing.Size(285, 22);
        this.прочитатьToolStripMenuItem1.Text = "Выгрузить архив и отобразить данные";
        this.прочитатьToolStripMenuItem1.Click += new System.EventHandler(this.прочитатьToolStripMenuItem1_Click);
        // 
        // отключитьToolStripMenuItem
        // 
        this.отключитьToolStripMenuItem.Name = "отключитьToolStripMenuItem";
        this.отключитьToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
        this.отключитьToolStripMenuItem.Text = "Отключить режим";
        this.отключитьToolStripMenuItem.Click += new System.EventHandler(this.отключитьToolStripMenuItem_Click);
        // 
        // инспекционнаяМеткаToolStripMenuItem
        // 
        this.инспекционнаяМеткаToolStripMenuItem.Name = "инспекционнаяМеткаToolStripMenuItem";
        this.инспекционнаяМеткаToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
        this.инспекционнаяМеткаToolStripMenuItem.Text = "Инспекционная метка";
        this.инспекционнаяМеткаToolStripMenuItem.Click += new System.EventHandler(this.инспекционнаяМеткаToolStripMenuItem_Click);
        // 
        // toolStripMenuItem2
        // 
        this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        this.toolStripMenuItem2.Size = new System.Drawing.Size(310, 6);
        // 
        // сбросToolStripMenuItem
        // 
        this.сбросToolStripMenuItem.Name = "сбросToolStripMenuItem";
        this.сбросToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
        this.сбросToolStripMenuItem.Text = "Сброс";
        this.сбросToolStripMenuItem.Click += new System.EventHandler(this.сбросToolStripMenuItem_Click);
        // 
        // графикToolStripMenuItem
        // 
        this.графикToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.сохранитьToolStripMenuItem1});
        this.графикToolStripMenuItem.Name = "графикToolStripMenuItem";
        this.графикToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
        this.графикToolStripMenuItem.Text = "График";
        // 
        // сохранитьToolStripMenuItem1
        // 
        this.сохранитьToolStripMenuItem1.Name = "сохранитьToolStripMenuItem1";
        this.сохранитьToolStripMenuItem1.Size = new System.Drawing.Size(133, 22);
        this.сохранитьToolStripMenuItem1.Text = "Сохранить";
        this.сохранитьToolStripMenuItem1.Click += new System.EventHandler(this.сохранитьToolStripMenuItem1_Click);
        // 
        // настройкиToolStripMenuItem
        // 
        this.настройкиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.портToolStripMenuItem,
            this.скоростьToolStripMenuItem,
            this.toolStripMenuItem4,
            this.серверToolStripMenuItem});
        this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
        this.настройкиToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
        this.настройкиToolStripMenuItem.Text = "Настройки";
        this.настройкиToolStripMenuItem.Click += new System.EventHandler(this.настройкиToolStripMenuItem_Click);
        // 
        // портToolStripMenuItem
        // 
        this.портToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("портToolStripMenuItem.Image")));
        this.портToolStripMenuItem.Name = "портToolStripMenuItem";
        this.портToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
        this.портToolStripMenuItem.Text = "Порт";
        // 
        // скоростьToolStripMenuItem
        // 
        this.скоростьToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("скоростьToolStripMenuItem.Image")));
        this.скоростьToolStripMenuItem.Name = "скоростьToolStripMenuItem";
        this.скоростьToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
        this.скоростьToolStripMenuItem.Text = "Скорость";
        // 
        // toolStripMenuItem4
        // 
        this.toolStripMenuItem4.Name = "toolStripMenuItem4";
        this.toolStripMenuItem4.Size = new System.Drawing.Size(123, 6);
        // 
        // серверToolStripMenuItem
        // 
        this.серверToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("серверToolStripMenuItem.Image")));
        this.серверToolStripMenuItem.Name = "серверToolStripMenuItem";
        this.серверToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
        this.серверToolStripMenuItem.Text = "Сервер";
        // 
        // справкаToolStripMenuItem
        // 
        this.справкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.техническаяПоддержкаToolStripMenuItem,
            this.проверкаОбновленийToolStripMenuItem,
            this.toolStripMenuItem5,
            this.оПрограммеToolStripMenuItem1});
        this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
        this.справкаToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
        this.справкаToolStripMenuItem.Text = "Справка";
        // 
        // техническаяПоддержкаToolStripMenuItem
        // 
        this.техническаяПоддержкаToolStripMenuItem.Name = "техническаяПоддержкаToolStripMenuItem";
        this.техническаяПоддержкаToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
        this.техническаяПоддержкаToolStripMenuItem.Text = "Техническая поддержка";
        this.техническаяПоддержкаToolStripMenuItem.Click += new System.EventHandler(this.техническаяПоддержкаToolStripMenuItem_Click);
        // 
        // проверкаОбновленийToolStripMenuItem
        // 
        this.проверкаОбновленийToolStripMenuItem.Name = "проверкаОбновленийToolStripMenuItem";
        this.проверкаОбновленийToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
        this.проверкаОбновленийToolStripMenuItem.Text = "Проверка обновлений";
        this.проверкаОбновленийToolStripMenuItem.Click += new System.EventHandler(this.проверкаОбновленийToolStripMenuItem_Click);
        // 
        // toolStripMenuItem5
        // 
        this.toolStripMenuItem5.Name = "toolStripMenuItem5";
        this.toolStripMenuItem5.Size = new System.Drawing.Size(203, 6);
        // 
        // оПрограммеToolStripMenuItem1
        // 
        this.оПрограммеToolStripMenuItem1.Name = "оПрограммеToolStripMenuItem1";
        this.оПрограммеToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
        this.оПрограммеToolStripMenuItem1.Text = "О программе";
        this.оПрограммеToolStripMenuItem1.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem_Click);
        // 
        // toolStrip1
        // 
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.toolStripButton2,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripSeparator2,
            this.toolStripButton3});
        this.toolStrip1.Location = new System.Drawing.Point(0, 24);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new System.Drawing.Size(1463, 25);
        this.toolStrip1.TabIndex = 1;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // toolStripButton1
        // 
        this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
        this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton1.Name = "toolStripButton1";
        this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
        this.toolStripButton1.Text = "Обновить";
        this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_1);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripButton2
        // 
        this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
        this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton2.Name = "toolStripButton2";
        this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
        this.toolStripButton2.Text = "Выгрузить архив и отобразить данные \"Холодовой цепи\"";
        this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
        // 
        // toolStripButton4
        // 
        this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
        this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton4.Name = "toolStripButton4";
        this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
        this.toolStripButton4.Text = "Выгрузить архив и отобразить данные \"Холодовой цепи\"";
        this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
        // 
        // toolStripButton5
        // 
        this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
        this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton5.Name = "toolStripButton5";
        this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
        this.toolStripButton5.Text = "Отправить архив на сервер";
        this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripButton3
        // 
        this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
        this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton3.Name = "toolStripButton3";
        this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
        this.toolStripButton3.Text = "Синхронизация времени";
        this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
        // 
        // statusStrip1
        // 
        this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusSerialPort,
            this.toolStripStatusLabel1,
            this.statusDebug});
        this.statusStrip1.Location = new System.Drawing.Point(0, 1040);
        this.statusStrip1.Name = "statusStrip1";
        this.statusStrip1.Size = new System.Drawing.Size(1463, 22);
        this.statusStrip1.TabIndex = 2;
        this.statusStrip1.Text = "statusStrip1";
        // 
        // statusSerialPort
        // 
        this.statusSerialPort.Name = "statusSerialPort";
        InitializeComponentPages();
        InitializeComponentColdChainResults();
        InitializeComponentColdChainTrip();
        InitializeComponentSettingsPages();
        InitializeComponentOptionsAndInfo();
        InitializeComponentInfoPanel();
    }

    #endregion
}
