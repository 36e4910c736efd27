// Stand-in for this machine's Wi-Fi adapters (see Wlan.cs): reads and updates the plain text machine
// file that the environment variable WIFI_INSPECTOR_MACHINE names. One "[adapter]" section per
// adapter with "key = value" lines; each "bss = SSID | BSSID | RSSI | link quality | centre frequency
// in kHz | capability | information elements as hex" line is one network that the adapter sees.
using System;
using System.Collections.Generic;
using System.IO;

namespace WlanApi
{
    public class MachineAdapter
    {
        public Dictionary<string, string> Values = new Dictionary<string, string>();
        public List<string[]> Bss = new List<string[]>();

        public string this[string key]
        {
            get { string v; return Values.TryGetValue(key, out v) ? v : ""; }
        }
    }

    public static class MachineFile
    {
        public static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("WIFI_INSPECTOR_MACHINE"); }
        }

        public static List<MachineAdapter> Read()
        {
            List<MachineAdapter> adapters = new List<MachineAdapter>();
            if (string.IsNullOrEmpty(FilePath) || !File.Exists(FilePath))
                return adapters;
            MachineAdapter current = null;
            foreach (string raw in File.ReadAllLines(FilePath))
            {
                string line = raw.Trim();
                if (line == "[adapter]")
                    adapters.Add(current = new MachineAdapter());
                int eq = line.IndexOf('=');
                if (current == null || line.StartsWith("#") || eq < 0)
                    continue;
                string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                if (key == "bss")
                    current.Bss.Add(Array.ConvertAll(value.Split('|'), s => s.Trim()));
                else
                    current.Values[key] = value;
            }
            return adapters;
        }

        /// <summary>Writes key = value into the section of the adapter whose device is given.</summary>
        public static void Set(string device, string key, string value)
        {
            List<string> lines = new List<string>(File.ReadAllLines(FilePath));
            int start = -1, end = lines.Count, at = -1;
            for (int i = 0; i < lines.Count && end == lines.Count; i++)
            {
                if (lines[i].Trim() == "[adapter]")
                {
                    if (at >= 0)
                        end = i;
                    else
                        start = i;
                }
                else if (start >= 0 && KeyOf(lines[i]) == "device" && lines[i].Split('=')[1].Trim() == device)
                    at = start + 1;
            }
            if (at < 0)
                return;
            for (int i = start + 1; i < end; i++)
                if (KeyOf(lines[i]) == key)
                    lines.RemoveAt(at = i--);
            lines.Insert(at, key + " = " + value);
            File.WriteAllLines(FilePath, lines.ToArray());
        }

        static string KeyOf(string line)
        {
            int eq = line.IndexOf('=');
            return eq < 0 ? null : line.Substring(0, eq).Trim();
        }
    }
}
