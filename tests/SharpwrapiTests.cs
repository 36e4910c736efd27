/*
 * Checks the sharpwrapi wrapper against the sample machine that Machine.Use installs: adapters,
 * networks and their decoded fields, channel and vendor lookups, translation selection, sorting
 * and radar distances, and ping and name lookup. Each machine-dependent test calls Machine.Use
 * before building a Wrapi, so the wrapper reads the machine set up for that test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using sharpwrapi;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Machine.Use replaces process-wide state, and xUnit runs the tests of one collection one
    /// after another rather than in parallel.
    /// </summary>
    [Collection("machine")]
    public class SharpwrapiTests
    {
        /// <summary>
        /// Indexes an adapter's networks by MAC address; if two networks share an address, the
        /// later one replaces the earlier.
        /// </summary>
        static Dictionary<string, IWrapiNetwork> Networks(IWrapiAdapter adapter)
        {
            Dictionary<string, IWrapiNetwork> byBssid = new Dictionary<string, IWrapiNetwork>();
            IWrapiNetworkList list = adapter.GetNetworks();
            for (int i = 0; i < list.NetworkCount; i++)
                byBssid[list.GetAt(i).MacAddress] = list.GetAt(i);
            return byBssid;
        }

        [Fact]
        public void ListsEachAdaptersNetworksAsReadFromTheirElements()
        {
            Machine.Use();
            Wrapi wrapi = new Wrapi();
            Assert.Equal(2, wrapi.GetNumWireless());
            IWrapiAdapter intel = wrapi.GetAdapter(0);
            Assert.Equal("Intel(R) WiFi Link 5300 AGN", intel.Description);
            var n = Networks(intel);
            Assert.Equal(7, n.Count);

            IWrapiNetwork home = n["00:1A:70:01:02:03"];
            Assert.Equal("HomeNet", home.SSID);
            Assert.True(home.Connected);
            Assert.Same(home, intel.ConnectedNetwork);
            Assert.Equal(-60, home.RSSI); // quality 80 through SignalQualityToRssi
            Assert.Equal("WPA2-PSK,AES", home.DefaultSecutityAlgorithms);
            Assert.Equal("802.11g", home.NetworkMode);
            Assert.Equal("Cisco-Linksys:01:02:03", home.DecodedMacAddress);
            // Frequency is divided by 1000 to reach the MHz scale that FrequencyToChannel takes,
            // as in the next test's 2412 to 1.
            Assert.Equal(6, wrapi.FrequencyToChannel((int)(home.Frequency / 1000)));

            Assert.Equal("Open", n["00:14:BF:0A:0B:0C"].DefaultSecutityAlgorithms);
            Assert.Equal("Open,WEP", n["00:09:5B:1C:2D:3E"].DefaultSecutityAlgorithms);
            Assert.Equal("802.11b", n["00:09:5B:1C:2D:3E"].NetworkMode);
            Assert.Equal("WPA-PSK,TKIP", n["00:24:01:4A:5B:6C"].DefaultSecutityAlgorithms);
            IWrapiNetwork fast = n["00:1F:33:7A:8B:9C"];
            Assert.True(fast.Has11nInformation);
            Assert.Equal("802.11n", fast.NetworkMode);
            Assert.Equal(36, fast.PrimaryChannel);
            Assert.Equal(40, fast.SecondaryChannel);
            // With 11n information, FrequencyS lists the primary and secondary channels'
            // frequencies, joined by a comma and space.
            Assert.Equal("5180, 5200", fast.FrequencyS);
            Assert.Equal("", n["00:1B:11:2B:3C:4D"].SSID);
            // An address with no vendor match yields a null DecodedMacAddress, while VendorDecode
            // below copies it unchanged.
            Assert.Null(n["02:AB:CD:EF:01:02"].DecodedMacAddress);
            Assert.False(n["02:AB:CD:EF:01:02"].Connected);

            IWrapiAdapter netgear = wrapi.GetAdapter(1);
            Assert.Null(netgear.ConnectedNetwork);
            Assert.Equal("Ad Hoc", Networks(netgear)["02:11:22:33:44:55"].NetworkType);
            Assert.Equal("Infrastructure", home.NetworkType);
        }

        [Fact]
        public void ChannelsFollowTheBandsAndUnknownVendorsKeepTheAddress()
        {
            Machine.Use();
            Wrapi wrapi = new Wrapi();
            // 2400 lies outside every band and maps to 0; 2484 still maps to 14.
            Assert.Equal(new[] { 1, 13, 14, 36, 149, 0 }, new[] { 2412, 2472, 2484, 5180, 5745, 2400 }.Select(wrapi.FrequencyToChannel));
            StringBuilder known = new StringBuilder(), unknown = new StringBuilder(), firstByteSet = new StringBuilder();
            // A known prefix is replaced by the vendor name and only the last three bytes are
            // kept.
            Wrapi.VendorDecode("00:21:6A:11:22:33", known);
            Wrapi.VendorDecode("02:AB:CD:EF:01:02", unknown);
            Wrapi.VendorDecode("08:01:6A:11:22:33", firstByteSet); // not Intel's 00:21:6A
            Assert.Equal("Intel:11:22:33", known.ToString());
            Assert.Equal("02:AB:CD:EF:01:02", unknown.ToString());
            Assert.Equal("08:01:6A:11:22:33", firstByteSet.ToString());
        }

        [Fact]
        public unsafe void FileVersionInfoSelectsOnlyTheTranslationsItHolds()
        {
            // The struct's fields are set by writing ints straight into its raw data buffer at
            // fixed offsets.
            Native.CFileVersionInfo info = new Native.CFileVersionInfo();
            *(int*)(info.data + 72) = 1; // loaded
            *(int*)(info.data + 68) = 2; // two translations
            Assert.Equal(1, Module1.SetCurrentTranslation(&info, 1));
            // With a count of two, index 1 is accepted but 2 is rejected, and the current
            // translation stays at 1.
            Assert.Equal(0, Module1.SetCurrentTranslation(&info, 2));
            Assert.Equal(1u, Module1.GetCurrentTranslation(&info));
        }

        [Fact]
        public void SortingAndRadarDistancesFollowTheSignal()
        {
            // Raising CoffeeShop from -72 to -40 dBm puts one network above the -50 dBm floor.
            Machine.Use(System.IO.File.ReadAllText(Machine.Sample).Replace("CoffeeShop | 00:14:BF:0A:0B:0C | -72", "CoffeeShop | 00:14:BF:0A:0B:0C | -40"));
            WrapiAdapter adapter = (WrapiAdapter)new Wrapi().GetAdapter(0);
            IWrapiNetworkList list = adapter.GetNetworks();
            // false sorts weakest first and true strongest first.
            list.SortBy("RSSI", false);
            Assert.Equal(-90, list.GetAt(0).RSSI);
            list.SortBy("RSSI", true);
            Assert.Equal(-40, list.GetAt(0).RSSI);

            // The indexes below assume the strongest network is first and the weakest, at -90 dBm,
            // is last.
            Module1.ComputeNetworkDistances(adapter, 70, list.NetworkCount);
            Assert.Equal(12f, adapter.networks[0].distance, 3); // stronger than -50 dBm: held at the floor
            Assert.Equal(58.4f, adapter.networks[list.NetworkCount - 1].distance, 3);
        }

        [Fact]
        public void PingAndLookupReportWhatAnswers()
        {
            List<string> log = new List<string>();
            // Each call writes one line through the callback whether the ping succeeds or fails,
            // giving two log lines.
            Assert.True(Wrapi.CanPing("127.0.0.1", log.Add, 3000));
            Assert.False(Wrapi.CanPing("no-such-host.invalid", log.Add, 3000));
            Assert.Equal(2, log.Count);
            Assert.StartsWith("Ping 127.0.0.1: Success", log[0]);
            Assert.Equal("127.0.0.1", Wrapi.LookupAddress("localhost"));
            // A failed lookup returns an empty string instead of throwing.
            Assert.Equal("", Wrapi.LookupAddress("no-such-host.invalid"));
        }
    }
}
