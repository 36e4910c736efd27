/*
 * Builds a key/pointer pair in place. The int key goes to offset 0 and the pointer's 32-bit value
 * goes to offset 4.
 */
using System;
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	internal static unsafe std.pair* Pair_Construct(std.pair* self, int* _Val1, oui_entry_s** _Val2) {
		(*((int*)(self))) = *_Val1;
		(*((int*)((System.IntPtr)self + 4))) = *(int*)_Val2;

		return self;
	}
}
