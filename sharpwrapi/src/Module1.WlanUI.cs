/*
 * Declarations for the WLAN UI library. WlanUI_Load comes before WlanUI_EditProfile, which opens
 * the profile editor on wlStartPage with hWnd as owner. A reason-code call writes at most
 * dwBufferSize characters of text into pStringBuffer.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WlanUI_EditProfile(uint dwClientVersion, char* wstrProfileName, _GUID* pInterfaceGuid, HWND__* hWnd, _WL_DISPLAY_PAGES wlStartPage, void* pReserved, uint* pdwGrantedAccess);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int WlanUI_Load();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_WlanReasonCodeToString(uint dwReasonCode, uint dwBufferSize, char* pStringBuffer, void* pReserved);
}
