/*
 * Returns a pointer to the pair's key, which sits at offset 0.
 */
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	internal static unsafe int* Pair_Key(std.pair* _Val) {
		return (int*)_Val;
	}
}
