/*
 * The main window, which only loads its content from markup.
 */
using Avalonia.Controls;

namespace TouchstonePro.Views;

public partial class MainWindow : Window
{
    public MainWindow()
    {
        InitializeComponent();
    }
}
