using System.Reflection;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Platform.Storage;
using Avalonia.Threading;
using TouchstonePro;
using TouchstonePro.Models;
using TouchstonePro.ViewModels;
using TouchstonePro.Views;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(TestApp))]
// One app for all tests, so that each test's start closes the windows, and so ends the acquisition,
// of the test before.
[assembly: AvaloniaTestIsolation(AvaloniaTestIsolationLevel.PerAssembly)]

public class TestApp
{
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UseSkia()
        .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false });

    /// <summary>
    /// Starts the app as its lifetime does, on a fresh state, with the licence accepted unless
    /// told otherwise.
    /// </summary>
    public static MainViewModel Start(bool acceptLicense = true, string devices = "1")
    {
        // The headless session sets up no lifetime; the app runs under the desktop one. The session
        // outlives the app: a shutdown that the app asks for is refused, and the windows that it
        // would have to close are kept.
        if (Application.Current!.ApplicationLifetime == null)
        {
            var lifetime = new ClassicDesktopStyleApplicationLifetime();
            lifetime.ShutdownRequested += (_, e) => (WindowsAtShutdownRequest, e.Cancel) = (Windows.ToList(), true);
            typeof(Application).GetField("_applicationLifetime", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(Application.Current, lifetime);
            typeof(ClassicDesktopStyleApplicationLifetime).GetMethod("SubscribeGlobalEvents", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(lifetime, null);
        }
        CloseAll();

        Stub.Set("RFE_STUB_DEVICES", devices);
        Stub.Set("RFE_STUB_SIGNALS", "500.25:-40");
        (Settings.CurrentStartFreqMHz, Settings.CurrentStopFreqMHz, Settings.CurrentScanMode) = (470, 608, ScanMode.SpectrumAnalysis);
        Chart.ReferenceFrequenciesMHz.Clear();
        Chart.ReferenceTraceAmplitudesDBM.Clear();
        MonitoredFrequenciesViewModel.MonitoredFrequencies.Clear();
        MonitoredBandsViewModel.MonitoredBands.Clear();

        Application.Current.OnFrameworkInitializationCompleted();
        var mainWindow = AppData.m_MainWindow!;
        typeof(TopLevel).GetField("_storageProvider", BindingFlags.NonPublic | BindingFlags.Instance)!
            .SetValue(mainWindow, DispatchProxy.Create<IStorageProvider, FileDialogs>());
        if (acceptLicense)
            Click(AppData.m_LicenseWindow!.FindControl<Button>("AcceptButton")!);
        return (MainViewModel)mainWindow.DataContext!;
    }

    public static List<Window>? WindowsAtShutdownRequest;

    public static IReadOnlyList<Window> Windows => ((IClassicDesktopStyleApplicationLifetime)Application.Current!.ApplicationLifetime!).Windows;

    public static bool IsShown(string title) => Windows.Any(window => window.Title == title);

    public static void CloseAll()
    {
        foreach (var window in Windows.ToList())
            window.Close();
    }

    public static void Click(Button button)
    {
        var window = TopLevel.GetTopLevel(button)!;
        var point = button.TranslatePoint(new Point(button.Bounds.Width / 2, button.Bounds.Height / 2), window)!.Value;
        window.MouseDown(point, MouseButton.Left);
        window.MouseUp(point, MouseButton.Left);
    }

    /// <summary>
    /// Runs the UI thread's jobs until the condition holds or five seconds have passed.
    /// </summary>
    public static bool Until(Func<bool> condition)
    {
        for (var i = 0; i < 100 && !condition(); i++)
        {
            Dispatcher.UIThread.RunJobs();
            Thread.Sleep(50);
        }
        return condition();
    }

    /// <summary>
    /// Waits for sweeps since the last reset.
    /// </summary>
    public static void Sweeps(int count) => Assert.True(Until(() => Subscan.Count_Accumulator >= count));
}

/// <summary>
/// Answers the app's file dialogs with the path that a test puts in Path (null: cancelled).
/// </summary>
public class FileDialogs : DispatchProxy
{
    public static string? Path;
    private string? _filePath;

    private static IStorageFile? File(string? path)
    {
        if (path == null)
            return null;
        var file = Create<IStorageFile, FileDialogs>();
        ((FileDialogs)(object)file)._filePath = path;
        return file;
    }

    protected override object? Invoke(MethodInfo? method, object?[]? args) => method!.Name switch
    {
        "get_CanOpen" or "get_CanSave" => true,
        "TryGetFolderFromPathAsync" => Task.FromResult<IStorageFolder?>(null),
        "OpenFilePickerAsync" => Task.FromResult<IReadOnlyList<IStorageFile>>(Path == null ? [] : [File(Path)!]),
        "SaveFilePickerAsync" => Task.FromResult(File(Path)),
        "get_Path" => new Uri(_filePath!),
        "get_Name" => System.IO.Path.GetFileName(_filePath),
        _ => throw new NotSupportedException(method.Name),
    };
}

public class AppTests
{
    [AvaloniaFact]
    public void TheLicenceDialogOpensAtStartAndOnlyAcceptLeavesTheAppInUse()
    {
        TestApp.Start(acceptLicense: false);
        Assert.True(AppData.m_LicenseWindow!.IsVisible);
        TestApp.Click(AppData.m_LicenseWindow.FindControl<Button>("CancelButton")!);
        Assert.True(TestApp.Until(() => TestApp.Windows.Count == 0));

        // Cancel ends the program even while another window, here the "NO RF EXPLORER" message, is
        // open: the shutdown closes it, as it is no dialog.
        TestApp.Start(acceptLicense: false, devices: "0");
        TestApp.WindowsAtShutdownRequest = null;
        TestApp.Click(AppData.m_LicenseWindow!.FindControl<Button>("CancelButton")!);
        Assert.True(TestApp.Until(() => TestApp.WindowsAtShutdownRequest != null));
        Assert.Equal([TestApp.Windows.Single(window => window.Title == "NO RF EXPLORER")], TestApp.WindowsAtShutdownRequest);

        TestApp.Start(acceptLicense: false);
        AppData.m_LicenseWindow!.Close();
        Assert.True(TestApp.Until(() => TestApp.Windows.Count == 0));

        TestApp.Start();
        Assert.Equal(new Window[] { AppData.m_MainWindow! }, TestApp.Windows);
    }

    [AvaloniaFact]
    public void AboutAndCheckForUpdatesShowTheRunningVersion()
    {
        var mainViewModel = TestApp.Start();
        mainViewModel.AboutCommand();
        mainViewModel.CheckForUpdates();

        Assert.True(AppData.m_AboutBox!.IsVisible);
        Assert.True(AppData.m_VersionWindow!.IsVisible);
        Assert.Equal("1.0.0", ((AboutViewModel)AppData.m_VersionWindow.DataContext!).Version);
    }

    [AvaloniaFact]
    public void ExitClosesEveryWindow()
    {
        var mainViewModel = TestApp.Start();
        mainViewModel.AboutCommand();
        mainViewModel.OnExit();
        Assert.Empty(TestApp.Windows);
    }
}
