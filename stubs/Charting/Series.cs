// Stand-in for the Windows Forms charting control (System.Windows.Forms.DataVisualization.Charting),
// because the framework's one throws NotImplementedException under Mono. Series and their points
// are kept for real; the look-only properties just store their values.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting;

/// <summary>What a series and each of its points can carry.</summary>
public class DataPointCustomProperties
{
    public MarkerStyle MarkerStyle { get; set; } = MarkerStyle.None;
    public string Label { get; set; } = "";
    public string LabelFormat { get; set; } = "";
    public bool IsValueShownAsLabel { get; set; }
}

public class DataPoint : DataPointCustomProperties
{
    internal DataPoint(double x, double[] y) { XValue = x; YValues = y; }

    /// <summary>
    /// XValue and YValues are read-only here, and a point is made only through AddXY; in the
    /// framework's control both can be set, and DataPoint has public constructors.
    /// </summary>
    public double XValue { get; }
    public double[] YValues { get; }
}

public class DataPointCollection : Collection<DataPoint>
{
    private readonly Series series;

    internal DataPointCollection(Series series) { this.series = series; }

    /// <summary>Adds a point; a DateTime X (or Y) is stored as its OLE Automation date.</summary>
    public int AddXY(object xValue, params object[] yValue)
    {
        var ys = new double[Math.Max(1, yValue?.Length ?? 0)];
        for (int i = 0; i < (yValue?.Length ?? 0); i++) ys[i] = ToDouble(yValue[i]);
        Add(new DataPoint(ToDouble(xValue), ys));
        return Count - 1;
    }

    /// <summary>
    /// A string is parsed as a number here and throws if it is not one; the framework's control
    /// instead keeps a string X value as the point's axis label.
    /// </summary>
    private static double ToDouble(object value) => value switch
    {
        null => 0,
        DateTime dt => dt.ToOADate(),
        DateTimeOffset dto => dto.DateTime.ToOADate(),
        _ => Convert.ToDouble(value, CultureInfo.InvariantCulture),
    };

    protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Changed(); }
    protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); series.Changed(); }
    protected override void RemoveItem(int index) { base.RemoveItem(index); series.Changed(); }
    protected override void ClearItems() { base.ClearItems(); series.Changed(); }
}

public class SmartLabelStyle
{
    public bool Enabled { get; set; } = true;
    public LabelOutsidePlotAreaStyle AllowOutsidePlotArea { get; set; } = LabelOutsidePlotAreaStyle.Partial;
    public double MaxMovingDistance { get; set; } = 30;
    public double MinMovingDistance { get; set; }
}

public class Series : DataPointCustomProperties
{
    internal Chart Chart;
    private bool enabled = true;
    private Color color = Color.Empty;

    public Series() { Points = new DataPointCollection(this); }

    public string Name { get; set; } = "";
    public string ChartArea { get; set; } = "";
    public string Legend { get; set; } = "";
    public string LegendText { get; set; } = "";
    public bool IsVisibleInLegend { get; set; } = true;
    public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
    public AxisType YAxisType { get; set; } = AxisType.Primary;
    public ChartValueType XValueType { get; set; } = ChartValueType.Auto;
    public ChartValueType YValueType { get; set; } = ChartValueType.Auto;
    public int BorderWidth { get; set; } = 1;
    public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
    public Font Font { get; set; }
    public Color LabelForeColor { get; set; } = Color.Black;
    public Color MarkerBorderColor { get; set; } = Color.Empty;
    public int MarkerBorderWidth { get; set; } = 1;
    public string CustomProperties { get; set; } = "";
    public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
    public DataPointCollection Points { get; }

    public Color Color
    {
        get => color;
        set { color = value; Changed(); }
    }

    public bool Enabled
    {
        get => enabled;
        set { if (enabled != value) { enabled = value; Changed(); } }
    }

    internal void Changed() => Chart?.Changed();
}
