/*
 * Declarations of native adapter queries keyed by an adapter name given as a null-terminated byte
 * string. Each query writes its answer through the pointer argument and returns a uint. The two
 * ...Name functions instead map a numeric ID back to a text pointer, so a value read by
 * LIBWRAPI_GetMediaInUse or LIBWRAPI_GetPhysicalMedium can be passed to the matching name
 * function. IsSupportedMedium in this class filters on the same kind of physical medium ID.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint LIBWRAPI_GetAuthenticationMode(sbyte* name, uint* pAuthenticationMode);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint LIBWRAPI_GetEncriptionStatus(sbyte* name, uint* pulStatus);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint LIBWRAPI_GetTxAntennaSelected(sbyte* name, uint* pulAntennaIndex);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint LIBWRAPI_GetRxAntennaSelected(sbyte* name, uint* pulAntennaIndex);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint LIBWRAPI_GetNumberOfAntennas(sbyte* name, uint* pulAntennas);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint LIBWRAPI_GetMediaConnectionStatus(sbyte* name, uint* pulMediaConnectionStatus);

	/// <summary>
	/// Takes a media ID of the kind LIBWRAPI_GetMediaInUse writes to pmedia.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* LIBWRAPI_GetMediaInUseName(uint dwMediaID);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint LIBWRAPI_GetMediaInUse(sbyte* name, uint* pmedia);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint LIBWRAPI_GetPhysicalMedium(sbyte* name, uint* pmedium);

	/// <summary>
	/// Takes the value LIBWRAPI_GetPhysicalMedium writes to pmedium, the same kind of ID that
	/// IsSupportedMedium checks.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* LIBWRAPI_GetPhysicalMediumName(uint dwPhysicalMedium);
}
