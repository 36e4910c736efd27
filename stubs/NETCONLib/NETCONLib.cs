// Stand-in for NETCONLib, the COM interop of Windows' network connections (HNetCfg). There is no COM
// here: these managed types hold the called members only, and their state is this machine's network
// connections as the machine file (stubs/WlanApi/MachineFile.cs) lists them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WlanApi;

namespace NETCONLib
{
    public enum tagNETCON_STATUS
    {
        NCS_DISCONNECTED = 0,
        NCS_CONNECTED = 2,
        NCS_MEDIA_DISCONNECTED = 7
    }

    public interface INetConnection
    {
        void Connect();
        void Disconnect();
    }

    public interface INetConnectionProps
    {
        string Name { get; }
        string DeviceName { get; }
        tagNETCON_STATUS Status { get; }
    }

    public interface INetSharingEveryConnectionCollection : IEnumerable
    {
    }

    [ComImport, Guid("C08956B7-1CD3-11D1-B1C5-00805FC1270E"), CoClass(typeof(NetSharingManagerClass))]
    public interface NetSharingManager
    {
        INetSharingEveryConnectionCollection EnumEveryConnection { get; }
        INetConnectionProps get_NetConnectionProps(INetConnection pNetConnection);
    }

    public class NetSharingManagerClass : NetSharingManager
    {
        public INetSharingEveryConnectionCollection EnumEveryConnection
        {
            get { return new Connections(MachineFile.Read().ConvertAll(a => new Connection(a))); }
        }

        public INetConnectionProps get_NetConnectionProps(INetConnection pNetConnection)
        {
            return (Connection)pNetConnection;
        }
    }

    class Connections : List<Connection>, INetSharingEveryConnectionCollection
    {
        public Connections(List<Connection> all) : base(all) { }
    }

    /// <summary>One connection of the machine file; Connect and Disconnect enable or disable it there.</summary>
    class Connection : INetConnection, INetConnectionProps
    {
        MachineAdapter adapter;

        public Connection(MachineAdapter adapter)
        {
            this.adapter = adapter;
        }

        public string Name { get { return adapter["name"]; } }
        public string DeviceName { get { return adapter["device"]; } }

        public tagNETCON_STATUS Status
        {
            get { return (tagNETCON_STATUS)Enum.Parse(typeof(tagNETCON_STATUS), adapter["status"]); }
        }

        public void Connect()
        {
            SetStatus(adapter["connected"].Length > 0 ? tagNETCON_STATUS.NCS_CONNECTED : tagNETCON_STATUS.NCS_MEDIA_DISCONNECTED);
        }

        public void Disconnect()
        {
            SetStatus(tagNETCON_STATUS.NCS_DISCONNECTED);
        }

        void SetStatus(tagNETCON_STATUS status)
        {
            MachineFile.Set(DeviceName, "status", status.ToString());
            adapter.Values["status"] = status.ToString();
        }
    }
}
