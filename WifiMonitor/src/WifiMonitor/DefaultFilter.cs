/*
 * Decides which adapters are shown and which networks feed the history chart. accept must be
 * called before contributesToHistory, because it stores the adapter index and the selection that
 * the second call compares.
 */
using System.Collections.Generic;

using sharpwrapi;

namespace WifiMonitor
{
    class DefaultFilter : NetworkFilter
    {
        private List<ChartItem> chartingSetup = new List<ChartItem>();

        NetworkItems items;
        private int currentIdx;
        private int sel;

        public DefaultFilter(NetworkItems _items)
        {
            items = _items;
        }

        public bool accept(int idx, IWrapiAdapter adapter, int selected)
        {
            currentIdx = idx;
            sel = selected;
            // Outside locate mode every adapter passes; in locate mode only the selected one does,
            // e.g. idx 2 with selected 2.
            return !items.isLocateMode() || idx==selected;
        }

        public bool contributesToHistory(NetworkItem ni, IWrapiNetwork network)
        {
            if (currentIdx != sel)
            {
                return false;
            }

            if (items.isLocateMode())
            {
                return ni.LocatedNetwork;
            }
            else
            {
                if (ni.Connected)
                {
                    ni.SetCharted(true);
                    return true;
                }

                // A match needs both SSID and BSSID, e.g. entry ("lab","b1") does not match
                // network "lab" with BSSID "b2"; a match also marks the item charted.
                foreach (ChartItem item in chartingSetup)
                {
                    if (ni.Ssid == item.ssid && ni.Bssid == item.bssid)
                    {
                        ni.SetCharted(true);
                        return true;
                    }
                }
                return false;
            }
        }

        internal List<ChartItem> ChartingSetup
        {
            get { return chartingSetup; }
            set { chartingSetup = value; }
        }
    }
}
