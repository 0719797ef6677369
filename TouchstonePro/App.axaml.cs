using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using TouchstonePro.Models;
using TouchstonePro.ViewModels;
using TouchstonePro.Views;

namespace TouchstonePro;

public partial class App : Application
{
    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    /// <summary>
    /// Creates and shows the main window with its MainViewModel, then the licence dialog modal over
    /// it. The views are created first, so that the view model finds them.
    /// </summary>
    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var mainWindow = new MainWindow();
            var mainViewModel = new MainViewModel();
            mainWindow.DataContext = mainViewModel;

            AppData.m_MainWindow = mainWindow;
            MainViewModel._ourMainWindow = mainWindow;

            mainWindow.Opened += (_, _) =>
            {
                AppData.m_LicenseWindow = new LicenseWindow { DataContext = new LicenseViewModel() };
                AppData.m_LicenseWindow.ShowDialog(mainWindow);
            };
            mainWindow.Closed += (_, _) => mainViewModel.OurControlPanelViewModel.StopAcquisition();

            mainWindow.Show();
            desktop.ShutdownMode = ShutdownMode.OnMainWindowClose;
            desktop.MainWindow = mainWindow;
        }

        base.OnFrameworkInitializationCompleted();
    }
}
