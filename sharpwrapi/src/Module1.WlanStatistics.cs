/*
 * Per-interface statistics. WWlanApi_GetInterfaceStatistics hands back a native WLAN_STATISTICS
 * block through lpStatList, and that block goes to WWlanApi_ReleaseInterfaceStatistics once read.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_GetInterfaceStatistics(void* handle, _GUID* pInterfaceGuid, WLAN_STATISTICS** lpStatList);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void WWlanApi_ReleaseInterfaceStatistics(WLAN_STATISTICS* pStatList);
}
