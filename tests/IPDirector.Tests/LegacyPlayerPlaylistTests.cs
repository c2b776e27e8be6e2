using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BatchCommand;
using CodecManager;
using Command = CommandQueuing.Command;
using CommandQueue = CommandQueuing.CommandQueue;
using DShowNET;
using IpdDataObject;
using RollControler;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// Player support and playlist parts: batch commands, command queue, codecs,
    /// playlist element order and AB-roll player sequencing.
    /// </summary>
    public class LegacyPlayerPlaylistTests
    {
        // 006: a batch is sorted by command weight then server; player commands of one weight on one
        // server merge into one command for all their players, chained clips are never merged.
        [Fact]
        public void BatchCommand_MergesPlayersOfOneServer_KeepsChainsApart()
        {
            BatchList batch = new BatchList();
            batch.Add(new BatchCommandChain(5, 0x01, new IDLSMEx(), 0, 1, 1, 0, 0, 0));
            batch.Add(new BatchCommandPlay(5, 0x01, 1, 1, false));
            batch.Add(new BatchCommandChain(5, 0x02, new IDLSMEx(), 0, 1, 1, 0, 0, 0));
            batch.Add(new BatchCommandPlay(3, 0x01, 1, 1, false));
            batch.Add(new BatchCommandPlay(5, 0x02, 1, 1, false));
            batch.Add(new BatchCommandPlay(5, 0x04, 1, 1, false));

            batch.Sort();
            batch.GroupCommand(new TimeCode(), true);

            Assert.Equal(4, batch.Count);
            Assert.IsType<BatchCommandPlay>(batch[0]);
            Assert.Equal(3u, batch[0].m_MachineID);
            Assert.Equal(0x01, ((BatchCommandPlay)batch[0]).m_MaskPlayer);
            Assert.Equal(5u, batch[1].m_MachineID);
            Assert.Equal(0x07, ((BatchCommandPlay)batch[1]).m_MaskPlayer);
            Assert.IsType<BatchCommandChain>(batch[2]);
            Assert.IsType<BatchCommandChain>(batch[3]);
            Assert.Null(batch[1].m_TimeStamp);
        }

        // 006: players of one server merge only into a Play of their own speed and priority; an
        // as-run-log command among the Plays is never merged into one.
        [Fact]
        public void BatchCommand_KeepsPlaysOfOtherSpeedsAndAsRunLogApart()
        {
            BatchList batch = new BatchList();
            batch.Add(new BatchCommandPlay(5, 0x01, 1, 1, false));
            batch.Add(new BatchCommandPlay(5, 0x02, 1, 2, false));
            batch.Add(new BatchCommandSetAsRunLog(5, 0x04, true));

            batch.Sort();
            batch.GroupCommand(new TimeCode(), true);

            Assert.Equal(3, batch.Count);
            List<byte> masks = batch.ConvertAll(b => ((BatchCommandItemPlayer)b).m_MaskPlayer);
            masks.Sort();
            Assert.Equal(new List<byte> { 0x01, 0x02, 0x04 }, masks);
        }

        // 014: commands run in the order they are queued, each once, and report their result to
        // their callback; a command never queued is not waited for.
        [Fact]
        public void CommandQueue_RunsCommandsInOrder_AndCallsBackWithTheResult()
        {
            List<string> done = new List<string>();
            Command first = new Command("first", 0, () => { done.Add("first"); }, null);
            Command second = new Command("second", 0, () => 42, c => done.Add("callback " + c.Result));
            Command never = new Command("never", 0, () => { done.Add("never"); }, null);

            CommandQueue.GlobalInstance.Enqueue(first);
            CommandQueue.GlobalInstance.Enqueue(second);

            Assert.True(second.WaitEndOfExecution(5000));
            Assert.Equal(new[] { "first", "callback 42" }, done);
            Assert.Equal(Command.CommandState.Processed, second.State);
            Assert.False(never.WaitEndOfExecution(10));
            Assert.Equal(Command.CommandState.New, never.State);
        }

        // 014: a command whose operation throws ends aborted and still calls back, and every wait on
        // a finished command returns, not only the first.
        [Fact]
        public void CommandQueue_FailingCommandEndsAborted_AndEveryWaitOnItReturns()
        {
            List<string> done = new List<string>();
            Command failing = new Command("failing", 0, () => { throw new System.InvalidOperationException(); }, c => done.Add("callback " + c.State));

            CommandQueue.GlobalInstance.Enqueue(failing);

            Assert.True(failing.WaitEndOfExecution(5000));
            Assert.True(failing.WaitEndOfExecution(1000));
            Assert.Equal(Command.CommandState.Aborted, failing.State);
            Assert.Equal(new[] { "callback Aborted" }, done);
        }

        // 013: codec descriptions are looked up by their code, unknown codes give the empty item,
        // and a server's XML codec is converted to the IpDirector codec.
        [Fact]
        public void CodecManager_LooksUpCodecNames_AndConvertsTheServerCodec()
        {
            Assert.Equal("DV 25", CodecManagerIIData.GetVideoCodec((int)IpDirectorVideoCodec.DV_25).Text);
            Assert.Equal(CodecManagerIIDataItem.Empty().Text, CodecManagerIIData.GetVideoCodec(200).Text);

            TorbetorXmlCodecManagerIIDataOject xml = new TorbetorXmlCodecManagerIIDataOject();
            xml.VideoCodec = (int)TorbetorXmlVideoCodec.SD_IMX_30;
            Assert.Equal(IpDirectorVideoCodec.IMX, CodecManagerII.GetFromTorbetorXml(xml).VideoCodec);
        }

        // 116: after a move, the playlist's elements are put back in the order of their IPD position.
        [Fact]
        public void PlaylistControler_ReordersElementsByPosition()
        {
            ClonableList<DataObject<PlaylistCtrlPlaylistElem>> elems = new ClonableList<DataObject<PlaylistCtrlPlaylistElem>>();
            foreach (short position in new short[] { 2, 0, 3, 1 })
            {
                PlaylistCtrlPlaylistElem elem = new PlaylistCtrlPlaylistElem();
                elem.IpdPosition.Value = position;
                DataObject<PlaylistCtrlPlaylistElem> item = new DataObject<PlaylistCtrlPlaylistElem>();
                item.Value = elem;
                elems.Add(item);
            }

            PlaylistControler.CPlaylistControler.ReorderSelectedItems(elems);

            Assert.Equal(new short[] { 0, 1, 2, 3 }, elems.ConvertAll(e => e.Value.IpdPosition.Value).ToArray());
            Assert.Equal(new List<int> { 1, 4, 7 }, PlaylistControler.CPlaylistControler.ReorderSelectedItems(new List<int> { 7, 1, 4 }));
        }

        // 116: on air, the time left in the current element runs to its out point and stretches with
        // the play speed (at half speed the 200 fields left take 400).
        [Fact]
        public void PlaylistControler_TimeTillEndOfClipFollowsPlaySpeed()
        {
            List<DataObject<PlaylistCtrlPlaylistElem>> elems = new List<DataObject<PlaylistCtrlPlaylistElem>>();
            for (int number = 1; number <= 2; number++)
            {
                PlaylistCtrlPlaylistElem elem = new PlaylistCtrlPlaylistElem();
                elem.PlaylistElemNum.Value = number;
                TimeCode tcOut = new TimeCode((byte)1);
                tcOut.SetIRQ(1000u * (uint)number);
                elem.VideoTCOutLTC.Value = tcOut;
                DataObject<PlaylistCtrlPlaylistElem> item = new DataObject<PlaylistCtrlPlaylistElem>();
                item.Value = elem;
                elems.Add(item);
            }
            TimeCode onAir = new TimeCode((byte)1);
            onAir.SetIRQ(800);

            PlaylistControler.CTimeTransition timing = new PlaylistControler.CTimeTransition(elems);
            timing.initialize();
            timing.setTC(onAir, 1, 100, 100, 1, 2, 0, false);

            Assert.Equal(200u, timing.getTimeTillEndOfCurrent(onAir, 100, 100).ToIRQ());
            Assert.Equal(400u, timing.getTimeTillEndOfCurrent(onAir, 50, 100).ToIRQ());
        }

        // 144: the Video Display panel that the main window's menu opens, connected to the XT's first player as a
        // dropped channel connects it: no capture or AVH device shows that channel (the DShowNET and AVHStream stand-ins
        // report none), so the connection is refused and the panel shows no picture.
        [Fact]
        public void VideoPanel_FindsNoDeviceForTheChannelAndShowsNoPicture()
        {
            using (VideoPanel.VideoPanel panel = new VideoPanel.VideoPanel())
            {
                Assert.False(panel.ConnectToChannel(1010, 0));
                Assert.Equal("", panel.VideoDeviceMoniker);
                Assert.Equal(RenlaNix.CIPRemoteConstants.VideoDisplayMode.STOP, panel.VideoDisplayMode);
            }
        }

        private static readonly string s_ConfigFile = Path.Combine(Application.StartupPath, "ChannelManagement.config");

        // 144's video panels write their settings beside the program: the cases put the file back as it was.
        private static void KeepingTheSettingsFile(Action _Case)
        {
            byte[] saved = File.Exists(s_ConfigFile) ? File.ReadAllBytes(s_ConfigFile) : null;
            try
            {
                _Case();
            }
            finally
            {
                if (saved != null)
                    File.WriteAllBytes(s_ConfigFile, saved);
                else if (File.Exists(s_ConfigFile))
                    File.Delete(s_ConfigFile);
            }
        }

        private static VideoPanel.CVideoItem Device(string _Name)
        {
            return new VideoPanel.CVideoItem(new Filter("@device:test:" + _Name, _Name));
        }

        // 144: the AJA audio dialog preset with a saved audio input no longer listed: Ok does not end it with OK (no
        // audio input, and the NTSC chosen lost).
        [Fact]
        public void AJAAudioSelect_OkWithAnUnlistedSavedInputDoesNotReturnOk()
        {
            ArrayList inputs = new ArrayList { new Filter("@aja:in", "AJA Audio In") };
            ArrayList records = new ArrayList { new Filter("@aja:rec", "AJA Audio Record") };
            using (VideoPanel.AJAAudioSelect dialog = new VideoPanel.AJAAudioSelect(inputs, records))
            {
                dialog.selectCombos(new VideoPanel.VideoDisplaySettings("NTSC - 29.97", "AJA Audio In 2", "AJA Audio Record", "@aja"));
                ((LorviDor.IpdButton)typeof(VideoPanel.AJAAudioSelect).GetField("btnOk", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();

                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            }
        }

        // 144: a capture device without audio (video only) that is stopped keeps its settings in the file.
        [Fact]
        public void VideoPanel_StoppedVideoOnlyDeviceSavesItsSettings()
        {
            KeepingTheSettingsFile(() =>
            {
                using (VideoPanel.VideoPanel panel = new VideoPanel.VideoPanel())
                {
                    panel.m_VideoDisplayManager.StartVideo(Device("Camera"));
                    Assert.Equal(RenlaNix.CIPRemoteConstants.VideoDisplayMode.CAPTURE_VIDEO_ONLY, panel.VideoDisplayMode);

                    panel.m_VideoDisplayManager.StopVideo();

                    XmlDocument doc = new XmlDocument();
                    doc.Load(s_ConfigFile);
                    Assert.NotNull(doc.SelectSingleNode("/Settings/VideoDisplaySettings[@VideoDisplayDeviceMoniker='@device:test:Camera']"));
                }
            });
        }

        // 144: a stopped capture device gives no more pictures.
        [Fact]
        public void VideoPanel_StoppedCaptureTakesNoPicture()
        {
            KeepingTheSettingsFile(() =>
            {
                using (VideoPanel.VideoPanel panel = new VideoPanel.VideoPanel())
                {
                    panel.m_VideoDisplayManager.StartVideo(Device("Camera"));
                    Assert.NotNull(panel.TakePicture());

                    panel.m_VideoDisplayManager.StopVideo();

                    Assert.Null(panel.TakePicture());
                }
            });
        }

        // 144: the desktop going to sleep stops a playing capture, and its waking up starts it again.
        [Fact]
        public void VideoPanel_DesktopSleepStopsTheCaptureAndWakeUpRestartsIt()
        {
            KeepingTheSettingsFile(() =>
            {
                using (VideoPanel.VideoPanel panel = new VideoPanel.VideoPanel())
                {
                    VideoPanel.CVideoItem camera = Device("Camera");
                    panel.m_VideoDisplayManager.StartVideo(camera);

                    panel.DesktopSleep();
                    Assert.Equal(RenlaNix.CIPRemoteConstants.VideoDisplayMode.STOP, panel.VideoDisplayMode);

                    panel.DesktopWakeUp();
                    Assert.Equal(RenlaNix.CIPRemoteConstants.VideoDisplayMode.CAPTURE_VIDEO_ONLY, panel.VideoDisplayMode);
                    Assert.Same(camera, panel.m_VideoDisplayManager.CurrentVideoItem);
                }
            });
        }

        // 144: once the AJA audio was chosen, another AJA device with no saved settings starts (without audio, PAL).
        [Fact]
        public void VideoPanel_AnotherAjaDeviceWithoutSavedSettingsStarts()
        {
            FieldInfo ajaSettings = typeof(VideoPanel.VideoPanel).Assembly.GetType("VideoPanel.VideoDisplayManager").GetField("IsAjaSettings", BindingFlags.NonPublic | BindingFlags.Static);
            KeepingTheSettingsFile(() =>
            {
                ajaSettings.SetValue(null, true);
                try
                {
                    using (VideoPanel.VideoPanel panel = new VideoPanel.VideoPanel())
                    {
                        panel.m_VideoDisplayManager.StartVideo(Device("AJA Capture 2"));

                        Assert.Equal(RenlaNix.CIPRemoteConstants.VideoDisplayMode.CAPTURE_AUDIO_VIDEO, panel.VideoDisplayMode);
                    }
                }
                finally
                {
                    ajaSettings.SetValue(null, false);
                }
            });
        }

        // 129: an AB roll hands the next clip to the next player of the group and wraps back to the
        // first one; a player index before the group starts it at its first player.
        [Fact]
        public void RollControler_SequencesPlayersOfTheRollGroup()
        {
            Assert.Equal(1, CRollControler.GetNextChannel(0, 2, 0));
            Assert.Equal(0, CRollControler.GetNextChannel(1, 2, 0));
            Assert.Equal(3, CRollControler.GetNextChannel(2, 3, 2));
            Assert.Equal(2, CRollControler.GetNextChannel(4, 3, 2));
            Assert.Equal(2, CRollControler.GetNextChannel(0, 3, 2));
            Assert.Equal(1, CRollControler.GetNextChannel(0, 0, 0));
            Assert.Equal(0, CRollControler.GetNextChannel(5, 0, 0));
        }

        // 116: on air, a live train element with a maximum duration ends after that duration stretched with the play
        // speed, as a clip does (at 75% the 300 fields take 400).
        [Fact]
        public void PlaylistControler_TimeTillEndOfTrainFollowsPlaySpeed()
        {
            List<DataObject<PlaylistCtrlPlaylistElem>> elems = new List<DataObject<PlaylistCtrlPlaylistElem>>();
            for (int number = 1; number <= 2; number++)
            {
                PlaylistCtrlPlaylistElem elem = new PlaylistCtrlPlaylistElem();
                elem.PlaylistElemNum.Value = number;
                elem.isTrain.Value = true;
                elem.TypeBorneOut.Value = RenlaNix.CIPRemoteConstants.ElemPlsTypeBorneOut.TRAINTYPE_TRAINDURATION;
                elem.TrainDelayDuration.Value = 300;
                DataObject<PlaylistCtrlPlaylistElem> item = new DataObject<PlaylistCtrlPlaylistElem>();
                item.Value = elem;
                elems.Add(item);
            }
            TimeCode onAir = new TimeCode((byte)1);
            onAir.SetIRQ(800);

            PlaylistControler.CTimeTransition timing = new PlaylistControler.CTimeTransition(elems);
            timing.initialize();
            timing.setTC(onAir, 1, 75, 100, 1, 2, 0, false);

            Assert.Equal(400u, timing.getTimeTillEndOfCurrent(onAir, 75, 100).ToIRQ());
        }
    }
}
