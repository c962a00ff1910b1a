/*
 * Event handlers and helpers for the cold chain tab of Form1. They cover finishing an update
 * download and launching its installer, switching the device's cold chain mode, showing the
 * results of a selected recording, and opening archives and reports. ColdChainSelect copies the
 * preformatted strings of one coldChains entry into labels and builds a six-column table of
 * readings. The tree view's node text is matched against each entry's regStartTime to find which
 * recording to show. Handlers that talk to the device first set a field in parametres and then
 * call SendCommandToDevice with a register id, and they do so only while connection is true.
 * Reading and processing are not started while journalFile.isReading is set or the progress bar is
 * visible.
 */
using System.Diagnostics;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;
using System.IO;
using OfficeOpenXml;
using System.Net.Mail;
using System.Web;
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Globalization;
using iText.Kernel.Colors;
using iText.Layout;
using iText.Layout.Properties;
using iText.Kernel.Pdf;
using iText.Layout.Element;
using iText.Kernel.Geom;
using Borders = iText.Layout.Borders.Border;
using iText.Kernel.Pdf.Action;
using iText.Kernel.Pdf.Canvas.Parser.Listener;
using iText.Kernel.Pdf.Canvas.Parser;
using PdfWriter = iText.Kernel.Pdf.PdfWriter;
using PdfReader = iText.Kernel.Pdf.PdfReader;
using System.ComponentModel;
using System.Drawing.Imaging;
using Color = System.Drawing.Color;
using Device;

namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on the UI thread when the download worker ends. It stops the timer and hides the
        /// progress bar in every case, but it moves on to installation only when the download was
        /// neither cancelled nor failed.
        /// </summary>
        private void backgroundDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timer.Stop();
            fProgressBar.Visible = false;
            if (e.Cancelled)
            {
                Log_Add("Скачивание обновлений", "Отмена");
                return;
            }
            else if (e.Error != null)
            {
                Log_Add("Скачивание обновлений", "Ошибка");
                return;
            }
            // The custom "hh" format shows only the hours component of the TimeSpan, so a download
            // lasting 25 hours is logged as 01:mm:ss.
            Log_Add("Скачивание обновлений", string.Format("Завершено. Время: {0}", timer.Elapsed.ToString(@"hh\:mm\:ss")));
            Log_Add("Установка обновлений", "Старт");

            try
            {
                using (Process process = new Process())
                {
                    string[] softwareVersionParts = softwareVersion.Split('.');
                    string[] updateVersionParts = updAppJsonInfo.version.Split('.');
                    List<Update.AppJson.fileInfo> setupFiles;

                    if (updateVersionParts[0] != softwareVersionParts[0] || updateVersionParts[1] != softwareVersionParts[1] || updateVersionParts[2] != softwareVersionParts[2])
                        setupFiles = updAppJsonInfo.fullsetup;
                    else
                        setupFiles = updAppJsonInfo.setup;

                    foreach (var item in setupFiles)
                    {
                        // Picks the installer by the operating system's bitness, not the
                        // process's, and only when the update version has exactly four
                        // dot-separated parts.
                        if (item.name.Contains(Environment.Is64BitOperatingSystem ? "win-x64" : "win-x86") && updateVersionParts.Count() == 4)
                        {
                            process.StartInfo.FileName = updPathName + "/" + item.name;
                            process.StartInfo.Arguments = "/SILENT";
                            process.Start();
                            // Ends this application right after starting the installer, so at most
                            // the first matching entry is ever launched.
                            Process.GetCurrentProcess().Kill();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including a missing installer file when Process.Start runs, is only
                // logged; the application keeps running.
                Log_Add("Установка обновлений", "Ошибка");
            }
        }

        private void backgroundRunProcess_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void backgroundRunProcess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void backgroundRunProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }


        /// <summary>
        /// Stores the combo index as isColdChain and writes it to the device. A SelectedIndex of -1
        /// casts to byte 255. The event also fires when code sets SelectedIndex, so doing that
        /// while connected sends a command too.
        /// </summary>
        private void cbIsColdChain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection)
            {
                parametres.isColdChain = (byte)cbIsColdChain.SelectedIndex;
                SendCommandToDevice(DevMemReg.PMR_ENABLE_691_NUMBER);
            }
        }

        private void panel16_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// chainIndex must be a valid index into coldChains. Adding the recording's own chart
        /// control moves it into panelChart, because a control can have only one parent.
        /// </summary>
        private void ColdChainSelect(int chainIndex)
        {
            panelChart.Controls.Clear();
            panelChart.Controls.Add(coldChains[chainIndex].chart);

            labelRegDeviceName.Text = coldChains[chainIndex].regDeviceName;
            labelRegTypeModel.Text = coldChains[chainIndex].regTypeModel + " " + coldChains[chainIndex].regTypeDescription;
            labelRegID.Text = coldChains[chainIndex].regID;
            labelRegCreateTime.Text = coldChains[chainIndex].regCreatedTime;
            labelRegName.Text = coldChains[chainIndex].regName;
            labelRegIntervalSensor.Text = coldChains[chainIndex].regPeriodReadSensor;
            labelRegInterval.Text = coldChains[chainIndex].regPeriodLogging;
            labelRegPend.Text = coldChains[chainIndex].regPendingTimeOut;
            labelRegStartTime.Text = coldChains[chainIndex].regStartTime;
            labelRegEndTime.Text = coldChains[chainIndex].regEndTime;
            labelRegTime.Text = coldChains[chainIndex].regDuration;
            labelRegTotal.Text = coldChains[chainIndex].regCount;
            labelRegInsp.Text = coldChains[chainIndex].regCountInspLabels;
            labelRegMaxTemp.Text = coldChains[chainIndex].regMaxTemperature;
            labelRegMinTemp.Text = coldChains[chainIndex].regMinTemperature;
            labelRegAvgTemp.Text = coldChains[chainIndex].regAvgTemperature;
            labelRegMkt.Text = coldChains[chainIndex].regMktTemperature;
            labelRegLimits.Text = coldChains[chainIndex].regTempConditions;
            labelRegResult.Text = coldChains[chainIndex].regResult;
            // Result codes 0 and 3 show the overall result in red; every other code shows it in
            // green.
            labelRegResult.ForeColor = (coldChains[chainIndex].result == 0 || coldChains[chainIndex].result == 3) ? Color.Red : Color.Green;

            labelRegResultAlarm.Text = "Требуется принятие решения об использовании термолабильных препаратов,\nа также анализ характера и причин нарушений «холодовой цепи»";
            // The alarm text is always assigned, but it is shown in red only for result 2.
            // Otherwise it is drawn Transparent, which keeps its space in the layout.
            labelRegResultAlarm.ForeColor = coldChains[chainIndex].result == 2 ? Color.Red : Color.Transparent;
            // The nine rows of the limits table, in screen order, so array index i drives row i +
            // 1.
            Label[] limits = { labelRegLimit1, labelRegLimit2, labelRegLimit3, labelRegLimit4, labelRegLimit5, labelRegLimit6, labelRegLimit7, labelRegLimit8, labelRegLimit9 };
            Label[] tempIntervals = { labelRegTempInterval1, labelRegTempInterval2, labelRegTempInterval3, labelRegTempInterval4, labelRegTempInterval5, labelRegTempInterval6, labelRegTempInterval7, labelRegTempInterval8, labelRegTempInterval9 };
            Label[] tempIntervalPercents = { labelRegTempIntervalPercent1, labelRegTempIntervalPercent2, labelRegTempIntervalPercent3, labelRegTempIntervalPercent4, labelRegTempIntervalPercent5, labelRegTempIntervalPercent6, labelRegTempIntervalPercent7, labelRegTempIntervalPercent8, labelRegTempIntervalPercent9 };
            Label[] tempIntervalStatuses = { labelRegTempIntervalStatus1, labelRegTempIntervalStatus2, labelRegTempIntervalStatus3, labelRegTempIntervalStatus4, labelRegTempIntervalStatus5, labelRegTempIntervalStatus6, labelRegTempIntervalStatus7, labelRegTempIntervalStatus8, labelRegTempIntervalStatus9 };
            Label[] tempIntervalResults = { labelRegTempIntervalResult1, labelRegTempIntervalResult2, labelRegTempIntervalResult3, labelRegTempIntervalResult4, labelRegTempIntervalResult5, labelRegTempIntervalResult6, labelRegTempIntervalResult7, labelRegTempIntervalResult8, labelRegTempIntervalResult9 };

            // Fills one row per configured limit. The result cell is green only when
            // tempIntervalResult is 1.
            for (int i = 0; i < coldChains[chainIndex].regLimitCount; i++)
            {
                limits[i].Text = coldChains[chainIndex].regTempLimit[i];
                tempIntervals[i].Text = coldChains[chainIndex].regTempInterval[i];
                tempIntervalPercents[i].Text = coldChains[chainIndex].regTempIntervalPercent[i];
                tempIntervalStatuses[i].Text = coldChains[chainIndex].regTempIntervalStatus[i];
                tempIntervalResults[i].Text = coldChains[chainIndex].regTempIntervalResult[i];
                tempIntervalResults[i].ForeColor = coldChains[chainIndex].tempIntervalResult[i] == 1 ? Color.Green : Color.Red;
            }

            // The row right after the last limit becomes the no-data row. With regLimitCount 3,
            // rows 1 to 3 show limits and row 4 shows no data. Because the arrays hold nine
            // labels, regLimitCount must not exceed 8.
            limits[coldChains[chainIndex].regLimitCount].Text = "Нет данных";
            tempIntervals[coldChains[chainIndex].regLimitCount].Text = coldChains[chainIndex].regDurationNoData;
            tempIntervalPercents[coldChains[chainIndex].regLimitCount].Text = coldChains[chainIndex].regDurationNoDataPercent;
            tempIntervalStatuses[coldChains[chainIndex].regLimitCount].Text = "";
            tempIntervalResults[coldChains[chainIndex].regLimitCount].Text = "";

            labelRegTime2.Text = coldChains[chainIndex].regDuration;
            labelRegTotal2.Text = coldChains[chainIndex].regCount;
            labelRegMaxHum.Text = coldChains[chainIndex].regMaxHumidity;
            labelRegMinHum.Text = coldChains[chainIndex].regMinHumidity;
            labelRegAvgHum.Text = coldChains[chainIndex].regAvgHumidity;

            // The height grows by 21 px per shown row, matching the label spacing. For
            // regLimitCount 3: (3 + 1) * 21 + 13 = 97, enough for four rows starting at y 10.
            panelRegLimits.Height = (coldChains[chainIndex].regLimitCount + 1) * 21 + 13;

            // The humidity breakdown always has 13 entries, so regHumInterval and
            // regHumIntervalPercent must hold at least 13 items each.
            labelRegHumInterval1.Text = coldChains[chainIndex].regHumInterval[0];
            labelRegHumInterval2.Text = coldChains[chainIndex].regHumInterval[1];
            labelRegHumInterval3.Text = coldChains[chainIndex].regHumInterval[2];
            labelRegHumInterval4.Text = coldChains[chainIndex].regHumInterval[3];
            labelRegHumInterval5.Text = coldChains[chainIndex].regHumInterval[4];
            labelRegHumInterval6.Text = coldChains[chainIndex].regHumInterval[5];
            labelRegHumInterval7.Text = coldChains[chainIndex].regHumInterval[6];
            labelRegHumInterval8.Text = coldChains[chainIndex].regHumInterval[7];
            labelRegHumInterval9.Text = coldChains[chainIndex].regHumInterval[8];
            labelRegHumInterval10.Text = coldChains[chainIndex].regHumInterval[9];
            labelRegHumInterval11.Text = coldChains[chainIndex].regHumInterval[10];
            labelRegHumInterval12.Text = coldChains[chainIndex].regHumInterval[11];
            labelRegHumInterval13.Text = coldChains[chainIndex].regHumInterval[12];

            labelRegHumIntervalPercent1.Text = coldChains[chainIndex].regHumIntervalPercent[0];
            labelRegHumIntervalPercent2.Text = coldChains[chainIndex].regHumIntervalPercent[1];
            labelRegHumIntervalPercent3.Text = coldChains[chainIndex].regHumIntervalPercent[2];
            labelRegHumIntervalPercent4.Text = coldChains[chainIndex].regHumIntervalPercent[3];
            labelRegHumIntervalPercent5.Text = coldChains[chainIndex].regHumIntervalPercent[4];
            labelRegHumIntervalPercent6.Text = coldChains[chainIndex].regHumIntervalPercent[5];
            labelRegHumIntervalPercent7.Text = coldChains[chainIndex].regHumIntervalPercent[6];
            labelRegHumIntervalPercent8.Text = coldChains[chainIndex].regHumIntervalPercent[7];
            labelRegHumIntervalPercent9.Text = coldChains[chainIndex].regHumIntervalPercent[8];
            labelRegHumIntervalPercent10.Text = coldChains[chainIndex].regHumIntervalPercent[9];
            labelRegHumIntervalPercent11.Text = coldChains[chainIndex].regHumIntervalPercent[10];
            labelRegHumIntervalPercent12.Text = coldChains[chainIndex].regHumIntervalPercent[11];
            labelRegHumIntervalPercent13.Text = coldChains[chainIndex].regHumIntervalPercent[12];

            listView2.Items.Clear();

            int columns = 6;
            // The rows needed to show every reading in six columns, rounded up. For example, 14
            // readings give rows = 3.
            int rows = (int)Math.Ceiling((double)coldChains[chainIndex].count / columns);

            for (int row = 0; row < rows; row++)
            {
                ListViewItem listViewItem = new ListViewItem();

                // Must be false, otherwise the per-cell colours and the strikeout font set below
                // are ignored.
                listViewItem.UseItemStyleForSubItems = false;

                // Index 0 is the item's own (empty) text. Each column i then uses the pair i * 2 +
                // 1 for the time and i * 2 + 2 for the temperature, so cells 1 to 12 carry data.
                // All cells start as "-".
                for (int i = 0; i <= columns * 2; i++)
                {
                    listViewItem.SubItems.Add("-");
                }

                for (int i = 0; i < columns; i++)
                {
                    // The table is filled column by column. With 14 readings and 3 rows, row 0
                    // shows readings 0, 3, 6, 9 and 12, and column 5 would need index 15, so it
                    // keeps "-". The bound check uses items.Count, which also guards against count
                    // and items disagreeing.
                    int itemIndex = row + i * rows;
                    if (itemIndex < coldChains[chainIndex].items.Count)
                    {
                        // BaseUtcOffset is the zone's standard offset, so daylight saving is never
                        // applied. All times shift by the same fixed amount, matching the footnote
                        // below.
                        listViewItem.SubItems[i * 2 + 1].Text = DateTimeOffset.FromUnixTimeSeconds(coldChains[chainIndex].items[itemIndex].unixTime).ToOffset(TimeZoneInfo.Local.BaseUtcOffset).ToString("dd-MM-yyyy HH:mm");
                        // The three format sections cover positive, negative and zero values, so
                        // zero prints as +0.00. The invariant culture always uses a dot; for
                        // example, -3.456 prints as -3.46.
                        listViewItem.SubItems[i * 2 + 2].Text = coldChains[chainIndex].items[itemIndex].temperature.ToString("+0.00;-0.00;+0.00", CultureInfo.InvariantCulture);

                        // The comparisons are strict, so a reading exactly equal to a limit is
                        // treated as within the limits.
                        if (coldChains[chainIndex].items[itemIndex].temperature < coldChains[chainIndex].minTemperatureLimit || coldChains[chainIndex].items[itemIndex].temperature > coldChains[chainIndex].maxTemperatureLimit)
                        {
                            listViewItem.SubItems[i * 2 + 2].BackColor = Color.Gainsboro;
                            listViewItem.SubItems[i * 2 + 2].ForeColor = Color.Red;
                        }

                        // Readings with the top bit of the 16-bit status set are drawn struck
                        // through in a smaller font. This is independent of the out-of-limit
                        // colouring, so both can apply.
                        if ((coldChains[chainIndex].items[itemIndex].status & 0x8000) == 0x8000)
                        {
                            listViewItem.SubItems[i * 2 + 2].Font = new Font("Tahoma", 7, FontStyle.Strikeout);
                        }
                    }
                }
                listView2.Items.Add(listViewItem);
            }

            // The "zzz" part of the format prints the same standard offset used for the table, for
            // example UTC+03:00.
            label78.Text = "1. Дата и время приведено для часового пояса " + DateTimeOffset.UtcNow.ToOffset(TimeZoneInfo.Local.BaseUtcOffset).ToString("UTCzzz");

            // Resizes the container to the sum of its five sections. This runs after the labels
            // and the limits panel are updated, because the AutoSize sections change height with
            // their content.
            panel14.Height = panel16.Height + panel17.Height + panel18.Height + panel25.Height + panel27.Height;
        }

        /// <summary>
        /// Processing is not started while a log read is still in progress.
        /// </summary>
        private void обработатьДанныеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!journalFile.isReading)
            {
                Log_Processing_Start();
                tabControl1.SelectedIndex = tabControl1.TabPages.IndexOfKey("tabPageColdChain");
            }
        }

        private void pDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes demo.pdf in the current directory with fixed sample content and the
            // chart2.png image. If that image file is missing, an exception is thrown here.
            PdfDocument pdfDocument = new PdfDocument(new PdfWriter("demo.pdf"));
            using Document doc = new Document(pdfDocument);
            Paragraph header = new Paragraph("HEADER")
                .SetTextAlignment(TextAlignment.CENTER)
                .SetFontSize(20);

            doc.Add(header);
            Paragraph subheader = new Paragraph("SUB HEADER")
                .SetTextAlignment(TextAlignment.CENTER)
                .SetFontSize(15);
            doc.Add(subheader);

            LineSeparator ls = new LineSeparator(new iText.Kernel.Pdf.Canvas.Draw.SolidLine());
            doc.Add(ls);

            iText.Layout.Element.Image img = new iText.Layout.Element.Image(iText.IO.Image.ImageDataFactory.Create("chart2.png")).SetTextAlignment(TextAlignment.CENTER);
            doc.Add(img);
            Table table = new Table(2);

            Cell cell11 = new Cell(1, 1).SetBackgroundColor(ColorConstants.GRAY).SetTextAlignment(TextAlignment.CENTER).Add(new Paragraph("State"));
            Cell cell12 = new Cell(1, 1).SetBackgroundColor(ColorConstants.GRAY).SetTextAlignment(TextAlignment.CENTER).Add(new Paragraph("Capital"));
            Cell cell21 = new Cell(1, 1).SetTextAlignment(TextAlignment.CENTER).Add(new Paragraph("New York"));
            Cell cell22 = new Cell(1, 1).SetTextAlignment(TextAlignment.CENTER).Add(new Paragraph("Albany"));
            Cell cell31 = new Cell(1, 1).SetTextAlignment(TextAlignment.CENTER).Add(new Paragraph("New Jersey"));
            Cell cell32 = new Cell(1, 1).SetTextAlignment(TextAlignment.CENTER).Add(new Paragraph("Trenton"));
            Cell cell41 = new Cell(1, 1).SetTextAlignment(TextAlignment.CENTER).Add(new Paragraph("California"));
            Cell cell42 = new Cell(1, 1).SetTextAlignment(TextAlignment.CENTER).Add(new Paragraph("Sacramento"));

            table.AddCell(cell11);
            table.AddCell(cell12);
            table.AddCell(cell21);
            table.AddCell(cell22);
            table.AddCell(cell31);
            table.AddCell(cell32);
            table.AddCell(cell41);
            table.AddCell(cell42);

            doc.Add(table);

            Link link = new Link("click here", PdfAction.CreateURI("https://www.google.com"));

            Paragraph p = new Paragraph("Please ")
                  .Add(link.SetBold().SetUnderline().SetItalic().SetFontColor(ColorConstants.BLUE)).Add(" to go www.google.com.");
            doc.Add(new Paragraph(" "));
            doc.Add(p);

            // Page numbers are added only after all content, because the total page count is known
            // only then. The point (559, 806) lies near the top-right corner of iText's default A4
            // page.
            var totalPageNumber = pdfDocument.GetNumberOfPages();
            var pageNumber = 1;
            while (pageNumber <= totalPageNumber)
            {
                doc.ShowTextAligned(new Paragraph(String.Format("page" + pageNumber + " of " + totalPageNumber, pageNumber)),
                559, 806, pageNumber, TextAlignment.RIGHT, VerticalAlignment.TOP, 0);
                pageNumber++;
            }

            // Draws directly on the last page: a filled rounded square and a filled square, then
            // two outlined ones to their right.
            iText.Kernel.Pdf.Canvas.PdfCanvas pdfCanvas = new iText.Kernel.Pdf.Canvas.PdfCanvas(pdfDocument.GetLastPage());
            pdfCanvas
            .SetStrokeColor(ColorConstants.BLACK)
            .SetFillColor(ColorConstants.GRAY)
            .RoundRectangle(100, 100, 100, 100, 10)
            .Fill();
            pdfCanvas
            .Rectangle(100, 210, 100, 100)
            .Fill();
            pdfCanvas
            .SetFillColor(ColorConstants.WHITE)
            .SetLineWidth(0)
            .RoundRectangle(210, 100, 100, 100, 10)
            .Stroke();
            pdfCanvas
            .Rectangle(210, 210, 100, 100)
            .Stroke();
            // The document is closed before the file is opened, so the viewer gets a complete PDF.
            doc.Close();
            OpenBrowser("demo.pdf");
        }

        private void отложенныйСтартToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (connection)
            {
                Log_Add("Команда", "Отложенный старт");
                // Sets the pending time-out to the fixed value 60 before writing it to the device
                // register.
                parametres.pendingTimeOut = 60;
                SendCommandToDevice(DevMemReg.PMR_SUB_ADR_695_NUMBER);
                tabControl1.SelectedIndex = tabControl1.TabPages.IndexOfKey("tabPageColdChain");
            }
        }

        /// <summary>
        /// The first recording whose start-time text equals the node text wins. If two recordings
        /// share a start time, the later one can never be selected. A node with no matching
        /// recording, such as a parent node, hides the results panel.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            for (int i = 0; i < coldChains.Count; i++)
            {
                if (coldChains[i].regStartTime == e.Node.Text)
                {
                    ColdChainSelect(i);
                    panel14.Visible = true;
                    return;
                }
            }

            panel14.Visible = false;
        }

        private void прочитатьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The visible progress bar is used as the "operation running" flag, so a second read
            // cannot start on top of the first.
            if (!fProgressBar.Visible)
            {
                Log_Reading_Start();
                tabControl1.SelectedIndex = tabControl1.TabPages.IndexOfKey("tabPageColdChain");
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (!fProgressBar.Visible)
            {
                Log_Reading_Start();
                tabControl1.SelectedIndex = tabControl1.TabPages.IndexOfKey("tabPageColdChain");
            }

        }

        /// <summary>
        /// When the tree loses focus, the selected node is painted with highlight colours by hand
        /// so the selection stays visible, and the node is remembered for later.
        /// </summary>
        private void treeView1_Validating(object sender, CancelEventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                treeView1.SelectedNode.BackColor = SystemColors.Highlight;
                treeView1.SelectedNode.ForeColor = Color.White;
                previousSelectedNode = treeView1.SelectedNode;
            }
        }

        /// <summary>
        /// Restores the default colours on the node painted in Validating once a different
        /// selection is made.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (previousSelectedNode != null)
            {
                previousSelectedNode.BackColor = treeView1.BackColor;
                previousSelectedNode.ForeColor = treeView1.ForeColor;
            }
        }

        private void отключитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (connection)
            {
                // Uses the same register write as the combo box, with isColdChain forced to 0.
                parametres.isColdChain = 0;
                SendCommandToDevice(DevMemReg.PMR_ENABLE_691_NUMBER);
            }
        }

        /// <summary>
        /// Finds the recording for the last remembered tree node and opens its report file. A null
        /// ReportFileName is passed on as an empty string.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < coldChains.Count; i++)
            {
                if (coldChains[i].regStartTime == previousSelectedNode.Text)
                {
                    OpenBrowser(coldChains[i].ReportFileName ?? "");
                    return;
                }
            }
        }

        private void tabPage6_MouseMove(object sender, MouseEventArgs e)
        {
            panel26.Focus();
        }

        private void panel26_MouseMove(object sender, MouseEventArgs e)
        {
            panel26.Focus();
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Refreshes the chart tooltip on every tab switch.
            Chart1_ToolTipShow();
        }

        private void сохранитьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void резервнаяКопияАрхиваToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (!journalFile.isReading)
            {
                // объявляем переменную класса
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = "json files (*.json)|*.json";
                // начальная папка - текущая папка
                fileDialog.InitialDirectory = Directory.GetCurrentDirectory();
                // сбрасываем имя последнего выбранного файла
                fileDialog.FileName = string.Empty;
                // диалоговое окно
                fileDialog.Title = "Открыть файл";
                // ParseFromString runs only after the user confirms a file. Nothing below runs
                // unless parsing succeeds.
                if (fileDialog.ShowDialog() == DialogResult.OK && journalFile.ParseFromString(File.ReadAllText(fileDialog.FileName)))
                {
                    FileInfo file = new FileInfo(fileDialog.FileName);
                    // The creation time comes from the file system, not from the archive contents.
                    journalFile.createdTime = file.CreationTime;
                    tabControl1.SelectedIndex = tabControl1.TabPages.IndexOfKey("tabPageArchive");
                    factoryNumber = journalFile.devInfo.factoryNumber;
                    ListViewRefresh();
                    Log_Add("Файл архива", fileDialog.FileName);
                    // Logs the archive first, then starts processing the loaded journal.
                    Log_Processing_Start();
                }
            }
        }

        private void отчётToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!journalFile.isReading)
            {
                // объявляем переменную класса
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = "Pdf files (*.pdf)|*.pdf";
                // начальная папка - текущая папка
                fileDialog.InitialDirectory = Directory.GetCurrentDirectory();
                // сбрасываем имя последнего выбранного файла
                fileDialog.FileName = string.Empty;
                // диалоговое окно
                fileDialog.Title = "Открыть файл";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The report is shown to the user first; the text extraction that follows does
                    // not affect what is displayed.
                    OpenBrowser(fileDialog.FileName);

                    MemoryStream inputMemoryStream = new MemoryStream(File.ReadAllBytes(fileDialog.FileName));
                    BinaryReader inputBinaryStream = new BinaryReader(inputMemoryStream);

                    StringBuilder stringBuilder = new StringBuilder();
                    PdfDocument pdfDocument = new PdfDocument(new PdfReader(inputMemoryStream));
                    var totalPages = pdfDocument.GetNumberOfPages();
                    // iText page numbers start at 1, so the loop runs from 1 to the page count
                    // inclusive.
                    for (int i = 1; i <= totalPages; i++)
                    {
                        ITextExtractionStrategy strategy = new SimpleTextExtractionStrategy();
                        string currentText = PdfTextExtractor.GetTextFromPage(pdfDocument.GetPage(i), strategy);
                        currentText = Encoding.UTF8.GetString(Encoding.Convert(Encoding.Default, Encoding.UTF8, Encoding.Default.GetBytes(currentText)));
                        stringBuilder.Append(currentText);
                    }
                }
            }
        }
    }
}
