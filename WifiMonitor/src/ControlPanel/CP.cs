/*
 * Toggles a network adapter between enabled and disabled, and runs named shell verbs on its
 * Network Connections item, with the adapter chosen by its device description. Each public path
 * except the Vista method first rebuilds the static connection_defs list from the sharing
 * manager's connection enumeration, then looks entries up by DeviceName or by connection Name. The
 * toggles either call Connect or Disconnect on the connection object or go through executeVerb,
 * which walks the Control Panel shell folder to the matching item and runs the verb whose label
 * matches exactly. Each toggle asks for Yes/No confirmation before it acts.
 */
using System;
using System.Collections.Generic;
using NETCONLib;
using Shell32;
using System.Windows.Forms;
using sharpwrapi;

namespace ControlPanel
{
    public class CP
    {
        /// <summary>
        /// Shared list of every connection with its properties; it is cleared and refilled on each
        /// update call, so entries are only as current as the last refresh.
        /// </summary>
        private static List<NetConDef> connection_defs = new List<NetConDef>();

        public static void toggleEnableState(string adapter_description)
        {
            // Refreshing first makes the status read below current, not whatever an earlier call
            // captured.
            updateConnectionDefinitions();

            NetConDef ncd = getConnectionForDevName(adapter_description);
            // No connection has this DeviceName, so nothing is shown or changed.
            if (ncd == null)
            {
                return;
            }

            // Connected and media-disconnected both count as enabled and lead to the disable
            // prompt; any other status leads to the enable prompt.
            if (ncd.props.Status == tagNETCON_STATUS.NCS_MEDIA_DISCONNECTED ||
                ncd.props.Status == tagNETCON_STATUS.NCS_CONNECTED)
            {
                if (DialogResult.Yes == MessageBox.Show("You are about to disable \n" + adapter_description + "\nIs this Ok?", "Info", MessageBoxButtons.YesNo))
                {
                    ncd.connection.Disconnect();
                }
            }
            else
            {
                if (DialogResult.Yes == MessageBox.Show("You are about to enable \n" + adapter_description + "\nIs this Ok?", "Info", MessageBoxButtons.YesNo))
                {
                    ncd.connection.Connect();
                }
            }
        }

        /// <summary>
        /// Same toggle through the folder's context-menu verbs, with the same statuses counted as
        /// enabled.
        /// </summary>
        public static void toggleEnableStateVerb(string adapter_description)
        {
            updateConnectionDefinitions();

            NetConDef ncd = getConnectionForDevName(adapter_description);
            if (ncd == null)
            {
                return;
            }

            if (ncd.props.Status != tagNETCON_STATUS.NCS_CONNECTED &&
                ncd.props.Status != tagNETCON_STATUS.NCS_MEDIA_DISCONNECTED)
            {
                if (DialogResult.Yes == MessageBox.Show("You are about to enable \n" + adapter_description + "\nIs this Ok?", "Info", MessageBoxButtons.YesNo))
                {
                    // Verb labels carry the ampersand accelerator marker and must equal the
                    // shell's menu text exactly; otherwise executeVerb returns false, and that
                    // result is ignored here.
                    executeVerb(adapter_description, "En&able");
                }
            }
            else
            {
                if (DialogResult.Yes == MessageBox.Show("You are about to disable \n" + adapter_description + "\nIs this Ok?", "Info", MessageBoxButtons.YesNo))
                {
                    executeVerb(adapter_description, "Disa&ble");
                }
            }
        }

        /// <summary>
        /// Linear search returning the first match or null, so with duplicate descriptions only the
        /// earliest enumerated connection is reachable.
        /// </summary>
        private static NetConDef getConnectionForDevName(string name)
        {
            foreach (NetConDef ncd in connection_defs)
            {
                if (ncd.props.DeviceName == name)
                {
                    return ncd;
                }
            }
            return null;
        }

        private static void updateConnectionDefinitions()
        {
            connection_defs.Clear();
            NetSharingManager sharingManager = new NetSharingManager(); // has to be created before the collection is enumerated
            INetSharingEveryConnectionCollection connections = sharingManager.EnumEveryConnection;
            System.Collections.IEnumerator enumerator = connections.GetEnumerator();
            while (enumerator.MoveNext())
            {
                INetConnection connection = enumerator.Current as INetConnection;
                // Properties are read once here, so each entry's Status is a snapshot taken during
                // this enumeration.
                INetConnectionProps props = sharingManager.get_NetConnectionProps(connection);
                connection_defs.Add(new NetConDef(connection, props));
            }
        }

        /// <summary>
        /// Same search on the connection Name, which executeVerb compares with shell folder item
        /// names.
        /// </summary>
        private static NetConDef getConnectionForName(string name)
        {
            foreach (NetConDef ncd in connection_defs)
            {
                if (ncd.props.Name == name)
                {
                    return ncd;
                }
            }
            return null;
        }

        public static bool ShowNetworkConnectionDialog(string name)
        {
            // True only if the adapter's item was found and offered a verb with exactly this
            // label.
            return executeVerb(name, "&View Available Wireless Networks");
        }

        public static void VistaShowWifiNetworksConnection()
        {
            Shell32.Shell shell = new Shell32.ShellClass();
            Shell32.IShellDispatch2 sd2 = (Shell32.IShellDispatch2)shell;
            if (sd2 != null)
            {
                String target = "::{20d04fe0-3aea-1069-a2d8-08002b30309d}\\::{21ec2020-3aea-1069-a2dd-08002b30309d}\\::{38A98528-6CBF-4CA9-8DC0-B1E1D10F7B1B}";
                sd2.ShellExecute(target, null, null, "open", 1);
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo = new System.Diagnostics.ProcessStartInfo("WifiOperations.exe");
            }
        }

        /// <summary>
        /// Returns false when the Network Connections folder, the adapter's item or the verb is not
        /// found, and true once the verb has run.
        /// </summary>
        public static bool executeVerb(string name, string targetVerb)
        {
            // The refresh is needed because folder items are tied to adapters through
            // connection_defs.
            updateConnectionDefinitions();

            Shell32.Shell shell = new Shell32.ShellClass();
            Shell32.Folder controlPanel = shell.NameSpace(Shell32.ShellSpecialFolderConstants.ssfCONTROLS);
            Shell32.Folder netConFolder = null;
            Shell32.FolderItem netConFolderItem = null;
           
            Shell32.FolderItems controlPanelItems = controlPanel.Items();
            foreach (Shell32.FolderItem fi in controlPanelItems)
            {
                // The folder is found by an exact comparison with its display name.
                if ("Network Connections" == fi.Name)
                {
                    netConFolder = fi.GetFolder as Shell32.Folder;
                    break;
                }
            }
            if (netConFolder == null)
            {
                return false;
            }

            Shell32.FolderItems connectionItems = netConFolder.Items();
            foreach (Shell32.FolderItem fi in connectionItems)
            {
                // Links shell item to adapter: the item name must equal a connection Name whose
                // DeviceName equals the requested description.
                NetConDef ncd = getConnectionForName(fi.Name);
                if (ncd != null && ncd.props.DeviceName == name)
                {
                    netConFolderItem = fi;
                    break;
                }
            }
            if (netConFolderItem == null)
            {
                return false;
            }

            // Execute verb
            foreach (Shell32.FolderItemVerb iv in netConFolderItem.Verbs())
            {

                if (iv.Name == targetVerb)
                {
                    // Only the first verb with a matching label is run.
                    iv.DoIt();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Pairs a connection object with the properties read for it during enumeration.
        /// </summary>
        private class NetConDef
        {
            public INetConnection connection;
            public INetConnectionProps props;

            public NetConDef(INetConnection connection, INetConnectionProps props)
            {
                this.connection = connection;
                this.props = props;
            }
        }

    } // end of class cp
} // end of namespace
