/*
 * A fixed dialog for a long operation, whose caption, text and progress bar callers set through
 * the public fields. Cancel and a user close both raise onCancel, and hiding is left to that
 * event's handler.
 */
namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Окно хода длительной операции (чтение архива, обработка, отправка, загрузка обновления).
    /// Кнопка "Отмена" и закрытие окна вызывают onCancel. Окно создаётся один раз и при закрытии скрывается.
    /// </summary>
    public partial class FormProgressBar : Form
    {
        public delegate void MethodContainer();
        public event MethodContainer onCancel;

        public Label labelCaption;
        public Label labelText;
        public ProgressBar progressBar1;
        private Button buttonCancel;

        public FormProgressBar()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelCaption = new System.Windows.Forms.Label();
            this.labelText = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCaption
            // 
            this.labelCaption.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelCaption.Location = new System.Drawing.Point(12, 9);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(416, 24);
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(12, 36);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(416, 60);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 100);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(416, 23);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(340, 132);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 28);
            this.buttonCancel.Text = "Отмена";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormProgressBar
            // 
            this.ClientSize = new System.Drawing.Size(440, 170);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProgressBar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.ResumeLayout(false);
        }

        public void SetPosition(Point location, Size size)
        {
            Location = new Point(location.X + (size.Width - Width) / 2, location.Y + (size.Height - Height) / 2);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            onCancel?.Invoke();
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // The close is cancelled but the window is not hidden here, so it stays up until
                // an onCancel handler acts.
                e.Cancel = true;
                onCancel?.Invoke();
            }
        }
    }
}
