/*
 * Exercises the monitored rows: adding and removing them, saving and loading their CSV files in a
 * fresh config folder, and measuring a sweep at each row to colour it against its threshold.
 * TestApp.Start gives the stub one signal at 500.25 MHz, which these tests read as -40 dBm.
 */
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using TouchstonePro.Models;
using TouchstonePro.ViewModels;
using Xunit;

public class MonitoredTests
{
    [AvaloniaFact]
    public void RowsAreAddedAndTheLastRemoved()
    {
        var mainViewModel = TestApp.Start();
        // Removing from the empty list comes first, and any exception there fails the test.
        mainViewModel.RemoveRowMonitoredFrequencies();
        mainViewModel.AddRowMonitoredFrequencies();
        mainViewModel.AddRowMonitoredFrequencies();
        MonitoredFrequenciesViewModel.MonitoredFrequencies[0].Description = "first";
        // Removal takes the last row, so the first one, marked by its description, is the one
        // left.
        mainViewModel.RemoveRowMonitoredFrequencies();
        Assert.Equal("first", Assert.Single(MonitoredFrequenciesViewModel.MonitoredFrequencies).Description);

        mainViewModel.AddRowMonitoredBands();
        var band = Assert.Single(MonitoredBandsViewModel.MonitoredBands);
        Assert.Equal((470d, 476d, -130d), (band.StartFrequencyMhz, band.StopFrequencyMhz, band.AmplitudeDbm));
        mainViewModel.RemoveRowMonitoredBands();
        Assert.Empty(MonitoredBandsViewModel.MonitoredBands);
    }

    [AvaloniaFact]
    public void ASavedListLoadsBackAndAMalformedOrMissingFileLeavesTheList()
    {
        // On Linux, .NET takes the ApplicationData folder from XDG_CONFIG_HOME, so the files live
        // in a new temporary directory and the first band load finds no file.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateTempSubdirectory().FullName);
        var mainViewModel = TestApp.Start();
        MonitoredFrequenciesViewModel.MonitoredFrequencies.Add(new MonitoredFrequency { FrequencyMhz = 500.25, Description = "Stage left, mic 2", AmplitudeDbm = -60.5 });
        MonitoredBandsViewModel.MonitoredBands.Add(new MonitoredBand { StartFrequencyMhz = 470, StopFrequencyMhz = 476.5, Description = "TV 14", AmplitudeDbm = -80 });

        mainViewModel.LoadMonitoredBands();
        Assert.True(TestApp.IsShown("ERROR: CANNOT LOAD THE LIST"));
        Assert.Single(MonitoredBandsViewModel.MonitoredBands);

        mainViewModel.SaveMonitoredFrequencies();
        mainViewModel.SaveMonitoredBands();
        MonitoredFrequenciesViewModel.MonitoredFrequencies.Clear();
        MonitoredBandsViewModel.MonitoredBands.Clear();
        mainViewModel.LoadMonitoredFrequencies();
        mainViewModel.LoadMonitoredBands();

        var frequency = Assert.Single(MonitoredFrequenciesViewModel.MonitoredFrequencies);
        Assert.Equal((500.25, "Stage left, mic 2", -60.5), (frequency.FrequencyMhz, frequency.Description, frequency.AmplitudeDbm));
        var band = Assert.Single(MonitoredBandsViewModel.MonitoredBands);
        Assert.Equal((470d, 476.5, "TV 14", -80d), (band.StartFrequencyMhz, band.StopFrequencyMhz, band.Description, band.AmplitudeDbm));

        // A non-numeric frequency makes the whole load fail; since Load parses every line before
        // clearing, the earlier row object stays, checked by reference.
        File.AppendAllText(MonitoredFrequenciesViewModel.FilePath("MonitoredFrequencies.csv"), "five hundred,mic,-60\n");
        mainViewModel.LoadMonitoredFrequencies();
        Assert.Equal(2, TestApp.Windows.Count(window => window.Title == "ERROR: CANNOT LOAD THE LIST"));
        Assert.Same(frequency, Assert.Single(MonitoredFrequenciesViewModel.MonitoredFrequencies));
    }

    [AvaloniaFact]
    public void ATraceTurnsARowAboveItsThresholdRedAndOneBelowGreen()
    {
        var mainViewModel = TestApp.Start();
        // In each list: one row at the signal with a threshold below -40 dBm, one with a threshold
        // above, and one outside the swept range.
        var frequencies = new[]
        {
            new MonitoredFrequency { FrequencyMhz = 500.25, AmplitudeDbm = -60 },
            new MonitoredFrequency { FrequencyMhz = 500.25, AmplitudeDbm = -30 },
            new MonitoredFrequency { FrequencyMhz = 1000, AmplitudeDbm = -130 },
        };
        var bands = new[]
        {
            new MonitoredBand { StartFrequencyMhz = 495, StopFrequencyMhz = 505, AmplitudeDbm = -60 },
            new MonitoredBand { StartFrequencyMhz = 540, StopFrequencyMhz = 560, AmplitudeDbm = -90 },
            new MonitoredBand { StartFrequencyMhz = 1000, StopFrequencyMhz = 1010, AmplitudeDbm = -130 },
        };
        foreach (var row in frequencies)
            MonitoredFrequenciesViewModel.MonitoredFrequencies.Add(row);
        foreach (var row in bands)
            MonitoredBandsViewModel.MonitoredBands.Add(row);

        // Cast types the first tuple's rows as IEnumerable<Monitored>, which the band array also
        // converts to, so both modes share one loop.
        foreach (var (mode, rows) in new[] { (ScanMode.MonitoredFreqs, frequencies.Cast<Monitored>()), (ScanMode.MonitoredBands, bands) })
        {
            // A row beyond the model's limits: the RF Explorer refuses the range and keeps sweeping its own.
            mainViewModel.SelectedModeIndex = (int)mode;
            // After the refusal the earlier swept range from Start, 470 to 608 MHz, stays, so rows
            // at 1000 MHz lie outside every trace.
            Assert.True(TestApp.IsShown("INVALID FREQUENCY RANGE"));
            // Waits for a sweep after the mode switch, so every row has been measured against a
            // trace.
            TestApp.Sweeps(1);
            var (above, below, outside) = (rows.ElementAt(0), rows.ElementAt(1), rows.ElementAt(2));
            // The -60 dBm threshold lies under the measured -40 dBm, so red; the -30 dBm threshold
            // lies over it, so green.
            Assert.Equal(-40, above.PowerDbm);
            Assert.Equal(Colors.Red, ((ISolidColorBrush)above.ProgressColor!).Color);
            Assert.Equal(Colors.Green, ((ISolidColorBrush)below.ProgressColor!).Color);
            Assert.Null(outside.PowerDbm);
            Assert.Null(outside.ProgressColor);
        }
        // Away from the signal, the 540 to 560 MHz band reads between -110 and -100 dBm, under its
        // -90 dBm threshold.
        Assert.InRange(bands[1].PowerDbm!.Value, -110, -100);

        // Back in a mode, its rows show nothing measured until the next trace.
        mainViewModel.SelectedModeIndex = (int)ScanMode.MonitoredFreqs;
        Assert.Null(frequencies[0].PowerDbm);
        Assert.Null(frequencies[0].ProgressColor);
    }
}
