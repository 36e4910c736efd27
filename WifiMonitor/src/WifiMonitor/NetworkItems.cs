/*
 * Polls wireless adapters through a lazily created sharpwrapi wrapper that all instances share,
 * and turns each poll into a sorted list of NetworkItem objects plus one RSSI snapshot. update is
 * the main path: it recycles or creates a snapshot, lets the NetworkFilter pick adapters, decides
 * per network whether its sample enters history (filter, add-all request or locate mode), orders
 * the items, and re-times and flattens all snapshots into allRssi for charting. Chart membership
 * lives in chartSetup. It changes through NetworkItem.ChartedChanged, and removing an entry also
 * purges that network's samples. The static tick, maxHistory, autoChartConnected and the wrapper
 * are shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using sharpwrapi;
using System.Reflection;

namespace WifiMonitor
{
    public class NetworkItems : IDisposable
    {
        /// <summary>
        /// Created by getBuilder. Dispose disposes it and nulls it, and the next getBuilder call
        /// creates a new one.
        /// </summary>
        static sharpwrapi.Wrapi _builder = null;
        /// <summary>
        /// Counts update calls across all instances. ResetHistory puts it back to 0.
        /// </summary>
        static int tick = 0;
        /// <summary>
        /// Static, so setting MaxHistory on any instance changes the limit for all of them.
        /// </summary>
        static internal int maxHistory = 100;
        List<NetworkItem> items = new List<NetworkItem>();
        List<string> adapters = new List<string>();
        List<RssiSnapshot> rssiHistory = new List<RssiSnapshot>();
        List<int> historyCounts = new List<int>();
        /// <summary>
        /// The flattened history, oldest snapshot first. update rebuilds it, and RssiHistory hands
        /// out this same list.
        /// </summary>
        List<HistoryItem> allRssi = new List<HistoryItem>();
        /// <summary>
        /// The same list is given to DefaultFilter in the constructor, so the filter sees chart
        /// changes made here.
        /// </summary>
        List<ChartItem> chartSetup = new List<ChartItem>();
        /// <summary>
        /// Scratch lists used only inside update to count distinct SSIDs and BSSIDs.
        /// </summary>
        List<string> uniqueSSID = new List<string>();
        List<string> uniqueBSSID = new List<string>();
        static List<NetConDef> connection_defs = new List<NetConDef>();
        bool usePercent;
        int uniqueSsidCount;
        int uniqueBssidCount;
        string locateSSID;
        string locateBSSID;
        NetworkFilter filter;
        /// <summary>
        /// While true, the next connected network update sees is charted, and the flag is cleared.
        /// clearChartingSetup sets it again.
        /// </summary>
        static public bool autoChartConnected = true;

        class NetConDef
        {
            public NETCONLib.INetConnection connection;
            public NETCONLib.INetConnectionProps props;
            public NetConDef(NETCONLib.INetConnection connection, NETCONLib.INetConnectionProps props)
            {
                this.connection = connection;
                this.props = props;
            }
        }

        public List<HistoryItem> RssiHistory
        {
            get
            {
                return allRssi;
            }
        }

        /// <summary>
        /// Existing samples are switched here. Samples added later take the value in
        /// addToRssiHistory.
        /// </summary>
        public bool UsePercent
        {
            get
            {
                return usePercent;
            }
            set
            {
                usePercent = value;

                foreach (HistoryItem hi in allRssi)
                {
                    hi.UsePercent = value;
                }
            }
        }

        /// <summary>
        /// Reads the wrapper directly, without the filter, sorting or history, so every adapter and
        /// network is written. A blank line follows each adapter's rows.
        /// </summary>
        internal static void csvExport(StreamWriter writer)
        {
            int numAdapters = NetworkItems.getBuilder().GetNumWireless();

            writer.WriteLine("Connected,SSID,Signal(dBm),Network Mode,Default Encryption,Default Auth,Vendor,BSSID,Channel,Frequency,Network Type,Adapter Description");

            for (int i = 0; i < numAdapters; i++)
            {
                IWrapiAdapter adapter = NetworkItems.getBuilder().GetAdapter(i);
                IWrapiNetworkList list = adapter.GetNetworks();
                string adapterNameStr = adapter.Description;

                for (int j = 0, m = list.NetworkCount; j < m; j++)
                {
                    IWrapiNetwork network = list.GetAt(j);
                    NetworkItem ni = NetworkItem.FromNetwork(network, adapterNameStr);

                    ni.Connected = network.Connected;

                    String fullchan = "";
                    String chan = ni.Channel;
                    // A two-channel value such as "6, 10" from getNetworkChannel is written as "6
                    // / 10", keeping the comma out of the field.
                    String[] chans = chan.Split(',');
                    if (chans.Length > 0)
                    {
                        fullchan = chans[0].Trim();
                        if (chans.Length > 1)
                        {
                            fullchan += " / ";
                            fullchan += chans[1].Trim();
                        }
                    }

                    // Connected is written as True or False. RSSI and frequency are numbers and
                    // are not quoted.
                    writer.WriteLine("" + ni.Connected + sep + csvField(ni.Ssid) + sep + ni.Rssi + sep + csvField(ni.NetworkMode) + sep + csvField(ni.DefaultEncryption) + sep + csvField(ni.DefaultAuth) + sep + csvField(ni.VendorBssid) + sep + csvField(ni.Bssid) + sep + csvField(fullchan) + sep + ni.Frequency + sep + csvField(ni.NetworkType) + sep + csvField(adapterNameStr));
                }
                writer.WriteLine("");
            }
        }

        /// <summary>
        /// A field that holds the separator, a quote or a line break is quoted, its quotes doubled.
        /// </summary>
        private static string csvField(string field)
        {
            // A null field comes back null, and string concatenation writes it as an empty field.
            if (field != null && field.IndexOfAny(new char[] { sep[0], '"', '\r', '\n' }) >= 0)
            {
                return "\"" + field.Replace("\"", "\"\"") + "\"";
            }
            return field;
        }
        static string sep = ",";

        /// <summary>
        /// Each snapshot's list is emptied as well, which also empties any of those lists still
        /// held elsewhere. With tick at 0, the next update numbers its snapshot 1.
        /// </summary>
        public void ResetHistory()
        {
            foreach (RssiSnapshot rs in rssiHistory)
            {
                rs.RssiValues.Clear();
            }
            rssiHistory.Clear();
            allRssi.Clear();
            tick = 0;
        }

        /// <summary>
        /// Stores the raw RSSI. The Time set here is provisional, because update overwrites every
        /// sample's Time when it re-times the history.
        /// </summary>
        private void addToRssiHistory(RssiSnapshot snapshot, string adapterName, IWrapiNetwork network, int pollTimeoutSec)
        {
            HistoryItem hi = new HistoryItem(network.SSID, network.RSSI);
            hi.Bssid = network.MacAddress;
            hi.AdapterName = adapterName;
            hi.Time = (tick - 1) * pollTimeoutSec;
            hi.UsePercent = UsePercent;
            snapshot.RssiValues.Add(hi);
        }

        public List<String> Adapters
        {
            get
            {
                return adapters;
            }
            set
            {
                adapters = value;
            }
        }

        /// <summary>
        /// Creates the shared wrapper lazily. If construction throws, the exception is logged and
        /// thrown on to the caller, and the next call tries again.
        /// </summary>
        public static Wrapi getBuilder()
        {
            try
            {
                if (_builder == null)
                {
                    _builder = new Wrapi();
                }
            }
            catch (Exception e)
            {
                LogLine("Exception loading sharpwrapi: " + e.ToString());
                throw;
            }
            return _builder;
        }

        /// <summary>
        /// FileMode.Append creates the file in the temp folder if needed and writes at its end.
        /// Each line is prefixed with the local time.
        /// </summary>
        public static void LogLine(string logline)
        {
            string path = Path.Combine(Path.GetTempPath(), "inspector-exceptionlog.txt");
            using (StreamWriter writer = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write)))
            {
                string datedLog = String.Format("[{0}] - {1}", DateTime.Now, logline);
                writer.WriteLine(datedLog);
            }
        }

        /// <summary>
        /// Cuts the location at the last occurrence of the assembly name. For example
        /// "C:\app\Tool.exe" with the name "Tool" gives "C:\app\". If the name is not in the path,
        /// Remove throws and the base directory is returned instead.
        /// </summary>
        private static string getAssemblyPath()
        {
            try
            {
                String assemblyPath = Assembly.GetCallingAssembly().Location;
                String assemblyName = Assembly.GetCallingAssembly().GetName().Name;
                return assemblyPath.Remove(assemblyPath.LastIndexOf(assemblyName));
            }
            catch (Exception)
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        public int UniqueSsidCount
        {
            get { return uniqueSsidCount; }
        }

        public int UniqueBssidCount
        {
            get { return uniqueBssidCount; }
        }

        public List<NetworkItem> Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }

        /// <summary>
        /// The default filter shares chartSetup. The first poll uses adapter 0 and a 5 second poll.
        /// Its exceptions are swallowed so the object is still built when no wireless support
        /// loads, but the attempt still advances tick.
        /// </summary>
        public NetworkItems()
        {
            DefaultFilter defaultFilter = new DefaultFilter(this);
            defaultFilter.ChartingSetup = chartSetup;
            this.Filter = defaultFilter;

            try
            {
                update(0, 5);
            }
            catch (Exception)
            {

            }
        }

        public int MaxHistory
        {
            get
            {
                return maxHistory;
            }
            set
            {
                maxHistory = value;
            }
        }

        public string LocateSSID
        {
            get
            {
                return locateSSID;
            }
            set
            {
                locateSSID = value;
            }
        }

        public string LocateBSSID
        {
            get
            {
                return locateBSSID;
            }
            set
            {
                locateBSSID = value;
            }
        }

        /// <summary>
        /// Either value enables locate mode, but setLocateNetwork marks a network only when both
        /// match.
        /// </summary>
        internal bool isLocateMode()
        {
            return LocateBSSID != null || LocateSSID != null;
        }

        public NetworkFilter Filter
        {
            get
            {
                return filter;
            }
            set
            {
                filter = value;
            }
        }

        /// <summary>
        /// Once the list holds more than 10 entries, the entry with the lowest stored RSSI (the
        /// first such on a tie) is evicted and its samples purged before the new one is added. The
        /// list therefore tops out at 11.
        /// </summary>
        private void addChartItem(string ssid, string bssid, int rssi)
        {
            if (chartSetup.Count > 10)
            {
                ChartItem scan = null;
                foreach (ChartItem ci in chartSetup)
                {
                    if (scan == null)
                    {
                        scan = ci;
                    }
                    else
                    {
                        if (ci.rssi < scan.rssi)
                        {
                            scan = ci;
                        }
                    }
                }
                if (scan != null)
                {
                    chartSetup.Remove(scan);
                    removeHistoryData(scan.ssid, scan.bssid);
                }
            }

            chartSetup.Add(new ChartItem(ssid, bssid, rssi));

        }
        /// <summary>
        /// Returning right after Remove matters. Continuing the foreach over the modified list
        /// would throw.
        /// </summary>
        private void removeChartItem(string ssid, string bssid)
        {
            foreach (ChartItem ci in chartSetup)
            {
                if (ssid == ci.ssid && bssid == ci.bssid)
                {
                    chartSetup.Remove(ci);
                    removeHistoryData(ci.ssid, ci.bssid);
                    return;
                }
            }
        }

        /// <summary>
        /// Each snapshot gets a new list holding every sample except those matching both SSID and
        /// BSSID. allRssi keeps the removed samples until the next update rebuilds it.
        /// </summary>
        private void removeHistoryData(string ssid, string bssid)
        {
            foreach (RssiSnapshot snapshot in rssiHistory)
            {
                List<HistoryItem> newlist = new List<HistoryItem>();
                foreach (HistoryItem hi in snapshot.RssiValues)
                {
                    if (hi.Bssid != bssid || hi.Ssid != ssid)
                    {
                        newlist.Add(hi);
                    }
                }
                snapshot.RssiValues = newlist;
            }
        }

        public void clearChartingSetup()
        {
            chartSetup.Clear();
            ResetHistory();
            autoChartConnected = true;
        }

        /// <summary>
        /// A one-shot request. The next update honours it and clears it at the end.
        /// </summary>
        bool add_all_networks;
        internal void addAllNetworks()
        {
            add_all_networks = true;
        }

        /// <summary>
        /// Runs only through the Charted setter. SetCharted calls bypass it.
        /// </summary>
        private void onChartingChanged(NetworkItem item, bool oldValue, bool newValue)
        {
            if (newValue)
            {
                addChartItem(item.Ssid, item.Bssid, item.Rssi);
            }
            else
            {
                removeChartItem(item.Ssid, item.Bssid);
            }
        }

        /// <summary>
        /// Reads whatever the wrapper currently holds. Refresh asks the wrapper to refresh first.
        /// </summary>
        public void update(int selectedAdapter, int pollTimeoutSec)
        {
            tick++;
            items.Clear();

            RssiSnapshot snapshot = null;

            // At MaxHistory snapshots the oldest one is recycled as the new snapshot, and any others
            // over that count are dropped, so the history never grows past it.
            if (rssiHistory.Count >= MaxHistory)
            {
                snapshot = rssiHistory[0];
                // Example with MaxHistory 100: 100 snapshots means the oldest is removed, cleared
                // and appended again as the newest. If MaxHistory drops to 50 with 100 snapshots,
                // 51 are removed, and adding this one leaves 50.
                rssiHistory.RemoveRange(0, rssiHistory.Count - MaxHistory + 1);
                snapshot.RssiValues.Clear();
                snapshot.Time = tick - 1;
            }
            else
            {
                snapshot = new RssiSnapshot(tick);
            }

            int numAdapters = getBuilder().GetNumWireless();

            adapters.Clear();
            uniqueSSID.Clear();
            uniqueBSSID.Clear();

            int numNonChartedNetworks = 0;

            for (int i = 0; i < numAdapters; i++)
            {
                IWrapiAdapter adapter = getBuilder().GetAdapter(i);
                // Only accepted adapters are listed in Adapters and scanned. selectedAdapter is
                // just passed on to the filter.
                if (Filter.accept(i, adapter, selectedAdapter))
                {
                    string adapterNameStr = adapter.Description;
                    adapters.Add(adapterNameStr);
                    IWrapiNetworkList list = adapter.GetNetworks();

                    // Networks are visited in this order. It decides which ten the add-all request
                    // takes and which connected network is auto-charted first, while the displayed
                    // order is set later by RssiCompare.
                    list.SortBy("RSSI", true);

                    for (int j = 0, m = list.NetworkCount; j < m; j++)
                    {
                        IWrapiNetwork network = list.GetAt(j);

                        NetworkItem ni = NetworkItem.FromNetwork(network, adapterNameStr);

                        setLocateNetwork(network, ni);

                        // Each poll builds fresh items, so the handler goes on each new one. Later
                        // Charted changes from the UI then reach chartSetup.
                        ni.ChartedChanged += new ChartedChangedHandler(this.onChartingChanged);
                        ni.Connected = network.Connected;

                        bool isNonChartedNetwork = true;

                        // The unique counts span all accepted adapters and use the raw SSID, so a
                        // hidden network's empty SSID counts once.
                        if (!uniqueSSID.Contains(network.SSID))
                        {
                            uniqueSSID.Add(network.SSID);
                        }

                        if (!uniqueBSSID.Contains(network.MacAddress))
                        {
                            uniqueBSSID.Add(network.MacAddress);
                        }

                        if (ni.Connected)
                        {
                            isNonChartedNetwork = true;
                        }

                        if (isNonChartedNetwork || ni.LocatedNetwork)
                        {

                            // Uses SetCharted, so the connected network is marked charted without
                            // adding a chartSetup entry.
                            if (ni.Connected && autoChartConnected)
                            {
                                autoChartConnected = false;
                                ni.SetCharted(true);
                            }

                            // In locate mode only the block below records samples. Otherwise an
                            // add-all request records the first ten networks across all adapters,
                            // and each goes through the Charted setter so it also enters
                            // chartSetup, possibly evicting the weakest entry. Without that
                            // request the filter decides.
                            if (!isLocateMode())
                            {
                                if (!add_all_networks)
                                {
                                    if (Filter.contributesToHistory(ni, network))
                                    {
                                        ni.SetCharted(true);
                                        addToRssiHistory(snapshot, adapterNameStr, network, pollTimeoutSec);
                                    }
                                }
                                else
                                {
                                    if (numNonChartedNetworks < 10)
                                    {
                                        ni.Charted = true;
                                        addToRssiHistory(snapshot, adapterNameStr, network, pollTimeoutSec);
                                        numNonChartedNetworks++;
                                    }
                                }
                            }

                            // LocatedNetwork is set only in locate mode, when both SSID and BSSID
                            // match.
                            if (ni.LocatedNetwork)
                            {
                                ni.SetCharted(true);
                                addToRssiHistory(snapshot, adapterNameStr, network, pollTimeoutSec);
                            }
                        }

                        // Connected networks go to the front. With several connected, the last one
                        // inserted ends up first.
                        if (ni.Connected)
                        {
                            items.Insert(0, ni);
                        }
                        else
                        {
                            items.Add(ni);
                        }

                    }
                }
            }

            uniqueSsidCount = uniqueSSID.Count;
            uniqueBssidCount = uniqueBSSID.Count;
            uniqueSSID.Clear();
            uniqueBSSID.Clear();

            // The item at index 0 is held out of the sort and put back first. That is the last
            // connected network inserted, or the first network added if none is connected.
            NetworkItem connected = null;
            if (0 < items.Count)
            {
                connected = items[0];
                items.RemoveAt(0);
            }

            // List.Sort is not stable, so networks with equal RSSI may swap order between polls.
            items.Sort(RssiCompare);

            if (connected != null)
            {
                items.Insert(0, connected);
            }


            rssiHistory.Add(snapshot);

            allRssi.Clear();
            // Re-times every snapshot as seconds before now, oldest largest. Example: 3 snapshots
            // at 5 seconds give ofs = (3 - 1) * 5 = 10, so the times are 10, 5 and 0.
            int ofs = Math.Min(maxHistory, rssiHistory.Count) - 1;
            ofs *= pollTimeoutSec;

            foreach (RssiSnapshot hi in rssiHistory)
            {
                foreach (HistoryItem hii in hi.RssiValues)
                {
                    hii.Time = ofs;
                }
                hi.Time = ofs;
                allRssi.AddRange(hi.RssiValues);
                ofs -= pollTimeoutSec;
            }

            add_all_networks = false;
            GC.Collect();
        }

        /// <summary>
        /// Orders by RSSI descending, so -40 sorts before -70.
        /// </summary>
        private static int RssiCompare(NetworkItem a, NetworkItem b)
        {
            if (a.Rssi == b.Rssi)
            {
                return 0;
            }
            if (a.Rssi < b.Rssi)
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Both the BSSID and the SSID must equal the locate values.
        /// </summary>
        private void setLocateNetwork(IWrapiNetwork network, NetworkItem ni)
        {
            if (isLocateMode())
            {
                if (LocateBSSID == network.MacAddress && locateSSID == network.SSID)
                {
                    ni.LocatedNetwork = true;
                }
            }
        }

        /// <summary>
        /// With 11n information and a nonzero secondary channel, returns "primary, secondary".
        /// Otherwise the wrapper converts the truncated frequency to a single channel.
        /// </summary>
        public static string getNetworkChannel(IWrapiNetwork network)
        {
            string chan;
            if (network.Has11nInformation && network.SecondaryChannel != 0)
            {
                chan = string.Format("{0}, {1}", network.PrimaryChannel, network.SecondaryChannel);
            }
            else
            {
                chan = string.Format("{0}", NetworkItems.getBuilder().FrequencyToChannel((int)(network.Frequency / 1000)));
            }
            return chan;
        }

        /// <summary>
        /// Uses the wrapper's own frequency text only in the same 11n case that getNetworkChannel
        /// treats as two channels. Otherwise it returns the frequency divided by 1000.
        /// </summary>
        public static string getNetworkFrequency(IWrapiNetwork network)
        {
            string chan;
            if (network.Has11nInformation && network.SecondaryChannel != 0)
            {
                chan = network.FrequencyS;
            }
            else
            {
                chan = string.Format("{0}", (int)(network.Frequency / 1000));
            }
            return chan;
        }

        /// <summary>
        /// Refreshes the shared wrapper, which every instance reads from, before polling it.
        /// </summary>
        public void Refresh(int selectedAdapter, int pollTimeoutSec)
        {
            NetworkItems.getBuilder().Refresh();
            update(selectedAdapter, pollTimeoutSec);
        }

        bool bDisposed = false;

        /// <summary>
        /// The wrapper is static, so disposing it affects every instance. The others get a fresh
        /// wrapper from their next getBuilder call.
        /// </summary>
        public void Dispose()
        {
            if (!bDisposed)
            {
                bDisposed = true;
                this.Adapters.Clear();
                this.Items.Clear();
                ResetHistory();
                NetworkItems.getBuilder().Dispose();
                _builder = null;
            }
        }

        /// <summary>
        /// Rebuilds the static cache of every network connection with its properties on each call.
        /// </summary>
        private static void updateConnectionDefinitions()
        {
            connection_defs.Clear();
            NETCONLib.NetSharingManager shareMgr = new NETCONLib.NetSharingManagerClass();
            var conns = shareMgr.EnumEveryConnection;
            var iter = conns.GetEnumerator();
            while (iter.MoveNext())
            {
                var nc = iter.Current as NETCONLib.INetConnection;
                var pr = shareMgr.get_NetConnectionProps(nc);
                connection_defs.Add(new NetConDef(nc, pr));
            }
        }

        /// <summary>
        /// Returns the first cached connection whose properties name equals name, or null if none
        /// does.
        /// </summary>
        private static NetConDef getConnectionForName(String name)
        {
            foreach (NetConDef nd in connection_defs)
            {
                if (nd.props.Name == name)
                {
                    return nd;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks for and launches the network connection dialog.
        /// </summary>
        public static bool ShowNetworkConnectionDialog(String name)
        {
            // Finds the folder and the verb by exact display text as the shell reports it. Each
            // step that finds nothing returns false.
            var shellClass = new Shell32.ShellClass();
            var globalFolder = shellClass.NameSpace(3);
            Shell32.Folder networkFolder = null;
            Shell32.FolderItem networkIconItem = null;
            var items = globalFolder.Items();
            foreach(Shell32.FolderItem fi in items)
            {
                if ("Network Connections" == fi.Name)
                {
                    networkFolder = fi.GetFolder as Shell32.Folder;
                    break;
                }
            }
            if (networkFolder == null)
            {
                return false;
            }

            Shell32.FolderItems connectionItems = networkFolder.Items();
            // The cache is refreshed here so that shell items can be matched to connection
            // properties by name.
            updateConnectionDefinitions();
            foreach (Shell32.FolderItem fi in connectionItems)
            {
                var ndef = getConnectionForName(fi.Name);
                if (ndef != null)
                {
                    // The argument is compared with the connection's device name, not the folder
                    // item's name.
                    if (ndef.props.DeviceName == name)
                    {
                        networkIconItem = fi;
                        break;
                    }
                }
            }
            if (networkIconItem == null)
            {
                return false;
            }

            foreach (Shell32.FolderItemVerb verb in networkIconItem.Verbs())
            {
                if (verb.Name == "&View Available Wireless Networks")
                {
                    verb.DoIt();
                    return true;
                }
            }
            return false;
        }
    }
}
