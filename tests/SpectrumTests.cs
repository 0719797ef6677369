/*
 * Drives the headless Avalonia app through TestApp and checks the static Chart, Scan and Settings
 * state, along with the delta chart the view draws from that state. The tests cover trace, average
 * and max-hold filling, retuning and refusal of an out-of-range stop frequency, mode switching,
 * and the delta against the first subscan or a loaded reference. TestApp.Sweeps(n) advances the
 * scan, and TestApp.Until polls for UI changes that happen asynchronously.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using LiveChartsCore.Defaults;
using LiveChartsCore.SkiaSharpView;
using TouchstonePro.Models;
using TouchstonePro.ViewModels;
using TouchstonePro.Views;
using Xunit;

public class SpectrumTests
{
    /// <summary>
    /// IndexOf returns the first index of the maximum, so ties resolve to the lowest frequency.
    /// </summary>
    static int Peak(List<double> amplitudes) => amplitudes.IndexOf(amplitudes.Max());

    /// <summary>
    /// Single throws unless exactly one line series carries the name, so a duplicate or missing
    /// series fails the test.
    /// </summary>
    static double[] Drawn(string name) => SpectrumAnalysisView.OurDeltaChart!.Series
        .OfType<LineSeries<ObservablePoint>>().Single(series => series.Name == name).Values!.Select(point => point.Y!.Value).ToArray();

    [AvaloniaFact]
    public void SweepsFillTraceAverageAndMaxholdWithTheSignalAtItsFrequency()
    {
        var mainViewModel = TestApp.Start();
        TestApp.Sweeps(3);

        Assert.Equal(112, Chart.TraceFrequenciesMHz.Count);
        // 112 points from 470 to 608 MHz give a step of 138 / 111 ≈ 1.243 MHz.
        Assert.Equal((470d, 608d), (Chart.TraceFrequenciesMHz[0], Chart.TraceFrequenciesMHz[^1]));
        var peak = Peak(Chart.TraceAmplitudesDBM);
        // Half a step is about 0.62 MHz, so the 0.7 tolerance accepts the nearest point on either
        // side.
        Assert.Equal(500.25, Chart.TraceFrequenciesMHz[peak], 0.7);
        // The signal is steady across sweeps, so its average stays at -40 dBm.
        Assert.Equal(-40, Chart.AveragedTraceAmplitudesDBM[peak], 0.01);
        Assert.Equal(-40, Chart.MaxholdTraceAmplitudesDBM[peak]);

        // The average lies below the max-hold where the noise jitters, and the max-hold holds each sweep.
        Assert.Contains(Enumerable.Range(0, 112), i => Chart.AveragedTraceAmplitudesDBM[i] < Chart.MaxholdTraceAmplitudesDBM[i]);
        Assert.All(Enumerable.Range(0, 112), i => Assert.True(Chart.MaxholdTraceAmplitudesDBM[i] >= Chart.TraceAmplitudesDBM[i]));
        Assert.True(mainViewModel.IsExistsLastTrace && mainViewModel.IsExistsMaxhold);
    }

    [AvaloniaFact]
    public void ANewRangeRetunesAndARefusedOneKeepsTheRangeSwept()
    {
        var controlPanel = TestApp.Start().OurControlPanelViewModel;
        controlPanel.StartFreqMHz = 490;
        TestApp.Sweeps(1);
        Assert.Equal(490, Chart.TraceFrequenciesMHz[0]);
        // The new step is 118 / 111 ≈ 1.063 MHz, and half of that (≈0.53) fits inside the 0.6
        // tolerance.
        Assert.Equal(500.25, Chart.TraceFrequenciesMHz[Peak(Chart.TraceAmplitudesDBM)], 0.6);

        // The control is set as well as the property, so the later wait only passes once the
        // refusal writes 608 back into the control.
        MainViewModel._ourControlPanel!.FindControl<NumericUpDown>("NumStopFreq")!.Value = 2000;
        controlPanel.StopFreqMHz = 2000;
        Assert.True(TestApp.IsShown("INVALID FREQUENCY RANGE"));
        Assert.True(TestApp.Until(() => MainViewModel._ourControlPanel!.FindControl<NumericUpDown>("NumStopFreq")!.Value == 608));
        // The refused stop frequency does not reach Settings, and the last accepted range is kept.
        Assert.Equal((490d, 608d), (Settings.CurrentStartFreqMHz, Settings.CurrentStopFreqMHz));
        TestApp.Sweeps(1);
        Assert.Equal(608, Chart.TraceFrequenciesMHz[^1], 0.001);
    }

    [AvaloniaFact]
    public void AModeSwitchClearsTheDataAndSetsTheRangeOfTheMode()
    {
        var mainViewModel = TestApp.Start();
        MonitoredFrequenciesViewModel.MonitoredFrequencies.Add(new MonitoredFrequency { FrequencyMhz = 530 });
        // Added out of order, yet the mode's range below runs from the lowest (500) to the highest
        // (530).
        MonitoredFrequenciesViewModel.MonitoredFrequencies.Add(new MonitoredFrequency { FrequencyMhz = 500 });
        TestApp.Sweeps(2);

        // Switching mode clears the trace, max-hold and subscans before any new sweep.
        mainViewModel.SelectedModeIndex = (int)ScanMode.MonitoredFreqs;
        Assert.Empty(Chart.TraceAmplitudesDBM);
        Assert.Empty(Chart.MaxholdTraceAmplitudesDBM);
        Assert.Empty(Scan.Subscans);
        Assert.False(mainViewModel.OurControlPanelViewModel.IsSpectrumAnalysisMode);
        Assert.Equal((500d, 530d), (mainViewModel.OurControlPanelViewModel.StartFreqMHz, mainViewModel.OurControlPanelViewModel.StopFreqMHz));
        TestApp.Sweeps(1);
        Assert.Equal((500d, 530d), (Chart.TraceFrequenciesMHz[0], Chart.TraceFrequenciesMHz[^1]));

        mainViewModel.SelectedModeIndex = (int)ScanMode.SpectrumAnalysis;
        TestApp.Sweeps(1);
        // Returning to spectrum analysis keeps the 500–530 MHz range set by the previous mode.
        Assert.Equal((500d, 530d), (Chart.TraceFrequenciesMHz[0], Chart.TraceFrequenciesMHz[^1]));
    }

    [AvaloniaFact]
    public void TheDeltaIsTakenAgainstTheFirstSweepOrAgainstTheReference()
    {
        var mainViewModel = TestApp.Start();
        TestApp.Sweeps(3);
        // With no reference, each delta point is the current trace minus the same point of
        // Scan.Subscans[0].
        Assert.Equal(Chart.TraceAmplitudesDBM.Zip(Scan.Subscans[0].AmplitudesDBM, (a, s) => a - s), Drawn("Delta"));

        Chart.ReferenceFrequenciesMHz.AddRange(Chart.TraceFrequenciesMHz);
        // The reference has a step at 540 MHz: -100 dBm below it and -90 dBm from it up.
        Chart.ReferenceTraceAmplitudesDBM.AddRange(Chart.TraceFrequenciesMHz.Select(f => f < 540 ? -100d : -90d));
        mainViewModel.IsValidReferenceTrace = true;
        // Setting the flag redraws the chart asynchronously, so the test waits for the reference
        // and delta series.
        Assert.True(TestApp.Until(() => SpectrumAnalysisView.OurDeltaChart!.Series.Count() == 2));
        Assert.Equal("Reference", SpectrumAnalysisView._ourSpectrumAnalysisView!.Find<TabItem>("DeltaOrRefernce")!.Header);
        Assert.Equal(Chart.ReferenceTraceAmplitudesDBM, Drawn("Reference"));
        // Once a reference is valid, the delta is taken against it instead of the first subscan.
        Assert.Equal(Chart.TraceAmplitudesDBM.Zip(Chart.ReferenceTraceAmplitudesDBM, (a, r) => a - r), Drawn("Delta"));
    }
}
