/*
 * Declarations for per-adapter queries in two families. LIBWRAPI_ calls identify the adapter by
 * its name string, while WWlanApi_ calls take an open WLAN handle and the interface GUID. Text
 * results are written into a caller buffer whose size is passed alongside it. The one managed
 * helper converts a signal quality into an RSSI value.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int LookupAddress(sbyte* ip, sbyte* addr_buffer, uint addr_size);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_GetSignalQuality(void* handle, _GUID* pInterfaceGuid, uint* pdwSignalQuality);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint LIBWRAPI_GetRSSI(sbyte* name, int* prssi);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_GetSSID(void* handle, _GUID* pInterfaceGuid, sbyte* lpSsid, uint ssid_len);

	/// <summary>
	/// The SSID length is passed by pointer, unlike the size arguments of the buffer-filling calls
	/// below.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint LIBWRAPI_GetSSID(sbyte* name, byte* pssid, uint* pssid_length);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void GetMacAddressXp(sbyte* name, sbyte* buffer, uint size);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void GetGatewayIPAddress(sbyte* name, sbyte* buffer, uint size);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void GetGatewayIPAddressXp(sbyte* name, sbyte* buffer, uint size);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void GetDNSIPAddress(sbyte* name, sbyte* buffer, uint size);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void GetIPAddress(sbyte* name, sbyte* buffer, uint size);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_GetCurrentMacAddress(_GUID* pInterfaceGuid, DOT11_MAC_ADDRESS* pAddress);

	/// <summary>
	/// Halves the quality and subtracts 100 in uint arithmetic. Quality 100 gives 50 - 100, which
	/// wraps to the bit pattern of -50, and quality 0 gives the pattern of -100. A caller gets the
	/// negative value by reinterpreting the result as int.
	/// </summary>
	internal static uint SignalQualityToRssi(uint ulSignalQuality) {
		return (ulSignalQuality >> 1) - 100u;
	}
}
