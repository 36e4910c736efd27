/*
 * Adapter-enumeration callbacks. Each one gets the enumerator as an opaque param pointer and turns
 * one native adapter record into a WrapiAdapter through CreateAdapter. It then appends that
 * adapter to the managed list reached through the enumerator's adapter_list handle slot. That slot
 * must be constructed and assigned before any enumeration runs, because AdapterListRoot_Get reads
 * the list from it.
 */
using System;
using Native;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// A null result from CreateAdapter is skipped. The callback returns 1 either way, so an
	/// unusable record does not change what it reports back.
	/// </summary>
	internal static unsafe int EnumSetupApiCallback(_LIBWRAPI_SetupApiDevice* data, void* param) {
		sharpwrapi.WrapiAdapter adapter = CreateAdapter((sharpwrapi.DeviceEnumerator*)param, data);
		if (null != adapter) {
			sharpwrapi.Wrapi.LogLine("ading adapter \r\n");
			AdapterListRoot_Get(&((sharpwrapi.DeviceEnumerator*)param)->adapter_list).Add(adapter);
		}
		return 1;
	}

	internal static unsafe int EnumAdapterCallback(_LIBWRAPI_ADAPTER_INFO* data, void* param) {
		sharpwrapi.WrapiAdapter adapter = CreateAdapter((sharpwrapi.DeviceEnumerator*)param, data);
		if (null != adapter) {
			sharpwrapi.Wrapi.LogLine("ading adapter \r\n");
			AdapterListRoot_Get(&((sharpwrapi.DeviceEnumerator*)param)->adapter_list).Add(adapter);
		}
		return 1;
	}

	internal static unsafe int EnumWlanApiCallback(uint dwIndex, _WLAN_INTERFACE_INFO* interfaceInfo, void* param) {
		sharpwrapi.Wrapi.LogLine("EnumWlanApiCallback .... \r\n");
		sharpwrapi.WrapiAdapter adapter = CreateAdapter((sharpwrapi.DeviceEnumerator*)param, interfaceInfo);
		if (null != adapter) {
			sharpwrapi.Wrapi.LogLine("ading adapter \r\n");
			AdapterListRoot_Get(&((sharpwrapi.DeviceEnumerator*)param)->adapter_list).Add(adapter);
		}
		return 1;
	}

	/// <summary>
	/// Returns 1 when the adapter was appended and 0 for null, unlike the callbacks, which return 1
	/// in both cases.
	/// </summary>
	internal static unsafe int AddAdapter(sharpwrapi.DeviceEnumerator* self, sharpwrapi.WrapiAdapter adapter) {
		if (null != adapter) {
			sharpwrapi.Wrapi.LogLine("ading adapter \r\n");
			AdapterListRoot_Get(&self->adapter_list).Add(adapter);
			return 1;
		}
		return 0;
	}

	internal static unsafe int IsSupportedMedium(sharpwrapi.DeviceEnumerator* self, _LIBWRAPI_ADAPTER_INFO* data, uint dwPhysicalMediumID) {
		if (data == null) {
			return 0;
		}
		// Only medium IDs 1, 8 and 9 pass. The self argument is not read.
		if (1u != dwPhysicalMediumID && 8u != dwPhysicalMediumID && 9u != dwPhysicalMediumID) {
			return 0;
		}
		return 1;
	}

	/// <summary>
	/// Reinterprets the SetupApi record as a _LIBWRAPI_ADAPTER_INFO, so its leading layout has to
	/// match that struct.
	/// </summary>
	internal static unsafe sharpwrapi.WrapiAdapter CreateAdapter(sharpwrapi.DeviceEnumerator* self, _LIBWRAPI_SetupApiDevice* data) {
		return CreateAdapter(self, (_LIBWRAPI_ADAPTER_INFO*)data);
	}

	/// <summary>
	/// A null param yields 0. Otherwise the result of SupportedOIDEnumerator_Add is passed straight
	/// back.
	/// </summary>
	internal static unsafe int EnumSupportedOidCallback(uint SupportedOID, void* param) {
		if (param == null) {
			return 0;
		}
		return SupportedOIDEnumerator_Add((sharpwrapi.SupportedOIDEnumerator*)param, SupportedOID);
	}
}
