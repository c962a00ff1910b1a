/*
 * A fixed dialog showing a header and the product version, reused as one instance: a double-click
 * on the header raises onSetMetrology, and OK or a user close only hides the window.
 */
namespace HumidityTemperatureSensorApp
{
    /// <summary>
    /// Окно "О программе". Двойной щелчок по заголовку включает режим метрологии (вкладка "Калибровка").
    /// Окно создаётся один раз и при закрытии скрывается.
    /// </summary>
    public partial class FormAbout : Form
    {
        public delegate void MethodContainer(object sender, EventArgs e);
        public event MethodContainer onSetMetrology;

        private Label labelHeader;
        private Label labelVersion;
        private Button buttonOk;

        public FormAbout()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelHeader = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelHeader
            // 
            this.labelHeader.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelHeader.Location = new System.Drawing.Point(12, 12);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(376, 50);
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelHeader.DoubleClick += new System.EventHandler(this.labelHeader_DoubleClick);
            // 
            // labelVersion
            // 
            this.labelVersion.Location = new System.Drawing.Point(12, 70);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(376, 40);
            this.labelVersion.Text = $"Версия ПО {Application.ProductVersion}";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(156, 120);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(88, 28);
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormAbout
            // 
            this.ClientSize = new System.Drawing.Size(400, 160);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "О программе";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.ResumeLayout(false);
        }

        public void SetHeader(string text)
        {
            if (labelHeader.Text != text)
                labelHeader.Text = text;
        }

        public void SetPosition(Point location, Size size)
        {
            // Centres the window on the given bounds. For location (100, 50), size 800×600 and a
            // 416×199 window, this gives (100 + 192, 50 + 200) = (292, 250), since 401 / 2 is
            // truncated to 200.
            Location = new Point(location.X + (size.Width - Width) / 2, location.Y + (size.Height - Height) / 2);
        }

        private void labelHeader_DoubleClick(object sender, EventArgs e)
        {
            onSetMetrology?.Invoke(this, e);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close becomes a hide; closes for any other reason go through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
