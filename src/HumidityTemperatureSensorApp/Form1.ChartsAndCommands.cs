/*
 * Keeps the two live charts (temperature with humidity, and pressure) up to date from the latest
 * readings held in form fields, and runs the menu and command handlers that talk to the sensor.
 * Each refresh adds a point only when its timestamp is later than the previous one. It keeps the X
 * axis to the newest hour at most and pads the Y axes by ten percent. Device commands go through
 * SendCommandToDevice and are logged with Log_Add, and most are skipped while `connection` is
 * false. Archive sending and update checks run on BackgroundWorkers, and each one starts only when
 * it is not already busy.
 */
using System.Management;
using System.Net.Http.Headers;
using System.Text.Json;
using Newtonsoft.Json;
using System.Windows.Forms.DataVisualization.Charting;
using ExcelPackage = OfficeOpenXml.ExcelPackage;
using System.Security.Cryptography;
using System.Net.Mail;

namespace HumidityTemperatureSensorApp {
	public partial class Form1 : Form {
		void Chart1_Refresh() {
			double minTemp, maxTemp;                     // минимальные и максимальные значения температуры
			double minHum, maxHum;                       // минимальные и максимальные значения влажности
			// Seed extremes: minTemp ends at 100 or below and maxTemp at -100 or above, so for
			// ordinary readings both are replaced by the real point extremes.
			minTemp = 100;
			maxTemp = -100;
			minHum = 100;
			maxHum = 0;
			// The chart stays visible after a disconnect if a serial number was seen earlier; with
			// neither, both series are hidden by the else branch.
			if ((connection == true) || (serialNumber > 0)) {
				chart1.Series[0].Name = $"{serialNumber:X12}, °С";
				chart1.Series[1].Name = $"{serialNumber:X12}, %RH";
				// A series shows only when its menu bit and its status bit are both clear.
				chart1.Series[0].Enabled = ((menu & 0b01) != 0b01) && ((status & 0x0020) == 0x00);
				chart1.Series[1].Enabled = ((menu & 0b10) != 0b10) && ((status & 0x0100) == 0x00);
				// New points are appended only while connected and only when the serial number
				// differs from 0x1FFFFFFFFFF; otherwise the existing points are just rescaled.
				if ((connection == true) && (serialNumber != 0x1FFFFFFFFFF)) {
					try {
						// The device's Unix time is shown at the local base offset, which ignores
						// daylight saving. With no device time, the PC clock is used only if
						// NOT_SYNCHRO is clear. Otherwise dtoChart1 keeps its old value, so the
						// check below fails and no point is added.
						if (unixTimeGmt > 0) {
							dtoChart1 = DateTimeOffset.FromUnixTimeSeconds(unixTimeGmt).ToOffset(TimeZoneInfo.Local.BaseUtcOffset);
						}
						else if ((status & (uint)CommunicationLanguage.STATUS.NOT_SYNCHRO) == 0x00000000) {
							dtoChart1 = DateTimeOffset.Now;
						}

						// A strictly later timestamp is required, so a second reading within the
						// same second is dropped.
						if (dtoChart1.UtcTicks > dtoChart1Previous.UtcTicks) {
							dtoChart1Previous = dtoChart1;
							chart1.Series[0].Points.AddXY(dtoChart1.DateTime,
								temperature);
							chart1.Series[1].Points.AddXY(dtoChart1.DateTime,
								humidity);
							// The X minimum is the later of one hour before the newest point and
							// the oldest point in either series. For example, with the newest
							// point at 12:00 and the oldest at 11:30 the axis starts at 11:30;
							// with the oldest at 10:00 it starts at 11:00. Older points stay in
							// the series but fall off the visible range.
							DateTime chartMinTime = dtoChart1.DateTime.AddSeconds(-3600);
							foreach (var item in chart1.Series) {
								DateTime pointMinTime = DateTime.FromOADate(item.Points.Min(u => u.XValue));
								if (pointMinTime > chartMinTime) chartMinTime = pointMinTime;
							}
							chart1.ChartAreas[0].AxisX.Maximum = dtoChart1.DateTime.ToOADate();
							chart1.ChartAreas[0].AxisX.Minimum = chartMinTime.ToOADate();
						}
					}
					catch (Exception) { }
				}

				try {
					DataPointCollection temperaturePoints = chart1.Series[0].Points;
					// Min and Max throw on an empty series; the catch then leaves the axis
					// unchanged.
					double pointsMinTemp = temperaturePoints.Min(x => x.YValues[0]);
					double pointsMaxTemp = temperaturePoints.Max(x => x.YValues[0]);
					if (pointsMinTemp < minTemp) minTemp = pointsMinTemp;
					if (pointsMaxTemp > maxTemp) maxTemp = pointsMaxTemp;
					// Padding always moves outward whatever the sign. Readings of 20..25 give an
					// axis of 18..27.5, and -10..-5 give -11..-4.5.
					double axisMaximumTemp = maxTemp > 0 ? maxTemp * 1.1 : maxTemp * 0.9;
					double axisMinimumTemp = minTemp > 0 ? minTemp * 0.9 : minTemp * 1.1;
					// When both extremes are 0 the padded values are equal, so the axis is left as
					// it was rather than made zero-width.
					if (axisMaximumTemp > axisMinimumTemp) {
						chart1.ChartAreas[0].AxisY.Maximum = axisMaximumTemp;
						chart1.ChartAreas[0].AxisY.Minimum = axisMinimumTemp;
					}
				}
				catch (Exception) { }

				try {
					DataPointCollection humidityPoints = chart1.Series[1].Points;
					double pointsMinHum = humidityPoints.Min(x => x.YValues[0]);
					double pointsMaxHum = humidityPoints.Max(x => x.YValues[0]);
					if (pointsMinHum < minHum) minHum = pointsMinHum;
					if (pointsMaxHum > maxHum) maxHum = pointsMaxHum;
					// Humidity is drawn against the secondary axis AxisY2, and its maximum seed of
					// 0 keeps that axis from topping out below zero.
					double axisMaximumHum = maxHum > 0 ? maxHum * 1.1 : maxHum * 0.9;
					double axisMinimumHum = minHum > 0 ? minHum * 0.9 : minHum * 1.1;
					if (axisMaximumHum > axisMinimumHum) {
						chart1.ChartAreas[0].AxisY2.Maximum = axisMaximumHum;
						chart1.ChartAreas[0].AxisY2.Minimum = axisMinimumHum;
					}
				}
				catch (Exception) { }

				try {
					// The axes are recalculated and the control invalidated so new limits and
					// points repaint together.
					chart1.ChartAreas[0].RecalculateAxesScale();
					chart1.Invalidate();
				}
				catch (Exception) {
				}
			}
			else {
				chart1.Series[0].Enabled = false;
				chart1.Series[1].Enabled = false;
			}
		}
		void Chart2_Refresh() {
			double min, max;                            // минимальные и максимальные значения давления
			// Pressure seeds: the minimum ends at 1300 or below and the maximum at 0 or above.
			min = 1300;
			max = 0;
			if ((connection == true) || (serialNumber > 0)) {
				chart2.Series[0].Name = $"{serialNumber:X12}, hPa";
				// The pressure series is hidden while status bit 0x00010000 is set.
				chart2.Series[0].Enabled = (status & 0x00010000) == 0x00000000;
				if ((connection == true) && (serialNumber != 0x1FFFFFFFFFF)) {
					try {
						if (unixTimeGmt > 0) {
							dtoChart2 = DateTimeOffset.FromUnixTimeSeconds(unixTimeGmt).ToOffset(TimeZoneInfo.Local.BaseUtcOffset);
						}
						else if ((status & (uint)CommunicationLanguage.STATUS.NOT_SYNCHRO) == 0x00000000) {
							dtoChart2 = DateTimeOffset.Now;
						}

						if (dtoChart2.UtcTicks > dtoChart2Previous.UtcTicks) {
							dtoChart2Previous = dtoChart2;
							// Humidity is not plotted here; pressure uses its own timestamps,
							// dtoChart2 and dtoChart2Previous, apart from chart 1.
							chart2.Series[0].Points.AddXY(dtoChart2.DateTime,
                                pressure);
							DateTime chartMinTime = dtoChart2.DateTime.AddSeconds(-3600);
							// Same one-hour window rule as chart 1, applied to the single pressure
							// series.
							DateTime pointMinTime = DateTime.FromOADate(chart2.Series[0].Points.Min(u => u.XValue));
							DateTime minDateTime = (pointMinTime > chartMinTime ? pointMinTime : chartMinTime);
							chart2.ChartAreas[0].AxisX.Maximum = dtoChart2.DateTime.ToOADate();
							chart2.ChartAreas[0].AxisX.Minimum = minDateTime.ToOADate();
						}
					}
					catch (Exception) { }
				}

				try {
					DataPointCollection points = chart2.Series[0].Points;
					double pointsMin = points.Min(x => x.YValues[0]);
					double pointsMax = points.Max(x => x.YValues[0]);
					if (pointsMin < min) min = pointsMin;
					if (pointsMax > max) max = pointsMax;
					double axisMaximum = max > 0 ? max * 1.1 : max * 0.9;
					double axisMinimum = min > 0 ? min * 0.9 : min * 1.1;
					if (axisMaximum > axisMinimum) {
						// Unlike chart 1, each limit is only moved outward from its current value,
						// raising the maximum or lowering the minimum, so the range can widen but
						// never narrow here; Chart2_Clear resets it.
						if (axisMaximum > chart2.ChartAreas[0].AxisY.Maximum) chart2.ChartAreas[0].AxisY.Maximum = axisMaximum;
						if (axisMinimum < chart2.ChartAreas[0].AxisY.Minimum) chart2.ChartAreas[0].AxisY.Minimum = axisMinimum;
					}
				}
				catch (Exception) { }

				try {
					chart2.ChartAreas[0].RecalculateAxesScale();
					chart2.Invalidate();
				}
				catch (Exception) {
				}
			}
			else {
				chart2.Series[0].Enabled = false;
			}
		}

		void Chart1_ToolTipShow() {
			// The tooltip shows only while the temperature/humidity tab (index 0) is selected,
			// text is set and a mouse position was recorded; otherwise every tooltip on it is
			// removed.
			if ((tabControl1.SelectedIndex == 0) && (!string.IsNullOrEmpty(toolTipChart1Text)) && (prevPositionChart1.HasValue)) {
				tooltipChart1.Show(toolTipChart1Text, chart1, prevPositionChart1.Value);
			}
			else {
				tooltipChart1.RemoveAll();
			}
		}
		void Chart2_ToolTipShow() {
			// Same rule as chart 1, but the tab is matched by reference to tabPagePressure rather
			// than by index.
			if ((tabControl1.SelectedTab == tabPagePressure) && (!string.IsNullOrEmpty(toolTipChart2Text)) && (prevPositionChart2.HasValue)) {
				tooltipChart2.Show(toolTipChart2Text, chart2, prevPositionChart2.Value);
			}
			else {
				tooltipChart2.RemoveAll();
			}
		}

		void Chart1_Clear() {
			Log_Add("Команда", "Очистка графика");
			// NaN returns the axis limits to automatic scaling. dtoChart1Previous is not reset, so
			// a new point still needs a timestamp later than the last one plotted.
			chart1.ChartAreas[0].AxisX.Maximum = double.NaN;
			chart1.ChartAreas[0].AxisX.Minimum = double.NaN;
			chart1.ChartAreas[0].AxisY.Maximum = double.NaN;
			chart1.ChartAreas[0].AxisY.Minimum = double.NaN;
			chart1.Series[0].Points.Clear();
			chart1.Series[1].Points.Clear();
			tabControl1.SelectedIndex = tabControl1.TabPages.IndexOfKey("tabPageTempHum");
			toolTipChart1Text = string.Empty;
			tooltipChart1.RemoveAll();
		}
		void Chart2_Clear() {
			Log_Add("Команда", "Очистка графика");
			// The pressure chart resets the same way, leaving dtoChart2Previous as it was.
			chart2.ChartAreas[0].AxisX.Maximum = double.NaN;
			chart2.ChartAreas[0].AxisX.Minimum = double.NaN;
			chart2.ChartAreas[0].AxisY.Maximum = double.NaN;
			chart2.ChartAreas[0].AxisY.Minimum = double.NaN;
			chart2.Series[0].Points.Clear();
			tabControl1.SelectedIndex = tabControl1.TabPages.IndexOfKey("tabPagePressure");
			toolTipChart2Text = string.Empty;
			tooltipChart2.RemoveAll();
		}

		void ArchiveSend() {
			// Nothing happens while the journal is still being read. The filter fills
			// itemsFiltered from the checkbox choices and date range, and an empty result sends
			// nothing.
			if (!journalFile.isReading) {
				journalFile.FilterDataByPeriod(fSendToServer.cbFSendAll.Checked, fSendToServer.cbSendOver.Checked, fSendToServer.cbSendError.Checked, fSendToServer.dateTimePickerFrom.Value, fSendToServer.dateTimePickerTo.Value);
				if (journalFile.itemsFiltered.Count > 0) {
					bool confirmed = true;
					if (coldChains.Count > 0) {
						// The cold-chain warning is asked only when cold-chain records exist and
						// either the "send all" or the "send over" box is unchecked; answering No
						// stops the send.
						if ((!fSendToServer.cbFSendAll.Checked) || (!fSendToServer.cbSendOver.Checked)) {
							confirmed = MessageBox.Show($"В архиве есть записи с Холодовой цепью.{(char)0x0A}Вы уверены, что хотите отправить на сервер отчет о Холодовой цепи?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
						}
					}
					if (confirmed) {
						fProgressBar.Text = "Отправка архива";
						fProgressBar.labelCaption.Text = "Отправка архива";
						fProgressBar.labelText.Text = "Подготовка...";
						// The progress form is shown and placed over the main form once. A repeat
						// call while sending only rewrites its captions, because the worker starts
						// only when idle.
						if (!fProgressBar.Visible) {
							fProgressBar.Show(this);
							fProgressBar.SetPosition(this.Location, this.Size);
						}
						if (!backgroundSendingArchive.IsBusy) {
							backgroundSendingArchive.RunWorkerAsync();
						}
					}
				}
			}
		}
		void ArchiveRemove() {
			if (connection) {
				if (MessageBox.Show("Удалить архив датчика?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
					// Local state is cleared before the device command: the flash read address
					// goes back to 0 and the list, tree and detail panel are emptied.
					parametres.flashAddress = 0;
					journalFile.items.Clear();
					ListViewRefresh();
					treeView1.BeginUpdate();
					treeView1.Nodes.Clear();
					treeView1.EndUpdate();
					panel14.Visible = false;
					// отправка комманды на удаление архива
					SendCommandToDevice((byte)Command.archiveRemove);
					Log_Add("Архив", "Удален");
				}
			}
		}
		void ReadRegisters() {
			if (connection) {
				Log_Add("Команда", "Чтение регистров");
				// отправка комманды на чтение регистров
				SendCommandToDevice((byte)Command.readRegisters);
				tabControl1.SelectedIndex = tabControl1.TabPages.IndexOfKey("tabPageReg");
			}
		}
		void ReadCoefficients() {
			if (connection) {
				Log_Add("Команда", "Чтение коэффициентов");
				// отправка комманды на чтение коэффициентов
				SendCommandToDevice((byte)Command.readCoefficients);
				tabControl1.SelectedIndex = tabControl1.TabPages.IndexOfKey("tabPageCalibration");
			}
		}
		void SyncTime() {
			if (connection) {
				Log_Add("Команда", "Синхронизация времени");
				// Sends the same readRegisters command as ReadRegisters but leaves the selected
				// tab unchanged.
				SendCommandToDevice((byte)Command.readRegisters);
			}
		}
		void CheckUpdate() {
			fProgressBar.Text = "Проверка обновлений";
			fProgressBar.labelCaption.Text = "Проверка обновлений";
			fProgressBar.labelText.Text = "Подготовка...";
			if (!fProgressBar.Visible) {
				fProgressBar.Show(this);
				fProgressBar.SetPosition(this.Location, this.Size);
			}
			// CreateDirectory does nothing if the folder already exists, and the folder is then
			// marked hidden.
			Directory.CreateDirectory(updPathName);
			new DirectoryInfo(updPathName).Attributes = FileAttributes.Hidden;
			// The timer is restarted just before the workers launch.
			timer.Reset();
			timer.Start();
			// Authorization and the update check start side by side; nothing here makes one wait
			// for the other.
			if (!backgroundAuthorization.IsBusy) {
				backgroundAuthorization.RunWorkerAsync();
			}
			if (!backgroundCheckUpdate.IsBusy) {
				backgroundCheckUpdate.RunWorkerAsync();
			}
		}
		private void FAbout_onSetMetrology_Click(object sender, EventArgs e) {
			// The metrology flag is saved to the settings file, and the calibration tab is shown
			// by re-parenting it into tabControl1.
			settingFile.info.metrology = 1;
			tabPageCalibration.Parent = tabControl1;
			settingFile.Save();
		}

		private void onSending_Click(object sender, EventArgs e) {
			ArchiveSend();
		}
		#region Последовательный порт
		private void serialPortItem_Click(object sender, EventArgs e) {
			ToolStripMenuItem portItem = (ToolStripMenuItem)sender;
			foreach (ToolStripMenuItem item in портToolStripMenuItem.DropDownItems) item.Checked = false;
			portItem.Checked = true;
			// FindIndex gives -1 when no entry matches. The baud index is taken from the port's
			// current rate, not from a menu choice.
			serialPortNameSelectedIndex = serialPortNames.FindIndex(u => u.portName == portItem.Text);
			serialPortBaudRateSelectedIndex = serialPortBaudRates.FindIndex(u => u == serialPort.BaudRate.ToString());
		}
		private void baudRateItem_Click(object sender, EventArgs e) {
			ToolStripMenuItem baudRateItem = (ToolStripMenuItem)sender;
			foreach (ToolStripMenuItem item in скоростьToolStripMenuItem.DropDownItems) item.Checked = false;
			baudRateItem.Checked = true;
			// The mirror of the port handler: the port index comes from the open port and the baud
			// index from the clicked item.
			serialPortNameSelectedIndex = serialPortNames.FindIndex(u => u.portName == serialPort.PortName);
			serialPortBaudRateSelectedIndex = serialPortBaudRates.FindIndex(u => u == baudRateItem.Text);
		}
		#endregion
		private void subHostNameItem_Click(object sender, EventArgs e) {
			ToolStripMenuItem serverItem = (ToolStripMenuItem)sender;
			foreach (ToolStripMenuItem item in серверToolStripMenuItem.DropDownItems) item.Checked = false;
			serverItem.Checked = true;
			// The active server is stored as the item's position in the dropdown and saved at
			// once, so the order of menu items must match the server list order.
			settingFile.info.active = серверToolStripMenuItem.DropDownItems.IndexOf(serverItem);
			settingFile.Save();
		}
		#region Пункты меню
		private void открытьToolStripMenuItem_Click(object sender, EventArgs e) {

		}

		private void сохранитьToolStripMenuItem_Click(object sender, EventArgs e) {

		}

		private void выходToolStripMenuItem_Click(object sender, EventArgs e) {
			this.Close();
		}
		#endregion
		private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
			// The USB channel is closed and all workers are cancelled only after the exit prompt
			// is answered Yes; answering No keeps the form open with all of them running.
			if (MessageBox.Show("Выйти из программы?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
				e.Cancel = true;
				return;
			}
			// CancelAsync only asks each worker to stop, and each worker must check
			// CancellationPending itself. The token source also cancels any token-based tasks.
			customUsbHid.Closing();
			backgroundSendingArchive.CancelAsync();
			backgroundReadingArchive.CancelAsync();
			backgroundProcessingArchive.CancelAsync();
			backgroundCheckUpdate.CancelAsync();
			backgroundDownload.CancelAsync();
			cancelTokenSource.Cancel();
			isTransmitting = false;
		}

		bool CheckFactoryNumber(ulong _factoryNumber) {
			// Only the factory numbers listed here are accepted; every other value returns false.
			switch (_factoryNumber) {
				case 266000000125:
				case 266000000225:
				case 266000000325:
				case 266000000425:
				case 266000000525:
				case 266000000625:
				case 266000000825:
				case 266000000925:
				case 266000002425:
					return true;
				default:
					return false;
			}
		}

		void SetCalibration(ulong _factoryNumber) {
			if (connection) {
				// Default nine-point humidity table: entry i of each array belongs to the same
				// point. Temperatures run from -40 to 80 in steps of 15, and humidities from 10 to
				// 90 in steps of 10.
				string[] humCoefficients = { "3", "2", "2", "2", "2", "2", "3", "4", "4" };
				for (int i = 0; i < humCoefficients.Length; i++) {
					parametres.TryParseHumCoefficient(i, humCoefficients[i]);
				}
				string[] temps = { "-40", "-25", "-10", "5", "20", "35", "50", "65", "80" };
				for (int i = 0; i < temps.Length; i++) {
					parametres.TryParseTemp(i, temps[i]);
				}
				string[] hums = { "10", "20", "30", "40", "50", "60", "70", "80", "90" };
				for (int i = 0; i < hums.Length; i++) {
					parametres.TryParseHum(i, hums[i]);
				}
				// The write is sent only if the parsed table passes ParseHumCoefficients, and a
				// read follows at once so the displayed coefficients come back from the device.
				if (parametres.ParseHumCoefficients()) {
					// запись и повторное чтение коэффициентов
					SendCommandToDevice((byte)Command.writeCoefficients);
					SendCommandToDevice((byte)Command.readCoefficients);
					Log_Add("Команда", "Запись калибровки датчика по влажности по умолчанию");
				}
			}
		}
	}
}
