/*
 * Declarations for reading, listing and storing WLAN profiles on an interface. Profile lists and
 * profile XML come back as pointers allocated on the native side, to be handed to
 * WWlanApi_FreeMemory once no longer needed.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// With bOverwrite 0, an existing profile of the same name is kept and the call fails.
	/// pdwReasonCode explains a rejection and can be turned into text by
	/// WWlanApi_WlanReasonCodeToString.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_WlanSetProfile(void* handle, _GUID* pInterfaceGuid, uint dwFlags, char* strProfileXml, char* strAllUserProfileSecurity, int bOverwrite, void* pReserved, uint* pdwReasonCode);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void WWlanApi_FreeMemory(void* p);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_WlanGetProfileList(void* handle, _GUID* pInterfaceGuid, void* param, _WLAN_PROFILE_INFO_LIST** ppProfileList);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_WlanGetProfile(void* handle, _GUID* pInterfaceGuid, char* strProfileName, void* pReserved, char** pstrProfileXml, uint* pdwFlags, uint* pdwGrantedAccess);
}
