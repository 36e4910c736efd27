/*
 * Iterator and size helpers for an int-keyed tree. An iterator holds the container pointer in its
 * first four bytes and the node pointer in the next four, and the tree keeps its size at offset 8.
 */
using System;
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	internal static unsafe uint Tree_Size(std._Tree* self) {
		return (uint)(*((int*)((System.IntPtr)self + 8)));
	}

	/// <summary>
	/// With a null _Plist, the invalid-parameter handler runs and the container field ends up 0.
	/// </summary>
	internal static unsafe std._Tree.const_iterator* ConstIterator_Construct(std._Tree.const_iterator* self, std._Tree_nod._Node* _Pnode, std._Tree* _Plist) {
		(*((int*)(self))) = 0;

		(*((int*)((System.IntPtr)self + 4))) = (int)_Pnode;

		if (_Plist == null) {
			_invalid_parameter_noinfo();
		}
		(*((int*)(self))) = (int)_Plist;

		return self;
	}

	internal static unsafe std._Tree.const_iterator* ConstIterator_ConstructDefault(std._Tree.const_iterator* self) {
		(*((int*)(self))) = 0;
		(*((int*)((System.IntPtr)self + 4))) = 0;
		return self;
	}

	internal static unsafe std._Tree_ptr* TreePtr_Construct(std._Tree_ptr* self) {
		(*((int*)(self))) = 0;

		return self;
	}

	internal static unsafe std._Tree.const_iterator* ConstIterator_Decrement(std._Tree.const_iterator* self) {
		ConstIterator_StepPrevious(self);

		return self;
	}

	internal static unsafe std._Tree.const_iterator* ConstIterator_Increment(std._Tree.const_iterator* self) {
		ConstIterator_StepNext(self);

		return self;
	}

	/// <summary>
	/// Returns a fixed limit, the same one as Tree_MaxSize. The self argument is not read.
	/// </summary>
	internal static unsafe uint Allocator_MaxSize(std.allocator* self) {
		return 536870911;
	}
}
