using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using CAVSP;
using CIpRemoteCom;
using IpdDataObject;
using RoutingProtocol;
using Xunit;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection;
using static CAVSP.AVSPEncoder;

namespace IPDirector.Tests
{
    // 008 AVSP frames, 076 IpdComm2 and 130 RoutingProtocol through the routing service and XT stand-ins (AvspHosts
    // below), 128 RemoteProtocol packets, 041/042 CloseApp remoting, 085 web service timeline details. Needs the SQL
    // Server stand-in's database.
    public class LegacyCommunicationTests
    {
        // The program's start sets the resource manager before any panel runs; the return codes
        // (IpRemoteCom.AVSP, IPClipManager.IP_CLIP_MANAGER) read their texts from it.
        public LegacyCommunicationTests()
        {
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
        }

        [Fact]
        public void AvspFrameCarriesEachFieldTypeThroughEncodeAndDecode()
        {
            AVSPEncoder encoder = new AVSPEncoder(null);
            InfoGPIIns gpi = new InfoGPIIns();
            gpi.FieldSelector[0] = 0x05;
            gpi.InfoGPIInList[2].Value.Delay.ForceValue = -7;
            InfoTimeLine timeline = new InfoTimeLine();
            timeline.Pgms.Add(new InfoPgm());
            timeline.Pgms[0].NumTL.ForceValue = 9;
            timeline.CommitIrq.ForceValue = 123456;
            IDLSM idLsm = new IDLSM();
            idLsm.LsmID.ForceValue = 0x123;
            idLsm.Camera.ForceValue = 'C';
            Guid guid = Guid.NewGuid();
            DateTime date = new DateTime(2020, 2, 3, 4, 5, 6);
            object[] fields =
            {
                (byte)0x10, 77u, (byte)0x05,
                (byte)200, ulong.MaxValue - 1, -5, 4000000000u, (short)-300, (ushort)65000,
                "name".ToCharArray(), new[] { 1, -2, 3 }, "text", new[] { "a", "bc" }, date, true, guid, new[] { guid },
                RenlaNix.CIPRemoteConstants.GridElementType.NONE + 2, eBinRulesFilter.Playlist,
                new IpdDataObject.Version(1, 2, 3), new LsmSerialNum(4321), idLsm, new GroupList(new[] { 7, 8 }),
                gpi.FieldSelector, gpi, timeline,
            };
            byte[] frame;
            Assert.True(encoder.Encode(true, fields, out frame) == TorvoLinReturnCode.General.Default.OK);

            CDataBufferIn buffer = new CDataBufferIn(frame, true);
            Assert.Equal(0x10, buffer.Famille);
            Assert.Equal(77u, buffer.Ticket);
            Assert.Equal(0x05, buffer.Commande);
            object[] decoded;
            Assert.True(encoder.Decode(0, 0, 0, true, buffer, out decoded,
                AVSP_byte, AVSP_UInt64, AVSP_Int32, AVSP_UInt32, AVSP_Int16, AVSP_UInt16,
                new AVSPType(AVSPEncoderType.AVSP_achar, 4), AVSP_aint, AVSP_String, AVSP_aString, AVSP_DateTime, AVSP_Boolean,
                AVSP_Guid, AVSP_aGuid, AVSP_GridElementType, AVSP_eBinRulesFilter,
                AVSP_Version, AVSP_LsmSerialNum, AVSP_IDLSM, AVSP_CGroupList,
                AVSP_InfoFieldSelector, AVSP_CInfoGPIIns, AVSP_CInfoTimeLine) == TorvoLinReturnCode.General.Default.OK);

            Assert.Equal(new object[] { (byte)200, ulong.MaxValue - 1, -5, 4000000000u, (short)-300, (ushort)65000, "name" }, decoded.Take(7));
            Assert.Equal(new[] { 1, -2, 3 }, decoded[7]);
            Assert.Equal("text", decoded[8]);
            Assert.Equal(new[] { "a", "bc" }, decoded[9]);
            Assert.Equal(date, decoded[10]);
            Assert.Equal(true, decoded[11]);
            Assert.Equal(guid, decoded[12]);
            Assert.Equal(new[] { guid }, decoded[13]);
            Assert.Equal((byte)2, Convert.ToByte(decoded[14]));
            Assert.Equal(eBinRulesFilter.Playlist, decoded[15]);
            Assert.Equal(new byte[] { 1, 2, 3 }, ((IpdDataObject.Version)decoded[16]).ToByte());
            Assert.Equal(new LsmSerialNum(4321).ToByte(), ((LsmSerialNum)decoded[17]).ToByte());
            Assert.Equal(0x123, ((IDLSM)decoded[18]).LsmID.Value);
            Assert.Equal('C', ((IDLSM)decoded[18]).Camera.Value);
            Assert.Equal(new[] { 7, 8 }, ((GroupList)decoded[19]).Groups.Select(g => g.Value));
            Assert.Equal(-7, ((InfoGPIIns)decoded[20]).InfoGPIInList[2].Value.Delay.Value);
            InfoTimeLine decodedTimeline = (InfoTimeLine)decoded[21];
            Assert.Equal(9, decodedTimeline.Pgms.Single().NumTL.Value);
            Assert.Equal(123456u, decodedTimeline.CommitIrq.Value);
        }

        [Fact]
        public void TextFieldCountedByThePreviousFieldIsReadAtEachFramesCount()
        {
            AVSPEncoder encoder = new AVSPEncoder(null);
            foreach (string text in new[] { "abc", "hello" })
            {
                byte[] frame;
                Assert.True(encoder.Encode(true, new object[] { (byte)0x10, 1u, (byte)0x05, (byte)text.Length, text.ToCharArray() }, out frame) == TorvoLinReturnCode.General.Default.OK);
                object[] decoded;
                Assert.True(encoder.Decode(0, 0, 0, true, new CDataBufferIn(frame, true), out decoded, AVSP_byte, AVSP_achar) == TorvoLinReturnCode.General.Default.OK);
                Assert.Equal(text, decoded[1]);
            }
        }

        // A fixed-width text field ends at its first NUL, also when it is empty (its first character a NUL) and the
        // peer left other characters after it.
        [Fact]
        public void FixedWidthTextFieldEndsAtItsFirstNul()
        {
            AVSPEncoder encoder = new AVSPEncoder(null);
            byte[] frame;
            Assert.True(encoder.Encode(true, new object[] { (byte)0x10, 1u, (byte)0x05, "XT\0     ".ToCharArray(), "\0       ".ToCharArray() }, out frame) == TorvoLinReturnCode.General.Default.OK);
            object[] decoded;
            Assert.True(encoder.Decode(0, 0, 0, true, new CDataBufferIn(frame, true), out decoded,
                new AVSPType(AVSPEncoderType.AVSP_achar, 8), new AVSPType(AVSPEncoderType.AVSP_achar, 8)) == TorvoLinReturnCode.General.Default.OK);
            Assert.Equal(new object[] { "XT", "" }, decoded);
        }

        [Fact]
        public void EncodeRefusesAFieldItHasNoLayoutFor()
        {
            byte[] frame;
            Assert.True(new AVSPEncoder(null).Encode(false, new object[] { (byte)1, new object() }, out frame) == TorvoLinReturnCode.IpRemoteCom.AVSP.ERROR_WHILE_ENCODING);
            Assert.Null(frame);
        }

        [Fact]
        public void IpdComm2ConnectsSendsWithItsRoutingHeaderAndReceives()
        {
            ProgramRunner.RunInProgramDomain(IpdComm2Job);
        }

        private static void IpdComm2Job()
        {
            AvspHosts.Start();
            IpdComm2.IpdComm2 comm = new IpdComm2.IpdComm2(SocketStaticType.ClientIP);
            try
            {
                List<byte[]> received = new List<byte[]>();
                comm.OnData += data => { lock (received) received.Add(data); };
                Assert.True(WaitFor(() => comm.MachineIDLong == AvspHosts.MachineID, 15000));

                comm.SendData(AvspHosts.MachineID, SocketStaticType.ClientIP, ProtocolCmdType.Priority, new byte[] { 0xAB, 0xCD });

                // the router relays the packet to the clients of this machine and type, its sender among them: the
                // payload comes back after the 10-byte header (among the stand-ins' broadcasts)
                byte[] expectedHeader = RenlaNix.CConvert.Converter.UInt32ToByteArray(AvspHosts.MachineID)
                    .Concat(new[] { (byte)SocketStaticType.ClientIP })
                    .Concat(RenlaNix.CConvert.Converter.UInt32ToByteArray(AvspHosts.MachineID))
                    .Concat(new[] { (byte)SocketStaticType.ClientIP, (byte)0xAB, (byte)0xCD }).ToArray();
                Assert.True(WaitFor(() => { lock (received) return received.Any(r => r.SequenceEqual(expectedHeader)); }, 5000));
            }
            finally
            {
                comm.Dispose();
            }
        }

        // The main window's AVSP connection (its Program: 047 IpdConnection as ClientIP) through the routing service:
        // CAVSP has the router's machine ID, its application list holds the XT under the machine ID the database names
        // for it, and the XT stand-in (itself a CAVSP) answers the open-port and ping handshakes.
        [Fact]
        public void MainWindowConnectionReachesTheXTThroughTheRouter()
        {
            ProgramRunner.RunInProgramDomain(MainWindowConnectionJob);
        }

        private static void MainWindowConnectionJob()
        {
            AvspHosts.Start();
            CAVSP.CAVSP avsp = new IpdConnection.IpdConnection("IPDirector", 0, (int)SocketStaticType.ClientIP, (int)SocketStaticType.Multicam,
                (int)SocketStaticType.SynchroDB, (int)SocketStaticType.RemoteCtrl).pAVSP;
            List<int> replies = new List<int>();
            EventHandler onSystem = (s, e) => { lock (replies) replies.Add(((RenlaNix.CEventData)e).intCommande); };
            SystemCommand.Event_DataReceived += onSystem;
            try
            {
                Assert.True(WaitFor(() => avsp.MyMachineID == AvspHosts.MachineID && avsp.GetStatus(AvspHosts.XtMachineID, (byte)SocketStaticType.Multicam) == 7, 40000));

                uint ticket;
                Assert.True(avsp.SystemCommand.OpenPortAsk(AvspHosts.XtMachineID, (byte)SocketStaticType.Multicam, out ticket) == TorvoLinReturnCode.General.Default.OK);
                Assert.True(WaitFor(() => { lock (replies) return replies.Contains(SystemCommand.CMD_OPEN_PORT_REPLY_V1); }, 5000));
                Assert.True(avsp.SystemCommand.PingAsk(AvspHosts.XtMachineID, (byte)SocketStaticType.Multicam, out ticket) == TorvoLinReturnCode.General.Default.OK);
                Assert.True(WaitFor(() => { lock (replies) return replies.Contains(SystemCommand.CMD_PING_REPLY_V1); }, 5000));
            }
            finally
            {
                SystemCommand.Event_DataReceived -= onSystem;
            }
        }

        // Commands sent one after another and left unanswered for more than 5 s are all dropped when the next command
        // is sent, so a late reply finds none of their field selectors.
        [Fact]
        public void TimedOutCommandsAreAllDroppedFromThePendingList()
        {
            ProgramRunner.RunInProgramDomain(TimedOutCommandsJob);
        }

        private static void TimedOutCommandsJob()
        {
            AvspHosts.Start();
            CAVSP.CAVSP avsp = new IpdConnection.IpdConnection("IPDirector", 0, (int)SocketStaticType.ClientIP, (int)SocketStaticType.Multicam,
                (int)SocketStaticType.SynchroDB, (int)SocketStaticType.RemoteCtrl).pAVSP;
            avsp.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(901u, (byte)1, 77u, (byte)3, (byte)0x10));
            avsp.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(902u, (byte)1, 77u, (byte)3, (byte)0x10));
            Thread.Sleep(5100);
            avsp.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(903u, (byte)1, 77u, (byte)3, (byte)0x10));
            Assert.Null(avsp.FindfieldSelectorCommandSend(77u, 3, 901u));
            Assert.Null(avsp.FindfieldSelectorCommandSend(77u, 3, 902u));
            Assert.NotNull(avsp.FindfieldSelectorCommandSend(77u, 3, 903u));
        }

        // A channel-info request (GetIPDirectorZalneVel) is queued with its ticket and keeps its six selector bytes, the
        // channel selector then the field selector, which the reply's decode (AVSP_CIPDirectorZalneVels) reads.
        [Fact]
        public void ChannelInfoRequestKeepsBothFieldSelectorsForItsReply()
        {
            ProgramRunner.RunInProgramDomain(ChannelInfoRequestJob);
        }

        private static void ChannelInfoRequestJob()
        {
            AvspHosts.Start();
            CAVSP.CAVSP avsp = new IpdConnection.IpdConnection("IPDirector", 0, (int)SocketStaticType.ClientIP, (int)SocketStaticType.Multicam,
                (int)SocketStaticType.SynchroDB, (int)SocketStaticType.RemoteCtrl).pAVSP;
            uint ticket;
            Assert.True(avsp.IpClientGetDataCommand.GetIPDirectorZalneVel(77u, 3, (ushort)0x0102, 0x03040506u, 1, out ticket) == TorvoLinReturnCode.General.Default.OK);
            CInfoFieldSelectorCommandSend sent = avsp.FindfieldSelectorCommandSend(77u, 3, ticket);
            Assert.NotNull(sent);
            Assert.Equal(RenlaNix.CConvert.Converter.UInt16ToByteArray(0x0102).Concat(RenlaNix.CConvert.Converter.UInt32ToByteArray(0x03040506u)), sent.FieldSelector);
        }

        // A packet of the Remote Installer's protocol comes back from its bytes with its command and arguments.
        [Fact]
        public void RemoteProtocolPacketComesBackFromItsBytes()
        {
            RemoteProtocol.Packet sent = new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.BeginSendPackage, "package.zip", 3, 1234567890123UL, @"C:\IPDirector");
            byte[] bytes = sent.ToBytes();

            RemoteProtocol.Packet received = new RemoteProtocol.Packet();
            ushort end = received.FromBytes(new IPEndPoint(IPAddress.Loopback, 1), bytes, 0, bytes.Length);

            Assert.Equal(bytes.Length, end);
            Assert.Equal(RemoteProtocol.Protocol.Request.Action.BeginSendPackage, received.Command);
            Assert.Equal(new object[] { "package.zip", 3, 1234567890123UL, @"C:\IPDirector" }, new[] { received.Arg1, received.Arg2, received.Arg3, received.Arg4 });
        }

        // The legacy IP Director's main window, opened as its Program.Main opens it (IpdConnection, the localised
        // strings) and the administrator logged in through the login dialog it shows, serves 041's "CloseApp" on 127.0.0.1
        // at the database's Net_IpDirctorCloseAppPort; another program (an AppDomain of its own) reads that port from the
        // database and calls the object through 041's client: the main window closes. The port is a free one for the test,
        // since an IP Director logged in earlier in this process keeps the usual one.
        // 087's publisher announces the web service's type, its observer finds it, and its resolver gives its port
        // and TXT record (through the Zeroconf stand-in's mDNS responder).
        [Fact]
        public void PublishedWebServiceIsFoundAndResolvedByTheZeroconfProtocol()
        {
            IPZeroConfigProtocol.Observer observer = new IPZeroConfigProtocol.Observer("", IPZeroConfigProtocol.ServiceName.IPWSServiceTest);
            ManualResetEvent found = new ManualResetEvent(false);
            observer.OnServiceFound += service => { if (service.Name == "j70") found.Set(); };
            observer.StartListening();
            IPZeroConfigProtocol.Publisher publisher = new IPZeroConfigProtocol.Publisher();
            publisher.Publish("", IPZeroConfigProtocol.ServiceName.IPWSServiceTest, "j70", 4322, new System.Collections.Hashtable { { "version", "5.50" } });
            try
            {
                Assert.True(found.WaitOne(10000));
                Assert.Equal(4322, IPZeroConfigProtocol.Resolver.ResolveAddress("", IPZeroConfigProtocol.ServiceName.IPWSServiceTest, "j70").Port);
                Assert.Equal("5.50", IPZeroConfigProtocol.Resolver.GetTXTValue(publisher.PublishService, "version"));
            }
            finally
            {
                publisher.Unpublish();
                observer.StopListening();
            }
        }

        [Fact]
        public void IpDirectorClosesWhenAnotherProgramCallsItsCloseAppObject()
        {
            string before = (string)CloseAppPortParameter("SELECT ParameterValue FROM Parameter WHERE ParameterKey = 'Net_IpDirctorCloseAppPort'", null);
            CloseAppPortParameter("UPDATE Parameter SET ParameterValue = @1 WHERE ParameterKey = 'Net_IpDirctorCloseAppPort'", FreePort().ToString());
            try
            {
                ProgramRunner.RunInProgramDomain(CloseFromAnotherProgramJob);
            }
            finally
            {
                CloseAppPortParameter("UPDATE Parameter SET ParameterValue = @1 WHERE ParameterKey = 'Net_IpDirctorCloseAppPort'", before);
            }
        }

        private static void CloseFromAnotherProgramJob()
        {
            // IpdConnection reads the version beside the test host: the database is opened first, as in the logging
            // screen's test
            new CIpRemoteDb.CIpRemoteDb("LegacyCommunicationTests", "localhost", "IPDirector", "sa", "", 5, "IpRemoteDB 05.16.40", 2, 0);
            IpdConnection.IpdConnection connection = new IpdConnection.IpdConnection("LegacyCommunicationTests", (int)Log.CLog.APPLICATIONS.CIpDirector,
                (int)SocketStaticType.ClientIP, (int)SocketStaticType.Multicam, (int)SocketStaticType.SynchroDB, (int)SocketStaticType.RemoteCtrl);
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
            JallaDex.JallaDex.RessourceManager.Initialize();
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(connection);
            Assert.True(Pump(() => connection.pIpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED), "the SQL Server stand-in must run on 127.0.0.1:1433");
            new Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
            main.Show();
            Assert.True(main.Visible && UserManager.CUserManager.UserSetting != null, "the administrator logs in");

            ProgramRunner.RunInProgramDomain(CloseIpDirector);
            Assert.True(Pump(() => main.IsDisposed), "the main window closes");
        }

        private static bool Pump(Func<bool> _Condition)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!_Condition() && DateTime.Now < end)
                System.Windows.Forms.Application.DoEvents();
            return _Condition();
        }

        private static void CloseIpDirector()
        {
            int port = new NetConfiguration.CNetConfiguration("127.0.0.1", "IPDirector", "sa", "", false).IpDirctorCloseAppPort;
            CloseApp.CInterrop.Interrop.GetObject(port, "CloseApp").CloseApp();
        }

        private static object CloseAppPortParameter(string _Sql, string _Value)
        {
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection("Data Source=127.0.0.1;Initial Catalog=IPDirector;User ID=sa;Password="))
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_Sql, connection);
                command.Parameters.AddWithValue("@1", _Value);
                return command.ExecuteScalar();
            }
        }

        private static bool WaitFor(Func<bool> _Condition, int _Milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(_Milliseconds);
            while (!_Condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The AVSP hosts as the programs reach them, started by stubs/start-avsp.sh (as .ci/run does): the routing
        /// service on the database's Net_IpdCommPort and the XT under the machine ID the database names for it. Used in a
        /// program's domain (ProgramRunner.RunInProgramDomain), which opens the database once, as a program does.
        /// </summary>
        internal static class AvspHosts
        {
            public const uint MachineID = RoutingProtocol.RoutingService.DefaultMachineID;
            public static uint XtMachineID, XtSerialNumber;

            public static void Start()
            {
                lock (typeof(AvspHosts))
                {
                    if (XtMachineID != 0)
                        return;
                    // the programs' database (this machine's SQL Server) at the version of Version.config, which 047 reads
                    // beside the program (under Mono: the test host's path) and 064 beside its assembly
                    CIpRemoteDb.CIpRemoteDb db = CIpRemoteDb.CIpRemoteDb.IsInitialized ? new CIpRemoteDb.CIpRemoteDb("AvspHosts", 0)
                        : new CIpRemoteDb.CIpRemoteDb("AvspHosts", "localhost", "IPDirector", "sa", "", 5, new VersionsConfigSection().Database, 2, 0);
                    WaitFor(() => db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED, 15000);
                    object serial = null, machine = null;
                    Assert.True(db.Scalar(ref serial, "SELECT TOP 1 SerialNumber FROM Storage WHERE Type = @1 ORDER BY SerialNumber", (byte)RenlaNix.CIPRemoteConstants.StorageType.PLAYER) == TorvoLinReturnCode.General.Default.OK, "no database");
                    db.Scalar(ref machine, "SELECT RoutageMachineNum FROM Storage WHERE SerialNumber = @1", serial);
                    db.Destroy();
                    JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
                    int port = new NetConfiguration.CNetConfiguration().IpdCommPort;
                    using (new TcpClient("127.0.0.1", port)) { }   // refused: stubs/start-avsp.sh has not run
                    XtSerialNumber = Convert.ToUInt32(serial);
                    XtMachineID = Convert.ToUInt32(machine);
                }
            }
        }

        // 130 ApplicationInfo: the machine name goes into the bytes, so a decoded entry keeps it.
        [Fact]
        public void ApplicationInfoKeepsItsMachineNameThroughItsBytes()
        {
            byte[] bytes = new ApplicationInfo(0x80000005, 3, SocketStaticType.ClientIP, "PC-EDIT-2").ToBytes();

            ApplicationInfo decoded = new ApplicationInfo();
            int end = decoded.FromByte(bytes, 0);

            Assert.Equal(bytes.Length, end);
            Assert.Equal("PC-EDIT-2", decoded.MachineName);
            Assert.Equal(0x80000005u, decoded.MachineIDLong);
            Assert.Equal(SocketStaticType.ClientIP, decoded.SocketType);
        }

        // 130 Packet: a local client info frame without its optional string ends at its own length, even when the
        // first bytes of the next frame already follow it in the receive array.
        [Fact]
        public void LocalClientInfosWithoutItsOptionalStringEndsAtItsOwnLength()
        {
            byte[] first = new Packet(ProtocolCmd.SendLocalClientInfos, 7u).ToBytes();
            byte[] second = new Packet(ProtocolCmd.SendRemoteClientInfos, "PC-EDIT-2").ToBytes();
            // A reused receive array: the first frame, then three bytes of the next one; what lies past them is
            // left over from an earlier read.
            byte[] receive = Enumerable.Repeat((byte)0xFF, 256).ToArray();
            Array.Copy(first, receive, first.Length);
            Array.Copy(second, 0, receive, first.Length, 3);
            bool bad, more;

            Packet received = new Packet();
            int offset = received.FromBytes(new IPEndPoint(IPAddress.Loopback, 1), receive, 0, first.Length + 3, out bad, out more, null);

            Assert.Equal(first.Length, offset);
            Assert.Equal(ProtocolCmd.SendLocalClientInfos, received.Command);
            Assert.Equal(7u, received.Arg1);
            Assert.Null(received.Arg2);
        }

        // 128 Packet: an empty string argument keeps its length prefix, so the arguments after it come back as sent.
        [Fact]
        public void RemoteProtocolPacketWithAnEmptyStringComesBackFromItsBytes()
        {
            RemoteProtocol.Packet sent = new RemoteProtocol.Packet(RemoteProtocol.Protocol.Reply.Action.ZipLogs, "", 3, "logs.zip");
            byte[] bytes = sent.ToBytes();

            RemoteProtocol.Packet received = new RemoteProtocol.Packet();
            ushort end = received.FromBytes(new IPEndPoint(IPAddress.Loopback, 1), bytes, 0, bytes.Length);

            Assert.Equal(bytes.Length, end);
            Assert.Equal(new object[] { "", 3, "logs.zip" }, new[] { received.Arg1, received.Arg2, received.Arg3 });
        }

        // 128 VtrEngineConfig: a comment in the USB mapping file is skipped; the VTR entries are read with the mapped port.
        [Fact]
        public void VtrConfigWithACommentInItsUsbMappingIsRead()
        {
            string dir = VtrFiles();
            try
            {
                RemoteProtocol.VtrEngineConfig config = new RemoteProtocol.VtrEngineConfig();
                Assert.True(config.ReadConfigFile(Path.Combine(dir, "VtrEngineService.exe.config"), Path.Combine(dir, "MatriceUsb.config")));
                Assert.Equal("AVH-RS422-4", Assert.Single(config.VtrEntries).ComPort);
            }
            finally
            {
                System.IO.Directory.Delete(dir, true);
            }
        }

        // 128 VtrEngineConfig: a clone keeps the USB mapping read from the file, so saving it writes the entry's own USB port.
        [Fact]
        public void ClonedVtrConfigSavesTheUsbPortOfItsMapping()
        {
            string dir = VtrFiles();
            try
            {
                string file = Path.Combine(dir, "VtrEngineService.exe.config");
                RemoteProtocol.VtrEngineConfig config = new RemoteProtocol.VtrEngineConfig();
                config.ReadConfigFile(file, Path.Combine(dir, "MatriceUsb.config"));
                config.Clone().SaveConfigFile(file);
                Assert.Contains("ComPort=\"USB1\"", File.ReadAllText(file));
            }
            finally
            {
                System.IO.Directory.Delete(dir, true);
            }
        }

        // 128 IPDirectorConfig: an IP Director configuration without RemoteConnections is still saved with its settings.
        [Fact]
        public void IPDirectorConfigWithoutRemoteConnectionsIsSaved()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vtrconfig_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            try
            {
                string file = Path.Combine(dir, "IpDirector.exe.config");
                File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <Settings>\n"
                    + "    <add key=\"AutoStartIPScheduler\" value=\"False\" />\n    <add key=\"AutoStartIPDrive\" value=\"False\" />\n"
                    + "    <add key=\"AutoStartVtrEngine\" value=\"False\" />\n    <add key=\"AutoStartIPApi\" value=\"False\" />\n"
                    + "  </Settings>\n</configuration>\n");
                RemoteProtocol.IPDirectorConfig config = new RemoteProtocol.IPDirectorConfig();
                config.AutoStartIPScheduler = true;
                config.SaveConfigFile(file, Path.Combine(dir, "ChannelManagement.config"));
                Assert.Contains("<add key=\"AutoStartIPScheduler\" value=\"True\" />", File.ReadAllText(file));
            }
            finally
            {
                System.IO.Directory.Delete(dir, true);
            }
        }

        // 085 TimelineExtend: a timeline whose profile has a password field reports that field to the web service's
        // client as a text field, not a drop-down.
        [Fact]
        public void TimelinePasswordFieldIsReportedAsText()
        {
            ProgramRunner.RunInProgramDomain(TimelinePasswordFieldJob);
        }

        private static void TimelinePasswordFieldJob()
        {
            string name = "J99 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            LegacyDatabaseJobsTests.Sql("INSERT INTO Profile(Name, Type) VALUES (@1, " + (byte)RenlaNix.CIPRemoteConstants.ProfileType.Timeline + "); "
                + "INSERT INTO UFProfileDefinition(TimeLineTableName, FieldName, ColumnName, FieldType) VALUES ('UFTimeline_0', @1, 'UF1', "
                + (byte)RenlaNix.CIPRemoteConstants.UFType.Password + "); "
                + "INSERT INTO ProfileUFs(ProfileID, UFProfileDefinitionID, DisplayOrder) SELECT Profile.ID, UFProfileDefinition.ID, 1 "
                + "FROM Profile, UFProfileDefinition WHERE Profile.Name = @1 AND UFProfileDefinition.FieldName = @1; SELECT 0", name);
            try
            {
                LegacyDatabaseJobsTests.OpenDatabase();
                IPWSInterface.Timeline.wsTimelineDetails_V01 timeline = new IPWSInterface.Timeline.wsTimelineDetails_V01();
                using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection("Data Source=127.0.0.1;Initial Catalog=IPDirector;User ID=sa;Password="))
                {
                    connection.Open();
                    System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("SELECT -1 AS ID, ID AS ProfileID FROM Profile WHERE Name = @1", connection);
                    command.Parameters.AddWithValue("@1", name);
                    using (System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader())
                    {
                        Assert.True(reader.Read());
                        IPWS.TimelineExtend.LoadTimeLineDetailsFromReader(timeline, reader);
                    }
                }

                Assert.Equal(name, timeline.Metadata.ListUserFieldValue.Single().Header);
                Assert.Equal(IPWSInterface.Metadata.wsMetadataUserFieldType_V01.Text, timeline.Metadata.ListUserFieldValue.Single().Type);
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM ProfileUFs WHERE ProfileID IN (SELECT ID FROM Profile WHERE Name = @1); DELETE FROM Profile WHERE Name = @1; "
                    + "DELETE FROM UFProfileDefinition WHERE FieldName = @1; SELECT 0", name);
            }
        }

        /// <summary>A VTR service configuration with one VTR on USB1 and a USB mapping (with a comment) that maps USB1 to 4.</summary>
        private static string VtrFiles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vtrconfig_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "MatriceUsb.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<MatriceUsb>\n"
                + "  <!-- physical USB port to logical AVH port -->\n  <Port Physical=\"1\" Logical=\"4\" />\n  <Port Physical=\"4\" Logical=\"3\" />\n</MatriceUsb>\n");
            File.WriteAllText(Path.Combine(dir, "VtrEngineService.exe.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n"
                + "  <VtrConnectionsSection>\n    <VtrConnections>\n"
                + "      <Vtr Name=\"VTR1\" Description=\"\" ComPort=\"USB1\" ID=\"1\" BaudRate=\"38400\" Parity=\"Odd\" DataBits=\"8\" StopBits=\"One\" />\n"
                + "    </VtrConnections>\n  </VtrConnectionsSection>\n</configuration>\n");
            return dir;
        }
    }
}
