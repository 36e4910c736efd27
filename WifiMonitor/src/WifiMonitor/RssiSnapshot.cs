/*
 * Groups the history items sampled at one time value; the list starts empty and can be replaced
 * through RssiValues.
 */
using System.Collections.Generic;

namespace WifiMonitor
{
    public class RssiSnapshot
    {
        private List<HistoryItem> rssiValues = new List<HistoryItem>();
        private int time;

        public int Time
        {
            get { return time; }
            set { time = value; }
        }

        public List<HistoryItem> RssiValues
        {
            get { return rssiValues; }
            set { rssiValues = value; }
        }

        public RssiSnapshot(int t)
        {
            time = t;
        }
    }
}
