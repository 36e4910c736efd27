/*
 * Managed entry points over a C runtime wide-string search and the ANSI environment-variable read.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// Bound to the C runtime's wide-string search by library name.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe char* CrtWcsstr(char* _Str, char* _SubStr);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe uint GetEnvironmentVariableA(sbyte* lpName, sbyte* lpBuffer, uint nSize);

	/// <summary>
	/// Returns a pointer into _Str at the first occurrence of _SubStr, or null when it is absent.
	/// </summary>
	internal static unsafe char* wcsstr(char* _Str, char* _SubStr) {
		return CrtWcsstr(_Str, _SubStr);
	}

	/// <summary>
	/// Returns the number of characters copied, without the terminator. When nSize is too small it
	/// returns the size needed, including the terminator, and 0 means the variable is not set.
	/// </summary>
	internal static unsafe uint GetEnvironmentVariable(sbyte* lpName, sbyte* lpBuffer, uint nSize) {
		return GetEnvironmentVariableA(lpName, lpBuffer, nSize);
	}
}
