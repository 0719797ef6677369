/*
 * Central view model for the main window: it builds the control panel with a sweep callback,
 * switches between spectrum analysis, monitored frequencies and monitored bands, and carries the
 * menu commands. Sweeps from the control panel arrive in OnSweepReceived and are always handed to
 * the spectrum analysis view model, with the frequency range of the active mode. Changing
 * SelectedModeIndex updates Settings.CurrentScanMode, clears the scan and chart buffers and
 * rebuilds the charts for the new range. The reference-trace commands load a CSV trace into
 * Chart's reference lists, lock the start/stop inputs and set IsValidReferenceTrace. Removing the
 * reference reverses those steps. Shared state lives in statics on this class and in AppData,
 * Settings and Chart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rfe.SpectrumAnalyzer;
using TouchstonePro.Models;
using TouchstonePro.Utilities;
using Avalonia.Controls;
using Avalonia.Media;
using TouchstonePro.Views;

namespace TouchstonePro.ViewModels;

/// <summary>
/// Implements INotifyPropertyChanged directly, so only the properties that call OnPropertyChanged
/// notify their bindings.
/// </summary>
public class MainViewModel : INotifyPropertyChanged
{
    
    /// <summary>
    /// Points at the most recently constructed instance, because the constructor overwrites it
    /// every time.
    /// </summary>
    public static MainViewModel? OurMainViewModel { get; set; }
    public SpectrumAnalysisViewModel OurSpectrumAnalysisViewModel { get; } = new SpectrumAnalysisViewModel();
    public MonitoredFrequenciesViewModel OurMonitoredFrequenciesViewModel { get; } = new MonitoredFrequenciesViewModel();
    public MonitoredBandsViewModel OurMonitoredBandsViewModel { get; } = new MonitoredBandsViewModel();
    public ControlPanelViewModel OurControlPanelViewModel { get; }
    /// <summary>
    /// Static UI handles assigned elsewhere. _ourControlPanel must be set before the
    /// reference-trace commands run, because they look up the start/stop NumericUpDown controls
    /// through it.
    /// </summary>
    public static Window? _ourMainWindow { get; set; } = null;
    public static UserControl? _ourControlPanel { get; set; } = null;
    public static UserControl? _ourMonitoredListBox { get; set; } = null;
    public static ItemsControl? _ourListBox { get; set; } = null;
    public static Monitored? _ourMonitored { get; set; }=null;

    /// <summary>
    /// Shared by all instances, so only the first view model constructed becomes
    /// AppData.OurDataContext.
    /// </summary>
    private static bool m_bIsFirstTime_MainViewModel = true;
    private string BoldTitle = "TouchstonePro";
    private string RegularTitle = "-- RF SPECTRUM ANALYZER";

    public MainViewModel()
    {

        // Set MainViewModel.OurMainViewModel
        OurMainViewModel = this;
        
        // Set AppData.OurDataContext
        if (m_bIsFirstTime_MainViewModel)
        {
            m_bIsFirstTime_MainViewModel = false;
            AppData.OurDataContext = this;
        }
        
        #region Initialize CONTROL PANEL

        // OnSweepReceived is passed as the callback, so every sweep the control panel receives is
        // routed through this class.
        OurControlPanelViewModel = new ControlPanelViewModel(OnSweepReceived);

        #endregion
        
        #region Prep SPECTRUM charts

        // Prepares all charts for the current start/stop range before any sweep arrives.
        PrepCharts.ResetAll(Settings.CurrentStartFreqMHz.Value, Settings.CurrentStopFreqMHz.Value);
        
        #endregion
    }

    #region INotifyPropertyChanged interface

    public event PropertyChangedEventHandler PropertyChanged;
    private void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
    
    #region Data bind for Control Panel

    private bool _isValidReferenceTrace;
    public bool IsValidReferenceTrace
    {
        get => _isValidReferenceTrace;
        set
        {
            // Looked up on every set, because the tab header is what shows whether a reference is
            // loaded.
            TabItem deltaReferenceItem = SpectrumAnalysisView._ourSpectrumAnalysisView.Find<TabItem>("DeltaOrRefernce");

            if (value)
            {
                deltaReferenceItem.Header = "Reference";
                OurControlPanelViewModel.IsStartStopInputEnabled = false;
            }
            else
            {
                deltaReferenceItem.Header = "Delta";
                OurControlPanelViewModel.IsStartStopInputEnabled = true;
            }

            // The header and input state above are applied even when the value is unchanged. Only
            // the tab selection and the notification below depend on a real change.
            if (_isValidReferenceTrace == value)
                return;

            _isValidReferenceTrace = value;

            // Switches the spectrum analysis tabs to index 3 whenever the flag changes, in either
            // direction.
            SpectrumAnalysisViewModel._ourSpectrumAnalysisViewModel.SelectedIndex = 3;

            OnPropertyChanged();

        }
    }
    
    private bool _isExistsLastTrace;
    public bool IsExistsLastTrace
    {
        get => _isExistsLastTrace;
        set
        {
            if (_isExistsLastTrace == value)
                return;

            _isExistsLastTrace = value;
            OnPropertyChanged();
        }
    }

    private bool _isExistsMaxhold;
    public bool IsExistsMaxhold
    {
        get => _isExistsMaxhold;
        set
        {
            if (_isExistsMaxhold == value)
                return;

            _isExistsMaxhold = value;
            OnPropertyChanged();
        }
    }
    
    private bool _isScanModeEnabled;
    public bool IsScanModeEnabled
    {
        get => _isScanModeEnabled;
        set
        {
            if (_isScanModeEnabled == value)
                return;

            _isScanModeEnabled = value;
        }
    }
    
    private int _selectedModeIndex; // SpectrumAnalysis=0; MonitoredFrequencies=1; MonitoredBands=2
    public int SelectedModeIndex
    {
        get => _selectedModeIndex;
        set
        {
            if (_selectedModeIndex == value)
                return;

            _selectedModeIndex = value;
            
            // Relies on the index matching the ScanMode enum order given in the field comment.
            Settings.CurrentScanMode = (ScanMode)value;
            
            if (Settings.CurrentScanMode == ScanMode.SpectrumAnalysis)
            {
               ControlPanelViewModel._viewModel.IsSpectrumAnalysisMode = true;
            }
            else
            {
                ControlPanelViewModel._viewModel.IsSpectrumAnalysisMode = false;
            }


            // Empties the stored subscans and resets the accumulator count, so data gathered under
            // the previous mode is not carried into the new one.
            Scan.Subscans.Clear();
            Subscan.Count_Accumulator = 0;

            // StartStopFromMode overwrites Settings.Current*FreqMhz.Value which can result in loss of the center frequency
            StartStopFromMode(_selectedModeIndex);
            
            // Copies the new range into the monitored settings, which OnSweepReceived uses outside
            // spectrum analysis mode.
            Settings.MonitoredStartFreqMHz = Settings.CurrentStartFreqMHz;
            Settings.MonitoredStopFreqMHz = Settings.CurrentStopFreqMHz;

            // Clears the live, averaged, maxhold and previous-trace buffers, so no buffer mixes
            // points from two ranges.
            Chart.TraceFrequenciesMHz.Clear();
            Chart.TraceAmplitudesDBM.Clear();

            Chart.AveragedFrequenciesMHz.Clear();
            Chart.AveragedTraceAmplitudesDBM.Clear();

            Chart.MaxholdFrequenciesMHz.Clear();
            Chart.MaxholdTraceAmplitudesDBM.Clear();

            Chart.PrevTraces_AmplitudesDBM.Clear();
            
            if (ScanMode.MonitoredFreqs == Settings.CurrentScanMode)
            {
                // ResetSelected resets selections on rows in the scrollable table
                MonitoredFrequenciesViewModel.ResetSelected();

                //  ResetHistory is being used to clear ProgressColor and PowerDbm, which doesn't otherwise get reset at this time
                MonitoredFrequenciesViewModel.ResetHistory();
                
                // Prepares the monitored-frequencies chart for the new range before drawing it.
                MonitoredTrace.PrepSpectrumTrace(MonitoredFrequenciesView.OurLvcSpectrumChart, Settings.CurrentStartFreqMHz.Value, Settings.CurrentStopFreqMHz.Value);
                MonitoredTrace.UpdateSpectrumTrace(MonitoredFrequenciesView.OurLvcSpectrumChart, false);
            }
            else if (ScanMode.MonitoredBands == Settings.CurrentScanMode)
            {
                // ResetSelected resets selections on rows in the scrollable table
                MonitoredBandsViewModel.ResetSelected();
                
                //  ResetHistory is being used to clear ProgressColor and PowerDbm, which doesn't otherwise get reset at this time
                MonitoredBandsViewModel.ResetHistory();
                
                MonitoredTrace.PrepSpectrumTrace(MonitoredBandsView.OurLvcSpectrumChart, Settings.CurrentStartFreqMHz.Value, Settings.CurrentStopFreqMHz.Value);
                MonitoredTrace.UpdateSpectrumTrace(MonitoredBandsView.OurLvcSpectrumChart, false);
            }
            
            // This reset uses the mode's range, which StartStopFromMode put in force.
            PrepCharts.ResetAll(Settings.CurrentStartFreqMHz.Value, Settings.CurrentStopFreqMHz.Value);

            // Forces a control panel repaint once all the state above has been updated.
            UpdateCharts.ControlPanelForceRepaint();
        }
    }

    /// <summary>
    /// Maps a mode index to the ModeStartStopMhz result of that mode's view model, and an unknown
    /// index yields (0, 0). The caller in SelectedModeIndex ignores the returned tuple.
    /// </summary>
    private Tuple<double, double> StartStopFromMode(int modeIndex)
    {
        switch (modeIndex)
        {
            case (int)ScanMode.SpectrumAnalysis:
                return OurSpectrumAnalysisViewModel.ModeStartStopMhz();

            case (int)ScanMode.MonitoredFreqs:
                return OurMonitoredFrequenciesViewModel.ModeStartStopMhz();

            case (int)ScanMode.MonitoredBands:
                return OurMonitoredBandsViewModel.ModeStartStopMhz();

            default:
                return new Tuple<double, double>(0d, 0d);
        }
    }
    
    /// <summary>
    /// Dispatches each sweep by scan mode. Spectrum analysis uses the current range, while both
    /// monitored modes use the monitored range copied in SelectedModeIndex. Any other mode drops
    /// the sweep.
    /// </summary>
    private void OnSweepReceived(ref Sweep sweep)
    {
        switch (Settings.CurrentScanMode)
        {
            case ScanMode.SpectrumAnalysis:
                OurSpectrumAnalysisViewModel.OnSweepReceived(ref sweep, Settings.CurrentStartFreqMHz.Value, Settings.CurrentStopFreqMHz.Value);

                break;
            case ScanMode.MonitoredFreqs:
                OurSpectrumAnalysisViewModel.OnSweepReceived(ref sweep, Settings.MonitoredStartFreqMHz.Value, Settings.MonitoredStopFreqMHz.Value);
                break;
            case ScanMode.MonitoredBands:
                OurSpectrumAnalysisViewModel.OnSweepReceived(ref sweep, Settings.MonitoredStartFreqMHz.Value, Settings.MonitoredStopFreqMHz.Value);
                break;
        }
    }
    #endregion

    #region MainMenu Commands
    // FILE-*.CS COMMANDS
    
    public async void OnExit()
    {
        // Exit closes the windows through Support, and nothing else is done here.
        Support.CloseAllWindows();
    }

    // HELP-*.CS COMMANDS
    
    // Documentation

    public async void OnlineDocumentation()
    {
        // Opens the online help page in the system browser through OpenBrowser.
        OpenBrowser("https://docs.example/TouchstonePro/TouchstonePro.htm");
    }

    // Check for Updates
    
    public void CheckForUpdates()
    {
        // Check for Updates only shows the version window, and no network check happens in this
        // method.
        OnCheckVersion();
    }
    
    // About Box
    
    public void AboutCommand()
    {
#pragma warning disable CA1416
        // Enable About Box
        OnAboutBox();
#pragma warning restore CA1416
    }
    #endregion

    #region Pop-up dialogs

    // Display the About Box dialog

    public void OnAboutBox()
    {
        // Each call creates a new About window bound to the shared AppData view model and stores
        // it in AppData, so other code can reach it.
        AboutBox aboutBox = new AboutBox { DataContext = AppData.m_AboutViewModel };
        
        AppData.m_AboutBox = aboutBox;
        
        aboutBox.Show();
    }
    
    // Display the Version dialog

    public void OnCheckVersion()
    {
        // Each call creates a new version window and replaces the one stored in AppData.
        VersionWindow versionWindow = new VersionWindow { DataContext = AppData.m_VersionViewModel };
        
        AppData.m_VersionWindow = versionWindow;
        
        versionWindow.Show();
    }
    #endregion

    #region Monitored Frequencies

    /// <summary>
    /// The menu commands below only forward to static members of the monitored view models.
    /// </summary>
    public void SaveMonitoredFrequencies()
    {
        MonitoredFrequenciesViewModel.SaveMonitoredFrequencies();
    }
    
    public void SaveMonitoredBands()
    {
        MonitoredBandsViewModel.SaveMonitoredBands();
    }
    
    public void LoadMonitoredFrequencies()
    {
        MonitoredFrequenciesViewModel.LoadMonitoredFrequencies();
    }
    
    public void LoadMonitoredBands()
    {
        MonitoredBandsViewModel.LoadMonitoredBands();
    }

    public void AddRowMonitoredFrequencies()
    {
        // New rows start at 470 MHz and -130 dBm with a fully opaque red progress brush, and users
        // then edit them in the table.
        MonitoredFrequenciesViewModel.MonitoredFrequencies.Add(new MonitoredFrequency
        {
            FrequencyMhz = 470,
            Description = "...",
            AmplitudeDbm = -130,
            ProgressColor = new SolidColorBrush(Colors.Red,1)
        });
    }

    public void RemoveRowMonitoredFrequencies()
    {
        // Removes the last row, and an empty collection is left unchanged.
        var count = MonitoredFrequenciesViewModel.MonitoredFrequencies.Count;
        
        if (count > 0)
        {
            MonitoredFrequenciesViewModel.MonitoredFrequencies.RemoveAt(count-1);
        }
    }
    
    public void AddRowMonitoredBands()
    {
        // New bands default to 470–476 MHz, a 6 MHz width, with the same amplitude and colour as
        // new frequency rows.
        MonitoredBandsViewModel.MonitoredBands.Add(new MonitoredBand
        {
            StartFrequencyMhz = 470,
            StopFrequencyMhz= 476,
            Description = "...",
            AmplitudeDbm = -130,
            ProgressColor = new SolidColorBrush(Colors.Red,1)
        });
    }

    public void RemoveRowMonitoredBands()
    {
        var count = MonitoredBandsViewModel.MonitoredBands.Count;
        
        if (count > 0)
        {
            MonitoredBandsViewModel.MonitoredBands.RemoveAt(count-1);
        }
    }
    #endregion
    
    #region WindowVisibility

    
    // Exporting

    public async void ExportLastTrace()
    {
        try
        {
            // A valid trace must hold at least 112 points. With fewer, the user gets an error box
            // and nothing is exported.
            if (Chart.TraceFrequenciesMHz.Count < 112)
            {
                var strMessage = "The last spectrum trace is not valid.  It is necessary to acquire at least one spectrum trace " +
                                 "before attempting to export a spectrum trace as a *.csv file.";
                Support.MyMessageBox("ERROR: INVALID SPECTRUM TRACE", strMessage, 500, 800);
                return;
            }
            
            // Passing false selects the last trace, while the maxhold export below passes true.
            await Imports.ExportSpectrumTrace(false);
        }
        catch (Exception ex)
        {
            // Because the method is async void, exceptions are caught here and reported through
            // Support instead of escaping to the caller.
            Support.MyException(Support.__FILE__(), Support.__LINE__(), ex.Message);
        }
    }
    
    public async void ExportMaxholdTrace()
    {
        try
        {
            // Applies the same 112-point minimum, checked against the maxhold buffer.
            if (Chart.MaxholdFrequenciesMHz.Count < 112)
            {
                var strMessage = "The last MaxHold trace is not valid.  It is necessary to acquire at least one MaxHold spectrum trace " +
                                 "before attempting to export a spectrum trace as a *.csv file.";
                Support.MyMessageBox("ERROR: INVALID MAXHOLD SPECTRUM TRACE", strMessage, 500, 800);
                return;
            }
            
            await Imports.ExportSpectrumTrace(true);
        }
        catch (Exception ex)
        {
            Support.MyException(Support.__FILE__(), Support.__LINE__(), ex.Message);
        }
    }

    // Reference Trace
    
    public async void AddReferenceTrace()
    {
        // Declared outside the try so the error message in the catch can name the chosen file.
        var strFilePathname = "";
        
        try
        {
            // Clear out the existing reference trace

            Chart.ReferenceFrequenciesMHz.Clear();
            // The old reference is cleared before the dialog opens, so cancelling the dialog
            // leaves no reference loaded.
            Chart.ReferenceTraceAmplitudesDBM.Clear();
            
            // Launch the Select File Dialog

            FileDialogFilter filter = new FileDialogFilter {Name = "Reference Trace file"};
            filter.Extensions = new List<string>() {"csv"};

            var dialog = new OpenFileDialog
            {
                Title = "Reference Trace File (*.csv)",
                Directory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.Create),
                AllowMultiple = false,
                Filters = new List<FileDialogFilter>() { filter }

            };

            // A null or empty result means the user cancelled, and then nothing further happens.
            var result = await dialog.ShowAsync(AppData.m_MainWindow);
            
            if (result != null && result.Length > 0)
            {
                strFilePathname = result[0];

                // If the file is missing, the lists stay empty and the 112-point check below
                // rejects it.
                if (File.Exists(strFilePathname))
                {
                    using (StreamReader reader = new StreamReader(strFilePathname))
                    {
                        var iCounter_LineId = 0;

                        while (await reader.ReadLineAsync() is { } line)
                        {
                            // Lines holding a semicolon or a tab are skipped rather than rejected,
                            // and so are empty lines.
                            if (!line.Contains(';') && !line.Contains('\t') && line.Length >= 1)
                            {
                                iCounter_LineId++;
                                var strSplit = line.Split(',');
                                // Every other line must be exactly frequency,amplitude. A third
                                // field or a missing comma aborts the load, and the points already
                                // read stay in the lists.
                                if (2 == strSplit.Count())
                                {
                                    // Invariant culture means a period is the decimal separator
                                    // whatever the system locale, so "2400.5" parses the same
                                    // everywhere. A parse failure throws into the catch below.
                                    Chart.ReferenceFrequenciesMHz.Add(double.Parse(strSplit[0], CultureInfo.InvariantCulture));
                                    Chart.ReferenceTraceAmplitudesDBM.Add(double.Parse(strSplit[1], CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    var strMessage = $"ERROR: {strFilePathname} is not a valid spectrum trace.";
                                    Support.MyMessageBox("INVALID CSV FILE",strMessage, 500, 800 );
                                    return;
                                }
                            }
                        }
                    }
                }
                
                //
                // Validate what is about to be shown
                
                int QtyFreqBins = Chart.ReferenceFrequenciesMHz.Count;
                
                // Integer division truncates while the double division does not, so the two values
                // match only when the count is an exact multiple of 112. For example, 224 gives 2
                // and 2.0 and passes, whereas 230 gives 2 and about 2.054 and is rejected.
                float denominatorFloat = (float)(QtyFreqBins / 112);
                double denominatorDouble = QtyFreqBins / 112d;
                
                if (QtyFreqBins < 112 || denominatorFloat != denominatorDouble)
                {
                    var strMessage = $"ERROR: {strFilePathname} is not a valid spectrum trace.";
                    Support.MyMessageBox("INVALID CSV FILE",strMessage, 500, 800 );
                    return;
                }
                
                //
                // UPDATE LOCAL VARIBALES
                Settings.CurrentStartFreqMHz = Chart.ReferenceFrequenciesMHz[0];
                // The stop frequency is set one MHz above the last bin, so a last bin at 500 MHz
                // gives a stop of 501 MHz.
                Settings.CurrentStopFreqMHz = Chart.ReferenceFrequenciesMHz[QtyFreqBins - 1]  + 1.0;
                
                // The control panel fields take whole MHz, so fractional values are truncated
                // toward zero.
                ControlPanelViewModel._viewModel.StartFreqMHz = (int)Settings.CurrentStartFreqMHz.Value;
                ControlPanelViewModel._viewModel.StopFreqMHz = (int)Settings.CurrentStopFreqMHz.Value;
                
                var numStart = _ourControlPanel.FindControl<NumericUpDown>("NumStartFreq");
                var numStop = _ourControlPanel.FindControl<NumericUpDown>("NumStopFreq");
                
                // Locks both range inputs and greys their borders, so the range cannot drift away
                // from the reference trace.
                numStart.IsEnabled = false;
                numStart.BorderBrush = Brushes.DarkGray;
                
                numStop.IsEnabled = false;
                numStop.BorderBrush = Brushes.DarkGray;

                // Through the property setter, setting the flag also renames the tab to Reference
                // and disables start/stop input.
                IsValidReferenceTrace = true;
                
                // The charts are rebuilt for the reference's range before the reference is drawn
                // on the delta chart.
                PrepCharts.ResetAll(Settings.CurrentStartFreqMHz.Value, Settings.CurrentStopFreqMHz.Value);
                
                DeltaTrace.ShowReference(SpectrumAnalysisView.OurDeltaChart);
            }
        }
        catch (Exception ex)
        {
            // Any exception, including a parse failure, is reported as an invalid trace. Points
            // already added stay in Chart's lists.
            var strMessage = $"ERROR: {strFilePathname} is not a valid spectrum trace.";
            Support.MyMessageBox("INVALID CSV TRACE",strMessage, 500, 800 );
        }
    }
    
    // Remove Reference Trace
    
    public async void RemoveReferenceTrace()
    {
        // Undoes AddReferenceTrace by emptying the reference lists and resetting the flag, which
        // restores the Delta header and the start/stop input. It then re-enables the range
        // controls with white borders.
        Chart.ReferenceFrequenciesMHz.Clear();
        Chart.ReferenceTraceAmplitudesDBM.Clear();
        
        IsValidReferenceTrace = false;

        var numStart = _ourControlPanel.FindControl<NumericUpDown>("NumStartFreq");
        var numStop = _ourControlPanel.FindControl<NumericUpDown>("NumStopFreq");
        
        numStart.IsEnabled = true;
        numStart.BorderBrush = Brushes.White;
        
        numStop.IsEnabled = true;
        numStop.BorderBrush = Brushes.White;

        // The range loaded from the reference stays in Settings, so the charts are reset to that
        // range and not to the one in force before the reference was loaded.
        PrepCharts.ResetAll(Settings.CurrentStartFreqMHz.Value, Settings.CurrentStopFreqMHz.Value);
        
        // Shows empty charts until new sweeps arrive.
        SpectrumChart.ShowEmptyCharts(); 
    }
    #endregion

    #region Misc Utilities
    // Open URL in browser
    public static void OpenBrowser(String url)
    {
        // Opens the URL with the platform's default handler: shell execute on Windows, xdg-open on
        // Linux and open on macOS. On any other platform nothing happens.
        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
        else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
        {
            Process.Start("xdg-open", url);
        }
        else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
        {
            Process.Start("open", url);
        }
    }
    #endregion
}
