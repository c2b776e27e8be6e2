using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using RemoteBInterface;
using RemoteController;
using SonyProtocol;
using TorbetorSerial;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// Device protocols: the Sony 9-pin VTR (the VTR stand-in) and the Remote B panel, each talking over a
    /// pseudo-terminal that the serial stand-in opens as its COM port; the ShuttlePro jog through its driver's stand-in; the Remote P buzzer frame;
    /// the scheduler's start-list job.
    /// </summary>
    public class LegacyProtocolsTests
    {
        // 119: the VTR control opens its COM port on the deck (the VTR stand-in's pseudo-terminal), learns the deck's
        // type and standard, polls its status and time code, and a Play sent makes the deck play: its status shows it
        // playing and its time code moves on from where it was.
        [Fact]
        public void Sony_ThePlaySentToTheDeckShowsInItsStatusAndTimeCode()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(ProgramRunner.RepoBin, "Stubs.SonyVtr", "SonyVtr.exe") + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process deck = Process.Start(start))
            {
                Environment.SetEnvironmentVariable("TORBETOR_SERIAL_COM7", deck.StandardOutput.ReadLine());
                Sony vtr = new Sony();
                try
                {
                    Assert.Equal(string.Empty, vtr.Init(new TorbetorSerialSettings { SerialType = SerialType.COM, PortNb = 6 }, "vtr", 1, 0));
                    Assert.True(vtr.Open());
                    Assert.True(SpinWait.SpinUntil(() => vtr.VtrDevice.DeviceType.Value == RenlaNix.CIPRemoteConstants.VtrDeviceType.DigitalBetaCam_DVW_A500P
                        && vtr.IsStop && vtr.TimeCode.Hour == 10, 10000), "the deck's type, status and time code did not come");
                    Assert.Equal(RenlaNix.CIPRemoteConstants.LSM_Video.LSM_VIDEO_PAL, vtr.VtrDevice.VtrVideoMode.Value);
                    var stopped = vtr.TimeCode;

                    Assert.True(vtr.SendCommand(Command2.Play));
                    Assert.True(SpinWait.SpinUntil(() => vtr.IsPlay && vtr.TimeCode.Second > stopped.Second, 10000), "the deck did not play");
                    Assert.False(vtr.IsStop);
                }
                finally
                {
                    vtr.Close();
                    Environment.SetEnvironmentVariable("TORBETOR_SERIAL_COM7", null);
                    deck.Kill();
                }
            }
        }

        // 119: a deck that is closed gives its connection back, so decks set up and closed one after the other more
        // times than the five connections allowed are each still accepted.
        [Fact]
        public void Sony_ClosedDecksDoNotCountAgainstTheMaximumConnections()
        {
            for (int i = 0; i <= Sony.MaxVtrConnection; i++)
            {
                Sony vtr = new Sony();
                Assert.Equal(string.Empty, vtr.Init(new TorbetorSerialSettings { SerialType = SerialType.COM, PortNb = 6 }, "vtr", 1, 0));
                vtr.Close();
            }
        }

        // 126: a key press frame of the panel (sync 0xA5, length, batch of one key record) is
        // decoded into the key pressed with its shift state, and a LED command goes out framed.
        [Fact]
        public void RemoteB_DecodesAKeyPress_AndFramesTheLedCommand()
        {
            using (Pty pty = new Pty("COM1"))
            {
                List<ReceivedCommandData> received = new List<ReceivedCommandData>();
                RemoteB remote = new RemoteB("COM1", 38400, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One);
                remote.DataReceived += delegate (ReceivedCommandData _Command) { lock (received) received.Add(_Command); };
                try
                {
                    pty.Write(new byte[] { 0xA5, 0x04, 0xA0, 0x01, 0x81, (byte)RemoteKey.Play });
                    Assert.True(SpinWait.SpinUntil(() => { lock (received) return received.Exists(c => c is RemoteKeyPressed); }, 5000));
                    RemoteKeyPressed key;
                    lock (received)
                        key = (RemoteKeyPressed)received.Find(c => c is RemoteKeyPressed);
                    Assert.Equal(RemoteKey.Play, key.Key);
                    Assert.True(key.Shift);

                    remote.SendCommand(new SetLed(RemoteKey.Play, LedColor.Green, LedBlink.Fast));
                    Assert.True(pty.WaitFor(new byte[] { 0xA5 }, 5000));
                }
                finally
                {
                    remote.Dispose();
                }
            }
        }

        // 032 SerialDeviceConnection: a panel on COM12 opens COM12 (the serial stand-in's device of that port, here a
        // file), which receives the framed init message {A5,01,01} the connection sends once it is open.
        [Fact]
        public void RemoteB_OnPortTwelve_OpensPortTwelve()
        {
            string device = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("TORBETOR_SERIAL_COM12", device);
            RemoteB remote = new RemoteB("COM12", 38400, 8, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One);
            try
            {
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    using (FileStream written = new FileStream(device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        return written.Length >= 3 && written.ReadByte() == 0xA5;
                }, 15000), "COM12 was not opened");
            }
            finally
            {
                remote.Dispose();
                Environment.SetEnvironmentVariable("TORBETOR_SERIAL_COM12", null);
                File.Delete(device);
            }
        }

        // 127: a Remote P panel of the port's configuration queues its buzzer command framed with
        // the panel number, the duration in hex digits and the checksum (byte sum in hex).
        [Fact]
        public void RemoteP_QueuesTheBuzzerCommandWithItsChecksum()
        {
            System.Xml.XmlDocument config = new System.Xml.XmlDocument();
            config.LoadXml("<RemoteP ComPort=\"COM1\" BaudRate=\"9600\" DataBits=\"8\" Parity=\"None\" StopBits=\"One\" Num=\"1\" NbChannels=\"0\"/>");
            RemoteManager.RemoteControler port = new RemoteManager.RemoteControler(config.DocumentElement);
            RemoteManager.RemoteP panel = (RemoteManager.RemoteP)port.m_IRemoteList[0];

            Assert.True(panel.Buzzer());
            Assert.Equal(new byte[] { 0x3A, 0x42, (byte)'1', (byte)'3', (byte)'2', (byte)'1', (byte)'2', 0x0D, 0x0A }, port.m_Commands.Dequeue());
        }

        // 084: the IP Scheduler as its service starts it (CIpScheduler's entry, then ServiceStart; the service host is
        // absent, and the scheduler reads the Database settings of this machine's programs, IP Director's), against the
        // database and the AVSP stand-ins. It registers its job types, is elected master through the WatchDog, and starts
        // the active IDF_TO_TORBETOR job that is due, whose folders are the job's rows of JobCaract: the start list (X44
        // message) dropped in the IDF to-do folder becomes a keyword-grid file in the TORBETOR to-do folder, named from
        // discipline and event, athletes sorted by bib number, labels as "n° bib FAMILY, Given (ORG)".
        [Fact]
        public void SchedulerRunsTheDueIdfJob_TurningAStartListIntoAKeywordGridFile()
        {
            ProgramRunner.RunInProgramDomain(IdfJob, Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe.config"));
        }

        private static void IdfJob()
        {
            string root = Path.Combine(Path.GetTempPath(), "idf" + Guid.NewGuid().ToString("N"));
            string todo = Path.Combine(root, "todo") + Path.DirectorySeparatorChar, to = Path.Combine(root, "to") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(todo);
            Directory.CreateDirectory(to);
            Directory.CreateDirectory(Path.Combine(root, "treated"));
            File.WriteAllText(todo + "sl.xml", "<message Type=\"X44\" RSC=\"ATH1\" Discipline=\"Athletics\"><start_list>"
                + "<event><event_desc>100m</event_desc><event_unit>Final</event_unit><event_unit_date>20260814</event_unit_date></event>"
                + "<competitor_list Type=\"A\"><athlete Bib_Number=\"7\" Family_Name=\"smith\" Given_Name=\"JOHN\" Organization_ID=\"gbr\"/>"
                + "<athlete Bib_Number=\"3\" Family_Name=\"doe\" Given_Name=\"jane\" Organization_ID=\"usa\"/></competitor_list></start_list></message>");
            // keywords of 64 characters (Parameter kw64), which the scheduler reads when it starts
            object kw64 = Sql("SELECT ParameterValue FROM Parameter WHERE ParameterKey = 'kw64'");
            Sql("DELETE FROM Parameter WHERE ParameterKey = 'kw64'; INSERT INTO Parameter(ParameterKey, ParameterValue) VALUES ('kw64', 'true')");
            int job = Convert.ToInt32(Sql("INSERT INTO Job(TypeID, Status, PeriodUnit, PeriodValue, NextExec) VALUES (2, 'ACTIVE', 'second', 1, DATEADD(day, -1, GETDATE())); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            Sql("INSERT INTO JobCaract(JobID, CaractID, Value) VALUES (@1, 5, @2), (@1, 6, @3), (@1, 7, @4)", job, todo, Path.Combine(root, "treated") + Path.DirectorySeparatorChar, to);
            IpSchedulerRemote.CIpScheduler scheduler = new IpSchedulerRemote.CIpScheduler("IpScheduler", Path.Combine(ProgramRunner.RepoBin, "IPDirector"));
            try
            {
                scheduler.ServiceStart();
                for (int i = 0; i < 600 && !File.Exists(to + "KG_sl.xml"); i++) Thread.Sleep(100);
                Assert.True(File.Exists(to + "KG_sl.xml"), "machine " + scheduler.MachineID + ", SynchroDB " + scheduler.IsConnectedToSynchroDB + ", " + scheduler.ApplicationType);

                System.Xml.XmlDocument grid = new System.Xml.XmlDocument();
                grid.Load(to + "KG_sl.xml");
                Assert.Equal("ATH1", grid.DocumentElement.GetAttribute("ThirdParty_ID"));
                Assert.Equal("Athletics 100m", grid.SelectSingleNode("KeywordGrid/Name").InnerText);
                Assert.Equal("08/14/2026", grid.SelectSingleNode("KeywordGrid/Date").InnerText);
                System.Xml.XmlNodeList keywords = grid.SelectNodes("KeywordGrid/Keywords/Keyword");
                Assert.Equal(2, keywords.Count);
                Assert.Equal("n° 3 DOE, Jane (USA)", keywords[0].SelectSingleNode("Label").InnerText);
                Assert.Equal("Participant", ((System.Xml.XmlElement)keywords[0]).GetAttribute("Type"));
                Assert.Equal("n° 7 SMITH, John (GBR)", keywords[1].SelectSingleNode("Label").InnerText);
            }
            finally
            {
                uint machine = scheduler.MachineID;
                scheduler.Dispose(true);
                Sql("DELETE FROM JobCaract WHERE JobID = @1; DELETE FROM Job WHERE ID = @1", job);
                Sql("DELETE FROM WatchDog WHERE NumRoutage = @1", (int)machine);
                Sql("DELETE FROM Parameter WHERE ParameterKey = 'kw64'");
                if (kw64 != null)
                    Sql("INSERT INTO Parameter(ParameterKey, ParameterValue) VALUES ('kw64', @1)", kw64);
                Directory.Delete(root, true);
            }
        }

        // 084 IDF_TO_TORBETOR: a start list with no competitor list is the first file of the job; it is archived in the
        // treated folder, not deleted.
        [Fact]
        public void IdfJob_ArchivesAStartListWithoutCompetitors()
        {
            ProgramRunner.RunInProgramDomain(IdfNoCompetitorsJob, Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe.config"));
        }

        private static void IdfNoCompetitorsJob()
        {
            string root = Path.Combine(Path.GetTempPath(), "idf" + Guid.NewGuid().ToString("N"));
            string todo = Path.Combine(root, "todo") + Path.DirectorySeparatorChar, to = Path.Combine(root, "to") + Path.DirectorySeparatorChar;
            string treated = Path.Combine(root, "treated") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(todo);
            Directory.CreateDirectory(to);
            Directory.CreateDirectory(treated);
            File.WriteAllText(todo + "sl.xml", "<message Type=\"X44\" RSC=\"ATH2\" Discipline=\"Athletics\"><start_list>"
                + "<event><event_desc>200m</event_desc><event_unit>Heat</event_unit></event></start_list></message>");
            int job = Convert.ToInt32(Sql("INSERT INTO Job(TypeID, Status, PeriodUnit, PeriodValue, NextExec) VALUES (2, 'ACTIVE', 'second', 1, DATEADD(day, -1, GETDATE())); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            Sql("INSERT INTO JobCaract(JobID, CaractID, Value) VALUES (@1, 5, @2), (@1, 6, @3), (@1, 7, @4)", job, todo, treated, to);
            IpSchedulerRemote.CIpScheduler scheduler = new IpSchedulerRemote.CIpScheduler("IpScheduler", Path.Combine(ProgramRunner.RepoBin, "IPDirector"));
            try
            {
                scheduler.ServiceStart();
                for (int i = 0; i < 600 && File.Exists(todo + "sl.xml"); i++) Thread.Sleep(100);
                Thread.Sleep(500);
                Assert.False(File.Exists(todo + "sl.xml"), "taken");
                Assert.True(File.Exists(treated + "sl.xml"), "archived");
            }
            finally
            {
                uint machine = scheduler.MachineID;
                scheduler.Dispose(true);
                Sql("DELETE FROM JobCaract WHERE JobID = @1; DELETE FROM Job WHERE ID = @1", job);
                Sql("DELETE FROM WatchDog WHERE NumRoutage = @1", (int)machine);
                Directory.Delete(root, true);
            }
        }

        // 084 CJob: a job of a 25-day period that was due runs once and its next run is set ahead, not left in the past.
        [Fact]
        public void SchedulerSetsTheNextRunOfATwentyFiveDayJobAhead()
        {
            ProgramRunner.RunInProgramDomain(DayPeriodJob, Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe.config"));
        }

        private static void DayPeriodJob()
        {
            int job = Convert.ToInt32(Sql("INSERT INTO Job(TypeID, Status, PeriodUnit, PeriodValue, NextExec) VALUES (1, 'ACTIVE', 'day', 25, DATEADD(day, -30, GETDATE())); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            IpSchedulerRemote.CIpScheduler scheduler = new IpSchedulerRemote.CIpScheduler("IpScheduler", Path.Combine(ProgramRunner.RepoBin, "IPDirector"));
            try
            {
                scheduler.ServiceStart();
                for (int i = 0; i < 600 && Convert.ToInt32(Sql("SELECT COUNT(*) FROM Job WHERE ID = @1 AND LastExec IS NOT NULL", job)) == 0; i++) Thread.Sleep(100);
                Thread.Sleep(2000);
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Job WHERE ID = @1 AND LastExec IS NOT NULL", job)));
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Job WHERE ID = @1 AND NextExec > GETDATE()", job)));
            }
            finally
            {
                uint machine = scheduler.MachineID;
                scheduler.Dispose(true);
                Sql("DELETE FROM Job WHERE ID = @1", job);
                Sql("DELETE FROM WatchDog WHERE NumRoutage = @1", (int)machine);
            }
        }

        internal static object Sql(string _Sql, params object[] _Values)
        {
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection("Data Source=127.0.0.1;Initial Catalog=IPDirector;User ID=sa;Password="))
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_Sql, connection);
                for (int i = 0; i < _Values.Length; i++)
                    command.Parameters.AddWithValue("@" + (i + 1), _Values[i]);
                return command.ExecuteScalar();
            }
        }

        // The main window started with a Remote B on COM3 and a Remote P on COM4 in its RemoteConnections
        // (as the Remote Installer writes them), each a pseudo-terminal standing for the panel, with the Remote P's channel
        // linked to the XT's first player in its RemotePChannelConfig row, and the Remote B of the main window's remote list
        // linked to the same player (its SetLink): the Remote P's Play key frame plays the XT's player, then the
        // Remote B's jog wheel frames still it, and its Play and Pause key frames play it and still it again.
        [Fact]
        public void MainWindowStartsTheConfiguredRemotes_ARemotePKeyPlaysAndTheRemoteBJogStillsTheXTPlayer()
        {
            string config = Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe.config");
            string kept = File.ReadAllText(config);
            try
            {
                File.WriteAllText(config, kept.Replace("<RemoteConnections />", "<RemoteConnections>"
                    + "<RemoteB ComPort=\"COM3\" BaudRate=\"38400\" DataBits=\"8\" Parity=\"None\" StopBits=\"One\" />"
                    + "<RemoteP ComPort=\"COM4\" BaudRate=\"9600\" DataBits=\"8\" Parity=\"None\" StopBits=\"One\" Num=\"1\" NbChannels=\"1\" />"
                    + "</RemoteConnections>"));
                Assert.Equal("remote P played True, remote B jogged True, remote B played True, paused True", (string)ProgramRunner.RunInDomain(Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe"), RemotesJob));
            }
            finally
            {
                File.WriteAllText(config, kept);
            }
        }

        private static void RemotesJob()
        {
            using (Pty remoteB = new Pty("COM3"))
            using (Pty remoteP = new Pty("COM4"))
            {
                ProgramRunner.WaitForForm<UserManager.frmLogin>();
                CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
                LegacyCommunicationTests.AvspHosts.Start();
                uint machine = LegacyCommunicationTests.AvspHosts.XtMachineID;
                int serial = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber, rows;
                Guid guid = new Guid(((System.Collections.Specialized.NameValueCollection)System.Configuration.ConfigurationManager.GetSection("Settings"))["MachineGuid"]);
                db.Delete(out rows, "DELETE FROM RemotePChannelConfig WHERE MachineGuid = @1", guid);
                db.Insert(out rows, "INSERT INTO RemotePChannelConfig(MachineGuid, ComPort, Num, ChannelNum, ChannelSN, ChannelId, Prv, Nxt, Pau, Ply, Cue) VALUES (@1, 'COM4', 1, 0, @2, 1, 'Previous', 'Next', 'Pause', 'Play', 'OnAir')", guid, serial);
                // a clip cued (paused) on the XT's first player, as a Control Panel leaves it
                CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)CIpRemoteCom.SocketStaticType.ClientIP);
                SpinWait.SpinUntil(() => avsp.GetStatus(machine, (byte)CIpRemoteCom.SocketStaticType.Multicam) == 7, 40000);
                IpdDataObject.IDLSMEx clip = new IpdDataObject.IDLSMEx();
                clip.LsmSerialNum.Value = serial;
                clip.LsmID.Value = 1;
                clip.Camera.Value = 'A';
                uint ticket;
                avsp.MulticamPlayCommand.PreloadClip(machine, (byte)CIpRemoteCom.SocketStaticType.Multicam, 0x01, clip, 300, 0, 250, 3000, 0, 0, 0, 1, true, false, out ticket);
                ProgramRunner.LogInAsAdministrator();
                IpDirector.FrmIpDirector main = ProgramRunner.WaitForForm<IpDirector.FrmIpDirector>();
                Func<short?> speed = () => { IpdDataObject.InfoPlayer info = LegacyPlayerControlTests.XtPlayer(avsp, machine); return info == null ? (short?)null : info.SpeedN.Value; };

                // the Remote P's channel, linked to the player and unlocked by it, takes its Play key (":K1", key Ply1, checksum)
                RemoteManager.RemotePChannel channel = null;
                // (the panel's lists fill while the main window starts it: read before, they hold no panel yet)
                bool linked = SpinWait.SpinUntil(() => { try { return RemoteManager.CRemoteManager.Instance().m_RemoteControlList.Count == 1
                    && (channel = ((RemoteManager.RemoteP)RemoteManager.CRemoteManager.Instance().m_RemoteControlList[0].m_IRemoteList[0]).m_RemotePChannelList[0]).m_PlayerControler.IsLinkedToPGM
                    && !(bool)typeof(RemoteManager.RemotePChannel).GetField("m_isLocked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(channel)
                    && Settled(channel.m_PlayerControler); } catch (NullReferenceException) { return false; } }, 60000);
                remoteP.Write(RemotePKey('4'));
                string result = "remote P played " + (linked && SpinWait.SpinUntil(() => speed() > 0, 20000));

                // the Remote B, linked to the same player, jogs it (two wheel jog records, the second ten positions on: two
                // steps of its five positions), which stills the player
                RenlaNix.IRemoteConfig remote = main.GetRemoteList().Find(r => r is RemoteBInterface.CRemoteB);
                PlayerControler.CPlayerControler player = ((RemoteBInterface.CRemoteB)remote).m_PlayerControler;
                main.Invoke(new Action(() => remote.SetLink(machine, serial, 1, "XT1 P1")));
                linked = SpinWait.SpinUntil(() => Settled(player), 30000) && speed() > 0;
                remoteB.Write(new byte[] { 0xA5, 0x05, 0xA0, 0x01, 0x03, 10, 0 });
                remoteB.Write(new byte[] { 0xA5, 0x05, 0xA0, 0x01, 0x03, 20, 0 });
                result += ", remote B jogged " + (linked && SpinWait.SpinUntil(() => speed() == 0, 20000));

                // its Play key (40) plays the player, its Pause key (42) stills it
                remoteB.Write(new byte[] { 0xA5, 0x04, 0xA0, 0x01, 0x01, 40 });
                result += ", remote B played " + SpinWait.SpinUntil(() => speed() > 0, 20000);
                remoteB.Write(new byte[] { 0xA5, 0x04, 0xA0, 0x01, 0x01, 42 });
                result += ", paused " + SpinWait.SpinUntil(() => speed() == 0, 20000);

                LegacyPlayerControlTests.EmptyXtPlayers(avsp, machine);
                db.Delete(out rows, "DELETE FROM RemotePChannelConfig WHERE MachineGuid = @1", guid);
                AppDomain.CurrentDomain.SetData("result", result);
            }
        }

        // The main window makes the ShuttlePro jog its remote (GetRemote) once the user has logged in. Its device, the
        // ShuttlePro2 stand-in's FIFO, is not there at first: the ShuttlePro is not connected and the program goes on; made
        // then, the ShuttlePro's retry (every 15 s) connects it. A double click on a channel of the Control Panel's
        // ganged-channels grid (the XT's two players ganged) links it to that channel (015 SetLink); then the device's
        // reports turn its jog one position on, which steps the XT's player, its shuttle ring to 3, which plays it at 100%,
        // and back to the centre, which stills it, and press its button 5, Play, which plays it.
        [Fact]
        public void MainWindowShuttlePro_LinkedByAGangedChannelDoubleClick_StepsShuttlesAndPlaysTheXTPlayer()
        {
            Assert.Equal("not connected True, connected True, linked True, stepped True, shuttled True, stilled True, played True",
                (string)ProgramRunner.RunInDomain(Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe"), ShuttleProJob));
        }

        [DllImport("libc")] private static extern int mkfifo(string _Path, uint _Mode);

        private static void ShuttleProJob()
        {
            string device = Path.Combine(Path.GetTempPath(), "shuttlepro-" + Guid.NewGuid().ToString("N"));
            ProgramRunner.WaitForForm<UserManager.frmLogin>();
            Environment.SetEnvironmentVariable("SHUTTLEPRO2_DEVICE", device);
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            LegacyCommunicationTests.AvspHosts.Start();
            uint machine = LegacyCommunicationTests.AvspHosts.XtMachineID;
            int serial = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber, rows;
            CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)CIpRemoteCom.SocketStaticType.ClientIP);
            SpinWait.SpinUntil(() => avsp.GetStatus(machine, (byte)CIpRemoteCom.SocketStaticType.Multicam) == 7, 40000);
            ProgramRunner.LogInAsAdministrator();
            IpDirector.FrmIpDirector main = ProgramRunner.WaitForForm<IpDirector.FrmIpDirector>();
            ShuttlePro.CShuttlePro shuttle = null;
            SpinWait.SpinUntil(() => (shuttle = main.GetRemote() as ShuttlePro.CShuttlePro) != null, 30000);
            Func<string> status = () => typeof(ShuttlePro.CShuttlePro).GetField("m_ShuttlePro2Status", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(shuttle).ToString();
            string result = "not connected " + (shuttle != null && status() == "NotConnected");
            // the device plugged in
            mkfifo(device, Convert.ToUInt32("666", 8));
            try
            {
                using (FileStream fifo = new FileStream(device, FileMode.Open, FileAccess.Write))
                {
                    Action<string> report = line => { byte[] bytes = System.Text.Encoding.ASCII.GetBytes(line + "\n"); fifo.Write(bytes, 0, bytes.Length); fifo.Flush(); };
                    result += ", connected " + SpinWait.SpinUntil(() => status() == "Connected", 20000);

                    // a clip cued (paused) on the XT's first player; the XT's two players ganged; a Control Panel of the menu
                    // linked to the first, whose ganged-channels grid then lists both
                    IpdDataObject.IDLSMEx clip = new IpdDataObject.IDLSMEx();
                    clip.LsmSerialNum.Value = serial;
                    clip.LsmID.Value = 1;
                    clip.Camera.Value = 'A';
                    uint ticket;
                    avsp.MulticamPlayCommand.PreloadClip(machine, (byte)CIpRemoteCom.SocketStaticType.Multicam, 0x01, clip, 300, 0, 250, 3000, 0, 0, 0, 1, true, false, out ticket);
                    GangXtPlayers(serial, true);
                    ControlPanel.ControlPanel panel = null;
                    RenlaNix.CLsmInfo xt = Array.Find(PlayerControler.CPlayerControler.sgetPlayerChannels(true), l => l.LsmSerialNum == serial);
                    main.Invoke(new Action(() =>
                    {
                        main.DoOpenVDR(new List<RenlaNix.DragDropChannel>());
                        panel = (ControlPanel.ControlPanel)Array.Find(main.GetChildrenUserControls(), c => c is ControlPanel.ControlPanel);
                        panel.PlayerControler.OpenChannel(xt.LsmSerialNum, xt.Channels[0].Type, xt.Channels[0].Num);
                    }));
                    System.Windows.Forms.DataGridView grid = ((ControlPanelUtils.GangedChannels)typeof(ControlPanel.ControlPanel).GetField("gangedChannels", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(panel)).GridInstance;
                    int row = -1;
                    SpinWait.SpinUntil(() => (int)main.Invoke(new Func<int>(() => grid.RowCount)) == 2, 30000);
                    main.Invoke(new Action(() => row = Array.FindIndex(new int[grid.RowCount], i => ((PlayerControler.CChannelInfos)grid.Rows[i].Tag).ChannelNum == 1)));

                    // the double click on the first player's row links the ShuttlePro to it. Its SetLink (queued to the
                    // window's thread) resets the jog, then tells the channel changed; its controller tells it is ready
                    // once its channel is refreshed (m_oldPlayerReady is set before); and the jog may go to the panel's
                    // command, linked to the same channel, so the panel's controller is waited for too.
                    // the controller tells its ready state once (m_oldPlayerReady is never reset): one already ready does not tell it again
                    bool setLinkDone = false, ownReady = (bool)typeof(PlayerControler.CPlayerControler).GetField("m_oldPlayerReady", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(shuttle.PlayerControler);
                    shuttle.EventChannelChange += (sender, e) => setLinkDone = true;
                    shuttle.PlayerControler.PlayerReadyStateChanged += ready => ownReady |= ready;
                    main.Invoke(new Action(() => typeof(System.Windows.Forms.DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(grid, new object[] { new System.Windows.Forms.DataGridViewCellEventArgs(0, row) })));
                    bool settled = SpinWait.SpinUntil(() => setLinkDone && ownReady && shuttle.SerialNum == serial && shuttle.Player == 1
                        && Settled(shuttle.PlayerControler) && Settled(panel.PlayerControler), 30000);
                    result += ", linked " + settled + (settled ? "" : string.Format(" ({0} {1} {2} {3} {4} {5})", setLinkDone, ownReady, shuttle.SerialNum, shuttle.Player, Settled(shuttle.PlayerControler), Settled(panel.PlayerControler)));

                    Func<IpdDataObject.InfoPlayer> onXT = () => LegacyPlayerControlTests.XtPlayer(avsp, machine);
                    IpdDataObject.InfoPlayer cued = onXT();
                    // the jog's first report gives its position, the next one position on steps the player
                    report("1 0 0");
                    report("2 0 0");
                    result += ", stepped " + SpinWait.SpinUntil(() => { IpdDataObject.InfoPlayer i = onXT(); return i != null && cued != null && i.Field.Value > cued.Field.Value && i.SpeedN.Value == 0; }, 20000);
                    report("2 3 0");
                    result += ", shuttled " + SpinWait.SpinUntil(() => { IpdDataObject.InfoPlayer i = onXT(); return i != null && i.SpeedN.Value == 600 && i.SpeedD.Value == 600; }, 20000);
                    report("2 0 0");
                    result += ", stilled " + SpinWait.SpinUntil(() => { IpdDataObject.InfoPlayer i = onXT(); return i != null && i.SpeedN.Value == 0; }, 20000);
                    report("2 0 0x10");
                    report("2 0 0");
                    result += ", played " + SpinWait.SpinUntil(() => { IpdDataObject.InfoPlayer i = onXT(); return i != null && i.SpeedN.Value > 0; }, 20000);
                }
            }
            finally
            {
                GangXtPlayers(serial, false);
                db.Update(out rows, "UPDATE Player SET MSListID = NULL, MSListPos = NULL, MSListType = NULL, MSUnsync = 0");
                LegacyPlayerControlTests.EmptyXtPlayers(avsp, machine);
                File.Delete(device);
            }
            AppDomain.CurrentDomain.SetData("result", result);
        }

        /// <summary>The XT's players ganged by 010's channel manager, or ungang; apart from the job, as Mono makes the manager
        /// (a static field's) when it compiles the method that reads it: in the job, before the program had made its AVSP
        /// connection.</summary>
        private static void GangXtPlayers(int _Serial, bool _Gang)
        {
            ChannelManager.CChannelManager manager = ChannelManager.CChannelManager.ChannelManager;
            if (_Gang)
                manager.SynchronizePlayer(manager.getPlayersOfAStorage(_Serial), null);
            else
                manager.UnSynchronizePlayer(manager.getPlayersOfAStorage(_Serial));
        }

        /// <summary>True once the controller has taken its player as ready: on that first ready status it refreshes the
        /// channel and relinks its player (UpdateDataGC), and a key or wheel command that comes meanwhile is dropped.</summary>
        private static bool Settled(PlayerControler.CPlayerControler _Player)
        {
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            return _Player.IsLinkedToPGM && _Player.IsPlayerReady
                && (bool)typeof(PlayerControler.CPlayerControler).GetField("m_oldPlayerReady", flags).GetValue(_Player)
                && !(bool)typeof(PlayerControler.CPlayerControler).GetField("m_GangedChannelIsUpdating", flags).GetValue(_Player);
        }

        /// <summary>A Remote P key frame of its first panel: ":K1", the key's code (0, digit), checksum, CR LF.</summary>
        private static byte[] RemotePKey(char _Digit)
        {
            byte[] key = { (byte)':', (byte)'K', (byte)'1', (byte)'0', (byte)_Digit, 0, 0, 0x0D, 0x0A };
            string sum = ((byte)(key[0] + key[1] + key[2] + key[3] + key[4])).ToString("X2");
            key[5] = (byte)sum[0];
            key[6] = (byte)sum[1];
            return key;
        }

        /// <summary>
        /// A pseudo-terminal in raw mode; its slave is the device of COMn for the serial stand-in.
        /// </summary>
        private sealed class Pty : IDisposable
        {
            [DllImport("libc")] private static extern int grantpt(int _Fd);
            [DllImport("libc")] private static extern int unlockpt(int _Fd);
            [DllImport("libc")] private static extern IntPtr ptsname(int _Fd);
            [DllImport("libc")] private static extern int open(string _Path, int _Flags);
            [DllImport("libc")] private static extern int close(int _Fd);
            [DllImport("libc")] private static extern int tcgetattr(int _Fd, byte[] _Termios);
            [DllImport("libc")] private static extern void cfmakeraw(byte[] _Termios);
            [DllImport("libc")] private static extern int tcsetattr(int _Fd, int _When, byte[] _Termios);
            [DllImport("libc")] private static extern IntPtr write(int _Fd, byte[] _Buffer, IntPtr _Count);

            private readonly int m_Slave;
            private readonly FileStream m_Master;
            private readonly List<byte> m_Read = new List<byte>();
            private readonly string m_Port;

            public Pty(string _Port)
            {
                // Mono's FileStream takes only a file it opened itself, so the master is opened by path
                m_Master = new FileStream("/dev/ptmx", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                int master = (int)m_Master.SafeFileHandle.DangerousGetHandle();
                grantpt(master);
                unlockpt(master);
                string slavePath = Marshal.PtrToStringAnsi(ptsname(master));
                m_Slave = open(slavePath, 0x102);
                byte[] termios = new byte[256];
                tcgetattr(m_Slave, termios);
                cfmakeraw(termios);
                tcsetattr(m_Slave, 0, termios);
                m_Port = _Port;
                Environment.SetEnvironmentVariable("TORBETOR_SERIAL_" + _Port, slavePath);
                Thread reader = new Thread(() =>
                {
                    byte[] buffer = new byte[256];
                    try
                    {
                        int n;
                        while ((n = m_Master.Read(buffer, 0, buffer.Length)) > 0)
                            lock (m_Read)
                                for (int i = 0; i < n; i++) m_Read.Add(buffer[i]);
                    }
                    catch (Exception) { }
                });
                reader.IsBackground = true;
                reader.Start();
            }

            /// <summary>Written on the descriptor: Mono's FileStream keeps a short write in its buffer until Flush, and
            /// the reader thread's next read resets that buffer, so a frame written then was sometimes lost.</summary>
            public void Write(byte[] _Data)
            {
                write((int)m_Master.SafeFileHandle.DangerousGetHandle(), _Data, (IntPtr)_Data.Length);
            }

            /// <summary>True when _Bytes arrive, in a row, within _Timeout ms.</summary>
            public bool WaitFor(byte[] _Bytes, int _Timeout)
            {
                return SpinWait.SpinUntil(() =>
                {
                    lock (m_Read)
                        for (int i = 0; i + _Bytes.Length <= m_Read.Count; i++)
                            if (SameAt(i, _Bytes))
                                return true;
                    return false;
                }, _Timeout);
            }

            private bool SameAt(int _Index, byte[] _Bytes)
            {
                for (int j = 0; j < _Bytes.Length; j++)
                    if (m_Read[_Index + j] != _Bytes[j]) return false;
                return true;
            }

            public void Dispose()
            {
                Environment.SetEnvironmentVariable("TORBETOR_SERIAL_" + m_Port, null);
                close(m_Slave);
                m_Master.Dispose();
            }
        }

        // 125 CRemoteB: a key emptied after an assigned key is saved in the layout as empty (-1, -1, type 0), not
        // with the previous key's channel, which the layout's reload would associate again.
        [Fact]
        public void RemoteBLayoutSavesAnEmptiedKeyAsEmpty()
        {
            CRemoteB remote = new CRemoteB();
            IpdDataObject.PlayerItem player = new IpdDataObject.PlayerItem();
            player.LsmSerialNum.Value = int.MaxValue;
            player.Num.Value = 3;
            remote.AssociateFKeyPlayChannel(RemoteKey.Key_2, player, false);
            remote.AssociateFKeyPlayChannel(RemoteKey.Key_3, player, false);
            remote.UnAssignFKeyRecChannel(RemoteKey.Key_3, false);

            IpdDataObject.LayOutForm layout = remote.GetLayout();
            Func<CDataManager.DISK_TAG, string> tag = _Type => layout.Tag.Find(t => t.Type.Value == (int)_Type).Object.Value;

            Assert.Equal("2", tag(CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY1_CHANNELTYPE));
            Assert.Equal("3", tag(CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY1_CHANNELNUM));
            Assert.Equal("0", tag(CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY2_CHANNELTYPE));
            Assert.Equal("-1", tag(CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY2_CHANNELSN));
            Assert.Equal("-1", tag(CDataManager.DISK_TAG.TAG_FORM_REMOTEB_FKEY2_CHANNELNUM));
        }

        // 125 CRemoteB (same fault as the monitoring row): a software player on the last favourite key, the only
        // favourite set, is found, so the channel menu does not offer the software player a second time.
        [Fact]
        public void RemoteBFindsTheSoftwarePlayerOnItsOnlyFavouriteKey()
        {
            CRemoteB remote = new CRemoteB();
            IpdDataObject.PlayerItem softwarePlayer = new IpdDataObject.PlayerItem();
            softwarePlayer.LsmSerialNum.Value = int.MaxValue;
            remote.AssociateFKeyPlayChannel(RemoteKey.Key_7, softwarePlayer, true, true);

            Assert.True(remote.IsOneFavouriteChannelIsLinkedToSoftwarePlayer());
        }
    }
}
