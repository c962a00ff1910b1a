// Stand-in for the Windows Forms charting control (System.Windows.Forms.DataVisualization.Charting),
// because the framework's one throws NotImplementedException under Mono. The legend is drawn as one
// centred row above the plot; its properties only store what the program sets.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting;

public class Legend
{
    public string Name { get; set; } = "";
    public StringAlignment Alignment { get; set; } = StringAlignment.Near;
    public Color BackColor { get; set; } = Color.Empty;
    public string DockedToChartArea { get; set; } = "";
    public Docking Docking { get; set; } = Docking.Top;
    public bool IsDockedInsideChartArea { get; set; } = true;
    public LegendStyle LegendStyle { get; set; } = LegendStyle.Row;
}
