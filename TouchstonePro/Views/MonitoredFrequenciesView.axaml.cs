/*
 * Publishes the frequencies view's spectrum chart and row list in static fields for the sweep
 * handling and view model, and each new view replaces them.
 */
using Avalonia.Controls;
using LiveChartsCore.SkiaSharpView.Avalonia;
using TouchstonePro.ViewModels;

namespace TouchstonePro.Views;

public partial class MonitoredFrequenciesView : UserControl
{
    public static CartesianChart? OurLvcSpectrumChart;

    public MonitoredFrequenciesView()
    {
        InitializeComponent();
        OurLvcSpectrumChart = SpectrumChart;
        MonitoredFrequenciesViewModel.OurListBox = RowList;
    }
}
