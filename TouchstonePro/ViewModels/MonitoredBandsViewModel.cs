/*
 * Gives the bands their own list, apart from the frequencies' because each closed generic type has
 * its own static Rows, saved and loaded as MonitoredBands.csv.
 */
using System.Collections.ObjectModel;
using TouchstonePro.Models;

namespace TouchstonePro.ViewModels;

public class MonitoredBandsViewModel : MonitoredViewModel<MonitoredBand>
{
    public static ObservableCollection<MonitoredBand> MonitoredBands => Rows;

    public static void SaveMonitoredBands() => Save("MonitoredBands.csv");

    public static void LoadMonitoredBands() => Load("MonitoredBands.csv");
}
