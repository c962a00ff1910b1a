// Stand-in for the Windows Forms charting control (System.Windows.Forms.DataVisualization.Charting),
// because the framework's one throws NotImplementedException under Mono. It keeps the series and
// their points, draws each enabled series of the first chart area as lines with GDI+ (axes scaled
// to the data or to the set Minimum/Maximum, a few labels, a one-row legend), answers HitTest with
// the nearest point, and SaveImage writes the same drawing to a file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting;

public class Chart : Control, ISupportInitialize
{
    private static readonly Color[] fallbackColors =
        { Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple, Color.SaddleBrown };
    private static readonly object measureLock = new object();
    private static readonly Graphics measureGraphics = Graphics.FromImage(new Bitmap(1, 1));

    public Chart()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
            | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        BackColor = Color.White;
        ChartAreas = new ChartAreaCollection(this);
        Legends = new LegendCollection(this);
        Series = new SeriesCollection(this);
    }

    public ChartAreaCollection ChartAreas { get; }
    public LegendCollection Legends { get; }
    public SeriesCollection Series { get; }
    public bool IsSoftShadows { get; set; } = true;
    public ChartColorPalette Palette { get; set; }

    void ISupportInitialize.BeginInit() { }
    void ISupportInitialize.EndInit() => Changed();

    /// <summary>The point of an enabled series drawn nearest to (x, y), in client pixels.</summary>
    public HitTestResult HitTest(int x, int y, ChartElementType requestedElement)
    {
        // requestedElement is ignored here: the nearest point inside the plot is returned however
        // far it lies from (x, y). The library control reports only an element of the requested
        // type under that pixel.
        var result = new HitTestResult();
        PlotLayout layout;
        lock (measureLock) layout = ComputeLayout(measureGraphics, ImageSize());
        if (layout == null) return result;
        double best = double.MaxValue;
        var hitArea = Rectangle.Inflate(layout.Plot, 1, 1);
        foreach (var s in layout.Series)
        {
            for (int i = 0; i < s.Points.Count; i++)
            {
                var pixel = layout.ToPixel(s, s.Points[i]);
                if (!hitArea.Contains(Point.Round(pixel))) continue;
                double distance = (pixel.X - x) * (double)(pixel.X - x) + (pixel.Y - y) * (double)(pixel.Y - y);
                if (distance < best)
                {
                    best = distance;
                    result.ChartElementType = ChartElementType.DataPoint;
                    result.Series = s;
                    result.PointIndex = i;
                    result.Object = s.Points[i];
                }
            }
        }
        return result;
    }

    /// <summary>Writes the chart as drawn at its present size to a file.</summary>
    public void SaveImage(string imageFileName, ChartImageFormat format)
    {
        var size = ImageSize();
        using var bitmap = new Bitmap(size.Width, size.Height);
        using (var g = Graphics.FromImage(bitmap))
        {
            g.Clear(Color.White);
            Render(g, size, fillBackground: true);
        }
        // Through a managed stream, so the path is resolved the same way as the program's own file I/O.
        using var stream = new FileStream(imageFileName, FileMode.Create, FileAccess.Write);
        // The format argument is ignored and PNG is always written, while the library control
        // writes the requested image format.
        bitmap.Save(stream, ImageFormat.Png);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Render(e.Graphics, ClientSize, fillBackground: false);
    }

    internal void Changed()
    {
        if (IsHandleCreated && !IsDisposed && !InvokeRequired) Invalidate();
    }

    internal ChartArea AreaOf(Series s) =>
        ChartAreas.FirstOrDefault(a => a.Name == s.ChartArea) ?? ChartAreas.FirstOrDefault();

    private Size ImageSize()
    {
        var size = ClientSize;
        if (size.Width <= 0 || size.Height <= 0) size = Size;
        return new Size(Math.Max(1, size.Width), Math.Max(1, size.Height));
    }

    /// <summary>
    /// Palette is only stored, so a series without a Color takes one of six fixed colors by its
    /// index. The library control takes such colors from the chosen palette.
    /// </summary>
    private Color ColorOf(Series s) =>
        s.Color.IsEmpty ? fallbackColors[Math.Max(0, Series.IndexOf(s)) % fallbackColors.Length] : s.Color;

    private sealed class PlotLayout
    {
        public ChartArea Area;
        public Series[] Series;
        public Rectangle Plot;
        public bool ShowY2, XIsDate;
        public Font LegendFont, XLabelFont, YLabelFont, Y2LabelFont, XTitleFont, YTitleFont, Y2TitleFont;
        public int LegendHeight;

        public PointF ToPixel(Series s, DataPoint p)
        {
            var yAxis = s.YAxisType == AxisType.Secondary ? Area.AxisY2 : Area.AxisY;
            return new PointF(PixelX(p.XValue), PixelY(yAxis, p.YValues[0]));
        }

        public float PixelX(double v) => Clamp(Plot.Left + Fraction(Area.AxisX, v) * Plot.Width);
        public float PixelY(Axis axis, double v) => Clamp(Plot.Bottom - Fraction(axis, v) * Plot.Height);

        private static double Fraction(Axis axis, double v)
        {
            double span = axis.Maximum - axis.Minimum;
            return span > 0 ? (v - axis.Minimum) / span : 0.5;
        }

        private static float Clamp(double v) =>
            double.IsNaN(v) ? -100000f : (float)Math.Max(-100000, Math.Min(100000, v));
    }

    private PlotLayout ComputeLayout(Graphics g, Size size)
    {
        var area = ChartAreas.FirstOrDefault();
        if (area == null) return null;
        area.RecalculateAxesScale();
        var font = Font ?? DefaultFont;
        var layout = new PlotLayout
        {
            Area = area,
            Series = Series.Where(s => s.Enabled && AreaOf(s) == area).ToArray(),
            XIsDate = Series.Any(s => AreaOf(s) == area && s.XValueType == ChartValueType.DateTime),
            LegendFont = font,
            XLabelFont = area.AxisX.LabelStyle.Font ?? font,
            YLabelFont = area.AxisY.LabelStyle.Font ?? font,
            Y2LabelFont = area.AxisY2.LabelStyle.Font ?? font,
            XTitleFont = area.AxisX.TitleFont ?? font,
            YTitleFont = area.AxisY.TitleFont ?? font,
            Y2TitleFont = area.AxisY2.TitleFont ?? font,
        };
        layout.ShowY2 = area.AxisY2.Enabled == AxisEnabled.True || layout.Series.Any(s => s.YAxisType == AxisType.Secondary);
        layout.LegendHeight = Legends.Count > 0 && LegendEntries().Any() ? font.Height + 8 : 0;

        int top = 8 + layout.LegendHeight;
        int left = 6 + YAxisWidth(g, area.AxisY, layout.YLabelFont, layout.YTitleFont);
        int xLabelHalf = (int)(g.MeasureString(XLabel(layout, area.AxisX.Maximum), layout.XLabelFont).Width / 2) + 4;
        int right = layout.ShowY2 ? 6 + YAxisWidth(g, area.AxisY2, layout.Y2LabelFont, layout.Y2TitleFont) : xLabelHalf;
        int bottom = 8 + layout.XLabelFont.Height + 6 + (string.IsNullOrEmpty(area.AxisX.Title) ? 0 : layout.XTitleFont.Height + 4);
        left = Math.Max(left, xLabelHalf);
        layout.Plot = new Rectangle(left, top, Math.Max(1, size.Width - left - right), Math.Max(1, size.Height - top - bottom));
        return layout;
    }

    private int YAxisWidth(Graphics g, Axis axis, Font labelFont, Font titleFont)
    {
        float widest = YTicks(axis).Select(v => g.MeasureString(YLabel(axis, v), labelFont).Width).DefaultIfEmpty(0).Max();
        return (int)widest + 8 + (string.IsNullOrEmpty(axis.Title) ? 0 : titleFont.Height + 4);
    }

    private static IEnumerable<double> YTicks(Axis axis)
    {
        double lo = axis.Minimum, hi = axis.Maximum;
        if (double.IsNaN(lo) || double.IsNaN(hi) || hi <= lo) yield break;
        double step = Axis.Interval(lo, hi);
        for (double v = Math.Ceiling(lo / step - 1e-9) * step; v <= hi + step * 1e-9; v += step) yield return v;
    }

    private static string YLabel(Axis axis, double v) =>
        v.ToString(string.IsNullOrEmpty(axis.LabelStyle.Format) ? "G6" : axis.LabelStyle.Format, CultureInfo.CurrentCulture);

    private static string XLabel(PlotLayout layout, double v)
    {
        var format = layout.Area.AxisX.LabelStyle.Format;
        if (layout.XIsDate && v > -657435 && v < 2958466)
            return DateTime.FromOADate(v).ToString(string.IsNullOrEmpty(format) ? "g" : format, CultureInfo.CurrentCulture);
        return v.ToString(string.IsNullOrEmpty(format) ? "G6" : format, CultureInfo.CurrentCulture);
    }

    private IEnumerable<Series> LegendEntries() =>
        Series.Where(s => s.Enabled && s.IsVisibleInLegend && !string.IsNullOrEmpty(LegendText(s)));

    private static bool IsFinite(double v) => !double.IsNaN(v) && !double.IsInfinity(v);

    private static string LegendText(Series s) => string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText;

    private static string PointLabel(Series s, DataPoint p)
    {
        if (!string.IsNullOrEmpty(p.Label)) return p.Label;
        if (!p.IsValueShownAsLabel && !s.IsValueShownAsLabel) return null;
        string format = string.IsNullOrEmpty(p.LabelFormat) ? s.LabelFormat : p.LabelFormat;
        double y = p.YValues[0];
        if (string.IsNullOrEmpty(format)) return y.ToString(CultureInfo.CurrentCulture);
        return format.Contains("{") ? string.Format(CultureInfo.CurrentCulture, format, y) : y.ToString(format, CultureInfo.CurrentCulture);
    }

    private void Render(Graphics g, Size size, bool fillBackground)
    {
        if (fillBackground && BackColor.A > 0)
            using (var back = new SolidBrush(BackColor)) g.FillRectangle(back, 0, 0, size.Width, size.Height);
        var layout = ComputeLayout(g, size);
        if (layout == null) return;
        var area = layout.Area;
        var plot = layout.Plot;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        if (!area.BackColor.IsEmpty && area.BackColor.A > 0)
            using (var back = new SolidBrush(area.BackColor)) g.FillRectangle(back, plot);

        using var textBrush = new SolidBrush(ForeColor.IsEmpty ? Color.Black : ForeColor);
        var centre = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };

        // X axis: about one label per 120 pixels, evenly spread between Minimum and Maximum.
        int xCount = Math.Max(2, Math.Min(8, plot.Width / 120 + 1));
        // X labels are spaced by plot width alone, two to eight of them, and do not follow an axis
        // interval as the library control's labels do.
        using (var axisPen = new Pen(area.AxisX.LineColor))
        using (var tickPen = new Pen(area.AxisX.MajorTickMark.LineColor))
        using (var gridPen = new Pen(area.AxisX.MajorGrid.LineColor))
        {
            for (int i = 0; i < xCount; i++)
            {
                double v = area.AxisX.Minimum + (area.AxisX.Maximum - area.AxisX.Minimum) * i / (xCount - 1);
                float px = layout.PixelX(v);
                if (area.AxisX.MajorGrid.Enabled) g.DrawLine(gridPen, px, plot.Top, px, plot.Bottom);
                g.DrawLine(tickPen, px, plot.Bottom, px, plot.Bottom + 4);
                g.DrawString(XLabel(layout, v), layout.XLabelFont, textBrush, px, plot.Bottom + 6, centre);
            }
            g.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (!string.IsNullOrEmpty(area.AxisX.Title))
                g.DrawString(area.AxisX.Title, layout.XTitleFont, textBrush,
                    plot.Left + plot.Width / 2f, plot.Bottom + 6 + layout.XLabelFont.Height + 4, centre);
        }

        DrawYAxis(g, layout, area.AxisY, layout.YLabelFont, layout.YTitleFont, textBrush, secondary: false);
        if (layout.ShowY2) DrawYAxis(g, layout, area.AxisY2, layout.Y2LabelFont, layout.Y2TitleFont, textBrush, secondary: true);

        // Series lines, clipped to the plot.
        var clip = g.Clip;
        g.SetClip(plot);
        foreach (var s in layout.Series)
        {
            var line = s.Points.Where(p => IsFinite(p.XValue) && IsFinite(p.YValues[0])).Select(p => layout.ToPixel(s, p)).ToArray();
            if (line.Length < 2) continue;
            using var pen = new Pen(ColorOf(s), Math.Max(1, s.BorderWidth));
            // Only Dash is honoured, so styles such as Dot or DashDot draw solid here; the library
            // control draws each style.
            if (s.BorderDashStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
            // Every series is drawn as a polyline, whereas the library control draws each series
            // by its ChartType.
            g.DrawLines(pen, line);
        }
        g.Clip = clip;

        // Markers and point labels.
        foreach (var s in layout.Series)
        {
            var color = ColorOf(s);
            var labelFont = s.Font ?? Font ?? DefaultFont;
            foreach (var p in s.Points)
            {
                var px = layout.ToPixel(s, p);
                if (!Rectangle.Inflate(plot, 1, 1).Contains(Point.Round(px))) continue;
                // Only circle markers are drawn and other marker styles show nothing, unlike the
                // library control.
                if (p.MarkerStyle == MarkerStyle.Circle || s.MarkerStyle == MarkerStyle.Circle)
                {
                    using var fill = new SolidBrush(color);
                    using var border = new Pen(s.MarkerBorderColor.IsEmpty ? color : s.MarkerBorderColor, Math.Min(3, Math.Max(1, s.MarkerBorderWidth)));
                    g.FillEllipse(fill, px.X - 4, px.Y - 4, 8, 8);
                    g.DrawEllipse(border, px.X - 4, px.Y - 4, 8, 8);
                }
                var text = PointLabel(s, p);
                if (string.IsNullOrEmpty(text) || s.LabelForeColor.A == 0) continue;
                var extent = g.MeasureString(text, labelFont);
                float tx = Math.Max(0, Math.Min(size.Width - extent.Width, px.X - extent.Width / 2));
                float ty = Math.Max(0, px.Y - extent.Height - 4);
                using var labelBrush = new SolidBrush(s.LabelForeColor);
                g.DrawString(text, labelFont, labelBrush, tx, ty);
            }
        }

        // Legend: one centred row above the plot.
        if (layout.LegendHeight > 0)
        {
            // The legend is always one centred row above the plot, regardless of the legend
            // docking that the library control honours.
            var entries = LegendEntries().ToArray();
            float[] widths = entries.Select(s => 30 + g.MeasureString(LegendText(s), layout.LegendFont).Width + 12).ToArray();
            float x = Math.Max(0, (size.Width - widths.Sum()) / 2);
            float y = 4 + layout.LegendFont.Height / 2f;
            for (int i = 0; i < entries.Length; i++)
            {
                using var pen = new Pen(ColorOf(entries[i]), Math.Max(1, entries[i].BorderWidth));
                if (entries[i].BorderDashStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
                g.DrawLine(pen, x, y, x + 24, y);
                g.DrawString(LegendText(entries[i]), layout.LegendFont, textBrush, x + 30, 4);
                x += widths[i];
            }
        }
    }

    private static void DrawYAxis(Graphics g, PlotLayout layout, Axis axis, Font labelFont, Font titleFont, Brush textBrush, bool secondary)
    {
        var plot = layout.Plot;
        float edge = secondary ? plot.Right : plot.Left;
        var labelFormat = new StringFormat
        {
            Alignment = secondary ? StringAlignment.Near : StringAlignment.Far,
            LineAlignment = StringAlignment.Center,
        };
        float widest = 0;
        using (var axisPen = new Pen(axis.LineColor))
        using (var tickPen = new Pen(axis.MajorTickMark.LineColor))
        using (var gridPen = new Pen(axis.MajorGrid.LineColor))
        {
            foreach (var v in YTicks(axis))
            {
                float py = layout.PixelY(axis, v);
                string text = YLabel(axis, v);
                widest = Math.Max(widest, g.MeasureString(text, labelFont).Width);
                // The secondary axis never draws grid lines, even with MajorGrid enabled, whereas
                // the library control would draw them.
                if (axis.MajorGrid.Enabled && !secondary) g.DrawLine(gridPen, plot.Left, py, plot.Right, py);
                g.DrawLine(tickPen, secondary ? edge : edge - 4, py, secondary ? edge + 4 : edge, py);
                g.DrawString(text, labelFont, textBrush, secondary ? edge + 6 : edge - 6, py, labelFormat);
            }
            g.DrawLine(axisPen, edge, plot.Top, edge, plot.Bottom);
        }
        if (string.IsNullOrEmpty(axis.Title)) return;
        // The title reads bottom to top on the left axis and top to bottom on the right one.
        var state = g.Save();
        float tx = secondary ? edge + 6 + widest + 4 + titleFont.Height / 2f : edge - 6 - widest - 4 - titleFont.Height / 2f;
        g.TranslateTransform(tx, plot.Top + plot.Height / 2f);
        g.RotateTransform(secondary ? 90 : -90);
        g.DrawString(axis.Title, titleFont, textBrush, 0, 0,
            new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
        g.Restore(state);
    }
}
