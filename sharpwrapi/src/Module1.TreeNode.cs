/*
 * Field accessors for a tree node: the left link at offset 0, the parent at 4, the right at 8, the
 * key/value pair from 12, a colour byte at 20 and a nil byte at 21.
 */
using System;
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	internal static unsafe std._Tree_nod._Node** Node_Left(std._Tree_nod._Node* _Pnode) {
		return (std._Tree_nod._Node**)_Pnode;
	}

	internal static unsafe std._Tree_nod._Node** Node_Parent(std._Tree_nod._Node* _Pnode) {
		return (std._Tree_nod._Node**)((System.IntPtr)_Pnode + 4);
	}

	internal static unsafe std._Tree_nod._Node** Node_Right(std._Tree_nod._Node* _Pnode) {
		return (std._Tree_nod._Node**)((System.IntPtr)_Pnode + 8);
	}

	/// <summary>
	/// Node_Key and Node_Value return the same address because the pair starts with its int key.
	/// </summary>
	internal static unsafe int* Node_Key(std._Tree_nod._Node* _Pnode) {
		return (int*)((System.IntPtr)_Pnode + 12);
	}

	internal static unsafe sbyte* Node_IsNil(std._Tree_nod._Node* _Pnode) {
		return (sbyte*)((System.IntPtr)_Pnode + 21);
	}

	internal static unsafe std.pair* Node_Value(std._Tree_nod._Node* _Pnode) {
		return (std.pair*)((System.IntPtr)_Pnode + 12);
	}

	internal static unsafe sbyte* Node_Color(std._Tree_nod._Node* _Pnode) {
		return (sbyte*)((System.IntPtr)_Pnode + 20);
	}
}
