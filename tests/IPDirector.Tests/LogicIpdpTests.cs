using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using Xunit;

namespace IPDirector.Tests
{
    // 100 LogicIpdp: the IPDP client turns a received frame into the event of its family, and registers the
    // application under the socket role the Initializer (099 AVSPConfig) gives it.
    public class LogicIpdpTests
    {
        private static int s_Port;

        /// <summary>
        /// The IPDP client of this process as the Initializer's phase 2 starts it (099 AVSPConfig: not stand-alone, the
        /// IPDirector client role A, the routing service's port, the workgroup), once, against the routing service that
        /// stubs/start-avsp.sh started on the database's Net_IpdCommPort; gives that port.
        /// </summary>
        internal static int Ipdp()
        {
            if (s_Port == 0)
            {
                using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1;Initial Catalog=IPDirector;User ID=sa;Password="))
                {
                    connection.Open();
                    s_Port = int.Parse((string)new SqlCommand("SELECT ParameterValue FROM Parameter WHERE ParameterKey = 'Net_IpdCommPort'", connection).ExecuteScalar());
                }
                LogicStaticInternal.Instance.IpdpStatic.Init(false, LogicSocketStaticType.A, s_Port, "WORKGROUP");
                Assert.True(SpinWait.SpinUntil(() => LogicStaticInternal.Instance.IpdpStatic.MyMachineID == RoutingProtocol.RoutingService.DefaultMachineID, 20000));
            }
            return s_Port;
        }

        // The IPDP client, started as the Initializer starts it, takes the machine ID the routing service gives;
        // a Multicam system reply to "get capacity" (family 32, ticket 7, command 2, Int16 0x1234) that an XT sends
        // it through the service reaches the family's listeners with its command, ticket and value.
        [Fact]
        public void MulticamSystemReplyCrossesTheRoutingServiceToItsListeners()
        {
            int port = Ipdp();
            byte[] frame = { 32, 7, 0, 0, 0, 2, 0x34, 0x12 };
            ILogicEventData received = null;
            ManualResetEvent raised = new ManualResetEvent(false);
            IPEvent<ILogicMulticamSystemCommand, ILogicEventData>.IPEventEventHandler handler = (_sender, _data) => { received = _data; raised.Set(); };
            LogicStaticInternal.Instance.MulticamSystemCommandStatic.Event_DataReceived += handler;
            IpdComm2.IpdComm2 xt = new IpdComm2.IpdComm2(CIpRemoteCom.SocketStaticType.Multicam, port);
            try
            {
                Assert.True(SpinWait.SpinUntil(() => xt.MachineIDLong != 0, 20000));
                xt.SendData(LogicStaticInternal.Instance.IpdpStatic.MyMachineID, CIpRemoteCom.SocketStaticType.ClientIP, RoutingProtocol.ProtocolCmdType.Unknown, frame);

                Assert.True(raised.WaitOne(10000));
                Assert.Equal(2, received.Commande);
                Assert.Equal(7u, ((ILogicMsgInfo)received.Parameters[0]).Ticket);
                Assert.Equal((short)0x1234, ((object[])received.Parameters[1])[0]);
            }
            finally
            {
                xt.Dispose();
                LogicStaticInternal.Instance.MulticamSystemCommandStatic.Event_DataReceived -= handler;
            }
        }

        // A channel-info request (GetIPDirectorZalneVel) is queued with its ticket and keeps its six selector bytes,
        // the channel selector then the field selector, which the reply's decode (Ipdp_CIPDirectorZalneVels) reads.
        [Fact]
        public void ChannelInfoRequestKeepsBothFieldSelectorsForItsReply()
        {
            Ipdp();
            uint ticket;
            Assert.True(LogicStaticInternal.Instance.IpdpStatic.IpClientGetDataCommand.GetIPDirectorZalneVel(77u, LogicSocketStaticType.A, (ushort)0x0102, 0x03040506u, 1, out ticket) == ReturnCode.OK);
            InfoFieldSelectorCommandSend sent = ((ILogicIpdpStaticPrivate)LogicStaticInternal.Instance.IpdpStatic).FindfieldSelectorCommandSend(77u, InfraSocketStaticType.ClientIP, ticket);
            Assert.NotNull(sent);
            Assert.Equal(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(UInt16Extend.IPD_ToByteArray(0x0102), UInt32Extend.IPD_ToByteArray(0x03040506u))), sent.FieldSelector);
        }

        // An encoder status request (GetStatus) reaches the encoder, here an XT's link to the routing service, as the
        // CydaRia family's get-status command (4) under the ticket it gives, not as stop record (2).
        [Fact]
        public void EncoderStatusRequestCarriesTheGetStatusCommand()
        {
            int port = Ipdp();
            IpdComm2.IpdComm2 encoder = new IpdComm2.IpdComm2(CIpRemoteCom.SocketStaticType.Multicam, port);
            List<byte[]> received = new List<byte[]>();
            encoder.OnData += data => { lock (received) received.Add(data); };
            try
            {
                Assert.True(SpinWait.SpinUntil(() => encoder.MachineIDLong != 0, 20000));
                uint ticket;
                Assert.True(LogicStaticInternal.Instance.IpdpStatic.IpClientCydaRiaCommand.GetStatus(encoder.MachineIDLong, LogicSocketStaticType.Multicam, 3, 4, out ticket) == ReturnCode.OK);

                byte[] frame = null;
                Assert.True(SpinWait.SpinUntil(() => { lock (received) return (frame = received.FirstOrDefault(r => r.Length > 15 && r[10] == 0x51)) != null; }, 10000));
                Assert.Equal(ticket, System.BitConverter.ToUInt32(frame, 11));
                Assert.Equal(4, frame[15]);
            }
            finally
            {
                encoder.Dispose();
            }
        }

        // The make-clip notices reach the XT they are sent to in the layout the clip-database decoder reads (0x01:
        // numOpDB, ticket, clip, a number and the restore flag; 0x03: numOpDB, clip, a number and the flag, 0).
        [Fact]
        public void MakeClipNoticesEndWithTheRestoreFlagTheirDecoderReads()
        {
            int port = Ipdp();
            IpdComm2.IpdComm2 xt = new IpdComm2.IpdComm2(CIpRemoteCom.SocketStaticType.Multicam, port);
            List<byte[]> received = new List<byte[]>();
            xt.OnData += data => { lock (received) received.Add(data); };
            try
            {
                Assert.True(SpinWait.SpinUntil(() => xt.MachineIDLong != 0, 20000));
                IDAClip clip = DAFactory.Instance.CreateIDAClip("LogicIpdpTests");
                clip.ClipLouthID.Value = "00012A/B";
                ILogicMulticamDBClipNotify notify = LogicStaticInternal.Instance.IpdpStatic.MulticamDBClipNotify;
                Assert.True(notify.makeClipFinished(xt.MachineIDLong, LogicSocketStaticType.Multicam, 11u, (ushort)7, clip, 1) == ReturnCode.OK);
                Assert.True(notify.makeClipNotify(xt.MachineIDLong, LogicSocketStaticType.Multicam, 12u, clip) == ReturnCode.OK);
                byte[] clipBytes = clip.ToByte();   // in the coding style the notices gave it

                byte[] finished = null, made = null;
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    lock (received)
                    {
                        finished = received.FirstOrDefault(r => r.Length > 11 && r[10] == 0x80 && r[11] == 1);
                        made = received.FirstOrDefault(r => r.Length > 11 && r[10] == 0x80 && r[11] == 3);
                    }
                    return finished != null && made != null;
                }, 10000));
                Assert.Equal(new byte[] { 0x80, 1, 11, 0, 0, 0, 7, 0 }.Concat(clipBytes).Concat(new byte[] { 0, 0, 0, 0, 1 }), finished.Skip(10));
                Assert.Equal(new byte[] { 0x80, 3, 12, 0, 0, 0 }.Concat(clipBytes).Concat(new byte[] { 0, 0, 0, 0, 0 }), made.Skip(10));
            }
            finally
            {
                xt.Dispose();
            }
        }

        // The roles the Initializer registers (A is the IPDirector client) keep their value on the wire, both ways.
        [Fact]
        public void SocketRolesKeepTheirValueOnTheWire()
        {
            Assert.Equal(InfraSocketStaticType.ClientIP, IpdpEncoder.ConvertSocketStaticType(LogicSocketStaticType.A));
            Assert.Equal(LogicSocketStaticType.Multicam, IpdpEncoder.ConvertSocketStaticType(InfraSocketStaticType.Multicam));
            Assert.Equal(InfraSocketStaticType.AppPlayer, IpdpEncoder.ConvertSocketStaticType(LogicSocketStaticType.AppPlayer));
        }
    }
}
