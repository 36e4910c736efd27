/*
 * Checks that the connection-dialog helper, given an adapter's device name, prints one shell line
 * and returns true, and that an unknown name prints nothing and returns false; sharing the
 * "machine" collection keeps xUnit from running this alongside other tests that change the machine
 * variable and Console.Out.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    [Collection("machine")]
    public class ControlPanelTests
    {
        /// <summary>
        /// Console.Out is swapped only for the job's run and restored in finally, so the captured
        /// text holds just what the job printed even if it throws.
        /// </summary>
        static string Run(Func<bool> job, out bool result)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try { result = job(); } finally { Console.SetOut(console); }
            return output.ToString();
        }

        [Fact]
        public void OpensTheWirelessNetworksWindowOfTheNamedAdapterOnly()
        {
            Machine.Use();
            bool found;
            string line = Run(() => ControlPanel.Program.ShowNetworkConnectionDialog("Intel(R) WiFi Link 5300 AGN"), out found);
            Assert.True(found);
            Assert.Equal("Shell: would open View Available Wireless Networks for Wireless Network Connection", line.Trim());

            Assert.Equal("", Run(() => ControlPanel.Program.ShowNetworkConnectionDialog("No Such Adapter"), out found));
            Assert.False(found);
        }
    }
}
