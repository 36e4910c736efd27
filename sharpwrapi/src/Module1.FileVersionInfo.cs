/*
 * Readers over a CFileVersionInfo block at fixed byte offsets. The fixed file information starts 4
 * bytes in, the current translation index is at 64 and the translation count is at 68. A nonzero
 * int at 72 is required before any translation can be chosen.
 */
using System;
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	internal static unsafe tagVS_FIXEDFILEINFO* GetFixedFileInfo(CFileVersionInfo* self) {
		return (tagVS_FIXEDFILEINFO*)((System.IntPtr)self + 4);
	}

	internal static unsafe uint GetCurrentTranslation(CFileVersionInfo* self) {
		return (uint)(*(int*)((System.IntPtr)self + 64));
	}

	internal static unsafe int SetCurrentTranslation(CFileVersionInfo* self, uint nIndex) {
		if (*(int*)((System.IntPtr)self + 72) == 0) {
			return 0;
		}
		if (*(int*)((System.IntPtr)self + 64) == (int)nIndex) {
			return 1;
		}
		// An index at or above the count kept at offset 68 is ignored, leaving the current selection
		// in place, so the result then reports 0.
		if (nIndex < (uint)(*(int*)((System.IntPtr)self + 68))) {
			*(int*)((System.IntPtr)self + 64) = (int)nIndex;
		}
		return (*(int*)((System.IntPtr)self + 64) == (int)nIndex ? 1 : 0);
	}

	/// <summary>
	/// Major and minor are the high and low 16 bits of the 32-bit value at offset 12, so 0x00050002
	/// gives major 5 and minor 2. Build and revision split the value at offset 16 the same way.
	/// </summary>
	internal static unsafe ushort GetFileVersionMajor(CFileVersionInfo* self) {
		return *(ushort*)((System.IntPtr)self + 14);
	}

	internal static unsafe ushort GetFileVersionMinor(CFileVersionInfo* self) {
		return (ushort)(*(int*)((System.IntPtr)self + 12));
	}

	internal static unsafe ushort GetFileVersionBuild(CFileVersionInfo* self) {
		return *(ushort*)((System.IntPtr)self + 18);
	}

	internal static unsafe ushort GetFileVersionRevision(CFileVersionInfo* self) {
		return (ushort)(*(int*)((System.IntPtr)self + 16));
	}

	internal static unsafe int GetLanguageName(ushort wLID, sbyte* lpszName, int nBuf) {
		if (lpszName != null && nBuf > 0) {
			return (int)VerLanguageNameA(wLID, lpszName, (uint)nBuf);
		} else {
			return 0;
		}
	}
}
