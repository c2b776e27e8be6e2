using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using CAVSP;
using CIpRemoteCom;
using IpdDataObject;
using PlayerControler;
using RenlaNix;
using UserManager;
using Xunit;
using static CAVSP.AVSPEncoder;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace IPDirector.Tests
{
    // 115 CPlayerControler on the program's own view, the Control Panel (015), as the main window's
    // DoOpenVDR builds it, with the XT stand-in behind the routing service (LegacyCommunicationTests.AvspHosts).
    // A link needs the channel's database rows: PlayersXT.LinkToChannel takes the channel and its gang from 108
    // GangedPlayersManager, whose only source is the Player and PlayerItem tables (LinkedTree.GetFromDB).
    public class LegacyPlayerControlTests
    {
        public LegacyPlayerControlTests()
        {
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
        }

        [Fact]
        public void ControlPanelRefusesAChannelTheDatabaseDoesNotHold()
        {
            ProgramRunner.RunInProgramDomain(RefusedChannelJob);
        }

        private static void RefusedChannelJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CUser user = CUserManager.UserManager.CurrentUser;
            CUserManager.UserManager.CurrentUser = new CUser();
            CUserManager.UserManager.TmpConnexion();
            ControlPanel.ControlPanel panel = new ControlPanel.ControlPanel();
            CPlayerControler player = panel.PlayerControler;
            try
            {
                Assert.True(WaitFor(() => player.Avsp.MyMachineID == LegacyCommunicationTests.AvspHosts.MachineID, 40000), "connected");

                // this PC's machine holds no player channel in the database
                Assert.True(player.LinkToPGM(LegacyCommunicationTests.AvspHosts.MachineID, 1) == TorvoLinReturnCode.General.Default.NOT_OK);
                Assert.False(player.IsLinkedToPGM);
                Assert.Equal(enumStatePlayer.ERROR, player.StatePlayer);
            }
            finally
            {
                panel.Dispose();
                CUserManager.UserManager.CurrentUser = user;
            }
        }

        // The Control Panel (015) that the main window's menu opens, linked to the XT's first channel as its channel menu
        // links it (CPlayerControler.OpenChannel, the user logged in): the channel list gives the XT's serial number as its
        // machine, the link holds the channel's database row (108's gang query) and the XT's player, which becomes ready
        // from the XT's state that the SynchroDB stand-in's 135 server polls and rebroadcasts (an empty player: idle).
        // Loading a clip stops at 108's gang query (see the README).
        [Fact]
        public void ControlPanelLinksTheXTChannelItsMenuOffersAndItsPlayerBecomesReady()
        {
            ProgramRunner.RunInProgramDomain(LinkXTChannelJob);
        }

        private static void LinkXTChannelJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CUserManager.UserManager.Init(true);
            Assert.True(CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            // the panel in a window of a UI thread of its own, as the main window shows it: the player's threads
            // invoke the panel's controls
            System.Windows.Forms.Form window = null;
            ControlPanel.ControlPanel panel = null;
            Thread ui = new Thread(() =>
            {
                panel = new ControlPanel.ControlPanel(null);
                window = new System.Windows.Forms.Form();
                window.Controls.Add(panel);
                System.Windows.Forms.Application.Run(window);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(WaitFor(() => window != null && window.IsHandleCreated, 20000), "window");
            CPlayerControler player = panel.PlayerControler;
            Assert.True(WaitFor(() => player.Avsp.GetStatus(LegacyCommunicationTests.AvspHosts.XtMachineID, (byte)SocketStaticType.Multicam) == 7, 40000), "connected");
            CLsmInfo xt = CPlayerControler.sgetPlayerChannels(true).Single(l => l.LsmSerialNum == (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber);
            Assert.Equal(LegacyCommunicationTests.AvspHosts.XtMachineID, xt.RoutageMachineNum);

            window.Invoke(new Action(() => player.OpenChannel(xt.LsmSerialNum, xt.Channels[0].Type, xt.Channels[0].Num)));

            Assert.True(player.IsLinkedToPGM);
            Assert.Equal(xt.LsmSerialNum, player.CurrentChannelInfo.LsmSerialNumber);
            Assert.Equal(1, (int)player.CurrentChannelInfo.ChannelNum);
            // ready, and the controller's lock check has seen it
            Assert.True(WaitFor(() => player.IsPlayerReady && player.LockType != LockType.FullLock, 30000), "ready: " + player.StatePlayer);
            Assert.Equal(enumStatePlayer.PLAY_IDLE, player.StatePlayer);
            window.Invoke(new Action(() => player.UnLink()));
            window.Invoke(new Action(() => window.Close()));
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
        // (ForceStatusPlayer: CLIP_EDIT). An in mark goes out as PlayersXT sends it: queued on the controller's
        // 006 BatchCommand by 115 XTClipCommand, then sent over CAVSP to the XT stand-in, whose GetInfoPlay
        // answer then holds it.
        [Fact]
        public void LinkedXTChannelSetsTheInMarkOnItsXT()
        {
            ProgramRunner.RunInProgramDomain(InMarkJob);
        }

        private static void InMarkJob()
        {
            TimeCode tcIn = new TimeCode((byte)1);
            tcIn.SetIRQ(1000);
            InfoPlayer info = InfoPlayerAfter((xt, batch) => xt.SetIn(new IpdDataObject.LsmSerialNum((int)LegacyCommunicationTests.AvspHosts.XtSerialNumber), 0, tcIn, 0, 1, batch, CIPRemoteConstants.TC_PRIMARY.TC_TOD),
                i => i.InSetByUser.Value != null && i.InSetByUser.Value.ToIRQ() == 1000);

            Assert.Equal(1000u, info.InSetByUser.Value.ToIRQ());
        }

        private static InfoPlayer InfoPlayerAfter(Action<PlayerControler.Player.XTStateMachine, BatchCommand.BatchCommand> _Command, Func<InfoPlayer, bool> _Done)
        {
            LegacyCommunicationTests.AvspHosts.Start();
            uint machine = LegacyCommunicationTests.AvspHosts.XtMachineID;
            CUser user = CUserManager.UserManager.CurrentUser;
            CUserManager.UserManager.CurrentUser = new CUser();
            CUserManager.UserManager.TmpConnexion();
            PlayerControler.Player.XTStateMachine xt = new PlayerControler.Player.XTStateMachine();
            List<InfoPlayer> infos = new List<InfoPlayer>();
            EventHandler onInfo = (s, e) =>
            {
                object[] fields = (object[])((object[])((RenlaNix.CEventData)e).objParameters)[1];
                lock (infos) infos.Add(((InfoPlayers)fields[1]).InfoPlayerList[0].Value);
            };
            MulticamPlayRespond.Event_DataReceived += onInfo;
            try
            {
                CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[] { 1, 4, 6 });
                Assert.True(WaitFor(() => avsp.GetStatus(machine, (byte)SocketStaticType.Multicam) == 7, 40000), "connected");

                Assert.True(xt.LinkToChannel(CPlayerControler.sGetNumBasedOnNumIndex(1), machine) == TorvoLinReturnCode.General.Default.OK);
                xt.ChannelInfo.LsmSerialNumber = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
                xt.ChannelInfo.ChannelNum = 1;
                xt.ChannelInfo.Type = CIPRemoteConstants.LsmChannelType.PLAYER;
                xt.DiffModePlayer = enumDiffModePlayer.CLIP_EDIT;
                Assert.True(xt.CanIControl);
                BatchCommand.BatchCommand batch = new BatchCommand.BatchCommand(avsp);
                _Command(xt, batch);
                batch.SendBatch();

                // the first player's state as the XT answers GetInfoPlay
                Func<InfoPlayer> polled = () =>
                {
                    uint ticket;
                    lock (infos) infos.Clear();
                    avsp.MulticamPlayCommand.GetInfoPlay(machine, (byte)SocketStaticType.Multicam, 1, out ticket);
                    WaitFor(() => { lock (infos) return infos.Count > 0; }, 2000);
                    lock (infos) return infos.Count > 0 ? infos[0] : null;
                };
                InfoPlayer info = null;
                Assert.True(WaitFor(() => (info = polled()) != null && _Done(info), 10000), "XT state");
                return info;
            }
            finally
            {
                MulticamPlayRespond.Event_DataReceived -= onInfo;
                xt.Destroy();
                CUserManager.UserManager.CurrentUser = user;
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
