/*
 * Sets up an empty tree. A newly allocated head node, marked nil and with its left, parent and
 * right links all pointing to itself, is stored at offset 4, and the size at offset 8 is set to 0.
 */
using System;
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	internal static unsafe std._Tree* Tree_Construct(std._Tree* self, std.less* _Parg, std.allocator* _Al) {
		std._Tree_nod._Node* head = Tree_AllocateHead(self);

		*(int*)((System.IntPtr)self + 4) = (int)head;
		*((sbyte*)((System.IntPtr)head + 21)) = 1;
		*(int*)((System.IntPtr)head + 4) = (int)head;
		*(int*)head = (int)head;
		*(int*)((System.IntPtr)head + 8) = (int)head;

		(*((uint*)((System.IntPtr)self + 8))) = 0;

		return self;
	}
}
