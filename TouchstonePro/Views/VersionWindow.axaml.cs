/*
 * The version window opened by Check for updates, whose OnClose handler closes it.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace TouchstonePro.Views;

public partial class VersionWindow : Window
{
    public VersionWindow()
    {
        InitializeComponent();
    }

    private void OnClose(object? sender, RoutedEventArgs e) => Close();
}
