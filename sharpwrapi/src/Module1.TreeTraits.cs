using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// The comparator is not kept, since it holds no state.
	/// </summary>
	internal static unsafe std._Tmap_traits* TreeTraits_Construct(std._Tmap_traits* self, std.less* _Parg, std.allocator* _Al) {
		return self;
	}
}
