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
        // links it (CPlayerControler.OpenChannel, the user logged in), loads a clip of the database by the LSM ID typed in
        // its channel box (CVdrEventCatcher.LoadClipInfoBasedOnLsmID: 115 finds the asset item, 108 gangs it, 006/008 preload
        // it on the XT stand-in), plays it (the transport bar's Play) and shows the position that the XT reports, polled
        // by the SynchroDB stand-in's 135 server (its time box, fed with 135's calculated time code).
        [Fact]
        public void ControlPanelLinkedToTheXTLoadsAClipOfTheDatabasePlaysItAndShowsTheXTPosition()
        {
            ProgramRunner.RunInProgramDomain(LoadAndPlayClipJob);
        }

        private static void LoadAndPlayClipJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            uint machine = LegacyCommunicationTests.AvspHosts.XtMachineID;
            CUserManager.UserManager.Init(true);
            Assert.True(CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            // the clip, saved as the SynchroDB saves a clip of the XT, under an LSM ID of its own
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("LegacyPlayerControlTests", 0);
            object numUser = null, used = null;
            db.Scalar(ref numUser, "SELECT NumUser FROM Storage WHERE SerialNumber = @1", (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber);
            short lsmID = 400;
            while (db.Scalar(ref used, "SELECT COUNT(*) FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2", (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber, lsmID) == TorvoLinReturnCode.General.Default.OK && Convert.ToInt32(used) > 0)
                lsmID++;
            Clip clip = new Clip();
            clip.LsmSerialNum.Value = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
            clip.LsmID.Value = lsmID;
            clip.Camera.Value = 'A';
            clip.IPClipName.Value = "Control Panel test " + lsmID;
            clip.ClipLouthID.Value = "CLP" + lsmID;
            clip.ClipMaterialID.Value = "MAT" + lsmID;
            clip.SourceLouthID.Value = "SRC0001";
            clip.SourceName.Value = "REC1";
            clip.InterestLevel.Value = 0;
            clip.PrimaryType.Value = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD;
            int assetItemID, assetID;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode error;
            List<AssetItem> linked;
            bool varIDChanged, tcRestripped, modifyTcIn, retrimmed;
            Assert.True(clip.SaveIntoDBEx(db, Convert.ToByte(numUser), 0, new int[0], false, out assetItemID, out assetID, out error, out linked,
                out varIDChanged, out tcRestripped, out modifyTcIn, out retrimmed), "clip saved");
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
            CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)SocketStaticType.ClientIP);
            try
            {
                Assert.True(WaitFor(() => window != null && window.IsHandleCreated, 20000), "window");
                CPlayerControler player = panel.PlayerControler;
                Assert.True(WaitFor(() => player.Avsp.GetStatus(machine, (byte)SocketStaticType.Multicam) == 7 && avsp.GetStatus(machine, (byte)SocketStaticType.Multicam) == 7, 40000), "connected");
                CLsmInfo xt = CPlayerControler.sgetPlayerChannels(true).Single(l => l.LsmSerialNum == (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber);
                window.Invoke(new Action(() => player.OpenChannel(xt.LsmSerialNum, xt.Channels[0].Type, xt.Channels[0].Num)));
                Assert.True(player.IsLinkedToPGM);
                Assert.True(WaitFor(() => player.IsPlayerReady && player.LockType != LockType.FullLock, 30000), "ready: " + player.StatePlayer);

                // an LSM ID that the database does not hold is refused
                bool loaded = true;
                window.Invoke(new Action(() => loaded = panel.VdrEventCatcher.LoadClipInfoBasedOnLsmID((lsmID + 1) + "A/" + Convert.ToInt32(numUser).ToString("00"))));
                Assert.False(loaded);
                window.Invoke(new Action(() => loaded = panel.VdrEventCatcher.LoadClipInfoBasedOnLsmID(lsmID + "A/" + Convert.ToInt32(numUser).ToString("00"))));
                Assert.True(loaded);
                // the XT holds the clip, and the panel knows it as the database's
                InfoPlayer onXT = null;
                Assert.True(WaitFor(() => (onXT = XtPlayer(avsp, machine)) != null && onXT.IdClip.Value.LsmID.Value == lsmID, 10000), "preloaded on the XT");
                Assert.True(WaitFor(() => player.CurrentAssetItem != null && player.CurrentAssetItem.ID.Value == assetItemID, 20000), "loaded");

                window.Invoke(new Action(() => panel.VdrEventCatcher.Play_Click(null, null)));

                // the time box shows the XT's position (within a second, 50 fields of its PAL, that 135's calculation may
                // run ahead), moving on
                Func<uint> shown = () => panel.timeInformation.tcTimeCode.Value.TOD.Value.ToIRQ();
                uint first = 0;
                Assert.True(WaitFor(() =>
                {
                    first = shown();
                    return (onXT = XtPlayer(avsp, machine)) != null && onXT.SpeedN.Value != 0 && first > 0 && Math.Abs((long)first - onXT.Field.Value) <= 50;
                }, 20000), "position shown: " + shown());
                Assert.True(WaitFor(() => shown() > first, 10000), "position moves");
                window.Invoke(new Action(() => player.UnLink()));
            }
            finally
            {
                if (window != null)
                    window.Invoke(new Action(() => window.Close()));
                int rows;
                db.Delete(out rows, "DELETE FROM AssetItem WHERE AssetID = @1", assetID);
                db.Delete(out rows, "DELETE FROM Asset WHERE ID = @1", assetID);
                db.Destroy();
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

                InfoPlayer info = null;
                Assert.True(WaitFor(() => (info = XtPlayer(avsp, machine)) != null && _Done(info), 10000), "XT state");
                return info;
            }
            finally
            {
                xt.Destroy();
                CUserManager.UserManager.CurrentUser = user;
            }
        }

        /// <summary>The XT's first player as the XT answers GetInfoPlay, or null when no answer comes in time.</summary>
        private static InfoPlayer XtPlayer(CAVSP.CAVSP _Avsp, uint _Machine)
        {
            List<InfoPlayer> infos = new List<InfoPlayer>();
            EventHandler onInfo = (s, e) =>
            {
                object[] fields = (object[])((object[])((RenlaNix.CEventData)e).objParameters)[1];
                lock (infos) infos.Add(((InfoPlayers)fields[1]).InfoPlayerList[0].Value);
            };
            MulticamPlayRespond.Event_DataReceived += onInfo;
            try
            {
                uint ticket;
                _Avsp.MulticamPlayCommand.GetInfoPlay(_Machine, (byte)SocketStaticType.Multicam, 1, out ticket);
                WaitFor(() => { lock (infos) return infos.Count > 0; }, 2000);
                lock (infos) return infos.Count > 0 ? infos[0] : null;
            }
            finally
            {
                MulticamPlayRespond.Event_DataReceived -= onInfo;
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
