/*
 * Lays out the top of an information column (a zoomed picture, a caption, a large serial-number
 * label and a one-pixel rule beneath them), then configures timers, background workers, a tooltip,
 * two image lists and the form's own window properties. Event handlers are attached to each
 * component here, so the behaviour lives in the named handler methods. The last block resumes
 * layout on every container and lays out the form once. Every field it touches must already be
 * constructed before the method runs, or the first assignment to it throws a
 * NullReferenceException.
 */
namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void InitializeComponentInfoPanel()
        {
            // The resource manager is keyed to the Form1 type, so GetObject calls below read the
            // form's embedded resources by name: both image-list streams and the window icon.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));


            
            // The Y value is 191 + 3 = 194, which equals label_sn's top (120) plus its height
            // (74). This places the label directly under the serial number. Its 1-pixel height
            // makes it a thin horizontal rule rather than text.
            label2.Location = new System.Drawing.Point(10, 191 + 3);
            label2.Margin = new System.Windows.Forms.Padding(5);
            label2.Name = "label2";
            label2.Padding = new System.Windows.Forms.Padding(1);
            label2.Size = new System.Drawing.Size(280, 1);
            label2.TabIndex = 3;
            //
            // label_sn
            //
            label_sn.Dock = System.Windows.Forms.DockStyle.Top;
            // GraphicsUnit.Point sizes this font in points. The form's own font further down is in
            // pixels, so the two sizes are not directly comparable.
            label_sn.Font = new System.Drawing.Font("Segoe UI Semibold", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            // FromArgb with three arguments builds an opaque colour (alpha 255) from red 19, green
            // 91 and blue 181.
            label_sn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(91)))), ((int)(((byte)(181)))));
            label_sn.Location = new System.Drawing.Point(10, 120);
            label_sn.Margin = new System.Windows.Forms.Padding(5);
            label_sn.Name = "label_sn";
            label_sn.Size = new System.Drawing.Size(280, 74);
            label_sn.TabIndex = 2;
            // "-" is what the label shows until code replaces the text with a value. MiddleRight
            // keeps that value right-aligned and vertically centred within the 74-pixel height.
            label_sn.Text = "-";
            label_sn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label1
            //
            label1.Dock = System.Windows.Forms.DockStyle.Top;
            // panel3, label1 and label_sn are all docked Top, and their Y positions show the
            // stack: panel3 at 0 (103 tall), label1 at 103 (17 tall), label_sn at 120. Changing
            // one height shifts everything below it.
            label1.Location = new System.Drawing.Point(10, 103);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(280, 17);
            label1.TabIndex = 1;
            label1.Text = "Серийный номер датчика";
            //
            // panel3
            //
            panel3.Controls.Add(pictureBox1);
            panel3.Dock = System.Windows.Forms.DockStyle.Top;
            panel3.Location = new System.Drawing.Point(10, 0);
            panel3.Name = "panel3";
            // The top padding of 10 and bottom padding of 15 shrink the area the filled picture
            // box gets. 103 − 10 − 15 = 78, which matches pictureBox1's height and its Y of 10.
            panel3.Padding = new System.Windows.Forms.Padding(0, 10, 0, 15);
            panel3.Size = new System.Drawing.Size(280, 103);
            panel3.TabIndex = 18;
            //
            // pictureBox1
            //
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            pictureBox1.Location = new System.Drawing.Point(0, 10);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(280, 78);
            // Zoom scales the image to fit the 280×78 area while keeping its aspect ratio, so any
            // image shape can be used without distortion.
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            //
            // label18
            //
            label18.Location = new System.Drawing.Point(0, 0);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(100, 23);
            label18.TabIndex = 0;

            // timer1 gets a one-second interval but is not enabled here, so it does not tick until
            // it is started.
            timer1.Interval = 1000;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            //
            // timerChart
            //
            timerChart.Enabled = true;
            timerChart.Interval = 1000;
            timerChart.Tick += new System.EventHandler(timerChart_Tick);
            //
            // backgroundSendingArchive
            //
            backgroundSendingArchive.WorkerReportsProgress = true;
            backgroundSendingArchive.WorkerSupportsCancellation = true;
            // Each worker is wired with three handlers: DoWork does the work off the UI thread.
            // ProgressChanged and RunWorkerCompleted are raised back on the thread that started
            // the worker, which is where UI updates belong.
            backgroundSendingArchive.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundSendingArchive_DoWork);
            backgroundSendingArchive.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundSendingArchive_ProgressChanged);
            backgroundSendingArchive.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundSendingArchive_RunWorkerCompleted);
            //
            // backgroundReadingArchive
            //
            backgroundReadingArchive.WorkerReportsProgress = true;
            backgroundReadingArchive.WorkerSupportsCancellation = true;
            backgroundReadingArchive.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundReadingArchive_DoWork);
            backgroundReadingArchive.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundReadingArchive_ProgressChanged);
            backgroundReadingArchive.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundReadingArchive_RunWorkerCompleted);
            //
            // backgroundCheckUpdate
            //
            backgroundCheckUpdate.WorkerReportsProgress = true;
            backgroundCheckUpdate.WorkerSupportsCancellation = true;
            backgroundCheckUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundCheckUpdate_DoWork);
            backgroundCheckUpdate.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundCheckUpdate_ProgressChanged);
            backgroundCheckUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundCheckUpdate_RunWorkerCompleted);
            //
            // backgroundDownload
            //
            backgroundDownload.WorkerReportsProgress = true;
            backgroundDownload.WorkerSupportsCancellation = true;
            backgroundDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundDownload_DoWork);
            backgroundDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundDownload_ProgressChanged);
            backgroundDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundDownload_RunWorkerCompleted);
            //
            // toolTip2
            //
            toolTip2.AutoPopDelay = 60000;
            toolTip2.BackColor = System.Drawing.Color.Red;
            toolTip2.InitialDelay = 500;
            toolTip2.ReshowDelay = 1000;
            toolTip2.ShowAlways = true;
            toolTip2.UseAnimation = false;
            toolTip2.UseFading = false;
            //
            // backgroundProcessingArchive
            //
            backgroundProcessingArchive.WorkerReportsProgress = true;
            backgroundProcessingArchive.WorkerSupportsCancellation = true;
            backgroundProcessingArchive.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundProcessingArchive_DoWork);
            backgroundProcessingArchive.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundProcessingArchive_ProgressChanged);
            backgroundProcessingArchive.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundProcessingArchive_RunWorkerCompleted);
            //
            // imageList3
            //
            imageList3.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            imageList3.TransparentColor = System.Drawing.Color.Transparent;
            // SetKeyName attaches string keys to images by index, so code can fetch an image by
            // key instead of by position. These keys must stay in step with the images stored in
            // the resource stream.
            imageList3.Images.SetKeyName(0, "644m_small.png");
            imageList3.Images.SetKeyName(1, "644m3_small.png");
            imageList3.Images.SetKeyName(2, "644m3_small.png");
            imageList3.Images.SetKeyName(3, "679m_small.png");
            imageList3.Images.SetKeyName(4, "644m2_small.png");
            //
            // backgroundAuthorization
            //
            backgroundAuthorization.WorkerReportsProgress = true;
            backgroundAuthorization.WorkerSupportsCancellation = true;
            backgroundAuthorization.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundAuthorization_DoWork);
            backgroundAuthorization.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundAuthorization_ProgressChanged);
            backgroundAuthorization.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundAuthorization_RunWorkerCompleted);
            //
            // imageList4
            //
            imageList4.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            // As with imageList3, ColorDepth is assigned before the stream is loaded.
            imageList4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList4.ImageStream")));
            imageList4.TransparentColor = System.Drawing.Color.Transparent;
            imageList4.Images.SetKeyName(0, "679m_500.png");
            imageList4.Images.SetKeyName(1, "644m2_small.png");

            //
            // Form1
            //
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The form opens maximized (see WindowState), so this client size only matters once
            // the user restores the window. The same applies to CenterScreen placement.
            ClientSize = new System.Drawing.Size(1463, 1062);
            // The order of these Add calls sets the collection order that WinForms uses when
            // laying out docked controls. Swapping them can change how the menu, tool strip,
            // status strip and main panel share the client area.
            Controls.Add(panel1);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            // This font is measured in pixels, not points, so its size does not change with the
            // system DPI setting the way point sizes do.
            Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            // Setting MainMenuStrip makes menuStrip1 the form's main menu, which is what keyboard
            // menu activation uses.
            MainMenuStrip = menuStrip1;
            Name = "Form1";
            // An opacity of 0 makes the window fully transparent when it first appears. It stays
            // invisible until Opacity is raised.
            Opacity = 0D;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Датчик температуры и относительной влажности комбинированный \"Квант\"";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // These three handlers cover closing, the first display of the form, and every change
            // in the window's position.
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form1_FormClosing);
            Shown += new System.EventHandler(Form1_Shown);
            Move += new System.EventHandler(Form1_Move);
            // Each ResumeLayout(false) ends a suspended-layout period without laying out the
            // container immediately. A PerformLayout call follows only for containers that need an
            // explicit layout pass. This avoids repeated relayouts while the form is being built.
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPageArchive.ResumeLayout(false);
            panel8.ResumeLayout(false);
            tabPageColdChain.ResumeLayout(false);
            panel26.ResumeLayout(false);
            panel26.PerformLayout();
            panel14.ResumeLayout(false);
            panel14.PerformLayout();
            panel27.ResumeLayout(false);
            panel28.ResumeLayout(false);
            panel28.PerformLayout();
            panel15.ResumeLayout(false);
            panel29.ResumeLayout(false);
            panel30.ResumeLayout(false);
            panel30.PerformLayout();
            panel25.ResumeLayout(false);
            panel17.ResumeLayout(false);
            panelRegLimits.ResumeLayout(false);
            panelRegLimits.PerformLayout();
            panel16.ResumeLayout(false);
            panel24.ResumeLayout(false);
            panel24.PerformLayout();
            panel18.ResumeLayout(false);
            panel23.ResumeLayout(false);
            panel23.PerformLayout();
            panel19.ResumeLayout(false);
            panel22.ResumeLayout(false);
            panel22.PerformLayout();
            panel20.ResumeLayout(false);
            panel21.ResumeLayout(false);
            panelSelectColdChain.ResumeLayout(false);
            panelSelectColdChain.PerformLayout();
            tabPageReg.ResumeLayout(false);
            panel12.ResumeLayout(false);
            panelRegPressLimits.ResumeLayout(false);
            panelRegPressLimits.PerformLayout();
            panelRegHumLimits.ResumeLayout(false);
            panelRegHumLimits.PerformLayout();
            panelRegTempLimits.ResumeLayout(false);
            panelRegTempLimits.PerformLayout();
            panelRegGeneral.ResumeLayout(false);
            panelRegGeneral.PerformLayout();
            tabPageCalibration.ResumeLayout(false);
            panel13.ResumeLayout(false);
            panel11.ResumeLayout(false);
            panel11.PerformLayout();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            tabPageOptions.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel31.ResumeLayout(false);
            panel31.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            panel32.ResumeLayout(false);
            panel32.PerformLayout();
            panel33.ResumeLayout(false);
            panel33.PerformLayout();
            tabControl2.ResumeLayout(false);
            tabPage5.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel2.ResumeLayout(false);
            panelInfoBattery.ResumeLayout(false);
            panelInfoDateTime.ResumeLayout(false);
            panelInfoPressure.ResumeLayout(false);
            panelInfoHumidity.ResumeLayout(false);
            panelInfoTemperature.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            // The form's own layout is resumed last, after every child container, so the final
            // PerformLayout lays out the whole tree in one pass.
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
