using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using CAVSP;
using CIpRemoteCom;
using IpdDataObject;
using RecorderControler;
using RenlaNix;
using UserManager;
using Xunit;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace IPDirector.Tests
{
    // 122: the record and stop commands that CRecorderControler sends to the XT recorder channel it is linked
    // to, through CAVSP and IpdComm2 to the routing service on the loopback (LegacyCommunicationTests.RoutingService),
    // which delivers them to a client registered as the XT server (Multicam).
    // 134 CSourceControler's source list and selection are not tested: every list (getAllSources,
    // getAllIngestSources, the source items of a source or storage) and each selection reads the Source,
    // SourceItem and Storage tables, and no database server runs here.
    public class LegacyRecorderTests
    {
        public LegacyRecorderTests()
        {
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
        }

        [Fact]
        public void RecorderControlerSendsStartAndStopRecToItsChannel()
        {
            using (LegacyCommunicationTests.RoutingService router = new LegacyCommunicationTests.RoutingService())
            {
                IpdComm2.IpdComm2 xtServer = new IpdComm2.IpdComm2(SocketStaticType.Multicam);
                List<byte[]> received = new List<byte[]>();
                xtServer.OnData += data => { lock (received) received.Add(data); };
                // no database: the rights of the channel are those of a temporary administrator session
                CUser user = CUserManager.UserManager.CurrentUser;
                CUserManager.UserManager.CurrentUser = new CUser();
                CUserManager.UserManager.TmpConnexion();
                CRecorderControler recorder = new CRecorderControler(new RecView());
                try
                {
                    router.PointAt(xtServer);
                    object remoteCom = typeof(CAVSP.CAVSP).GetField("m_CIpRemoteCom", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                    FieldInfo commField = remoteCom.GetType().GetField("m_IpdComm", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.True(WaitFor(() => commField.GetValue(remoteCom) != null, 20000), "comm");
                    router.PointAt((IpdComm2.IpdComm2)commField.GetValue(remoteCom));
                    Assert.True(WaitFor(() => router.Connected.Count() >= 2 && recorder.Avsp.MyMachineID == LegacyCommunicationTests.RoutingService.MachineID && xtServer.MachineIDLong != 0, 15000), "connected");

                    Assert.True(recorder.LinkToRec(LegacyCommunicationTests.RoutingService.MachineID, 2) == TorvoLinReturnCode.General.Default.OK, "link");
                    recorder.StartRec();
                    recorder.StopRec();

                    // after the 10-byte routing header: family, ticket, command, then the recorder mask (channel 2)
                    Func<List<object[]>> recCommands = () =>
                    {
                        lock (received)
                            return received.Select(d => new CDataBufferIn(d.Skip(10).ToArray(), true))
                                .Where(b => b.Famille == MulticamRecCommand.FAMILLE_NUM)
                                .Select(b => { object[] mask; new AVSPEncoder(null).Decode(0, 0, 0, false, b, out mask, AVSPEncoder.AVSP_Int16); return new object[] { b.Commande, mask[0] }; })
                                .ToList();
                    };
                    Assert.True(WaitFor(() => recCommands().Count == 2, 5000), "received " + recCommands().Count + "/" + received.Count);
                    Assert.Equal(new[] { new object[] { MulticamRecCommand.CMD_START_REC_V1, (short)2 }, new object[] { MulticamRecCommand.CMD_STOP_REC_V1, (short)2 } }, recCommands());
                }
                finally
                {
                    recorder.Destroy();
                    xtServer.Dispose();
                    CUserManager.UserManager.CurrentUser = user;
                }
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

        private sealed class RecView : IRecView
        {
            public void RecorderReadyStateChanged(bool _RecReady) { }
            public void CapacityChanged(TimeCode _TimeCode) { }
            public void StateChanged(StateRecorder _State) { }
            public void LockChanged(LockState _LockState) { }
            public void TimeCodeChanged(TimeCodeGlobalInfo _TimeCode) { }
            public void TcInChanged(TimeCode _TimeCode) { }
            public void TcOutChanged(TimeCode _TimeCode) { }
            public void HasControlChanged(bool _HasControl) { }
            public void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType) { }
        }
    }
}
