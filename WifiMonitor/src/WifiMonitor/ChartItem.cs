/*
 * Holds one network chosen for charting, identified by SSID and BSSID, with an RSSI value.
 */
namespace WifiMonitor
{
    class ChartItem
    {
        public string ssid;
        public string bssid;
        public int rssi;

        public ChartItem(string _ssid, string _bssid, int _rssi)
        {
            ssid = _ssid;
            bssid = _bssid;
            rssi = _rssi;
        }
    }
}
