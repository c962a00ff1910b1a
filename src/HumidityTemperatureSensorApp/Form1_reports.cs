/*
 * Builds the sections of a PDF cold-chain report with iText. Each public method appends one block
 * to the shared document: a device, settings and summary table; a table of time spent under each
 * temperature condition; a chart image; and a table listing every logged reading. The methods read
 * strings and state that must already be filled in before they are called, such as the reg fields,
 * result, number, count and items. Blocks appear in the PDF in the order the methods are called,
 * because each one adds straight to the document.
 */
using System;
using System.IO;
using iText.Layout;
using iText.Kernel.Pdf;
using iText.Kernel.Font;
using iText.IO.Font;
using iText.Layout.Element;
using iText.Layout.Properties;
using Cell = iText.Layout.Element.Cell;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Globalization;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using iText.Kernel.Colors;
using HorizontalAlignment = iText.Layout.Properties.HorizontalAlignment;
using VerticalAlignment = iText.Layout.Properties.VerticalAlignment;
using Document = iText.Layout.Document;
using Border = iText.Layout.Borders.Border;
using SolidBorder = iText.Layout.Borders.SolidBorder;

namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : Form
    {
	    public partial class ColdChain
	    {
		    // заполнение шапки
		    public void DeviceInfo()
		    {
			    // Two columns at 40% and 60% of the width, label then value. The title goes in a
			    // header cell spanning both columns, so iText repeats it if the table breaks
			    // across pages.
			    var table = new Table(UnitValue.CreatePercentArray(new[] { 40f, 60f })).UseAllAvailableWidth();
                var cell = new Cell(1,2).SetBorder(Border.NO_BORDER).SetBorderBottom(new SolidBorder(1)).SetTextAlignment(TextAlignment.LEFT);
			    cell.Add(pSubHeader("Информация об устройстве"));
			    table.AddHeaderCell(cell);
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Устройство:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regDeviceName)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Исполнение:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regTypeModel + " " + regTypeDescription)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Изготовитель:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("АО «Образец», Город, vendor.example")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("ID устройства:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regID)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Дата/время формирования отчета:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regCreatedTime)));
			    // Section dividers are ordinary cells spanning both columns with only a bottom
			    // rule. Unlike the title, they do not repeat on later pages.
			    table.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).SetBorderBottom(new SolidBorder(1)).Add(pSubHeader("Основная информация и настройки холодовой цепи")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Холодовая цепь:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regName)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Интервал измерений:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regPeriodReadSensor)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Интервал записи:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regPeriodLogging)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Отложенный старт:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regPendingTimeOut)));
			    table.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).SetBorderBottom(new SolidBorder(1)).Add(pSubHeader("Сводка по данным регистрации температуры")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Начало:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regStartTime)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Остановка:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regEndTime)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Продолжительность:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regDuration)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Количество записей (измерений/событий):")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regCount)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Наличие инспекционных меток:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regCountInspLabels)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Максимальная температура:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regMaxTemperature)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Минимальная температура:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regMinTemperature)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Средняя температура:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regAvgTemperature)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("МКТ:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regMktTemperature)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Условия контроля температуры:")));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regTempConditions)));
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("ОБЩИЙ РЕЗУЛЬТАТ:")));
			    // The overall result is red when result is 0 or 3 and green (0,128,0) otherwise.
			    // For example, result 2 shows green, but the next step then adds a red warning
			    // row.
			    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regResult).SetFontColor(result == 0 || result == 3 ? ColorConstants.RED : new DeviceRgb(0, 128, 0))));
			    if(result == 2)
                {
			         // The warning spans both columns so it takes up a full row under the result.
			         table.AddCell( new Cell(1,2).SetBorder(Border.NO_BORDER).Add(pLabel("Требуется принятие решения об использовании термолабильных препаратов, а также анализ характера и причин нарушений «холодовой цепи»").SetFontColor(ColorConstants.RED)));
                }
				document.Add(table);
		    }

		    // заполнение вывода событий времени
		    public void TemperatureEventsTime()
		    {
                // Five columns at 40/20/10/20/10 percent hold the condition, the interval, its
                // percentage, the status and the result.
                var table = new Table(UnitValue.CreatePercentArray(new[] { 40f, 20f, 10f, 20f, 10f })).UseAllAvailableWidth();
                // This header spans the first three columns and the conditions header spans the
                // last two, which fills all five.
                var cell = new Cell(1 , 3).SetBorderBottom(new SolidBorder(1)).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.LEFT);
                cell.Add(pSubHeader("Общее время событий")); 
			    table.AddHeaderCell(cell);
                var conditionsHeaderCell = new Cell(1, 2).SetBorderBottom(new SolidBorder(1)).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.LEFT).SetHorizontalAlignment(HorizontalAlignment.CENTER).SetVerticalAlignment(VerticalAlignment.BOTTOM);
                // The caption appears only when number is 1. Otherwise an empty label keeps the
                // header cell in place.
                conditionsHeaderCell.Add(pLabel(number == 1 ? "Условия контроля и допустимое время":""));
                table.AddHeaderCell(conditionsHeaderCell);
			    for (int i = 0; i < regTempLimit.Length; ++i)
			    {
				    // Null limits are skipped. Each non-null index must also be valid in
				    // regTempInterval, regTempIntervalPercent, regTempIntervalStatus,
				    // regTempIntervalResult and tempIntervalResult.
				    if(regTempLimit[i] != null) 
				    { 
					    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regTempLimit[i])));
					    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regTempInterval[i])));
					    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regTempIntervalPercent[i])));
					    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regTempIntervalStatus[i])));
					    // Only a tempIntervalResult value of 1 is shown green; any other value is
					    // red.
					    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regTempIntervalResult[i]).SetFontColor(tempIntervalResult[i]==1 ? new DeviceRgb(0, 128, 0) : ColorConstants.RED)));
				    }
			    }
				{
				    // These braces are a plain block, not a condition, so the no-data row is
				    // always added after the limit rows.
				    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Нет данных")));
				    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regDurationNoData)));
				    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regDurationNoDataPercent)));
				    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("")));
                }
			    document.Add(table);
		    }


		    public void TemperatureGraph()
		    {
                // The chart is written to chart.png in the current working directory and read back
                // from there. Saving must come before ImageDataFactory.Create, and removal must
                // come only after the image data has been created.
                ChartSaveImage(Directory.GetCurrentDirectory() + @"\chart.png");

                document.Add(pSubHeader("График").SetBorderBottom(new SolidBorder(1)));
                var image = new iText.Layout.Element.Image(iText.IO.Image.ImageDataFactory.Create(Directory.GetCurrentDirectory() + @"\chart.png")).SetTextAlignment(TextAlignment.CENTER);
                document.Add(image);

                // The relative name resolves against the same working directory used when the
                // image was saved.
                ChartDeleteImage("chart.png");
            }

		    // Вывод таблицы
		    public void TemperatureTable()
		    {
			    document.Add(pSubHeader("Таблица"));
			    // Here columns counts groups of readings laid side by side. Each group has three
			    // sub-columns: date, time and temperature.
			    int columns = 5; // число столбцов в таблице (дата, время, температура)

			    // Five groups of three give 15 table columns.
			    var table = new Table(columns * 3, false);
			    table.SetWidth(UnitValue.CreatePercentValue(100));
                // Rows per group are rounded up. For example, count 23 gives ceil(23/5) = 5, so 25
                // slots, and the last two stay blank. The slot index is checked against
                // items.Count, not count.
                int rows = (int)Math.Ceiling((double)count / columns);

                // The date/time/°С header triple is repeated once per group.
                for (int i = 0; i < columns; ++i)
                {
                    table.AddHeaderCell(new Cell().SetBorder(new SolidBorder(1)).Add(pCell("Дата", false)));
                    table.AddHeaderCell(new Cell().SetBorder(new SolidBorder(1)).Add(pCell("Время", false)));
                    table.AddHeaderCell(new Cell().SetBorder(new SolidBorder(1)).Add(pCell("°С", false)));
                }


                for (int group = 0; group < columns; ++group)
                {
                    // Each group uses a single tall cell per sub-column, and every reading is
                    // appended to it as a paragraph. The left border on date and the right border
                    // on temperature make the three cells read as one boxed strip.
                    var dateCell = new Cell(1, 1).SetBorder(Border.NO_BORDER).SetBorderLeft(new SolidBorder(1)).SetBorderTop(new SolidBorder(1)).SetBorderBottom(new SolidBorder(1));
                    var timeCell = new Cell(1, 1).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetBorderTop(new SolidBorder(1)).SetBorderBottom(new SolidBorder(1));
                    var temperatureCell = new Cell(1, 1).SetBorder(Border.NO_BORDER).SetTextAlignment(TextAlignment.CENTER).SetBorderRight(new SolidBorder(1)).SetBorderTop(new SolidBorder(1)).SetBorderBottom(new SolidBorder(1));

                    for (int row = 0; row < rows; ++row)
				    {
					    var date = "";
					    var time = "";
					    var temperature = "";
					    // Readings fill the table column by column: index = row + group * rows.
					    // With count 23 and 5 groups, rows = 5, so group 2, row 3 shows record
					    // 13. Positions past items.Count stay blank so every group keeps the same
					    // number of lines.
					    Int32 index = row + (group * rows);
					    bool alarmLow = false;
					    bool alarmHigh = false;
					    bool inspLabel = false;

					    if (index < items.Count)
					    {
						    // Unix seconds are shifted by the local standard offset, which ignores
						    // daylight saving. For example, unixTime 0 with a +03:00 base offset
						    // gives 01-01-1970 and 03:00:00.
						    date = DateTimeOffset.FromUnixTimeSeconds(items[index].unixTime).ToOffset(TimeZoneInfo.Local.BaseUtcOffset).ToString("dd-MM-yyyy");
						    time = DateTimeOffset.FromUnixTimeSeconds(items[index].unixTime).ToOffset(TimeZoneInfo.Local.BaseUtcOffset).ToString("HH:mm:ss");
						    // The three format sections give positive, negative and zero values
						    // their own pattern. So 4.5 gives +4.50, -3.456 gives -3.46, and 0
						    // gives +0.00.
						    temperature = items[index].temperature.ToString("+0.00;-0.00;+0.00", CultureInfo.InvariantCulture);
						    // Alarms use strict comparisons against each reading's own limits. A
						    // temperature exactly equal to a limit is not flagged.
						    alarmLow = (items[index].temperature < items[index].minTemperature);
						    alarmHigh = (items[index].temperature > items[index].maxTemperature);
						    // Bit 15 of status marks an inspection label, and the flag is passed
						    // to pCell as its second argument.
						    inspLabel = (items[index].status & (1 << 15)) == (1 << 15);
					    }

					    dateCell.Add(pCell(date, false));
					    timeCell.Add(pCell(time, false));
					    var temperatureParagraph = pCell(temperature, inspLabel);
					    // Out-of-range readings get dark red text (174,0,0) on a light grey
					    // background. Blank padding slots never match because their flags stay
					    // false.
					    if (alarmLow || alarmHigh)
						    temperatureParagraph.SetFontColor(new DeviceRgb(174, 0, 0)).SetBackgroundColor(new DeviceRgb(220, 220, 220));

					    temperatureCell.Add(temperatureParagraph);
				    }
				    table.AddCell(dateCell);
				    table.AddCell(timeCell);
				    table.AddCell(temperatureCell);
			    }

			    // The table is added only once all 15 cells have been filled, so the groups line
			    // up side by side.
			    document.Add(table);

                document.Add(pLabel("Примечания:"));
                // The note uses the same BaseUtcOffset as the readings, formatted as UTC with the
                // offset, for example UTC+03:00. This keeps the stated zone consistent with the
                // table.
                document.Add(pLabel("1. Дата и время приведено для часового пояса "+ DateTimeOffset.UtcNow.ToOffset(TimeZoneInfo.Local.BaseUtcOffset).ToString("UTCzzz")));
                document.Add(pLabel("2. В колонке «°С» цветом шрифта и фоном выделено отклонение от нормы (условия контроля температуры) холодовой цепи, инспекционная метка отображается в виде подчёркивания"));
            }
	    }
    }
}
