/*
 * Declarations for naming OIDs, unloading the WLAN API wrapper, and reading version resources from
 * a module file.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* LIBWRAPI_GetOIDName(uint dwOID);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int WWlanApi_FreeWlanAPI();

	/// <summary>
	/// Returns the number of characters written to szLang, or 0 on failure. GetLanguageName calls
	/// it only with a non-null buffer and a positive size.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint VerLanguageNameA(uint wLang, sbyte* szLang, uint nSize);

	/// <summary>
	/// Queries a block filled by GetFileVersionInfoA. lplpBuffer receives a pointer into that
	/// block, so it stays valid only while the block is kept.
	/// </summary>
	[DllImport("version.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int VerQueryValueA(void* pBlock, sbyte* lpSubBlock, void** lplpBuffer, uint* puLen);

	[DllImport("version.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int GetFileVersionInfoA(sbyte* lptstrFilename, uint dwHandle, uint dwLen, void* lpData);

	/// <summary>
	/// Gives the byte size to allocate before GetFileVersionInfoA. A result of 0 means the file has
	/// no version resource or could not be read.
	/// </summary>
	[DllImport("version.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint GetFileVersionInfoSizeA(sbyte* lptstrFilename, uint* lpdwHandle);

	/// <summary>
	/// A null hModule names the current process's executable.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint GetModuleFileNameA(HINSTANCE__* hModule, sbyte* lpFilename, uint nSize);
}
