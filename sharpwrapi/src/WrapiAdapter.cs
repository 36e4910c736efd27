/*
 * Wraps one wireless adapter, identified by its GUID, with the networks of its last scan and the
 * network it is connected to. Scan builds a fresh WrapiNetworkList. It hands that list to a
 * NetworkEnumerator and passes each entry of the adapter's BSS list to
 * Module1.EnumBssEntryCallback. It then matches the current connection's BSSID against the list
 * and swaps the result into networks, so GetNetworks keeps returning the previous list until a
 * scan finishes. The driver and address strings are fetched anew on every property read rather
 * than stored. WrapiNetworkList keeps networks in the order they were added until SortBy reorders
 * them by RSSI.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Native;
using WlanApi;

namespace sharpwrapi
{
	public interface IWrapiAdapter
	{
		string Description { get; }
		string DriverVersion { get; }
		string DNSAddress { get; }
		string GatewayAddress { get; }
		IWrapiNetwork ConnectedNetwork { get; }
		IWrapiNetworkList GetNetworks();
		void Disconnect();
		void ProfileConnect(IntPtr hWnd, string profileXml, string profileName);
	}

	/// <summary>
	/// One wireless adapter: its addresses as the driver reports them and the networks of its
	/// last scan.
	/// </summary>
	public class WrapiAdapter : IWrapiAdapter
	{
		/// <summary>
		/// Passed by ref to every Wlan call, so each query and command targets this adapter.
		/// </summary>
		Guid guid;
		string description;
		/// <summary>
		/// Starts as an empty list, so GetNetworks before any scan returns an empty list rather
		/// than null; Scan replaces the whole object instead of changing it.
		/// </summary>
		internal WrapiNetworkList networks = new WrapiNetworkList();
		/// <summary>
		/// Set only by Scan; null when there is no current connection or no scanned entry has the
		/// connection's BSSID.
		/// </summary>
		WrapiNetwork connectedNetwork;
		AdapterState state;

		internal WrapiAdapter(Guid guid, string description)
		{
			this.guid = guid;
			this.description = description;
		}

		public string Description { get { return description; } }
		/// <summary>
		/// Each address property calls Wlan.QueryAdapter with this GUID and a key on every read, so
		/// repeated reads can return different values and nothing is cached.
		/// </summary>
		public string DriverVersion { get { return Wlan.QueryAdapter(guid, "driver"); } }
		public string MacAddress { get { return Wlan.QueryAdapter(guid, "mac"); } }
		public string IPAddress { get { return Wlan.QueryAdapter(guid, "ip"); } }
		public string GatewayAddress { get { return Wlan.QueryAdapter(guid, "gateway"); } }
		public string DNSAddress { get { return Wlan.QueryAdapter(guid, "dns"); } }

		/// <summary>BSSID of the connected network, or null.</summary>
		public string BSSID
		{
			get { return connectedNetwork == null ? null : connectedNetwork.MacAddress; }
		}

		public IWrapiNetwork ConnectedNetwork
		{
			get { return connectedNetwork; }
		}

		/// <summary>The locate state the radar colours this adapter's networks by.</summary>
		public AdapterState State
		{
			get { return state; }
			set { state = value; }
		}

		/// <summary>
		/// A caller holding the returned list keeps the old object after the next Scan, because
		/// Scan assigns a new list to the field.
		/// </summary>
		public IWrapiNetworkList GetNetworks()
		{
			return networks;
		}

		/// <summary>
		/// Reads the BSS list through the network enumerator, then marks the network of the current
		/// connection; its signal is the connection's signal quality in dBm.
		/// </summary>
		internal unsafe void Scan()
		{
			// If the BSS list call below fails, this list stays empty and still replaces networks
			// at the end, so a failed scan clears the visible networks.
			WrapiNetworkList list = new WrapiNetworkList();
			NetworkEnumerator enumerator = new NetworkEnumerator();
			// The native roots are constructed and the list assigned before any entry is passed to
			// the callback; each Construct is matched by a Destroy after the loop.
			Module1.NetworkListRoot_Construct(&enumerator.network_list);
			Module1.NetworkListRoot_Assign(&enumerator.network_list, list);
			Module1.NetworkRoot_Construct(&enumerator.network);
			IntPtr bssList;
			// A null SSID asks for the BSS entries of every network the adapter sees.
			if (Wlan.WlanGetNetworkBssList(Wrapi.wlanHandle, ref guid, IntPtr.Zero, 1, false, IntPtr.Zero, out bssList) == Wlan.ERROR_SUCCESS) {
				// The returned block is a WLAN_BSS_LIST: total size at offset 0, entry count at
				// offset 4, entries from offset 8. Entry i therefore starts at bssList + 8 + i ×
				// sizeof(_WLAN_BSS_ENTRY).
				int count = Marshal.ReadInt32(bssList + 4);
				for (int i = 0; i < count; i++) {
					Module1.EnumBssEntryCallback((_WLAN_BSS_ENTRY*)(bssList + 8 + i * sizeof(_WLAN_BSS_ENTRY)), &enumerator);
				}
				// Freed only after every entry has been processed; pointers into the block are
				// invalid afterwards, which is why WrapiNetwork copies the BSSID bytes instead of
				// keeping the pointer.
				Wlan.WlanFreeMemory(bssList);
			}
			Module1.NetworkRoot_Destroy(&enumerator.network);
			Module1.NetworkListRoot_Destroy(&enumerator.network_list);

			// Cleared before the query so that a failed query, or a BSSID with no matching entry,
			// leaves no stale connected network.
			connectedNetwork = null;
			int size, valueType;
			IntPtr data;
			if (Wlan.WlanQueryInterface(Wrapi.wlanHandle, ref guid, Wlan.wlan_intf_opcode_current_connection, IntPtr.Zero, out size, out data, out valueType) == Wlan.ERROR_SUCCESS) {
				_WLAN_CONNECTION_ATTRIBUTES* attributes = (_WLAN_CONNECTION_ATTRIBUTES*)data;
				// Formatted by the same FormatMac as each network's MacAddress, so plain string
				// equality finds the entry.
				string bssid = WrapiNetwork.FormatMac(attributes->dot11Bssid);
				// The loop does not stop at a match: if two entries share the BSSID, both are
				// marked connected and the last one becomes connectedNetwork.
				for (int i = 0; i < list.NetworkCount; i++) {
					if (list[i].MacAddress == bssid) {
						connectedNetwork = list[i];
						connectedNetwork.Connected = true;
						// Replaces the RSSI the BSS entry reported with a value converted from the
						// connection's signal quality.
						connectedNetwork.RSSI = (int)Module1.SignalQualityToRssi(attributes->wlanSignalQuality);
					}
				}
				Wlan.WlanFreeMemory(data);
			}
			// Assigned last, so networks and connectedNetwork change together once the scan is
			// complete.
			networks = list;
		}

		public void Disconnect()
		{
			Wlan.WlanDisconnect(Wrapi.wlanHandle, ref guid, IntPtr.Zero);
		}

		/// <summary>
		/// Stores the profile (overwriting one of the same name) and connects with it.
		/// </summary>
		public void ProfileConnect(IntPtr hWnd, string profileXml, string profileName)
		{
			uint reason;
			// Flags 0 stores an all-user profile, and the overwrite argument true replaces a
			// stored profile of the same name. WlanConnect runs only if the store succeeded, so
			// result holds the code of whichever call failed first.
			uint result = Wlan.WlanSetProfile(Wrapi.wlanHandle, ref guid, 0, profileXml, null, true, IntPtr.Zero, out reason);
			if (result == Wlan.ERROR_SUCCESS) {
				result = Wlan.WlanConnect(Wrapi.wlanHandle, ref guid, profileName, IntPtr.Zero);
			}
			if (result != Wlan.ERROR_SUCCESS) {
				// The message carries the numeric error code returned by the failing call.
				throw new InvalidOperationException("Connection to " + profileName + " failed with error " + result);
			}
		}
	}

	public interface IWrapiNetworkList
	{
		int NetworkCount { get; }
		IWrapiNetwork GetAt(int index);
		void SortBy(string field, bool descending);
	}

	public class WrapiNetworkList : IWrapiNetworkList
	{
		List<WrapiNetwork> items = new List<WrapiNetwork>();

		public int NetworkCount
		{
			get { return items.Count; }
		}

		public IWrapiNetwork GetAt(int index)
		{
			// Throws ArgumentOutOfRangeException for an index outside 0 to NetworkCount − 1.
			return items[index];
		}

		internal WrapiNetwork this[int index]
		{
			get { return items[index]; }
		}

		public void Add(WrapiNetwork network)
		{
			items.Add(network);
		}

		/// <summary>"RSSI" sorts strongest first when descending, weakest first otherwise.</summary>
		public void SortBy(string field, bool descending)
		{
			// Any other field name leaves the order unchanged. Ascending order is made by
			// reversing the descending sort, so equal RSSIs also swap places.
			if (field == "RSSI") {
				items.Sort(Module1.CompareByRssi);
				if (!descending) {
					items.Reverse();
				}
			}
		}
	}

	public interface IWrapiNetwork
	{
		string SSID { get; }
		int RSSI { get; }
		string MacAddress { get; }
		string DecodedMacAddress { get; }
		string DefaultSecutityAlgorithms { get; }
		uint Frequency { get; }
		string FrequencyS { get; }
		bool Has11nInformation { get; }
		int PrimaryChannel { get; }
		int SecondaryChannel { get; }
		string NetworkMode { get; }
		string NetworkType { get; }
		bool Connected { get; }
	}

	/// <summary>
	/// One network as an adapter sees it; security, mode and 802.11n channels come from its
	/// information elements (Module1.ReadInformationElements).
	/// </summary>
	public class WrapiNetwork : IWrapiNetwork
	{
		byte[] bssid;
		internal ushort Capability;
		/// <summary>Radar distance from the centre, set by Module1.ComputeNetworkDistances.</summary>
		public float distance;

		internal unsafe WrapiNetwork(string ssid, byte* bssid, int rssi, uint frequencyKHz, ushort capability)
		{
			// Copies the six bytes so the network keeps its BSSID after the native BSS list it was
			// read from is freed.
			this.bssid = new byte[6];
			Marshal.Copy((IntPtr)bssid, this.bssid, 0, 6);
			SSID = ssid;
			MacAddress = FormatMac(bssid);
			RSSI = rssi;
			Frequency = frequencyKHz;
			Capability = capability;
			// Bit 0x0002 of the 802.11 capability field is the IBSS bit, so 0x0001 gives
			// "Infrastructure" and 0x0002 gives "Ad Hoc".
			NetworkType = (capability & 2) != 0 ? "Ad Hoc" : "Infrastructure";
		}

		internal static unsafe string FormatMac(byte* mac)
		{
			// Two uppercase hex digits per byte, colon-separated: bytes 0, 26, 43, 60, 77, 94 give
			// "00:1A:2B:3C:4D:5E".
			return string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", mac[0], mac[1], mac[2], mac[3], mac[4], mac[5]);
		}

		public string SSID { get; private set; }
		public int RSSI { get; internal set; }
		public string MacAddress { get; private set; }
		public uint Frequency { get; private set; }
		public string DefaultSecutityAlgorithms { get; internal set; }
		public bool Has11nInformation { get; internal set; }
		public int PrimaryChannel { get; internal set; }
		public int SecondaryChannel { get; internal set; }
		public string NetworkMode { get; internal set; }
		public string NetworkType { get; private set; }
		public bool Connected { get; internal set; }

		public string DecodedMacAddress
		{
			get { return Wrapi.DecodeMac(bssid); }
		}

		/// <summary>MHz of the primary and the secondary channel, "5180, 5200", for 40 MHz networks.</summary>
		public string FrequencyS
		{
			get
			{
				// Frequency is in kHz, and integer division gives MHz: 5180000 gives 5180. With
				// PrimaryChannel 36 and SecondaryChannel 40 the result is 5180 + 5 × 4 = 5200, so
				// "5180, 5200". With the secondary channel below the primary, the offset is
				// negative. SecondaryChannel 0 means there is no secondary channel.
				int primary = (int)(Frequency / 1000);
				if (SecondaryChannel == 0) {
					return primary.ToString();
				}
				return string.Format("{0}, {1}", primary, primary + 5 * (SecondaryChannel - PrimaryChannel));
			}
		}
	}
}
