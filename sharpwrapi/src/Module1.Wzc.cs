/*
 * Declarations for the WZC library: a presence check, loading and interface settings, plus a
 * switch that chooses whether SetupApi is used to detect adapters.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// A nonzero argument turns SetupApi detection on, and zero turns it off.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void LIBWRAPI_UseSetupApi(int use_setupapi_for_detection);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WZCAPI_WZCSetInterface(char* pSrvAddr, uint dwInFlags, INTF_ENTRY* pIntf, uint* pdwOutFlags);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int WZCAPI_Load();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int WZCAPI_IsInstalled();
}
