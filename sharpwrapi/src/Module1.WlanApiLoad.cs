/*
 * Declarations for checking whether the WLAN API is present and for loading it.
 * WWlanApi_FreeWlanAPI is the counterpart of the load.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int WWlanApi_LoadWlanAPI();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int WWlanApi_IsWlanApiInstalled();
}
