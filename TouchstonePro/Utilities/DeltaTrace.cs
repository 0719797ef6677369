using System.Collections.Generic;
using System.Linq;
using LiveChartsCore.SkiaSharpView.Avalonia;
using TouchstonePro.Models;
using TouchstonePro.ViewModels;

namespace TouchstonePro.Utilities;

public static class DeltaTrace
{
    /// <summary>
    /// The current trace minus the first trace since the last reset, or while a reference trace is
    /// loaded, minus the reference (which a new load empties while its dialog is open).
    /// </summary>
    public static void Show(CartesianChart? chart)
    {
        if (MainViewModel.OurMainViewModel?.IsValidReferenceTrace == true && Chart.ReferenceFrequenciesMHz.Count > 0)
        {
            ShowReference(chart);
            return;
        }

        var snapshot = Scan.Subscans.FirstOrDefault()?.AmplitudesDBM ?? new List<double>();
        SpectrumChart.Draw(chart, ("Delta", Chart.TraceFrequenciesMHz, Chart.TraceAmplitudesDBM.Zip(snapshot, (a, s) => a - s)));
    }

    /// <summary>
    /// Draws the reference trace and the current trace minus the reference at its nearest point.
    /// </summary>
    public static void ShowReference(CartesianChart? chart)
    {
        var reference = Chart.ReferenceTraceAmplitudesDBM;
        SpectrumChart.Draw(chart,
            ("Reference", Chart.ReferenceFrequenciesMHz, reference),
            ("Delta", Chart.TraceFrequenciesMHz, Chart.TraceFrequenciesMHz.Select((f, i) =>
                Chart.TraceAmplitudesDBM[i] - reference[SpectrumChart.NearestPoint(Chart.ReferenceFrequenciesMHz, f)])));
    }
}
