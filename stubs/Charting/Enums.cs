// Stand-in for the Windows Forms charting control (System.Windows.Forms.DataVisualization.Charting),
// because the framework's one throws NotImplementedException under Mono. Only the members the
// program calls are here; a value 0 that no code names is the default of a property.
using System;

namespace System.Windows.Forms.DataVisualization.Charting;

public enum AxisEnabled { Auto, True }

public enum AxisType { Primary, Secondary }

public enum ChartColorPalette { None }

public enum ChartDashStyle { Solid, Dash }

public enum ChartElementType { Nothing, DataPoint }

public enum ChartImageFormat { Png }

public enum ChartValueType { Auto, Double, DateTime }

public enum Docking { Top }

public enum IntervalAutoMode { FixedCount, VariableCount }

[Flags]
public enum LabelAutoFitStyles { IncreaseFont = 1, DecreaseFont = 2, WordWrap = 32 }

public enum LabelOutsidePlotAreaStyle { Partial, No }

public enum LegendStyle { Row }

public enum MarkerStyle { None, Circle }

public enum SeriesChartType { Line, FastLine }
