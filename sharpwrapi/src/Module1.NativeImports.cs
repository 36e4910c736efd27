/*
 * Platform imports for SVG rendering through librsvg and cairo onto a Windows device context, plus
 * kernel32, ole32, user32 and C runtime helpers. The libraries expect rsvg_init before any handle
 * is made and rsvg_term after the last one is closed. A surface comes from
 * cairo_win32_surface_create and a context from cairo_create on that surface, and both are
 * released with their destroy calls. Objects made by one library go back through that same
 * library, such as cairo_pattern_destroy for patterns and free for malloc blocks.
 */
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// Fills dimension_data with the SVG's intrinsic width and height in pixels, from which a
	/// cairo_scale factor can be derived. A 200-pixel-wide image drawn into 100 pixels needs sx
	/// 0.5.
	/// </summary>
	[DllImport("librsvg-2-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void rsvg_handle_get_dimensions(_RsvgHandle* handle, _RsvgDimensionData* dimension_data);

	/// <summary>
	/// Returns null on failure and may then set *error to a GError that the caller owns. error may
	/// be null when no details are wanted.
	/// </summary>
	[DllImport("librsvg-2-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe _RsvgHandle* rsvg_handle_new_from_file(sbyte* file_name, _GError** error);

	/// <summary>
	/// Draws the current path with the width and cap set beforehand, then clears the path, so width
	/// and cap must be set before this call.
	/// </summary>
	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_stroke(_cairo* cr);

	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_set_line_width(_cairo* cr, double width);

	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_pattern_destroy(_cairo_pattern* pattern);

	/// <summary>
	/// Fills the current path with the current source and clears the path, like cairo_stroke.
	/// </summary>
	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_fill(_cairo* cr);

	/// <summary>
	/// The context takes its own reference to the pattern, so the pattern can be destroyed with
	/// cairo_pattern_destroy right after this call.
	/// </summary>
	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_set_source(_cairo* cr, _cairo_pattern* source);

	/// <summary>
	/// offset runs from 0 at the start of the gradient line to 1 at its end. The colour components
	/// and alpha range from 0 to 1.
	/// </summary>
	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_pattern_add_color_stop_rgba(_cairo_pattern* pattern, double offset, double red, double green, double blue, double alpha);

	/// <summary>
	/// Creates a linear gradient along the line from (x0, y0) to (x1, y1). It has no colour until
	/// stops are added.
	/// </summary>
	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe _cairo_pattern* cairo_pattern_create_linear(double x0, double y0, double x1, double y1);

	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_line_to(_cairo* cr, double x, double y);

	/// <summary>
	/// Starts a new sub-path at (x, y). cairo_line_to then adds straight segments from the current
	/// point.
	/// </summary>
	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_move_to(_cairo* cr, double x, double y);

	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_set_line_cap(_cairo* cr, _cairo_line_cap line_cap);

	/// <summary>
	/// Drops one reference. The surface goes away only once the context drawing into it has also
	/// been released with cairo_destroy.
	/// </summary>
	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_surface_destroy(_cairo_surface* surface);

	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_destroy(_cairo* cr);

	/// <summary>
	/// Returns nonzero on success and draws through whatever transform the context has at that
	/// moment.
	/// </summary>
	[DllImport("librsvg-2-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int rsvg_handle_render_cairo(_RsvgHandle* handle, _cairo* cr);

	/// <summary>
	/// Multiplies the current transform. With no other transform in place, after cairo_scale(cr, 2,
	/// 2) a user-space point (10, 5) lands at (20, 10) on the device.
	/// </summary>
	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_scale(_cairo* cr, double sx, double sy);

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int abs(int value);

	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_translate(_cairo* cr, double tx, double ty);

	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_paint(_cairo* cr);

	/// <summary>
	/// Sets a solid source colour. Each component and alpha range from 0 to 1.
	/// </summary>
	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_set_source_rgba(_cairo* cr, double red, double green, double blue, double alpha);

	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cairo_set_operator(_cairo* cr, _cairo_operator op);

	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe _cairo* cairo_create(_cairo_surface* target);

	/// <summary>
	/// The surface draws into the given device context, which must stay valid until the surface is
	/// destroyed.
	/// </summary>
	[DllImport("libcairo-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe _cairo_surface* cairo_win32_surface_create(HDC__* hdc);

	/// <summary>
	/// cx and cy are in pixels. A null return means failure, and a returned bitmap must later be
	/// deleted through GDI.
	/// </summary>
	[DllImport("gdi32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe HBITMAP__* CreateCompatibleBitmap(HDC__* hdc, int cx, int cy);

	/// <summary>
	/// Finishes loading the handle. Returns nonzero on success and otherwise may set *error.
	/// </summary>
	[DllImport("librsvg-2-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int rsvg_handle_close(_RsvgHandle* handle, _GError** error);

	[DllImport("librsvg-2-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void rsvg_term();

	[DllImport("librsvg-2-2.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void rsvg_init();

	/// <summary>
	/// Milliseconds since system start in a 32-bit counter that wraps about every 49.7 days, so
	/// elapsed time is taken by unsigned subtraction.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint GetTickCount();

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void OutputDebugStringA(sbyte* lpOutputString);

	/// <summary>
	/// Wide-character counterpart of OutputDebugStringA. Both send a null-terminated string to an
	/// attached debugger.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void OutputDebugStringW(char* lpOutputString);

	/// <summary>
	/// Each successful CoInitialize on a thread needs one matching CoUninitialize on that same
	/// thread.
	/// </summary>
	[DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void CoUninitialize();

	/// <summary>
	/// Releases memory from the COM task allocator. A null pointer is accepted.
	/// </summary>
	[DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void CoTaskMemFree(void* pv);

	/// <summary>
	/// Returns an HRESULT, where a negative value means failure and *ppv is then null.
	/// </summary>
	[DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CoCreateInstance(_GUID* rclsid, IUnknown* pUnkOuter, uint dwClsContext, _GUID* riid, void** ppv);

	/// <summary>
	/// Non-negative results, including the one for an already initialized thread, each need a
	/// matching CoUninitialize.
	/// </summary>
	[DllImport("ole32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int CoInitialize(void* pvReserved);

	[DllImport("user32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int MessageBeep(uint uType);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void NativeRoutine();

	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void free(void* memblock);

	/// <summary>
	/// Returns null when the size cannot be met. A block from it must be released with the free
	/// above, from the same C runtime.
	/// </summary>
	[DllImport("msvcrt.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* malloc(uint size);

	/// <summary>
	/// Returns nonzero when any byte of the ucb-byte range at lp cannot be written. IsBadReadPtr
	/// does the same check for reading.
	/// </summary>
	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int IsBadWritePtr(void* lp, uint ucb);

	[DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int IsBadReadPtr(void* lp, uint ucb);
}
