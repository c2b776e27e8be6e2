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

        // A user without the rights on the XT's players (a user of the database whose rights hold none) is refused the
        // link of the Control Panel to the XT's first player (115 LinkToPGM: CanViewRessource), which the administrator links.
        [Fact]
        public void ControlPanelRefusesTheLinkOfAPlayerToAUserWithoutItsRight()
        {
            ProgramRunner.RunInProgramDomain(NoRightJob);
        }

        private static void NoRightJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("LegacyPlayerControlTests", 0);
            string name = "j12r" + Guid.NewGuid().ToString("N").Substring(0, 8);
            new CUser { ID = -1, Type = (byte)TorvoLinUserType.User, Login = name, Name = name }.Save("pw", db);
            ControlPanel.ControlPanel panel = null;
            try
            {
                CUserManager.UserManager.Init(true);
                Assert.True(CUserManager.UserManager.AuthentifyUser(name, "pw"), "login");
                panel = new ControlPanel.ControlPanel();
                CPlayerControler player = panel.PlayerControler;
                Assert.True(WaitFor(() => player.Avsp.GetStatus(LegacyCommunicationTests.AvspHosts.XtMachineID, (byte)SocketStaticType.Multicam) == 7, 40000), "connected");
                Assert.True(player.LinkToPGM(LegacyCommunicationTests.AvspHosts.XtMachineID, 1) == TorvoLinReturnCode.General.Default.NOT_OK);
                Assert.False(player.IsLinkedToPGM);
            }
            finally
            {
                if (panel != null)
                    panel.Dispose();
                int rows;
                db.Delete(out rows, "DELETE FROM [Group] WHERE ID IN (SELECT ID FROM Users WHERE Login = @1)", name);
                db.Delete(out rows, "DELETE FROM UserSettings WHERE UserID IN (SELECT ID FROM Users WHERE Login = @1)", name);
                db.Delete(out rows, "DELETE FROM Users WHERE Login = @1", name);
                db.Destroy();
            }
        }

        // The Control Panel (015) that the main window's menu opens, linked to the XT's first channel (OnLinkedPanel), loads
        // a clip of the database by the LSM ID typed in its channel box (CVdrEventCatcher.LoadClipInfoBasedOnLsmID: 115
        // finds the asset item, 108 gangs it, 006/008 preload it on the XT stand-in), plays it (the transport bar's Play)
        // and shows the position that the XT reports, polled by the SynchroDB stand-in's 135 server (its time box, fed
        // with 135's calculated time code).
        [Fact]
        public void ControlPanelLinkedToTheXTLoadsAClipOfTheDatabasePlaysItAndShowsTheXTPosition()
        {
            ProgramRunner.RunInProgramDomain(LoadAndPlayClipJob);
        }

        private static void LoadAndPlayClipJob()
        {
            OnLinkedPanel(p =>
            {
                // an LSM ID that the database does not hold is refused
                Assert.False(p.Load(p.LsmID + 1));
                p.LoadAndPlay();

                // the time box shows the XT's position (within a second, 50 fields of its PAL, that 135's calculation may
                // run ahead), moving on
                Func<uint> shown = () => p.Panel.timeInformation.tcTimeCode.Value.TOD.Value.ToIRQ();
                uint first = 0;
                InfoPlayer onXT = null;
                Assert.True(WaitFor(() =>
                {
                    first = shown();
                    return (onXT = XtPlayer(p.Avsp, p.Machine)) != null && onXT.SpeedN.Value != 0 && first > 0 && Math.Abs((long)first - onXT.Field.Value) <= 50;
                }, 20000), "position shown: " + shown());
                Assert.True(WaitFor(() => shown() > first, 10000), "position moves");
            });
        }

        // The linked Control Panel's lists (015), as their drop-downs fill them from 115: the latest-created-clips list
        // (ClipCreationBar, GetLastestCreatedClips: the clips whose asset items are online, AssetItem.Online 1) lists two clips
        // of the XT saved as the SynchroDB saves them, and the clip-name list (ChannelInfo, GetLastestLoadedClips) lists each
        // clip once the panel has loaded it.
        [Fact]
        public void LinkedControlPanelListsTheOnlineClipsCreatedAndTheClipsItLoaded()
        {
            ProgramRunner.RunInProgramDomain(ClipListsJob);
        }

        private static void ClipListsJob()
        {
            OnLinkedPanel(p =>
            {
                int second, secondAsset;
                short secondLsmID = SaveClip(p.Db, p.Serial, p.NumUser, (short)(p.LsmID + 1), out second, out secondAsset);
                try
                {
                    List<int> created = Listed(p, "clipCreationBar", "cbLastestCreatedClips");
                    Assert.True(created.Contains(p.AssetItemID) && created.Contains(second), "latest created: " + string.Join(",", created));
                    Assert.True(created.IndexOf(second) < created.IndexOf(p.AssetItemID), "the latest first");

                    Assert.True(WaitFor(() => p.Load(p.LsmID) && p.Player.CurrentAssetItem != null && p.Player.CurrentAssetItem.ID.Value == p.AssetItemID, 20000), "first loaded");
                    List<int> loaded = null;
                    Assert.True(WaitFor(() => (loaded = Listed(p, "channelInfo", "cbClipName")).SequenceEqual(new[] { p.AssetItemID }), 10000), "loaded: " + string.Join(",", loaded));
                    Assert.True(WaitFor(() => p.Load(secondLsmID) && p.Player.CurrentAssetItem != null && p.Player.CurrentAssetItem.ID.Value == second, 20000), "second loaded");
                    Assert.True(WaitFor(() => (loaded = Listed(p, "channelInfo", "cbClipName")).OrderBy(i => i).SequenceEqual(new[] { p.AssetItemID, second }), 10000), "loaded: " + string.Join(",", loaded));
                }
                finally
                {
                    int rows;
                    p.Db.Delete(out rows, "DELETE FROM AssetItem WHERE AssetID = @1", secondAsset);
                    p.Db.Delete(out rows, "DELETE FROM Asset WHERE ID = @1", secondAsset);
                }
            });
        }

        /// <summary>The clip IDs that a list of the panel (015's _Combo of its _Part) shows once its drop-down has filled it.</summary>
        private static List<int> Listed(LinkedPanel p, string _Part, string _Combo)
        {
            BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            object part = typeof(ControlPanel.ControlPanel).GetField(_Part, hidden).GetValue(p.Panel);
            LorviDor.IpdParametrizedComboBox combo = (LorviDor.IpdParametrizedComboBox)part.GetType().GetField(_Combo, hidden).GetValue(part);
            List<int> listed = null;
            p.Window.Invoke(new Action(() =>
            {
                part.GetType().GetMethod(_Combo + "_DroppedDownShowing", hidden).Invoke(part, new object[] { combo, EventArgs.Empty });
                listed = ((ControlPanelUtils.ClipList)combo.userControl).clipListView.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => (int)i.Tag).ToList();
            }));
            return listed;
        }

        /// <summary>The Control Panel, the logged-in administrator's, in a window of a UI thread of its own as the main
        /// window shows it (the player's threads queue their calls of the panel there), linked to the XT's first channel as
        /// its channel menu links it (CPlayerControler.OpenChannel) and ready, with a clip of the XT saved in the database as
        /// the SynchroDB saves one, under an LSM ID of its own; the clip is removed after the job.</summary>
        internal static void OnLinkedPanel(Action<LinkedPanel> _Job)
        {
            LegacyCommunicationTests.AvspHosts.Start();
            LinkedPanel p = new LinkedPanel { Machine = LegacyCommunicationTests.AvspHosts.XtMachineID, LsmID = 400 };
            int serial = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
            CUserManager.UserManager.Init(true);
            Assert.True(CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("LegacyPlayerControlTests", 0);
            object numUser = null;
            db.Scalar(ref numUser, "SELECT NumUser FROM Storage WHERE SerialNumber = @1", serial);
            p.NumUser = Convert.ToInt32(numUser);
            p.Serial = serial;
            p.Db = db;
            int assetID;
            p.LsmID = SaveClip(db, serial, p.NumUser, p.LsmID, out p.AssetItemID, out assetID);
            Thread ui = new Thread(() =>
            {
                p.Panel = new ControlPanel.ControlPanel(null);
                System.Windows.Forms.Form window = new System.Windows.Forms.Form();
                window.Controls.Add(p.Panel);
                // the main window's part (StaticMatrixFunction.FormMatrix): the player's threads queue their calls of the
                // panel on the window's thread (DoBeginInvoke) instead of making them themselves under their own locks
                RenlaNix.StaticMatrixFunction.FormMatrix = window;
                p.Window = window;
                // Mono paints the panel's text boxes on this thread while the player's threads change their text (which
                // Windows hands over to the window's thread), and its double buffer fails now and then (mono/mono#21589):
                // a paint that fails so is written out and the window goes on, as the program's window does on Windows
                System.Windows.Forms.Application.ThreadException += (_Sender, _Args) => Console.WriteLine(_Args.Exception);
                System.Windows.Forms.Application.Run(window);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            p.Avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)SocketStaticType.ClientIP);
            try
            {
                Assert.True(WaitFor(() => p.Window != null && p.Window.IsHandleCreated, 20000), "window");
                p.Player = p.Panel.PlayerControler;
                Assert.True(WaitFor(() => p.Player.Avsp.GetStatus(p.Machine, (byte)SocketStaticType.Multicam) == 7 && p.Avsp.GetStatus(p.Machine, (byte)SocketStaticType.Multicam) == 7, 40000), "connected");
                Assert.True(EmptyXtPlayers(p.Avsp, p.Machine), "emptied");
                CLsmInfo xt = CPlayerControler.sgetPlayerChannels(true).Single(l => l.LsmSerialNum == serial);
                p.Window.Invoke(new Action(() => p.Player.OpenChannel(xt.LsmSerialNum, xt.Channels[0].Type, xt.Channels[0].Num)));
                Assert.True(p.Player.IsLinkedToPGM);
                Assert.True(WaitFor(() => p.Player.IsPlayerReady && p.Player.LockType != LockType.FullLock, 30000), "ready: " + p.Player.StatePlayer);

                _Job(p);
                p.Window.Invoke(new Action(() => p.Player.UnLink()));
            }
            finally
            {
                if (p.Window != null)
                    p.Window.Invoke(new Action(() => p.Window.Close()));
                EmptyXtPlayers(p.Avsp, p.Machine);
                int rows;
                db.Delete(out rows, "DELETE FROM AssetItem WHERE AssetID = @1", assetID);
                db.Delete(out rows, "DELETE FROM Asset WHERE ID = @1", assetID);
                db.Destroy();
            }
        }

        /// <summary>A clip of the XT _Serial saved in the database as the SynchroDB saves one, its asset's virtual clip with it (recorded from field 250 to 3000
        /// of the day, marked from 300 to 2800, in the database's asset profile), under the first free LSM ID from _LsmID,
        /// which it returns; with _Day, recorded across the midnight that ends that day (from 20 s before it to 40 s after,
        /// marked 2 s within).</summary>
        internal static short SaveClip(CIpRemoteDb.CIpRemoteDb db, int _Serial, int _NumUser, short _LsmID, out int _AssetItemID, out int _AssetID, DateTime? _Day = null)
        {
            object used = null, profile = null;
            while (db.Scalar(ref used, "SELECT COUNT(*) FROM AssetItem WHERE LsmSerialNum = @1 AND LsmID = @2", _Serial, _LsmID) == TorvoLinReturnCode.General.Default.OK && Convert.ToInt32(used) > 0)
                _LsmID++;
            Clip clip = new Clip();
            clip.LsmSerialNum.Value = _Serial;
            clip.LsmID.Value = _LsmID;
            clip.Camera.Value = 'A';
            clip.IPClipName.Value = "Control Panel test " + _LsmID;
            clip.ClipLouthID.Value = "CLP" + _LsmID;
            clip.ClipMaterialID.Value = "MAT" + _LsmID;
            clip.SourceLouthID.Value = "SRC0001";
            clip.SourceName.Value = "REC1";
            clip.InterestLevel.Value = 0;
            clip.PrimaryType.Value = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD;
            clip.LimitIn.Value = Tc(250);
            clip.TCIn.Value = Tc(300);
            clip.TCOut.Value = Tc(2800);
            clip.LimitOut.Value = Tc(3000);
            clip.TCDuration.Value = 2500;
            if (_Day != null)
            {
                uint fieldsPerDay = 24 * 3600 * 50;
                clip.LimitIn.Value = Tc(fieldsPerDay - 1000, _Day.Value);
                clip.TCIn.Value = Tc(fieldsPerDay - 900, _Day.Value);
                clip.TCOut.Value = Tc(1900, _Day.Value.AddDays(1));
                clip.LimitOut.Value = Tc(2000, _Day.Value.AddDays(1));
                clip.TCDuration.Value = 2800;
            }
            db.Scalar(ref profile, "SELECT ID FROM Profile WHERE Name = @1 AND Type = @2", "Asset", (byte)RenlaNix.CIPRemoteConstants.ProfileType.Asset);
            clip.ProfileID.Value = Convert.ToInt32(profile);
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode error;
            List<AssetItem> linked;
            bool varIDChanged, tcRestripped, modifyTcIn, retrimmed, virtualChanged;
            Assert.True(clip.SaveIntoDBEx(db, (byte)_NumUser, 0, new int[0], false, out _AssetItemID, out _AssetID, out error, out linked,
                out varIDChanged, out tcRestripped, out modifyTcIn, out retrimmed), "clip saved");
            Assert.True(Asset.UpdateVirtualLsmIDFromAsset(_AssetID, out virtualChanged), "virtual clip");
            return _LsmID;
        }

        internal class LinkedPanel
        {
            public System.Windows.Forms.Form Window;
            public ControlPanel.ControlPanel Panel;
            public CPlayerControler Player;
            public CAVSP.CAVSP Avsp;   // the test's own, which asks the XT for its players' state
            public uint Machine;
            public int NumUser, AssetItemID, Serial;
            public CIpRemoteDb.CIpRemoteDb Db;
            public short LsmID;

            /// <summary>The LSM ID typed in the channel box, then Return: whether the panel loads it.</summary>
            public bool Load(int _LsmID)
            {
                bool loaded = false;
                Window.Invoke(new Action(() => loaded = Panel.VdrEventCatcher.LoadClipInfoBasedOnLsmID(_LsmID + "A/" + NumUser.ToString("00"))));
                return loaded;
            }

            /// <summary>Loads the clip, which the XT then holds and the panel knows as the database's, and plays it.</summary>
            public void LoadAndPlay()
            {
                // typed again when the panel does not load it at once (seen once in a full run on a loaded machine)
                Assert.True(WaitFor(() => Load(LsmID), 20000), "load");
                InfoPlayer onXT = null;
                Assert.True(WaitFor(() => (onXT = XtPlayer(Avsp, Machine)) != null && onXT.IdClip.Value.LsmID.Value == LsmID, 10000), "preloaded on the XT");
                Assert.True(WaitFor(() => Player.CurrentAssetItem != null && Player.CurrentAssetItem.ID.Value == AssetItemID, 20000), "loaded");
                // the panel knows the clip as its asset's virtual XT clip, whose asset profile it loads
                Assert.True(Player.CurrentVirtualClipID.LsmID.Value == LsmID, "virtual clip: " + Player.CurrentVirtualClipID.LsmID.Value);
                Window.Invoke(new Action(() => Panel.VdrEventCatcher.Play_Click(null, null)));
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

        // The custom speed dialog (015 CustomSpeed) opens on the search speed that the transport bar gives it, shown as
        // its percentage, so that OK keeps it: 900/600 fields a field shows as 150 %, not cut to a whole 100 %.
        [Fact]
        public void CustomSpeedDialogKeepsTheSpeedItIsGivenThatIsNoWholeMultipleOf100Percent()
        {
            using (ControlPanelUtils.CustomSpeed dialog = new ControlPanelUtils.CustomSpeed())
            {
                dialog.Speed = new Settings.FFSpeed(900, 600);
                Assert.Equal(900, dialog.Speed.Numerator);
                Assert.Equal(600, dialog.Speed.Denominator);
            }
        }

        // The linked Control Panel on the clip that it plays: Pause stops the XT's player; a time code typed in the
        // time box (TimeCodeBox_GotoTC, which the box raises on Return) cues the clip there (115 GotoTc, 006/008
        // PreloadClipByTc), a step moves it on, and IN and OUT mark the XT's positions, which the panel then holds; its jog
        // button steps on, and an OUT marked before the IN is refused by the clip's update; the save-clip command (NewClip_Click) makes the clip of the marks, which stops at 074's licence gate; limits set on
        // the clip bound the XT's player; a custom speed typed in its dialog plays the XT's player at it.
        [Fact]
        public void LinkedControlPanelPausesGoesToATypedTimeCodeStepsMarksSavesAClipUpToTheLicenceGateAndLimitsIt()
        {
            ProgramRunner.RunInProgramDomain(MarksAndNewClipJob);
        }

        private static void MarksAndNewClipJob()
        {
            OnLinkedPanel(p =>
            {
                p.LoadAndPlay();
                InfoPlayer onXT = null;
                Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine)) != null && onXT.SpeedN.Value != 0, 10000), "playing");
                p.Window.Invoke(new Action(() => p.Panel.VdrEventCatcher.Pause_Click(null, null)));
                Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine)) != null && onXT.SpeedN.Value == 0, 10000), "paused");

                Func<int> newClips = () =>
                {
                    object count = null;
                    p.Db.Scalar(ref count, "SELECT COUNT(*) FROM AssetItem WHERE LsmSerialNum = @1 AND ID > @2", p.Serial, p.AssetItemID);
                    return Convert.ToInt32(count);
                };

                TimeCodeGlobalInfo typed = new TimeCodeGlobalInfo();
                typed.TOD.ForceValue = Tc(500);
                typed.PrimaryTcType.ForceValue = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD;
                p.Window.Invoke(new Action(() => p.Panel.VdrEventCatcher.TimeCodeBox_GotoTC(p.Panel.timeInformation.tcTimeCode, new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs(typed))));
                Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine)) != null && onXT.Field.Value == 500 && onXT.SpeedN.Value == 0, 10000), "cued at the typed time code: " + (onXT == null ? "" : onXT.Field.Value.ToString()));
                p.Window.Invoke(new Action(() => p.Panel.VdrEventCatcher.IN_Click(null, null)));
                // each batch goes out on its own thread (006 SendBatch), so the step waits for the in mark to arrive
                Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine)) != null && onXT.InSetByUser.Value != null && !onXT.InSetByUser.Value.IsNull && onXT.InSetByUser.Value.ToIRQ() == 500, 10000), "in mark");
                p.Window.Invoke(new Action(() => p.Panel.VdrEventCatcher.Step(1)));
                Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine)) != null && onXT.Field.Value > 500, 10000), "stepped");
                uint stepped = onXT.Field.Value;
                p.Window.Invoke(new Action(() => p.Panel.VdrEventCatcher.OUT_Click(null, null)));
                Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine)) != null && onXT.OutSetByUser.Value != null && !onXT.OutSetByUser.Value.IsNull, 10000), "out mark");
                Assert.Equal(500u, onXT.InSetByUser.Value.ToIRQ());
                Assert.Equal(stepped, onXT.OutSetByUser.Value.ToIRQ());
                Assert.True(WaitFor(() => !p.Player.TcOUT.IsNull && p.Player.TcOUT.ToIRQ() == stepped, 10000), "the panel's out mark");

                int errors = 0;
                ErrorManager.CErrorManager.ErrorManager.ErrorListUpdated += () => Interlocked.Increment(ref errors);

                // with the marks, the save builds the clip in the clip's asset profile, which the panel's metadata
                // controller loaded with the clip, and hands it to 074 makeClip, which refuses it at its licence gate
                // (LicenceExportOptions.eClipSelector, refused by the XSAdd32 stand-in): an error, no clip
                // (clicked again while no error came: once in a full run the first click gave none)
                for (int click = 0; click < 3 && errors == 0; click++)
                {
                    p.Window.Invoke(new Action(() => p.Panel.VdrEventCatcher.NewClip_Click(null, null)));
                    WaitFor(() => errors >= 1, 10000);
                }
                Assert.True(errors >= 1, "refused at the licence gate");
                Assert.Equal(0, newClips());

                // Limits set on the loaded clip (115 SetLimit) go to the XT as a batch (006 BatchCommand, its SetLimit
                // item) and bound its player; limits of 0 free it again
                p.Window.Invoke(new Action(() => p.Player.SetLimit(1000, 2000)));
                Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine)) != null && onXT.LimitIn.Value == 1000 && onXT.LimitOut.Value == 2000, 10000), "limits on the XT");
                p.Window.Invoke(new Action(() => p.Player.SetLimit(0, 0)));
                Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine)) != null && onXT.LimitIn.Value == 0 && onXT.LimitOut.Value == 0, 10000), "limits freed");

                // The transport bar's Custom speed menu item asks for a speed in its dialog (015 CustomSpeed: a percentage,
                // 50 here) and the XT's player plays at that speed (300/600 fields a field), searching forward or back
                ControlPanelUtils.TransportBar bar = (ControlPanelUtils.TransportBar)typeof(ControlPanel.ControlPanel).GetField("transportBar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p.Panel);
                System.Windows.Forms.ToolStripMenuItem customSpeed = (System.Windows.Forms.ToolStripMenuItem)typeof(ControlPanelUtils.TransportBar).GetField("tsmiCustomSpeed", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bar);
                p.Window.BeginInvoke(new Action(() => customSpeed.PerformClick()));
                ControlPanelUtils.CustomSpeed dialog = null;
                Assert.True(WaitFor(() => (dialog = System.Windows.Forms.Application.OpenForms.OfType<ControlPanelUtils.CustomSpeed>().FirstOrDefault()) != null && dialog.Visible, 10000), "the custom speed dialog");
                p.Window.Invoke(new Action(() =>
                {
                    ((System.Windows.Forms.MaskedTextBox)typeof(ControlPanelUtils.CustomSpeed).GetField("mtbSpeed", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = "50";
                    dialog.AcceptButton.PerformClick();
                }));
                Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine)) != null && Math.Abs((int)onXT.SpeedN.Value) == 300 && onXT.SpeedD.Value == 600, 10000), "plays at the custom speed: " + (onXT == null ? "" : onXT.SpeedN.Value + "/" + onXT.SpeedD.Value));
            });
        }

        // An in mark typed in the linked Control Panel's in box (TCInBox_GotoTC) on a clip recorded across the midnight
        // that ends a month (31 January to 1 February): a time of day before the clip's LimitIn belongs to the next day
        // (115 SetIn), so the XT is given the mark on 1 February.
        [Fact]
        public void LinkedControlPanelMarksAnInAfterTheMidnightThatEndsAMonthOnTheNextDay()
        {
            ProgramRunner.RunInProgramDomain(InMarkAcrossMonthEndJob);
        }

        private static void InMarkAcrossMonthEndJob()
        {
            OnLinkedPanel(p =>
            {
                int item, asset;
                DateTime day = new DateTime(2023, 1, 31);
                short lsmID = SaveClip(p.Db, p.Serial, p.NumUser, (short)(p.LsmID + 1), out item, out asset, day);
                try
                {
                    Assert.True(WaitFor(() => p.Load(lsmID) && p.Player.CurrentAssetItem != null && p.Player.CurrentAssetItem.ID.Value == item, 20000), "loaded");
                    TimeCodeGlobalInfo typed = new TimeCodeGlobalInfo();
                    typed.TOD.ForceValue = Tc(700, day);
                    typed.PrimaryTcType.ForceValue = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TOD;
                    p.Window.Invoke(new Action(() => p.Panel.VdrEventCatcher.TCInBox_GotoTC(null, new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs(typed))));
                    InfoPlayer onXT = null;
                    Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine)) != null && onXT.InSetByUser.Value != null && !onXT.InSetByUser.Value.IsNull && onXT.InSetByUser.Value.ToIRQ() == 700, 10000), "in mark");
                    Assert.Equal(new DateTime(2023, 2, 1), onXT.InSetByUser.Value.ToDateTime().Date);
                }
                finally
                {
                    int rows;
                    p.Db.Delete(out rows, "DELETE FROM AssetItem WHERE AssetID = @1", asset);
                    p.Db.Delete(out rows, "DELETE FROM Asset WHERE ID = @1", asset);
                }
            });
        }

        // The Control Panel linked to a channel of a gang (the XT's two players, ganged by 010) plays the gang's
        // players together; a channel that another station locks (its user's ID on the XT's channel, as that station's 010
        // LockPlayer sets it) refuses the panel's play (115 CheckLocks: a full lock) until that station unlocks it.
        [Fact]
        public void LinkedControlPanelPlaysItsGangAndAChannelLockedByAnotherStationRefusesItsPlay()
        {
            ProgramRunner.RunInProgramDomain(GangAndLockedChannelJob);
        }

        private static void GangAndLockedChannelJob()
        {
            OnLinkedPanel(p =>
            {
                ChannelManager.CChannelManager manager = ChannelManager.CChannelManager.ChannelManager;
                Action<int> lockedBy = user =>
                {
                    IPDirectorZalneVel channel = new IPDirectorZalneVel();
                    channel.LockUserID.Value = user;
                    uint ticket;
                    p.Avsp.MulticamSystemCommand.SetIPDirectorZalneVel(p.Machine, (byte)SocketStaticType.Multicam, 1, channel, out ticket);
                };
                try
                {
                    Assert.Null(manager.SynchronizePlayer(manager.getPlayersOfAStorage(p.Serial), null));
                    CLsmInfo xt = CPlayerControler.sgetPlayerChannels(true).Single(l => l.LsmSerialNum == p.Serial);
                    p.Window.Invoke(new Action(() => { p.Player.UnLink(); p.Player.OpenChannel(xt.LsmSerialNum, xt.Channels[0].Type, xt.Channels[0].Num); }));
                    Assert.True(WaitFor(() => p.Player.IsPlayerReady && p.Player.IsGanged && p.Player.LockType != LockType.FullLock, 30000), "linked to the gang");
                    p.LoadAndPlay();
                    InfoPlayer onXT = null;
                    Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine, 1)) != null && onXT.SpeedN.Value != 0, 10000), "the gang's second player plays");
                    p.Window.Invoke(new Action(() => p.Panel.VdrEventCatcher.Pause_Click(null, null)));
                    Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine)) != null && onXT.SpeedN.Value == 0, 10000), "paused");

                    lockedBy(CUserManager.UserManager.UserID + 1);
                    Assert.True(WaitFor(() => p.Player.LockType == LockType.FullLock, 20000), "locked by another station");
                    p.Window.Invoke(new Action(() => p.Panel.VdrEventCatcher.Play_Click(null, null)));
                    Thread.Sleep(1000);
                    Assert.Equal(0, XtPlayer(p.Avsp, p.Machine).SpeedN.Value);
                    lockedBy(0);
                    Assert.True(WaitFor(() => p.Player.LockType != LockType.FullLock, 20000), "unlocked");
                    p.Window.Invoke(new Action(() => p.Panel.VdrEventCatcher.Play_Click(null, null)));
                    Assert.True(WaitFor(() => (onXT = XtPlayer(p.Avsp, p.Machine)) != null && onXT.SpeedN.Value != 0, 10000), "plays once unlocked");
                }
                finally
                {
                    lockedBy(0);
                    manager.UnSynchronizePlayer(manager.getPlayersOfAStorage(p.Serial));
                    int rows;
                    p.Db.Update(out rows, "UPDATE Player SET MSListID = NULL, MSListPos = NULL, MSListType = NULL, MSUnsync = 0");
                }
            });
        }

        // The main window's Clip Editor menu (009's menu string) opens the Clip Editor (015): 075's mini database
        // explorer beside a Control Panel in clip-editor mode, whose tool strips paint with the renderer that 009 makes once
        // the main window has loaded its colours (009's colours give them a null one otherwise, whose paint fails and ends
        // the window).
        [Fact]
        public void MainWindowMenuOpensTheClipEditor()
        {
            Assert.Equal("strips painted True explorer True, control panel True", (string)ProgramRunner.RunInDomain(System.IO.Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe"), OpenTheClipEditor));
        }

        private static void OpenTheClipEditor()
        {
            ProgramRunner.LogInAsAdministrator();
            IpDirector.FrmIpDirector main = ProgramRunner.WaitForForm<IpDirector.FrmIpDirector>();
            string text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IpDirector.Menu.CLIPEDITOR);
            main.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate { main.MainMenuStrip.Items.Cast<System.Windows.Forms.ToolStripItem>().First(item => item.Text == text).PerformClick(); }));
            ControlPanel.ClipEditor editor = null;
            SpinWait.SpinUntil(() => (editor = System.Windows.Forms.Application.OpenForms.OfType<IpDirector.FormExtended>().Select(f => f.Panel).OfType<ControlPanel.ClipEditor>().FirstOrDefault()) != null, 20000);
            Func<System.Windows.Forms.Control, IEnumerable<System.Windows.Forms.Control>> all = null;
            all = parent => parent.Controls.Cast<System.Windows.Forms.Control>().SelectMany(child => new[] { child }.Concat(all(child)));
            string result = null;
            main.Invoke(new System.Windows.Forms.MethodInvoker(delegate
            {
                result = "strips painted " + all(editor).OfType<System.Windows.Forms.ToolStrip>().All(t => t.Renderer != null) + " explorer " + all(editor).OfType<IpdClientDB.MiniClientDB>().Any(c => c.Visible) + ", control panel " + all(editor).OfType<ControlPanel.ControlPanel>().Any(c => c.Visible && c.PlayerControler != null);
            }));
            AppDomain.CurrentDomain.SetData("result", result);
        }

        // The link of the Control Panel that the main window's menu opens to the software (lo-res) player (115
        // LinkToLoRes) is gated on the media viewer licence (option 70), which the XSAdd32 stand-in refuses: no link. Behind the gate, the player that the link builds (115's
        // PlayerOCX) makes 081's SPWrapper, which starts the player's host SoftwarePlayer.exe beside the program (the
        // stand-in) and reaches its SPRemoteObject by remoting, over the MMEPlayer stand-in, which its play sets playing.
        [Fact]
        public void SoftwarePlayerLinkIsLicenceGatedAndBehindTheGateReachesThePlayersHost()
        {
            Assert.Equal("linked False, host reached True, playing True", (string)ProgramRunner.RunInDomain(System.IO.Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe"), SoftwarePlayerJob));
        }

        private static void SoftwarePlayerJob()
        {
            ProgramRunner.LogInAsAdministrator();
            IpDirector.FrmIpDirector main = ProgramRunner.WaitForForm<IpDirector.FrmIpDirector>();
            string text = JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IpDirector.Menu.CONTROLPANEL);
            main.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate { main.MainMenuStrip.Items.Cast<System.Windows.Forms.ToolStripItem>().First(item => item.Text == text).PerformClick(); }));
            ControlPanel.ControlPanel panel = null;
            SpinWait.SpinUntil(() => (panel = System.Windows.Forms.Application.OpenForms.OfType<IpDirector.FormExtended>().Select(f => f.Panel).OfType<ControlPanel.ControlPanel>().FirstOrDefault()) != null, 20000);
            CPlayerControler player = panel.PlayerControler;
            PlayerControler.Player.PlayerOCX softwarePlayer = null;
            IpdSPWrapper.SPWrapper wrapper = null;
            try
            {
                main.Invoke(new Action(() => player.LinkToLoRes()));
                string result = "linked " + player.IsLinkedToPGM;

                main.Invoke(new Action(() => softwarePlayer = new PlayerControler.Player.PlayerOCX(player)));
                wrapper = (IpdSPWrapper.SPWrapper)typeof(PlayerControler.Player.PlayerOCX).GetField("m_PlayerOCX", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(softwarePlayer);
                // the player's status as its host answers it (a train capacity, where the wrapper alone answers none)
                result += ", host reached " + WaitFor(() => wrapper.ProcessRunning && wrapper.GetPlayerStatus().Train_capacity == uint.MaxValue, 60000);
                main.Invoke(new Action(() => softwarePlayer.Play(1, 1, false, false)));
                Thread.Sleep(1000);
                MMEPlayerWrapper.MMEPlayerStatusStruct status = wrapper.GetPlayerStatus();
                result += ", playing " + (status.Train_capacity == uint.MaxValue && status.PlayerState == MMEPlayerWrapper.MMEPlayer.STATE_PLAYING);
                AppDomain.CurrentDomain.SetData("result", result);
            }
            finally
            {
                // the wrapper stops its host by the process name SoftwarePlayer, which Mono does not give it
                System.Diagnostics.Process host = wrapper == null ? null : (System.Diagnostics.Process)typeof(IpdSPWrapper.SPWrapper).GetField("m_SoftwarePlayerProcess", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wrapper);
                if (host != null && !host.HasExited)
                    host.Kill();
            }
        }

        // The channel manager (010), as the Control Panel's channel menu lists the XT's players (getPlayersOfAStorage),
        // gangs the XT's two players (SynchronizePlayer: one MS list in the Player rows), locks the gang for the user (LockPlayer:
        // the user's ID on each ganged channel of the XT, which the SynchroDB's polling brings back to the inventory), unlocks
        // and ungangs them.
        [Fact]
        public void ChannelManagerGangsLocksAndUngangsTheXTPlayers()
        {
            ProgramRunner.RunInProgramDomain(GangAndLockJob);
        }

        private static void GangAndLockJob()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CUserManager.UserManager.Init(true);
            Assert.True(CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            int serial = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
            ChannelManager.CChannelManager manager = ChannelManager.CChannelManager.ChannelManager;
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("LegacyPlayerControlTests", 0);
            Func<List<PlayerInfo>> inventory = () => manager.getPlayersOfAStorage(serial) ?? new List<PlayerInfo>();
            Func<int, object> gang = id => { object g = null; db.Scalar(ref g, "SELECT MSListID FROM Player WHERE ID = @1", id); return g; };
            try
            {
                CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)SocketStaticType.ClientIP);
                Assert.True(WaitFor(() => avsp.GetStatus(LegacyCommunicationTests.AvspHosts.XtMachineID, (byte)SocketStaticType.Multicam) == 7, 40000), "connected");
                // the XT's players polled, as a linked player registers its channel (115)
                StatusPollingII.StatusPollingClient polling = new StatusPollingII.StatusPollingClient(avsp, true);
                polling.RegisterPlayChannel(1, LegacyCommunicationTests.AvspHosts.XtMachineID);
                polling.RegisterPlayChannel(2, LegacyCommunicationTests.AvspHosts.XtMachineID);
                List<PlayerInfo> players = inventory();
                Assert.Equal(2, players.Count);
                Assert.Null(manager.SynchronizePlayer(players, null));
                Assert.True(gang(players[0].PlayerID.Value) is int && gang(players[0].PlayerID.Value).Equals(gang(players[1].PlayerID.Value)), "ganged in the database");
                players = inventory();
                Assert.Equal(2, manager.GetMyGangChannels(players[0]).Count);

                Assert.True(manager.LockPlayer(true, new List<PlayerInfo> { players[0] }, null));
                Assert.True(WaitFor(() => inventory().All(p => p.LockUserID.Value == CUserManager.UserManager.UserID), 20000), "the gang locked for the user");
                Assert.True(manager.LockPlayer(false, new List<PlayerInfo> { inventory()[0] }, null));
                Assert.True(WaitFor(() => inventory().All(p => p.LockUserID.Value <= 0), 20000), "unlocked");
            }
            finally
            {
                manager.LockPlayer(false, inventory(), null);
                manager.UnSynchronizePlayer(inventory());
                int rows;
                db.Update(out rows, "UPDATE Player SET MSListID = NULL, MSListPos = NULL, MSListType = NULL, MSUnsync = 0");
                db.Destroy();
            }
        }

        // 010's SetXTConfig dialog, opened on the XT's node, lists the configurations the XT runs, the running one
        // marked with its parameters; a configuration clicked and Select/Restart, once its question is answered Yes, restarts
        // the XT on it, which the dialog opened again shows running.
        [Fact]
        public void SetXTConfigDialogRestartsTheXTOnTheConfigurationChosen()
        {
            ProgramRunner.RunInProgramDomain(SetXTConfigJob);
        }

        private static void SetXTConfigJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            LegacyCommunicationTests.AvspHosts.Start();
            CUserManager.UserManager.Init(true);
            Assert.True(CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            int serial = (int)LegacyCommunicationTests.AvspHosts.XtSerialNumber;
            ChannelManager.CXTNode node = new ChannelManager.CXTNode(serial, "XT1", 1, 0, 0, 0, 0, 0, 0, (uint)serial, 0, 0);
            Func<ChannelManager.SetXTConfig, string, System.Windows.Forms.Control> control = (d, name) => (System.Windows.Forms.Control)typeof(ChannelManager.SetXTConfig)
                .GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
            // the dialog asks for the XT's configurations on its own connection, which opens meanwhile: once it is open,
            // the user picks no server, then the XT again, in the server button's menu
            Action<ChannelManager.SetXTConfig> pickTheXT = d =>
            {
                IpdConnection.IpdConnection connection = (IpdConnection.IpdConnection)typeof(ChannelManager.SetXTConfig).GetField("m_IpdConnection", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
                Assert.True(WaitForUI(() => connection.pAVSP.GetStatus(LegacyCommunicationTests.AvspHosts.XtMachineID, (byte)SocketStaticType.Multicam) == 7), "connected");
                System.Windows.Forms.Control server = control(d, "btnServer");
                foreach (Func<System.Windows.Forms.ToolStripMenuItem, bool> item in new Func<System.Windows.Forms.ToolStripMenuItem, bool>[] { i => i.Tag == null, i => i.Tag is Storage && ((Storage)i.Tag).SerialNumber.Value == serial })
                {
                    server.ContextMenuStrip.Show(server, 0, 0);
                    System.Windows.Forms.ToolStripMenuItem[] items = server.ContextMenuStrip.Items.OfType<System.Windows.Forms.ToolStripMenuItem>().Where(item).ToArray();
                    Assert.True(items.Length == 1, "menu: " + string.Join(",", server.ContextMenuStrip.Items.Cast<System.Windows.Forms.ToolStripItem>().Select(i => i.Text)));
                    items[0].PerformClick();
                }
            };
            Func<ChannelManager.SetXTConfig, string> running = d => control(d, "tbConfigName").Text.Trim() + " " + control(d, "tbRecorders").Text + "/" + control(d, "tbPlayers").Text;
            ChannelManager.SetXTConfig dialog = new ChannelManager.SetXTConfig(node);
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 };
            try
            {
                dialog.Show();
                pickTheXT(dialog);
                Assert.True(WaitForUI(() => running(dialog) == "2REC 2PLAY 2/2"), "the running configuration: " + running(dialog));
                Assert.Equal("4REC 2PLAY", control(dialog, "ipdApp2").Text.Trim());

                ((LorviDor.IpdButton)control(dialog, "ipdApp2")).PerformClick();
                Assert.Equal("4REC 2PLAY 4/2", running(dialog));
                user.Tick += (o, e) =>
                {
                    foreach (TORVOLINMessageBox.ZensaRo box in System.Windows.Forms.Application.OpenForms.OfType<TORVOLINMessageBox.ZensaRo>().Where(f => f.Visible).ToList())
                        ((LorviDor.IpdButton)box.Controls.Find("pYesNobYes", true)[0]).PerformClick();
                };
                user.Start();
                ((LorviDor.IpdButton)control(dialog, "btnSelectRestartServer")).PerformClick();
                Assert.True(WaitForUI(() => dialog.IsDisposed || !dialog.Visible), "closed");

                dialog = new ChannelManager.SetXTConfig(node);
                dialog.Show();
                pickTheXT(dialog);
                Assert.True(WaitForUI(() => running(dialog) == "4REC 2PLAY 4/2"), "restarted on it: " + running(dialog));
            }
            finally
            {
                user.Dispose();
                dialog.Close();
            }
        }

        /// <summary>Runs the thread's messages until _Condition holds (false after 30 s).</summary>
        private static bool WaitForUI(Func<bool> _Condition)
        {
            for (int i = 0; i < 600 && !_Condition(); i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(50);
            }
            return _Condition();
        }

        /// <summary>The XT's two players emptied of what a job left on them (a playlist preloaded there keeps a panel linked
        /// to that player from loading a clip, and a remote's keys from playing it), and off air, before and after each job that links
        /// a panel, and after the timeline editor's jobs.</summary>
        internal static bool EmptyXtPlayers(CAVSP.CAVSP _Avsp, uint _Machine, byte _Players = 0x03)
        {
            uint ticket;
            _Avsp.MulticamPlayCommand.PreloadClip(_Machine, (byte)SocketStaticType.Multicam, _Players, new IDLSMEx(), 0, 0, 0, 0, 0, 0, 0, 1, true, false, out ticket);
            IPDirectorZalneVel offAir = new IPDirectorZalneVel();
            offAir.OnAir.Value = false;
            // a timeline preloaded by the editor locks the channels' timeline (XTStateMachine), which no screen of the
            // program unlocks; the players' locks are the XT's, which the run shares
            offAir.IsTimeLineLocked.Value = false;
            _Avsp.MulticamSystemCommand.SetIPDirectorZalneVel(_Machine, (byte)SocketStaticType.Multicam, _Players, offAir, out ticket);
            return WaitFor(() => Enumerable.Range(0, 8).Where(i => (_Players & (1 << i)) != 0).Select(i => XtPlayer(_Avsp, _Machine, i)).All(i => i != null && i.NumPLst.Value == 0 && i.IsTimeLine.Value == 0
                && (i.Status.Value & 0x40) == 0), 10000);
        }

        /// <summary>The XT's first (or _Index) player as the XT answers GetInfoPlay, or null when no answer comes in time.</summary>
        internal static InfoPlayer XtPlayer(CAVSP.CAVSP _Avsp, uint _Machine, int _Index = 0)
        {
            List<InfoPlayer> infos = new List<InfoPlayer>();
            EventHandler onInfo = (s, e) =>
            {
                object[] fields = (object[])((object[])((RenlaNix.CEventData)e).objParameters)[1];
                lock (infos) infos.Add(((InfoPlayers)fields[1]).InfoPlayerList[_Index].Value);
            };
            MulticamPlayRespond.Event_DataReceived += onInfo;
            try
            {
                uint ticket;
                _Avsp.MulticamPlayCommand.GetInfoPlay(_Machine, (byte)SocketStaticType.Multicam, (byte)(1 << _Index), out ticket);
                WaitFor(() => { lock (infos) return infos.Count > 0; }, 2000);
                lock (infos) return infos.Count > 0 ? infos[0] : null;
            }
            finally
            {
                MulticamPlayRespond.Event_DataReceived -= onInfo;
            }
        }

        private static TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode Tc(uint _Field)
        {
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(1);
            tc.SetIRQ(_Field);
            return tc;
        }

        private static TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode Tc(uint _Field, DateTime _Day)
        {
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc = Tc(_Field);
            tc.SetDate(_Day);
            return tc;
        }

        internal static bool WaitFor(Func<bool> _Condition, int _Milliseconds)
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
