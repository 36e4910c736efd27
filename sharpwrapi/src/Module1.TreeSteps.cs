using Native;

internal partial class Module1 {

	/// <summary>
	/// Allocates the tree's head node; Tree_Construct links it to itself.
	/// </summary>
	internal static unsafe std._Tree_nod._Node* Tree_AllocateHead(std._Tree* self) {
		std._Tree_nod._Node* head = (std._Tree_nod._Node*)@new(24);
		*Node_Color(head) = 1;
		*Node_IsNil(head) = 0;
		return head;
	}

	/// <summary>
	/// Steps to the next node in key order: the leftmost node of the right subtree, or the first
	/// ancestor reached from a left subtree.
	/// </summary>
	internal static unsafe void ConstIterator_StepNext(std._Tree.const_iterator* self) {
		std._Tree_nod._Node* node = ConstIterator_Node(self);
		if (0 != *Node_IsNil(node)) {
			_invalid_parameter_noinfo();
		} else if (0 == *Node_IsNil(*Node_Right(node))) {
			node = *Node_Right(node);
			while (0 == *Node_IsNil(*Node_Left(node))) {
				node = *Node_Left(node);
			}
		} else {
			std._Tree_nod._Node* parent;
			while (0 == *Node_IsNil(parent = *Node_Parent(node)) && node == *Node_Right(parent)) {
				node = parent;
			}
			node = parent;
		}
		*(int*)((System.IntPtr)self + 4) = (int)node;
	}

	/// <summary>
	/// Steps to the previous node; from the head (end) it goes to the rightmost node.
	/// </summary>
	internal static unsafe void ConstIterator_StepPrevious(std._Tree.const_iterator* self) {
		std._Tree_nod._Node* node = ConstIterator_Node(self);
		if (0 != *Node_IsNil(node)) {
			node = *Node_Right(node);
		} else if (0 == *Node_IsNil(*Node_Left(node))) {
			node = *Node_Left(node);
			while (0 == *Node_IsNil(*Node_Right(node))) {
				node = *Node_Right(node);
			}
		} else {
			std._Tree_nod._Node* parent;
			while (0 == *Node_IsNil(parent = *Node_Parent(node)) && node == *Node_Left(parent)) {
				node = parent;
			}
			if (0 == *Node_IsNil(node)) {
				node = parent;
			}
		}
		*(int*)((System.IntPtr)self + 4) = (int)node;
	}

	/// <summary>
	/// First node whose key is not less than _Keyval; the head when there is none.
	/// </summary>
	internal static unsafe std._Tree_nod._Node* Tree_LowerBoundNode(std._Tree* self, int* _Keyval) {
		std._Tree_nod._Node* head = (std._Tree_nod._Node*)(*(int*)((System.IntPtr)self + 4));
		std._Tree_nod._Node* where = head;
		std._Tree_nod._Node* node = *Node_Parent(head);
		while (0 == *Node_IsNil(node)) {
			if (Less_Compare(null, Node_Key(node), _Keyval)) {
				node = *Node_Right(node);
			} else {
				where = node;
				node = *Node_Left(node);
			}
		}
		return where;
	}
}
