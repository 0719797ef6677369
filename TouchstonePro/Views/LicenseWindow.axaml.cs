using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Threading;
using TouchstonePro.ViewModels;

namespace TouchstonePro.Views;

/// <summary>
/// The licence dialog: Accept closes it; Cancel, or closing it any other way, ends the app.
/// </summary>
public partial class LicenseWindow : Window
{
    private bool _isAccepted;

    public LicenseWindow()
    {
        InitializeComponent();
    }

    private void OnAccept(object? sender, RoutedEventArgs e)
    {
        _isAccepted = true;
        Close();
    }

    protected override void OnClosed(EventArgs e)
    {
        base.OnClosed(e);
        // Once the dialog is gone, so that closing the main window ends the app.
        if (!_isAccepted)
            Dispatcher.UIThread.Post(((LicenseViewModel)DataContext!).OnCancel);
    }
}
