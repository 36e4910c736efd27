/*
 * GCHandle root for a WrapiNetworkList, laid out like the other roots with the handle value in its
 * first four bytes. Construct creates the handle empty, Assign sets the list, Get and Deref both
 * return it, and Destroy frees and zeroes it.
 */
using System;
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	internal static unsafe sharpwrapi.WrapiNetworkList NetworkListRoot_Get(NetworkListRoot* self) {
		return (sharpwrapi.WrapiNetworkList)((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Target;
	}

	internal static unsafe sharpwrapi.WrapiNetworkList NetworkListRoot_Deref(NetworkListRoot* self) {
		return (sharpwrapi.WrapiNetworkList)((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Target;
	}

	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe NetworkListRoot* NetworkListRoot_Assign(NetworkListRoot* self, sharpwrapi.WrapiNetworkList t) {
		GCHandle handle = (GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self));
		handle.Target = t;

		return self;
	}

	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe NetworkListRoot* NetworkListRoot_Construct(NetworkListRoot* self) {
		System.IntPtr handle = (System.IntPtr)GCHandle.Alloc(null);

		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	/// <summary>
	/// After this the slot holds 0, so NetworkExists and other readers of the list must not run
	/// until the root is constructed again.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough()]
	internal static unsafe void NetworkListRoot_Destroy(NetworkListRoot* self) {
		((GCHandle)new System.IntPtr(*(int*)((System.IntPtr)self))).Free();
		*(int*)self = 0;
	}
}
