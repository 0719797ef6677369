/*
 * Builds the control panel and publishes it as MainViewModel._ourControlPanel, where the tests
 * find its controls.
 */
using Avalonia.Controls;
using TouchstonePro.ViewModels;

namespace TouchstonePro.Views;

public partial class ControlPanel : UserControl
{
    public ControlPanel()
    {
        InitializeComponent();
        MainViewModel._ourControlPanel = this;
    }
}
