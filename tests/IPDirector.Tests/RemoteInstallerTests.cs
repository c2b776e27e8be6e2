using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using RemoteProtocol;
using Xunit;

namespace IPDirector.Tests
{
    // 124 with 003: the Remote Installer runs as its own process, started as the README starts it (agent and server
    // window) in an installation of its own, with the SQL Server stand-in giving its ports (Net_ parameters). A user
    // sends the server's Remote Installer version to the machine card of the server window (its context menu, then
    // Yes); the agent receives it, hands it to 003 ("Auto Installer") and closes, and 003 unpacks it over the
    // installation and starts "Remote Installer" again.
    public class RemoteInstallerTests
    {
        [Fact]
        public void AgentAndServerMeetOnLoopbackAndTheVersionSentIsUnpackedBy003()
        {
            string root, ri = Install(out root);
            // The programs start each other by name from the Remote Installer's folder, where Windows completes the
            // name with ".exe" and Mono does not: the names stand there. The restarted "Remote Installer" leaves a mark.
            string mark = Path.Combine(root, "restarted.txt");
            File.WriteAllText(Path.Combine(ri, "Auto Installer"), "#!/bin/sh\nexec mono \"" + Path.Combine(ri, "Auto Installer.exe") + "\" \"$@\"\n");
            File.WriteAllText(Path.Combine(ri, "Remote Installer"), "#!/bin/sh\necho restarted > \"" + mark + "\"\n");
            Run("chmod", "+x", Path.Combine(ri, "Auto Installer"), Path.Combine(ri, "Remote Installer"));
            string window;
            Process program = StartServer(ri, out window);
            try
            {
                Choose(window, 4, "^Send Remote Installer$");
                ClickYes();

                // The agent hands the version to 003 and closes the program's windows (its threads end later).
                for (int i = 0; i < 2400 && !File.Exists(mark); i++) Thread.Sleep(100);
                Assert.True(File.Exists(mark), "003 did not start the Remote Installer again");
                Assert.Equal("", Run("xdotool", "search", "--name", "^Remote Installer - Server$").Trim());
                // The version holds the Remote Installer's folder and the User Manager's, which 003 made.
                Assert.True(Directory.Exists(Path.Combine(root, "User Manager")), "003 did not unpack the version");
            }
            finally
            {
                Stop(program, root);
            }
        }

        // The machine card's Configure Serial Number asks (Yes) and opens the serial-number wizard (079 through its
        // stand-in); the number given there goes to the machine's agent, which writes it and reports it back to its card.
        [Fact]
        public void SerialNumberGivenInTheWizardReachesTheMachineCard()
        {
            string root, ri = Install(out root);
            string window;
            Process program = StartServer(ri, out window);
            string shown = WaitForWindow("^SN : [0-9]");
            uint before = uint.Parse(Run("xdotool", "getwindowname", shown).Trim().Substring(5));
            uint serial = before % 9000 + 1000 + 1;
            try
            {
                // the card has a number, so 079 asks first whether to configure it again
                Choose(window, 8, "^Serial Number for ");
                ClickYes();
                // the wizard's box gets the focus and the number, and its Return (OK) closes it: while the wizard shows,
                // the keys have not reached its box (on a busy machine the wizard's window can show before it takes them)
                string wizard = WaitForWindow("^Serial Number$");
                for (int i = 0; i < 5 && Run("xdotool", "search", "--onlyvisible", "--name", "^Serial Number$").Trim() != ""; i++)
                {
                    Run("xdotool", "windowraise", wizard, "windowfocus", "--sync", wizard, "mousemove", "--window", wizard, "100", "20", "click", "1");
                    Run("xdotool", "key", "End", "BackSpace", "BackSpace", "BackSpace", "BackSpace", "BackSpace", "BackSpace", "BackSpace", "BackSpace", "BackSpace", "BackSpace");
                    Run("xdotool", "type", serial.ToString());
                    Run("xdotool", "key", "Return");
                    for (int j = 0; j < 10 && Run("xdotool", "search", "--onlyvisible", "--name", "^Serial Number$").Trim() != ""; j++) Thread.Sleep(500);
                }
                WaitForWindow("^SN : " + serial + "$");
            }
            finally
            {
                new IpdTORBETORSerialNumber.TORBETORSerialNumber().SetSerialNumber(before);
                Stop(program, root);
            }
        }

        // The workgroup's database label (its right click) offers Execute script; the script given in that dialog
        // runs on the workgroup's database, a batch per GO line, once the question has its Yes.
        [Fact]
        public void ScriptGivenToTheDatabaseMenuRunsOnTheDatabase()
        {
            string root, ri = Install(out root);
            string window, key = "j59" + Guid.NewGuid().ToString("N");
            string script = Path.Combine(root, "script.sql");
            File.WriteAllText(script, "INSERT INTO Parameter(ParameterKey, ParameterValue) VALUES ('" + key + "', 'one')\nGO\nUPDATE Parameter SET ParameterValue = 'two' WHERE ParameterKey = '" + key + "'\nGO\n");
            Process program = StartServer(ri, out window);
            try
            {
                ExecuteScript(window, script);
                WaitForWindow("^Script Successfully Executed$");
                Assert.Equal("two", LegacyProtocolsTests.Sql("SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", key));
            }
            finally
            {
                LegacyProtocolsTests.Sql("DELETE FROM Parameter WHERE ParameterKey = @1", key);
                Stop(program, root);
            }
        }

        // The dialog's close box while its script still runs (its first batch sleeping on the SQL Server stand-in's
        // PostgreSQL) leaves the dialog open: the script runs to its end, and its success shows.
        [Fact]
        public void CloseBoxOfTheScriptDialogWhileTheScriptRunsLetsItEnd()
        {
            string root, ri = Install(out root);
            string window, key = "j61" + Guid.NewGuid().ToString("N");
            string script = Path.Combine(root, "script.sql");
            File.WriteAllText(script, "SELECT COUNT(*) FROM pg_sleep(8)\nGO\nINSERT INTO Parameter(ParameterKey, ParameterValue) VALUES ('" + key + "', 'done')\nGO\n");
            Process program = StartServer(ri, out window);
            try
            {
                string dialog = ExecuteScript(window, script);
                Thread.Sleep(1000);
                CloseBox(dialog);
                WaitForWindow("^Script Successfully Executed$");
                Assert.Equal("done", LegacyProtocolsTests.Sql("SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", key));
            }
            finally
            {
                LegacyProtocolsTests.Sql("DELETE FROM Parameter WHERE ParameterKey = @1", key);
                Stop(program, root);
            }
        }

        /// <summary>Opens Execute script from the workgroup's database label, gives it the script and answers its question Yes;
        /// returns the dialog, which runs the script.</summary>
        private static string ExecuteScript(string _Window, string _Script)
        {
            // the label stands at the right of the workgroup's header: the window, widened to xvfb-run's screen, shows
            // it once its panel is scrolled to the right (Choose)
            Run("xdotool", "windowraise", _Window, "windowsize", "--sync", _Window, "1270", "600");
            Choose(_Window, 5, "^Execute Script$", "50", "10", "^Database : ");
            // the script's path typed into its box enables Execute, which asks first (the dialog raised over the windows
            // that other tests of the run may have left)
            string dialog = WaitForWindow("^Execute Script$"), execute = WaitForWindow("^Execute$"), yes = "";
            for (int i = 0; i < 5 && yes == ""; i++)
            {
                Run("xdotool", "windowraise", dialog, "windowfocus", "--sync", dialog, "mousemove", "--window", dialog, "391", "351", "click", "1");
                Run("xdotool", "key", "End", "shift+Home", "BackSpace");
                Run("xdotool", "type", _Script);
                Run("xdotool", "mousemove", "--window", execute, "10", "10", "click", "1");
                for (int j = 0; j < 10 && yes == ""; j++, Thread.Sleep(500))
                    yes = Run("xdotool", "search", "--onlyvisible", "--name", "^YES$").Trim();
            }
            ClickYes();
            return dialog;
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr _Name);
        [DllImport("libX11")]
        private static extern IntPtr XInternAtom(IntPtr _Display, string _Name, bool _OnlyIfExists);
        [DllImport("libX11")]
        private static extern int XSendEvent(IntPtr _Display, IntPtr _Window, bool _Propagate, IntPtr _EventMask, long[] _Event);
        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr _Display);

        /// <summary>Clicks a window's close box, as a window manager passes the click on (xvfb-run has none): the message
        /// WM_DELETE_WINDOW, an XClientMessageEvent (type ClientMessage 33, sent, display, window, WM_PROTOCOLS, format 32, data).</summary>
        private static void CloseBox(string _Window)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            long[] message = new long[24];
            message[0] = 33;
            message[2] = 1;
            message[3] = (long)display;
            message[4] = long.Parse(_Window);
            message[5] = (long)XInternAtom(display, "WM_PROTOCOLS", false);
            message[6] = 32;
            message[7] = (long)XInternAtom(display, "WM_DELETE_WINDOW", false);
            XSendEvent(display, new IntPtr(message[4]), false, IntPtr.Zero, message);
            XCloseDisplay(display);
        }

        // A Remote Installer version whose sender closes the connection before the length it announced has come: the
        // agent gives the download up (its StopRunningOp to the server) instead of reading the closed connection for ever.
        // The test is the server: it announces itself to the agent (frmServer.doBroadCast) and sends the version (ucClient).
        [Fact]
        public void AgentGivesUpARemoteInstallerVersionThatIsCutShort()
        {
            int port = int.Parse((string)LegacyProtocolsTests.Sql("SELECT ParameterValue FROM Parameter WHERE ParameterKey = 'Net_RemoteInstallerClientPort'"));
            TcpListener server = new TcpListener(IPAddress.Loopback, 0), version = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            version.Start();
            try
            {
                using (new LogicTests.Agent())
                using (UdpClient announce = new UdpClient())
                {
                    Task<Socket> connected = server.AcceptSocketAsync();
                    byte[] broadCast = new Packet(Protocol.Request.Connection.BroadCast, "127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port).ToBytes();
                    for (int i = 0; i < 60 && !connected.Wait(1000); i++)
                        announce.Send(broadCast, broadCast.Length, "127.0.0.1", port);
                    Assert.True(connected.IsCompleted, "the agent did not connect");
                    using (Socket agent = connected.Result)
                    {
                        // 1000 bytes of the 2 MB announced, then the sender closes
                        Task<Socket> sending = version.AcceptSocketAsync();
                        agent.Send(new Packet(Protocol.Request.Action.BeginSendRIVersion, "Remote Installer.zip", ((IPEndPoint)version.LocalEndpoint).Port, (ulong)2000000).ToBytes());
                        Assert.True(sending.Wait(30000), "the agent did not fetch the version");
                        using (Socket sender = sending.Result)
                            sender.Send(new byte[1000]);
                        bool stopped = false;
                        byte[] received = new byte[10240];
                        agent.ReceiveTimeout = 1000;
                        for (DateTime end = DateTime.Now.AddSeconds(30); !stopped && DateTime.Now < end; )
                        {
                            int count;
                            try { count = agent.Receive(received); }
                            catch (SocketException) { continue; }
                            for (ushort offset = 0; offset < count && !stopped; )
                            {
                                Packet reply = new Packet();
                                offset = reply.FromBytes(agent.RemoteEndPoint, received, offset, count);
                                stopped = reply.Command == Protocol.Reply.Info.StopRunningOp;
                            }
                        }
                        Assert.True(stopped, "the agent is still downloading");
                    }
                }
            }
            finally
            {
                server.Stop();
                version.Stop();
            }
        }

        // The workgroup's Configure opens the config editor on its General parameters; on its XT Networks page, with
        // no network in the database, Add network proposes a name and opens its dialog.
        [Fact]
        public void AddNetworkOfTheConfigEditorOpensItsDialogWhenTheDatabaseHasNoNetwork()
        {
            string root, ri = Install(out root);
            string window, editor = "", add = "";
            Process program = StartServer(ri, out window);
            try
            {
                Assert.Equal("0", LegacyProtocolsTests.Sql("SELECT COUNT(*) FROM NetworkStorage").ToString());
                Run("xdotool", "windowraise", window, "windowsize", "--sync", window, "1270", "600");
                // the label stands in the workgroup's header, which each redraw of the cards makes anew
                for (int i = 0; i < 20 && editor == ""; i++)
                {
                    Run("xdotool", "mousemove", "--window", WaitForWindow("^Configure$"), "5", "5", "click", "1");
                    for (int j = 0; j < 20 && editor == ""; j++, Thread.Sleep(500))
                        editor = Run("xdotool", "search", "--onlyvisible", "--name", "^Edit WorkGroup '.*' General Parameters$").Split('\n')[0].Trim();
                }
                Assert.False(editor == "", "the config editor did not show");
                // the second tab, XT Networks, shows the page of Add network
                for (int i = 0; i < 20 && add == ""; i++, Thread.Sleep(1000))
                {
                    Run("xdotool", "windowraise", editor, "mousemove", "--window", editor, "120", "12", "click", "1");
                    add = Run("xdotool", "search", "--onlyvisible", "--name", "^Add network$").Split('\n')[0].Trim();
                }
                Assert.False(add == "", "Add network did not show");
                Run("xdotool", "mousemove", "--window", add, "10", "10", "click", "1");
                WaitForWindow("^New network$");
            }
            finally
            {
                Stop(program, root);
            }
        }

        // The agent reads the folders of the programs from the installation's Paths.ini (112's monitoring server, which
        // the Remote Installer starts) and reports the version of the IP Director and of the SynchroDB service installed
        // there on the machine card; the card's Start of that program asks the agent, which opens its configuration editor
        // on the machine; the IP Scheduler's Auto Start goes to the agent, which writes it into the installed IP Director's
        // configuration.
        [Fact]
        public void ProgramInstalledInTheBaseFolderIsReportedStartedAndConfiguredFromItsCard()
        {
            string root, ri = Install(out root), window;
            string version = InstallIPDirector(root);
            string config = Path.Combine(root, "IPDirector", "CurrentVersion", "IpDirector.exe.config");
            // the SynchroDB service's folder, named in Paths.ini as the installer names it, with its program and configuration
            string synchroDB = Path.Combine(root, "SynchroDB", "CurrentVersion");
            Directory.CreateDirectory(synchroDB);
            File.Copy(Path.Combine(root, "IPDirector", "CurrentVersion", "IpDirector.exe"), Path.Combine(synchroDB, "SynchroDBService.exe"));
            File.WriteAllText(Path.Combine(synchroDB, "SynchroDBService.exe.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <SynchroDB />\n</configuration>\n");
            AddDirectories(ri, "syn=SynchroDB");
            Process program = StartServer(ri, out window);
            try
            {
                WaitForWindow("^IP-Director[[:space:]]+" + version.Replace(".", "\\.") + "$");
                WaitForWindow("^SynchroDB[[:space:]]+" + version.Replace(".", "\\.") + "$");
                Choose(window, 1, "^Edit " + Environment.MachineName + " Configuration$", "248", "132");

                // the agent deletes and writes the file again
                const string autoStart = "<add key=\"AutoStartIPScheduler\" value=\"True\" />";
                Func<bool> written = () => { try { return File.ReadAllText(config).Contains(autoStart); } catch (IOException) { return false; } };
                for (int i = 0; i < 10 && !written(); i++)
                {
                    Run("xdotool", "key", "Escape", "windowraise", window, "mousemove", "--window", window, "343", "132", "click", "3");
                    Thread.Sleep(2000);
                    Run("xdotool", "key", "Down", "Down", "Down", "Return");
                    for (int j = 0; j < 10 && !written(); j++) Thread.Sleep(500);
                }
                Assert.True(written(), "the Auto Start did not reach the IP Director's configuration");
            }
            finally
            {
                Stop(program, root);
            }
        }

        // The machine card's Stop All has the agent stop the machine's programs: the IP Director through the remoting
        // object "CloseApp" on this machine at the database's Net_IPDirectorRemotePort (042's client), which the layered IP
        // Director publishes there (069's CloseApp_V2 on its channel at that port, as 099 opens it); that program (WPF) does
        // not run under Mono, so a process of the test publishes it. The services have none to stop (stubs/ServiceInstaller).
        [Fact]
        public void StopAllOnTheCardClosesTheIPDirectorThroughItsRemotingObject()
        {
            string root, ri = Install(out root), window;
            Process program = StartServer(ri, out window);
            try
            {
                ProgramRunner.RunInProgramDomain(StopAllClosesTheLayeredIPDirector);
            }
            finally
            {
                Stop(program, root);
            }
        }

        private static void StopAllClosesTheLayeredIPDirector()
        {
            int port = new NetConfiguration.CNetConfiguration("127.0.0.1", "IPDirector", "sa", "", false).IPDirectorPort;
            TORBETOR.IPDirector.Infrastructure.InfraStaticLogic.Instance.Remoting.Init(port, "", "", false);
            ManualResetEvent closed = new ManualResetEvent(false);
            TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.CloseApp.eCloseApp += (sender, data) => closed.Set();
            string window = Run("xdotool", "search", "--name", "^Remote Installer - Server$").Split('\n')[0].Trim();
            for (int i = 0; i < 10 && !closed.WaitOne(0); i++)
            {
                Run("xdotool", "key", "Escape", "windowraise", window, "mousemove", "--window", window, "400", "172", "click", "3");
                Thread.Sleep(2000);
                Run("xdotool", "key", "Down", "Down", "Return");
                closed.WaitOne(10000);
            }
            Assert.True(closed.WaitOne(0), "the agent's Stop All did not reach the IP Director's CloseApp");
        }

        // On a workgroup whose database server machine (client mode LocalServer) has an IP Director that asks for a
        // newer database, the database label offers Upgrade database; the machines report their programs stopped (the IP
        // Director installed and not running, no service installed), so the upgrade dialog opens, and its Upgrade runs the
        // chain of Upgrade_<from>_to_<to> scripts of the installation's script folder on the database once Yes is given.
        [Fact]
        public void UpgradeDatabaseRunsTheScriptsOnceTheWorkgroupsProgramsAreStopped()
        {
            string root, ri = Install(out root), window, key = "j59" + Guid.NewGuid().ToString("N");
            InstallIPDirector(root);
            File.WriteAllText(Path.Combine(root, "IPDirector", "CurrentVersion", "Version.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Versions>\n  <Database>\n    <Version>IpRemoteDB 05.16.41</Version>\n  </Database>\n</Versions>\n");
            // the agent reads its client mode from the Windows system folder, which is empty under Mono: a file whose name
            // begins with a backslash (README), which mv names as it is given (MONO_IOMAP, set for the tests, would not)
            File.WriteAllText(Path.Combine(ri, "IPD_ClientMode.ini"), "CLIENTMODE#64\r\n");
            Run("mv", Path.Combine(ri, "IPD_ClientMode.ini"), ri + "/\\IPD_ClientMode.ini");
            Directory.CreateDirectory(Path.Combine(root, "Scripts"));
            File.WriteAllText(Path.Combine(root, "Scripts", "Upgrade_05_16_40_to_05_16_41.SQL"), "INSERT INTO Parameter(ParameterKey, ParameterValue) VALUES ('" + key + "', 'upgraded')\nGO\n");
            AddDirectories(ri, "scr=Scripts", "pug=Plugins");
            Process program = StartServer(ri, out window);
            try
            {
                Run("xdotool", "windowraise", window, "windowsize", "--sync", window, "1270", "600");
                Choose(window, 6, "^Upgrade$", "50", "10", "^Wrong DB version on ");
                string upgrade = WaitForWindow("^Upgrade$");
                Run("xdotool", "mousemove", "--window", upgrade, "10", "10", "click", "1");
                ClickYes();
                WaitForWindow("^Upgrade successfully processed$");
                Assert.Equal("upgraded", LegacyProtocolsTests.Sql("SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", key));
            }
            finally
            {
                LegacyProtocolsTests.Sql("DELETE FROM Parameter WHERE ParameterKey = @1", key);
                Stop(program, root);
            }
        }

        // A line of an upgrade script whose first string holds two dashes and that ends with a comment loses its comment
        // only, so the next statement of its batch runs too.
        [Fact]
        public void UpgradeScriptCommentAfterAStringWithDashesLeavesTheRestOfItsBatchToRun()
        {
            string root, ri = Install(out root), window, key = "j59" + Guid.NewGuid().ToString("N");
            InstallIPDirector(root);
            File.WriteAllText(Path.Combine(root, "IPDirector", "CurrentVersion", "Version.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Versions>\n  <Database>\n    <Version>IpRemoteDB 05.16.41</Version>\n  </Database>\n</Versions>\n");
            File.WriteAllText(Path.Combine(ri, "IPD_ClientMode.ini"), "CLIENTMODE#64\r\n");
            Run("mv", Path.Combine(ri, "IPD_ClientMode.ini"), ri + "/\\IPD_ClientMode.ini");
            Directory.CreateDirectory(Path.Combine(root, "Scripts"));
            File.WriteAllText(Path.Combine(root, "Scripts", "Upgrade_05_16_40_to_05_16_41.SQL"), "INSERT INTO Parameter(ParameterKey, ParameterValue) VALUES ('" + key + "', 'one')\nGO\nUPDATE Parameter SET ParameterValue = 'a--b' WHERE ParameterKey = '" + key + "'; -- first\nUPDATE Parameter SET ParameterValue = 'upgraded' WHERE ParameterKey = '" + key + "';\nGO\n");
            AddDirectories(ri, "scr=Scripts", "pug=Plugins");
            Process program = StartServer(ri, out window);
            try
            {
                Run("xdotool", "windowraise", window, "windowsize", "--sync", window, "1270", "600");
                Choose(window, 6, "^Upgrade$", "50", "10", "^Wrong DB version on ");
                Run("xdotool", "mousemove", "--window", WaitForWindow("^Upgrade$"), "10", "10", "click", "1");
                ClickYes();
                WaitForWindow("^Upgrade successfully processed$");
                Assert.Equal("upgraded", LegacyProtocolsTests.Sql("SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", key));
            }
            finally
            {
                LegacyProtocolsTests.Sql("DELETE FROM Parameter WHERE ParameterKey = @1", key);
                Stop(program, root);
            }
        }

        // A program's Monitor (its label on the machine card) opens the monitoring console, whose monitoring
        // server the machine's agent answers with its infos: the console shows the machine's database and programs.
        [Fact]
        public void MonitorOfAProgramOpensTheConsoleOnTheMachinesInfos()
        {
            string root, ri = Install(out root), window;
            string version = InstallIPDirector(root);
            Process program = StartServer(ri, out window);
            try
            {
                Choose(window, 3, "^Monitoring Management$", "155", "132");
                WaitForWindow("^Database: " + Environment.MachineName + "$");
                WaitForWindow("^IPDirector[[:space:]]+" + version.Replace(".", "\\.") + "$");
            }
            finally
            {
                Stop(program, root);
            }
        }

        /// <summary>An IP Director version in the installation's folder of Paths.ini, named as the agent reads it; its version as the card shows it.</summary>
        internal static string InstallIPDirector(string root)
        {
            string current = Path.Combine(root, "IPDirector", "CurrentVersion"), built = Path.Combine(ProgramRunner.RepoBin, "IPDirector");
            Directory.CreateDirectory(current);
            File.Copy(Path.Combine(built, "IPDirector.exe"), Path.Combine(current, "IpDirector.exe"));
            File.Copy(Path.Combine(built, "IPDirector.exe.config"), Path.Combine(current, "IpDirector.exe.config"));
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(Path.Combine(current, "IpDirector.exe"));
            return info.FileMajorPart.ToString("00") + "." + info.FileMinorPart.ToString("00") + "." + info.FileBuildPart.ToString("00");
        }

        /// <summary>Names more program folders in the installation's Paths.ini, after the IP Director's.</summary>
        private static void AddDirectories(string ri, params string[] lines)
        {
            string paths = Path.Combine(ri, "Paths.ini");
            File.WriteAllText(paths, File.ReadAllText(paths).Replace("ipd=IPDirector", "ipd=IPDirector\n" + string.Join("\n", lines)));
        }

        /// <summary>Opens a context menu (the machine card's, or that of the label named _Label at the right of the workgroup's
        /// header) and picks its item _Downs down, until the window it asks shows.</summary>
        private static void Choose(string _Window, int _Downs, string _Asked, string _X = "400", string _Y = "172", string _Label = null)
        {
            string[] keys = new string[_Downs + 2];
            keys[0] = "key";
            for (int i = 1; i <= _Downs; i++) keys[i] = "Down";
            keys[_Downs + 1] = "Return";
            bool asked = false;
            for (int i = 0; i < 20 && !asked; i++)
            {
                // each redraw of the cards (frmServer.I_Redraw) makes the header's labels anew and scrolls the panel back to
                // the left: each try scrolls it to the right (clicks on its scroll bar's track) and finds the label again
                string target = _Window;
                if (_Label != null)
                {
                    Run("xdotool", "mousemove", "--window", _Window, "1245", "567", "click", "--repeat", "12", "--delay", "200", "1");
                    target = WaitForWindow(_Label);
                }
                Run("xdotool", "mousemove", "--window", target, _X, _Y, "click", "3");
                Thread.Sleep(2000);
                Run("xdotool", keys);
                for (int j = 0; j < 10 && !asked; j++, Thread.Sleep(500))
                    asked = Run("xdotool", "search", "--name", _Asked).Trim() != "";
                if (!asked)
                    Run("xdotool", "key", "Escape");
            }
            Assert.True(asked, "the machine card did not ask " + _Asked);
        }

        /// <summary>Clicks the question's Yes while it shows: with no window manager the question need not get the keyboard's focus.</summary>
        private static void ClickYes()
        {
            string yes = WaitForWindow("^YES$");
            for (int i = 0; i < 20 && yes != ""; i++)
            {
                Run("xdotool", "mousemove", "--window", yes, "10", "10", "click", "1");
                Thread.Sleep(1000);
                yes = Run("xdotool", "search", "--onlyvisible", "--name", "^YES$").Split('\n')[0].Trim();
            }
        }

        private static string WaitForWindow(string name)
        {
            string window = "";
            for (int i = 0; i < 120 && window == ""; i++, Thread.Sleep(500))
                window = Run("xdotool", "search", "--onlyvisible", "--name", name).Split('\n')[0].Trim();
            Assert.False(window == "", name + " did not show");
            return window;
        }

        /// <summary>An installation of its own: the Remote Installer's folder under a new base folder, 003 beside it.</summary>
        private static string Install(out string root)
        {
            root = Path.Combine(Path.GetTempPath(), "remoteinstaller-" + Guid.NewGuid().ToString("N"));
            string ri = Path.Combine(root, "Remote Installer");
            Directory.CreateDirectory(ri);
            foreach (string built in new[] { "RemoteInstaller", "AutoInstaller" })
                foreach (string f in Directory.GetFiles(Path.Combine(ProgramRunner.RepoBin, built)))
                    if (!File.Exists(Path.Combine(ri, Path.GetFileName(f))))
                        File.Copy(f, Path.Combine(ri, Path.GetFileName(f)));
            // set up on this machine's address, as the server window's Change network interface keeps it (IpAdress):
            // the one its name resolves to, which 112's monitoring server takes too
            string config = Path.Combine(ri, "Remote Installer.exe.config");
            System.Net.IPAddress address = Array.Find(System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName()), a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
            File.WriteAllText(config, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(config), "(key=\"IpAdress\" value=\")[^\"]*", "${1}" + address));
            return ri;
        }

        /// <summary>Starts the Remote Installer with its server window and waits until the agent's machine card shows.</summary>
        private static Process StartServer(string ri, out string window)
        {
            // The cards wait for the machine's serial number (079, kept in Mono's machine-wide registry): a machine
            // with none is given one, as an installed machine has.
            uint serial;
            IpdTORBETORSerialNumber.TORBETORSerialNumber numbers = new IpdTORBETORSerialNumber.TORBETORSerialNumber();
            numbers.GetAllParametters(out serial);
            if (serial == 0)
                numbers.SetSerialNumber(1001);
            // Started without MONO_IOMAP, which Mono 6 applies when it opens a file but not when it looks for one or makes
            // a folder: the agent would then write the version it receives over the server's own copy (README).
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"Remote Installer.exe\" server");
            start.WorkingDirectory = ri;
            start.UseShellExecute = false;
            start.EnvironmentVariables.Remove("MONO_IOMAP");
            // At times (seen on a busy machine) the program's first seconds end in a Mono crash report: the card stays at
            // "SN : N/A" and a copy of the program outlives it. All that runs in its folder is then stopped, and the
            // program started once more.
            for (int attempt = 0; ; attempt++)
            {
                Process program = Process.Start(start);
                window = null;
                for (int i = 0; i < 120 && string.IsNullOrEmpty(window); i++, Thread.Sleep(500))
                    window = Run("xdotool", "search", "--name", "^Remote Installer - Server$").Split('\n')[0].Trim();
                Assert.False(string.IsNullOrEmpty(window), "the server window did not open");

                // The agent's machine card shows once the agent has met the server, and has its infos once it shows the
                // machine's serial number.
                string card = "";
                for (int i = 0; i < 120 && card == ""; i++, Thread.Sleep(500))
                    card = Run("xdotool", "search", "--onlyvisible", "--name", "^SN : [0-9]").Trim();
                if (card != "")
                    return program;
                try { program.Kill(); } catch (InvalidOperationException) { }
                program.WaitForExit(10000);
                KillLeft(ri);
                Thread.Sleep(2000);
                Assert.True(attempt == 0, "^SN : [0-9] did not show");
            }
        }

        /// <summary>Kills what is left running in the installation's folder (a fork of the program keeps its ports).</summary>
        private static void KillLeft(string ri)
        {
            foreach (string cwd in Run("find", "/proc", "-maxdepth", "2", "-name", "cwd", "-lname", ri).Split('\n'))
                if (cwd.Trim() != "")
                    try { Process.GetProcessById(int.Parse(cwd.Split('/')[2])).Kill(); } catch (Exception) { }
        }

        private static void Stop(Process program, string root)
        {
            try { program.Kill(); } catch (InvalidOperationException) { }
            program.WaitForExit(10000);
            KillLeft(Path.Combine(root, "Remote Installer"));
            // the closing program writes its last logs there after its window has gone
            for (int i = 0; i < 20; i++, Thread.Sleep(2000))
                try { if (Directory.Exists(root)) Directory.Delete(root, true); } catch (IOException) { }
        }

        private static string Run(string file, params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file);
            foreach (string a in args) psi.Arguments += (psi.Arguments.Length > 0 ? " " : "") + "\"" + a + "\"";
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
