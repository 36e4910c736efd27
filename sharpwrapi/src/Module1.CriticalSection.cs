/*
 * Wraps the kernel32 critical-section calls for a CriticalSection value. Each wrapper reinterprets
 * that value as an _RTL_CRITICAL_SECTION, so it must be at least that large and laid out the same
 * way. The required order is CriticalSection_Init once, then matching CriticalSection_Enter and
 * CriticalSection_Leave pairs, then CriticalSection_Delete once no thread holds it.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

	internal static unsafe CriticalSection* CriticalSection_Init(CriticalSection* self) {
		InitializeCriticalSection((_RTL_CRITICAL_SECTION*)self);
		return self;
	}

	/// <summary>
	/// A thread that already owns the section can enter again without blocking. It must leave once
	/// for each enter before another thread can get in.
	/// </summary>
	internal static unsafe void CriticalSection_Enter(CriticalSection* self) {
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)self);
	}

	internal static unsafe void CriticalSection_Leave(CriticalSection* self) {
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)self);
	}

	internal static unsafe void CriticalSection_Delete(CriticalSection* self) {
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
	}
}
