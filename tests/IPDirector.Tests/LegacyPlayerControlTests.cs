using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using CAVSP;
using CIpRemoteCom;
using PlayerControler;
using RenlaNix;
using UserManager;
using Xunit;
using static CAVSP.AVSPEncoder;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace IPDirector.Tests
{
    // 115 CPlayerControler on the program's own view, the Control Panel (015), as the main window's
    // DoOpenVDR builds it. Its marks and jog steps reach an XT only through a linked channel, and the link
    // needs the database: PlayersXT.LinkToChannel takes the channel and its gang from 108
    // GangedPlayersManager, whose only source is the Player and PlayerItem tables (LinkedTree.GetFromDB);
    // with no row its MainPlayerItem is null and the link is refused. The XT channel tests below start
    // past that point, with the channel the gang would give.
    public class LegacyPlayerControlTests
    {
        public LegacyPlayerControlTests()
        {
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
        }

        [Fact]
        public void ControlPanelRefusesAChannelTheDatabaseDoesNotHold_AndSendsNoMarkToItsXT()
        {
            using (LegacyCommunicationTests.RoutingService router = new LegacyCommunicationTests.RoutingService())
            {
                IpdComm2.IpdComm2 xtServer = new IpdComm2.IpdComm2(SocketStaticType.Multicam);
                List<byte[]> received = new List<byte[]>();
                xtServer.OnData += data => { lock (received) received.Add(data); };
                // no database: the rights on the channel are those of a temporary administrator session
                CUser user = CUserManager.UserManager.CurrentUser;
                CUserManager.UserManager.CurrentUser = new CUser();
                CUserManager.UserManager.TmpConnexion();
                ControlPanel.ControlPanel panel = new ControlPanel.ControlPanel();
                CPlayerControler player = panel.PlayerControler;
                try
                {
                    router.PointAt(xtServer);
                    object remoteCom = typeof(CAVSP.CAVSP).GetField("m_CIpRemoteCom", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                    FieldInfo commField = remoteCom.GetType().GetField("m_IpdComm", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.True(WaitFor(() => commField.GetValue(remoteCom) != null, 20000), "comm");
                    router.PointAt((IpdComm2.IpdComm2)commField.GetValue(remoteCom));
                    Assert.True(WaitFor(() => router.Connected.Count() >= 2 && player.Avsp.MyMachineID == LegacyCommunicationTests.RoutingService.MachineID && xtServer.MachineIDLong != 0, 15000), "connected");

                    Assert.True(player.LinkToPGM(LegacyCommunicationTests.RoutingService.MachineID, 1) == TorvoLinReturnCode.General.Default.NOT_OK);
                    Assert.False(player.IsLinkedToPGM);
                    Assert.Equal(enumStatePlayer.ERROR, player.StatePlayer);

                    TimeCode tcIn = new TimeCode((byte)1);
                    tcIn.SetIRQ(1000);
                    player.SetIn(tcIn, CIPRemoteConstants.TC_PRIMARY.TC_TOD);
                    player.MarkIn();
                    player.MarkOut();
                    Thread.Sleep(1000);
                    lock (received)
                        Assert.DoesNotContain(received, d => new CDataBufferIn(d.Skip(10).ToArray(), true).Famille == MulticamPlayCommand.FAMILLE_NUM);
                }
                finally
                {
                    panel.Dispose();
                    xtServer.Dispose();
                    CUserManager.UserManager.CurrentUser = user;
                }
            }
        }

        // The panel's jog button pressed (CVdrEventCatcher.Jog1FrameForward_MouseDown) starts the jog loop,
        // which makes its first step and goes on only while the left mouse button is held: with none held
        // it ends by itself, and the button's release (MouseUp, StopJogLoop) finds it stopped. The steps go
        // to the unlinked player (see above), so none reaches an XT.
        [Fact]
        public void JogButtonLoopStepsOnlyWhileTheMouseButtonIsHeld()
        {
            ControlPanel.ControlPanel panel = new ControlPanel.ControlPanel();
            CPlayerControler player = panel.PlayerControler;
            Func<object> jogThread = () => typeof(CPlayerControler).GetField("m_JogThread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(player);
            try
            {
                panel.VdrEventCatcher.Jog1FrameForward_MouseDown(null, null);

                Assert.NotNull(jogThread());
                Assert.True(WaitFor(() => jogThread() == null, 5000), "jog loop still running");
                panel.VdrEventCatcher.Jog1FrameForward_MouseUp(null, null);
                Assert.Null(jogThread());
            }
            finally
            {
                panel.Dispose();
            }
        }

        // 115 XTStateMachine, the per-channel XT state that PlayersXT links for each channel of the gang, linked
        // in memory as PlayerXTList.LinkToPlayers does it, with the channel row that LoadChannelInfo reads
        // (serial number, number, player type) and the clip mode that the XT's polled status gives
        // (ForceStatusPlayer: CLIP_EDIT). An in mark goes out as PlayersXT sends it: queued on
        // the controller's 006 BatchCommand by 115 XTClipCommand, then sent over CAVSP to the XT's player mask.
        [Fact]
        public void LinkedXTChannelSendsTheInMarkToItsXT()
        {
            TimeCode tcIn = new TimeCode((byte)1);
            tcIn.SetIRQ(1000);
            object[] setIn = SentByLinkedXTChannel((xt, batch) => xt.SetIn(new IpdDataObject.LsmSerialNum(7), 0, tcIn, 0, 1, batch, CIPRemoteConstants.TC_PRIMARY.TC_TOD),
                MulticamPlayCommand.CMD_SET_IN_V1, AVSP_byte, AVSP_TimeCode);

            Assert.Equal((byte)1, setIn[0]);
            Assert.Equal(1000u, ((TimeCode)setIn[1]).ToIRQ());
        }

        private static object[] SentByLinkedXTChannel(Action<PlayerControler.Player.XTStateMachine, BatchCommand.BatchCommand> _Command, byte _CommandNumber, params AVSPType[] _Fields)
        {
            using (LegacyCommunicationTests.RoutingService router = new LegacyCommunicationTests.RoutingService())
            {
                IpdComm2.IpdComm2 xtServer = new IpdComm2.IpdComm2(SocketStaticType.Multicam);
                List<byte[]> received = new List<byte[]>();
                xtServer.OnData += data => { lock (received) received.Add(data); };
                // no database: the rights on the channel are those of a temporary administrator session
                CUser user = CUserManager.UserManager.CurrentUser;
                CUserManager.UserManager.CurrentUser = new CUser();
                CUserManager.UserManager.TmpConnexion();
                PlayerControler.Player.XTStateMachine xt = new PlayerControler.Player.XTStateMachine();
                try
                {
                    router.PointAt(xtServer);
                    object remoteCom = typeof(CAVSP.CAVSP).GetField("m_CIpRemoteCom", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                    FieldInfo commField = remoteCom.GetType().GetField("m_IpdComm", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.True(WaitFor(() => commField.GetValue(remoteCom) != null, 20000), "comm");
                    router.PointAt((IpdComm2.IpdComm2)commField.GetValue(remoteCom));
                    CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[] { 1, 4, 6 });
                    uint machine = LegacyCommunicationTests.RoutingService.MachineID;
                    Assert.True(WaitFor(() => router.Connected.Count() >= 2 && avsp.MyMachineID == machine && xtServer.MachineIDLong != 0, 15000), "connected");

                    Assert.True(xt.LinkToChannel(CPlayerControler.sGetNumBasedOnNumIndex(1), machine) == TorvoLinReturnCode.General.Default.OK);
                    xt.ChannelInfo.LsmSerialNumber = 7;
                    xt.ChannelInfo.ChannelNum = 1;
                    xt.ChannelInfo.Type = CIPRemoteConstants.LsmChannelType.PLAYER;
                    xt.DiffModePlayer = enumDiffModePlayer.CLIP_EDIT;
                    Assert.True(xt.CanIControl);
                    BatchCommand.BatchCommand batch = new BatchCommand.BatchCommand(avsp);
                    _Command(xt, batch);
                    batch.SendBatch();

                    // after the 10-byte routing header: family, ticket, command, then the command's fields
                    Func<List<CDataBufferIn>> sent = () =>
                    {
                        lock (received)
                            return received.Select(d => new CDataBufferIn(d.Skip(10).ToArray(), true))
                                .Where(b => b.Famille == MulticamPlayCommand.FAMILLE_NUM && b.Commande == _CommandNumber).ToList();
                    };
                    Assert.True(WaitFor(() => sent().Count == 1, 5000), "sent " + sent().Count + "/" + received.Count);
                    object[] fields;
                    Assert.True(new AVSPEncoder(null).Decode(0, 0, 0, false, sent()[0], out fields, _Fields) == TorvoLinReturnCode.General.Default.OK);
                    return fields;
                }
                finally
                {
                    xt.Destroy();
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
    }
}
