/*
 * Keeps a WrapiAdapterList reachable from native memory through a GCHandle whose value sits in the
 * root's first four bytes. Construct makes the handle empty, Assign points it at a list, Get reads
 * the list and Destroy releases it, in that order.
 */
using System;
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	internal static unsafe sharpwrapi.WrapiAdapterList AdapterListRoot_Get(AdapterListRoot* self) {
		return
			(sharpwrapi.WrapiAdapterList)((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Target;
	}

	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe AdapterListRoot* AdapterListRoot_Assign(AdapterListRoot* self, sharpwrapi.WrapiAdapterList t) {
		GCHandle handle = (GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self));
		handle.Target = t;

		return self;
	}

	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe AdapterListRoot* AdapterListRoot_Construct(AdapterListRoot* self) {
		System.IntPtr handle = (System.IntPtr)GCHandle.Alloc(null);

		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	/// <summary>
	/// Freeing and then zeroing leaves 0 in the slot, so the root must be constructed again before
	/// Get or Assign.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe void AdapterListRoot_Destroy(AdapterListRoot* self) {
		((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Free();
		*(int*)self = 0;
	}
}
