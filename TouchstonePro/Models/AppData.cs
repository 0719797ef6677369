using TouchstonePro.ViewModels;
using TouchstonePro.Views;

namespace TouchstonePro.Models;

/// <summary>
/// The app's open windows and shared view models, where any part of the app can reach them.
/// </summary>
public static class AppData
{
    public static MainViewModel? OurDataContext;
    public static MainWindow? m_MainWindow;
    public static LicenseWindow? m_LicenseWindow;
    public static AboutBox? m_AboutBox;
    public static AboutViewModel m_AboutViewModel = new();
    public static VersionWindow? m_VersionWindow;
    public static AboutViewModel m_VersionViewModel = new();
}
