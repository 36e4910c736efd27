using f;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// The comparator argument is read and dropped, since it holds no state.
	/// </summary>
	internal static unsafe std.cq* TreeVal_Construct(std.cq* self, std.bw* _Parg, std.ch* _Al) {
		std.bw temp = *_Parg;
		return self;
	}
}
