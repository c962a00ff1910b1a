/*
 * Turns a list of journal readings into cold-chain report data, and holds small helper types for
 * the form. ColdChain's CalcTempInterval, CalcHumInterval and CalcDuration walk items and write
 * the results into shared state: per-band seconds go into tempIntervals and humIntervals, and gap
 * time goes into durationNoData. The reg* properties then turn those numbers, the regime number
 * and devInfo into the strings of the report tables. The calculations add into the arrays, so the
 * arrays must exist and be zeroed first, and the reg* getters are only meaningful after the
 * calculations have run. HttpDownloadProgress, SensorVersion and CustomListViewHeader are
 * independent holders for download progress, version text and list column settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.Drawing.Chart;
using iText.Kernel.Font;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas.Draw;
using iText.Layout.Borders;
using iText.IO.Image;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Kernel.Geom;
using System.Net.Mail;
using System.Net.Sockets;
using System.Drawing.Printing;
using System.Text.Json;

namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : Form
    {
        public partial class ColdChain
        {
            /// <summary>
            /// Regime code from 1 to 11 that picks the band set in CalcTempInterval and every
            /// temperature label table. Any other value matches no band, so every reading goes to
            /// slot 0 and regLimitCount gives 0.
            /// </summary>
            public byte number;
            /// <summary>
            /// Used only by regime 11, as the inclusive bounds of band 1; readings below the
            /// minimum fall in band 2 and readings above the maximum in band 3.
            /// </summary>
            public double minTemperatureLimit;
            public double maxTemperatureLimit;
            /// <summary>
            /// Seconds covered by gaps between neighbouring readings that are longer than the
            /// logging period. CalcDuration resets it before summing.
            /// </summary>
            public int durationNoData;

            /// <summary>
            /// Readings walked in list order by every Calc method, which uses each item's unixTime
            /// together with its temperature or humidity.
            /// </summary>
            public List<Journal> items;
            public int pendingTime;
            /// <summary>
            /// Shown in the report through regCreatedTime.
            /// </summary>
            public DateTime createdTime;
            public DevInfo devInfo;
            public double minHumidityLimit;
            public double maxHumidityLimit;

            // Сведения об устройстве для шапки отчёта и панели холодовой цепи
            private int typeModel { get { return (int)(devInfo.factoryNumber / 1000000000); } }
            /// <summary>
            /// typeModel is the integer part of factoryNumber divided by 10^9, so 266000012345
            /// gives 266. Only prefix 266 gets the thermohygrometer name; every other prefix gets
            /// the combined sensor name.
            /// </summary>
            public string regDeviceName { get { return typeModel == 266 ? "Термогигрометр \"Квант\"" : "Датчик температуры и относительной влажности комбинированный \"Квант\""; } }
            public string regTypeModel
            {
                get
                {
                    // Prefixes not listed, including 0 from a zero factoryNumber, fall back to the
                    // base model 644М.
                    switch (typeModel)
                    {
                        case 242: return "644М1";
                        case 252: return "644М2";
                        case 256: return "644М3";
                        case 266: return "679М";
                        default: return "644М";
                    }
                }
            }
            public string regTypeDescription { get { return $"(аппаратная версия {devInfo.hwVersion}, версия ПО {devInfo.swVersion})"; } }
            /// <summary>
            /// The factory number is prefixed only when it is strictly greater than 242000000000.
            /// For example, 252000000123 with serial "77" gives "252000000123 77", while a smaller
            /// number gives the serial alone.
            /// </summary>
            public string regID { get { return $"{(devInfo.factoryNumber > 242000000000 ? $"{devInfo.factoryNumber} " : "")}{devInfo.serial}"; } }
            /// <summary>
            /// Day-month-year with a 24-hour clock, for example "05-03-2024 14:07:09".
            /// </summary>
            public string regCreatedTime { get { return createdTime.ToString("dd-MM-yyyy HH:mm:ss"); } }
            public string regPeriodReadSensor { get { return $"{devInfo.periodReadSensor} с"; } }


            /// <summary>
            /// Seconds spent in each band, indexed by band number. Index 0 collects readings that
            /// no band matches, and the report rows start at index 1. tempIntervals needs at least
            /// 9 entries and humIntervals at least 14.
            /// </summary>
            public int[] tempIntervals, humIntervals;



            public string regCountInspLabels
            {
                get
                {
                    // A zero or negative count both read as "НЕТ".
                    if (countInspLabels <= 0) return "НЕТ";
                    else return $"ДА ({countInspLabels} шт)";
                }
            }
            /// <summary>
            /// All the min, max, average and MKT strings use two decimals with the current
            /// culture's separator, so 7.456 becomes "7.46 °С".
            /// </summary>
            public string regMaxTemperature
            {
                get { return $"{maxTemperature:0.00} °С"; }
            }
            public string regMinTemperature
            {
                get { return $"{minTemperature:0.00} °С"; }
            }
            public string regAvgTemperature
            {
                get { return $"{avgTemperature:0.00} °С"; }
            }
            public string regMktTemperature
            {
                get { return $"{mktTemperature:0.00} °С"; }
            }
            public string regMaxHumidity
            {
                get { return $"{maxHumidity:0.00} %RH"; }
            }
            public string regMinHumidity
            {
                get { return $"{minHumidity:0.00} %RH"; }
            }
            public string regAvgHumidity
            {
                get { return $"{avgHumidity:0.00} %RH"; }
            }

            /// <summary>
            /// Regime 11 prints its configured limits with default number formatting. Any regime
            /// outside 1 to 11 shows "-".
            /// </summary>
            public string regTempConditions
            {
                get
                {
                    switch (number)
                    {
                        case 1: return ">=2 °С и <=8 °С";
                        case 2: return ">2 °С и <=30 °С";
                        case 3: return ">2 °С и <=25 °С";
                        case 4: return ">2 °С и <=15 °С";
                        case 5: return ">2 °С и <=8 °С";
                        case 6: return ">=8 °С и <=25 °С";
                        case 7: return ">=15 °С и <=25 °С";
                        case 8: return ">=8 °С и <=15 °С";
                        case 9: return ">=-18 °С и <=-5 °С";
                        case 10: return "<-18 °С";
                        case 11: return $">={minTemperatureLimit} °С и <={maxTemperatureLimit} °С";
                        default: return "-";
                    }
                }
            }
            /// <summary>
            /// Number of rows used in the temperature tables; must match the filled entries of
            /// regTempLimit and the lastRow values in regTempInterval.
            /// </summary>
            public int regLimitCount
            {
                get
                {
                    switch (number)
                    {
                        case 1: return 8;
                        case 2: return 3;
                        case 3: return 3;
                        case 4: return 3;
                        case 5: return 3;
                        case 6: return 3;
                        case 7: return 3;
                        case 8: return 3;
                        case 9: return 3;
                        case 10: return 2;
                        case 11: return 3;
                        default: return 0;
                    }
                }
            }
            /// <summary>
            /// Entry k labels band k+1 of CalcTempInterval, so each label sits on the same row as
            /// the time read from tempIntervals[k+1]. For regime 1, entry 6 "&lt;=-0.5 °С" labels
            /// slot 7, which after the fold holds both sub-zero bands.
            /// </summary>
            public string[] regTempLimit
            {
                get
                {
                    // Eight entries cover regime 1; regimes with fewer bands leave the remaining
                    // entries null.
                    string[] list = new string[8];
                    switch (number)
                    {
                        case 1:
                            list[0] = ">=2 °С и <=8 °С";
                            list[1] = ">8 °С и <20 °С";
                            list[2] = ">=20 °С и <30 °С";
                            list[3] = ">=30 °С и <45 °С";
                            list[4] = ">=45 °С";
                            list[5] = ">-0.5 °С и <2 °С";
                            list[6] = "<=-0.5 °С";
                            list[7] = ">=-20 °С и <-0.5 °С";
                            break;
                        case 2:
                            list[0] = ">2 °С и <=30 °С";
                            list[1] = "<=2 °С";
                            list[2] = ">30 °С";
                            break;
                        case 3:
                            list[0] = ">2 °С и <=25 °С";
                            list[1] = "<=2 °С";
                            list[2] = ">25 °С";
                            break;
                        case 4:
                            list[0] = ">2 °С и <=15 °С";
                            list[1] = "<=2 °С";
                            list[2] = ">15 °С";
                            break;
                        case 5:
                            list[0] = ">2 °С и <=8 °С";
                            list[1] = "<=2 °С";
                            list[2] = ">8 °С";
                            break;
                        case 6:
                            list[0] = ">=8 °С и <=25 °С";
                            list[1] = "<8 °С";
                            list[2] = ">25 °С";
                            break;
                        case 7:
                            list[0] = ">=15 °С и <=25 °С";
                            list[1] = "<15 °С";
                            list[2] = ">25 °С";
                            break;
                        case 8:
                            list[0] = ">=8 °С и <=15 °С";
                            list[1] = "<8 °С";
                            list[2] = ">15 °С";
                            break;
                        case 9:
                            list[0] = ">=-18°С и <=-5 °С";
                            list[1] = "<-18 °С";
                            list[2] = ">-5 °С";
                            break;
                        case 10:
                            list[0] = "<-18 °С";
                            list[1] = ">=-18 °С";
                            break;
                        case 11:
                            list[0] = $">={minTemperatureLimit}°С и <={maxTemperatureLimit} °С";
                            list[1] = $"<{minTemperatureLimit}°С"; 
                            list[2] = $">{maxTemperatureLimit} °С";
                            break;
                    }
                    return list;
                }
            }

            public string regResult
            {
                get
                {
                    // Values other than 1, 2 and 3, including 0, all show the plain alarm text.
                    switch (result)
                    {
                        case 1: return "НОРМА"; 
                        case 2: return "НОРМА с учетом анализа показателей температурно-временного режима";
                        case 3: return "ТРЕВОГА (нет данных)";
                        default: return "ТРЕВОГА";
                    }
                }
            }

            public string[] regTempInterval
            {
                get
                {
                    string[] list = new string[9];

                    // This lastRow table must stay equal to the one in regTempIntervalPercent and
                    // to regLimitCount minus one for every regime from 1 to 11. Otherwise the rows
                    // and labels drift apart.
                    int firstRow = 0, lastRow = 0;

                    switch (number)
                    {
                        case 1: lastRow = 7; break;
                        case 2: lastRow = 2; break;
                        case 3: lastRow = 2; break;
                        case 4: lastRow = 2; break;
                        case 5: lastRow = 2; break;
                        case 6: lastRow = 2; break;
                        case 7: lastRow = 2; break;
                        case 8: lastRow = 2; break;
                        case 9: lastRow = 2; break;
                        case 10: lastRow = 1; break;
                        case 11: lastRow = 2; break;
                    }

                    // lastRow is the last row index: 8 rows for regime 1, 2 for regime 10, 3 for the
                    // rest. Row i shows tempIntervals[i + 1] because band numbers start at 1.
                    for (int i = firstRow; i <= lastRow; i++)
                    {
                        // For example, 90061 s gives "01д 01ч 01м 01с". Days are padded to two
                        // digits and simply widen beyond 99.
                        var time = TimeSpan.FromSeconds(tempIntervals[i + 1]);
                        list[i] = $"{time.Days:00}д {time.Hours:00}ч {time.Minutes:00}м {time.Seconds:00}с";
                    }
                    return list;
                }
            }

            public string[] regTempIntervalPercent
            {
                get
                {
                    string[] list = new string[9];

                    int firstRow = 0, lastRow = 0;

                    switch (number)
                    {
                        case 1: lastRow = 7; break;
                        case 2: lastRow = 2; break;
                        case 3: lastRow = 2; break;
                        case 4: lastRow = 2; break;
                        case 5: lastRow = 2; break;
                        case 6: lastRow = 2; break;
                        case 7: lastRow = 2; break;
                        case 8: lastRow = 2; break;
                        case 9: lastRow = 2; break;
                        case 10: lastRow = 1; break;
                        case 11: lastRow = 2; break;
                    }

                    for (int i = firstRow; i <= lastRow; i++)
                    {
                        // Each share is measured against duration. For example, 21600 s out of
                        // 86400 s gives "25.00%", and a band with zero time gives an empty cell
                        // instead of "0.00%".
                        var percent = (float)tempIntervals[i + 1] * 100 / duration;
                        list[i] = percent > 0 ? $"{percent:0.00}%" : string.Empty;
                    }
                    return list;
                }
            }
            public string[] regTempIntervalStatus
            {
                get
                {
                    // Only regime 1 fills rows 1 to 7, which line up with slots 2 to 8. Row 0, the
                    // in-range band, and every row in the other regimes stay null.
                    string[] list = new string[7 + 1 + 1];
                    for (int i = 0; i <= 7; i++)
                    {
                        switch (number)
                        {
                            case 1:
                                switch (i)
                                {
                                    case 1: list[i] = "суммарно 48ч"; break;
                                    case 2: list[i] = "суммарно 20ч"; break;
                                    case 3: list[i] = "суммарно 10ч"; break;
                                    case 4: list[i] = "однократно 1ч"; break;
                                    case 5: list[i] = "не нормируется"; break;
                                    case 6: list[i] = "однократно 1ч замораживание"; break;
                                    case 7: list[i] = "режим замораживания"; break;
                                }
                                break;
                        }
                    }
                    return list;
                }
            }
            public string[] regTempIntervalResult
            {
                get
                {
                    var list = new string[9];
                    for (int i = 0; i <= 7; i++)
                    {
                        switch (number)
                        {
                            case 1:
                                // Only regime 1 reads tempIntervalResult, which then needs at
                                // least 8 entries. Codes other than 0 and 1 leave the row null.
                                switch (tempIntervalResult[i])
                                {
                                    case 0: list[i] = "ТРЕВОГА"; break;
                                    case 1: list[i] = "НОРМА"; break;
                                }
                                break;
                        }
                    }
                    return list;
                }
            }
            public string[] regHumLimit
            {
                get
                {
                    // Thirteen labels, where label k belongs to humidity band k+1 of
                    // CalcHumInterval. Each band includes its upper bound, so 45 % is in ">40 % и
                    // <=45 %".
                    return new string[]
                    {
                        "<=10 %", 
                        ">10 % и <=20 %", 
                        ">20 % и <=30 %", 
                        ">30 % и <=40 %", 
                        ">40 % и <=45 %", 
                        ">45 % и <=50 %", 
                        ">50 % и <=55 %", 
                        ">55 % и <=60 %", 
                        ">60 % и <=65 %", 
                        ">65 % и <=70 %",
                        ">70 % и <=80 %",
                        ">80 % и <=90 %",
                        ">90 %"
                    };
                }
            }
            public string[] regHumInterval
            {
                get
                {
                    string[] list = new string[14];
                    // Rows 0 to 12 show humIntervals[1] to humIntervals[13]; the fourteenth entry
                    // stays null, and slot 0 is never shown.
                    for (int i = 0; i < 13; i++)
                    {
                        var time = TimeSpan.FromSeconds(humIntervals[i + 1]);
                        list[i] = $"{time.Days:00}д {time.Hours:00}ч {time.Minutes:00}м {time.Seconds:00}с";
                    }
                    return list;
                }
            }
            public string[] regHumIntervalPercent
            {
                get
                {
                    string[] list = new string[14];
                    for (int i = 0; i < 13; i++)
                    {
                        // Same rule as the temperature percentages: the share of duration, left
                        // empty when it is zero.
                        var percent = (float)humIntervals[i + 1] * 100 / duration;
                        list[i] = percent > 0 ? $"{percent:0.00}%" : string.Empty;
                    }
                    return list;
                }
            }
            
            public string regDurationNoData
            {
                get
                {
                    var time = TimeSpan.FromSeconds(durationNoData);
                    return $"{time.Days:00}д {time.Hours:00}ч {time.Minutes:00}м {time.Seconds:00}с";
                }
            }

            public string regDurationNoDataPercent
            {
                get
                {
                    // For example, 3600 s without data out of 86400 s gives "4.17%".
                    var percent = (float)durationNoData * 100 / duration;
                    return percent > 0 ? $"{percent:0.00}%" : string.Empty;
                }
            }

            /// <summary>
            /// Splits the readings into runs of consecutive items in the same band. When a run
            /// ends, the time from its first reading to the reading that ends it is credited to the
            /// run's band. For example, in regime 1 with 5 °С at 0 and 60 and 10 °С at 120 and 180,
            /// band 1 gets 120 s and band 2 gets 60 s. Time inside logging gaps counts toward the
            /// band as well. The result adds to the existing slots, so tempIntervals must be zeroed
            /// before each call.
            /// </summary>
            public void CalcTempInterval()
            {
                int prevInterval = -1;
                int prevUnixTime = 0;
                bool prevCumulative = true;
                foreach (var item in items)
                {
                    int nextInterval = 0;
                    bool cumulative = true;
                    // The checks run one after another and a later match would overwrite an
                    // earlier one, but the bands within each regime do not overlap, so at most one
                    // applies. A NaN reading matches none and stays in slot 0.
                    switch (number)
                    {
                        case 1:
                            if (item.temperature >= 2 && item.temperature <= 8)
                                nextInterval = 1;
                            if (item.temperature > 8 && item.temperature < 20)
                                nextInterval = 2;
                            if (item.temperature >= 20 && item.temperature < 30)
                                nextInterval = 3;
                            if (item.temperature >= 30 && item.temperature < 45)
                                nextInterval = 4;
                            if (item.temperature >= 45)
                            {
                                nextInterval = 5;
                                cumulative = false;
                            }
                            if (item.temperature > -0.5 && item.temperature < 2)
                                nextInterval = 6;
                            // Regime 1 splits readings at or below -0.5 °С: from -20 °С down to
                            // -0.5 °С goes to slot 8, and below -20 °С goes to slot 7, which is
                            // non-cumulative.
                            if (item.temperature <= -0.5)
                                if (item.temperature >= -20)
                                {
                                    nextInterval = 8;
                                }
                                else
                                {
                                    nextInterval = 7;
                                    cumulative = false;
                                }
                            break;
                        case 2:
                            if (item.temperature > 2 && item.temperature <= 30)
                                nextInterval = 1;
                            if (item.temperature <= 2)
                                nextInterval = 2;
                            if (item.temperature > 30)
                                nextInterval = 3;
                            break;
                        case 3:
                            if (item.temperature > 2 && item.temperature <= 25)
                                nextInterval = 1;
                            if (item.temperature <= 2)
                                nextInterval = 2;
                            if (item.temperature > 25)
                                nextInterval = 3;
                            break;
                        case 4:
                            if (item.temperature > 2 && item.temperature <= 15)
                                nextInterval = 1;
                            if (item.temperature <= 2)
                                nextInterval = 2;
                            if (item.temperature > 15)
                                nextInterval = 3;
                            break;
                        case 5:
                            if (item.temperature > 2 && item.temperature <= 8)
                                nextInterval = 1;
                            if (item.temperature <= 2)
                                nextInterval = 2;
                            if (item.temperature > 8)
                                nextInterval = 3;
                            break;
                        case 6:
                            if (item.temperature >= 8 && item.temperature <= 25)
                                nextInterval = 1;
                            if (item.temperature < 8)
                                nextInterval = 2;
                            if (item.temperature > 25)
                                nextInterval = 3;
                            break;
                        case 7:
                            if (item.temperature >= 15 && item.temperature <= 25)
                                nextInterval = 1;
                            if (item.temperature < 15)
                                nextInterval = 2;
                            if (item.temperature > 25)
                                nextInterval = 3;
                            break;
                        case 8:
                            if (item.temperature >= 8 && item.temperature <= 15)
                                nextInterval = 1;
                            if (item.temperature < 8)
                                nextInterval = 2;
                            if (item.temperature > 15)
                                nextInterval = 3;
                            break;
                        case 9:
                            if (item.temperature >= -18 && item.temperature <= -5)
                                nextInterval = 1;
                            if (item.temperature < -18)
                                nextInterval = 2;
                            if (item.temperature > -5)
                                nextInterval = 3;
                            break;
                        case 10:
                            // Regime 10 has only two bands, and exactly -18 °С already counts as
                            // band 2.
                            nextInterval = item.temperature < -18 ? 1 : 2;
                            break;
                        case 11:
                            // Both limits are inclusive for band 1; a reading equal to
                            // minTemperatureLimit is in range.
                            if (item.temperature >= minTemperatureLimit && item.temperature <= maxTemperatureLimit) 
                                nextInterval = 1;
                            if (item.temperature < minTemperatureLimit) 
                                nextInterval = 2;
                            if (item.temperature > maxTemperatureLimit) 
                                nextInterval = 3;

                            break;
                    }

                    // The last reading also closes the open run, so its time is not lost. If the
                    // last reading starts a new band, that band gets no time, because the run
                    // opened there has nothing after it.
                    if (nextInterval != prevInterval || item == items.Last())
                    {
                        if (prevInterval != -1)
                        {
                            // The duration is measured from the run's opening reading to the
                            // current one, so the step into a new band is credited to the band
                            // being left.
                            var unixDuration = item.unixTime - prevUnixTime;
                            // For the ">=45 °С" and "below -20 °С" bands of regime 1, the slot
                            // keeps the longest single run instead of a total, matching the
                            // "однократно 1ч" rows of regTempIntervalStatus. The flag comes from
                            // the reading that opened the run.
                            if (prevCumulative)
                            {
                                tempIntervals[prevInterval] += unixDuration;
                            }
                            else
                            {
                                if (unixDuration > tempIntervals[prevInterval]) 
                                    tempIntervals[prevInterval] = unixDuration;
                            }
                        }
                        // A new run opens at the current reading with its band and its flag.
                        prevInterval = nextInterval;
                        prevCumulative = cumulative;
                        prevUnixTime = item.unixTime;
                    }
                }
                // Regime 1 keeps readings below -20 °С apart from those between -20 °С and
                // -0.5 °С while classifying, so each band's time is kept separately; here the
                // -20..-0.5 total (slot 8) is folded into slot 7, and the report's eighth row
                // (tempIntervals[8] via i + 1 = 8) then shows slot 8 alone while slot 7 holds
                // both.
                tempIntervals[7] += tempIntervals[8];
            }

            /// <summary>
            /// Uses the same run accounting as CalcTempInterval over thirteen fixed humidity bands,
            /// and every band is cumulative. It adds into humIntervals without clearing it first.
            /// </summary>
            public void CalcHumInterval()
            {
                int prevInterval = -1, prevUnixTime = 0;
                foreach (var item in items)
                {
                    int nextInterval = 0;
                    // Each band includes its upper bound, so 10 % goes to band 1 and 10.01 % to
                    // band 2. A NaN humidity stays in slot 0.
                    if (item.humidity <= 10) nextInterval = 1;
                    if (item.humidity > 10 && item.humidity <= 20) nextInterval = 2;
                    if (item.humidity > 20 && item.humidity <= 30) nextInterval = 3;
                    if (item.humidity > 30 && item.humidity <= 40) nextInterval = 4;
                    if (item.humidity > 40 && item.humidity <= 45) nextInterval = 5;
                    if (item.humidity > 45 && item.humidity <= 50) nextInterval = 6;
                    if (item.humidity > 50 && item.humidity <= 55) nextInterval = 7;
                    if (item.humidity > 55 && item.humidity <= 60) nextInterval = 8;
                    if (item.humidity > 60 && item.humidity <= 65) nextInterval = 9;
                    if (item.humidity > 65 && item.humidity <= 70) nextInterval = 10;
                    if (item.humidity > 70 && item.humidity <= 80) nextInterval = 11;
                    if (item.humidity > 80 && item.humidity <= 90) nextInterval = 12;
                    if (item.humidity > 90) nextInterval = 13;

                    if (nextInterval != prevInterval || item == items.Last())
                    {
                        if (prevInterval != -1)
                        {
                            humIntervals[prevInterval] += item.unixTime - prevUnixTime;
                        }
                        prevInterval = nextInterval;
                        prevUnixTime = item.unixTime;
                    }
                }
            }

            public void CalcDuration()
            {
                durationNoData = 0;
                // The logging period is rounded to whole minutes and expressed in seconds, so 65
                // gives 60. A period under half a minute rounds to 0, and then every positive gap
                // counts.
                var periodSec = (int)(Math.Round(periodLogging / 60) * 60);
                if (items.Count > 0)
                {
                    // Gaps are taken between neighbouring items in list order. A negative step
                    // never exceeds periodSec, so it is never counted.
                    for (int i = 0; i < items.Count - 1; i++)
                    {
                        int itemDuration = items[i+1].unixTime - items[i].unixTime;
                        // A gap exactly equal to the period is not counted. A longer gap is
                        // counted in full, so readings at 0 and 300 with a 60 s period add 300 s.
                        if (itemDuration > periodSec)
                        {
                            durationNoData += itemDuration;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Progress snapshot for a file download; Percentage is derived from the two byte counters.
        /// </summary>
        public struct HttpDownloadProgress
        {
            public ulong BytesReceived { get; set; }
            /// <summary>
            /// Null while the size is unknown. Percentage rounds to the nearest whole number, so
            /// 512 of 2048 bytes gives 25.
            /// </summary>
            public ulong? TotalBytesToReceive { get; set; }
            /// <summary>
            /// 0 while TotalBytesToReceive is unknown or zero.
            /// </summary>
            public int Percentage => TotalBytesToReceive > 0 ? Convert.ToInt32((float)BytesReceived * 100 / TotalBytesToReceive.Value) : 0;
            public string FileName { get; set; }
        }

        /// <summary>
        /// Holds a dotted version text, and Major and Minor parse its first two fields.
        /// </summary>
        public class SensorVersion
        {
            private string release = string.Empty;

            public string Release
            {
                get
                {
                    // Cuts the text at the first NUL, as a fixed-size buffer from the device may
                    // be padded with zeros; an all-zero buffer gives an empty release.
                    int index = release.IndexOf('\0');  
                    return index >= 0 ? release.Remove(index) : release;
                }
                set { release = value; }
            }

            public int Minor
            {
                get
                {
                    // For example, "2.15.3" gives 15. Minor is -1 only when there is no dot. A
                    // field that is not a number gives 0, because int.TryParse writes 0 when it
                    // fails.
                    string[] fields = Release.Split('.');
                    int minor = -1;
                    if (fields.Length > 1)
                        int.TryParse(fields[1], out minor);
                    return minor;
                }
            }

            public int Major
            {
                get
                {
                    // Split always returns at least one field, so an empty or non-numeric first
                    // field gives 0 rather than -1. For example, "2.15" gives 2.
                    string[] fields = Release.Split('.');
                    int major = -1;
                    if (fields.Length > 0)
                        int.TryParse(fields[0], out major);
                    return major;
                }
            }
        }

        /// <summary>
        /// Settings for one list view column. The constructor sets only name, visibility and width,
        /// so Text stays null and both colours stay Color.Empty until they are assigned.
        /// </summary>
        private class CustomListViewHeader
        {
            public string Name;
            public bool Visible;
            public int Width;
            public string Text;
            public Color BackColor;
            public Color ForeColor;

            public CustomListViewHeader(string name, bool visible, int width)
            {
                Name = name;
                Visible = visible;
                Width = width;
            }
        }

        public delegate void MethodContainer();
    }
}
