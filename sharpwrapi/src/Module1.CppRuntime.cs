/*
 * Bindings to the C and C++ runtime libraries, plus two placement helpers. The string and
 * exception members use the ThisCall convention because they are C++ member functions whose first
 * argument is the object. So a self pointer must always come first and must point at storage of
 * the right size. Heap objects come from @new(uint) and go back through delete. The placement
 * overloads neither allocate nor free, so storage passed to them stays owned by the caller.
 */
using System;
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// Copy-constructs self from other in place. String_Destroy must run on self before its storage
	/// is reused or released.
	/// </summary>
	[DllImport("msvcp90.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.basic_string* String_CopyConstruct(std.basic_string* self, std.basic_string* other);

	[DllImport("msvcp90.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void String_Destroy(std.basic_string* self);

	/// <summary>
	/// The returned pointer points into the string's own storage and stays usable only while that
	/// string is alive and unchanged.
	/// </summary>
	[DllImport("msvcp90.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* String_CStr(std.basic_string* self);

	[DllImport("msvcp90.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.length_error* StdError_CopyConstruct(std.length_error* self, std.length_error* other);

	[DllImport("msvcp90.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.basic_string* String_Construct(std.basic_string* self, sbyte* text);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe sbyte* Exception_What(std.exception* self);

	/// <summary>
	/// Cdecl allocation entry. Memory from it goes back through the matching delete below, not
	/// through free.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(uint size);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.exception* Exception_CopyConstruct(std.exception* self, std.exception* other);

	/// <summary>
	/// The tree iterator helpers call this when a container pointer is missing or when two
	/// iterators belong to different containers.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _invalid_parameter_noinfo();

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.exception* Exception_Construct(std.exception* self);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void Exception_Destroy(std.exception* self);

	/// <summary>
	/// message is a pointer to a C-string pointer, not the string itself.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.exception* Exception_ConstructWithMessage(std.exception* self, sbyte** message);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ReleaseObject(void* p);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* p);

	/// <summary>
	/// Placement form: returns _Where unchanged and allocates nothing, so size is ignored.
	/// </summary>
	internal static unsafe void* @new(uint size, void* _Where) {
		return _Where;
	}

	/// <summary>
	/// Paired with the placement form, it frees nothing because that form allocated nothing.
	/// </summary>
	internal static unsafe void delete(void* p, void* place) {
	}

	/// <summary>
	/// Reads the message string stored 12 bytes into the logic_error object and returns its C
	/// string. The same lifetime rule as String_CStr applies.
	/// </summary>
	internal static unsafe sbyte* LogicError_What(std.logic_error* self) {
		return String_CStr((std.basic_string*)((System.IntPtr)self + 12));
	}
}
