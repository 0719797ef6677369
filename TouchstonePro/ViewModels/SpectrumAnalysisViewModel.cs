using System;
using System.Linq;
using Rfe.SpectrumAnalyzer;
using TouchstonePro.Models;
using TouchstonePro.Utilities;
using TouchstonePro.Views;

namespace TouchstonePro.ViewModels;

/// <summary>
/// Spectrum analysis: turns each sweep into the trace, average, max-hold and delta charts.
/// </summary>
public class SpectrumAnalysisViewModel : ViewModelBase
{
    public static SpectrumAnalysisViewModel _ourSpectrumAnalysisViewModel = null!;

    public SpectrumAnalysisViewModel()
    {
        _ourSpectrumAnalysisViewModel = this;
    }

    /// <summary>
    /// The chart tab shown: Trace 0, Average 1, Max hold 2, Delta or Reference 3.
    /// </summary>
    private int _selectedIndex;
    public int SelectedIndex
    {
        get => _selectedIndex;
        set => SetField(ref _selectedIndex, value);
    }

    /// <summary>
    /// Spectrum analysis sweeps the control panel's range.
    /// </summary>
    public Tuple<double, double> ModeStartStopMhz()
    {
        Settings.CurrentStartFreqMHz = ControlPanelViewModel._viewModel.StartFreqMHz;
        Settings.CurrentStopFreqMHz = ControlPanelViewModel._viewModel.StopFreqMHz;
        return new Tuple<double, double>(Settings.CurrentStartFreqMHz.Value, Settings.CurrentStopFreqMHz.Value);
    }

    /// <summary>
    /// Takes a sweep whose points lie evenly from start to stop: the last trace, the average and
    /// the max-hold since the last reset, and the delta against the first sweep since then or
    /// against the reference trace.
    /// </summary>
    public void OnSweepReceived(ref Sweep sweep, double startMHz, double stopMHz)
    {
        var amplitudes = sweep.AmplitudesDbm;
        var stepMHz = (stopMHz - startMHz) / (amplitudes.Length - 1);

        Chart.TraceFrequenciesMHz.Clear();
        Chart.TraceAmplitudesDBM.Clear();
        for (var i = 0; i < amplitudes.Length; i++)
        {
            Chart.TraceFrequenciesMHz.Add(startMHz + i * stepMHz);
            Chart.TraceAmplitudesDBM.Add(amplitudes[i]);
        }

        if (Subscan.Count_Accumulator == 0)
        {
            // Every reset that zeroes the count also empties these.
            Scan.Subscans.Add(new Subscan { AmplitudesDBM = Chart.TraceAmplitudesDBM.ToList() });
            Chart.PrevTraces_AmplitudesDBM.AddRange(new double[amplitudes.Length]);
            Chart.MaxholdTraceAmplitudesDBM.AddRange(Chart.TraceAmplitudesDBM);
        }
        Subscan.Count_Accumulator++;

        Chart.AveragedFrequenciesMHz.Clear();
        Chart.AveragedFrequenciesMHz.AddRange(Chart.TraceFrequenciesMHz);
        Chart.MaxholdFrequenciesMHz.Clear();
        Chart.MaxholdFrequenciesMHz.AddRange(Chart.TraceFrequenciesMHz);
        Chart.AveragedTraceAmplitudesDBM.Clear();
        for (var i = 0; i < amplitudes.Length; i++)
        {
            Chart.PrevTraces_AmplitudesDBM[i] += amplitudes[i];
            Chart.AveragedTraceAmplitudesDBM.Add(Chart.PrevTraces_AmplitudesDBM[i] / Subscan.Count_Accumulator);
            Chart.MaxholdTraceAmplitudesDBM[i] = Math.Max(Chart.MaxholdTraceAmplitudesDBM[i], amplitudes[i]);
        }

        MainViewModel.OurMainViewModel!.IsExistsLastTrace = true;
        MainViewModel.OurMainViewModel.IsExistsMaxhold = true;

        UpdateCharts.SpectrumAnalysis();

        if (Settings.CurrentScanMode == ScanMode.MonitoredFreqs)
        {
            MonitoredTrace.UpdateSpectrumTrace(MonitoredFrequenciesView.OurLvcSpectrumChart, true);
            MonitoredFrequenciesViewModel.MeasureTrace();
        }
        else if (Settings.CurrentScanMode == ScanMode.MonitoredBands)
        {
            MonitoredTrace.UpdateSpectrumTrace(MonitoredBandsView.OurLvcSpectrumChart, true);
            MonitoredBandsViewModel.MeasureTrace();
        }
    }
}
