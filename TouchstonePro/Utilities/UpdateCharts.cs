using TouchstonePro.Models;
using TouchstonePro.ViewModels;
using TouchstonePro.Views;

namespace TouchstonePro.Utilities;

public static class UpdateCharts
{
    /// <summary>
    /// The control panel shows the current range, and the RF Explorer is tuned by it.
    /// </summary>
    public static void ControlPanelForceRepaint()
    {
        ControlPanelViewModel._viewModel.StartFreqMHz = Settings.CurrentStartFreqMHz!.Value;
        ControlPanelViewModel._viewModel.StopFreqMHz = Settings.CurrentStopFreqMHz!.Value;
    }

    /// <summary>
    /// Redraws the trace, average, max-hold and delta charts from the traces.
    /// </summary>
    public static void SpectrumAnalysis()
    {
        var view = SpectrumAnalysisView._ourSpectrumAnalysisView;
        SpectrumChart.Draw(view?.ChartTrace,
            ("Trace", Chart.TraceFrequenciesMHz, Chart.TraceAmplitudesDBM));
        SpectrumChart.Draw(view?.ChartAverage,
            ("Average", Chart.AveragedFrequenciesMHz, Chart.AveragedTraceAmplitudesDBM));
        SpectrumChart.Draw(view?.ChartMaxhold,
            ("Max hold", Chart.MaxholdFrequenciesMHz, Chart.MaxholdTraceAmplitudesDBM));
        DeltaTrace.Show(SpectrumAnalysisView.OurDeltaChart);
    }
}
