/*
 * Allocator copy construction returns self untouched. The other argument is never read, so no
 * state is copied.
 */
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.allocator* Allocator_CopyConstruct(std.allocator* self, std.allocator* other) {
		return self;
	}
}
