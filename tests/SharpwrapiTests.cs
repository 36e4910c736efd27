using System;
using System.Collections.Generic;
using System.Text;
using sharpwrapi;
using Xunit;

namespace Tests
{
    [Collection("machine")]
    public class SharpwrapiTests
    {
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
            Assert.Equal("5180, 5200", fast.FrequencyS);
            Assert.Equal("", n["00:1B:11:2B:3C:4D"].SSID);
            Assert.Null(n["02:AB:CD:EF:01:02"].DecodedMacAddress);
            Assert.False(n["02:AB:CD:EF:01:02"].Connected);

            IWrapiAdapter netgear = wrapi.GetAdapter(1);
            Assert.Null(netgear.ConnectedNetwork);
            Assert.Equal("Ad Hoc", Networks(netgear)["02:11:22:33:44:55"].NetworkType);
            Assert.Equal("Infrastructure", home.NetworkType);
        }
    }
}
