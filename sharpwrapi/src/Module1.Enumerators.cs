using System;
using Native;
using System.Text;

internal partial class Module1 {

	/// <summary>
	/// An adapter from WLAN API interface info: its GUID and description.
	/// </summary>
	internal static unsafe sharpwrapi.WrapiAdapter CreateAdapter(sharpwrapi.DeviceEnumerator* self, _WLAN_INTERFACE_INFO* interfaceInfo) {
		if (interfaceInfo == null) {
			return null;
		}
		return new sharpwrapi.WrapiAdapter(*(Guid*)&interfaceInfo->InterfaceGuid, new string(interfaceInfo->strInterfaceDescription));
	}

	/// <summary>
	/// An adapter from adapter info; only wireless physical media are taken.
	/// </summary>
	internal static unsafe sharpwrapi.WrapiAdapter CreateAdapter(sharpwrapi.DeviceEnumerator* self, _LIBWRAPI_ADAPTER_INFO* data) {
		if (0 == IsSupportedMedium(self, data, data == null ? 0u : data->physicalMedium)) {
			return null;
		}
		return new sharpwrapi.WrapiAdapter(Guid.Empty, new string(data->description));
	}

	/// <summary>
	/// A network from a WLAN BSS entry; its information elements follow at ulIeOffset. A network
	/// already in the list is skipped.
	/// </summary>
	internal static unsafe int NetworkEnumerator_AddBssEntry(sharpwrapi.NetworkEnumerator* self, _WLAN_BSS_ENTRY* bss_entry) {
		string ssid = new string((sbyte*)bss_entry->ucSSID, 0, (int)Math.Min(bss_entry->uSSIDLength, 32u), Encoding.UTF8);
		sharpwrapi.WrapiNetwork n = new sharpwrapi.WrapiNetwork(ssid, bss_entry->dot11Bssid, bss_entry->lRssi, bss_entry->ulChCenterFrequency, bss_entry->usCapabilityInformation);
		return AddNetwork(self, n, (byte*)bss_entry + bss_entry->ulIeOffset, (int)bss_entry->ulIeSize);
	}

	/// <summary>
	/// A network from an NDIS BSSID record: the fixed fields (timestamp, beacon interval,
	/// capability) open its IEs.
	/// </summary>
	internal static unsafe int NetworkEnumerator_AddNdisBssid(sharpwrapi.NetworkEnumerator* self, _NDIS_WLAN_BSSID_EX* data) {
		string ssid = new string((sbyte*)data->Ssid, 0, (int)Math.Min(data->SsidLength, 32u), Encoding.UTF8);
		ushort capability = *(ushort*)(data->IEs + 10);
		sharpwrapi.WrapiNetwork n = new sharpwrapi.WrapiNetwork(ssid, data->MacAddress, data->Rssi, data->DSConfig, capability);
		return AddNetwork(self, n, data->IEs + 12, (int)data->IELength - 12);
	}

	private static unsafe int AddNetwork(sharpwrapi.NetworkEnumerator* self, sharpwrapi.WrapiNetwork n, byte* ie, int size) {
		if (0 != NetworkExists(self, n.SSID, n.MacAddress)) {
			return 1;
		}
		ReadInformationElements(self, n, ie, size);
		NetworkRoot_Assign(&self->network, n);
		NetworkListRoot_Get(&self->network_list).Add(NetworkEnumerator_GetNetwork(self));
		return 1;
	}

	/// <summary>
	/// Rates (1, 50) give 802.11b or g, HT capabilities and operation (45, 61) 802.11n and the
	/// secondary channel, RSN (48) WPA2 and the WPA vendor element (221, 00-50-F2 type 1) WPA.
	/// Without either, the privacy bit means WEP.
	/// </summary>
	private static unsafe void ReadInformationElements(sharpwrapi.NetworkEnumerator* self, sharpwrapi.WrapiNetwork n, byte* ie, int size) {
		int maxRate = 0;
		string auth = null, cipher = null, wpaAuth = null, wpaCipher = null;
		for (byte* end = ie + size; ie + 2 <= end && ie + 2 + ie[1] <= end; ie += 2 + ie[1]) {
			byte* body = ie + 2;
			int length = ie[1];
			if (ie[0] == 1 || ie[0] == 50) {
				for (int i = 0; i < length; i++) {
					maxRate = Math.Max(maxRate, (body[i] & 0x7f) / 2);
				}
			} else if (ie[0] == 45) {
				n.Has11nInformation = true;
			} else if (ie[0] == 61 && length >= 2) {
				n.Has11nInformation = true;
				n.PrimaryChannel = body[0];
				n.SecondaryChannel = (body[1] & 3) == 1 ? body[0] + 4 : (body[1] & 3) == 3 ? body[0] - 4 : 0;
			} else if (ie[0] == 48 && length >= 8) {
				ReadSuites(self, body + 2, body + length, "WPA2", out auth, out cipher);
			} else if (ie[0] == 221 && length >= 8 && 0 != IsWpaSuiteSelector(self, (sharpwrapi.ieee80211_ie_wpa_suite_selector_s*)body) && body[3] == 1) {
				ReadSuites(self, body + 6, body + length, "WPA", out wpaAuth, out wpaCipher);
			}
		}
		if (auth == null) {
			auth = wpaAuth;
			cipher = wpaCipher;
		}
		if (auth == null) {
			n.DefaultSecutityAlgorithms = (n.Capability & 0x10) != 0 ? "Open,WEP" : "Open";
		} else {
			n.DefaultSecutityAlgorithms = auth + "," + cipher;
		}
		n.NetworkMode = n.Has11nInformation ? "802.11n" : n.Frequency >= 5000000 ? "802.11a" : maxRate > 11 ? "802.11g" : "802.11b";
	}

	/// <summary>
	/// Reads the group cipher, the pairwise ciphers and the key management suites from s; the
	/// first pairwise cipher and key management suite name the network's security.
	/// </summary>
	private static unsafe void ReadSuites(sharpwrapi.NetworkEnumerator* self, byte* s, byte* end, string name, out string auth, out string cipher) {
		auth = name;
		cipher = CipherName(s[3]);
		int pairwise = s + 6 <= end ? *(ushort*)(s + 4) : 0;
		if (pairwise > 0 && s + 10 <= end) {
			cipher = CipherName(s[9]);
		}
		byte* akm = s + 6 + 4 * pairwise;
		if (akm + 6 <= end && *(ushort*)akm > 0 && akm[5] == 2) {
			auth = name + "-PSK";
		}
	}

	private static string CipherName(byte suiteType) {
		switch (suiteType) {
			case 1: case 5: return "WEP";
			case 2: return "TKIP";
			case 4: return "AES";
			default: return "None";
		}
	}

	/// <summary>
	/// Records a supported OID while there is room; returns 1 so enumeration continues.
	/// </summary>
	internal static unsafe int SupportedOIDEnumerator_Add(sharpwrapi.SupportedOIDEnumerator* self, uint SupportedOID) {
		if (self->count < 64) {
			self->oids[self->count++] = SupportedOID;
		}
		return 1;
	}
}
