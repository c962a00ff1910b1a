// Stand-in for the Windows Forms charting control (System.Windows.Forms.DataVisualization.Charting),
// because the framework's one throws NotImplementedException under Mono. The chart's collections of
// areas, legends and series.
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting;

public class ChartAreaCollection : Collection<ChartArea>
{
    private readonly Chart chart;
    internal ChartAreaCollection(Chart chart) { this.chart = chart; }

    protected override void InsertItem(int index, ChartArea item)
    {
        item.Chart = chart;
        base.InsertItem(index, item);
        chart.Changed();
    }
}

public class LegendCollection : Collection<Legend>
{
    private readonly Chart chart;
    internal LegendCollection(Chart chart) { this.chart = chart; }

    protected override void InsertItem(int index, Legend item)
    {
        base.InsertItem(index, item);
        chart.Changed();
    }
}

public class SeriesCollection : Collection<Series>
{
    private readonly Chart chart;
    internal SeriesCollection(Chart chart) { this.chart = chart; }

    protected override void InsertItem(int index, Series item)
    {
        item.Chart = chart;
        base.InsertItem(index, item);
        chart.Changed();
    }
}
