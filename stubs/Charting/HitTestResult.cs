// Stand-in for the Windows Forms charting control (System.Windows.Forms.DataVisualization.Charting),
// because the framework's one throws NotImplementedException under Mono. What Chart.HitTest answers.
namespace System.Windows.Forms.DataVisualization.Charting;

public class HitTestResult
{
    public ChartElementType ChartElementType { get; internal set; } = ChartElementType.Nothing;
    public object Object { get; internal set; }
    public Series Series { get; internal set; }
    public int PointIndex { get; internal set; } = -1;
}
