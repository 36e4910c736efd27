/*
 * Holds one scanned network's displayed fields, built fresh on each poll from a sharpwrapi network
 * by FromNetwork. Charted has two write paths. The property setter raises ChartedChanged, which
 * NetworkItems uses to add or remove chart entries. SetCharted changes the flag without notifying.
 */
using System;
using System.Collections.Generic;
using sharpwrapi;

namespace WifiMonitor
{
    /// <summary>
    /// Receives the item and its Charted value before and after a change.
    /// </summary>
    public delegate void ChartedChangedHandler(NetworkItem item, bool oldValue, bool newValue);

    public class NetworkItem
    {
        String adapterName;
        bool connected;

        /// <summary>
        /// A public delegate field rather than an event. NetworkItems.update attaches its handler
        /// to every item it builds.
        /// </summary>
        public ChartedChangedHandler ChartedChanged;

        bool charted;

        bool locatedNetwork;

        /// <summary>
        /// Fires only on an actual change and after the field is updated, so a handler reading
        /// Charted sees the new value.
        /// </summary>
        public bool Charted
        {
            get
            {
                return charted;
            }
            set
            {
                if (charted != value)
                {
                    bool oldValue = charted;

                    charted = value;

                    if (ChartedChanged != null)
                    {
                        ChartedChanged(this, oldValue, value);
                    }
                }
            }
        }

        public bool LocatedNetwork
        {
            get
            {
                return locatedNetwork;
            }
            set
            {
                locatedNetwork = value;
            }
        }

        public bool Connected
        {
            get
            {
                return connected;
            }
            set
            {
                connected = value;
            }
        }

        public String AdapterName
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

        public String Name
        {
            get
            {
                return ssid + " " + bssid;
            }
        }

        String ssid;
        public String Ssid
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

        String defaultAuth;

        public String DefaultAuth
        {
            get
            {
                return defaultAuth;
            }
            set
            {
                defaultAuth = value;
            }
        }


        String defaultEncryption;

        public String DefaultEncryption
        {
            get
            {
                return defaultEncryption;
            }
            set
            {
                defaultEncryption = value;
            }
        }


        int rssi;

        public int Rssi
        {
            get
            {
                return rssi;
            }
            set
            {
                rssi = value;
            }
        }

        String channel;  

        public String Channel
        {
            get
            {
                return channel;
            }
            set
            {
                channel = value;
            }
        }

        int frequency;

        public int Frequency
        {
            get
            {
                return frequency;
            }
            set
            {
                frequency = value;
            }
        }

        String frequencyS;

        public String FrequencyS
        {
            get
            {
                return frequencyS;
            }
            set
            {
                frequencyS = value;
            }
        }

        String bssid;
        public String Bssid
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

        String vendorBssid;
        public String VendorBssid
        {
            get
            {
                return vendorBssid;
            }
            set
            {
                vendorBssid = value;
            }
        }

        String networkMode;

        public String NetworkMode
        {
            get
            {
                return networkMode;
            }
            set
            {
                networkMode = value;
            }
        }

        String networkType;

        /// <summary>
        /// Silent counterpart to the Charted setter. It changes the flag without raising
        /// ChartedChanged, so no chart entry is added or removed.
        /// </summary>
        internal void SetCharted(bool value)
        {
            charted = value;
        }

        public String NetworkType
        {
            get
            {
                return networkType;
            }
            set
            {
                networkType = value;
            }
        }

        /// <summary>
        /// Copies scan fields and derives the display ones. Connected, LocatedNetwork and Charted
        /// are left for the caller to set.
        /// </summary>
        internal static NetworkItem FromNetwork(IWrapiNetwork network, string adapterName)
        {
                 NetworkItem ni = new NetworkItem();
                        ni.AdapterName = adapterName;
                        ni.Ssid = network.SSID;
                        // An SSID that is empty after trimming is shown as a placeholder.
                        // NetworkItems still counts unique SSIDs from the raw value.
                        if (ni.Ssid.Trim().Length == 0)
                        {
                            ni.Ssid = "<Non-broadcasted>";
                        }
                        ni.Rssi = network.RSSI;
                        // The first comma-separated entry becomes the auth and the second the
                        // encryption. Example: "WPA2,AES" gives WPA2 and AES, while text with no
                        // comma gives that text and "None". Later entries are ignored.
                        String[] secAlgs = network.DefaultSecutityAlgorithms.Split(new Char[] { ',' });
                        if (secAlgs != null && secAlgs.Length > 0)
                        {
                            ni.DefaultAuth = secAlgs[0];
                            ni.DefaultEncryption = (secAlgs.Length > 1) ? secAlgs[1] : "None";
                        }
                        ni.Bssid = network.MacAddress;
                        string dmac = network.DecodedMacAddress;
                        // Keeps only the text before the first ':' of the decoded MAC, for example
                        // "abc:def" becomes "abc". Text without a colon is kept whole, and a
                        // missing value becomes "Unknown".
                        ni.VendorBssid = dmac != null ? dmac : "Unknown";

                        if (dmac != null)
                        {
                            try
                            {
                                int x = dmac.IndexOf(':');
                                if (0 <= x)
                                {
                                    ni.VendorBssid = dmac.Remove(x);
                                }
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        // Integer division by 1000 drops the remainder, so 2437999 becomes 2437.
                        ni.Frequency = (int)(network.Frequency / 1000);
                        // The frequency text and channel come from the NetworkItems helpers, which
                        // use the 11n secondary channel when one is present.
                        ni.FrequencyS = NetworkItems.getNetworkFrequency(network);
                        ni.Channel = NetworkItems.getNetworkChannel(network);
                        ni.NetworkMode = network.NetworkMode;
                        ni.NetworkType = network.NetworkType;
                return ni;


        }
    }
}
