/*
 * Accessors into the tree's head node, whose address is stored at offset 4. The head's left link
 * holds the leftmost node, its parent link holds the root and its right link holds the rightmost
 * node.
 */
using System;
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	internal static unsafe uint Tree_MaxSize(std._Tree* self) {
		return 536870911;
	}

	/// <summary>
	/// The head pointer is read as a Node**, which addresses the head's left link at offset 0.
	/// </summary>
	internal static unsafe std._Tree_nod._Node** Tree_LeftMost(std._Tree* self) {
		return (*((std._Tree_nod._Node***)((System.IntPtr)self + 4)));
	}

	internal static unsafe std._Tree_nod._Node** Tree_Root(std._Tree* self) {
		return (
				(std._Tree_nod._Node**)((System.IntPtr)(*((std._Tree_nod._Node***)((System.IntPtr)self + 4))) 
						+ 4));
	}

	internal static unsafe std._Tree_nod._Node** Tree_RightMost(std._Tree* self) {
		return (
				(std._Tree_nod._Node**)((System.IntPtr)(*((std._Tree_nod._Node***)((System.IntPtr)self + 4))) 
						+ 8));
	}
}
