/*
 * The About window, whose OnClose handler simply closes it.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace TouchstonePro.Views;

public partial class AboutBox : Window
{
    public AboutBox()
    {
        InitializeComponent();
    }

    private void OnClose(object? sender, RoutedEventArgs e) => Close();
}
