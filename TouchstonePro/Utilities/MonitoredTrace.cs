using LiveChartsCore.SkiaSharpView.Avalonia;
using TouchstonePro.Models;

namespace TouchstonePro.Utilities;

/// <summary>
/// The spectrum chart of a monitored view.
/// </summary>
public static class MonitoredTrace
{
    public static void PrepSpectrumTrace(CartesianChart? chart, double startMHz, double stopMHz)
    {
        SpectrumChart.Prep(chart, startMHz, stopMHz);
    }

    /// <summary>
    /// Draws the last trace, or shows the chart empty.
    /// </summary>
    public static void UpdateSpectrumTrace(CartesianChart? chart, bool showTrace)
    {
        if (showTrace)
            SpectrumChart.Draw(chart, ("Trace", Chart.TraceFrequenciesMHz, Chart.TraceAmplitudesDBM));
        else
            SpectrumChart.Draw(chart);
    }
}
