/*
 * Handles the main window's device-settings controls, calibration editing and application update
 * flow. Each settings combo box turns its selected index into a device value, stores it in
 * parametres and sends the matching command through SendCommandToDevice. Most handlers act only
 * while connected, unlocked and not reading a journal. Calibration buttons and text boxes fill
 * parametres' reference points and coefficients, and SetCalibration is sent only after those
 * parse. Updates use two background workers: backgroundCheckUpdate downloads an application list
 * into updPathName; its completion handler collects setup files and, if the user agrees, starts
 * backgroundDownload, which fetches installers with the shared cancelTokenSource and progress
 * reporter.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sends the selected BOR level to the device. It acts only while connected, unlocked
        /// (isLocked == 0) and not reading a journal, so changes made while loading values into the
        /// combo box under those conditions send nothing.
        /// </summary>
        private void cbBOR_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!journalFile.isReading && connection && isLocked == 0)
            {
                byte level = 0;
                // The level is the index plus 8, so index 0 gives 8 and index 4 gives 12. Any
                // other index, including -1 when nothing is selected, leaves level at 0.
                switch (cbBOR.SelectedIndex)
                {
                    case 0: level = 8; break;
                    case 1: level = 9; break;
                    case 2: level = 10; break;
                    case 3: level = 11; break;
                    case 4: level = 12; break;
                }
                // A level of 0 means no mapped item is selected, so nothing is stored or sent.
                if (level != 0)
                {
                    parametres.levelBOR = level;
                    SendCommandToDevice(CommandDataType.SetBOR);
                }
            }
        }

        /// <summary>
        /// Stores and sends the archive logging period chosen in the combo box, under the same
        /// connection, lock and journal guards as the BOR handler.
        /// </summary>
        private void cbArchivePeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!journalFile.isReading && connection && isLocked == 0)
            {
                ushort logPeriod = 0;
                // Indexes 0 to 13 map to fixed periods that rise from 30 to 43200. An unmapped
                // index leaves 0, which the check below rejects.
                switch (cbArchivePeriod.SelectedIndex)
                {
                    case 0: logPeriod = 30; break;
                    case 1: logPeriod = 60; break;
                    case 2: logPeriod = 120; break;
                    case 3: logPeriod = 300; break;
                    case 4: logPeriod = 600; break;
                    case 5: logPeriod = 900; break;
                    case 6: logPeriod = 1800; break;
                    case 7: logPeriod = 3600; break;
                    case 8: logPeriod = 7200; break;
                    case 9: logPeriod = 10800; break;
                    case 10: logPeriod = 14400; break;
                    case 11: logPeriod = 21600; break;
                    case 12: logPeriod = 28800; break;
                    case 13: logPeriod = 43200; break;
                }
                if (logPeriod != 0)
                {
                    // With a debugger attached, the sent period is divided by 60, so the 300 entry
                    // becomes 5 and the 30 entry becomes 0. Integer division drops the remainder.
                    if (Debugger.IsAttached)
                    {
                        logPeriod /= 60;
                    }
                    parametres.logPeriod = logPeriod;
                    SendCommandToDevice(CommandDataType.SetLogPeriod);
                }
            }
        }

        /// <summary>
        /// Maps the sensor period selection (indexes 0 to 5 give 1, 5, 10, 15, 30 and 60) into
        /// parametres.period and sends SetSensorPeriod. An unmapped index sends nothing.
        /// </summary>
        private void cbSensorPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!journalFile.isReading && connection && isLocked == 0)
            {
                ushort sensorPeriod = 0;
                switch (cbSensorPeriod.SelectedIndex)
                {
                    case 0: sensorPeriod = 1; break;
                    case 1: sensorPeriod = 5; break;
                    case 2: sensorPeriod = 10; break;
                    case 3: sensorPeriod = 15; break;
                    case 4: sensorPeriod = 30; break;
                    case 5: sensorPeriod = 60; break;
                }
                if (sensorPeriod != 0)
                {
                    parametres.period = sensorPeriod;
                    SendCommandToDevice(CommandDataType.SetSensorPeriod);
                }
            }
        }

        /// <summary>
        /// Sets the upper temperature limit. It requires typeColdChain == 0, an enabled control and
        /// a real selection. Unlike the humidity and pressure handlers, it does not check
        /// journalFile.isReading.
        /// </summary>
        private void cbMaxTemperature_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection && isLocked == 0 && typeColdChain == 0 && cbMaxTemperature.Enabled && cbMaxTemperature.SelectedIndex > -1)
            {
                // The list counts down from 80, so index 0 gives 80 and index 120 gives -40. The
                // result must fit in sbyte.
                parametres.temperatureMax = (sbyte)(80 - cbMaxTemperature.SelectedIndex);
                SendCommandToDevice(CommandDataType.SetTemperatureMax);
            }
        }

        /// <summary>
        /// Same mapping as the maximum handler: the minimum temperature limit is 80 minus the
        /// selected index, for example index 85 gives -5.
        /// </summary>
        private void cbMinTemperature_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connection && isLocked == 0 && typeColdChain == 0 && cbMinTemperature.Enabled && cbMinTemperature.SelectedIndex > -1)
            {
                parametres.temperatureMin = (sbyte)(80 - cbMinTemperature.SelectedIndex);
                SendCommandToDevice(CommandDataType.SetTemperatureMin);
            }
        }

        /// <summary>
        /// Sets the upper humidity limit as 100 minus the selected index, for example index 30
        /// gives 70. It runs only with no journal read in progress, a live connection, no lock,
        /// typeColdChain == 0 and an enabled, selected control.
        /// </summary>
        private void cbMaxHumidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!journalFile.isReading && connection && isLocked == 0 && typeColdChain == 0 && cbMaxHumidity.Enabled && cbMaxHumidity.SelectedIndex > -1)
            {
                parametres.humidityMax = (sbyte)(100 - cbMaxHumidity.SelectedIndex);
                SendCommandToDevice(CommandDataType.SetHumidityMax);
            }
        }

        /// <summary>
        /// Lower humidity limit, using the same countdown from 100 and the same guards as the
        /// maximum handler.
        /// </summary>
        private void cbMinHumidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!journalFile.isReading && connection && isLocked == 0 && typeColdChain == 0 && cbMinHumidity.Enabled && cbMinHumidity.SelectedIndex > -1)
            {
                parametres.humidityMin = (sbyte)(100 - cbMinHumidity.SelectedIndex);
                SendCommandToDevice(CommandDataType.SetHumidityMin);
            }
        }

        /// <summary>
        /// Sets the upper pressure limit as 110 minus the selected index, for example index 10
        /// gives 100, stored as sbyte.
        /// </summary>
        private void cbMaxPressure_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!journalFile.isReading && connection && isLocked == 0 && typeColdChain == 0 && cbMaxPressure.Enabled && cbMaxPressure.SelectedIndex > -1)
            {
                parametres.pressureMax = (sbyte)(110 - cbMaxPressure.SelectedIndex);
                SendCommandToDevice(CommandDataType.SetPressureMax);
            }
        }

        /// <summary>
        /// Lower pressure limit, using the same countdown from 110 and the same guards as the
        /// maximum handler.
        /// </summary>
        private void cbMinPressure_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!journalFile.isReading && connection && isLocked == 0 && typeColdChain == 0 && cbMinPressure.Enabled && cbMinPressure.SelectedIndex > -1)
            {
                parametres.pressureMin = (sbyte)(110 - cbMinPressure.SelectedIndex);
                SendCommandToDevice(CommandDataType.SetPressureMin);
            }
        }

        /// <summary>
        /// Places the progress and about windows relative to the main window once it is first
        /// shown, so their positions match the main window's actual location.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            fProgressBar.SetPosition(this.Location, this.Size);
            fAbout.SetPosition(this.Location, this.Size);
        }

        /// <summary>
        /// Keeps the progress and about windows aligned with the main window while it moves, and
        /// repositions the chart tooltip.
        /// </summary>
        private void Form1_Move(object sender, EventArgs e)
        {
            fProgressBar.SetPosition(this.Location, this.Size);
            fAbout.SetPosition(this.Location, this.Size);
            Chart1_ToolTipShow();
        }

        private void comboBox_is_calibr_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes a user-edited temperature calibration. It loads nine fixed reference temperatures
        /// from -40 to 80 in steps of 15, copies the nine coefficient strings from the text boxes,
        /// and sends SetCalibration only if ParseTempCoefficients accepts them.
        /// </summary>
        private void buttonWriteTempCalibration_Click(object sender, EventArgs e)
        {
            if (connection)
            {
                parametres.TryParseTemp(0, "-40");
                parametres.TryParseTemp(1, "-25");
                parametres.TryParseTemp(2, "-10");
                parametres.TryParseTemp(3, "5");
                parametres.TryParseTemp(4, "20");
                parametres.TryParseTemp(5, "35");
                parametres.TryParseTemp(6, "50");
                parametres.TryParseTemp(7, "65");
                parametres.TryParseTemp(8, "80");
                // The coefficients are stored as raw text here. Their numeric check happens in
                // ParseTempCoefficients, so unparseable text blocks the write without any message.
                parametres.tempCoefficient[0] = textBox_temp_0.Text;
                parametres.tempCoefficient[1] = textBox_temp_1.Text;
                parametres.tempCoefficient[2] = textBox_temp_2.Text;
                parametres.tempCoefficient[3] = textBox_temp_3.Text;
                parametres.tempCoefficient[4] = textBox_temp_4.Text;
                parametres.tempCoefficient[5] = textBox_temp_5.Text;
                parametres.tempCoefficient[6] = textBox_temp_6.Text;
                parametres.tempCoefficient[7] = textBox_temp_7.Text;
                parametres.tempCoefficient[8] = textBox_temp_8.Text;
                if (parametres.ParseTempCoefficients())
                {
                    SendCommandToDevice(CommandDataType.SetCalibration);
                    Log_Add("Команда", "Запись калибровки датчика по температуре");
                }
            }
        }

        /// <summary>
        /// Humidity counterpart of the temperature write. It uses reference points 10 to 90 in
        /// steps of 10 and sends SetCalibration only if ParseHumCoefficients succeeds.
        /// </summary>
        private void buttonWriteHumCalibration_Click(object sender, EventArgs e)
        {
            if (connection)
            {
                parametres.TryParseHum(0, "10");
                parametres.TryParseHum(1, "20");
                parametres.TryParseHum(2, "30");
                parametres.TryParseHum(3, "40");
                parametres.TryParseHum(4, "50");
                parametres.TryParseHum(5, "60");
                parametres.TryParseHum(6, "70");
                parametres.TryParseHum(7, "80");
                parametres.TryParseHum(8, "90");
                parametres.humCoefficient[0] = textBox_hum_0.Text;
                parametres.humCoefficient[1] = textBox_hum_1.Text;
                parametres.humCoefficient[2] = textBox_hum_2.Text;
                parametres.humCoefficient[3] = textBox_hum_3.Text;
                parametres.humCoefficient[4] = textBox_hum_4.Text;
                parametres.humCoefficient[5] = textBox_hum_5.Text;
                parametres.humCoefficient[6] = textBox_hum_6.Text;
                parametres.humCoefficient[7] = textBox_hum_7.Text;
                parametres.humCoefficient[8] = textBox_hum_8.Text;
                if (parametres.ParseHumCoefficients())
                {
                    SendCommandToDevice(CommandDataType.SetCalibration);
                    Log_Add("Команда", "Запись калибровки датчика по влажности");
                }
            }
        }

        /// <summary>
        /// Restores the default temperature coefficients and writes them to the device. It also
        /// reloads both the temperature and humidity reference points, because the single
        /// SetCalibration command appears to carry the whole calibration.
        /// </summary>
        private void buttonResetTempCalibration_Click(object sender, EventArgs e)
        {
            if (connection)
            {
                parametres.TryParseTempCoefficient(0, "-0.55");
                parametres.TryParseTempCoefficient(1, "-0.3");
                parametres.TryParseTempCoefficient(2, "-0.29");
                parametres.TryParseTempCoefficient(3, "-0.24");
                parametres.TryParseTempCoefficient(4, "-0.17");
                parametres.TryParseTempCoefficient(5, "0.17");
                parametres.TryParseTempCoefficient(6, "0.2");
                parametres.TryParseTempCoefficient(7, "0.25");
                parametres.TryParseTempCoefficient(8, "0.3");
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
                // GetCalibration follows SetCalibration so that the values shown come back from
                // the device after the write.
                if (parametres.ParseTempCoefficients())
                {
                    SendCommandToDevice(CommandDataType.SetCalibration);
                    SendCommandToDevice(CommandDataType.GetCalibration);
                    Log_Add("Команда", "Запись калибровки датчика по температуре по умолчанию");
                }
            }
        }

        /// <summary>
        /// Restores the default humidity coefficients, reloads both sets of reference points,
        /// writes the calibration and reads it back, mirroring the temperature reset.
        /// </summary>
        private void buttonResetHumCalibration_Click(object sender, EventArgs e)
        {
            if (connection)
            {
                parametres.TryParseHumCoefficient(0, "3");
                parametres.TryParseHumCoefficient(1, "2");
                parametres.TryParseHumCoefficient(2, "2");
                parametres.TryParseHumCoefficient(3, "2");
                parametres.TryParseHumCoefficient(4, "2");
                parametres.TryParseHumCoefficient(5, "2");
                parametres.TryParseHumCoefficient(6, "3");
                parametres.TryParseHumCoefficient(7, "4");
                parametres.TryParseHumCoefficient(8, "4");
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
                if (parametres.ParseHumCoefficients())
                {
                    SendCommandToDevice(CommandDataType.SetCalibration);
                    SendCommandToDevice(CommandDataType.GetCalibration);
                    Log_Add("Команда", "Запись калибровки датчика по влажности по умолчанию");
                }
            }
        }

        /// <summary>
        /// Opens the about window, owned by the main window, only if it isn't already visible, then
        /// aligns it with the main window.
        /// </summary>
        private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!fAbout.Visible)
            {
                fAbout.Show(this);
                fAbout.SetPosition(this.Location, this.Size);
            }
        }

        /// <summary>
        /// Refresh button. It clears the view that belongs to the selected tab, looked up by page
        /// Name, then asks the device for its status and calibration again.
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            // A tab whose Name matches none of these cases clears nothing, but the two requests
            // below are still sent.
            switch (tabControl1.TabPages[tabControl1.SelectedIndex].Name)
            {
                case "tabPageTempHum":
                    {
                        Chart1_Clear();
                        break;
                    }
                case "tabPagePressure":
                    {
                        Chart2_Clear();
                        break;
                    }
                case "tabPageArchive":
                    {
                        ListViewClear();
                        break;
                    }
                case "tabPageColdChain":
                    {
                        TreeViewClear();
                        break;
                    }
            }
            SendCommandToDevice(CommandDataType.GetDeviceStatus);
            SendCommandToDevice(CommandDataType.GetCalibration);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            SyncTime();
        }

        private void cbBOR_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// In calibration mode 1, each valid edit updates coefficient 0 in parametres. The write
        /// button is then enabled according to CompareTemperatures against temperatureCoefficient.
        /// Text that does not parse leaves the button as it was.
        /// </summary>
        private void textBox_temp_0_TextChanged(object sender, EventArgs e)
        {
            if (cbTemperatureCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseTempCoefficient(0, textBox_temp_0.Text))
                {
                    buttonWriteTempCalibration.Enabled = parametres.CompareTemperatures(temperatureCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for coefficient 1: only a successfully parsed value in mode 1 re-evaluates the
        /// write button.
        /// </summary>
        private void textBox_temp_1_TextChanged(object sender, EventArgs e)
        {
            if (cbTemperatureCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseTempCoefficient(1, textBox_temp_1.Text))
                {
                    buttonWriteTempCalibration.Enabled = parametres.CompareTemperatures(temperatureCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for coefficient 2.
        /// </summary>
        private void textBox_temp_2_TextChanged(object sender, EventArgs e)
        {
            if (cbTemperatureCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseTempCoefficient(2, textBox_temp_2.Text))
                {
                    buttonWriteTempCalibration.Enabled = parametres.CompareTemperatures(temperatureCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for coefficient 3.
        /// </summary>
        private void textBox_temp_3_TextChanged(object sender, EventArgs e)
        {
            if (cbTemperatureCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseTempCoefficient(3, textBox_temp_3.Text))
                {
                    buttonWriteTempCalibration.Enabled = parametres.CompareTemperatures(temperatureCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for coefficient 4.
        /// </summary>
        private void textBox_temp_4_TextChanged(object sender, EventArgs e)
        {
            if (cbTemperatureCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseTempCoefficient(4, textBox_temp_4.Text))
                {
                    buttonWriteTempCalibration.Enabled = parametres.CompareTemperatures(temperatureCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for coefficient 5.
        /// </summary>
        private void textBox_temp_5_TextChanged(object sender, EventArgs e)
        {
            if (cbTemperatureCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseTempCoefficient(5, textBox_temp_5.Text))
                {
                    buttonWriteTempCalibration.Enabled = parametres.CompareTemperatures(temperatureCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for coefficient 6.
        /// </summary>
        private void textBox_temp_6_TextChanged(object sender, EventArgs e)
        {
            if (cbTemperatureCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseTempCoefficient(6, textBox_temp_6.Text))
                {
                    buttonWriteTempCalibration.Enabled = parametres.CompareTemperatures(temperatureCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for coefficient 7.
        /// </summary>
        private void textBox_temp_7_TextChanged(object sender, EventArgs e)
        {
            if (cbTemperatureCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseTempCoefficient(7, textBox_temp_7.Text))
                {
                    buttonWriteTempCalibration.Enabled = parametres.CompareTemperatures(temperatureCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for coefficient 8.
        /// </summary>
        private void textBox_temp_8_TextChanged(object sender, EventArgs e)
        {
            if (cbTemperatureCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseTempCoefficient(8, textBox_temp_8.Text))
                {
                    buttonWriteTempCalibration.Enabled = parametres.CompareTemperatures(temperatureCoefficient);
                }
            }
        }

        /// <summary>
        /// Humidity version of the coefficient edit rule. In mode 1, a value that parses updates
        /// coefficient 0 and sets the write button from CompareHumidities against
        /// humidityCoefficient.
        /// </summary>
        private void textBox_hum_0_TextChanged(object sender, EventArgs e)
        {
            if (cbHumidityCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseHumCoefficient(0, textBox_hum_0.Text))
                {
                    buttonWriteHumCalibration.Enabled = parametres.CompareHumidities(humidityCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for humidity coefficient 1.
        /// </summary>
        private void textBox_hum_1_TextChanged(object sender, EventArgs e)
        {
            if (cbHumidityCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseHumCoefficient(1, textBox_hum_1.Text))
                {
                    buttonWriteHumCalibration.Enabled = parametres.CompareHumidities(humidityCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for humidity coefficient 2.
        /// </summary>
        private void textBox_hum_2_TextChanged(object sender, EventArgs e)
        {
            if (cbHumidityCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseHumCoefficient(2, textBox_hum_2.Text))
                {
                    buttonWriteHumCalibration.Enabled = parametres.CompareHumidities(humidityCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for humidity coefficient 3.
        /// </summary>
        private void textBox_hum_3_TextChanged(object sender, EventArgs e)
        {
            if (cbHumidityCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseHumCoefficient(3, textBox_hum_3.Text))
                {
                    buttonWriteHumCalibration.Enabled = parametres.CompareHumidities(humidityCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for humidity coefficient 4.
        /// </summary>
        private void textBox_hum_4_TextChanged(object sender, EventArgs e)
        {
            if (cbHumidityCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseHumCoefficient(4, textBox_hum_4.Text))
                {
                    buttonWriteHumCalibration.Enabled = parametres.CompareHumidities(humidityCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for humidity coefficient 5.
        /// </summary>
        private void textBox_hum_5_TextChanged(object sender, EventArgs e)
        {
            if (cbHumidityCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseHumCoefficient(5, textBox_hum_5.Text))
                {
                    buttonWriteHumCalibration.Enabled = parametres.CompareHumidities(humidityCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for humidity coefficient 6.
        /// </summary>
        private void textBox_hum_6_TextChanged(object sender, EventArgs e)
        {
            if (cbHumidityCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseHumCoefficient(6, textBox_hum_6.Text))
                {
                    buttonWriteHumCalibration.Enabled = parametres.CompareHumidities(humidityCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for humidity coefficient 7.
        /// </summary>
        private void textBox_hum_7_TextChanged(object sender, EventArgs e)
        {
            if (cbHumidityCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseHumCoefficient(7, textBox_hum_7.Text))
                {
                    buttonWriteHumCalibration.Enabled = parametres.CompareHumidities(humidityCoefficient);
                }
            }
        }

        /// <summary>
        /// Same rule for humidity coefficient 8.
        /// </summary>
        private void textBox_hum_8_TextChanged(object sender, EventArgs e)
        {
            if (cbHumidityCalibration.SelectedIndex == 1)
            {
                if (parametres.TryParseHumCoefficient(8, textBox_hum_8.Text))
                {
                    buttonWriteHumCalibration.Enabled = parametres.CompareHumidities(humidityCoefficient);
                }
            }
        }

        /// <summary>
        /// Opens the support web page in the browser through OpenBrowser.
        /// </summary>
        private void техническаяПоддержкаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenBrowser("https://www.sensor-vendor.example");
        }

        /// <summary>
        /// Streams a URL to the file dest in 8192-byte chunks and reports cumulative progress. An
        /// existing file is overwritten. Cancellation through token ends quietly and may leave a
        /// partial file. A non-success HTTP status throws from EnsureSuccessStatusCode to the
        /// caller.
        /// </summary>
        public async Task HttpGetFile(string url, string dest, IProgress<HttpDownloadProgress> progress, CancellationToken token)
        {
            try
            {
                // ResponseHeadersRead makes GetAsync return once the headers arrive, so the body
                // is read as a stream and never buffered whole in memory.
                using (var client = new HttpClient())
                using (var response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, token))
                {
                    response.EnsureSuccessStatusCode();

                    // With no content nothing is written, and no file is created, because the
                    // FileStream is opened only after this check.
                    if (response.Content == null)
                    {
                        return;
                    }

                    var contentLength = response.Content.Headers.ContentLength;

                    using (var responseStream = await response.Content.ReadAsStreamAsync())
                    using (var fileStream = new FileStream(dest, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
                    {
                        var bufferDownload = new byte[8192];
                        var downloadProgress = new HttpDownloadProgress();

                        // FileName and TotalBytesToReceive are filled only when the server sends
                        // Content-Length. Otherwise the first report carries neither.
                        if (contentLength is not null)
                        {
                            downloadProgress.FileName = Path.GetFileName(dest);
                            downloadProgress.TotalBytesToReceive = (ulong?)contentLength;
                        }
                        progress?.Report(downloadProgress);

                        int bytesRead;
                        // ReadAsync returns 0 at end of stream, which ends the loop. Each pass
                        // writes exactly bytesRead bytes, so the last partial chunk is written
                        // with the correct length.
                        while ((bytesRead = await responseStream.ReadAsync(bufferDownload, 0, bufferDownload.Length, token)) > 0)
                        {
                            await fileStream.WriteAsync(bufferDownload, 0, bytesRead);
                            // The same progress object is reused and reported after each chunk.
                            // After chunks of 8192 and 500 bytes, for example, BytesReceived reads
                            // 8692.
                            downloadProgress.BytesReceived += (ulong)bytesRead;

                            progress?.Report(downloadProgress);
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>
        /// Starts an update check unless a journal file is being read.
        /// </summary>
        private void проверкаОбновленийToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!journalFile.isReading)
            {
                CheckUpdate();
            }
        }

        /// <summary>
        /// Progress callback for downloads. It fixes the bar's scale at 100, shows
        /// progress.Percentage, and writes the file name, bytes received and elapsed timer time as
        /// hh:mm:ss.
        /// </summary>
        private void onProgressChanged(object? sender, Update.HttpDownloadProgress progress)
        {
            fProgressBar.progressBar1.Maximum = 100;
            fProgressBar.progressBar1.Value = progress.Percentage;
            fProgressBar.labelText.Text = string.Format(
                $"Файл: {progress.FileName}\r\n" +
                $"Загружено: {progress.BytesReceived} байт\r\n" +
                $"Время: {timer.Elapsed.ToString("hh\\:mm\\:ss")}");
        }

        /// <summary>
        /// Runs on the worker thread. It creates a new cancelTokenSource shared with the download,
        /// then blocks on Wait until the application list is saved to updPathName/app.
        /// </summary>
        private void backgroundCheckUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                cancelTokenSource = new CancellationTokenSource();
                Task.Run(async () =>
                {
                    await update.HttpGetFile(updHostName + "api/files?type=app&src=sensor-app", appToken, updPathName + "/app", progress, cancelTokenSource.Token);
                }).Wait();
            }
            catch (Exception)
            {
                // Rethrowing sends the failure, wrapped by Wait in AggregateException, to
                // RunWorkerCompleted as e.Error.
                throw;
            }
            // Cancellation is checked only after the download finishes, so e.Cancel reflects a
            // request made during the transfer.
            if (backgroundCheckUpdate.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private void backgroundCheckUpdate_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs after the list download. It stops the timer and hides the progress window. If the
        /// worker was neither cancelled nor failed, it reads the saved list, fills updAppJsonInfo
        /// and offers the update when the version differs. It then removes the update folder unless
        /// a download has started.
        /// </summary>
        private void backgroundCheckUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timer.Stop();
            fProgressBar.Visible = false;
            if (!e.Cancelled)
            {
                if (e.Error == null)
                {
                    try
                    {
                        var appListLastWriteTime = (new FileInfo(updPathName + @"\app")).LastWriteTime;
                        // The list is read from the same updPathName/app file written by
                        // backgroundCheckUpdate_DoWork.
                        using (var file = new System.IO.FileStream(updPathName + @"\app", System.IO.FileMode.Open))
                        {
                            // Keeps only entries whose description equals the fixed product
                            // string. A null deserialization result throws here and is logged as
                            // an error by the catch below.
                            List<Update.AppQuery> appEntries = System.Text.Json.JsonSerializer.Deserialize<List<Update.AppQuery>>(file).FindAll(u => u.description == "Термогигрометр «Квант»");
                            // Both file lists are cleared before filling, so entries from an
                            // earlier check don't carry over.
                            updAppJsonInfo.fullsetup.Clear();
                            updAppJsonInfo.setup.Clear();
                            foreach (var item in appEntries)
                            {
                                // Version and name are overwritten for each entry, so the last
                                // matching entry wins. If nothing matches, updAppJsonInfo keeps
                                // its earlier version.
                                updAppJsonInfo.version = item.version;
                                updAppJsonInfo.name = item.description;
                                // Names that are not a single plain file name are skipped, because
                                // each name is later appended to updPathName to form a download
                                // path.
                                if (!IsPlainFileName(item.name))
                                {
                                    continue;
                                }
                                Update.AppJson.fileInfo setupFile = new()
                                {
                                    name = item.name,
                                    lastModified = item.lastModified,
                                    contentLength = Convert.ToInt64(item.contentLength),
                                };
                                // A name is routed by substring. ".fullsetup" does not contain
                                // ".setup", because an "l" comes before "setup", so a typical name
                                // goes to only one list.
                                if (item.name.Contains(".fullsetup"))
                                {
                                    updAppJsonInfo.fullsetup.Add(setupFile);
                                }
                                if (item.name.Contains(".setup"))
                                {
                                    updAppJsonInfo.setup.Add(setupFile);
                                }
                            }
                            // This is a plain string inequality, not an ordering, so an older
                            // published version also triggers the prompt.
                            if (updAppJsonInfo.version != softwareVersion)
                            {
                                if (MessageBox.Show("Доступна версия ПО " + updAppJsonInfo?.version + ". Обновить?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    Log_Add("Скачивание обновлений", "Старт");
                                    fProgressBar.Text = "Скачивание обновлений";
                                    fProgressBar.labelCaption.Text = "Скачивание обновлений";
                                    fProgressBar.labelText.Text = "Подготовка...";
                                    if (!fProgressBar.Visible)
                                    {
                                        fProgressBar.Show(this);
                                        fProgressBar.SetPosition(this.Location, this.Size);
                                    }
                                    // The folder is created if missing and given the Hidden
                                    // attribute, replacing its other attribute flags, before
                                    // backgroundDownload writes into it.
                                    Directory.CreateDirectory(updPathName);
                                    DirectoryInfo updateDirInfo = new DirectoryInfo(updPathName);
                                    updateDirInfo.Attributes = FileAttributes.Hidden;
                                    // Reset then Start restarts elapsed time at zero, and
                                    // onProgressChanged shows that time.
                                    timer.Reset();
                                    timer.Start();
                                    if (!backgroundDownload.IsBusy)
                                    {
                                        backgroundDownload.RunWorkerAsync();
                                    }
                                }
                            }
                            else
                            {
                                Log_Add("Проверка обновлений", "Установлена актуальная версия ПО: " + softwareVersion);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        Log_Add("Проверка обновлений", "Ошибка");
                    }
                }
                else
                {
                    Log_Add("Проверка обновлений", "Ошибка");
                }
            }
            // Once backgroundDownload has just been started, IsBusy is true and the folder is kept
            // for it. Otherwise the list file and folder are deleted, and any failure to delete is
            // ignored.
            if (!backgroundDownload.IsBusy)
            {
                try
                {
                    if (Directory.Exists(updPathName))
                    {
                        foreach (var item in Directory.GetFiles(updPathName))
                        {
                            File.Delete(item);
                        }
                        Directory.Delete(updPathName);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Chooses the installer list and downloads every entry for the current OS bitness into
        /// updPathName. It blocks the worker thread on each file in turn and stops after the
        /// current file when cancellation is requested.
        /// </summary>
        private void backgroundDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            cancelTokenSource = new CancellationTokenSource();
            var installedVersion = softwareVersion.Split('.');
            var availableVersion = updAppJsonInfo.version.Split('.');
            foreach (var item in availableVersion[0] != installedVersion[0] || availableVersion[1] != installedVersion[1] || availableVersion[2] != installedVersion[2] ? updAppJsonInfo.fullsetup : updAppJsonInfo.setup)
            {
                // Only files whose name contains the matching "win-x64" or "win-x86" tag are
                // fetched, chosen by Environment.Is64BitOperatingSystem.
                if (item.name.Contains(Environment.Is64BitOperatingSystem ? "win-x64" : "win-x86"))
                {
                    // A download happens only when the available version has exactly four
                    // dot-separated parts. Otherwise matching items are skipped, though
                    // cancellation is still checked.
                    if (availableVersion.Length == 4)
                    {
                        Task.Run(async () =>
                        {
                            await update.HttpGetFile(updHostName + "pub/app/" + item.name, appToken, updPathName + "/" + item.name, progress, cancelTokenSource.Token);
                        }).Wait();
                    }
                    // Cancellation is checked between files, so a request stops the loop once the
                    // current file completes.
                    if (backgroundDownload.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        private void backgroundDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Accepts only a bare file name with no directory part. "x.setup" passes, but
        /// "sub\x.setup" fails because Path.GetFileName returns "x.setup", which differs from the
        /// input. Null, empty, ".", ".." and names with invalid file-name characters also fail.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && name == Path.GetFileName(name)
                && name != "." && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Starts the given file as a process and waits for it to exit on a thread-pool thread.
        /// ConfigureAwait(false) lets the continuation run without returning to the UI context.
        /// </summary>
        public static async Task RunProcessAsync(string fileName)
        {
            var process = Process.Start(fileName);
            await Task.Run(() => process.WaitForExit())
                         .ConfigureAwait(false);
        }
    }
}
