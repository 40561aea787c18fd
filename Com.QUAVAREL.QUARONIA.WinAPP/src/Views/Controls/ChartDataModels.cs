/*
 * Defines UnitsPerformance, which holds one unit's name and scores, and ChartViewModel, which
 * holds a header and an observable list of those units.
 */
using System.Collections.ObjectModel;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Views.Controls
{
    public class UnitsPerformance
    {
        public string UnitName { get; set; }
        public double CurrentScore { get; set; }
        public double PerfectScore { get; set; }
    }

    public class ChartViewModel
    {
        public ObservableCollection<UnitsPerformance> UnitsData { get; set; }
        public string ChartHeader { get; set; }
        public ChartViewModel()
        {
            // The list is created here, so it is not null unless it is reassigned.
            UnitsData = new ObservableCollection<UnitsPerformance>();
        }
    }
}
