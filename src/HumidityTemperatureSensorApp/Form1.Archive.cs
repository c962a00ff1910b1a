/*
 * Handles the archive side of the main form: chart clicks that label one measured point, a virtual
 * list view fed from a cache, device menu commands, and three BackgroundWorker pipelines that
 * share journalFile, coldChains, statusCode, timer and the fProgressBar form. The reading worker
 * waits for readJournalData while connected, then only polls journalFile.pos against
 * journalFile.total to drive the progress form. Its completion handler fills the send form, writes
 * a JSON file and three XLSX files, and then calls Log_Processing_Start. The processing worker
 * splits the time-sorted records into ColdChain trips in coldChains and builds each trip's charts
 * and PDF; its completion handler lists the trips in treeView1. The sending worker posts the
 * filtered records, the trip list and the PDF reports in three requests and collects the response
 * codes that its completion handler judges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mime;                              // ContentType
using System.Text.Json;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.Globalization;
using static System.Resources.ResXFileRef;
using System.Diagnostics;
using System.Reflection.Emit;
using System.Security.Cryptography;



using OfficeOpenXml;
using OfficeOpenXml.Style;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Kernel.Colors;
using iText.Kernel.Pdf.Canvas;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using static System.IO.Stream;
using System.Windows.Forms.VisualStyles;                // ProgressBar
using System.Management;
using System.Net.Mail;
using static HumidityTemperatureSensorApp.Form1;

namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : Form
    {
        private void timerChart_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Markers on every point of every series are cleared first, so at most one point stays
        /// highlighted. A click on exactly the previous pixel stops after that clearing, so the
        /// tooltip is neither removed nor shown again.
        /// </summary>
        private void chart1_MouseClick(object sender, MouseEventArgs e)
        {
            toolTipChart1Text = string.Empty;

            foreach (var series in chart1.Series)
            {
                foreach (var point in series.Points)
                {
                    if (point.MarkerStyle != MarkerStyle.None)
                    {
                        point.MarkerStyle = MarkerStyle.None;
                    }
                }
            }

            var mousePos = e.Location;
            if (prevPositionChart1.HasValue && mousePos == prevPositionChart1.Value)
            {
                return;
            }
            tooltipChart1.RemoveAll();
            prevPositionChart1 = mousePos;
            // The hit test looks only for data points, so clicks on axes, legend or empty plot
            // area fall through with an empty tooltip text.
            var hitResult = chart1.HitTest(mousePos.X, mousePos.Y, ChartElementType.DataPoint);

            if (hitResult.ChartElementType == ChartElementType.DataPoint && hitResult.Object is DataPoint)
            {
                selectedChart1Point = hitResult.PointIndex;

                // Series 0 and 1 are read at the same index whichever series was clicked, so both
                // must hold a point at that index: temperature comes from series 0 and humidity
                // from series 1.
                var pointTemperature = chart1.Series[0].Points[selectedChart1Point].YValues[0];
                var pointHumidity = chart1.Series[1].Points[selectedChart1Point].YValues[0];
                // XValue holds an OLE Automation date; the time is later inserted with the current
                // culture's default DateTime format.
                var pointTime = DateTime.FromOADate(hitResult.Series.Points[selectedChart1Point].XValue);
                // The three format sections give a sign in every case: 3.456 becomes "+3.46", -0.5
                // becomes "-0.50", and zero becomes "+0.00"; a negative value that rounds to zero
                // also uses the third section.
                var temperatureText = string.Format("{0} °С", pointTemperature.ToString("+0.00;-0.00;+0.00", CultureInfo.InvariantCulture));
                var humidityText = string.Format("{0} %RH", pointHumidity.ToString("0.00", CultureInfo.InvariantCulture));

                toolTipChart1Text =
                    $"Температура: {temperatureText}\n" +
                    $"Относительная влажность: {humidityText}\n" +
                    $"Дата/время измерения: {pointTime}"
                    ;

                // The text also becomes the point's Label; later clicks reset only markers, so
                // labels set by earlier clicks remain on their points.
                hitResult.Series.Points[selectedChart1Point].Label = toolTipChart1Text;
                hitResult.Series.Points[selectedChart1Point].MarkerStyle = MarkerStyle.Circle;
            }

            // Called on a miss as well, with toolTipChart1Text left empty.
            Chart1_ToolTipShow();
        }

        /// <summary>
        /// Same flow as chart1_MouseClick, with one pressure series and its own previous position,
        /// selected index and tooltip fields.
        /// </summary>
        private void chart2_MouseClick(object sender, MouseEventArgs e)
        {
            toolTipChart2Text = string.Empty;

            foreach (var series in chart2.Series)
            {
                foreach (var point in series.Points)
                {
                    if (point.MarkerStyle != MarkerStyle.None)
                    {
                        point.MarkerStyle = MarkerStyle.None;
                    }
                }
            }

            var mousePos = e.Location;
            if (prevPositionChart2.HasValue && mousePos == prevPositionChart2.Value)
            {
                return;
            }
            tooltipChart2.RemoveAll();
            prevPositionChart2 = mousePos;
            var hitResult = chart2.HitTest(mousePos.X, mousePos.Y, ChartElementType.DataPoint);

            if (hitResult.ChartElementType == ChartElementType.DataPoint && hitResult.Object is DataPoint)
            {
                selectedChart2Point = hitResult.PointIndex;
                
                // The pressure series is already stored in hPa (ReadBuffer scales it).
                var pointPressure = chart2.Series[0].Points[selectedChart2Point].YValues[0];
                var pointTime = DateTime.FromOADate(hitResult.Series.Points[selectedChart2Point].XValue);
                // Invariant culture keeps a dot as the separator, so 1013.256 shows as "1013.26
                // hPa" in any locale.
                var pressureText = string.Format("{0} hPa", pointPressure.ToString("0.00", CultureInfo.InvariantCulture));

                toolTipChart2Text = 
                    $"Давление: {pressureText}\n" +
                    $"Дата/время измерения: {pointTime}";

                hitResult.Series.Points[selectedChart2Point].Label = toolTipChart2Text;
                hitResult.Series.Points[selectedChart2Point].MarkerStyle = MarkerStyle.Circle;
            }
            
            Chart2_ToolTipShow();
        }

        /// <summary>
        /// The window is moved only when the requested range leaves [cacheStartIndex,
        /// cacheStartIndex + lvCache.Count - 1]. Example with Capacity and Count both 20 at start 0
        /// and a request for 5..30: 30 &gt;= 20, so the start becomes 5, the length 26, and 6 blank
        /// items are appended.
        /// </summary>
        private void listView1_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            if (lvCache == null || e.StartIndex < cacheStartIndex || e.EndIndex >= cacheStartIndex + lvCache.Count)
            {
                cacheStartIndex = e.StartIndex;
                cacheEndIndex = e.EndIndex;
                cacheLength = cacheEndIndex - cacheStartIndex + 1;

                // The cache only grows. New slots are filled with blank items holding
                // listViewSubItemCount extra subitems, so later index access does not go out of
                // range.
                if (lvCache.Capacity < cacheLength)
                {
                    // New slots are counted against Capacity, not Count; the example above assumes
                    // the two are equal.
                    int newSlots = cacheLength - lvCache.Capacity;
                    lvCache.Capacity = cacheLength;

                    List<ListViewItem> blankItems = new List<ListViewItem>();
                    for (int i = 0; i < newSlots; i++)
                    {
                        ListViewItem item = new ListViewItem();
                        item.UseItemStyleForSubItems = false;

                        for (int j = 0; j < listViewSubItemCount; j++)
                        {
                            item.SubItems.Add(string.Empty);
                        }
                        blankItems.Add(item);
                    }
                    lvCache.AddRange(blankItems);
                }
            }
            // Runs on every call, even when the window did not move. Slots receive the same
            // ListViewItem objects held in lvItList, not copies; slots whose source index is past
            // the end of lvItList keep their previous item.
            for (int i = 0; i < lvCache.Count; i++)
            {
                if (cacheStartIndex + i < lvItList.Count)
                {
                    lvCache[i] = lvItList[cacheStartIndex + i];
                }
            }
        }

        /// <summary>
        /// Rows inside the cache window come from lvCache; any other row gets a fresh blank item
        /// with listViewSubItemCount added subitems after the item's own first one, so the list
        /// always receives an item with the expected number of columns.
        /// </summary>
        private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if (lvCache != null && e.ItemIndex >= cacheStartIndex && e.ItemIndex <= cacheStartIndex + lvCache.Count - 1)
            {
                e.Item = lvCache[e.ItemIndex - cacheStartIndex];
            }
            else
            {
                ListViewItem item = new ListViewItem();
                item.UseItemStyleForSubItems = false;
                for (int j = 0; j < listViewSubItemCount; j++)
                {
                    item.SubItems.Add(string.Empty);
                }
                e.Item = item;
            }
        }

        private void настройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ignored while the progress form is visible, so a read is not started while a job that
        /// shows it is running; otherwise the read starts and the tab whose Name is
        /// "tabPageArchive" is selected.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (fProgressBar.Visible)
            {
                return;
            }
            Log_Reading_Start();
            tabControl1.SelectedIndex = tabControl1.TabPages.IndexOfKey("tabPageArchive");
        }

        private void очиститьГрафикиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Chart1_Clear();
            Chart2_Clear();
        }

        private void синхронизироватьВремяToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SyncTime();
        }

        private void прочитатьРегистрыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReadRegisters();
        }

        private void прочитатьКалибровочныеКоэффициентыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReadCoefficients();
        }

        /// <summary>
        /// Acts only while connected and after the user confirms; the reset is sent as command 255.
        /// </summary>
        private void сбросToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!connection)
            {
                return;
            }
            if (MessageBox.Show("Сбросить настройки датчика?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return;
            }
            Log_Add("Команда", "Сброс настроек датчика");
            SendCommandToDevice(255);
            // After a reset the stored password goes back to 43605, the value Parametres.password
            // starts with.
            parametres.password = 43605;
        }

        /// <summary>
        /// Shows the record's CodeHint as a tooltip for the journal row under the cursor. Any
        /// exception during hit testing or lookup is swallowed, so mouse movement never fails.
        /// </summary>
        private void listView1_MouseMove(object sender, MouseEventArgs e)
        {
            string hint = string.Empty;
            try
            {
                ListView listView = (ListView)sender;
                ListViewHitTestInfo info = listView.HitTest(e.Location);
                // Mono's HitTest reports no location over a row's text in the details view.
                if (info.Location == ListViewHitTestLocations.Label || (onMono && info.Item != null))
                {
                    // Rows are numbered newest first, so the journal is sorted by unixTime
                    // descending and row n can only match the record at index n-1. Column 2 must
                    // also equal that record's time, formatted with the local base UTC offset,
                    // which excludes daylight saving time.
                    var sortedItems = journalFile.items.OrderByDescending(u => u.unixTime).ToList();
                    for (int i = 0; i < sortedItems.Count; i++)
                    {
                        if ((info.Item.SubItems[1].Text == (i + 1).ToString()) && (UTCToString(sortedItems[i].unixTime, TimeZoneInfo.Local.BaseUtcOffset) == info.Item.SubItems[2].Text))
                        {
                            hint = sortedItems[i].CodeHint;
                        }
                    }
                }
                else
                {
                    hint = string.Empty;
                }

                // The tooltip is rebuilt only when the hint text changes, so moving within the
                // same row does not recreate it.
                if (string.IsNullOrEmpty(hint))
                {
                    toolTip1.RemoveAll();
                }
                else if (toolTip1.GetToolTip(listView1) != hint)
                {
                    // A new ToolTip replaces the old one, which is disposed, for each hint
                    // change; any exception while hit-testing is swallowed so mouse movement
                    // never fails.
                    toolTip1.Dispose();
                    toolTip1 = new ToolTip();
                    toolTip1.RemoveAll();
                    toolTip1.ShowAlways = true;
                    toolTip1.UseAnimation = false;
                    toolTip1.UseFading = false;
                    toolTip1.SetToolTip(listView1, hint);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same action as toolStripButton2_Click.
        /// </summary>
        private void прочитатьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fProgressBar.Visible)
            {
                return;
            }
            Log_Reading_Start();
            tabControl1.SelectedIndex = tabControl1.TabPages.IndexOfKey("tabPageArchive");
        }

        /// <summary>
        /// Ignored while a read is running, when the journal is empty, or when the send form is
        /// already open; otherwise the form is shown as owned by this one and positioned from this
        /// form's location and size.
        /// </summary>
        private void отправитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (journalFile.isReading || journalFile.items.Count <= 0 || fSendToServer.Visible)
            {
                return;
            }
            fSendToServer.Show(this);
            fSendToServer.SetPosition(this.Location, this.Size);
        }

        private void удалитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ArchiveRemove();
        }

        /// <summary>
        /// Same checks and action as the send menu item.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if (journalFile.isReading || journalFile.items.Count <= 0 || fSendToServer.Visible)
            {
                return;
            }
            fSendToServer.Show(this);
            fSendToServer.SetPosition(this.Location, this.Size);
        }

        private void backgroundSendingArchive_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each finished request adds one code, and success later means at least one code with
            // all equal to 200. An exception other than HttpRequestException ends the worker, and
            // the completed handler then offers to repeat the upload.
            statusCode.Clear();
            // count numbers the three stages 1, 2 and 3, matching the progress maximum of 3 set
            // before the first request.
            int count = 0;
            HttpResponseMessage response;
            try
            {
                using HttpClient client = new HttpClient();
                using HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Debugger.IsAttached ? "http://localhost:8443/" : settingFile.info.hostName);
                // The body is journalFile's serialization of itemsFiltered, not of all items, sent
                // as JSON bytes.
                request.Content = new ByteArrayContent(journalFile.ToArray(journalFile.itemsFiltered));
                request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                // Invoke runs the delegate on the progress form's UI thread and blocks this worker
                // until it returns, so the label is updated before the request goes out.
                fProgressBar.Invoke((MethodInvoker)delegate
                {
                    fProgressBar.progressBar1.Maximum = 3;
                    fProgressBar.labelText.Text = $"Отправка архива...\r\nРазмер: {request.Content.Headers.ContentLength} байт";
                    backgroundSendingArchive.ReportProgress(++count);
                });

                response = client.SendAsync(request).GetAwaiter().GetResult();
                statusCode.Add((int)response.StatusCode);
                // The response body is read synchronously so the server's reply text, status code
                // and request size all land in one log line.
                tLog.Invoke((MethodInvoker)delegate { Log_Add("Отправка архива", string.Format("{0} [код: {1}] [ответ: {2}] [размер: {3} байт]", response.ReasonPhrase, (int)response.StatusCode, new StreamReader(response.Content.ReadAsStreamAsync().Result).ReadToEnd(), request.Content.Headers.ContentLength)); });
            }
            catch (HttpRequestException ex)
            {
                tLog.Invoke((MethodInvoker)delegate { Log_Add("Отправка архива", string.Format("{0}", ex.Message)); });
            }
            try
            {
                using HttpClient client = new HttpClient();
                using HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Debugger.IsAttached ? "http://localhost:8443/" : settingFile.info.coldChainHostName + "save-list");
                request.Content = new ByteArrayContent(ColdChainToArray());
                request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                fProgressBar.Invoke((MethodInvoker)delegate
                {
                    fProgressBar.labelText.Text = $"Отправка информации о холодовых цепях...\r\nРазмер: {request.Content.Headers.ContentLength} байт";
                    backgroundSendingArchive.ReportProgress(++count);
                });

                response = client.SendAsync(request).GetAwaiter().GetResult();
                statusCode.Add((int)response.StatusCode);
                tLog.Invoke((MethodInvoker)delegate { Log_Add("Отправка информации о холодовых цепях", string.Format("{0} [код: {1}] [ответ: {2}] [размер: {3} байт]", response.ReasonPhrase, (int)response.StatusCode, new StreamReader(response.Content.ReadAsStreamAsync().Result).ReadToEnd(), request.Content.Headers.ContentLength)); });
            }
            catch (HttpRequestException ex)
            {
                tLog.Invoke((MethodInvoker)delegate { Log_Add("Отправка информации о холодовых цепях", string.Format("{0}", ex.Message)); });
            }
            try
            {
                using HttpClient client = new HttpClient();
                using HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Debugger.IsAttached ? "http://localhost:8443/" : settingFile.info.coldChainHostName + "report");

                // Every trip's PDF is attached under the same field name "files[]" with its bare
                // file name. File.OpenRead resolves each relative ReportFileName against the
                // current directory; a missing file throws an exception that is not an
                // HttpRequestException, which ends the worker.
                using var multipartContent = new MultipartFormDataContent();
                foreach (var coldChain in coldChains)
                {
                    multipartContent.Add(new StreamContent(File.OpenRead(coldChain.ReportFileName)), $"files[]", Path.GetFileName(coldChain.ReportFileName));
                }
                request.Content = multipartContent;

                fProgressBar.Invoke((MethodInvoker)delegate
                {
                    fProgressBar.labelText.Text = $"Отправка отчётов холодовых цепей...\r\nРазмер: {request.Content.Headers.ContentLength} байт";
                    backgroundSendingArchive.ReportProgress(++count);
                });

                response = client.SendAsync(request).GetAwaiter().GetResult();
                statusCode.Add((int)response.StatusCode);
                tLog.Invoke((MethodInvoker)delegate { Log_Add("Отправка отчётов холодовых цепей", string.Format("{0} [код: {1}] [ответ: {2}] [размер: {3} байт]", response.ReasonPhrase, (int)response.StatusCode, new StreamReader(response.Content.ReadAsStreamAsync().Result).ReadToEnd(), request.Content.Headers.ContentLength)); });
            }
            catch (HttpRequestException ex)
            {
                tLog.Invoke((MethodInvoker)delegate { Log_Add("Отправка отчётов холодовых цепей", string.Format("{0}", ex.Message)); });
            }
        }

        private void backgroundSendingArchive_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage here is the stage number 1 to 3, not a percentage.
            fProgressBar.progressBar1.Value = e.ProgressPercentage;
        }

        private void backgroundSendingArchive_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress form is hidden first, whatever the outcome.
            fProgressBar.Visible = false;

            if (e.Cancelled) return;

            // An empty code list means every request failed before getting a response, so the
            // retry prompt is shown, as it is when the worker ended with an error.
            if (e.Error == null && statusCode.Count > 0 && statusCode.All(value => value == 200))
            {
                MessageBox.Show("Данные успешно отправлены на сервер", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (MessageBox.Show("При отправке данных на сервер произошла ошибка.\r\nПовторить отправку данных?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Answering Yes starts the whole three-request upload again, and its
                    // completion can offer another retry.
                    ArchiveSend();
                }
            }
        }

        private void backgroundReadingArchive_DoWork(object sender, DoWorkEventArgs e)
        {
            // Waits without sleeping until readJournalData becomes true, the connection drops or
            // cancellation is requested.
            while (connection && !readJournalData)
            {
                if (backgroundReadingArchive.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }

            // The loop body runs at least once, even when total is 0. pos and total are only read
            // here, so the loop ends only when pos reaches total or when cancellation is
            // requested.
            do
            {
                fProgressBar.Invoke((MethodInvoker)delegate
                {
                    fProgressBar.labelText.Text = $"Прочитано записей: {journalFile.pos} из {journalFile.total}\r\nВремя: {timer.Elapsed.ToString(@"hh\:mm\:ss")}";
                    // The maximum is refreshed on every pass because total can change while
                    // reading; progress is reported only when the maximum is positive.
                    fProgressBar.progressBar1.Maximum = journalFile.total;
                    if (fProgressBar.progressBar1.Maximum > 0)
                    {
                        backgroundReadingArchive.ReportProgress(journalFile.pos);
                    }
                });
                if (backgroundReadingArchive.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            } while (journalFile.pos < journalFile.total);

            // Cleared so the next read waits for the flag again.
            readJournalData = false;
        }

        private void backgroundReadingArchive_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            fProgressBar.progressBar1.Value = e.ProgressPercentage;
        }

        private void backgroundReadingArchive_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // These resets happen for every outcome, before cancellation or error is checked.
            timer.Stop();
            journalFile.isReading = false;
            parametres.flashAddress = 0;
            fProgressBar.Visible = false;

            if (e.Cancelled)
            {
                Log_Add("Чтение архива", "Отмена");
                return;
            }
            else if (e.Error != null)
            {
                Log_Add("Чтение архива", "Ошибка");
                return;
            }
            else
            {
                Log_Add("Чтение архива", string.Format("Завершено. Время: {0}", timer.Elapsed.ToString(@"hh\:mm\:ss")));
                Log_Add("Чтение архива", string.Format("Прочитано записей: {0}", journalFile.items.Count));
                fSendToServer.labelTotal.Text = string.Format("{0}", journalFile.items.Count);
                fSendToServer.labelPeriod.Text = journalFile.Period;
                fSendToServer.labelOver.Text = string.Format("{0}", journalFile.OverLimit);
                fSendToServer.labelError.Text = string.Format("{0}", journalFile.Error);
                fSendToServer.dateTimePickerTo.Value = journalFile.maxDateTime;
                fSendToServer.dateTimePickerFrom.Value = journalFile.minDateTime;

                // coldChains has not been rebuilt yet at this point, so this count comes from
                // whatever coldChains held before this read.
                fSendToServer.labelColdChainCount.Text = $"{coldChains.Count}";

                // Files are written and trip processing starts only on success with at least one
                // record. A failure while writing is logged, and processing then does not start.
                if (journalFile.items.Count > 0)
                {
                    // Create file
                    try
                    {
                        journalFile.devInfo = new DevInfo();
                        journalFile.devInfo.factoryNumber = factoryNumber;
                        // The serial becomes 12 uppercase hexadecimal digits, zero-padded: 0x1A2B
                        // gives "000000001A2B".
                        journalFile.devInfo.serial = string.Format("{0:X12}", serialNumber);
                        journalFile.devInfo.hwVersion = hwVersion.Release;
                        journalFile.devInfo.swVersion = swVersion.Release;
                        journalFile.devInfo.periodReadSensor = period;
                        journalFile.devInfo.periodLogging = periodLogging;
                        // mode is stored only for typeModel 266; other models leave DevInfo's
                        // value for it unset here.
                        if (typeModel == 266)
                        {
                            journalFile.devInfo.mode = operatingMode;
                        }

                        ListViewRefresh();

                        // With factoryNumber 123 the name is "123 (000000001A2B)"; with
                        // factoryNumber 0 it is just "(000000001A2B)".
                        var name = factoryNumber > 0 ? $"{journalFile.devInfo.factoryNumber} ({journalFile.devInfo.serial:X12})" : $"({journalFile.devInfo.serial:X12})";

                        // The base path is the current directory plus the name, the local time as
                        // "yyyy.MM.dd HH-mm" (a hyphen instead of a colon, which Windows file
                        // names do not allow) and the record count, such as "(500)". Every file
                        // below shares this base and differs only in its suffix.
                        var filename = $@"{Directory.GetCurrentDirectory()}\{name} {DateTime.Now.ToString("yyyy.MM.dd HH-mm")} ({journalFile.items.Count})";

                        journalFile.CreateFile(filename + ".json", FileAttributes.Normal);
                        // The last argument picks the workbook contents: 0 holds both values,
                        // 1 temperature only and 2 humidity only.
                        journalFile.CreateXLSXFile(filename + " [ t, ф ].xlsx", 0);
                        journalFile.CreateXLSXFile(filename + " [ t ].xlsx", 1);
                        journalFile.CreateXLSXFile(filename + " [ ф ].xlsx", 2);

                        // Reached only if all four files were written; an exception in any earlier
                        // step skips processing.
                        Log_Processing_Start();
                    }
                    catch (Exception)
                    {
                        Log_Add("Чтение архива", "Ошибка");
                    }
                }
            }
        }

        private void backgroundProcessingArchive_DoWork(object sender, DoWorkEventArgs e)
        {
            // Records are sorted oldest first so that trips form in time order and each record's
            // predecessor is the one logged just before it.
            var itemsByTime = new List<Journal>(journalFile.items.OrderBy(u => u.unixTime).ToList());
            // previousType holds the previous record's type. It starts at -1, which is never a
            // record type, so the first record always counts as a type change.
            int previousType = -1;
            // pendingTime keeps the time of the first type 0 record with status bit 14 set since
            // the last trip opened; the next trip takes it and it is reset to 0. Example: types 0,
            // 0 (bit set, t=100), 1, 1, 0: the second record sets 100, the third opens a trip with
            // pendingTime 100, both type 1 records join it, and the last record closes it.
            int pendingTime = 0;
            ColdChain trip = new ColdChain();
            coldChains.Clear();
            // A trip is kept only if it has records and a nonzero pending time.
            void KeepColdChain()
            {
                if (trip.count > 0 && trip.pendingTime > 0)
                {
                    trip.createdTime = journalFile.createdTime;
                    trip.devInfo = journalFile.devInfo;
                    coldChains.Add(trip);
                }
            }

            // 1) Разбить на холодовые цепи

            foreach (var record in itemsByTime)
            {
                // Type 0 records lie between trips. A change to type 0 closes the current trip;
                // a trip with no pending-start mark is dropped.
                if (record.type == 0)
                {
                    if (previousType != record.type)
                    {
                        KeepColdChain();
                    }
                    // Bit 14 is tested as (status >> 14) & 1; later records with the bit set are
                    // ignored once pendingTime is nonzero.
                    if ((pendingTime == 0) && (((record.status >> 14) & 1) == 1))
                    {
                        pendingTime = record.unixTime;
                    }
                }
                else
                {
                    if (previousType != record.type)
                    {
                        // A trip followed at once by a trip of another type is closed here.
                        if (previousType > 0)
                            KeepColdChain();
                        trip = new ColdChain();
                        trip.number = record.type;
                        // The limits of a trip come from its first record only.
                        trip.minTemperatureLimit = record.minTemperature;
                        trip.maxTemperatureLimit = record.maxTemperature;
                        trip.minHumidityLimit = record.minHumidity;
                        trip.maxHumidityLimit = record.maxHumidity;
                        trip.pendingTime = pendingTime;
                        pendingTime = 0;
                    }
                    trip.items.Add(record);
                }

                previousType = record.type;
            }
            // A trip still open when the log ends is closed too.
            if (previousType > 0)
                KeepColdChain();

            // 2) Рассчитать режим работы и нарушения интервалов
            //    charts
            //    pdfFile

            int processedCount = 0;
            foreach (var coldChain in coldChains)
            {
                if (backgroundProcessingArchive.CancellationPending)
                    break;
                // The file name holds the trip's short name and its local start time in the trip's
                // own format, with no directory.
                coldChain.ReportFileName = $"{coldChain.regNameShort} {DateTimeOffset.FromUnixTimeSeconds(coldChain.startTime).LocalDateTime.ToString(coldChain.FormatStartTime)}.pdf";
                // Each trip is processed in this order: temperature intervals, humidity intervals,
                // duration, charts, then PDF.
                coldChain.CalcTempInterval();
                coldChain.CalcHumInterval();
                coldChain.CalcDuration();
                coldChain.ChartRefresh();
                coldChain.CreatePdfFile();
                fProgressBar.Invoke((MethodInvoker)delegate
                {
                    // The value shown is the count before this trip is added, so with 3 trips the
                    // updates read 0, 1 and 2.
                    fProgressBar.labelText.Text = string.Format("Обработано холодовых цепей: {0} из {1}\r\nВремя: {2}", processedCount, coldChains.Count, timer.Elapsed.ToString(@"hh\:mm\:ss"));
                    fProgressBar.progressBar1.Maximum = coldChains.Count;
                    if (fProgressBar.progressBar1.Maximum > 0)
                    {
                        backgroundProcessingArchive.ReportProgress(processedCount);
                    }
                });

                processedCount++;
            }

            // Cancellation is checked before each trip, so a cancel request stops the loop at
            // the next trip.
            if (backgroundProcessingArchive.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private void backgroundProcessingArchive_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            fProgressBar.progressBar1.Value = e.ProgressPercentage;
        }

        private void backgroundProcessingArchive_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timer.Stop();
            fProgressBar.Visible = false;

            if (e.Cancelled)
            {
                Log_Add("Обработка архива", "Отмена");
                return;
            }
            else if (e.Error != null)
            {
                Log_Add("Обработка архива", "Ошибка");
                return;
            }
            else
            {
                Log_Add("Обработка архива", string.Format("Завершено. Время: {0}", timer.Elapsed.ToString(@"hh\:mm\:ss")));
                fSendToServer.labelTotal.Text = string.Format("{0}", journalFile.items.Count);
                fSendToServer.labelPeriod.Text = journalFile.Period;
                fSendToServer.labelOver.Text = string.Format("{0}", journalFile.OverLimit);
                fSendToServer.labelError.Text = string.Format("{0}", journalFile.Error);
                fSendToServer.dateTimePickerTo.Value = journalFile.maxDateTime;
                fSendToServer.dateTimePickerFrom.Value = journalFile.minDateTime;

                fSendToServer.labelColdChainCount.Text = $"{coldChains.Count}";

                treeView1.BeginUpdate();
                treeView1.Nodes.Clear();
                panel14.Visible = false;

                // Trips are ordered by number, the record type that opened them, and iterated over
                // a copy of the list.
                foreach (var item in new List<ColdChain>(coldChains.OrderBy(u => u.number).ToList()))
                {
                    var rootIndex = -1;
                    // Linear search for a root node whose text is the trip's regName, so trips
                    // with the same regName share one root.
                    for (var i = 0; i < treeView1.Nodes.Count; i++)
                    {
                        if (treeView1.Nodes[i].Text == item.regName)
                        {
                            rootIndex = i;
                            break;
                        }
                    }

                    if (rootIndex == -1)
                    {
                        treeView1.Nodes.Add(item.regName);
                        rootIndex = treeView1.Nodes.Count - 1;
                    }

                    // Node text is the start time. Result 0 or 3 selects image index 2, any other
                    // result index 1, for both the normal and the selected image.
                    TreeNode node = new TreeNode(item.regStartTime, (item.result == 0 || item.result == 3) ? 2 : 1, (item.result == 0 || item.result == 3) ? 2 : 1);
                    node.ToolTipText = "Продолжительность: " + item.regDuration;
                    treeView1.Nodes[rootIndex].Nodes.Add(node);
                }
                treeView1.ExpandAll();
                treeView1.EndUpdate();
            }
        }

        /// <summary>
        /// Sent only while connected: the selected index is cast to byte and sent with command 32;
        /// in the default unchecked context an index of -1 becomes 255.
        /// </summary>
        private void cbIsLocked_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection)
            {
                parametres.isLocked = (byte)cbIsLocked.SelectedIndex;
                SendCommandToDevice(32);
            }
        }
    }
}
