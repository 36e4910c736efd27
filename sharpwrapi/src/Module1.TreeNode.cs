using System;
using f;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// Node layout: left link at 0, parent at 4, right at 8, key and value from 12, colour at 20,
	/// nil flag at 21.
	/// </summary>
	internal static unsafe std.cg._Node** Node_Left(std.cg._Node* _Pnode) {
		return (std.cg._Node**)_Pnode;
	}

	internal static unsafe std.cg._Node** Node_Parent(std.cg._Node* _Pnode) {
		return (std.cg._Node**)((System.IntPtr)_Pnode + 4);
	}

	internal static unsafe std.cg._Node** Node_Right(std.cg._Node* _Pnode) {
		return (std.cg._Node**)((System.IntPtr)_Pnode + 8);
	}

	internal static unsafe int* Node_Key(std.cg._Node* _Pnode) {
		return (int*)((System.IntPtr)_Pnode + 12);
	}

	internal static unsafe sbyte* Node_IsNil(std.cg._Node* _Pnode) {
		return (sbyte*)((System.IntPtr)_Pnode + 21);
	}

	/// <summary>
	/// Value starts at the same offset as the key, since the pair begins with the key.
	/// </summary>
	internal static unsafe std.ce* Node_Value(std.cg._Node* _Pnode) {
		return (std.ce*)((System.IntPtr)_Pnode + 12);
	}

	internal static unsafe sbyte* Node_Color(std.cg._Node* _Pnode) {
		return (sbyte*)((System.IntPtr)_Pnode + 20);
	}
}
