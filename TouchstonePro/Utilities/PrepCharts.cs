using TouchstonePro.Models;

namespace TouchstonePro.Utilities;

public static class PrepCharts
{
    /// <summary>
    /// Clears the traces since the last reset (not the reference) and sets every spectrum chart's
    /// frequency axis to start–stop.
    /// </summary>
    public static void ResetAll(double startMHz, double stopMHz)
    {
        Chart.TraceFrequenciesMHz.Clear();
        Chart.TraceAmplitudesDBM.Clear();
        Chart.AveragedFrequenciesMHz.Clear();
        Chart.AveragedTraceAmplitudesDBM.Clear();
        Chart.MaxholdFrequenciesMHz.Clear();
        Chart.MaxholdTraceAmplitudesDBM.Clear();
        Chart.PrevTraces_AmplitudesDBM.Clear();
        Scan.Subscans.Clear();
        Subscan.Count_Accumulator = 0;

        foreach (var chart in SpectrumChart.All())
            SpectrumChart.Prep(chart, startMHz, stopMHz);
    }
}
