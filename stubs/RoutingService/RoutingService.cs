// Stand-in for the local routing service (not in the repository), which 076 IpdComm2 reaches on
// 127.0.0.1:Net_IpdCommPort: the 130 RoutingProtocol commands Connect, WatchDog, SendDataToRemoteMachine,
// SendDataToAllConnectedMachines and Deconnecting, no link to other machines' routers. Applications of a socket type
// given as a remote machine (the XT stand-in for its server) get that machine's ID; the others get this machine's.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CIpRemoteCom;

namespace RoutingProtocol
{
    /// <summary>
    /// Each client gets its machine ID and the workgroup, then every connected application gets the
    /// application list on each change; a watchdog is answered; data goes to the applications of the
    /// destination machine and socket type (all of them for a broadcast).
    /// </summary>
    public sealed class RoutingService : IDisposable
    {
        public const uint DefaultMachineID = 0x01020304;

        private readonly TcpListener m_Listener;
        private readonly uint m_MachineID;
        private readonly string m_Workgroup;
        private readonly Dictionary<SocketStaticType, uint> m_RemoteMachines;
        private readonly List<Client> m_Clients = new List<Client>();
        private readonly object m_NotifyLock = new object();

        private sealed class Client
        {
            public Socket Socket;
            public SocketStaticType Type;
            public uint MachineID;
        }

        public RoutingService(int _Port, uint _MachineID, string _Workgroup, Dictionary<SocketStaticType, uint> _RemoteMachines)
        {
            m_MachineID = _MachineID;
            m_Workgroup = _Workgroup;
            m_RemoteMachines = _RemoteMachines;
            m_Listener = new TcpListener(IPAddress.Loopback, _Port);
            m_Listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        Socket socket = m_Listener.AcceptSocket();
                        new Thread(() => Serve(socket)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; } }

        /// <summary>The connected applications: machine ID and socket type.</summary>
        public List<KeyValuePair<uint, SocketStaticType>> Connected
        {
            get { lock (m_Clients) return m_Clients.Select(c => new KeyValuePair<uint, SocketStaticType>(c.MachineID, c.Type)).ToList(); }
        }

        /// <summary>RoutingService.exe port [machine ID [workgroup [socket type=remote machine ID ...]]], IDs decimal or 0x hex.</summary>
        public static void Main(string[] _Args)
        {
            Dictionary<SocketStaticType, uint> remote = new Dictionary<SocketStaticType, uint>();
            foreach (string pair in _Args.Skip(3))
            {
                string[] parts = pair.Split('=');
                remote[(SocketStaticType)Enum.Parse(typeof(SocketStaticType), parts[0], true)] = ParseID(parts[1]);
            }
            using (RoutingService service = new RoutingService(int.Parse(_Args[0]), _Args.Length > 1 ? ParseID(_Args[1]) : DefaultMachineID,
                _Args.Length > 2 ? _Args[2] : "WORKGROUP", remote))
            {
                Console.WriteLine("Routing service on 127.0.0.1:" + service.Port + ", machine " + service.m_MachineID);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public static uint ParseID(string _Text)
        {
            return _Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? uint.Parse(_Text.Substring(2), NumberStyles.HexNumber) : (uint)long.Parse(_Text);
        }

        private void Serve(Socket _Socket)
        {
            byte[] buffer = new byte[4 * Packet.SocketBuffer];
            int used = 0;
            try
            {
                while (true)
                {
                    int read = _Socket.Receive(buffer, used, buffer.Length - used, SocketFlags.None);
                    if (read == 0)
                        break;
                    used += read;
                    int offset = 0;
                    while (offset < used)
                    {
                        Packet packet = new Packet();
                        bool bad, needMore;
                        int next = packet.FromBytes(_Socket.RemoteEndPoint, buffer, offset, used, out bad, out needMore, null);
                        if (needMore)
                            break;
                        offset = next;
                        Handle(_Socket, packet);
                    }
                    Array.Copy(buffer, offset, buffer, 0, used - offset);
                    used -= offset;
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            Remove(_Socket);
            _Socket.Close();
        }

        private void Handle(Socket _Socket, Packet _Packet)
        {
            switch (_Packet.Command)
            {
                case ProtocolCmd.Connect:
                    Client client = new Client { Socket = _Socket, Type = (SocketStaticType)_Packet.Arg1 };
                    if (!m_RemoteMachines.TryGetValue(client.Type, out client.MachineID))
                        client.MachineID = m_MachineID;
                    lock (m_Clients)
                        m_Clients.Add(client);
                    Console.WriteLine("connected: " + client.Type + " as machine " + client.MachineID);
                    Send(_Socket, new Packet(ProtocolCmd.Connected, client.MachineID, m_Workgroup));
                    NotifyApplicationList();
                    break;
                case ProtocolCmd.WatchDog:
                    Send(_Socket, new Packet(ProtocolCmd.WatchDogAck));
                    break;
                case ProtocolCmd.SendDataToRemoteMachine:
                    uint machine = (uint)_Packet.Arg1;
                    SocketStaticType destination = (SocketStaticType)_Packet.Arg2;
                    Relay(c => c.MachineID == machine && c.Type == destination, new Packet(ProtocolCmd.SendDataToRemoteMachine,
                        _Packet.Arg1, _Packet.Arg2, _Packet.Arg3, _Packet.Arg4, _Packet.Arg5, _Packet.Arg6, _Packet.Arg7));
                    break;
                case ProtocolCmd.SendDataToAllConnectedMachines:
                    Relay(c => true, new Packet(ProtocolCmd.SendDataToAllConnectedMachines, _Packet.Arg1));
                    break;
                case ProtocolCmd.Deconnecting:
                    Remove(_Socket);
                    break;
            }
        }

        private void Remove(Socket _Socket)
        {
            List<Client> removed;
            lock (m_Clients)
            {
                removed = m_Clients.Where(c => c.Socket == _Socket).ToList();
                m_Clients.RemoveAll(c => c.Socket == _Socket);
            }
            foreach (Client client in removed)
                Console.WriteLine("disconnected: " + client.Type + " as machine " + client.MachineID);
            if (removed.Count > 0)
                NotifyApplicationList();
        }

        /// <summary>One list at a time, built and sent under one lock: a list built before a change never reaches the
        /// applications after the list built since (an application would keep a list without one that has reconnected).</summary>
        private void NotifyApplicationList()
        {
            lock (m_NotifyLock)
            {
                ApplicationList applications = new ApplicationList();
                lock (m_Clients)
                {
                    foreach (Client client in m_Clients)
                        applications.Add(new ApplicationInfo(client.MachineID, m_MachineID, client.Type, Environment.MachineName));
                }
                Relay(c => true, new Packet(ProtocolCmd.NotifyApplicationList, applications));
            }
        }

        private void Relay(Func<Client, bool> _To, Packet _Packet)
        {
            List<Client> clients;
            lock (m_Clients)
                clients = m_Clients.Where(_To).ToList();
            foreach (Client client in clients)
                Send(client.Socket, _Packet);
        }

        private static void Send(Socket _Socket, Packet _Packet)
        {
            try
            {
                lock (_Socket)
                    _Socket.Send(_Packet.ToBytes());
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        public void Dispose()
        {
            m_Listener.Stop();
            lock (m_Clients)
            {
                foreach (Client client in m_Clients)
                    client.Socket.Close();
                m_Clients.Clear();
            }
        }
    }
}
