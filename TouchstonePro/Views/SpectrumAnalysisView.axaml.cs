/*
 * Publishes the spectrum analysis view and its delta chart in static fields, so view models and
 * tests, which read its tab header, reach them.
 */
using Avalonia.Controls;
using LiveChartsCore.SkiaSharpView.Avalonia;

namespace TouchstonePro.Views;

public partial class SpectrumAnalysisView : UserControl
{
    public static SpectrumAnalysisView? _ourSpectrumAnalysisView;
    public static CartesianChart? OurDeltaChart;

    public SpectrumAnalysisView()
    {
        InitializeComponent();
        _ourSpectrumAnalysisView = this;
        OurDeltaChart = ChartDelta;
    }
}
