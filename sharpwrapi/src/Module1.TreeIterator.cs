/*
 * Iterator operations on the int-keyed tree, where each iterator is two ints: the owning tree,
 * then the current node. The checked operations call _invalid_parameter_noinfo when the owner is
 * missing or differs between two iterators, so iterators from different trees must not be
 * compared.
 */
using System;
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	internal static unsafe std._Iterator_base* IteratorBase_Construct(std._Iterator_base* self) {
		*(int*)self = 0;
		return self;
	}

	/// <summary>
	/// The end position is the head node itself, with the tree as its owner.
	/// </summary>
	internal static unsafe std._Tree.iterator* Tree_End(std._Tree* self, std._Tree.iterator* result) {
		(*((int*)((System.IntPtr)result + 4))) = *((int*)((System.IntPtr)self + 4));
		(*((int*)(result))) = (int)self;
		return result;
	}

	/// <summary>
	/// After the owner check, only the node addresses decide the result.
	/// </summary>
	internal static unsafe bool ConstIterator_NotEqual(std._Tree.const_iterator* self, std._Tree.const_iterator* _Right) {
		uint container = (uint)(*((int*)(self)));
		if (0 == container || (int)container != (*((int*)(_Right)))) {
			_invalid_parameter_noinfo();
		}
		return !((*((int*)((System.IntPtr)self + 4)))
				 == (*((int*)((System.IntPtr)_Right + 4))));
	}

	internal static unsafe std._Tree.iterator* Iterator_ConstructDefault(std._Tree.iterator* self) {
		(*((int*)(self))) = 0;
		(*((int*)((System.IntPtr)self + 4))) = 0;
		return self;
	}

	internal static unsafe std._Tree.iterator* Iterator_Decrement(std._Tree.iterator* self) {
		// Iterator and const_iterator share the same two-int layout, so the cast is a plain
		// reinterpretation.
		ConstIterator_StepPrevious((std._Tree.const_iterator*)self);
		return self;
	}

	internal static unsafe std._Tree.iterator* Iterator_Increment(std._Tree.iterator* self) {
		ConstIterator_StepNext((std._Tree.const_iterator*)self);
		return self;
	}

	/// <summary>
	/// The node is found before self is checked, and the owner is stored last.
	/// </summary>
	internal static unsafe std._Tree.iterator* Tree_LowerBound(std._Tree* self, std._Tree.iterator* result, int* _Keyval) {
		std._Tree_nod._Node* _Pnode = Tree_LowerBoundNode(self, _Keyval);

		(*((int*)(result))) = 0;
		(*((int*)((System.IntPtr)result + 4))) = (int)_Pnode;

		if (self == null) {
			_invalid_parameter_noinfo();
		}
		(*((int*)(result))) = (int)self;

		return result;
	}

	/// <summary>
	/// Plain int ordering: keys 3 and 7 compare true, while 7 and 7 compare false.
	/// </summary>
	internal static unsafe bool Less_Compare(std.less* self, int* _Left, int* _Right) {
		return (*_Left < *_Right);
	}

	internal static unsafe std._Tree.iterator* Iterator_Construct(std._Tree.iterator* self, std._Tree_nod._Node* _Pnode, std._Tree* _Plist) {
		(*((int*)(self))) = 0;

		(*((int*)((System.IntPtr)self + 4))) = (int)_Pnode;

		if (_Plist == null) {
			_invalid_parameter_noinfo();
		}

		(*((int*)(self))) = (int)_Plist;

		return self;
	}

	internal static unsafe bool ConstIterator_Equal(std._Tree.const_iterator* self, std._Tree.const_iterator* _Right) {
		uint container = (uint)(*((int*)(self)));
		if (0 == container || (int)container != (*((int*)(_Right)))) {
			_invalid_parameter_noinfo();
		}
		return (*((int*)((System.IntPtr)self + 4))) == (*((int*)((System.IntPtr)_Right + 4)));
	}

	internal static unsafe std._Tree_nod._Node* ConstIterator_Node(std._Tree.const_iterator* self) {
		return (std._Tree_nod._Node*)(*((int*)((System.IntPtr)self + 4)));
	}
}
