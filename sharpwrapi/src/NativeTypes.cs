/*
 * Gives the native names used by Module1 and the wrappers C# struct shapes, so their pointer code
 * compiles and lands on the right bytes. Wrapi.Refresh walks interface records by their struct
 * size, and the network enumerators read BSS records field by field. The tree-step code follows
 * links between 32-bit nodes. The enumerator structs hold their list and network roots at the
 * offsets the callbacks read.
 */
using System.Runtime.InteropServices;

// Native types that Module1 names, declared once as plain structs. A record that Module1 or the
// wrapper classes read field by field keeps the Windows SDK's layout; the others only carry pointers.
namespace Native
{
	// Slots that hold a GCHandle to a managed object (the roots Module1 constructs, gets and assigns).
	public struct AdapterListRoot { public int handle; }
	public struct StringBuilderRoot { public int handle; }
	public struct NetworkListRoot { public int handle; }
	public struct NetworkRoot { public int handle; }
	public struct LogHandlerRoot { public int handle; }
	public struct StringRoot { public int handle; }

	/// <summary>
	/// Sixteen bytes, the same size as System.Guid, so CreateAdapter can read InterfaceGuid through
	/// a Guid pointer.
	/// </summary>
	public unsafe struct _GUID { public uint Data1; public ushort Data2; public ushort Data3; public fixed byte Data4[8]; }

	/// <summary>
	/// Wrapi.Refresh steps through the interface buffer by this struct's size after an 8-byte
	/// header, so these fields set the stride: 16 + 512 + 4 = 532 bytes per entry.
	/// </summary>
	public unsafe struct _WLAN_INTERFACE_INFO {
		public _GUID InterfaceGuid;
		/// <summary>
		/// UTF-16 description, turned into a string with new string(char*), which stops at the
		/// first NUL.
		/// </summary>
		public fixed char strInterfaceDescription[256];
		public int isState;
	}

	/// <summary>
	/// The offsets skip fields the code does not read; 360 is ulIeSize's offset of 356 plus its 4
	/// bytes.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 360)]
	public unsafe struct _WLAN_BSS_ENTRY {
		[FieldOffset(0)] public uint uSSIDLength;
		/// <summary>
		/// NetworkEnumerator_AddBssEntry caps uSSIDLength at 32 before decoding these bytes as
		/// UTF-8.
		/// </summary>
		[FieldOffset(4)] public fixed byte ucSSID[32];
		[FieldOffset(36)] public uint uPhyId;
		[FieldOffset(40)] public fixed byte dot11Bssid[6];
		[FieldOffset(48)] public int dot11BssType;
		[FieldOffset(52)] public int dot11BssPhyType;
		[FieldOffset(56)] public int lRssi;
		[FieldOffset(60)] public uint uLinkQuality;
		/// <summary>
		/// Bit 0x10 is the privacy bit that ReadInformationElements uses to tell "Open,WEP" from
		/// "Open".
		/// </summary>
		[FieldOffset(88)] public ushort usCapabilityInformation;
		[FieldOffset(92)] public uint ulChCenterFrequency;
		/// <summary>
		/// The offset counts from the start of this entry, so AddBssEntry adds it to the entry's
		/// own address.
		/// </summary>
		[FieldOffset(352)] public uint ulIeOffset;
		[FieldOffset(356)] public uint ulIeSize;
	}

	[StructLayout(LayoutKind.Explicit, Size = 604)]
	public unsafe struct _WLAN_CONNECTION_ATTRIBUTES {
		[FieldOffset(0)] public int isState;
		[FieldOffset(520)] public uint uSSIDLength;
		[FieldOffset(524)] public fixed byte ucSSID[32];
		[FieldOffset(560)] public fixed byte dot11Bssid[6];
		[FieldOffset(576)] public uint wlanSignalQuality;
	}

	/// <summary>
	/// The record has variable length: IEs is declared with 4 bytes but runs on for IELength bytes,
	/// which the code reads through pointers. Size 120 is 116 + 4.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 120)]
	public unsafe struct _NDIS_WLAN_BSSID_EX {
		[FieldOffset(0)] public uint Length;
		[FieldOffset(4)] public fixed byte MacAddress[6];
		[FieldOffset(12)] public uint SsidLength;
		[FieldOffset(16)] public fixed byte Ssid[32];
		[FieldOffset(48)] public uint Privacy;
		[FieldOffset(52)] public int Rssi;
		[FieldOffset(72)] public uint DSConfig;
		[FieldOffset(92)] public int InfrastructureMode;
		[FieldOffset(112)] public uint IELength;
		/// <summary>
		/// The first 12 bytes are the timestamp (8), beacon interval (2) and capability (2).
		/// AddNdisBssid reads capability at +10 and walks elements from +12 over IELength - 12
		/// bytes.
		/// </summary>
		[FieldOffset(116)] public fixed byte IEs[4];
	}

	/// <summary>
	/// ANSI byte arrays read by new string(sbyte*) up to the first NUL. IsSupportedMedium checks
	/// physicalMedium.
	/// </summary>
	public unsafe struct _LIBWRAPI_ADAPTER_INFO { public fixed sbyte name[256]; public fixed sbyte description[256]; public uint physicalMedium; }
	public unsafe struct _LIBWRAPI_SetupApiDevice { public fixed sbyte name[256]; public fixed sbyte description[256]; public uint physicalMedium; }

	public struct _WLAN_CONNECTION_PARAMETERS { public int wlanConnectionMode; public int strProfile; public int pDot11Ssid; public int pDesiredBssidList; public int dot11BssType; public uint dwFlags; }
	public struct _WLAN_PROFILE_INFO_LIST { public uint dwNumberOfItems; public uint dwIndex; }
	public struct WLAN_STATISTICS { public ulong ullFourWayHandshakeFailures; }
	public struct INTF_ENTRY { public int wszGuid; }
	public struct _DOT11_SUPPORTED_POWER_LEVELS { public uint uNumOfSupportedPowerLevels; }
	/// <summary>
	/// Six 4-byte fields, 24 bytes in all.
	/// </summary>
	public struct _RTL_CRITICAL_SECTION { public int DebugInfo, LockCount, RecursionCount, OwningThread, LockSemaphore, SpinCount; }
	public struct CriticalSection { public _RTL_CRITICAL_SECTION section; }
	public unsafe struct CFileVersionInfo { public fixed byte data[76]; }
	public unsafe struct tagVS_FIXEDFILEINFO { public fixed uint fields[13]; }
	public struct oui_entry_s { public int oui; public int vendor; }
	public struct HWND__ { public int unused; }
	public struct HDC__ { public int unused; }
	public struct HBITMAP__ { public int unused; }
	public struct HINSTANCE__ { public int unused; }
	public struct IUnknown { public int vtbl; }
	public struct _GError { public uint domain; public int code; public int message; }
	public struct _RsvgHandle { public int unused; }
	public struct _RsvgDimensionData { public int width, height; public double em, ex; }
	public struct _cairo { public int unused; }
	public struct _cairo_pattern { public int unused; }
	public struct _cairo_surface { public int unused; }
	public enum _cairo_line_cap { CAIRO_LINE_CAP_BUTT, CAIRO_LINE_CAP_ROUND, CAIRO_LINE_CAP_SQUARE }
	public enum _cairo_operator { CAIRO_OPERATOR_CLEAR, CAIRO_OPERATOR_SOURCE, CAIRO_OPERATOR_OVER }
	public enum _WL_DISPLAY_PAGES { WLConnectionPage, WLSecurityPage }
	public unsafe struct DOT11_MAC_ADDRESS { public fixed byte address[6]; }
}

// The C++ standard library objects of the native vendor table (a map of int keys); their functions
// keep 32-bit pointers in ints.
namespace std
{
	/// <summary>
	/// head lies at offset 4, where Tree_LowerBoundNode reads it. The head's parent link is the
	/// root.
	/// </summary>
	public struct _Tree {
		public int allocator, head, size;
		public struct iterator { public int container, node; }
		/// <summary>
		/// node at offset 4 is the int that the StepNext and StepPrevious functions overwrite with
		/// the new node's address.
		/// </summary>
		public struct const_iterator { public int container, node; }
	}
	public struct _Tree_nod {
		public struct _Node { public int left, parent, right, key, value; public short colorAndNil; }
	}
	public struct _Iterator_base { public int container; }
	public struct less { }
	public struct basic_string { public int data; }
	public struct pair { public int key, value; }
	public struct allocator { }
	public struct length_error { public int what; }
	public struct _Tree_val { }
	public struct value_compare { }
	public struct _Alnod_type { }
	public struct _Alptr_type { }
	public struct _Tree_ptr { public int node; }
	public struct _Tmap_traits { }
	public struct exception { public int vtbl, what, doFree; }
	public struct logic_error { public int vtbl, what, doFree, message; }
}

namespace sharpwrapi
{
	/// <summary>Adapter list root at offset 8, as the enumeration callbacks read it.</summary>
	[StructLayout(LayoutKind.Explicit, Size = 12)]
	public struct DeviceEnumerator { [FieldOffset(8)] public Native.AdapterListRoot adapter_list; }

	/// <summary>Network list root at offset 8 and the current network's root at offset 20.</summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	public struct NetworkEnumerator { [FieldOffset(8)] public Native.NetworkListRoot network_list; [FieldOffset(20)] public Native.NetworkRoot network; }

	/// <summary>
	/// SupportedOIDEnumerator_Add records up to 64 OIDs; past that it still returns 1, and the
	/// further OIDs are not kept.
	/// </summary>
	public unsafe struct SupportedOIDEnumerator { public int count; public fixed uint oids[64]; }
	/// <summary>
	/// Four bytes: a 3-byte OUI and a type. ReadInformationElements casts a vendor element body to
	/// this struct, and its body[3] == 1 test reads this type byte.
	/// </summary>
	public unsafe struct ieee80211_ie_wpa_suite_selector_s { public fixed byte oui[3]; public byte type; }
	public struct log_handler_param { public int handle; }
}
