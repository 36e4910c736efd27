/*
 * Opens the "View Available Wireless Networks" action for the network adapter named on the command
 * line. Main passes the first argument to ShowNetworkConnectionDialog. That method first copies
 * every connection and its properties from the sharing manager into a static list. It then walks
 * the Control Panel's Network Connections shell folder, links each item to that list by connection
 * name, and runs the verb on the item whose device name equals the argument.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using NETCONLib;
using Shell32;

namespace ControlPanel
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            System.Diagnostics.Debug.WriteLine("Here ");
            string[] arguments = Environment.GetCommandLineArgs();
            // With no argument, no dialog is attempted.
            if (arguments.Length > 1)
                ShowNetworkConnectionDialog(arguments[1]);


            // The process stays alive for ten seconds before exiting, whether or not a dialog was
            // opened.
            Thread.Sleep(10000);
        }

        private static List<NetConDef> connection_defs = new List<NetConDef>();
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
        private static void updateConnectionDefinitions()
        {
            // Clearing first stops repeated refreshes from adding duplicate entries.
            connection_defs.Clear();
            NetSharingManager sharing_manager = new NetSharingManagerClass();
            INetSharingEveryConnectionCollection col = sharing_manager.EnumEveryConnection; //collection
            System.Collections.IEnumerator enumerator = col.GetEnumerator();
            while (enumerator.MoveNext())
            {
                INetConnection nc = (enumerator.Current) as INetConnection;
                INetConnectionProps props = sharing_manager.get_NetConnectionProps(nc);
                connection_defs.Add(new NetConDef(nc, props));
            }
        }
        private static NetConDef getConnectionForName(string name)
        {
            foreach (NetConDef def in connection_defs)
            {
                // The first connection whose display name matches exactly is returned; null means
                // no match, and the caller checks for it.
                if (def.props.Name == name)
                    return def;
            }
            return null;
        }

        public static bool ShowNetworkConnectionDialog(string name)
        {
            updateConnectionDefinitions();
            Shell32.Shell shell = new ShellClass();
            Shell32.Folder fldr = shell.NameSpace(ShellSpecialFolderConstants.ssfCONTROLS);
            Shell32.Folder networkConnectionFolder = null;
            Shell32.FolderItem wifiFolderItem = null;

            Shell32.FolderItems controlPanelItems = fldr.Items();
            fldr.ParseName("java.cpl");


            //Find the Network Connections
            foreach (Shell32.FolderItem item in controlPanelItems)
            {
                // This is an exact, case-sensitive match on the shown item name, so a folder shown
                // under any other name leads to a false result.
                if ("Network Connections" == item.Name)
                {
                    networkConnectionFolder = item.GetFolder as Shell32.Folder;
                    break;
                }
            }
            if (networkConnectionFolder == null)
                return false;
            Shell32.FolderItems connectionItems = networkConnectionFolder.Items();
            //Find which interface is wifi connected
            foreach (Shell32.FolderItem item in connectionItems)
            {
                NetConDef def = getConnectionForName(item.Name);
                // The shell item is linked to a connection by display name, and the adapter is
                // then chosen by its DeviceName property rather than by that display name.
                if(def != null && def.props.DeviceName == name ){
                    wifiFolderItem = item;
                    break;
                    
                }
            }
            if (wifiFolderItem == null)
                return false;

            foreach (Shell32.FolderItemVerb folderItemVerb in wifiFolderItem.Verbs())
            {
                // Verb names include the ampersand accelerator marker, so the comparison text has
                // to include it too.
                if (folderItemVerb.Name == "&View Available Wireless Networks")
                {
                    folderItemVerb.DoIt();
                    return true;
                }
            }
            // The result is also false when the adapter is found but has no such verb.
            return false;
        }
    }
}
