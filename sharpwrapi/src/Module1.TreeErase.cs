using System;
using f;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// Recursion goes down right subtrees while the loop walks left, so recursion depth follows
	/// right-branch depth. The sentinel is never deleted.
	/// </summary>
	internal static unsafe void Tree_Erase(std.bv* self, std.cg._Node* _Rootnode) {
		std.cg._Node* _Next = _Rootnode;

		if (0 == (*((sbyte*)((System.IntPtr)_Rootnode + 21)))) {
			do {
				Tree_Erase(self, (*((std.cg._Node**)((System.IntPtr)_Next + 8))));
				// The left child is read before the node is deleted, since its links are gone
				// afterwards.
				_Next = (*((std.cg._Node**)_Next));

				delete((void*)_Rootnode);
				_Rootnode = _Next;
			} while (0 == (*((sbyte*)((System.IntPtr)_Next + 21)))) ;
		}
	}

	internal static unsafe std.cg* TreeNod_Construct(std.cg* self, std.bw* _Parg, std.ch* _Al) {
		std.bw temp = *_Parg;
		return self;
	}

	internal static unsafe std.cr* TreeCompare_Construct(std.cr* self, std.bw _Parg) {
		return self;
	}

	internal static unsafe std.ct* NodePtrAllocator_CopyConstruct(std.ct* self, std.ch* other) {
		return self;
	}

	internal static unsafe std.cs* NodeAllocator_CopyConstruct(std.cs* self, std.ch* other) {
		return self;
	}

	/// <summary>
	/// Nodes are freed one at a time; count is ignored.
	/// </summary>
	internal static unsafe void NodeAllocator_Deallocate(std.cs* self, std.cg._Node* _Ptr, uint count) {
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Node pointers and nodes have trivial destructors, so these do nothing.
	/// </summary>
	internal static unsafe void NodePtrAllocator_Destroy(std.ct* self, std.cg._Node** _Ptr) {
	}

	internal static unsafe void NodeAllocator_Destroy(std.cs* self, std.cg._Node* _Ptr) {
	}

	/// <summary>
	/// Copies a node pointer into place; a null destination is skipped.
	/// </summary>
	internal static unsafe void NodePtrAllocator_Construct(std.ct* self, std.cg._Node** _Ptr, std.cg._Node** _Val) {
		if (_Ptr != null) {
			*((std.cg._Node**)_Ptr) = (*((std.cg._Node**)_Val));
		}
	}

	internal static unsafe void NodePtr_Destroy(std.cg._Node** _Ptr) {
	}

	/// <summary>
	/// Used to swap the one-byte colour and nil flags.
	/// </summary>
	internal static unsafe void Swap(sbyte* _Left, sbyte* _Right) {
		sbyte temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal static unsafe void Node_Destroy(std.cg._Node* _Ptr) {
	}

	internal static unsafe void NodePtr_Construct(std.cg._Node** _Ptr, std.cg._Node** _Val) {
		if (_Ptr != null) {
			*((std.cg._Node**)_Ptr) = (*((std.cg._Node**)_Val));
		}
	}
}
