/*
 * Gives the monitored frequencies their own list, apart from the bands' because static Rows exists
 * once per closed generic type, saved and loaded as MonitoredFrequencies.csv.
 */
using System.Collections.ObjectModel;
using TouchstonePro.Models;

namespace TouchstonePro.ViewModels;

public class MonitoredFrequenciesViewModel : MonitoredViewModel<MonitoredFrequency>
{
    public static ObservableCollection<MonitoredFrequency> MonitoredFrequencies => Rows;

    public static void SaveMonitoredFrequencies() => Save("MonitoredFrequencies.csv");

    public static void LoadMonitoredFrequencies() => Load("MonitoredFrequencies.csv");
}
