using f;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// The allocator holds no state, so construction does nothing.
	/// </summary>
	internal static unsafe std.ch* Allocator_Construct(std.ch* self) {
		return self;
	}
}
