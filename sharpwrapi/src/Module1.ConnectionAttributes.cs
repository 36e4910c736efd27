/*
 * Declarations for reading the current connection of a WLAN interface: its attributes, its BSSID
 * as text in a buffer of nAdd bytes, or, by adapter name, its BSSID as raw bytes with the length
 * passed by pointer.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// ppWlanConnectionAttributes receives a pointer to a structure filled on the native side, not
	/// a caller buffer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_GetConnectionAttributes(void* handle, _GUID* pInterfaceGuid, _WLAN_CONNECTION_ATTRIBUTES** ppWlanConnectionAttributes);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_GetBSSIDAddress(void* handle, _GUID* pInterfaceGuid, sbyte* lpAddress, uint nAdd);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint LIBWRAPI_GetBSSID(sbyte* name, byte* pmac_address, uint* pmac_address_length);
}
