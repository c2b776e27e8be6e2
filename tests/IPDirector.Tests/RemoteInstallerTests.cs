using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Remote_Installer;
using RemoteProtocol;
using Xunit;

namespace IPDirector.Tests
{
    // 124: the agent and the server of the Remote Installer find each other on the loopback; the server sends the
    // agent a new Remote Installer version, which the agent downloads and hands to 003 ("Auto Installer") to unpack.
    // The agent runs in the test process, which needs MONO_IOMAP=all as every program here (README, .ci/run).
    public class RemoteInstallerTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void AgentAndServerMeetOnLoopbackAndTheVersionSentIsUnpackedBy003()
        {
            string root = Path.Combine(Path.GetTempPath(), "remoteinstaller-" + Guid.NewGuid().ToString("N"));
            string bin = Path.Combine(root, "install", "bin");
            Directory.CreateDirectory(bin);
            foreach (string f in Directory.GetFiles(Path.Combine(ProgramRunner.RepoBin, "AutoInstaller")))
                File.Copy(f, Path.Combine(bin, Path.GetFileName(f)));
            // The agent starts "Auto Installer" by name, as on its own machine: here a script on the PATH runs 003 in its
            // folder, the Remote Installer's, where 003 starts "Remote Installer" again.
            string launcher = Path.Combine(root, "Auto Installer");
            File.WriteAllText(launcher, "#!/bin/sh\ncd \"" + bin + "\" && exec mono \"" + Path.Combine(bin, "Auto Installer.exe") + "\" \"$@\"\n");
            File.WriteAllText(Path.Combine(bin, "Remote Installer"), "#!/bin/sh\ntouch restarted.txt\n");
            Process.Start("chmod", "+x \"" + launcher + "\" \"" + Path.Combine(bin, "Remote Installer") + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", root + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Paths.BaseDir = new DirectoryInfo(Path.Combine(root, "install"));

            string zip = Path.Combine(root, "05.50.00.zip");
            // Laid out as the server packs a version (frmServer): the folder's entry, then its files.
            using (ZipArchive z = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                z.CreateEntry("Remote Installer/");
                using (StreamWriter w = new StreamWriter(z.CreateEntry("Remote Installer/version.txt").Open()))
                    w.Write("05.50.00");
            }

            frmStart start = null;
            ManualResetEvent started = new ManualResetEvent(false);
            Thread ui = new Thread(delegate ()
            {
                start = new frmStart(false);
                start.Load += delegate { started.Set(); };
                Application.Run(start);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(started.WaitOne(30000), "frmStart did not start");

            // No database here: the ports and multicast addresses are set as CNetConfiguration holds them once it
            // has read the Net_ parameters, and the agent is started again so that it listens on them.
            int clientPort = FreeUdpPort();
            Dictionary<string, string> net = (Dictionary<string, string>)typeof(NetConfiguration.CNetConfiguration)
                .GetField("m_Parameters", Private).GetValue(frmStart.NetConfiguration);
            lock (net)
            {
                net["Net_RemoteInstallerClientPort"] = clientPort.ToString();
                net["Net_RemoteInstallerClientInstallPort"] = FreeUdpPort().ToString();
                net["Net_RemoteInstallerServerPortStart"] = "46100";
                net["Net_RemoteInstallerServerPortEnd"] = "46199";
                net["Net_RemoteInstallerMulticastAddress"] = "239.255.124.1";
                net["Net_RemoteInstallerInstallMultiCastAdr"] = "239.255.124.2";
            }
            FieldInfo clientField = typeof(frmStart).GetField("m_Client", Private);
            start.Invoke(new MethodInvoker(delegate
            {
                ((Client)clientField.GetValue(start)).Stop();
                Client agent = new Client(null);
                agent.Start();
                clientField.SetValue(start, agent);
                start.OpenServer();
            }));

            // The server announces itself every 5 s; the agent connects and the server shows it.
            frmServer server = (frmServer)typeof(frmStart).GetField("m_frmServer", Private).GetValue(start);
            ucClient machine = null;
            for (int i = 0; i < 300 && machine == null; i++)
            {
                lock (server.m_alUCClient)
                    if (server.m_alUCClient.Count > 0)
                        machine = server.m_alUCClient[0];
                Thread.Sleep(100);
            }
            Assert.NotNull(machine);
            Assert.Equal("127.0.0.1", machine.MachineIP);

            // The server side of a version sending: a listener that serves the file, announced through the
            // machine's command queue, as ucClient.doSendRIVersion does.
            TcpListener files = new TcpListener(IPAddress.Loopback, 0);
            files.Start();
            machine.EnQueueCommand(new Packet(Protocol.Request.Action.BeginSendRIVersion, Path.GetFileName(zip),
                ((IPEndPoint)files.LocalEndpoint).Port, (ulong)new FileInfo(zip).Length));
            Assert.True(files.Server.Poll(30000000, SelectMode.SelectRead), "the agent did not come for the version");
            using (TcpClient agentSide = files.AcceptTcpClient())
            using (FileStream read = File.OpenRead(zip))
                read.CopyTo(agentSide.GetStream());
            files.Stop();

            // The agent hands the version to 003, closes itself, and 003 unpacks it over the installation.
            Assert.True(ui.Join(60000), "the Remote Installer did not close for the update");
            string unpacked = Path.Combine(root, "install", "Remote Installer", "version.txt");
            for (int i = 0; i < 300 && !File.Exists(Path.Combine(bin, "restarted.txt")); i++) Thread.Sleep(100);
            Assert.Equal("05.50.00", File.ReadAllText(unpacked));
            Directory.Delete(root, true);
        }

        private static int FreeUdpPort()
        {
            using (UdpClient u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)u.Client.LocalEndPoint).Port;
        }
    }
}
