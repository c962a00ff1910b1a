/*
 * Builds a cold chain report as an A4 PDF with iText and writes it to the path in ReportFileName.
 * CreatePdfFile opens the PdfDocument and Document kept in the shared pdf and document fields,
 * sets the font and margins, and then calls the block builders in a fixed order; most of them lay
 * out a borderless table and add it to the document. Report values come from fields such as
 * regName, regDuration, the humidity arrays and createdTime. Page numbers are stamped only after
 * all blocks are laid out, because the total page count is known only then, and the document is
 * closed last.
 */
using System;
using System.IO;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using iText.IO.Font;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;

using Font = iText.Kernel.Font.PdfFont;
using FontFactory = iText.Kernel.Font.PdfFontFactory;
using FontProgramFactory = iText.IO.Font.FontProgramFactory;
using PageSize = iText.Kernel.Geom.PageSize;
using ImageFactory = iText.IO.Image.ImageDataFactory;
using Image = iText.Layout.Element.Image;

namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : Form
    {
        // Класс с формированием отчёта специализированного журнала холодовой цепи
        public partial class ColdChain
        {
            /// <summary>
            /// Set by CreatePdfFile; every block method writes through these two fields, so calling
            /// any of them before CreatePdfFile fails with a NullReferenceException.
            /// </summary>
            public PdfDocument pdf;
            public Document document;

            // Текст поля отчёта
            private Paragraph pLabel(string text)
            {
                // A null value prints as an empty paragraph, so a report field that was never
                // filled leaves a blank cell instead of failing.
                return new Paragraph(text ?? string.Empty).SetFontSize(10);
            }

            // Заголовок раздела отчёта
            private Paragraph pSubHeader(string text)
            {
                return new Paragraph(text).SetFontSize(12).SetBold();
            }

            // Значение в таблице измерений; инспекционная метка показывается подчёркиванием
            private Paragraph pCell(string text, bool underline)
            {
                // Small centered text; when underline is true the same paragraph is returned with
                // underlining added.
                Paragraph p = new Paragraph(text ?? string.Empty).SetFontSize(6).SetTextAlignment(TextAlignment.CENTER);
                return underline ? p.SetUnderline() : p;
            }

            // Заголовок отчёта
            private void Header()
            {
                document.Add(new Paragraph("ОТЧЁТ").SetTextAlignment(TextAlignment.CENTER).SetFontSize(20));
                // The name comes from regName; if it is null, string interpolation inserts nothing
                // and the line ends after the fixed text.
                document.Add(new Paragraph($"о холодовой цепи {regName}").SetTextAlignment(TextAlignment.CENTER).SetFontSize(15));
                document.Add(new LineSeparator(new iText.Kernel.Pdf.Canvas.Draw.SolidLine()));
            }

            private void AddNewPage()
            {
                // Forces the content that follows onto a fresh page, even if the current page has
                // room left.
                document.Add(new AreaBreak(AreaBreakType.NEXT_PAGE));
            }

            // Номер страницы "N из M" в правом верхнем углу каждой страницы
            private void ShowPages(int total)
            {
                // Stamps every page from 1 to total, which works only because the Document was
                // created with immediate flushing turned off, so earlier pages are still open for
                // writing.
                PageSize ps = pdf.GetDefaultPageSize();
                for (int page = 1; page <= total; page++)
                {
                    // Anchored at the top-right inside the right margin and halfway into the top
                    // margin: with A4 (595 × 842 pt) and 28 pt margins, x = 595 − 28 = 567 and y =
                    // 842 − 14 = 828.
                    document.ShowTextAligned(new Paragraph($"стр. {page} из {total}").SetFontSize(8),
                        ps.GetWidth() - document.GetRightMargin(), ps.GetHeight() - document.GetTopMargin() / 2, page, TextAlignment.RIGHT, VerticalAlignment.TOP, 0);
                }
            }

            // Продолжительность и границы измерений относительной влажности 
            public void HumidityEventsTime()
            {
                // Создаём таблицу
                Table table = new Table(UnitValue.CreatePercentArray(new float[] { 40f, 20f, 40f }));
                // The 40/20/40 percentages are taken from the full width between the margins
                // rather than from the content width.
                table.UseAllAvailableWidth();
                // Заголовок
                Cell headerCell = new Cell(1, 3);
                headerCell.SetBorder(Border.NO_BORDER);
                headerCell.SetBorderBottom(new SolidBorder(1));
                headerCell.SetTextAlignment(TextAlignment.LEFT);
                headerCell.Add(pSubHeader("Анализ измерений относительной влажности"));
                // As a header cell it repeats at the top of each page if the table breaks across
                // pages.
                table.AddHeaderCell(headerCell);

                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Продолжительность:")));
                // Each value cell spans the last two columns, so a label-value row fills the
                // three-column grid.
                table.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).Add(pLabel(regDuration)));

                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Количество записей (измерений/событий):")));
                table.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).Add(pLabel(regCount)));

                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Максимальная относительная влажность:")));
                table.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).Add(pLabel(regMaxHumidity)));

                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Минимальная относительная влажность:")));
                table.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).Add(pLabel(regMinHumidity)));

                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel($"Средняя относительная влажность:")));
                table.AddCell(new Cell(1, 2).SetBorder(Border.NO_BORDER).Add(pLabel(regAvgHumidity)));

                // Each pass adds one three-cell row: limit, interval and its percentage.
                // regHumInterval and regHumIntervalPercent must have at least as many items as
                // regHumLimit, otherwise indexing throws; an empty regHumLimit adds no rows.
                for (int i = 0; i < regHumLimit.Length; i++)
                {
                    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regHumLimit[i])));
                    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regHumInterval[i])));
                    table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(regHumIntervalPercent[i])));
                }
                document.Add(table);
            }

            // Информация о файле отчёта
            public void ReportFileInfo()
            {
                // Создаём таблицу
                Table table = new Table(UnitValue.CreatePercentArray(new float[] { 40f, 60f }));
                table.UseAllAvailableWidth();
                // Заголовок
                Cell headerCell = new Cell(1, 2);
                headerCell.SetBorder(Border.NO_BORDER);
                headerCell.SetBorderBottom(new SolidBorder(1));
                headerCell.SetTextAlignment(TextAlignment.LEFT);
                headerCell.Add(pSubHeader("Информация о файле отчёта"));
                table.AddHeaderCell(headerCell);
                // Поля таблицы
                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Дата создания файла:")));
                // Day-month-year with a 24-hour time, fixed by the format string rather than by
                // the current culture.
                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(createdTime.ToString("dd-MM-yyyy HH:mm:ss"))));
                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Имя файла:")));
                // Only the file name is printed; the directory part of ReportFileName is dropped.
                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel(Path.GetFileName(ReportFileName))));

                document.Add(table);
            }

            // Проверка и подпись отчёта
            public void EndOfReport()
            {
                // Создаём таблицу
                Table table = new Table(UnitValue.CreatePercentArray(new float[] { 35f, 30f, 35f }));
                table.UseAllAvailableWidth();
                // Заголовок
                Cell headerCell = new Cell(1, 3);
                headerCell.SetBorder(Border.NO_BORDER);
                headerCell.SetBorderTop(new SolidBorder(1));
                // The empty 150 pt header cell reserves blank space above the signature lines,
                // with its top border separating it from the content before.
                headerCell.SetHeight(150);
                headerCell.SetTextAlignment(TextAlignment.LEFT);
                headerCell.Add(pLabel(""));
                table.AddHeaderCell(headerCell);

                // The top border of each label paragraph draws the line to sign on, with the
                // caption underneath; the padding of 25 keeps the three lines apart.
                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).SetPadding(25).Add(pLabel("Должность").SetFontSize(10).SetTextAlignment(TextAlignment.CENTER).SetBorderTop(new SolidBorder(1))));
                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).SetPadding(25).Add(pLabel("Подпись").SetFontSize(10).SetTextAlignment(TextAlignment.CENTER).SetBorderTop(new SolidBorder(1))));
                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).SetPadding(25).Add(pLabel("ФИО").SetFontSize(10).SetTextAlignment(TextAlignment.CENTER).SetBorderTop(new SolidBorder(1))));
                document.Add(table);
            }

            // Нижний колонтитул страницы
            private void Footer()
            {
                // Создаём таблицу
                Table table = new Table(UnitValue.CreatePercentArray(new float[] { 80f, 20f }));
                table.UseAllAvailableWidth();

                // The image must sit in an images folder under the program's base directory; the
                // path is built by plain string concatenation, so BaseDirectory is expected to end
                // with a separator.
                string resourceImagePath = AppDomain.CurrentDomain.BaseDirectory + @"images\qr-code.png";

                // Ячейка с сылками
                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Отчёт подготовлен в программном обеспечении «Термогигрометр «ОРИОН»")));

                // Ячейка с изображением
                Image img = new Image(ImageFactory.Create(resourceImagePath)).ScaleToFit(80, 80);
                // The image cell spans five rows in the second column, matching the five text
                // cells, so all five text rows stack in the first column beside it.
                table.AddCell(new Cell(5,1).SetBorder(Border.NO_BORDER).SetVerticalAlignment(VerticalAlignment.MIDDLE).Add(img));

                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel($"Версия {Application.ProductVersion}. " +
                    $"win-x{( Environment.Is64BitOperatingSystem ? 64 : 86)}")));

                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Техническая поддержка «Орион-Сервис»:")));
                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Телефоны: 8 (800) 000-00-00, +7 (000) 000-00-00")));
                table.AddCell(new Cell().SetBorder(Border.NO_BORDER).Add(pLabel("Email: support@orion.example")));

                PageSize ps = pdf.GetDefaultPageSize();

                // Fixed positioning puts the table at the bottom margin of the page that is
                // current when Footer runs, the last page here, with width 595 − 72 − 28 = 495 pt
                // on A4; it is drawn over that area rather than pushing other content.
                table.SetFixedPosition(document.GetLeftMargin(), document.GetBottomMargin(), ps.GetWidth() - document.GetLeftMargin() - document.GetRightMargin());
                document.Add(table);
            }

            public void CreatePdfFile()
            {
                // PdfWriter creates or overwrites the file at ReportFileName.
                pdf = new PdfDocument(new PdfWriter(ReportFileName));
                // The false argument turns off immediate flushing so that ShowPages can later
                // write onto pages already filled.
                document = new Document(pdf, PageSize.A4, false);
                // The document is closed however the blocks below end, so the file is not left open.
                using Document opened = document;

                // Выбор шрифтов
                string fontPath = @"C:\Windows\Fonts\Tahoma.ttf";
                // IDENTITY_H embeds the Tahoma glyphs so the Cyrillic text renders; the font file
                // is read from a fixed Windows path.
                Font font = FontFactory.CreateFont(FontProgramFactory.CreateFont(fontPath), PdfEncodings.IDENTITY_H);
                // The margins are set before any block is added, since layout and the fixed footer
                // position read them; 72 pt is one inch.
                document.SetLeftMargin(72);
                document.SetRightMargin(28);
                document.SetTopMargin(28);
                document.SetBottomMargin(28);

                // Левый отступ = [2.5 см]*(1/[1 дюйм]=2.54 см)*(72 pt/инч)+4.23=72 pt
                document.GetLeftMargin();
                document.GetRightMargin();
                document.GetTopMargin();
                document.GetBottomMargin();
                document.SetFont(font).SetFontColor(iText.Kernel.Colors.ColorConstants.BLACK);

                // Блоки положить на страницу
                Header();
                // The block order sets the page layout: the AddNewPage calls start the graph and
                // table section and then the humidity section on fresh pages.
                ReportFileInfo();
                DeviceInfo();
                TemperatureEventsTime();
                AddNewPage();

                TemperatureGraph();
                TemperatureTable();
                AddNewPage();

                HumidityEventsTime();

                EndOfReport();
                // Footer runs after EndOfReport so its fixed table lands on the final page.
                Footer();

                // Called once all content is in place, so the count includes every page created by
                // the blocks above.
                ShowPages(pdf.GetNumberOfPages());
                //Закрыть документ
                document.Flush();
                document.Close();
            }
        }
    }
}
