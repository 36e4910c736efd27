// Stand-in for the operating system's WLAN service (wlanapi.dll) and the Wi-Fi adapter drivers. It
// replays the machine file (MachineFile.cs) and answers in wlanapi's memory layouts: the interface
// list, the BSS list with each entry's raw information elements, the current connection, profiles,
// connect and disconnect, and the adapter's addresses. It reads nothing out of the entries itself.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace WlanApi
{
    public static class Wlan
    {
        public const uint ERROR_SUCCESS = 0, ERROR_NOT_FOUND = 1168, ERROR_SERVICE_NOT_ACTIVE = 1062, ERROR_INVALID_STATE = 5023;
        public const int wlan_intf_opcode_current_connection = 7;
        const int InterfaceInfoSize = 532, BssEntrySize = 360, ConnectionAttributesSize = 604;

        static Dictionary<string, string> profiles = new Dictionary<string, string>();

        /// <summary>
        /// The requested client version is ignored and the handle is always 1; the real
        /// WlanOpenHandle negotiates the version and returns a distinct handle for each client.
        /// </summary>
        public static uint WlanOpenHandle(uint dwClientVersion, IntPtr pReserved, out uint pdwNegotiatedVersion, out IntPtr phClientHandle)
        {
            pdwNegotiatedVersion = 2;
            phClientHandle = new IntPtr(1);
            return System.IO.File.Exists(MachineFile.FilePath ?? "") ? ERROR_SUCCESS : ERROR_SERVICE_NOT_ACTIVE;
        }

        /// <summary>
        /// Releases nothing and always succeeds; the real call closes the handle.
        /// </summary>
        public static uint WlanCloseHandle(IntPtr hClientHandle, IntPtr pReserved)
        {
            return ERROR_SUCCESS;
        }

        public static void WlanFreeMemory(IntPtr pMemory)
        {
            Marshal.FreeHGlobal(pMemory);
        }

        /// <summary>WLAN_INTERFACE_INFO_LIST of the adapters whose connection is not disabled.</summary>
        public static uint WlanEnumInterfaces(IntPtr hClientHandle, IntPtr pReserved, out IntPtr ppInterfaceList)
        {
            List<MachineAdapter> enabled = Enabled();
            ppInterfaceList = Alloc(8 + enabled.Count * InterfaceInfoSize);
            Marshal.WriteInt32(ppInterfaceList, enabled.Count);
            for (int i = 0; i < enabled.Count; i++)
            {
                IntPtr info = ppInterfaceList + 8 + i * InterfaceInfoSize;
                Marshal.Copy(new Guid(enabled[i]["guid"]).ToByteArray(), 0, info, 16);
                char[] description = enabled[i]["device"].ToCharArray();
                Marshal.Copy(description, 0, info + 16, Math.Min(description.Length, 255));
                Marshal.WriteInt32(info + 528, enabled[i]["connected"].Length > 0 ? 1 : 4);
            }
            return ERROR_SUCCESS;
        }

        /// <summary>WLAN_BSS_LIST of every network the adapter sees; the elements follow the entries.</summary>
        public static uint WlanGetNetworkBssList(IntPtr hClientHandle, ref Guid pInterfaceGuid, IntPtr pDot11Ssid, int dot11BssType, bool bSecurityEnabled, IntPtr pReserved, out IntPtr ppWlanBssList)
        {
            // pDot11Ssid, dot11BssType and bSecurityEnabled are ignored, so every entry is listed;
            // the real call filters by them when an SSID is given.
            ppWlanBssList = IntPtr.Zero;
            MachineAdapter adapter = Find(pInterfaceGuid);
            if (adapter == null)
                return ERROR_NOT_FOUND;
            List<byte[]> elements = adapter.Bss.ConvertAll(b => Hex(b[6]));
            int size = 8 + adapter.Bss.Count * BssEntrySize;
            foreach (byte[] ie in elements)
                size += ie.Length;
            IntPtr list = ppWlanBssList = Alloc(size);
            Marshal.WriteInt32(list, size);
            Marshal.WriteInt32(list + 4, adapter.Bss.Count);
            int ieAt = 8 + adapter.Bss.Count * BssEntrySize;
            for (int i = 0; i < adapter.Bss.Count; i++)
            {
                string[] bss = adapter.Bss[i];
                int entryAt = 8 + i * BssEntrySize;
                IntPtr entry = list + entryAt;
                WriteSsid(entry, bss[0]);
                Marshal.Copy(Hex(bss[1]), 0, entry + 40, 6);
                ushort capability = ushort.Parse(bss[5], NumberStyles.HexNumber);
                Marshal.WriteInt32(entry + 48, (capability & 2) != 0 ? 2 : 1);
                Marshal.WriteInt32(entry + 56, int.Parse(bss[2]));
                Marshal.WriteInt32(entry + 60, int.Parse(bss[3]));
                Marshal.WriteInt16(entry + 66, 100);
                Marshal.WriteInt16(entry + 88, (short)capability);
                Marshal.WriteInt32(entry + 92, int.Parse(bss[4]));
                Marshal.Copy(elements[i], 0, list + ieAt, elements[i].Length);
                Marshal.WriteInt32(entry + 352, ieAt - entryAt);
                Marshal.WriteInt32(entry + 356, elements[i].Length);
                ieAt += elements[i].Length;
            }
            return ERROR_SUCCESS;
        }

        /// <summary>Only the current connection (WLAN_CONNECTION_ATTRIBUTES) is answered.</summary>
        public static uint WlanQueryInterface(IntPtr hClientHandle, ref Guid pInterfaceGuid, int OpCode, IntPtr pReserved, out int pdwDataSize, out IntPtr ppData, out int pWlanOpcodeValueType)
        {
            pdwDataSize = 0;
            ppData = IntPtr.Zero;
            pWlanOpcodeValueType = 0;
            MachineAdapter adapter = Find(pInterfaceGuid);
            string[] bss = adapter == null ? null : adapter.Bss.Find(b => b[1] == adapter["connected"]);
            // Every other opcode gives ERROR_INVALID_STATE here, while wlanapi answers many other
            // opcodes.
            if (OpCode != wlan_intf_opcode_current_connection || bss == null)
                return ERROR_INVALID_STATE;
            ppData = Alloc(pdwDataSize = ConnectionAttributesSize);
            Marshal.WriteInt32(ppData, 1);
            WriteSsid(ppData + 520, bss[0]);
            Marshal.Copy(Hex(bss[1]), 0, ppData + 560, 6);
            Marshal.WriteInt32(ppData + 576, int.Parse(adapter["quality"]));
            return ERROR_SUCCESS;
        }

        /// <summary>Keeps the profile under its name for WlanConnect.</summary>
        public static uint WlanSetProfile(IntPtr hClientHandle, ref Guid pInterfaceGuid, uint dwFlags, string strProfileXml, string strAllUserProfileSecurity, bool bOverwrite, IntPtr pReserved, out uint pdwReasonCode)
        {
            pdwReasonCode = 0;
            string name = Regex.Match(strProfileXml, "<name>(.*?)</name>").Groups[1].Value;
            if (profiles.ContainsKey(name) && !bOverwrite)
                return 183; // ERROR_ALREADY_EXISTS
            // Profiles live only in this static dictionary for the life of the process and are
            // shared by all interfaces; wlanapi keeps them per interface across restarts.
            profiles[name] = strProfileXml;
            return ERROR_SUCCESS;
        }

        /// <summary>Connects to the strongest network of the profile's SSID and records it in the machine file.</summary>
        public static uint WlanConnect(IntPtr hClientHandle, ref Guid pInterfaceGuid, string strProfile, IntPtr pReserved)
        {
            MachineAdapter adapter = Find(pInterfaceGuid);
            string xml;
            if (adapter == null || !profiles.TryGetValue(strProfile, out xml))
                return ERROR_NOT_FOUND;
            string ssid = System.Security.SecurityElement.FromString("<n>" + Regex.Match(xml, "<SSID>.*?<name>(.*?)</name>", RegexOptions.Singleline).Groups[1].Value + "</n>").Text;
            string[] best = null;
            foreach (string[] bss in adapter.Bss)
                if (bss[0] == ssid && (best == null || int.Parse(bss[2]) > int.Parse(best[2])))
                    best = bss;
            if (best == null)
                return ERROR_NOT_FOUND;
            // The connection is recorded before WlanConnect returns; the real call only starts
            // connecting and reports the outcome through notifications.
            MachineFile.Set(adapter["device"], "connected", best[1]);
            MachineFile.Set(adapter["device"], "quality", best[3]);
            return ERROR_SUCCESS;
        }

        public static uint WlanDisconnect(IntPtr hClientHandle, ref Guid pInterfaceGuid, IntPtr pReserved)
        {
            MachineAdapter adapter = Find(pInterfaceGuid);
            if (adapter == null)
                return ERROR_NOT_FOUND;
            MachineFile.Set(adapter["device"], "connected", "");
            return ERROR_SUCCESS;
        }

        /// <summary>What the adapter's driver reports: "mac", "ip", "gateway", "dns" or "driver".</summary>
        public static string QueryAdapter(Guid interfaceGuid, string field)
        {
            MachineAdapter adapter = Find(interfaceGuid);
            return adapter == null ? null : adapter[field];
        }

        static List<MachineAdapter> Enabled()
        {
            return MachineFile.Read().FindAll(a => a["status"] != "NCS_DISCONNECTED");
        }

        static MachineAdapter Find(Guid interfaceGuid)
        {
            return Enabled().Find(a => new Guid(a["guid"]) == interfaceGuid);
        }

        static IntPtr Alloc(int size)
        {
            IntPtr p = Marshal.AllocHGlobal(size);
            Marshal.Copy(new byte[size], 0, p, size);
            return p;
        }

        static void WriteSsid(IntPtr dot11Ssid, string ssid)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(ssid);
            Marshal.WriteInt32(dot11Ssid, Math.Min(bytes.Length, 32));
            Marshal.Copy(bytes, 0, dot11Ssid + 4, Math.Min(bytes.Length, 32));
        }

        static byte[] Hex(string hex)
        {
            hex = hex.Replace(":", "").Replace("-", "").Replace(" ", "");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber);
            return bytes;
        }
    }
}
