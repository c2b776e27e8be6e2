using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using MonitoringManager;
using RenlaNix;
using Xunit;

namespace IPDirector.Tests
{
    // 112: components register with MonitorManager (CPing does so itself); the monitor object that the
    // debug window and the remoting clients use reads their state and their messages by component id.
    public class LegacyMonitoringTests
    {
        [Fact]
        public void MonitorCollectsTheStateOfARegisteredComponent()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ipd-monitoring-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                CPing ping = CPing.Ping;
                Assert.True(ping.CanWriteInDirectory(folder));

                IMonitoringRemoteObject monitor = MonitorManager.Instance.GetLocalObject(ping);
                int id = MonitorManager.Instance.GetID(ping);
                Assert.Contains(monitor.GetComponentList(), component => component.ID == id && component.Name == "Ping");

                IGrid grid = new Grid();
                ILists lists = new Lists();
                monitor.GetData(id, MonitoringType.Client, ref grid, ref lists);

                IList written = lists.List.Single(list => list.Name == "Write In Directory History");
                Assert.Contains(written.ListValue, row => row.ListValue[0].Value == folder && row.ListValue[2].Value == "True");
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void MessagesReachEachOpenSessionOnce()
        {
            IMonitoringRemoteObject monitor = MonitorManager.Instance.GetLocalObject(CPing.Ping);
            int session = monitor.GetIDSession();
            try
            {
                MonitorManager.Instance.SendMessage(CPing.Ping, "share not reachable");

                Assert.True(monitor.IsMessageWaiting(session));
                IMessage message = monitor.GetMessageWaiting(session).Single();
                Assert.Equal("share not reachable", message.Value);
                Assert.Equal(MonitorManager.Instance.GetID(CPing.Ping), message.IDComponent);
                Assert.False(monitor.IsMessageWaiting(session));
            }
            finally
            {
                monitor.FreeIDSession(session);
            }
            Assert.Null(monitor.GetMessageWaiting(session));
        }

        // The monitoring server's side of a machine (MonitoringClient on the accepted socket) takes a reply that
        // reaches it in two reads: the machine's name from its Remote Installer infos.
        [Fact]
        public void MonitoringClientTakesAReplyThatArrivesInTwoReads()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                using (Socket machine = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    machine.Connect(listener.LocalEndpoint);
                    MonitoringConnection.MonitoringClient client = new MonitoringConnection.MonitoringClient(null, listener.AcceptSocket());
                    try
                    {
                        RemoteProtocol.RemoteInstallerInfos infos = new RemoteProtocol.RemoteInstallerInfos();
                        infos.Version = "1.0";
                        infos.MachineName = "split-machine";
                        infos.TorbetorSerialNumberParameters = "";
                        byte[] reply = new RemoteProtocol.Packet(RemoteProtocol.Protocol.Reply.Info.RemoteInstallerInfo, infos).ToBytes();
                        machine.Send(reply, 0, reply.Length / 2, SocketFlags.None);
                        System.Threading.Thread.Sleep(1500);
                        machine.Send(reply, reply.Length / 2, reply.Length - reply.Length / 2, SocketFlags.None);
                        Assert.True(System.Threading.SpinWait.SpinUntil(() => client.MachineName == "split-machine", 5000), client.MachineName);
                    }
                    finally
                    {
                        client.Dispose();
                    }
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        // A program publishes its monitor (MonitorManager.Init: the object "MonitorManager" over TCP
        // remoting on its monitoring port), and the monitoring console's page for that host and port (ucMonitoring, as
        // the console builds it) pulls the list of the components registered there.
        [Fact]
        public void MonitoringConsoleListsTheComponentsAProgramPublishes()
        {
            ProgramRunner.RunInProgramDomain(ConsoleJob);
        }

        private static void ConsoleJob()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // without the remoting channel's Windows security, which Mono's TCP channel does not register
            MonitorManager.Instance.Init(port, ApplicationList.IPDirector, "", "", false);
            int id = MonitorManager.Instance.GetID(CPing.Ping);

            using (Form form = new Form())
            {
                ucMonitoring console = new ucMonitoring("IPDirector", "127.0.0.1", port);
                form.Controls.Add(console);
                form.Show();
                ComboBox components = (ComboBox)console.Controls.Find("cbxComponent", true).Single();
                Stopwatch watch = Stopwatch.StartNew();
                while (components.Items.Count == 0 && watch.ElapsedMilliseconds < 10000)
                    Application.DoEvents();
                Assert.Contains(components.Items.Cast<IMonitorableComponent>(), component => component.ID == id && component.Name == "Ping");
            }
        }
    }
}
