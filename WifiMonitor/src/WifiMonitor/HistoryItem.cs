/*
 * Records one network's signal sample for the history chart and declares the interface that
 * decides which adapters are polled and which networks feed the history. The raw reading is
 * stored, and it is reported either unchanged or converted to a percent depending on UsePercent.
 */
namespace WifiMonitor
{
    public class HistoryItem
    {
        string ssid;
        string bssid;
        int value;
        int time;
        bool usePercent;
        string adapterName;

        public bool UsePercent
        {
            get
            {
                return usePercent;
            }
            set
            {
                usePercent = value;
            }
        }

        /// <summary>
        /// The SSID and BSSID joined by a single space, used as the display key.
        /// </summary>
        public string Name
        {
            get
            {
                return ssid + " " + Bssid;
            }
        }

        public string Bssid
        {
            get
            {
                return bssid;
            }
            set
            {
                bssid = value;
            }
        }

        public int Time
        {
            get
            {
                return time;
            }
            set
            {
                time = value;
            }
        }

        public string Ssid
        {
            get
            {
                return ssid;
            }
            set
            {
                ssid = value;
            }
        }

        /// <summary>
        /// The conversion happens on every read and the raw value is kept, so toggling UsePercent
        /// reconverts existing items. The double result is truncated toward zero by the cast.
        /// </summary>
        public int Value
        {
            get
            {
                if (UsePercent)
                {
                    return (int)RibbonFormMain.getRssiDoublePercent(value);
                }
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// UsePercent starts false, so Value reads back raw until a caller sets it.
        /// </summary>
        public HistoryItem(string s, int v)
        {
            this.Ssid = s;
            this.Value = v;
        }

        public string AdapterName
        {
            get
            {
                return adapterName;
            }
            set
            {
                adapterName = value;
            }
        }
    }

    //
    // Interface for the new network filters
    //
    public interface NetworkFilter
    {
        /// <summary>
        /// NetworkItems.update calls accept for each adapter index, passing the index the user
        /// selected, and only accepted adapters are listed and scanned.
        /// </summary>
        bool accept(int idx, sharpwrapi.IWrapiAdapter adapter, int selectedAdapterIdx);
        /// <summary>
        /// NetworkItems.update calls this outside locate and add-all modes. A true result charts
        /// the network and records its sample.
        /// </summary>
        bool contributesToHistory(NetworkItem ni, sharpwrapi.IWrapiNetwork network);
    }
}
