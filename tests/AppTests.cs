using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using TouchstonePro;
using TouchstonePro.Models;
using TouchstonePro.ViewModels;
using TouchstonePro.Views;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(TestApp))]

public class TestApp
{
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());

    /// <summary>
    /// Starts the app as its lifetime does, with the licence accepted unless told otherwise.
    /// </summary>
    public static MainViewModel Start(bool acceptLicense = true)
    {
        // The headless session sets up no lifetime; the app runs under the desktop one.
        if (Application.Current!.ApplicationLifetime == null)
            typeof(Application).GetField("_applicationLifetime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!
                .SetValue(Application.Current, new ClassicDesktopStyleApplicationLifetime { ShutdownMode = ShutdownMode.OnExplicitShutdown });
        CloseAll();
        var mainWindow = App.StartMainWindow();
        if (acceptLicense)
            AppData.m_LicenseWindow!.FindControl<Button>("AcceptButton")!.Command?.Execute(null);
        return (MainViewModel)mainWindow.DataContext!;
    }

    public static IReadOnlyList<Window> Windows => ((IClassicDesktopStyleApplicationLifetime)Application.Current!.ApplicationLifetime!).Windows;

    public static void CloseAll()
    {
        foreach (var window in Windows.ToList())
            window.Close();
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
}

public class AppTests
{
    [AvaloniaFact]
    public void RefusedStopIsPutBack()
    {
        Stub.Set("RFE_STUB_DEVICES", "1");
        var vm = TestApp.Start();
        var num = MainViewModel._ourControlPanel!.FindControl<NumericUpDown>("NumStopFreq")!;
        num.Value = 2000;
        vm.OurControlPanelViewModel.StopFreqMHz = 2000;
        Dispatcher.UIThread.RunJobs();
        Assert.Equal(608, vm.OurControlPanelViewModel.StopFreqMHz);
        Assert.Equal(608m, num.Value);
        TestApp.CloseAll();
    }
}
