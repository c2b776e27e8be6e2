using System.Threading;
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
        private static RoutingProtocol.RoutingService s_Router;

        /// <summary>
        /// The IPDP client of this process as the Initializer's phase 2 starts it (099 AVSPConfig: not stand-alone, the
        /// IPDirector client role A, the routing service's port, the workgroup), once, against the tests' routing
        /// service; gives that service.
        /// </summary>
        internal static RoutingProtocol.RoutingService Ipdp()
        {
            if (s_Router == null)
            {
                s_Router = new RoutingProtocol.RoutingService(0, RoutingProtocol.RoutingService.DefaultMachineID, "WORKGROUP", new System.Collections.Generic.Dictionary<CIpRemoteCom.SocketStaticType, uint>());
                ManualResetEvent connected = new ManualResetEvent(false);
                LogicStaticInternal.Instance.IpdpStatic.eIpdpConnectionChanged += (_sender, _data) => { if (_sender.MyMachineID != 0) connected.Set(); };
                LogicStaticInternal.Instance.IpdpStatic.Init(false, LogicSocketStaticType.A, s_Router.Port, "WORKGROUP");
                Assert.True(SpinWait.SpinUntil(() => LogicStaticInternal.Instance.IpdpStatic.MyMachineID == RoutingProtocol.RoutingService.DefaultMachineID, 20000));
            }
            return s_Router;
        }

        // J105: the IPDP client, started as the Initializer starts it, takes the machine ID the routing service gives;
        // a Multicam system reply to "get capacity" (family 32, ticket 7, command 2, Int16 0x1234) that an XT sends
        // it through the service reaches the family's listeners with its command, ticket and value.
        [Fact]
        public void MulticamSystemReplyCrossesTheRoutingServiceToItsListeners()
        {
            RoutingProtocol.RoutingService router = Ipdp();
            byte[] frame = { 32, 7, 0, 0, 0, 2, 0x34, 0x12 };
            ILogicEventData received = null;
            ManualResetEvent raised = new ManualResetEvent(false);
            IPEvent<ILogicMulticamSystemCommand, ILogicEventData>.IPEventEventHandler handler = (_sender, _data) => { received = _data; raised.Set(); };
            LogicStaticInternal.Instance.MulticamSystemCommandStatic.Event_DataReceived += handler;
            IpdComm2.IpdComm2 xt = new IpdComm2.IpdComm2(CIpRemoteCom.SocketStaticType.Multicam, router.Port);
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
