/*
 * Declarations for driver-level WLAN details keyed by interface GUID, plus a transmit power query
 * keyed by adapter name and the kernel32 bounded string copy.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// Writes the version text into lpBuffer, which holds nBuf bytes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_GetDriverVersion(_GUID* pInterfaceGuid, sbyte* lpBuffer, uint nBuf);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_GetDriverCurrentPowerLevel(_GUID* pInterfaceGuid, uint* pdwPowerLevel);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint LIBWRAPI_GetTxPowerLevel(sbyte* name, uint* pulPowerLevel);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint WWlanApi_GetDriverSupportedPowerLevels(_GUID* pInterfaceGuid, _DOT11_SUPPORTED_POWER_LEVELS* pPowerLevels);

	/// <summary>
	/// Copies at most iMaxLength - 1 characters and always null-terminates, so iMaxLength must not
	/// exceed the destination size. For iMaxLength 8, at most 7 characters are copied.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* lstrcpynA(sbyte* lpString1, sbyte* lpString2, int iMaxLength);
}
