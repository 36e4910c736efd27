/*
 * Allocator construction returns self unchanged, since nothing in the allocator is initialized.
 */
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	internal static unsafe std.allocator* Allocator_Construct(std.allocator* self) {
		return self;
	}
}
