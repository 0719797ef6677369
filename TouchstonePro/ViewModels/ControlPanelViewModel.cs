using System;
using System.Threading;
using Avalonia.Threading;
using Rfe.SpectrumAnalyzer;
using TouchstonePro.Models;
using TouchstonePro.Utilities;

namespace TouchstonePro.ViewModels;

/// <summary>
/// The control panel: the start and stop of the range, and the acquisition of sweeps from the
/// first RF Explorer, handed on the UI thread to the callback given at creation.
/// </summary>
public class ControlPanelViewModel : ViewModelBase
{
    public delegate void SweepReceived(ref Sweep sweep);

    public static ControlPanelViewModel _viewModel = null!;

    private readonly SweepReceived _onSweepReceived;
    private readonly RfExplorerList _rfExplorers;
    private readonly RfExplorer? _rfExplorer;
    private readonly Thread? _acquisition;
    private volatile bool _isStopped;

    /// <summary>
    /// Counts the retunes, so that a sweep taken before the last one is dropped.
    /// </summary>
    private volatile int _tuning;

    public ControlPanelViewModel(SweepReceived onSweepReceived)
    {
        _viewModel = this;
        _onSweepReceived = onSweepReceived;
        (_startFreqMHz, _stopFreqMHz) = _sweptMHz;

        _rfExplorers = RfExplorer.ConnectAll();
        if (_rfExplorers.Count == 0)
        {
            Support.MyMessageBox("NO RF EXPLORER", "No RF Explorer is connected. Connect one and start the program again to acquire sweeps.", 200, 600);
            return;
        }

        _rfExplorer = _rfExplorers[0];
        SetRange(_startFreqMHz, _stopFreqMHz);

        _acquisition = new Thread(Acquire) { IsBackground = true, Name = "RF Explorer acquisition" };
        _acquisition.Start();
    }

    private bool _isStartStopInputEnabled = true;
    public bool IsStartStopInputEnabled
    {
        get => _isStartStopInputEnabled;
        set => SetField(ref _isStartStopInputEnabled, value);
    }

    private bool _isSpectrumAnalysisMode = true;
    public bool IsSpectrumAnalysisMode
    {
        get => _isSpectrumAnalysisMode;
        set => SetField(ref _isSpectrumAnalysisMode, value);
    }

    private double _startFreqMHz;
    public double StartFreqMHz
    {
        get => _startFreqMHz;
        set => SetRange(value, Settings.CurrentStopFreqMHz!.Value);
    }

    private double _stopFreqMHz;
    public double StopFreqMHz
    {
        get => _stopFreqMHz;
        set => SetRange(Settings.CurrentStartFreqMHz!.Value, value);
    }

    /// <summary>
    /// The range that the RF Explorer sweeps, in MHz.
    /// </summary>
    private (double StartMHz, double StopMHz) _sweptMHz = (Settings.CurrentStartFreqMHz!.Value, Settings.CurrentStopFreqMHz!.Value);

    /// <summary>
    /// Makes start–stop the range shown and the current range, and retunes the RF Explorer to the
    /// range that the sweeps are charted against: this one in spectrum analysis, the monitored
    /// range in the monitored modes. A range the RF Explorer refuses is told to the user and the
    /// range it sweeps stays, also as the monitored range; the view is put back after the binding's
    /// own update, which has to see the refused value first.
    /// </summary>
    private void SetRange(double startMHz, double stopMHz)
    {
        (_startFreqMHz, _stopFreqMHz) = (startMHz, stopMHz);
        OnPropertyChanged(nameof(StartFreqMHz));
        OnPropertyChanged(nameof(StopFreqMHz));

        var sweptMHz = Settings.CurrentScanMode == ScanMode.SpectrumAnalysis
            ? (startMHz, stopMHz)
            : (Settings.MonitoredStartFreqMHz!.Value, Settings.MonitoredStopFreqMHz!.Value);
        try
        {
            _tuning++;
            _rfExplorer?.SetStartStop((ulong)(sweptMHz.Item1 * 1e6), (ulong)(sweptMHz.Item2 * 1e6));
            _sweptMHz = sweptMHz;
        }
        catch (ArgumentException)
        {
            Support.MyMessageBox("INVALID FREQUENCY RANGE",
                $"The RF Explorer cannot sweep from {startMHz} MHz to {stopMHz} MHz. The start must lie below the stop, within the limits of its model.", 200, 600);
            (_startFreqMHz, _stopFreqMHz) = _sweptMHz;
            (Settings.MonitoredStartFreqMHz, Settings.MonitoredStopFreqMHz) = _sweptMHz;
            Dispatcher.UIThread.Post(() =>
            {
                OnPropertyChanged(nameof(StartFreqMHz));
                OnPropertyChanged(nameof(StopFreqMHz));
            });
        }

        Settings.CurrentStartFreqMHz = _startFreqMHz;
        Settings.CurrentStopFreqMHz = _stopFreqMHz;
        PrepCharts.ResetAll(_sweptMHz.StartMHz, _sweptMHz.StopMHz);
    }

    /// <summary>
    /// Runs on its own thread: waits for each sweep and hands it to the callback on the UI thread.
    /// </summary>
    private void Acquire()
    {
        while (!_isStopped)
        {
            var tuning = _tuning;
            try
            {
                var sweep = _rfExplorer!.WaitForNextSweep(TimeSpan.FromSeconds(1));
                Dispatcher.UIThread.Post(() =>
                {
                    if (!_isStopped && tuning == _tuning)
                        _onSweepReceived(ref sweep);
                });
            }
            catch (TimeoutException)
            {
            }
        }
    }

    /// <summary>
    /// Ends the acquisition and frees the RF Explorers; called when the main window closes.
    /// </summary>
    public void StopAcquisition()
    {
        _isStopped = true;
        _acquisition?.Join();
        _rfExplorers.Dispose();
    }
}
