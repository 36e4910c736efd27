/*
 * Declarations for connecting an interface, disconnecting it, reading its BSSID as raw bytes and
 * checking whether security is enabled. Each takes an open WLAN handle and the interface GUID.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// lpAddress comes with no size argument, so it must be large enough to hold a whole address.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_GetBSSIDAddressRaw(void* handle, _GUID* pInterfaceGuid, byte* lpAddress);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_GetSecurityEnabled(void* handle, _GUID* pInterfaceGuid, int* penabled);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_WlanConnect(void* hWlan, _GUID* pInterfaceGuid, _WLAN_CONNECTION_PARAMETERS* pConnectionParameters, void* pReserved);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_WlanDisconnect(void* hWlan, _GUID* pInterfaceGuid, void* pReserved);
}
