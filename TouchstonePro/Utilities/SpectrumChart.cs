using System;
using System.Collections.Generic;
using System.Linq;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Avalonia;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using TouchstonePro.Views;

namespace TouchstonePro.Utilities;

/// <summary>
/// Draws traces on the spectrum charts of the views.
/// </summary>
public static class SpectrumChart
{
    /// <summary>
    /// Every spectrum chart that the views have created.
    /// </summary>
    public static IEnumerable<CartesianChart> All()
    {
        var view = SpectrumAnalysisView._ourSpectrumAnalysisView;
        return new[]
        {
            view?.ChartTrace, view?.ChartAverage, view?.ChartMaxhold, SpectrumAnalysisView.OurDeltaChart,
            MonitoredFrequenciesView.OurLvcSpectrumChart, MonitoredBandsView.OurLvcSpectrumChart,
        }.OfType<CartesianChart>();
    }

    /// <summary>
    /// Sets the chart's frequency axis to start–stop; the level axis is fixed, but for the delta's.
    /// </summary>
    public static void Prep(CartesianChart? chart, double startMHz, double stopMHz)
    {
        if (chart == null)
            return;

        chart.EasingFunction = null;
        chart.XAxes = new[] { new Axis { Name = "MHz", MinLimit = startMHz, MaxLimit = stopMHz } };
        chart.YAxes = new[] { chart == SpectrumAnalysisView.OurDeltaChart ? new Axis { Name = "dB" } : new Axis { Name = "dBm", MinLimit = -120, MaxLimit = 0 } };
    }

    /// <summary>
    /// Draws the traces, each its frequencies in MHz and its amplitudes, in place of what was drawn;
    /// the first in blue, the second in orange.
    /// </summary>
    public static void Draw(CartesianChart? chart, params (string Name, List<double> FrequenciesMHz, IEnumerable<double> Amplitudes)[] traces)
    {
        if (chart == null)
            return;

        chart.Series = traces.Select((trace, i) => new LineSeries<ObservablePoint>
        {
            Name = trace.Name,
            Stroke = new SolidColorPaint(i == 0 ? SKColors.DeepSkyBlue : SKColors.Orange, 2),
            Values = trace.FrequenciesMHz.Zip(trace.Amplitudes, (f, a) => new ObservablePoint(f, a)).ToArray(),
            GeometrySize = 0,
            Fill = null,
            LineSmoothness = 0,
        }).ToArray<ISeries>();
    }

    /// <summary>
    /// Every spectrum chart shown empty.
    /// </summary>
    public static void ShowEmptyCharts()
    {
        foreach (var chart in All())
            Draw(chart);
    }

    /// <summary>
    /// The index of the frequency nearest the given one.
    /// </summary>
    public static int NearestPoint(List<double> frequenciesMHz, double frequencyMHz)
    {
        var nearest = 0;
        for (var i = 1; i < frequenciesMHz.Count; i++)
        {
            if (Math.Abs(frequenciesMHz[i] - frequencyMHz) < Math.Abs(frequenciesMHz[nearest] - frequencyMHz))
                nearest = i;
        }
        return nearest;
    }
}
