// Stand-in for the Windows Forms charting control (System.Windows.Forms.DataVisualization.Charting),
// because the framework's one throws NotImplementedException under Mono. Chart area and axes:
// the axis range is real (Minimum/Maximum, NaN = automatic, as RecalculateAxesScale computes it);
// the other properties only store what the program sets.
using System;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting;

public class ChartArea
{
    internal Chart Chart;

    public string Name { get; set; } = "";
    public Color BackColor { get; set; } = Color.Empty;
    public Axis AxisX { get; } = new Axis(isX: true);
    public Axis AxisX2 { get; } = new Axis(isX: true);
    public Axis AxisY { get; } = new Axis(isX: false);
    public Axis AxisY2 { get; } = new Axis(isX: false);
    public ElementPosition Position { get; } = new ElementPosition();
    public ElementPosition InnerPlotPosition { get; } = new ElementPosition();

    /// <summary>Sets the automatic ranges of the axes from the points now held.</summary>
    public void RecalculateAxesScale()
    {
        var series = Chart == null
            ? new Series[0]
            : Chart.Series.Where(s => s.Enabled && Chart.AreaOf(s) == this).ToArray();
        var points = series.SelectMany(s => s.Points).ToArray();
        AxisX.Scale(points.Select(p => p.XValue));
        // Only the first Y value of each point counts here; the framework's control also takes a
        // point's other Y values into account for chart types that use several, such as ranges.
        AxisY.Scale(series.Where(s => s.YAxisType == AxisType.Primary).SelectMany(s => s.Points).Select(p => p.YValues[0]));
        AxisY2.Scale(series.Where(s => s.YAxisType == AxisType.Secondary).SelectMany(s => s.Points).Select(p => p.YValues[0]));
    }
}

public class Axis
{
    private readonly bool isX;
    private double minimum = double.NaN, maximum = double.NaN;
    private bool autoMinimum = true, autoMaximum = true;

    internal Axis(bool isX) { this.isX = isX; }

    public AxisEnabled Enabled { get; set; } = AxisEnabled.Auto;
    public bool IsLabelAutoFit { get; set; } = true;
    public bool IsStartedFromZero { get; set; } = true;
    public bool IsMarginVisible { get; set; } = true;
    public LabelAutoFitStyles LabelAutoFitStyle { get; set; } =
        LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.WordWrap;
    public IntervalAutoMode IntervalAutoMode { get; set; } = IntervalAutoMode.FixedCount;
    public LabelStyle LabelStyle { get; } = new LabelStyle();
    public Grid MajorGrid { get; } = new Grid { Enabled = true };
    public Grid MinorGrid { get; } = new Grid();
    public TickMark MajorTickMark { get; } = new TickMark { Enabled = true };
    public TickMark MinorTickMark { get; } = new TickMark();
    public Color LineColor { get; set; } = Color.Black;
    public string Title { get; set; } = "";
    public Font TitleFont { get; set; }
    public float MaximumAutoSize { get; set; } = 75F;

    /// <summary>NaN sets automatic scaling; read back, an automatic bound is the one last computed.</summary>
    public double Minimum
    {
        get => minimum;
        set { autoMinimum = double.IsNaN(value); minimum = value; }
    }

    public double Maximum
    {
        get => maximum;
        set { autoMaximum = double.IsNaN(value); maximum = value; }
    }

    internal void Scale(System.Collections.Generic.IEnumerable<double> values)
    {
        if (!autoMinimum && !autoMaximum) return;
        double lo = double.PositiveInfinity, hi = double.NegativeInfinity;
        foreach (var v in values)
        {
            if (double.IsNaN(v) || double.IsInfinity(v)) continue;
            if (v < lo) lo = v;
            if (v > hi) hi = v;
        }
        if (lo > hi) { lo = 0; hi = isX ? 1 : 100; }
        if (!autoMinimum) lo = Math.Min(lo, minimum);
        if (!autoMaximum) hi = Math.Max(hi, maximum);
        if (IsStartedFromZero && !isX) { lo = Math.Min(lo, 0); hi = Math.Max(hi, 0); }
        if (hi <= lo)
        {
            double pad = !isX && Math.Abs(lo) > 0 ? Math.Abs(lo) * 0.1 : 1;
            lo -= pad; hi += pad;
        }
        // IsMarginVisible is never read here, so no margin is added around the X values; the
        // framework's control adds one when it is true.
        if (!isX)
        {
            // Y ranges end on round numbers, as the framework's control does.
            double step = Interval(lo, hi);
            lo = Math.Floor(lo / step) * step;
            hi = Math.Ceiling(hi / step) * step;
        }
        if (autoMinimum) minimum = lo;
        if (autoMaximum) maximum = hi;
    }

    /// <summary>A round step giving about five intervals between lo and hi.</summary>
    internal static double Interval(double lo, double hi)
    {
        double raw = (hi - lo) / 5;
        if (!(raw > 0)) return 1;
        double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
        double f = raw / mag;
        return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
    }
}

public class LabelStyle
{
    public Font Font { get; set; }
    public string Format { get; set; } = "";
}

public class Grid
{
    public bool Enabled { get; set; }
    public Color LineColor { get; set; } = Color.Black;
}

public class TickMark : Grid
{
}

public class ElementPosition
{
    public bool Auto { get; set; } = true;
    public float Y { get; set; }
    public float Width { get; set; }
    public float Height { get; set; }
}
