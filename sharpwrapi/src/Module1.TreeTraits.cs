using f;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// The comparator is copied and discarded, since it holds no state.
	/// </summary>
	internal static unsafe std.cv* TreeTraits_Construct(std.cv* self, std.bw* _Parg, std.ch* _Al) {
		std.bw temp = *_Parg;
		return self;
	}
}
