/*
 * Checks the trace export round trip: a max-hold trace written to CSV is read back as the
 * reference trace, malformed files are refused, and without an RF Explorer both exports report an
 * error instead.
 */
using System.Globalization;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using TouchstonePro.Models;
using TouchstonePro.ViewModels;
using TouchstonePro.Views;
using Xunit;

public class ExportTests
{
    [AvaloniaFact]
    public void AnExportedTraceIsAcceptedBackAsTheReferenceAndAnInvalidOneRefused()
    {
        var mainViewModel = TestApp.Start();
        // Waits until at least two sweeps have been accumulated since the last reset, so the
        // max-hold lists hold data to export.
        TestApp.Sweeps(2);
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "maxhold.csv");
        // The proxied file dialogs answer both the save and the later open with this path.
        FileDialogs.Path = path;
        var maxhold = Chart.MaxholdFrequenciesMHz.Zip(Chart.MaxholdTraceAmplitudesDBM).ToList();

        mainViewModel.ExportMaxholdTrace();
        Assert.True(TestApp.Until(() => File.Exists(path)));
        var lines = File.ReadAllLines(path);
        // Each max-hold point becomes one line, frequency then amplitude, in invariant culture.
        Assert.Equal(maxhold.Select(p => $"{p.First.ToString(CultureInfo.InvariantCulture)},{p.Second.ToString(CultureInfo.InvariantCulture)}"), lines);

        mainViewModel.AddReferenceTrace();
        Assert.True(TestApp.Until(() => mainViewModel.IsValidReferenceTrace));
        Assert.Equal(maxhold.Select(p => p.Second), Chart.ReferenceTraceAmplitudesDBM);
        Assert.Equal("Reference", SpectrumAnalysisView._ourSpectrumAnalysisView!.Find<TabItem>("DeltaOrRefernce")!.Header);
        Assert.False(MainViewModel._ourControlPanel!.FindControl<NumericUpDown>("NumStartFreq")!.IsEnabled);

        // A file cut to its first 100 lines and one with a third column must each bring up its own
        // INVALID CSV FILE message.
        File.WriteAllLines(path, lines[..100]);
        mainViewModel.AddReferenceTrace();
        File.WriteAllLines(path, lines.Append("600,-90,1"));
        mainViewModel.AddReferenceTrace();
        Assert.True(TestApp.Until(() => TestApp.Windows.Count(window => window.Title == "INVALID CSV FILE") == 2));

        // Removing the reference puts back the Delta header and re-enables the start frequency
        // input.
        mainViewModel.RemoveReferenceTrace();
        Assert.Equal("Delta", SpectrumAnalysisView._ourSpectrumAnalysisView!.Find<TabItem>("DeltaOrRefernce")!.Header);
        Assert.True(MainViewModel._ourControlPanel!.FindControl<NumericUpDown>("NumStartFreq")!.IsEnabled);
    }

    [AvaloniaFact]
    public void WithoutAnRfExplorerNoTraceCanBeExported()
    {
        var mainViewModel = TestApp.Start(devices: "0");
        Assert.True(TestApp.IsShown("NO RF EXPLORER"));

        mainViewModel.ExportLastTrace();
        mainViewModel.ExportMaxholdTrace();
        Assert.True(TestApp.IsShown("ERROR: INVALID SPECTRUM TRACE"));
        Assert.True(TestApp.IsShown("ERROR: INVALID MAXHOLD SPECTRUM TRACE"));
    }
}
