/*
 * Holds a list of logged readings and turns it into a temperature chart with regime-specific limit
 * lines, plus summary figures and text for a report. The constructor builds the chart once, with
 * one solid temperature series and seven dashed series kept for limits. ChartRefresh must be
 * called after items and number are set so the chart shows them. The regime number drives limits,
 * isLowLimit, limitDesc, result and both name properties, so these must be changed together. Times
 * are Unix seconds, and durations and intervals are compared in seconds before any conversion to
 * local time or minutes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : Form
    {
        public partial class ColdChain
        {
            /// <summary>
            /// Series 0 holds the temperature curve and series 1 to 7 each hold one limit line, so
            /// at most seven limits can be drawn.
            /// </summary>
            public Chart chart;

            public ColdChain()
            {
                // The array sizes must cover the indexes read below: result reads tempIntervals[1]
                // and tempIntervalResult reads tempIntervals[2] to tempIntervals[7].
                items = new List<Journal>();
                tempIntervals = new int[9];
                humIntervals = new int[14];
                ChartInitializeComponent();
            }

            /// <summary>
            /// Builds the chart between BeginInit and EndInit so the settings are applied as one
            /// batch. The X axis shows DateTime labels and the Y axis shows one decimal. Only
            /// series 1, the FastLine whose name is the legend text, appears in the legend.
            /// </summary>
            private void ChartInitializeComponent()
            {
                System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea = new ChartArea();
                System.Windows.Forms.DataVisualization.Charting.Legend legend = new Legend();
                System.Windows.Forms.DataVisualization.Charting.Series series1 = new Series();
                System.Windows.Forms.DataVisualization.Charting.Series series2 = new Series();
                System.Windows.Forms.DataVisualization.Charting.Series series3 = new Series();
                System.Windows.Forms.DataVisualization.Charting.Series series4 = new Series();
                System.Windows.Forms.DataVisualization.Charting.Series series5 = new Series();
                System.Windows.Forms.DataVisualization.Charting.Series series6 = new Series();
                System.Windows.Forms.DataVisualization.Charting.Series series7 = new Series();
                System.Windows.Forms.DataVisualization.Charting.Series series8 = new Series();
                this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
                ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
                chartArea.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
                chartArea.AxisX.IsLabelAutoFit = false;
                chartArea.AxisX.IsMarginVisible = false;
                chartArea.AxisX.IsStartedFromZero = false;
                chartArea.AxisX.LabelStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                chartArea.AxisX.LabelStyle.Format = "HH:mm dd/MM/yyyy";
                chartArea.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
                chartArea.AxisX.MajorTickMark.LineColor = System.Drawing.Color.Gainsboro;
                chartArea.AxisX.LineColor = System.Drawing.Color.Gainsboro;

                chartArea.AxisX.MinorTickMark.LineColor = System.Drawing.Color.Gainsboro;
                chartArea.AxisY.IsStartedFromZero = false;
                chartArea.AxisY.LabelAutoFitStyle = System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap;
                chartArea.AxisY.LabelStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                chartArea.AxisY.LabelStyle.Format = "0.0";
                chartArea.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
                chartArea.AxisY.MajorTickMark.LineColor = System.Drawing.Color.Gainsboro;
                chartArea.AxisY.MinorGrid.LineColor = System.Drawing.Color.Gainsboro;
                chartArea.AxisY.MinorTickMark.LineColor = System.Drawing.Color.Gainsboro;
                chartArea.AxisY.LineColor = System.Drawing.Color.Gainsboro;
                chartArea.AxisY.TitleFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                chartArea.InnerPlotPosition.Auto = true;
                chartArea.Name = "ChartArea1";
                chartArea.Position.Auto = true;
                chartArea.Position.Height = 100F;
                chartArea.Position.Width = 90F;
                chartArea.Position.Y = 3F;
                this.chart.ChartAreas.Add(chartArea);
                this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
                this.chart.IsSoftShadows = false;
                legend.Alignment = System.Drawing.StringAlignment.Center;
                legend.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
                legend.Name = "Legend1";
                this.chart.Legends.Add(legend);
                this.chart.Location = new System.Drawing.Point(10, 34);
                this.chart.Name = "chart2";
                this.chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
                series1.BorderWidth = 2;
                series1.ChartArea = "ChartArea1";
                series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                series1.Color = System.Drawing.Color.Black;
                series1.Legend = "Legend1";
                series1.MarkerBorderColor = System.Drawing.Color.FromArgb(192, 0, 192);
                series1.MarkerBorderWidth = 3;
                series1.Name = "Температура, °С";
                series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
                series2.BorderWidth = 2;
                series2.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                series2.ChartArea = "ChartArea1";
                series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                series2.Color = System.Drawing.Color.Black;
                series2.CustomProperties = "LabelStyle=Right";
                series2.IsVisibleInLegend = false;
                series2.LabelFormat = "0.0";
                series2.Legend = "Legend1";
                series2.Name = "Series2";
                series2.SmartLabelStyle.Enabled = false;
                series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
                series3.BorderWidth = 2;
                series3.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                series3.ChartArea = "ChartArea1";
                series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                series3.Color = System.Drawing.Color.Black;
                series3.CustomProperties = "LabelStyle=Right";
                series3.IsVisibleInLegend = false;
                series3.LabelFormat = "0.0";
                series3.Legend = "Legend1";
                series3.Name = "Series3";
                series3.SmartLabelStyle.Enabled = false;
                series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;

                series4.BorderWidth = 2;
                series4.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                series4.ChartArea = "ChartArea1";
                series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                series4.Color = System.Drawing.Color.Black;
                series4.CustomProperties = "LabelStyle=Right";
                series4.IsVisibleInLegend = false;
                series4.LabelFormat = "0.0";
                series4.Legend = "Legend1";
                series4.Name = "Series4";
                series4.SmartLabelStyle.Enabled = false;
                series4.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;

                series5.BorderWidth = 2;
                series5.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                series5.ChartArea = "ChartArea1";
                series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                series5.Color = System.Drawing.Color.Black;
                series5.CustomProperties = "LabelStyle=Right";
                series5.IsVisibleInLegend = false;
                series5.LabelFormat = "0.0";
                series5.Legend = "Legend1";
                series5.Name = "Series5";
                series5.SmartLabelStyle.Enabled = false;
                series5.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;

                series6.BorderWidth = 2;
                series6.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                series6.ChartArea = "ChartArea1";
                series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                series6.Color = System.Drawing.Color.Black;
                series6.CustomProperties = "LabelStyle=Right";
                series6.IsVisibleInLegend = false;
                series6.LabelFormat = "0.0";
                series6.Legend = "Legend1";
                series6.Name = "Series6";
                series6.SmartLabelStyle.Enabled = false;
                series6.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;

                series7.BorderWidth = 2;
                series7.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                series7.ChartArea = "ChartArea1";
                series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                series7.Color = System.Drawing.Color.Black;
                series7.CustomProperties = "LabelStyle=Right";
                series7.IsVisibleInLegend = false;
                series7.LabelFormat = "0.0";
                series7.Legend = "Legend1";
                series7.Name = "Series7";
                series7.SmartLabelStyle.Enabled = false;
                series7.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;

                series8.BorderWidth = 2;
                series8.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                series8.ChartArea = "ChartArea1";
                series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                series8.Color = System.Drawing.Color.Black;
                series8.CustomProperties = "LabelStyle=Right";
                series8.IsVisibleInLegend = false;
                series8.LabelFormat = "0.0";
                series8.Legend = "Legend1";
                series8.Name = "Series8";
                series8.SmartLabelStyle.Enabled = false;
                series8.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;

                this.chart.Series.Add(series1);
                this.chart.Series.Add(series2);
                this.chart.Series.Add(series3);
                this.chart.Series.Add(series4);
                this.chart.Series.Add(series5);
                this.chart.Series.Add(series6);
                this.chart.Series.Add(series7);
                this.chart.Series.Add(series8);
                this.chart.Size = new System.Drawing.Size(774, 412);
                this.chart.TabIndex = 0;
                this.chart.Text = "chart2";
                ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            }

            /// <summary>
            /// Requires at least one item, because Min and Max over the temperature points throw on
            /// an empty sequence. It also requires a non-empty limits array, because
            /// limits[lowBound] is read even when the bound search changes nothing.
            /// </summary>
            public void ChartRefresh()
            {
                foreach (var series in chart.Series)
                {
                    series.Points.Clear();
                    // Only the temperature series keeps a legend entry. Limit series are hidden
                    // again on every refresh.
                    if (series != chart.Series.First())
                    {
                        series.IsVisibleInLegend = false;
                        series.LegendText = string.Empty;
                    }
                }

                foreach (var item in items)
                {
                    // Uses the local zone's BaseUtcOffset, which has no daylight adjustment, and
                    // then plots the offset-free DateTime.
                    DateTime dt = DateTimeOffset.FromUnixTimeSeconds(item.unixTime).ToOffset(TimeZoneInfo.Local.BaseUtcOffset).DateTime;
                    chart.Series[0].Points.AddXY(dt, item.temperature);
                }

                var points = chart.Series[0].Points;
                double yMin = points.Min(x => x.YValues[0]);
                double yMax = points.Max(x => x.YValues[0]);

                int lowBound = 0;
                int topBound = 0;

                // Finds the range of limits to draw around the data. Example: regime 1 with
                // readings from 3 to 6 gives lowBound 2 (limit +2) and topBound 3 (limit +8), so
                // only those two lines appear.
                for (int i = 0; i < limits.Length; i++)
                {
                    if (yMin <= limits[i])
                    {
                        if (i <= 0)
                        {
                            lowBound = 0;
                        }
                        else
                        {
                            // Here i is a limit at or above yMin and i-1 the one below it, so
                            // lowBound is the highest limit under yMin. If yMin is at or below the
                            // first limit, or above every limit, lowBound stays 0.
                            if (yMin > limits[i - 1])
                                lowBound = i - 1;
                        }
                    }
                    if (yMax >= limits[i])
                    {
                        if (i >= limits.Length - 1)
                        {
                            topBound = limits.Length - 1;
                        }
                        else
                        {
                            // topBound becomes the lowest limit above yMax. If yMax is at or above
                            // the last limit it becomes the last index, and if yMax is below the
                            // first limit it stays 0.
                            if (yMax < limits[i + 1])
                                topBound = i + 1;
                        }
                    }
                }

                foreach (var item in items)
                {
                    for (int i = lowBound; i <= topBound; i++)
                    {
                        // Each drawn limit gets a point at the first reading's time and one at the
                        // last, which makes a horizontal dashed line. With a single item it gets
                        // one point.
                        if (item == items.First() || item == items.Last())
                        {
                            DateTime dt = DateTimeOffset.FromUnixTimeSeconds(item.unixTime).ToOffset(TimeZoneInfo.Local.BaseUtcOffset).DateTime;
                            chart.Series[i + 1].Points.AddXY(dt, limits[i]);
                            chart.Series[i + 1].Color = isLowLimit[i] ? Color.Blue : Color.Red;
                            if (item == items.Last())
                            {
                                // Only the right-hand point is labelled. The doubled braces leave
                                // a literal {0:0.0} for the chart to fill, for example "H1: 8.0".
                                chart.Series[i + 1].Points[chart.Series[i + 1].Points.Count - 1].IsValueShownAsLabel = true;
                                chart.Series[i + 1].Points[chart.Series[i + 1].Points.Count - 1].LabelFormat = $"{limitDesc[i]}: {{0:0.0}}";
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Writes the chart as it is now, so ChartRefresh should run first.
            /// </summary>
            public void ChartSaveImage(string fileName)
            {
				chart.SaveImage(fileName, ChartImageFormat.Png);
			}

            public void ChartDeleteImage(string fileName)
            {
                // A missing file is not an error; nothing is deleted.
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
            }

            /// <summary>
            /// Throws on an empty list, unlike endTime, which returns 0.
            /// </summary>
            public int startTime { get { return items[0].unixTime; } }

			public int endTime { get { return (items.Count == 0) ? 0 : items[items.Count - 1].unixTime; } }
            /// <summary>
            /// Seconds from pendingTime to the first reading, or 0 when pendingTime is not
            /// positive. Example: pendingTime 1000 and first reading 1600 give 600 s, which
            /// regPendingTimeOut shows as "10 мин".
            /// </summary>
            public double pendingTimeOut { get { return (pendingTime <= 0) ? 0 : startTime - pendingTime; } }

            public int duration { get { return endTime - startTime; } }
            public int count { get { return items.Count; } }

            /// <summary>
            /// Counts readings whose status has bit 0x8000 set.
            /// </summary>
            public int countInspLabels { get { return items.Count(u => (u.status & 0x8000) == 0x8000); } }

            /// <summary>
            /// Code 3 when durationNoData is positive. For regime 1: 0 if any checked interval
            /// verdict is 0; otherwise 1 when tempIntervals[1] equals the whole duration and 2 if
            /// not. Other regimes give 1 on that equality and 0 otherwise.
            /// </summary>
            public int result
            {
                get
                {
                    if (durationNoData > 0)// нет данных на регистраторе
                        return 3;
                    if (number == 1)
                    {
                        if (tempIntervalResult.Contains(0))
                            return 0;
                        else
                            return (duration == tempIntervals[1]) ? 1 : 2;
                    }
                    return (duration == tempIntervals[1]) ? 1 : 0;
                }
            }

            /// <summary>
            /// Limits in ascending order, which the bound search in ChartRefresh depends on. Regime
            /// 11 takes the user limits, and any unlisted number gives an empty array.
            /// </summary>
            public double[] limits { get
                {
                    double[] limits = new double[] { };
                    switch (number)
                    {
                        case 1: limits = new double[] { -20, -0.5, 2, 8, 20, 30, 45 }; break;
                        case 2: limits = new double[] { 2, 30 }; break;
                        case 3: limits = new double[] { 2, 25 }; break;
                        case 4: limits = new double[] { 2, 15 }; break;
                        case 5: limits = new double[] { 2, 8 }; break;
                        case 6: limits = new double[] { 8, 25 }; break;
                        case 7: limits = new double[] { 15, 25 }; break;
                        case 8: limits = new double[] { 8, 15 }; break;
                        case 9: limits = new double[] { -18, -5 }; break;
                        case 10: limits = new double[] { -18 }; break;
                        case 11: limits = new double[] { minTemperatureLimit, maxTemperatureLimit }; break;
                        default: break;
                    }
                    return limits;
                } }

            /// <summary>
            /// Parallel to limits, where true means a lower limit drawn in blue. Regime 1 marks
            /// -20, -0.5 and +2 as low and +8 and up as high. Other regimes treat the first limit
            /// as low and the second as high.
            /// </summary>
            public bool[] isLowLimit { get
                {
                    bool[] isLow = new bool[7]; isLow[0] = true;
                    if (number == 1)
                    { isLow[0] = true; isLow[1] = true; isLow[2] = true; }
                    else
                        isLow[0] = true;
                    return isLow;
                } }

            public string[] limitDesc
            {
                get
                {
                    // Parallel to limits. Regime 10 names only its single limit, and the default
                    // case fills two entries and leaves the rest null.
                    string[] desc = new string[7];
                    switch (number)
                    {
                        case 1: desc = new string[] { "L3", "L2", "L1", "H1", "H2", "H3", "H4" }; break;
                        case 10: desc[0] = "L"; break;
                        default: desc[0] = "L1"; desc[1] = "H1"; break;
                    }
                    return desc;
                }
            }

            /// <summary>
            /// Each verdict starts at 2. Indexes 1 to 4 and 6 become 1 when tempIntervals[i+1] is
            /// below its threshold in seconds and 0 otherwise. Indexes 0, 5, 7 and 8 stay 2.
            /// Example: tempIntervals[2] = 200000 is not below 172800, so results[1] = 0.
            /// </summary>
            public int[] tempIntervalResult { get {
                    int[] results = Enumerable.Repeat(2, 9).ToArray();

                    for (int i = 1; i <= 6; i++)
                    {
                        switch (i)
                        {
                            case 1: results[i] = tempIntervals[i+1] < 172800 ? 1 : 0; break;
                            case 2: results[i] = tempIntervals[i+1] < 72000 ? 1 : 0; break;
                            case 3: results[i] = tempIntervals[i+1] < 36000 ? 1 : 0; break;
                            case 4: results[i] = tempIntervals[i+1] < 3600 ? 1 : 0; break;
                            case 6: results[i] = tempIntervals[i+1] < 3600 ? 1 : 0; break;
                            default: break;
                        }
                    }
                    return results;
                }
            }
            /// <summary>
            /// Average seconds between readings, duration / (count - 1), with a floor of 60 s.
            /// Example: 3600 s over 31 readings gives 120 s, shown as "2 мин".
            /// </summary>
            public double periodLogging { get { double period = count > 1 ? (double)duration / (count - 1) : 0; if (period < 60) period = 60; return period; } }
            /// <summary>
            /// These statistics read items directly, not the chart points.
            /// </summary>
            public double maxTemperature { get { return items.Max(u => u.temperature); } }
            public double minTemperature { get { return items.Min(u => u.temperature); } }
            public double avgTemperature { get { return items.Average(u => u.temperature); } }
            /// <summary>
            /// Divides the constant by the natural log of the mean temperatureExp, then subtracts
            /// 273.1499938964844 to go from kelvin to degrees Celsius. This is the form of the mean
            /// kinetic temperature formula.
            /// </summary>
            public double mktTemperature { get { return (-10000.4814453125 / Math.Log(items.Sum(u => u.temperatureExp) / items.Count)) - 273.1499938964844; } }
            public double maxHumidity { get { return items.Max(u => u.humidity); } }
            public double minHumidity { get { return items.Min(u => u.humidity); } }
            public double avgHumidity { get { return items.Average(u => u.humidity); } }
            

            /// <summary>
            /// For regime 11 the "+0;-0;+0" format rounds to whole degrees and always shows a sign.
            /// For example, limits -5 and 10 give "11  -5..+10 °С".
            /// </summary>
            public string regName
            {
                get
                {
                switch (number)
                {
                    case 1: return "01  +2..+8 °С  (СанПиН 3.3686-21; МУ 3.3.2.2437-09)";
                    case 2: return "02  +2..+30 °С  (ГФ XV; ОФС 1.1.0010)";
                    case 3: return "03  +2..+25 °С  (ГФ XV; ОФС 1.1.0010)";
                    case 4: return "04  +2..+15 °С  (ГФ XV; ОФС 1.1.0010)";
                    case 5: return "05  +2..+8 °С  (ГФ XV; ОФС 1.1.0010 – холодное место)";
                    case 6: return "06  +8..+25 °С  (ГФ XV; ОФС 1.1.0010)";
                    case 7: return "07  +15..+25 °С  (ГФ XV; ОФС 1.1.0010 – комнатная температура)";
                    case 8: return "08  +8..+15 °С  (ГФ XV; ОФС 1.1.0010 – прохладное место)";
                    case 9: return "09  -5..-18 °С  (ГФ XV; ОФС 1.1.0010 – морозильная камера)";
                    case 10: return "10  ниже -18 °С  (СП 3.1.3271-21; ГФ XV; ОФС 1.1.0010 – глубокое замораживание)";
                    case 11: return $"11  {minTemperatureLimit.ToString("+0;-0;+0", CultureInfo.InvariantCulture)}..{maxTemperatureLimit.ToString("+0;-0;+0", CultureInfo.InvariantCulture)} °С (Пользовательские настройки)";
                    default: return "-";
                    }
                }
            }
            /// <summary>
            /// Same regimes as regName in compact form without spaces, for example "11_-5_+10" for
            /// user limits -5 and 10.
            /// </summary>
            public string regNameShort
            {
                get
                {
                    switch (number)
                    {
                        case 1: return "01_+2_+8";
                        case 2: return "02_+2_+30";
                        case 3: return "03_+2_+25";
                        case 4: return "04_+2_+15";
                        case 5: return "05_+2_+8";
                        case 6: return "06_+8_+25";
                        case 7: return "07_+15_+25";
                        case 8: return "08_+8_+15";
                        case 9: return "09_-5_-18";
                        case 10: return "10__-18";
                        case 11: return $"11_{minTemperatureLimit.ToString("+0;-0;+0", CultureInfo.InvariantCulture)}_{maxTemperatureLimit.ToString("+0;-0;+0", CultureInfo.InvariantCulture)}";
                        default: return "-";
                    }
                }
            }
            /// <summary>
            /// Math.Round rounds halves to even, so 90 s shows as "2 мин" and 150 s also shows as
            /// "2 мин".
            /// </summary>
            public string regPeriodLogging { get { return $"{Math.Round(periodLogging / 60)} мин"; } }
            public string regPendingTimeOut { get { return $"{Math.Round(pendingTimeOut / 60)} мин"; } }
            /// <summary>
            /// Uses the same base offset as the chart axis, so the text matches the plotted times.
            /// </summary>
            public string regStartTime { get { return UTCToString(startTime, TimeZoneInfo.Local.BaseUtcOffset); } }
            public string regEndTime { get { return UTCToString(endTime, TimeZoneInfo.Local.BaseUtcOffset); } }
            public string regDuration { get {
                    // Example: 90061 s gives "01д 01ч 01м 01с". More than 99 days prints extra
                    // digits.
                    TimeSpan time = TimeSpan.FromSeconds(duration);
                    return $"{time.Days:00}д {time.Hours:00}ч {time.Minutes:00}м {time.Seconds:00}с";
                } }
            public string regCount { get { return $"{count}"; } }
        }
	}
}
