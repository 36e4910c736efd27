using System;

namespace sharpwrapi
{
	/// <summary>
	/// Locate mode of an adapter: the network being located (SSID and BSSID) and whether a tone
	/// sounds on each poll that still sees it. The radar colours the located network by it.
	/// </summary>
	public class AdapterState
	{
		string locateSsid;
		string locateBssid;
		bool tone;

		public bool IsLocateMode()
		{
			return locateBssid != null;
		}

		public void SetLocateMode(WrapiAdapter adapter, string ssid, string bssid, bool enableTone)
		{
			locateSsid = ssid;
			locateBssid = bssid;
			tone = enableTone;
			updateAdapter(adapter);
		}

		public void ExitLocateMode()
		{
			locateSsid = null;
			locateBssid = null;
			tone = false;
		}

		internal bool IsLocated(IWrapiNetwork network)
		{
			return IsLocateMode() && network.MacAddress == locateBssid;
		}

		/// <summary>
		/// Called on each poll: with the tone on, beeps once when the adapter still sees the
		/// located network.
		/// </summary>
		public void updateAdapter(WrapiAdapter adapter)
		{
			IWrapiNetworkList networks = adapter.GetNetworks();
			for (int i = 0; i < networks.NetworkCount; i++) {
				if (tone && IsLocated(networks.GetAt(i))) {
					Console.Beep();
				}
			}
		}
	}
}
