namespace WifiMonitor
{
    /// <summary>
    /// Hands the adapter operations to ControlPanel.CP, which works through the Network Connections
    /// folder.
    /// </summary>
    class WifiOpsProxy
    {
        public void toggleEnableState(string adapterDescription)
        {
            ControlPanel.CP.toggleEnableState(adapterDescription);
        }

        public void showWifiNetworks(string adapterDescription)
        {
            ControlPanel.CP.ShowNetworkConnectionDialog(adapterDescription);
        }

        /// <summary>
        /// The operations run in this process, so there is nothing to release.
        /// </summary>
        public void shutdown()
        {
        }
    }
}
