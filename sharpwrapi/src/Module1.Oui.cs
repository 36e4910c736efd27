using System;
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// Returns 0 for null input. The three bytes are read big-endian; for bytes 1,2,3 the result is
	/// 0x010203 = 66051.
	/// </summary>
	internal static unsafe int OuiFromMac(byte* oui_part) {
		if (oui_part == null) {
			return 0;
		}
		return (*oui_part * 256
				 + *(oui_part + 1)) * 256
				+ *(oui_part + 2);
	}
}
