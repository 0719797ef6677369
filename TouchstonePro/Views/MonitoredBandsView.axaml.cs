/*
 * Publishes the bands view's spectrum chart and row list in static fields for the sweep handling
 * and view model, and each new view replaces them.
 */
using Avalonia.Controls;
using LiveChartsCore.SkiaSharpView.Avalonia;
using TouchstonePro.ViewModels;

namespace TouchstonePro.Views;

public partial class MonitoredBandsView : UserControl
{
    public static CartesianChart? OurLvcSpectrumChart;

    public MonitoredBandsView()
    {
        InitializeComponent();
        OurLvcSpectrumChart = SpectrumChart;
        MonitoredBandsViewModel.OurListBox = RowList;
    }
}
