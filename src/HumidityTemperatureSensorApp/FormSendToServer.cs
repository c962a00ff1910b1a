/*
 * A fixed dialog where the caller fills the summary labels and the from/to pickers, with three
 * record filters that start checked. Send hides the window before raising onSending with this form
 * as sender, and a user close only hides it.
 */
namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Окно отправки архива на сервер: сводка архива, период и отбор записей.
    /// Кнопка "Отправить" вызывает onSending. Окно создаётся один раз и при закрытии скрывается.
    /// </summary>
    public partial class FormSendToServer : Form
    {
        public delegate void MethodContainer(object sender, EventArgs e);
        public event MethodContainer onSending;

        public Label labelTotal;
        public Label labelPeriod;
        public Label labelOver;
        public Label labelError;
        public Label labelColdChainCount;
        public DateTimePicker dateTimePickerFrom;
        public DateTimePicker dateTimePickerTo;
        public CheckBox cbFSendAll;
        public CheckBox cbSendOver;
        public CheckBox cbSendError;
        private Button buttonSend;

        public FormSendToServer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captions sit in rows 28 pixels apart from y = 12. The five value labels share the first
        /// five rows, and the pickers at y 152 and 180 line up with the sixth and seventh captions
        /// (12 + 5·28, 12 + 6·28).
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTotal = new System.Windows.Forms.Label();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.labelOver = new System.Windows.Forms.Label();
            this.labelError = new System.Windows.Forms.Label();
            this.labelColdChainCount = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.cbFSendAll = new System.Windows.Forms.CheckBox();
            this.cbSendOver = new System.Windows.Forms.CheckBox();
            this.cbSendError = new System.Windows.Forms.CheckBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            string[] captions = { "Всего записей:", "Период:", "Вне пределов:", "Ошибок:", "Холодовых цепей:", "С:", "По:" };
            for (int i = 0; i < captions.Length; i++)
            {
                this.Controls.Add(new Label { Text = captions[i], Location = new System.Drawing.Point(12, 12 + i * 28), Size = new System.Drawing.Size(140, 24) });
            }
            // 
            // labelTotal, labelPeriod, labelOver, labelError, labelColdChainCount
            // 
            Label[] values = { this.labelTotal, this.labelPeriod, this.labelOver, this.labelError, this.labelColdChainCount };
            for (int i = 0; i < values.Length; i++)
            {
                values[i].Location = new System.Drawing.Point(160, 12 + i * 28);
                values[i].Size = new System.Drawing.Size(300, 24);
                values[i].Text = "-";
            }
            this.labelTotal.Name = "labelTotal";
            this.labelPeriod.Name = "labelPeriod";
            this.labelOver.Name = "labelOver";
            this.labelError.Name = "labelError";
            this.labelColdChainCount.Name = "labelColdChainCount";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(160, 152);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(200, 23);
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(160, 180);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(200, 23);
            // 
            // cbFSendAll
            // 
            this.cbFSendAll.Checked = true;
            this.cbFSendAll.Location = new System.Drawing.Point(12, 216);
            this.cbFSendAll.Name = "cbFSendAll";
            this.cbFSendAll.Size = new System.Drawing.Size(450, 24);
            this.cbFSendAll.Text = "Все записи за период";
            // 
            // cbSendOver
            // 
            this.cbSendOver.Checked = true;
            this.cbSendOver.Location = new System.Drawing.Point(12, 242);
            this.cbSendOver.Name = "cbSendOver";
            this.cbSendOver.Size = new System.Drawing.Size(450, 24);
            this.cbSendOver.Text = "Записи вне пределов";
            // 
            // cbSendError
            // 
            this.cbSendError.Checked = true;
            this.cbSendError.Location = new System.Drawing.Point(12, 268);
            this.cbSendError.Name = "cbSendError";
            this.cbSendError.Size = new System.Drawing.Size(450, 24);
            this.cbSendError.Text = "Записи с ошибками";
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(352, 300);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(110, 28);
            this.buttonSend.Text = "Отправить";
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // FormSendToServer
            // 
            this.ClientSize = new System.Drawing.Size(474, 340);
            this.Controls.AddRange(values);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Controls.Add(this.dateTimePickerTo);
            this.Controls.Add(this.cbFSendAll);
            this.Controls.Add(this.cbSendOver);
            this.Controls.Add(this.cbSendError);
            this.Controls.Add(this.buttonSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSendToServer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Отправка архива на сервер";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.ResumeLayout(false);
        }

        public void SetPosition(Point location, Size size)
        {
            Location = new Point(location.X + (size.Width - Width) / 2, location.Y + (size.Height - Height) / 2);
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            Hide();
            onSending?.Invoke(this, e);
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
