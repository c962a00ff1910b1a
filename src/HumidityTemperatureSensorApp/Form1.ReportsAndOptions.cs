/*
 * Handles the menu actions that export the device journal (a JSON backup, Excel workbooks and a
 * copy of a generated PDF cold-chain report) and the control events that push settings to a
 * connected device. Every export action does nothing while journalFile.isReading is true, and the
 * saving ones also need at least one journal item. Every handler that calls SendCommandToDevice
 * does so only while connection is true. Before that call it writes one field of parametres from
 * the current control state, so the field must be set first. The menu checkboxes go through
 * SetParametresMenu, and authorization runs on a BackgroundWorker whose outcome in DoWork sets
 * applicationAccess in RunWorkerCompleted.
 */
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using System.Management;
using System.Drawing.Printing;
using HumidityTemperatureSensorApp;
using System.Web;
using System.Security.Policy;
using System.ComponentModel;

namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : Form
    {
        public partial class ColdChain
        {
            /// <summary>
            /// status and end start at zero, and the report* strings start as Russian placeholder
            /// captions (date and time, duration, count, selected indication) until something
            /// assigns real text.
            /// </summary>
            public byte status = 0;
            public byte end = 0;
            /// <summary>
            /// regStopTime starts as the "---" placeholder text rather than a formatted time.
            /// </summary>
            public string regStopTime = "---";
            /// <summary>
            /// new() gives the minimum DateTime value for both times and a zero TimeSpan, so an
            /// unset stop or overrun time reads as that minimum rather than as null.
            /// </summary>
            public DateTime stopTime = new();
            public DateTime timeOver = new();
            public TimeSpan overDuration = new();
            /// <summary>
            /// In this pattern the year comes first, then month and day together, then hours and
            /// minutes, with dots between the three groups.
            /// </summary>
            public string FormatStartTime = "yyyy.MMdd.HHmm";
            public string period = "none";
            public string reportStartTime = "дата и время";
            public string reportStopTime = "дата и время";
            public string reportDuration = "продолжительность";
            public string reportOverDuration = "продолжительность";
            public string reportTimeOver = "дата и время";
            public string reportCount = "количество";
            public string reportIndication = "выбранная индикация";
            public string reportMy = "my";
            /// <summary>
            /// It has no initializer, so it is null until assigned. The cold-chain report handler
            /// uses it both as the suggested save name and as the source of the copy.
            /// </summary>
            public string ReportFileName { get; set; }
        }
        /// <summary>
        /// Writes the whole journal to a JSON file at a path the user picks. Cancelling the dialog
        /// writes and logs nothing.
        /// </summary>
        private void резервнуюКопиюАрхиваToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens while the archive is still being read or when it holds no items.
            if (journalFile.isReading == false)
            {
                if (journalFile.items.Count > 0)
                {
                    // The braces after the constructor form a plain block, not an object
                    // initializer, so the dialog is set up by the statements inside it.
                    SaveFileDialog saveFileDialog = new();
                    {
                        saveFileDialog.Filter = "json files (*.json)|*.json";
                        // Directory.GetCurrentDirectory is the process working directory, which is
                        // not necessarily the folder of the executable.
                        saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
                        // With factory number 123, serial 0x1A and 250 items, the name is "123
                        // (00000000001A) " followed by the timestamp and " (250)". X12 pads the
                        // serial to 12 hex digits.
                        saveFileDialog.FileName = (journalFile.devInfo.factoryNumber > 0 ? $"{journalFile.devInfo.factoryNumber} ({journalFile.devInfo.serial:X12}) " : $"{journalFile.devInfo.serial:X12} ") + string.Format($"{DateTime.Now.ToString("yyyy.MM.dd HH-mm")} {$"({journalFile.items.Count})"}");
                        saveFileDialog.Title = "Сохранить файл";
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The suggested name has no extension. With the json filter the dialog
                            // normally appends .json, so CreateFile receives the complete path the
                            // dialog returns.
                            journalFile.CreateFile(saveFileDialog.FileName, FileAttributes.Normal);
                            // Two log entries are written: first the path, then the word
                            // "Сохранён" (saved).
                            Log_Add("Файл архива", saveFileDialog.FileName);
                            Log_Add("Файл архива", "Сохранён");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Saves a copy of an already generated PDF report for the cold chain chosen in the tree. A
        /// null previousSelectedNode, or a node whose text matches no chain, ends the handler
        /// silently.
        /// </summary>
        private void отчётХолодовойЦепиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (journalFile.isReading == false)
            {
                if (journalFile.items.Count > 0)
                {
                    if (previousSelectedNode != null)
                    {
                        for (int i = 0; i < coldChains.Count; ++i)
                        {
                            // The node is matched by its text against regStartTime. The break
                            // below means that when several chains share a start time, only the
                            // first is used.
                            if (coldChains[i].regStartTime == previousSelectedNode.Text)
                            {
                                SaveFileDialog saveFileDialog = new();
                                {
                                    // No report is generated here; the file at ReportFileName must
                                    // already exist for the copy below to succeed.
                                    saveFileDialog.Filter = "PDF files (*.pdf)|*.pdf";
                                    saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
                                    saveFileDialog.FileName = coldChains[i].ReportFileName;
                                    saveFileDialog.Title = "Сохранить файл";
                                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                                    {
                                        // Saving over the report itself leaves it as it is.
                                        if (Path.GetFullPath(saveFileDialog.FileName) != Path.GetFullPath(coldChains[i].ReportFileName))
                                            File.Copy(coldChains[i].ReportFileName, saveFileDialog.FileName, true);
                                        // The saved path is opened in both cases: after a copy, or
                                        // when the chosen path is the report itself.
                                        OpenBrowser(saveFileDialog.FileName);
                                        Log_Add("Файл отчёта", saveFileDialog.FileName);
                                        Log_Add("Файл отчёта", "Сохранён");
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A click while disconnected is ignored with no message and no log entry.
        /// </summary>
        private void инспекционнаяМеткаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (connection == true)
            {
                // The command is sent only while a connection is flagged.
                SendCommandToDevice(0x12);
            }
        }
        /// <summary>
        /// The body is empty, so a change of the BOR selection sends nothing to the device.
        /// </summary>
        private void cbBOR_SelectedValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Bits 0, 1 and 2 of ignoreLimits are tied to the temperature, humidity and pressure
        /// handlers, and each handler rewrites only its own bit. For example, with ignoreLimits 6,
        /// selection 0 gives 7 and any other selection gives 6, and the whole byte is sent with
        /// 0x21.
        /// </summary>
        private void cbControlTemperatureLimits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                // The expression reduces to clearing bit 0; the bit is then set again only for
                // selection 0. unchecked keeps the narrowing cast from throwing in a checked
                // build.
                parametres.ignoreLimits &= unchecked((byte)(parametres.ignoreLimits & ~(1 << 0)));
                // Selection 0 sets the ignore bit and unchecks indication 4. WinForms raises
                // CheckedChanged only on an actual change, and that handler may send 0x13 before
                // the 0x21 below.
                if (cbControlTemperatureLimits.SelectedIndex == 0)
                {
                    parametres.ignoreLimits |= 1;
                    cbIndication4.Checked = false;
                }
                else
                {
                    cbIndication4.Checked = true;
                }
                SendCommandToDevice(0x21);
            }
        }
        /// <summary>
        /// Mirrors the temperature handler for bit 1 (value 2) and indication 5. With ignoreLimits
        /// 3 and a nonzero selection, the byte becomes 1.
        /// </summary>
        private void cbControlHumidityLimits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                // As in the temperature handler, the double masking only clears bit 1 and leaves
                // every other bit as it was.
                parametres.ignoreLimits &= unchecked((byte)(parametres.ignoreLimits & ~(1 << 1)));
                if (cbControlHumidityLimits.SelectedIndex == 0)
                {
                    parametres.ignoreLimits |= 2;
                    // Changing cbIndication5 here can raise its own CheckedChanged handler, which
                    // may send 0x13 before the 0x21 below.
                    cbIndication5.Checked = false;
                }
                else
                {
                    cbIndication5.Checked = true;
                }
                SendCommandToDevice(0x21);
            }
        }
        private void cbControlPressureLimits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                // Bit 2 is handled the same way as bits 0 and 1, but no indication box is tied to
                // pressure.
                parametres.ignoreLimits &= unchecked((byte)(parametres.ignoreLimits & ~(1 << 2)));
                if (cbControlPressureLimits.SelectedIndex == 0)
                {
                    parametres.ignoreLimits |= 4;
                }
                // The limits byte is sent on every selection change, even when the bit ends up
                // with the value it had before.
                SendCommandToDevice(0x21);
            }
        }
        /// <summary>
        /// Both enable and disable menu handlers are empty, so these items have no effect.
        /// </summary>
        private void отключитьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }
        private void включитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// This runs on the worker thread. Wait() blocks it until login finishes, so cancellation
        /// is seen only after that. A failure inside the task arrives as an AggregateException, so
        /// the message logged is the wrapper's message.
        /// </summary>
        private void backgroundAuthorization_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A new instance replaces the previous one on each run. It is not passed to the
                // login call below, so it does not stop that call.
                cancelTokenSource = new();

                Task.Run(async () =>
                {
                    // Any value the login call returns is discarded here; only whether it throws,
                    // or whether cancellation was requested, decides the outcome.
                    await update.HttpPostLogin(updHostName, appToken);
                }).Wait();

                if (backgroundAuthorization.CancellationPending)
                {
                    // Setting e.Cancel makes e.Cancelled true in RunWorkerCompleted, which then
                    // logs "No access".
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                Log_Add("Authorization", ex.Message ?? "");
                // The rethrow puts the exception into e.Error, which the completed handler treats
                // as no access.
                throw;
            }
        }
        /// <summary>
        /// The body is empty, and DoWork never reports progress.
        /// </summary>
        private void backgroundAuthorization_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        /// <summary>
        /// Access is granted only when the worker neither was cancelled nor threw. Either of those
        /// leaves applicationAccess false.
        /// </summary>
        private void backgroundAuthorization_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this event through the synchronization context captured when
            // the worker started, so on the WinForms UI thread the control updates below are
            // allowed. The progress display is removed whatever the outcome.
            timer.Stop();
            this.fProgressBar.Visible = false;
            this.Focus();
            // Cancellation is checked before e.Error; both lead to the same log entry and the same
            // false access flag.
            if (e.Cancelled)
            {
                Log_Add("Authorization", "No access");
                applicationAccess = false;
            }
            else
            {
                if (e.Error != null)
                {
                    Log_Add("Authorization", "No access");
                    applicationAccess = false;
                }
                else
                {
                    // Full access is logged only on this path, after a login call that neither
                    // threw nor was followed by a cancellation request.
                    Log_Add("Authorization", "Full access");
                    applicationAccess = true;
                }
            }
        }
        /// <summary>
        /// Both handlers are empty; only the numbered cbIndication handlers below send menu
        /// changes.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void cbIndication_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Menu bits are inverted: a checked box clears its bits, which means "shown", and an
        /// unchecked box sets them. The menu value starts from parametresIn.menu, the last value read
        /// from the device, not from parametres.menu. Each call therefore replaces, rather than
        /// accumulates, earlier edits that were not read back. mask may cover several bits, for
        /// example 0x0F0000 for bits 16 to 19.
        /// </summary>
        private void SetParametresMenu(bool isChecked, UInt64 mask)
        {
            // Worked case: with parametresIn.menu at 0x0F, checking with mask 0x02 gives 0x0D, and
            // unchecking with mask 0x10 gives 0x1F.
            UInt64 menuValue = parametresIn.menu;
            if (isChecked == true)
            {
                menuValue &= ~mask;
            }
            else
            {
                menuValue |= mask;
            }
            // Only parametres.menu is written here; each caller then sends it with command 0x13.
            parametres.menu = menuValue;
        }
        /// <summary>
        /// Unchecking sets bit 0 (0x1) in the menu word, and checking clears it.
        /// </summary>
        private void cbIndication1_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                // Changes are sent only while the device-reported menu equals menu. Otherwise the
                // box changes on screen and nothing is sent. The same guard appears in every menu
                // checkbox handler below.
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication1.Checked, 0x0000000000000001);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 1 (0x2) of the menu word.
        /// </summary>
        private void cbIndication2_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication2.Checked, 0x0000000000000002);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 2 (0x4).
        /// </summary>
        private void cbIndication3_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication3.Checked, 0x0000000000000004);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 3 (0x8). cbControlTemperatureLimits also sets this box, and through it this
        /// handler can send 0x13.
        /// </summary>
        private void cbIndication4_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication4.Checked, 0x0000000000000008);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 4 (0x10). cbControlHumidityLimits also sets this box.
        /// </summary>
        private void cbIndication5_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication5.Checked, 0x0000000000000010);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 5 (0x20).
        /// </summary>
        private void cbIndication6_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication6.Checked, 0x0000000000000020);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 6 (0x40).
        /// </summary>
        private void cbIndication7_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication7.Checked, 0x0000000000000040);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 7 (0x80), the last of the eight low indication bits. Indications 9 to 14
        /// continue from bit 8 further down.
        /// </summary>
        private void cbIndication8_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication8.Checked, 0x0000000000000080);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Checking clears all four bits (16 to 19), and unchecking sets all four, so with
        /// parametresIn.menu at 0 an uncheck gives 0xF0000.
        /// </summary>
        private void cbColdChain1_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    // One box drives four bits (16 to 19) together. The cbColdChain2 to
                    // cbColdChain4 handlers are empty, so those bits are set only from here.
                    SetParametresMenu(cbColdChain1.Checked, 0x00000000000F0000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Empty, like the cbColdChain3 and cbColdChain4 handlers, so toggling these boxes sends
        /// nothing.
        /// </summary>
        private void cbColdChain2_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void cbColdChain3_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void cbColdChain4_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Drives bit 20 (0x100000).
        /// </summary>
        private void cbColdChain5_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbColdChain5.Checked, 0x0000000000100000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 21.
        /// </summary>
        private void cbColdChain6_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbColdChain6.Checked, 0x0000000000200000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 22.
        /// </summary>
        private void cbColdChain7_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbColdChain7.Checked, 0x0000000000400000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 23.
        /// </summary>
        private void cbColdChain8_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbColdChain8.Checked, 0x0000000000800000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        private void cbColdChain9_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    // This mask covers two bits, 24 and 25.
                    SetParametresMenu(cbColdChain9.Checked, 0x0000000003000000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 26.
        /// </summary>
        private void cbColdChain10_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbColdChain10.Checked, 0x0000000004000000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 27.
        /// </summary>
        private void cbColdChain11_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbColdChain11.Checked, 0x0000000008000000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 28.
        /// </summary>
        private void cbColdChain12_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbColdChain12.Checked, 0x0000000010000000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 29, the highest bit set by the cold-chain boxes.
        /// </summary>
        private void cbColdChain13_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbColdChain13.Checked, 0x0000000020000000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// The journal boxes drive bits 32 to 35, starting with bit 32 here. These masks exceed 32
        /// bits, which is why menu values are UInt64.
        /// </summary>
        private void cbJournal1_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbJournal1.Checked, 0x0000000100000000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 33.
        /// </summary>
        private void cbJournal2_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbJournal2.Checked, 0x0000000200000000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 34.
        /// </summary>
        private void cbJournal3_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbJournal3.Checked, 0x0000000400000000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 35.
        /// </summary>
        private void cbJournal4_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbJournal4.Checked, 0x0000000800000000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// The about boxes drive bits 48 and 49, starting with bit 48 here.
        /// </summary>
        private void cbAbout1_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbAbout1.Checked, 0x0001000000000000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 49.
        /// </summary>
        private void cbAbout2_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbAbout2.Checked, 0x0002000000000000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 8 (0x100), continuing the indication bits after bit 7.
        /// </summary>
        private void cbIndication9_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication9.Checked, 0x0000000000000100);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 9. cbBLE also reads this box for bit 3 of the periphery byte, but toggling it
        /// here sends only the menu.
        /// </summary>
        private void cbIndication10_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication10.Checked, 0x0000000000000200);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 10. cbBLE also reads this box for bit 2 of the periphery byte, but toggling
        /// it here does not send a new periphery value.
        /// </summary>
        private void cbIndication11_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication11.Checked, 0x0000000000000400);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 11.
        /// </summary>
        private void cbIndication12_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication12.Checked, 0x0000000000000800);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 12.
        /// </summary>
        private void cbIndication13_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication13.Checked, 0x0000000000001000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// Drives bit 13, the highest indication bit.
        /// </summary>
        private void cbIndication14_CheckedChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                if (parametresIn.menu == menu)
                {
                    SetParametresMenu(cbIndication14.Checked, 0x0000000000002000);
                    SendCommandToDevice(0x13);
                }
            }
        }
        /// <summary>
        /// The selected index itself is stored as the mode number, so the order of the combo box
        /// items sets the values sent with 0x15.
        /// </summary>
        private void cbModes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                // No selection (-1) becomes 255 after the byte cast.
                parametres.mode = (byte)cbModes.SelectedIndex;
                SendCommandToDevice(0x15);
            }
        }
        private void cbSDArchivePeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                // The selected index maps to a period value; index 3 gives 5 and index 14 gives
                // 1440. An index outside 0 to 14, including -1 for no selection, leaves 0.
                ushort period = 0;
                switch (cbSDArchivePeriod.SelectedIndex)
                {
                    case 0: period = 0; break;
                    case 1: period = 1; break;
                    case 2: period = 2; break;
                    case 3: period = 5; break;
                    case 4: period = 10; break;
                    case 5: period = 15; break;
                    case 6: period = 30; break;
                    case 7: period = 60; break;
                    case 8: period = 120; break;
                    case 9: period = 180; break;
                    case 10: period = 240; break;
                    case 11: period = 360; break;
                    case 12: period = 480; break;
                    case 13: period = 720; break;
                    case 14: period = 1440; break;
                }
                // Only 0x14 is sent. The cbBLE handler derives its bit 1 from this box's index,
                // but nothing here sends a fresh periphery byte when the period changes.
                parametres.periodSDLogging = period;
                SendCommandToDevice(0x14);
            }
        }
        private void cbTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                // Index 0 gives +12, index 12 gives 0 and index 24 gives -12. No selection (-1)
                // gives 13.
                parametres.timeZone = (sbyte)(12 - cbTimeZone.SelectedIndex);
                // The list order must therefore run from the largest offset down to the smallest,
                // one hour per item.
                SendCommandToDevice(0x16);
            }
        }
        /// <summary>
        /// Opens an existing workbook chosen by the user. Only isReading is checked, so an empty
        /// journal does not block this.
        /// </summary>
        private void отчётExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (journalFile.isReading == false)
            {
                OpenFileDialog openFileDialog = new();
                {
                    openFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx";
                    openFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
                    openFileDialog.FileName = string.Empty;
                    openFileDialog.Title = "Открыть файл";

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The quotes keep a path with spaces as a single argument. With
                        // UseShellExecute the shell resolves "excel" instead of a full path being
                        // needed.
                        string filePath = "\"" + openFileDialog.FileName + "\"";

                        // The returned Process is not kept. If the shell cannot start "excel",
                        // Process.Start throws, and this handler does not catch it.
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = "excel",
                            Arguments = filePath,
                            UseShellExecute = true
                        });
                    }
                }
            }
        }
        /// <summary>
        /// Exports the journal to Excel at a path the user picks. Cancelling the dialog writes
        /// nothing.
        /// </summary>
        private void отчётExcelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (journalFile.isReading == false)
            {
                if (journalFile.items.Count > 0)
                {
                    SaveFileDialog saveFileDialog = new();
                    {
                        saveFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx";
                        saveFileDialog.InitialDirectory = Directory.GetCurrentDirectory();

                        // The serial part is in parentheses whether or not a factory number is
                        // present. Only the factory number prefix is optional.
                        string deviceId = factoryNumber > 0 ? $"{journalFile.devInfo.factoryNumber} ({journalFile.devInfo.serial:X12})" : $"({journalFile.devInfo.serial:X12})";

                        // With no factory number, serial 0x1A and 250 items, the name becomes the
                        // working directory, then "(00000000001A) " followed by the timestamp and
                        // " (250).xlsx".
                        saveFileDialog.FileName = $"{Directory.GetCurrentDirectory()}\\{deviceId} {DateTime.Now.ToString("yyyy.MM.dd HH-mm")} {$"({journalFile.items.Count})"}" + ".xlsx";
                        saveFileDialog.Title = "Сохранить файл";
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Three workbooks are written, with modes 0, 1 and 2 labelled "t, ф",
                            // "t" and "ф". Each suffix is appended after the chosen name, which
                            // already ends in .xlsx, so no file is created at the exact path
                            // picked.
                            journalFile.CreateXLSXFile(saveFileDialog.FileName + " [ t, ф ].xlsx", 0);
                            journalFile.CreateXLSXFile(saveFileDialog.FileName + " [ t ].xlsx", 1);
                            journalFile.CreateXLSXFile(saveFileDialog.FileName + " [ ф ].xlsx", 2);
                            // The log records the path chosen in the dialog, not the three
                            // suffixed paths that were actually written.
                            Log_Add("Отчёт Excel", saveFileDialog.FileName);
                            Log_Add("Отчёт Excel", "Сохранён");
                        }
                    }
                }
            }
        }
        private void cbBLE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                // Bit 0 comes from the BLE selection, bit 1 is set when SD logging has a nonzero
                // period, and bits 2 and 3 come from indications 11 and 10. The byte is rebuilt
                // from the current state of all four controls on every change.
                byte value = (byte)cbBLE.SelectedIndex;
                if (cbSDArchivePeriod.SelectedIndex > 0)
                {
                    value |= 2;
                }
                if (cbIndication11.Checked == true)
                {
                    value |= 4;
                }
                if (cbIndication10.Checked == true)
                {
                    value |= 8;
                }
                parametres.periphery = value;
                SendCommandToDevice(0x19);
            }
        }
        /// <summary>
        /// Scrolling moves the focus to the panel itself.
        /// </summary>
        private void panel5_Scroll(object sender, ScrollEventArgs e)
        {
            panel5.Select();
        }
        /// <summary>
        /// Empty, so this button has no effect.
        /// </summary>
        private void buttonLoadHumCalibration_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Nine fixed calibration points are loaded: a coefficient and a temperature for each
        /// point, and humidity from 10 to 90 in steps of 10.
        /// </summary>
        private void buttonLoadTempCalibration_Click(object sender, EventArgs e)
        {
            if (connection == true)
            {
                // The results of the individual TryParse* calls are ignored; only
                // ParseTempCoefficients below decides whether anything is sent.
                parametres.TryParseTempCoefficient(0, "-0.55");
                parametres.TryParseTempCoefficient(1, "-0.3");
                parametres.TryParseTempCoefficient(2, "-0.29");
                parametres.TryParseTempCoefficient(3, "-0.24");
                parametres.TryParseTempCoefficient(4, "-0.17");
                parametres.TryParseTempCoefficient(5, "0.17");
                parametres.TryParseTempCoefficient(6, "0.2");
                parametres.TryParseTempCoefficient(7, "0.25");
                parametres.TryParseTempCoefficient(8, "0.3");

                // The nine temperatures rise from -40 to 80 in steps of 15, one for each index
                // that the coefficients above use.
                parametres.TryParseTemp(0, "-40");
                parametres.TryParseTemp(1, "-25");
                parametres.TryParseTemp(2, "-10");
                parametres.TryParseTemp(3, "5");
                parametres.TryParseTemp(4, "20");
                parametres.TryParseTemp(5, "35");
                parametres.TryParseTemp(6, "50");
                parametres.TryParseTemp(7, "65");
                parametres.TryParseTemp(8, "80");

                parametres.TryParseHum(0, "10");
                parametres.TryParseHum(1, "20");
                parametres.TryParseHum(2, "30");
                parametres.TryParseHum(3, "40");
                parametres.TryParseHum(4, "50");
                parametres.TryParseHum(5, "60");
                parametres.TryParseHum(6, "70");
                parametres.TryParseHum(7, "80");
                parametres.TryParseHum(8, "90");

                // Nothing is sent unless the coefficients parse. When they do, the calibration is
                // written and then read back.
                if (parametres.ParseTempCoefficients())
                {
                    SendCommandToDevice(CommandDataType.SetCalibration);
                    SendCommandToDevice(CommandDataType.GetCalibration);
                    // The log entry is written only after both commands are passed on, and only
                    // when the coefficients parse.
                    Log_Add("Команда", $"Запись калибровки датчика по температуре по умолчанию");
                }
            }
        }
        /// <summary>
        /// Worked case: temperature index 2 with humidity index 1 gives (2 &amp; 1) | (1 &lt;&lt;
        /// 1) = 2, because only the low bit of each index is used.
        /// </summary>
        private void cbTemperatureCalibration_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                // Bit 0 is the temperature selection and bit 1 the humidity selection; only each
                // index's low bit counts. Temperature 1 with humidity 0 gives 1, and both at 1
                // give 3. Both handlers build the full byte, so either change sends both flags.
                parametres.isCalibration = (byte)((cbTemperatureCalibration.SelectedIndex & 1) | ((cbHumidityCalibration.SelectedIndex & 1) << 1));
                SendCommandToDevice(0x0B);
            }
        }
        private void cbHumidityCalibration_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection == true)
            {
                // Same expression as the temperature handler, so the byte sent does not depend on
                // which of the two boxes changed.
                parametres.isCalibration = (byte)((cbTemperatureCalibration.SelectedIndex & 1) | ((cbHumidityCalibration.SelectedIndex & 1) << 1));
                SendCommandToDevice(0x0B);
            }
        }
        /// <summary>
        /// The connection flag is not checked here, and CheckFactoryNumber receives the form's
        /// factoryNumber field. Any other mode index leaves the humidity selection as it is.
        /// </summary>
        private void cbCalibrationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resetting the humidity selection raises its SelectedIndexChanged when the index
            // actually changes. While connected, that sends 0x0B.
            if (CheckFactoryNumber(factoryNumber) && cbCalibrationMode.SelectedIndex == 1)
            {
                cbHumidityCalibration.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Both register and unregister handlers are empty, so these menu items do nothing.
        /// </summary>
        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void unregisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// components holds the designer-created components that are not controls, and it is null
        /// when there are none, hence the check. base.Dispose then disposes the form and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
