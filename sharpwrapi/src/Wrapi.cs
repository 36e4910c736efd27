using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using Native;
using WlanApi;

namespace sharpwrapi
{
	public delegate void LogHandler(string line);

	/// <summary>
	/// The library's entry object: the wireless adapters found through the WLAN API, refreshed on
	/// demand, and the helpers the program uses (vendor names, channels, ping, host lookup, logging).
	/// </summary>
	public class Wrapi : IDisposable
	{
		internal static IntPtr wlanHandle;
		static Dictionary<int, string> vendors;
		WrapiAdapterList adapterList = new WrapiAdapterList();
		bool usingXP = true;

		public Wrapi()
		{
			uint version;
			if (Wlan.WlanOpenHandle(2, IntPtr.Zero, out version, out wlanHandle) == Wlan.ERROR_SUCCESS) {
				usingXP = false;
			}
			Refresh();
		}

		public WrapiAdapterList AdapterList
		{
			get { return adapterList; }
		}

		public int GetNumWireless()
		{
			return adapterList.AdapterCount;
		}

		public IWrapiAdapter GetAdapter(int index)
		{
			return adapterList.GetAt(index);
		}

		public bool UsingXP()
		{
			return usingXP;
		}

		/// <summary>
		/// Enumerates the adapters again (an adapter may have been enabled or disabled) and scans
		/// each one's networks.
		/// </summary>
		public unsafe void Refresh()
		{
			WrapiAdapterList list = new WrapiAdapterList();
			DeviceEnumerator enumerator = new DeviceEnumerator();
			Module1.AdapterListRoot_Construct(&enumerator.adapter_list);
			Module1.AdapterListRoot_Assign(&enumerator.adapter_list, list);
			IntPtr interfaces;
			if (!usingXP && Wlan.WlanEnumInterfaces(wlanHandle, IntPtr.Zero, out interfaces) == Wlan.ERROR_SUCCESS) {
				int count = Marshal.ReadInt32(interfaces);
				for (int i = 0; i < count; i++) {
					Module1.EnumWlanApiCallback((uint)i, (_WLAN_INTERFACE_INFO*)(interfaces + 8 + i * sizeof(_WLAN_INTERFACE_INFO)), &enumerator);
				}
				Wlan.WlanFreeMemory(interfaces);
			}
			Module1.AdapterListRoot_Destroy(&enumerator.adapter_list);
			for (int i = 0; i < list.AdapterCount; i++) {
				((WrapiAdapter)list.GetAt(i)).Scan();
			}
			adapterList = list;
		}

		/// <summary>
		/// 2.4 GHz channels 1-13 lie 5 MHz apart from 2412 MHz, channel 14 is 2484 MHz, and 5 GHz
		/// channels are (f - 5000) / 5; any other frequency gives 0.
		/// </summary>
		public int FrequencyToChannel(int frequencyMHz)
		{
			if (frequencyMHz == 2484) {
				return 14;
			}
			if (frequencyMHz >= 2412 && frequencyMHz <= 2472) {
				return (frequencyMHz - 2407) / 5;
			}
			if (frequencyMHz >= 5000 && frequencyMHz <= 5900) {
				return (frequencyMHz - 5000) / 5;
			}
			return 0;
		}

		/// <summary>
		/// Vendor name and the last three bytes ("Intel:11:22:33") when the vendor table knows the
		/// address's OUI, otherwise null.
		/// </summary>
		internal static unsafe string DecodeMac(byte[] mac)
		{
			if (vendors == null) {
				Dictionary<int, string> table = new Dictionary<int, string>();
				string file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Wrapi).Assembly.CodeBase).LocalPath), "oui.txt");
				foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0]) {
					if (line.Length > 7 && !line.StartsWith("#")) {
						fixed (byte* oui = ParseMac(line.Substring(0, 6))) {
							int key = Module1.OuiFromMac(oui);
							if (!table.ContainsKey(key)) {
								table[key] = line.Substring(7).Trim();
							}
						}
					}
				}
				vendors = table;
			}
			string vendor;
			fixed (byte* oui = mac) {
				if (mac.Length < 6 || !vendors.TryGetValue(Module1.OuiFromMac(oui), out vendor)) {
					return null;
				}
			}
			return string.Format("{0}:{1:X2}:{2:X2}:{3:X2}", vendor, mac[3], mac[4], mac[5]);
		}

		internal static byte[] ParseMac(string mac)
		{
			string hex = mac.Replace(":", "").Replace("-", "");
			byte[] bytes = new byte[hex.Length / 2];
			for (int i = 0; i < bytes.Length; i++) {
				bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
			}
			return bytes;
		}

		/// <summary>
		/// Appends the decoded form of the address, or the address itself for an unknown vendor.
		/// </summary>
		public static void VendorDecode(string macAddress, StringBuilder result)
		{
			string decoded = null;
			try {
				decoded = DecodeMac(ParseMac(macAddress ?? ""));
			} catch (FormatException) {
			}
			result.Append(decoded ?? macAddress);
		}

		/// <summary>
		/// One ICMP echo; the outcome goes to logHandler as one line.
		/// </summary>
		public static unsafe bool CanPing(string address, LogHandler logHandler, int timeoutMs)
		{
			bool reachable = false;
			string line;
			try {
				using (Ping ping = new Ping()) {
					PingReply reply = ping.Send(address, timeoutMs);
					reachable = reply.Status == IPStatus.Success;
					line = string.Format("Ping {0}: {1} {2} ms", address, reply.Status, reply.RoundtripTime);
				}
			} catch (Exception e) {
				line = string.Format("Ping {0}: {1}", address, e.GetBaseException().Message);
			}
			log_handler_param param;
			Module1.LogHandlerParam_Construct(&param, logHandler);
			IntPtr text = Marshal.StringToHGlobalAnsi(line);
			Module1.LogHandlerCallback(&param, (sbyte*)text);
			Marshal.FreeHGlobal(text);
			Module1.LogHandlerParam_Destroy(&param);
			return reachable;
		}

		/// <summary>
		/// The host's first IPv4 address, or an empty string when the lookup fails.
		/// </summary>
		public static string LookupAddress(string host)
		{
			try {
				foreach (IPAddress address in Dns.GetHostAddresses(host)) {
					if (address.AddressFamily == AddressFamily.InterNetwork) {
						return address.ToString();
					}
				}
			} catch (SocketException) {
			}
			return string.Empty;
		}

		public static uint GetTickCount()
		{
			return (uint)Environment.TickCount;
		}

		public static void LogLine(string line)
		{
			Trace.Write(line);
		}

		public static void OutputDebugLine(string line)
		{
			Trace.WriteLine(line);
		}

		public void Dispose()
		{
			Wlan.WlanCloseHandle(wlanHandle, IntPtr.Zero);
			adapterList = new WrapiAdapterList();
		}
	}

	public class WrapiAdapterList
	{
		List<IWrapiAdapter> adapters = new List<IWrapiAdapter>();

		public int AdapterCount
		{
			get { return adapters.Count; }
		}

		public IWrapiAdapter GetAt(int index)
		{
			return adapters[index];
		}

		public void Add(WrapiAdapter adapter)
		{
			adapters.Add(adapter);
		}
	}
}
