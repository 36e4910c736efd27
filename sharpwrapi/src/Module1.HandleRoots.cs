/*
 * GCHandle roots that let native structures hold managed objects, each keeping a handle value in
 * its first four bytes. Roots built with GCHandle.Alloc(null) start empty and get their object
 * later through an Assign method. The log handler root and the log handler parameter receive the
 * handler when constructed. Each Destroy frees the handle and zeroes the slot, so a root must be
 * constructed before any Get, Assign or callback and must not be used after Destroy. Skipping
 * Destroy keeps the handle and its target alive.
 */
using System;
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Text;

internal partial class Module1 {
	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe NetworkRoot* NetworkRoot_Construct(NetworkRoot* self) {
		System.IntPtr handle = (System.IntPtr)GCHandle.Alloc(null);

		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe void NetworkRoot_Destroy(NetworkRoot* self) {
		((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// NetworkRoot_Get and NetworkRoot_Deref read the same handle and return the same object.
	/// </summary>
	internal static unsafe sharpwrapi.WrapiNetwork NetworkRoot_Get(NetworkRoot* self) {
		return (sharpwrapi.WrapiNetwork)((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Target;
	}

	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe NetworkRoot* NetworkRoot_Assign(NetworkRoot* self, sharpwrapi.WrapiNetwork t) {
		GCHandle handle = (GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self));
		handle.Target = t;

		return self;
	}

	internal static unsafe sharpwrapi.WrapiNetwork NetworkRoot_Deref(NetworkRoot* self) {
		return (sharpwrapi.WrapiNetwork)((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Target;
	}

	internal static unsafe LogHandlerRoot* LogHandlerRoot_Construct(LogHandlerRoot* self, sharpwrapi.LogHandler t) {
		System.IntPtr handle = (System.IntPtr)GCHandle.Alloc(t);

		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe void LogHandlerRoot_Destroy(LogHandlerRoot* self) {
		((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Free();
		*(int*)self = 0;
	}

	internal static unsafe sharpwrapi.LogHandler LogHandlerRoot_Get(LogHandlerRoot* self) {
		return (sharpwrapi.LogHandler)((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Target;
	}

	internal static unsafe sharpwrapi.log_handler_param* LogHandlerParam_Construct(sharpwrapi.log_handler_param* self, sharpwrapi.LogHandler log_handler) {
		System.IntPtr handle = (System.IntPtr)GCHandle.Alloc(log_handler);

		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	/// <summary>
	/// param must point at a log_handler_param whose first four bytes hold the handle set by
	/// LogHandlerParam_Construct. A null param or null line makes the call do nothing. Otherwise
	/// the line is copied into a new managed string before the handler is invoked.
	/// </summary>
	internal static unsafe void LogHandlerCallback(void* param, sbyte* line) {
		if (param != null && line != null) {
			((sharpwrapi.LogHandler)((GCHandle)new System.IntPtr(*(int*)param)).Target).Invoke(new string(line));
		}
	}

	internal static unsafe void LogHandlerParam_Destroy(sharpwrapi.log_handler_param* self) {
		((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Free();
		*(int*)self = 0;
	}

	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe StringBuilderRoot* StringBuilderRoot_Construct(StringBuilderRoot* self) {
		System.IntPtr handle = (System.IntPtr)GCHandle.Alloc(null);

		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe void StringBuilderRoot_Destroy(StringBuilderRoot* self) {
		((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Free();
		*(int*)self = 0;
	}

	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe StringBuilderRoot* StringBuilderRoot_Assign(StringBuilderRoot* self, System.Text.StringBuilder t) {
		GCHandle handle = (GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self));
		handle.Target = t;

		return self;
	}

	internal static unsafe System.Text.StringBuilder StringBuilderRoot_Get(StringBuilderRoot* self) {
		return (System.Text.StringBuilder)((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Target;
	}

	/// <summary>
	/// Reads its handle from the first four bytes like the other roots. The cast requires the
	/// target to be a string or null.
	/// </summary>
	internal static unsafe string StringRoot_Get(StringRoot* self) {
		return (string)((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Target;
	}
}
