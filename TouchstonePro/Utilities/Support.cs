using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Layout;
using Avalonia.Media;
using TouchstonePro.Models;

namespace TouchstonePro.Utilities;

public static class Support
{
    /// <summary>
    /// Shows the message in a window with OK, modal over the main window while that is shown.
    /// </summary>
    public static void MyMessageBox(string title, string message, int height, int width)
    {
        var ok = new Button { Content = "OK", HorizontalAlignment = HorizontalAlignment.Center, Margin = new(0, 16, 0, 0) };
        DockPanel.SetDock(ok, Dock.Bottom);
        var window = new Window
        {
            Title = title,
            Height = height,
            Width = width,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            Content = new DockPanel
            {
                Margin = new(20),
                Children = { ok, new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap } },
            },
        };
        ok.Click += (_, _) => window.Close();

        if (AppData.m_MainWindow is { IsVisible: true } owner)
            window.ShowDialog(owner);
        else
            window.Show();
    }

    /// <summary>
    /// Shows an error's message with the file and line where it was caught.
    /// </summary>
    public static void MyException(string file, int line, string message)
    {
        MyMessageBox("ERROR", $"{message}\n\n({Path.GetFileName(file)}, line {line})", 300, 600);
    }

    public static string __FILE__([CallerFilePath] string file = "") => file;

    public static int __LINE__([CallerLineNumber] int line = 0) => line;

    /// <summary>
    /// Closes every open window, which ends the app.
    /// </summary>
    public static void CloseAllWindows()
    {
        if (Avalonia.Application.Current?.ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            foreach (var window in desktop.Windows.ToList())
                window.Close();
        }
    }
}
