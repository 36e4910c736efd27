/*
 * Callbacks and helpers used while collecting networks. The NDIS and WLAN BSS callbacks forward
 * each record, with the enumerator taken from param, and NetworkExists checks the enumerator's
 * managed list for a duplicate.
 */
using System;
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	internal static unsafe sharpwrapi.WrapiNetwork NetworkEnumerator_GetNetwork(sharpwrapi.NetworkEnumerator* self) {
		return NetworkRoot_Get(&self->network);
	}

	internal static unsafe int EnumNdisBssidCallback(_NDIS_WLAN_BSSID_EX* data, void* param) {
		return NetworkEnumerator_AddNdisBssid((sharpwrapi.NetworkEnumerator*)param, data);
	}

	internal static unsafe int EnumBssEntryCallback(_WLAN_BSS_ENTRY* bss_entry, void* param) {
		return NetworkEnumerator_AddBssEntry((sharpwrapi.NetworkEnumerator*)param, bss_entry);
	}

	/// <summary>
	/// Linear scan in which a network matches when both SSID and MAC equal the arguments, or when
	/// ssid is empty and only the MAC matches. With count 0 the result is 0. String.CompareTo is
	/// culture-sensitive and is called on both arguments, so both must be non-null.
	/// </summary>
	internal static unsafe int NetworkExists(sharpwrapi.NetworkEnumerator* self, string ssid, string mac) {
		int i;
		sharpwrapi.IWrapiNetwork n;
		int count;
		sharpwrapi.WrapiNetworkList network_list;

		network_list = NetworkListRoot_Get(&self->network_list);

		count = network_list.NetworkCount;

		i = 0;
		if (i < count) {
			while (true) {
				n = network_list.GetAt(i);

				if (0 == ssid.CompareTo(n.SSID) && 0 == mac.CompareTo(n.MacAddress) || 0 == ssid.Length
							&& 0 == mac.CompareTo(n.MacAddress)) {
					return 1;
				}
				i++;
				if (i >= count) {
					break;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Compares the first three bytes of the selector with 0, 80 and 242. The self argument is not
	/// read.
	/// </summary>
	internal static unsafe int IsWpaSuiteSelector(sharpwrapi.NetworkEnumerator* self, sharpwrapi.ieee80211_ie_wpa_suite_selector_s* pwpa_gcs) {
		if (0 == *((byte*)pwpa_gcs) && 80 == *((byte*)pwpa_gcs + 1) 
			&& 242 == *((byte*)pwpa_gcs + 2)) {
			return 1;
		} else {
			return 0;
		}
	}

	/// <summary>
	/// Negative when first has the larger RSSI, so sorting with this puts stronger signals first.
	/// For -40 against -70 it gives -30.
	/// </summary>
	internal static int CompareByRssi(sharpwrapi.WrapiNetwork first, sharpwrapi.WrapiNetwork second) {
		return second.RSSI - first.RSSI;
	}
}
