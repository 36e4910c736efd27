// Stand-in for Shell32, the COM interop of the Windows shell. Called members only. The Control Panel
// folder holds "Network Connections", whose items are this machine's connections from the machine
// file (stubs/WlanApi/MachineFile.cs). Enable and disable change a connection's status there; shell
// windows are not opened: one line on standard output says what would open.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NETCONLib;
using WlanApi;

namespace Shell32
{
    public enum ShellSpecialFolderConstants
    {
        ssfCONTROLS = 3
    }

    public interface IShellDispatch
    {
        Folder NameSpace(object vDir);
    }

    public interface IShellDispatch2 : IShellDispatch
    {
        void ShellExecute(string File, object vArgs, object vDir, object vOperation, object vShow);
    }

    [ComImport, Guid("286E6F1B-7113-4355-9562-96B7E9D64C54"), CoClass(typeof(ShellClass))]
    public interface Shell : IShellDispatch2
    {
    }

    public class ShellClass : Shell
    {
        public Folder NameSpace(object vDir)
        {
            // Only the Control Panel constant gives a folder in this stub, and any other special
            // folder or path gives null, whereas the Windows shell opens those as well.
            if (Convert.ToInt32(vDir) != (int)ShellSpecialFolderConstants.ssfCONTROLS)
                return null;
            FolderItem connections = new FolderItem("Network Connections", null);
            connections.GetFolder = new Folder(() =>
            {
                List<FolderItem> items = new List<FolderItem>();
                IEnumerator all = new NetSharingManagerClass().EnumEveryConnection.GetEnumerator();
                while (all.MoveNext())
                    items.Add(new FolderItem(((INetConnectionProps)all.Current).Name, (INetConnection)all.Current));
                return items;
            });
            return new Folder(() => new List<FolderItem> { connections });
        }

        /// <summary>
        /// This stub only prints the operation and file name and ignores the arguments, directory
        /// and show flag, unlike the Windows shell, which starts the file with that verb.
        /// </summary>
        public void ShellExecute(string File, object vArgs, object vDir, object vOperation, object vShow)
        {
            Console.WriteLine("Shell: would {0} {1}", vOperation, File);
        }
    }

    public class Folder
    {
        Func<List<FolderItem>> list;

        public Folder(Func<List<FolderItem>> list)
        {
            this.list = list;
        }

        public FolderItems Items()
        {
            return new FolderItems(list());
        }

        public FolderItem ParseName(string bName)
        {
            return list().Find(i => i.Name == bName);
        }
    }

    public class FolderItems : List<FolderItem>
    {
        public FolderItems(List<FolderItem> items) : base(items) { }
    }

    public class FolderItem
    {
        INetConnection connection;

        public FolderItem(string name, INetConnection connection)
        {
            Name = name;
            this.connection = connection;
        }

        public string Name { get; private set; }
        public object GetFolder { get; internal set; }

        /// <summary>A connection offers the wireless-networks window and, by its status, enable or disable.</summary>
        public FolderItemVerbs Verbs()
        {
            FolderItemVerbs verbs = new FolderItemVerbs();
            if (connection == null)
                return verbs;
            verbs.Add(new FolderItemVerb("&View Available Wireless Networks", () => Console.WriteLine("Shell: would open View Available Wireless Networks for " + Name)));
            if (((INetConnectionProps)connection).Status == tagNETCON_STATUS.NCS_DISCONNECTED)
                verbs.Add(new FolderItemVerb("En&able", connection.Connect));
            else
                verbs.Add(new FolderItemVerb("Disa&ble", connection.Disconnect));
            return verbs;
        }
    }

    public class FolderItemVerbs : List<FolderItemVerb>
    {
    }

    public class FolderItemVerb
    {
        Action action;

        public FolderItemVerb(string name, Action action)
        {
            Name = name;
            this.action = action;
        }

        public string Name { get; private set; }

        public void DoIt()
        {
            action();
        }
    }
}
