using System;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Each test writes its own copy of the sample machine file and points the stand-ins at it.
    /// </summary>
    static class Machine
    {
        public static string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs", "machine.txt");

        public static string Use(string text = null)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text ?? File.ReadAllText(Sample));
            Environment.SetEnvironmentVariable("WIFI_INSPECTOR_MACHINE", path);
            return path;
        }
    }
}
