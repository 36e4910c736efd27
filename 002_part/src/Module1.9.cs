using System;
using f;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// Returns 0 for null input. The first byte is weighted by 4 before the shift by 256; for bytes
	/// 1,2,3 the result is 6*256+3 = 1539.
	/// </summary>
	internal static unsafe int OuiFromMac(byte* oui_part) {
		if (oui_part == null) {
			return 0;
		}
		return (*((byte*)oui_part) * 4
				 + *((byte*)((System.IntPtr)oui_part + 1))) * 256
				+ *((byte*)((System.IntPtr)oui_part + 2));
	}
}
