/*
 * Refreshes the whole form on each timer tick from fields that the device communication code fills
 * in: connection state, telemetry, the status word, register values and calibration data.
 * Telemetry is drawn only when readTelemetry is set, and the flag is cleared here so each frame is
 * shown once. Register-backed controls fill in when readingRegisters is above zero; each block
 * needs a higher count before it runs, and the count is zeroed afterwards. Most settings are
 * mirrored into parametresIn, and a control is rewritten only when the device value differs from
 * that copy. A change in status or serial number queues GetDeviceStatus through
 * SendCommandToDevice.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace HumidityTemperatureSensorApp
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Runs on the UI thread as the WinForms timer handler, so it sets controls directly
		/// without marshalling.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			CreateSerialPortList();
			// The short title is used only while connected to a device whose typeModel is 266,
			// otherwise the long title. The same text is passed to the about form so both headers
			// match.
			Text = connection && typeModel == 266 ? "Термогигрометр \"Квант\"" : "Датчик температуры и относительной влажности комбинированный \"Квант\"";
			fAbout.SetHeader(Text);

			statusDebug.Text = $"#{connectionSource}," +
							   $"HID:{customUsbHid.Connected} {connectionHID}, " +
							   $" NameIndex{serialPortNameIndex}, " +
							   $" BaudRateIndex{serialPortBaudRateIndex}, {serialPort.PortName} {serialPort.BaudRate}:{serialPort.IsOpen} {connectionSerialPort}, " +
							   $"connection{connection}";

			// Shows the current command as two hex digits, followed by txTimeOut and the first
			// byte of bytesToRead.
			statusDebug.Text = $"0x{command:X2}  {txTimeOut} {bytesToRead[0]}";

			// Any connectionSource other than 0 or 1 leaves the status strip text and color as
			// they were on the previous tick.
			switch (connectionSource)
			{
				// через ком-порт
				case 0:
					statusSerialPort.ForeColor = Color.Black;
					// For an open COM3 at 9600 baud this prints "Порт COM3: 9600 - Открыт".
					statusSerialPort.Text = string.Format("Порт {0}: {1} - {2}", serialPort.PortName, serialPort.BaudRate, serialPort.IsOpen ? "Открыт" : "Закрыт");
					break;

				// через USB-HID
				case 1:
					statusSerialPort.ForeColor = Color.Red;
					statusSerialPort.Text = string.Format("Устройство HID: {0}", customUsbHid.Connected ? "Подключено" : "Отключено");
					break;
			}

			// The interval is reset to 1 ms on every tick, so the next refresh follows as soon as
			// the timer can fire again.
			timer1.Interval = 1;

			// Both charts are redrawn on every tick, whether or not a new telemetry frame arrived.
			Chart1_Refresh();
			Chart2_Refresh();

			if (readTelemetry)
			{
				// Magnus formula constants for dew point (magnusA dimensionless, magnusB in °C). Example: at
				// 20 °C and 50 %RH, alpha = 17.27*20/257.7 + ln(0.5) ≈ 1.340 - 0.693 = 0.647, so
				// the dew point is 237.7*0.647/(17.27-0.647) ≈ 9.3 °C.
				double magnusA = 17.27;
				double magnusB = 237.7;
				// Humidity is divided by 100 to turn percent into a fraction. At 0 %RH, Math.Log
				// returns negative infinity, so alpha and the dew point are not finite numbers.
				double alpha = ((magnusA * temperature) / (magnusB + temperature)) + Math.Log(humidity / 100f);
				double dewpoint = (magnusB * alpha) / (magnusA - alpha);

				// Cleared before the labels are filled, so the same frame is drawn only once; the
				// next frame must set the flag again.
				readTelemetry = false;

				// Hardware version 6.4 gets a fixed serial text. Any other version shows the
				// factory number (only when it is above 242000000000, followed by a line break)
				// and then the serial number as 12 upper-case hex digits, so 0x1A2B becomes
				// 000000001A2B.
				if (hwVersion.Major == 6 && hwVersion.Minor == 4)
				{
					label_sn.Text = $"256 1 NNNNNN 24";
				}
				else
				{
					label_sn.Text = $"{(factoryNumber > 242000000000 ? $"{factoryNumber}"+Environment.NewLine : "")}{serialNumber:X12}";
				}

				// The custom format always prints a sign: 21.5 prints "+21.50", -3.456 prints
				// "-3.46" and zero prints "+0.00". InvariantCulture keeps the decimal point the
				// same in every locale.
				label_temperature.Text = string.Format("{0} °С", temperature.ToString("+0.00;-0.00;+0.00", CultureInfo.InvariantCulture), dewpoint.ToString("+0.00;-0.00;+0.00", CultureInfo.InvariantCulture));
				label_humidity.Text = string.Format("{0} %RH", humidity.ToString("0.00", CultureInfo.InvariantCulture));
				label_pressure.Text = string.Format("{0} hPa", pressure.ToString("0.0", CultureInfo.InvariantCulture));
				label_datetime.Text = $"{UnixTime}";
				// Each flag is a single bit of the status word: 0x08 marks the sensor as off and
				// 0x10 the heater as on.
				label_status_sensor.Text = string.Format("Датчик: {0}", (status & 0x00000008) == 0x00000008 ? "Отключен" : "Подключен");
				label_status_heater.Text = string.Format("Подогрев: {0}", (status & 0x00000010) == 0x00000010 ? "Включен" : "Отключен");
				// Within each channel the checks run in the order no data, upper threshold, lower
				// threshold, and the first set bit wins. For example, status 0x60 shows "Нет
				// данных" for temperature, because 0x20 is tested before 0x40.
				label_status_temperature.Text = string.Format("Температура: {0}",	(status & 0x00000020) == 0x00000020 ? "Нет данных" :
																					(status & 0x00000040) == 0x00000040 ? "Превышение\nверхнего порога" :
																					(status & 0x00000080) == 0x00000080 ? "Превышение\nнижнего порога" : "Норма");
				label_status_humidity.Text = string.Format("Влажность: {0}",		(status & 0x00000100) == 0x00000100 ? "Нет данных" :
																					(status & 0x00000200) == 0x00000200 ? "Превышение\nверхнего порога" :
																					(status & 0x00000400) == 0x00000400 ? "Превышение\nнижнего порога" : "Норма");
				label_status_pressure.Text = string.Format("Давление: {0}",			(status & 0x00010000) == 0x00010000 ? "Нет данных" :
																					(status & 0x00020000) == 0x00020000 ? "Превышение\nверхнего порога" :
																					(status & 0x00040000) == 0x00040000 ? "Превышение\nнижнего порога" : "Норма");
				// Cold-chain text takes priority over the delayed-start bit 0x4000. With neither,
				// the label is empty and is hidden further down.
				label_coldChain.Text = typeColdChain > 0 ? "Режим \"Холодовая цепь\"" : (status & 0x00004000) == 0x00004000 ? "Режим \"Отложенный старт\"" : "";
				// Battery text is built only for typeModel 252 or 266, and only when voltage or
				// percent is positive. Below 3.20 V the shown percent is forced to 0, so 3.10 V
				// with 40 % prints "0 % / 3.10 В".
				label_voltage.Text = typeModel == 252 || typeModel == 266 ? voltage > 0 || percent > 0 ? string.Format("{0} % / {1} В", voltage < 3.20 ? 0 : percent, voltage.ToString("0.00", CultureInfo.InvariantCulture)) : "-" : "-";

				// The masks 0xC0, 0x600 and 0x60000 each cover both threshold bits of one channel.
				// Either bit selects the two-line "Превышение\n..." text, so the label height is
				// doubled to 38 pixels to fit it.
				label_status_temperature.Height = ((status & 0x000000C0) > 0) ? 38 : 19;
				label_status_humidity.Height = ((status & 0x00000600) > 0) ? 38 : 19;
				label_status_pressure.Height = ((status & 0x00060000) > 0) ? 38 : 19;

				// With the sensor-off bit 0x08 set, the serial number is greyed, and every status
				// label below turns silver regardless of its own bits.
				label_sn.ForeColor = (status & 0x00000008) == 0x00000008 ? Color.Silver : Color.FromArgb(19, 91, 181);

				// Value colors follow the same precedence as the status texts: silver for no data,
				// red above the upper threshold, blue below the lower one, green otherwise.
				label_temperature.ForeColor = (status & 0x00000020) == 0x00000020 ? Color.Silver : 
											  (status & 0x00000040) == 0x00000040 ? Color.Red : 
											  (status & 0x00000080) == 0x00000080 ? Color.Blue : Color.Green;

				label_humidity.ForeColor = (status & 0x00000100) == 0x00000100 ? Color.Silver :
										   (status & 0x00000200) == 0x00000200 ? Color.Red : 
										   (status & 0x00000400) == 0x00000400 ? Color.Blue : Color.Green;

				label_pressure.ForeColor = (status & 0x00010000) == 0x00010000 ? Color.Silver : 
										   (status & 0x00020000) == 0x00020000 ? Color.Red : 
										   (status & 0x00040000) == 0x00040000 ? Color.Blue : Color.Green;

				label_datetime.ForeColor = Color.FromArgb(19, 91, 181);
				label_status_sensor.ForeColor = (status & 0x00000008) == 0x00000008 ? Color.Red : Color.Green;
				label_status_heater.ForeColor = (status & 0x00000008) == 0x00000008 ? Color.Silver : ( (status & 0x00000010) == 0x00000010 ? Color.Red : Color.Green);
				label_status_temperature.ForeColor = (status & 0x00000008) == 0x00000008 ? Color.Silver : (
																					(status & 0x00000020) == 0x00000020 ? Color.Red :
																					(status & 0x00000040) == 0x00000040 ? Color.Red :
																					(status & 0x00000080) == 0x00000080 ? Color.Red : Color.Green);
				label_status_humidity.ForeColor = (status & 0x00000008) == 0x00000008 ? Color.Silver : (
																					(status & 0x00000100) == 0x00000100 ? Color.Red :
																					(status & 0x00000200) == 0x00000200 ? Color.Red :
																					(status & 0x00000400) == 0x00000400 ? Color.Red : Color.Green);
				label_status_pressure.ForeColor = (status & 0x00000008) == 0x00000008 ? Color.Silver : (
																					(status & 0x00010000) == 0x00010000 ? Color.Red :
																					(status & 0x00020000) == 0x00020000 ? Color.Red :
																					(status & 0x00040000) == 0x00040000 ? Color.Red : Color.Green);
				label_coldChain.ForeColor = typeColdChain > 0 ? Color.Red : (status & 0x00004000) == 0x00004000 ? Color.Blue : Color.Transparent;
				// Red when either reading is low, even if the other one is fine; for example 3.5 V
				// with 20 % is red.
				label_voltage.ForeColor = voltage < 3.20 || percent < 25 ? Color.Red : Color.Green;
				// Visible only in the two cases that produce text above, so the empty-string case
				// stays hidden.
				label_coldChain.Visible = typeColdChain > 0 || (status & 0x00004000) == 0x00004000;

				// Delayed start is derived from status bit 0x4000. When it changes, GetDeviceStatus is
				// queued again for a fresh register read.
				isPendingStart = (byte)((status & 0x00004000) == 0x00004000 ? 1 : 0);
				// parametresIn holds the last value applied for each setting. Comparing against it
				// makes this request fire once per change of the delayed-start bit instead of on
				// every frame.
				if (parametresIn.isPendingStart != isPendingStart)
				{
					parametresIn.isPendingStart = isPendingStart;
					SendCommandToDevice(CommandDataType.GetDeviceStatus);
				}

				// The menu mask is decoded only when it differs from the cached copy, so the
				// checkboxes keep any user edits until the device reports a different mask.
				if (parametresIn.menu != menu)
				{
					if (Debugger.IsAttached)
					{
						// Under a debugger the new mask is logged as at least eight hex digits.
						Log_Add("menu", $"0x{menu:X8}");
					}

					// A checkbox is checked when its bit is clear, so a set bit in menu unchecks
					// the item. The hex strings parse to the masks 0x1, 0x2, 0x4 and so on up to
					// 0x2000 for the fourteen indication items.
					cbIndication1.Checked = (menu & UInt64.Parse("00000001", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication2.Checked = (menu & UInt64.Parse("00000002", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication3.Checked = (menu & UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication4.Checked = (menu & UInt64.Parse("00000008", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication5.Checked = (menu & UInt64.Parse("00000010", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication6.Checked = (menu & UInt64.Parse("00000020", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication7.Checked = (menu & UInt64.Parse("00000040", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication8.Checked = (menu & UInt64.Parse("00000080", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication9.Checked = (menu & UInt64.Parse("00000100", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication10.Checked = (menu & UInt64.Parse("00000200", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication11.Checked = (menu & UInt64.Parse("00000400", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication12.Checked = (menu & UInt64.Parse("00000800", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication13.Checked = (menu & UInt64.Parse("00001000", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbIndication14.Checked = (menu & UInt64.Parse("00002000", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;

					// The cold-chain items read bits 16 and up. cbColdChain1 tests four bits at
					// once (0xF) and cbColdChain9 tests two (0x300), so each is checked only when
					// every bit in its mask is clear; a menu with bit 17 set unchecks
					// cbColdChain1.
					cbColdChain1.Checked = (menu >> 16 & UInt64.Parse("000F", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbColdChain5.Checked = (menu >> 16 & UInt64.Parse("0010", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbColdChain6.Checked = (menu >> 16 & UInt64.Parse("0020", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbColdChain7.Checked = (menu >> 16 & UInt64.Parse("0040", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbColdChain8.Checked = (menu >> 16 & UInt64.Parse("0080", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbColdChain9.Checked = (menu >> 16 & UInt64.Parse("0300", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbColdChain10.Checked = (menu >> 16 & UInt64.Parse("0400", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbColdChain11.Checked = (menu >> 16 & UInt64.Parse("0800", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbColdChain12.Checked = (menu >> 16 & UInt64.Parse("1000", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbColdChain13.Checked = (menu >> 16 & UInt64.Parse("2000", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;

					// Bits 32–35 drive the four journal items and bits 48–49 the two about items,
					// with the same clear-means-checked rule.
					cbJournal1.Checked = (menu >> 32 & UInt64.Parse("00000001", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbJournal2.Checked = (menu >> 32 & UInt64.Parse("00000002", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbJournal3.Checked = (menu >> 32 & UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbJournal4.Checked = (menu >> 32 & UInt64.Parse("00000008", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;

					cbAbout1.Checked = (menu >> 48 & UInt64.Parse("00000001", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;
					cbAbout2.Checked = (menu >> 48 & UInt64.Parse("00000002", System.Globalization.NumberStyles.HexNumber)) == 0x0000_0000_0000_0000;

					// For any typeModel except 266, the pressure tab is detached and only the
					// temperature and humidity panels and status labels are shown, whatever the
					// menu bits say.
					if (typeModel != 266)
					{
						tabPagePressure.Parent = null;

						panelInfoTemperature.Visible = true;
						panelInfoHumidity.Visible = true;
						panelInfoPressure.Visible = false;

						label_status_temperature.Visible = true;
						label_status_humidity.Visible = true;
						label_status_pressure.Visible = false;
					}
					else
					{
						// For typeModel 266, menu bits 0, 1 and 2 hide the temperature, humidity
						// and pressure status labels and info panels when they are set.
						label_status_temperature.Visible = (menu & UInt64.Parse("00000001", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000001", System.Globalization.NumberStyles.HexNumber);
						label_status_humidity.Visible = (menu & UInt64.Parse("00000002", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000002", System.Globalization.NumberStyles.HexNumber);
						label_status_pressure.Visible = (menu & UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber);

						panelInfoTemperature.Visible = (menu & UInt64.Parse("00000001", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000001", System.Globalization.NumberStyles.HexNumber);
						panelInfoHumidity.Visible = (menu & UInt64.Parse("00000002", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000002", System.Globalization.NumberStyles.HexNumber);
						panelInfoPressure.Visible = (menu & UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber);
						// The pressure tab is reattached only when bit 2 is clear and tabControl1
						// has a nonzero size. Setting Parent to null removes the page from the tab
						// control.
						tabPagePressure.Parent = (menu & UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber) && tabControl1.Width > 0 && tabControl1.Height > 0 ? tabControl1 : null;
					}
				}
				// Stored after the comparison on every frame, so the next frame with the same mask
				// skips the whole decoding block.
				parametresIn.menu = menu;

				if (parametresIn.periodSDLogging != periodSDLogging)
				{
					parametresIn.periodSDLogging = periodSDLogging;
					// Maps the SD logging period to a list position. The case values 0 through
					// 1440 fill indexes 0–14 in ascending order, so 60 selects index 7, and any
					// other value clears the selection with -1.
					switch (periodSDLogging)
					{
						case 0:
							cbSDArchivePeriod.SelectedIndex = 0;
							break;
						case 1:
							cbSDArchivePeriod.SelectedIndex = 1;
							break;
						case 2:
							cbSDArchivePeriod.SelectedIndex = 2;
							break;
						case 5:
							cbSDArchivePeriod.SelectedIndex = 3;
							break;
						case 10:
							cbSDArchivePeriod.SelectedIndex = 4;
							break;
						case 15:
							cbSDArchivePeriod.SelectedIndex = 5;
							break;
						case 30:
							cbSDArchivePeriod.SelectedIndex = 6;
							break;
						case 60:
							cbSDArchivePeriod.SelectedIndex = 7;
							break;
						case 120:
							cbSDArchivePeriod.SelectedIndex = 8;
							break;
						case 180:
							cbSDArchivePeriod.SelectedIndex = 9;
							break;
						case 240:
							cbSDArchivePeriod.SelectedIndex = 10;
							break;
						case 360:
							cbSDArchivePeriod.SelectedIndex = 11;
							break;
						case 480:
							cbSDArchivePeriod.SelectedIndex = 12;
							break;
						case 720:
							cbSDArchivePeriod.SelectedIndex = 13;
							break;
						case 1440:
							cbSDArchivePeriod.SelectedIndex = 14;
							break;
						default:
							cbSDArchivePeriod.SelectedIndex = -1;
							break;
					}
				}

				if (parametresIn.mode != operatingMode)
				{
					parametresIn.mode = operatingMode;
					// operatingMode is used directly as the list index; a value outside the item
					// range makes the SelectedIndex setter throw.
					cbModes.SelectedIndex = operatingMode;
				}

				if (parametresIn.timeZone != timeZone)
				{
					parametresIn.timeZone = timeZone;
					// The index is 12 minus the zone: zone +3 gives 9, +12 gives 0 and -12 gives
					// 24. Zones outside -12..+12 leave the selection unchanged, though the cached
					// copy is still updated.
					int timeZoneIndex = 12 - parametresIn.timeZone;
					if (cbTimeZone.SelectedIndex != timeZoneIndex && timeZoneIndex >= 0 && timeZoneIndex <= 24)
					{
						cbTimeZone.SelectedIndex = timeZoneIndex;
					}
				}

				if (parametresIn.periphery != periphery)
				{
					parametresIn.periphery = periphery;
					// Only bit 0 of periphery is read here: set selects index 1, clear selects
					// index 0.
					cbBLE.SelectedIndex = ((periphery & 0x01) != 0 ? 1 : 0);
				}

				// The menu item is shown under a debugger or when status bit 0x2000 is set.
				отключитьToolStripMenuItem.Visible = Debugger.IsAttached || (status & 0x00002000) == 0x00002000;
				// Saving is offered only while the journal holds at least one item.
				сохранитьToolStripMenuItem.Enabled = journalFile.items.Count > 0;

				// After a register pass, GetDeviceStatus is resent once per newly seen valid serial
				// number. A zero serial number or 0x1fffffffffff counts as invalid.
				if (readRegisters) // first cycle after get serialNumber
				{
					if (serialNumber > 0 && serialNumber != 0x1fffffffffff && serialNumberPrevious != serialNumber)
					{
						// readRegisters is cleared only here, so the request is not repeated until
						// the register block below sets the flag again after another pass.
						readRegisters = false;
						serialNumberPrevious = serialNumber;
						SendCommandToDevice(CommandDataType.GetDeviceStatus);

						if (Debugger.IsAttached)
						{
							Log_Add("Датчик подключен", $"{factoryNumber} {serialNumber:X12}");
						}
					}
				}

				// Any change in the status word triggers a fresh register read (GetDeviceStatus).
				if (status != lastStatus)
				{
					// lastStatus is updated before the request, so the same status word does not
					// trigger another request on the next frame.
					lastStatus = status;
					SendCommandToDevice(CommandDataType.GetDeviceStatus);

					if (Debugger.IsAttached)
					{
						Log_Add("status", $"0x{status:X8}");
					}
				}
			}
			else
			{
				// The labels are blanked only when the connection is down. While connected but
				// without a new frame, the last values stay on screen.
				if (!connection)
				{
					label_sn.Text = "-";
					label_temperature.Text = "-";
					label_humidity.Text = "-";
					label_pressure.Text = "-";
					label_datetime.Text = "-";
					label_status_sensor.Text = "-";
					label_status_heater.Text = "-";
					label_status_temperature.Text = "-";
					label_status_humidity.Text = "-";
					label_status_pressure.Text = "-";
					label_coldChain.Text = "-";
					label_voltage.Text = "-";
					labelModel.Text = "-";
					label_status_temperature.Height = 19;
					label_status_humidity.Height = 19;
					label_status_pressure.Height = 19;

					label_sn.ForeColor = Color.Silver;
					label_temperature.ForeColor = Color.Silver;
					label_humidity.ForeColor = Color.Silver;
					label_pressure.ForeColor = Color.Silver;
					label_datetime.ForeColor = Color.Silver;
					label_status_sensor.ForeColor = Color.Silver;
					label_status_heater.ForeColor = Color.Silver;
					label_status_temperature.ForeColor = Color.Silver;
					label_status_humidity.ForeColor = Color.Silver;
					label_status_pressure.ForeColor = Color.Silver;
					label_coldChain.ForeColor = Color.Silver;
					label_voltage.ForeColor = Color.Silver;

					отключитьToolStripMenuItem.Visible = false;
					label_coldChain.Visible = false;

					// On disconnect the serial number is recorded as the previous one, so the
					// "Датчик отключен" log line appears once per device.
					if (serialNumber > 0 && serialNumber != 0x1fffffffffff && serialNumberPrevious != serialNumber)
					{
						serialNumberPrevious = serialNumber;

						if (Debugger.IsAttached)
						{
							Log_Add("Датчик отключен", $"{factoryNumber} {serialNumber:X12}");
						}
					}
				}
			}

			if (connectionPrevious != connection)
			{
				// serialNumberPrevious is zeroed on every connect or disconnect edge. A reconnect
				// of the same device therefore counts as new again: it is logged and
				// GetDeviceStatus is resent.
				connectionPrevious = connection;
				serialNumberPrevious = 0;
			}

			if (Debugger.IsAttached)
			{
				if (command != lastCommand)
				{
					lastCommand = command;
					int cmd = command;
					// Bit 0x80 is masked off before logging, so command 0x85 is logged as 0x05,
					// while lastCommand keeps the unmasked value.
					cmd &= ~0x80;
					Log_Add("command", $"0x{cmd:X2}");
				}

				if (readingRegisters > 0)
				{
					Log_Add("readingRegisters", $"{readingRegisters}");
				}
			}

			// A zero count means no register data is pending this tick. Depending on state, the
			// branch below either resets everything (disconnected) or blocks the settings (locked
			// device).
			if (readingRegisters == 0)
			{
				// not connect, reset
				if (!connection)
				{
					// The status words are filled with all ones rather than zero, and the version
					// strings are emptied along with the cached parameters.
					statusTH = 0xFFFF;
					statusPressure = 0xFFFF;
					status = 0xFFFFFFFF;
					swVersion.Release = String.Empty;
					hwVersion.Release = String.Empty;

					labelVersion.Text = "-";
					labelVersion.ForeColor = Color.Silver;

					parametresIn.Reset();

					cbIsLocked.SelectedIndex = -1;
					cbBOR.SelectedIndex = -1;
					cbArchivePeriod.SelectedIndex = -1;
					cbSensorPeriod.SelectedIndex = -1;
					// Unlike the other lists, cold chain falls back to index 0 rather than no
					// selection. The limit lists further down become editable only while this
					// index is 0.
					cbIsColdChain.SelectedIndex = 0;
					cbControlTemperatureLimits.SelectedIndex = -1;
					cbMaxTemperature.SelectedIndex = -1;
					cbMinTemperature.SelectedIndex = -1;
					cbControlHumidityLimits.SelectedIndex = -1;
					cbMaxHumidity.SelectedIndex = -1;
					cbMinHumidity.SelectedIndex = -1;
					cbControlPressureLimits.SelectedIndex = -1;
					cbMaxPressure.SelectedIndex = -1;
					cbMinPressure.SelectedIndex = -1;

					cbIsLocked.Enabled = false;
					cbIsColdChain.Enabled = false;
					cbBOR.Enabled = false;
					cbArchivePeriod.Enabled = false;
					cbSensorPeriod.Enabled = false;
					cbControlTemperatureLimits.Enabled = false;
					cbMaxTemperature.Enabled = false;
					cbMinTemperature.Enabled = false;
					cbControlHumidityLimits.Enabled = false;
					cbMaxHumidity.Enabled = false;
					cbMinHumidity.Enabled = false;
					cbControlPressureLimits.Enabled = false;
					cbMaxPressure.Enabled = false;
					cbMinPressure.Enabled = false;

					cbCalibrationMode.Enabled = false;
					cbTemperatureCalibration.Enabled = false;
					cbHumidityCalibration.Enabled = false;

					panelRegTempLimits.Visible = false;
					panelRegHumLimits.Visible = false;
					panelRegPressLimits.Visible = false;

					// Detaching the tab pages hides them. They return only when a later pass with
					// enough registers reattaches them.
					tabPagePressure.Parent = null;
					tabPageOptions.Parent = null;

					panelInfoTemperature.Visible = true;
					panelInfoHumidity.Visible = true;
					panelInfoPressure.Visible = false;

					label_status_temperature.Visible = true;
					label_status_humidity.Visible = true;
					label_status_pressure.Visible = false;

					pictureBox1.Image = null;

					// ListViewRefresh runs after the panel and tab visibility has been settled,
					// both here and at the end of each register pass.
					ListViewRefresh();
				}
				else if (isLocked == 1)
				{
					// For a locked device the settings are disabled, but the lock and cold-chain
					// lists keep their state so the lock can still be changed.
					cbBOR.Enabled = false;
					cbArchivePeriod.Enabled = false;
					cbSensorPeriod.Enabled = false;
					cbControlTemperatureLimits.Enabled = false;
					cbMaxTemperature.Enabled = false;
					cbMinTemperature.Enabled = false;
					cbControlHumidityLimits.Enabled = false;
					cbMaxHumidity.Enabled = false;
					cbMinHumidity.Enabled = false;
					cbControlPressureLimits.Enabled = false;
					cbMaxPressure.Enabled = false;
					cbMinPressure.Enabled = false;

					cbCalibrationMode.Enabled = false;
					cbTemperatureCalibration.Enabled = false;
					cbHumidityCalibration.Enabled = false;

					// With the cached copies forced to these fixed values, any device value that
					// differs from them is written into its control on the next register pass. A
					// menu of all ones also makes the menu block run again unless the device
					// itself reports all ones.
					parametresIn.levelBOR = 255;
					parametresIn.logPeriod = UInt16.MaxValue;
					parametresIn.period = UInt16.MaxValue;
					parametresIn.temperatureMax = 127;
					parametresIn.temperatureMin = -128;
					parametresIn.humidityMax = 127;
					parametresIn.humidityMin = -128;
					parametresIn.pressureMax = 127;
					parametresIn.pressureMin = -128;
					parametresIn.menu = UInt64.MaxValue;
					parametresIn.isCalibration = 0xFF;
				}
			}
			else
			{
				if (readingRegisters > 0)
				{
					// Each block in this branch checks readingRegisters against its own threshold.
					// When the count is too low, the block clears and disables its controls.
					if (parametresIn.temperatureMax != temperatureMax)
					{
						parametresIn.temperatureMax = temperatureMax;
						// The index is 80 minus the value, so 80 °C is index 0, 25 is 55 and -40
						// is 120. A value outside -40..80 selects index 0.
						cbMaxTemperature.SelectedIndex = temperatureMax >= -40 && temperatureMax <= 80 ? 80 - temperatureMax : 0;
					}

					// A limit is editable only if its channel is not ignored (ignoreLimits bits
					// 0/1/2 for temperature/humidity/pressure) and cold-chain mode is off.
					cbMaxTemperature.Enabled = (ignoreLimits & 0b0000_0001) == 0b0000_0000 && cbIsColdChain.SelectedIndex == 0;

					if (parametresIn.temperatureMin != temperatureMin)
					{
						parametresIn.temperatureMin = temperatureMin;
						cbMinTemperature.SelectedIndex = temperatureMin >= -40 && temperatureMin <= 80 ? 80 - temperatureMin : 0;
					}

					cbMinTemperature.Enabled = (ignoreLimits & 0b0000_0001) == 0b0000_0000 && cbIsColdChain.SelectedIndex == 0;

					if (parametresIn.humidityMax != humidityMax)
					{
						parametresIn.humidityMax = humidityMax;
						// Humidity uses 100 minus the value over 0..100, so 60 selects index 40;
						// out-of-range values select 0.
						cbMaxHumidity.SelectedIndex = humidityMax >= 0 && humidityMax <= 100 ? 100 - humidityMax : 0;
					}

					cbMaxHumidity.Enabled = (ignoreLimits & 0b0000_0010) == 0b0000_0000 && cbIsColdChain.SelectedIndex == 0;

					if (parametresIn.humidityMin != humidityMin)
					{
						parametresIn.humidityMin = humidityMin;
						cbMinHumidity.SelectedIndex = humidityMin >= 0 && humidityMin <= 100 ? 100 - humidityMin : 0;
					}

					cbMinHumidity.Enabled = (ignoreLimits & 0b0000_0010) == 0b0000_0000 && cbIsColdChain.SelectedIndex == 0;

					if (parametresIn.pressureMax != pressureMax)
					{
						parametresIn.pressureMax = pressureMax;
						// Pressure uses 110 minus the value over 30..110, so 101 selects index 9;
						// out-of-range values select 0.
						cbMaxPressure.SelectedIndex = pressureMax >= 30 && pressureMax <= 110 ? 110 - pressureMax : 0;
					}

					// Pressure limits also need status bit 0x10000 clear, the same bit that shows
					// "Нет данных" for pressure.
					cbMaxPressure.Enabled = (status & 0b0000_0000_0000_0001_0000_0000_0000_0000) == 0b0000_0000_0000_0000_0000_0000_0000_0000 && (ignoreLimits & 0b0000_0100) == 0b0000_0000 && cbIsColdChain.SelectedIndex == 0;

					if (parametresIn.pressureMin != pressureMin)
					{
						parametresIn.pressureMin = pressureMin;
						cbMinPressure.SelectedIndex = pressureMin >= 30 && pressureMin <= 110 ? 110 - pressureMin : 0;
					}

					cbMinPressure.Enabled = (status & 0b0000_0000_0000_0001_0000_0000_0000_0000) == 0b0000_0000_0000_0000_0000_0000_0000_0000 && (ignoreLimits & 0b0000_0100) == 0b0000_0000 && cbIsColdChain.SelectedIndex == 0;
				}
				else
				{
					// out range
					cbMaxTemperature.Enabled = false;
					cbMaxTemperature.SelectedIndex = -1;
					cbMinTemperature.Enabled = false;
					cbMinTemperature.SelectedIndex = -1;
					cbMaxHumidity.Enabled = false;
					cbMaxHumidity.SelectedIndex = -1;
					cbMinHumidity.Enabled = false;
					cbMinHumidity.SelectedIndex = -1;
					cbMaxPressure.Enabled = false;
					cbMaxPressure.SelectedIndex = -1;
					cbMinPressure.Enabled = false;
					cbMinPressure.SelectedIndex = -1;
				}

				if (readingRegisters > 4)
				{
					if (parametresIn.period != period)
					{
						parametresIn.period = period;
						// Only the six periods 1, 5, 10, 15, 30 and 60 have entries, at indexes
						// 0–5 (15 selects 3); any other value clears the selection.
						switch (period)
						{
							case 1:
								cbSensorPeriod.SelectedIndex = 0;
								break;
							case 5:
								cbSensorPeriod.SelectedIndex = 1;
								break;
							case 10:
								cbSensorPeriod.SelectedIndex = 2;
								break;
							case 15:
								cbSensorPeriod.SelectedIndex = 3;
								break;
							case 30:
								cbSensorPeriod.SelectedIndex = 4;
								break;
							case 60:
								cbSensorPeriod.SelectedIndex = 5;
								break;
							default:
								cbSensorPeriod.SelectedIndex = -1;
								break;
						}
					}

					cbSensorPeriod.Enabled = true;
				}
				else
				{
					cbSensorPeriod.SelectedIndex = -1;
					cbSensorPeriod.Enabled = false;
				}

				if (readingRegisters > 5)
				{
					// The version text and picture appear only once readingRegisters exceeds 5.
					// Otherwise the version strings are emptied so stale text is not kept.
					labelVersion.Text = sensorVersion;
					labelVersion.ForeColor = Color.FromArgb(19, 91, 181);

					int pictureIndex = 0;
					// The model is named from the hardware version: majors below 3 give 644М,
					// below 6 give 644М1, and from 6 on the minor number picks the name and
					// picture index. For example, 6.3 gives 644М3 with picture 1, and an unlisted
					// minor falls back to 644М2 with picture 0.
					if (hwVersion.Major < 3)
					{
						labelModel.Text = "644М";
					}
					else
					if (hwVersion.Major < 6)
					{
						labelModel.Text = "644М1";
					}
					else
					{
						switch (hwVersion.Minor)
						{
							case 0:
								labelModel.Text = "644М";
								break;
							case 1:
								labelModel.Text = "644М1";
								break;
							case 2:
								labelModel.Text = "644М2";
								break;
							case 3:
								labelModel.Text = "644М3";
								pictureIndex = 1;
								break;
							case 4:
								labelModel.Text = "644М3 PRIDERIA";
								pictureIndex = 2;
								break;
							default:
								labelModel.Text = "644М2";
								break;
						}
					}

					// typeModel 266 uses the first image of imageList4; every other type uses
					// imageList3 at the index chosen above.
					pictureBox1.Image = typeModel == 266 ? imageList4.Images[0] : imageList3.Images[pictureIndex];
				}
				else
				{
					labelVersion.Text = "-";
					labelVersion.ForeColor = Color.Silver;

					swVersion.Release = String.Empty;
					hwVersion.Release = String.Empty;
				}

				if (readingRegisters > 7)
				{
					if (parametresIn.logPeriod != periodLogging)
					{
						parametresIn.logPeriod = periodLogging;
						// Any exception while setting the selection is swallowed, and the cached
						// period has already been updated by then.
						try
						{
					// With a debugger attached, periodLogging is matched against 0 to 720;
					// otherwise it is matched against 30 to 43200. Both lists fill indexes 0–13,
					// so 3600 selects index 7 without a debugger.
					if (Debugger.IsAttached)
					{
							switch (periodLogging)
							{
								case 0:
									cbArchivePeriod.SelectedIndex = 0;
									break;
								case 1:
									cbArchivePeriod.SelectedIndex = 1;
									break;
								case 2:
									cbArchivePeriod.SelectedIndex = 2;
									break;
								case 5:
									cbArchivePeriod.SelectedIndex = 3;
									break;
								case 10:
									cbArchivePeriod.SelectedIndex = 4;
									break;
								case 15:
									cbArchivePeriod.SelectedIndex = 5;
									break;
								case 30:
									cbArchivePeriod.SelectedIndex = 6;
									break;
								case 60:
									cbArchivePeriod.SelectedIndex = 7;
									break;
								case 120:
									cbArchivePeriod.SelectedIndex = 8;
									break;
								case 180:
									cbArchivePeriod.SelectedIndex = 9;
									break;
								case 240:
									cbArchivePeriod.SelectedIndex = 10;
									break;
								case 360:
									cbArchivePeriod.SelectedIndex = 11;
									break;
								case 480:
									cbArchivePeriod.SelectedIndex = 12;
									break;
								case 720:
									cbArchivePeriod.SelectedIndex = 13;
								break; 
								default:
									cbArchivePeriod.SelectedIndex = -1;
								break;
							}
					}
					else
					{
							switch (periodLogging)
							{
								case 30:
									cbArchivePeriod.SelectedIndex = 0;
									break;
								case 60:
									cbArchivePeriod.SelectedIndex = 1;
									break;
								case 120:
									cbArchivePeriod.SelectedIndex = 2;
									break;
								case 300:
									cbArchivePeriod.SelectedIndex = 3;
									break;
								case 600:
									cbArchivePeriod.SelectedIndex = 4;
									break;
								case 900:
									cbArchivePeriod.SelectedIndex = 5;
									break;
								case 1800:
									cbArchivePeriod.SelectedIndex = 6;
									break;
								case 3600:
									cbArchivePeriod.SelectedIndex = 7;
									break;
								case 7200:
									cbArchivePeriod.SelectedIndex = 8;
									break;
								case 10800:
									cbArchivePeriod.SelectedIndex = 9;
									break;
								case 14400:
									cbArchivePeriod.SelectedIndex = 10;
									break;
								case 21600:
									cbArchivePeriod.SelectedIndex = 11;
									break;
								case 28800:
									cbArchivePeriod.SelectedIndex = 12;
									break;
								case 43200:
									cbArchivePeriod.SelectedIndex = 13;
									break;
								default:
									cbArchivePeriod.SelectedIndex = -1;
									break;
							}
						}
					}
					catch (Exception) 
					{ 
					}
					}

					cbArchivePeriod.Enabled = true;
				}
				else
				{
					cbArchivePeriod.SelectedIndex = -1;
					cbArchivePeriod.Enabled = false;
				}

				if (readingRegisters > 8)
				{
					if (parametresIn.levelBOR != levelBOR)
					{
						parametresIn.levelBOR = levelBOR;
						// levelBOR values 8 to 12 map to indexes 0–4; any other value clears the
						// selection.
						switch (levelBOR)
						{
							case 8:
								cbBOR.SelectedIndex = 0;
								break;
							case 9:
								cbBOR.SelectedIndex = 1;
								break;
							case 10:
								cbBOR.SelectedIndex = 2;
								break;
							case 11:
								cbBOR.SelectedIndex = 3;
								break;
							case 12:
								cbBOR.SelectedIndex = 4;
								break;
							default:
								cbBOR.SelectedIndex = -1;
								break;
						}
					}

					cbBOR.Enabled = true;
				}
				else
				{
					cbBOR.SelectedIndex = -1;
					cbBOR.Enabled = false;
				}

				if (readingRegisters > 9)
				{
					// typeColdChain is used directly as the index when it is at most 11, and
					// anything above falls back to 0. Unlike the cached settings, this selection
					// is reassigned on every pass.
					cbIsColdChain.SelectedIndex = typeColdChain <= 11 ? typeColdChain : 0;
					cbIsColdChain.Enabled = true;
				}
				else
				{
					cbIsColdChain.SelectedIndex = 0;
					cbIsColdChain.Enabled = false;
				}

				if (readingRegisters > 10)
				{
					// Only 0 and 1 are valid lock states; any other value clears the selection.
					switch (isLocked)
					{
						case 0:
							cbIsLocked.SelectedIndex = 0;
							break;
						case 1:
							cbIsLocked.SelectedIndex = 1;
							break;
						default:
							cbIsLocked.SelectedIndex = -1;
							break;
					}

					cbIsLocked.Enabled = true;
				}
				else
				{
					cbIsLocked.SelectedIndex = -1;
					cbIsLocked.Enabled = false;
				}

				if (readingRegisters > 11)
				{
					parametresIn.ignoreLimits = ignoreLimits;
					// A clear ignore bit selects index 1. For example, ignoreLimits 0b010 gives
					// temperature 1, humidity 0 and pressure 1.
					cbControlTemperatureLimits.SelectedIndex = (ignoreLimits & 0b0000_0001) == 0b0000_0000 ? 1 : 0;
					cbControlHumidityLimits.SelectedIndex = (ignoreLimits & 0b0000_0010) == 0b0000_0000 ? 1 : 0;
					cbControlPressureLimits.SelectedIndex = (ignoreLimits & 0b0000_0100) == 0b0000_0000 ? 1 : 0;

					// Each channel's limit-control list and register panel are available only
					// while that channel's no-data bit (0x20, 0x100 or 0x10000) is clear.
					cbControlTemperatureLimits.Enabled = (status & 0b0000_0000_0000_0000_0000_0000_0010_0000) == 0b0000_0000_0000_0000_0000_0000_0000_0000;
					cbControlHumidityLimits.Enabled = (status & 0b0000_0000_0000_0000_0000_0001_0000_0000) == 0b0000_0000_0000_0000_0000_0000_0000_0000;
					cbControlPressureLimits.Enabled = (status & 0b0000_0000_0000_0001_0000_0000_0000_0000) == 0b0000_0000_0000_0000_0000_0000_0000_0000;

					panelRegTempLimits.Visible = (status & 0b0000_0000_0000_0000_0000_0000_0010_0000) == 0b0000_0000_0000_0000_0000_0000_0000_0000;
					panelRegHumLimits.Visible = (status & 0b0000_0000_0000_0000_0000_0001_0000_0000) == 0b0000_0000_0000_0000_0000_0000_0000_0000;
					panelRegPressLimits.Visible = (status & 0b0000_0000_0000_0001_0000_0000_0000_0000) == 0b0000_0000_0000_0000_0000_0000_0000_0000;

					// The options tab is attached only for typeModel 266.
					tabPageOptions.Parent = typeModel == 266 ? tabControl1 : null;
					if (typeModel != 266)
					{
						panelInfoTemperature.Visible = true;
						panelInfoHumidity.Visible = true;

						tabPagePressure.Parent = null;
						panelInfoPressure.Visible = false;

						label_status_temperature.Visible = true;
						label_status_humidity.Visible = true;
						label_status_pressure.Visible = false;
					}
					else
					{
						label_status_temperature.Visible = (menu & UInt64.Parse("00000001", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000001", System.Globalization.NumberStyles.HexNumber);
						label_status_humidity.Visible = (menu & UInt64.Parse("00000002", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000002", System.Globalization.NumberStyles.HexNumber);
						label_status_pressure.Visible = (menu & UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber);

						panelInfoTemperature.Visible = (menu & UInt64.Parse("00000001", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000001", System.Globalization.NumberStyles.HexNumber);
						panelInfoHumidity.Visible = (menu & UInt64.Parse("00000002", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000002", System.Globalization.NumberStyles.HexNumber);
						panelInfoPressure.Visible = (menu & UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber);
						tabPagePressure.Parent = (menu & UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber)) != UInt64.Parse("00000004", System.Globalization.NumberStyles.HexNumber) && tabControl1.Width > 0 && tabControl1.Height > 0 ? tabControl1 : null;
					}

					ListViewRefresh();
				}
				else
				{
					cbControlTemperatureLimits.Enabled = false;
					cbControlHumidityLimits.Enabled = false;
					cbControlPressureLimits.Enabled = false;

					// Without enough registers, the control lists fall back to index 1, and the
					// register panels and optional tabs are hidden.
					cbControlTemperatureLimits.SelectedIndex = 1;
					cbControlHumidityLimits.SelectedIndex = 1;
					cbControlPressureLimits.SelectedIndex = 1;

					panelRegTempLimits.Visible = false;
					panelRegHumLimits.Visible = false;
					panelRegPressLimits.Visible = false;

					tabPagePressure.Parent = null;
					tabPageOptions.Parent = null;

					panelInfoTemperature.Visible = true;
					panelInfoHumidity.Visible = true;
					panelInfoPressure.Visible = false;

					label_status_temperature.Visible = true;
					label_status_humidity.Visible = true;
					label_status_pressure.Visible = false;

					ListViewRefresh();
				}

				if (readingRegisters > 12 && factoryNumber > 0)
				{
					// This mapping runs after the hardware-version one and overwrites its model
					// text and picture whenever the factory number is nonzero. Unlisted types show
					// "644М " with picture 4.
					switch (typeModel)
					{
						case 242:
							labelModel.Text = "644М1";
							break;
						case 252:
							labelModel.Text = "644М2";
							break;
						case 256:
							labelModel.Text = "644М3";
							break;
						case 266:
							labelModel.Text = "679М";
							break;
						default:
							labelModel.Text = "644М ";
							break;
					}

					pictureBox1.Image = typeModel == 266 ? imageList4.Images[0] : imageList3.Images[4];
				}

				// The counters are reset so the next pass must refill them. readRegisters arms the
				// resend of GetDeviceStatus on the next telemetry frame.
				readingRegisters = 0;
				readRegisters = true;
			}

			// Checked on every tick, independent of new data. When the calibration flags differ,
			// CheckFactoryNumber accepts the factory number and calibration mode 1 is chosen,
			// humidity calibration is forced back to index 0.
			if (parametres.isCalibration != isCalibr)
			{
				if (CheckFactoryNumber(factoryNumber))
				{
					if (cbCalibrationMode.SelectedIndex == 1)
					{
						cbHumidityCalibration.SelectedIndex = 0;
					}
				}
			}

			if (readCalibrationData)
			{
				// Cleared first, so this block runs once per received calibration data set.
				readCalibrationData = false;

				// init
				if (parametresIn.isCalibration != isCalibr)
				{
					parametresIn.isCalibration = isCalibr;
					// Bit 0 of isCalibr stands for temperature calibration and bit 1 for humidity,
					// so 0b10 selects 0 for temperature and 1 for humidity.
					cbTemperatureCalibration.SelectedIndex = (isCalibr & 0b0001) == 0b0001 ? 1 : 0;
					cbHumidityCalibration.SelectedIndex = (isCalibr & 0b0010) == 0b0010 ? 1 : 0;
				}

				cbCalibrationMode.Enabled = true;
				cbTemperatureCalibration.Enabled = true;
				cbHumidityCalibration.Enabled = true;

				if ((isCalibr & 0b0001) == 0b0001)
				{
					// Coefficients show up to four decimals without trailing zeros (1.5 shows
					// "1.5") and reference points up to two, formatted in the current culture.
					textBox_temp_0.Text = string.Format("{0:0.####}", temperatureCoefficient[0]);
					textBox_temp_1.Text = string.Format("{0:0.####}", temperatureCoefficient[1]);
					textBox_temp_2.Text = string.Format("{0:0.####}", temperatureCoefficient[2]);
					textBox_temp_3.Text = string.Format("{0:0.####}", temperatureCoefficient[3]);
					textBox_temp_4.Text = string.Format("{0:0.####}", temperatureCoefficient[4]);
					textBox_temp_5.Text = string.Format("{0:0.####}", temperatureCoefficient[5]);
					textBox_temp_6.Text = string.Format("{0:0.####}", temperatureCoefficient[6]);
					textBox_temp_7.Text = string.Format("{0:0.####}", temperatureCoefficient[7]);
					textBox_temp_8.Text = string.Format("{0:0.####}", temperatureCoefficient[8]);

					label1_temp_0.Text = string.Format("{0:0.##} °С", temperatures[0]);
					label1_temp_1.Text = string.Format("{0:0.##} °С", temperatures[1]);
					label1_temp_2.Text = string.Format("{0:0.##} °С", temperatures[2]);
					label1_temp_3.Text = string.Format("{0:0.##} °С", temperatures[3]);
					label1_temp_4.Text = string.Format("{0:0.##} °С", temperatures[4]);
					label1_temp_5.Text = string.Format("{0:0.##} °С", temperatures[5]);
					label1_temp_6.Text = string.Format("{0:0.##} °С", temperatures[6]);
					label1_temp_7.Text = string.Format("{0:0.##} °С", temperatures[7]);
					label1_temp_8.Text = string.Format("{0:0.##} °С", temperatures[8]);

					// The formatted strings, not the raw numbers, are copied into parametres, so
					// the stored copy carries the four-decimal rounding.
					parametres.tempCoefficient[0] = textBox_temp_0.Text;
					parametres.tempCoefficient[1] = textBox_temp_1.Text;
					parametres.tempCoefficient[2] = textBox_temp_2.Text;
					parametres.tempCoefficient[3] = textBox_temp_3.Text;
					parametres.tempCoefficient[4] = textBox_temp_4.Text;
					parametres.tempCoefficient[5] = textBox_temp_5.Text;
					parametres.tempCoefficient[6] = textBox_temp_6.Text;
					parametres.tempCoefficient[7] = textBox_temp_7.Text;
					parametres.tempCoefficient[8] = textBox_temp_8.Text;

					// Editing and writing calibration is allowed only over the serial port
					// (connectionSource 0). The write button also needs CompareTemperatures to
					// return true for the current coefficients.
					buttonWriteTempCalibration.Enabled = connectionSource == 0 && parametres.CompareTemperatures(temperatureCoefficient);
					buttonResetTempCalibration.Enabled = connectionSource == 0;
					textBox_temp_0.Enabled = connectionSource == 0;
					textBox_temp_1.Enabled = connectionSource == 0;
					textBox_temp_2.Enabled = connectionSource == 0;
					textBox_temp_3.Enabled = connectionSource == 0;
					textBox_temp_4.Enabled = connectionSource == 0;
					textBox_temp_5.Enabled = connectionSource == 0;
					textBox_temp_6.Enabled = connectionSource == 0;
					textBox_temp_7.Enabled = connectionSource == 0;
					textBox_temp_8.Enabled = connectionSource == 0;
				}
				else
				{
					// Without the temperature bit, the nine fields show "-" and both temperature
					// buttons are disabled.
					textBox_temp_0.Text = "-";
					textBox_temp_1.Text = "-";
					textBox_temp_2.Text = "-";
					textBox_temp_3.Text = "-";
					textBox_temp_4.Text = "-";
					textBox_temp_5.Text = "-";
					textBox_temp_6.Text = "-";
					textBox_temp_7.Text = "-";
					textBox_temp_8.Text = "-";

					textBox_temp_0.Enabled = false;
					textBox_temp_1.Enabled = false;
					textBox_temp_2.Enabled = false;
					textBox_temp_3.Enabled = false;
					textBox_temp_4.Enabled = false;
					textBox_temp_5.Enabled = false;
					textBox_temp_6.Enabled = false;
					textBox_temp_7.Enabled = false;
					textBox_temp_8.Enabled = false;

					buttonWriteTempCalibration.Enabled = false;
					buttonResetTempCalibration.Enabled = false;
				}

				if ((isCalibr & 0b0010) == 0b0010)
				{
					// Humidity coefficients follow the same rules as temperature, with reference
					// points shown as percent.
					textBox_hum_0.Text = string.Format("{0:0.####}", humidityCoefficient[0]);
					textBox_hum_1.Text = string.Format("{0:0.####}", humidityCoefficient[1]);
					textBox_hum_2.Text = string.Format("{0:0.####}", humidityCoefficient[2]);
					textBox_hum_3.Text = string.Format("{0:0.####}", humidityCoefficient[3]);
					textBox_hum_4.Text = string.Format("{0:0.####}", humidityCoefficient[4]);
					textBox_hum_5.Text = string.Format("{0:0.####}", humidityCoefficient[5]);
					textBox_hum_6.Text = string.Format("{0:0.####}", humidityCoefficient[6]);
					textBox_hum_7.Text = string.Format("{0:0.####}", humidityCoefficient[7]);
					textBox_hum_8.Text = string.Format("{0:0.####}", humidityCoefficient[8]);

					label1_hum_0.Text = string.Format("{0:0.##} %", humidities[0]);
					label1_hum_1.Text = string.Format("{0:0.##} %", humidities[1]);
					label1_hum_2.Text = string.Format("{0:0.##} %", humidities[2]);
					label1_hum_3.Text = string.Format("{0:0.##} %", humidities[3]);
					label1_hum_4.Text = string.Format("{0:0.##} %", humidities[4]);
					label1_hum_5.Text = string.Format("{0:0.##} %", humidities[5]);
					label1_hum_6.Text = string.Format("{0:0.##} %", humidities[6]);
					label1_hum_7.Text = string.Format("{0:0.##} %", humidities[7]);
					label1_hum_8.Text = string.Format("{0:0.##} %", humidities[8]);

					parametres.humCoefficient[0] = textBox_hum_0.Text;
					parametres.humCoefficient[1] = textBox_hum_1.Text;
					parametres.humCoefficient[2] = textBox_hum_2.Text;
					parametres.humCoefficient[3] = textBox_hum_3.Text;
					parametres.humCoefficient[4] = textBox_hum_4.Text;
					parametres.humCoefficient[5] = textBox_hum_5.Text;
					parametres.humCoefficient[6] = textBox_hum_6.Text;
					parametres.humCoefficient[7] = textBox_hum_7.Text;
					parametres.humCoefficient[8] = textBox_hum_8.Text;

					// Same serial-port-only rule as for temperature, using CompareHumidities for
					// the write button.
					buttonWriteHumCalibration.Enabled = connectionSource == 0 && parametres.CompareHumidities(humidityCoefficient);
					buttonResetHumCalibration.Enabled = connectionSource == 0;
					textBox_hum_0.Enabled = connectionSource == 0;
					textBox_hum_1.Enabled = connectionSource == 0;
					textBox_hum_2.Enabled = connectionSource == 0;
					textBox_hum_3.Enabled = connectionSource == 0;
					textBox_hum_4.Enabled = connectionSource == 0;
					textBox_hum_5.Enabled = connectionSource == 0;
					textBox_hum_6.Enabled = connectionSource == 0;
					textBox_hum_7.Enabled = connectionSource == 0;
					textBox_hum_8.Enabled = connectionSource == 0;
				}
				else
				{
					textBox_hum_0.Text = "-";
					textBox_hum_1.Text = "-";
					textBox_hum_2.Text = "-";
					textBox_hum_3.Text = "-";
					textBox_hum_4.Text = "-";
					textBox_hum_5.Text = "-";
					textBox_hum_6.Text = "-";
					textBox_hum_7.Text = "-";
					textBox_hum_8.Text = "-";

					textBox_hum_0.Enabled = false;
					textBox_hum_1.Enabled = false;
					textBox_hum_2.Enabled = false;
					textBox_hum_3.Enabled = false;
					textBox_hum_4.Enabled = false;
					textBox_hum_5.Enabled = false;
					textBox_hum_6.Enabled = false;
					textBox_hum_7.Enabled = false;
					textBox_hum_8.Enabled = false;

					buttonWriteHumCalibration.Enabled = false;
					buttonResetHumCalibration.Enabled = false;
				}

				// Repeats the mode check after the lists were set from isCalibr above, so in
				// calibration mode 1 the forced humidity index 0 wins over the value just read.
				if (CheckFactoryNumber(factoryNumber))
				{
					if (cbCalibrationMode.SelectedIndex == 1)
					{
						cbHumidityCalibration.SelectedIndex = 0;
					}
				}
			}
			else
			{
				// When no calibration data arrived and the connection is down, both lists are
				// emptied and every field and button is disabled. While connected, they keep their
				// last state.
				if (!connection)
				{
					cbTemperatureCalibration.SelectedIndex = -1;
					cbHumidityCalibration.SelectedIndex = -1;

					textBox_temp_0.Text = "-";
					textBox_temp_1.Text = "-";
					textBox_temp_2.Text = "-";
					textBox_temp_3.Text = "-";
					textBox_temp_4.Text = "-";
					textBox_temp_5.Text = "-";
					textBox_temp_6.Text = "-";
					textBox_temp_7.Text = "-";
					textBox_temp_8.Text = "-";

					textBox_hum_0.Text = "-";
					textBox_hum_1.Text = "-";
					textBox_hum_2.Text = "-";
					textBox_hum_3.Text = "-";
					textBox_hum_4.Text = "-";
					textBox_hum_5.Text = "-";
					textBox_hum_6.Text = "-";
					textBox_hum_7.Text = "-";
					textBox_hum_8.Text = "-";

					textBox_temp_0.Enabled = false;
					textBox_temp_1.Enabled = false;
					textBox_temp_2.Enabled = false;
					textBox_temp_3.Enabled = false;
					textBox_temp_4.Enabled = false;
					textBox_temp_5.Enabled = false;
					textBox_temp_6.Enabled = false;
					textBox_temp_7.Enabled = false;
					textBox_temp_8.Enabled = false;

					textBox_hum_0.Enabled = false;
					textBox_hum_1.Enabled = false;
					textBox_hum_2.Enabled = false;
					textBox_hum_3.Enabled = false;
					textBox_hum_4.Enabled = false;
					textBox_hum_5.Enabled = false;
					textBox_hum_6.Enabled = false;
					textBox_hum_7.Enabled = false;
					textBox_hum_8.Enabled = false;

					cbCalibrationMode.Enabled = false;
					cbTemperatureCalibration.Enabled = false;
					cbHumidityCalibration.Enabled = false;
					buttonWriteHumCalibration.Enabled = false;
					buttonResetHumCalibration.Enabled = false;
					buttonWriteTempCalibration.Enabled = false;
					buttonResetTempCalibration.Enabled = false;
				}
			}
		}
	}
}
