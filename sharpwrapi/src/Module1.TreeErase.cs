/*
 * Node teardown for the tree, plus allocator and comparator stubs that keep no state. Tree_Erase
 * frees a subtree, while the construct and destroy stubs either return self or copy one node
 * pointer.
 */
using System;
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// Recurses into each right subtree and walks left in a loop, deleting nodes as it goes, so
	/// recursion depth follows right links only. A nil node such as the head is never deleted, and
	/// the size at offset 8 is not updated here.
	/// </summary>
	internal static unsafe void Tree_Erase(std._Tree* self, std._Tree_nod._Node* _Rootnode) {
		std._Tree_nod._Node* _Next = _Rootnode;

		if (0 == (*((sbyte*)((System.IntPtr)_Rootnode + 21)))) {
			do {
				Tree_Erase(self, (*((std._Tree_nod._Node**)((System.IntPtr)_Next + 8))));
				_Next = (*((std._Tree_nod._Node**)_Next));

				delete(_Rootnode);
				_Rootnode = _Next;
			} while (0 == (*((sbyte*)((System.IntPtr)_Next + 21)))) ;
		}
	}

	internal static unsafe std._Tree_nod* TreeNod_Construct(std._Tree_nod* self, std.less* _Parg, std.allocator* _Al) {
		return self;
	}

	internal static unsafe std.value_compare* TreeCompare_Construct(std.value_compare* self, std.less _Parg) {
		return self;
	}

	internal static unsafe std._Alptr_type* NodePtrAllocator_CopyConstruct(std._Alptr_type* self, std.allocator* other) {
		return self;
	}

	internal static unsafe std._Alnod_type* NodeAllocator_CopyConstruct(std._Alnod_type* self, std.allocator* other) {
		return self;
	}

	/// <summary>
	/// count is ignored, and the single node is released with delete.
	/// </summary>
	internal static unsafe void NodeAllocator_Deallocate(std._Alnod_type* self, std._Tree_nod._Node* _Ptr, uint count) {
		delete(_Ptr);
	}

	internal static unsafe void NodePtrAllocator_Destroy(std._Alptr_type* self, std._Tree_nod._Node** _Ptr) {
	}

	internal static unsafe void NodeAllocator_Destroy(std._Alnod_type* self, std._Tree_nod._Node* _Ptr) {
	}

	/// <summary>
	/// Does nothing when _Ptr is null, and reads _Val only otherwise.
	/// </summary>
	internal static unsafe void NodePtrAllocator_Construct(std._Alptr_type* self, std._Tree_nod._Node** _Ptr, std._Tree_nod._Node** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}

	internal static unsafe void NodePtr_Destroy(std._Tree_nod._Node** _Ptr) {
	}

	internal static unsafe void Swap(sbyte* _Left, sbyte* _Right) {
		sbyte temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal static unsafe void Node_Destroy(std._Tree_nod._Node* _Ptr) {
	}

	internal static unsafe void NodePtr_Construct(std._Tree_nod._Node** _Ptr, std._Tree_nod._Node** _Val) {
		if (_Ptr != null) {
			*_Ptr = *_Val;
		}
	}
}
