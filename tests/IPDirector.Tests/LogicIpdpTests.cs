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
        // A Multicam system reply to "get capacity" (family 32, ticket 7, command 2, Int16 0x1234) reaches the
        // family's listeners with its command, ticket and value.
        [Fact]
        public void MulticamSystemReplyReachesItsListenersDecoded()
        {
            byte[] frame = { 32, 7, 0, 0, 0, 2, 0x34, 0x12 };
            ILogicEventData received = null;
            ManualResetEvent raised = new ManualResetEvent(false);
            IPEvent<ILogicMulticamSystemCommand, ILogicEventData>.IPEventEventHandler handler = (_sender, _data) => { received = _data; raised.Set(); };
            LogicStaticInternal.Instance.MulticamSystemCommandStatic.Event_DataReceived += handler;
            try
            {
                Assert.True(new MulticamSystemCommand(null).DataReceived(new DataBufferIn(frame, true, 0, InfraSocketStaticType.Undefined)));

                Assert.True(raised.WaitOne(10000));
                Assert.Equal(2, received.Commande);
                Assert.Equal(7u, ((ILogicMsgInfo)received.Parameters[0]).Ticket);
                Assert.Equal((short)0x1234, ((object[])received.Parameters[1])[0]);
            }
            finally
            {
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
