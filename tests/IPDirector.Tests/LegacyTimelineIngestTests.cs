using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using IpdDataObject;
using TimeLine_Engine;
using TimeLineObjects;
using TleDataClasses;
using Locators;
using Xunit;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace IPDirector.Tests
{
    /// <summary>
    /// Timeline parts (the engine's edits and play steps on a timeline in memory; the timeline DB
    /// manager on the SQL Server stand-in).
    /// </summary>
    public class LegacyTimelineIngestTests
    {
        private static readonly byte Pal = (byte)RenlaNix.CIPRemoteConstants.LSM_Video.LSM_PAL;

        private static TimeCode Fields(uint _irq)
        {
            TimeCode tc = new TimeCode(Pal);
            tc.SetIRQ(_irq);
            return tc;
        }

        /// <summary>
        /// A stored timeline of one track with three clips end to end (3000, 4000 and 5000 fields),
        /// loaded into the program's model (IpEditTLEModel) as the engine's PerformTimeLineLoad loads
        /// one read from the database. (LoadDummyTimeLine's blocks have no length and gaps between
        /// them, so no edit on them moves anything.)
        /// </summary>
        private static TleTimeLine NewTimeline(out IpEditTLEModel _engine)
        {
            _engine = Load(StoredTimeline());
            return _engine.TimeLine;
        }

        private static Timeline StoredTimeline()
        {
            return Stored(new uint[] { 3000, 4000, 5000 });
        }

        /// <summary>A stored timeline: per track, clips end to end of the given lengths (in fields).</summary>
        private static Timeline Stored(params uint[][] _tracks)
        {
            Timeline stored = new Timeline();
            stored.VideoFormat.Value = Pal;
            stored.Tracks = new List<TimelineTrack>();
            foreach (uint[] lengths in _tracks)
            {
                TimelineTrack storedTrack = new TimelineTrack();
                storedTrack.Elems = new List<TimelineElem>();
                uint irqIn = 0;
                foreach (uint length in lengths)
                {
                    TimelineElem elem = new TimelineElem();
                    elem.ClipLouthID.Value = "CLIP";
                    elem.ElemLabel.Value = "CLIP";
                    elem.ClipLimitIn.Value = Fields(0);
                    elem.ClipLimitOut.Value = Fields(20000);
                    elem.TCIn.Value = Fields(1000);
                    elem.TCOut.Value = Fields(1000 + length);
                    elem.IRQIn.Value = irqIn;
                    elem.SpeedN.Value = 100;
                    elem.SpeedD.Value = 100;
                    elem.VideoFormat.Value = Pal;
                    storedTrack.Elems.Add(elem);
                    irqIn += length;
                }
                stored.Tracks.Add(storedTrack);
            }
            return stored;
        }

        /// <summary>The stored timeline loaded into the program's model, as the engine's PerformTimeLineLoad loads it.</summary>
        private static IpEditTLEModel Load(Timeline _stored)
        {
            TleController.MinClipLength = Fields(20);
            IpEditTLEModel engine = new IpEditTLEModel(null);
            Assert.True(TleReturnFlagHelper.IsSuccess(engine.LoadTimeLine(_stored)));
            return engine;
        }

        /// <summary>The model joined to a controller whose timeline controller records the calls it gets.</summary>
        private static TimeLineControllerCalls Controlled(IpEditTLEModel _engine)
        {
            IpEditTLEController controller = new IpEditTLEController(null, _engine);
            _engine.SetController(controller);
            TimeLineControllerCalls calls = new TimeLineControllerCalls();
            controller.ITimeLineController = calls.Controller;
            return calls;
        }

        private static uint[] Starts(TleTrack _track)
        {
            return _track.BlockList.Select(b => b.IRQIn.ToIRQWithDate()).ToArray();
        }

        /// <summary>
        /// The stored timeline in the database, on the XT of the serial number, saved as an import saves one (the
        /// timeline row, its owner's access, its track and elements); the administrator logged in owns it.
        /// </summary>
        private static Timeline SavedTimeline(int _serialNumber)
        {
            Timeline stored = StoredTimeline();
            string name = "Timeline " + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            stored.Name.Value = name;
            stored.VarID.Value = name;
            stored.LsmSerialNum.Value = _serialNumber;
            stored.InitialTC.Value = Fields(0);
            stored.LsmTimeLineNum.Value = (short)(900 + System.Environment.TickCount % 90);
            stored.Owner.Value = "admin";
            stored.EffectiveDuration.Value = 12000;
            stored.AudioConfiguration.Value = 2;
            stored.NumberOfTracks.Value = 1;
            foreach (TimelineTrack track in stored.Tracks)
            {
                track.TrackNumber.Value = 0;
                track.LsmTrackNum.Value = 0;
                foreach (TimelineElem elem in track.Elems)
                    elem.TcTypeTransmitted.Value = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_TOD;
            }
            int owner;
            Assert.True(TimeLineDBManager.TimeLineDBMgr.SaveTimelineInDBReturnsOwner(stored, out owner), "saved");
            Assert.Equal(UserManager.CUserManager.UserManager.UserID, owner);
            return stored;
        }

        /// <summary>A copy of the first clip, as a new block not yet on the track.</summary>
        private static TleBlock NewClip(TleTimeLine _timeLine)
        {
            TimelineElem elem = (TimelineElem)_timeLine.TrackList[0].BlockList[0].Elem.Clone();
            return new TleBlock(elem, Pal, (TimeCode)_timeLine.TrackList[0].BlockList[0].IRQIn.Clone(), 0, (short)100, (ushort)100);
        }

        private static uint End(TleBlock _b)
        {
            return _b.IRQIn.ToIRQWithDate() + _b.IRQDuration.ToIRQWithDate();
        }

        // 142/141: a ripple insert before the second clip pushes it and every later clip by one
        // amount, so the second clip follows the inserted one directly and the timeline ends that
        // much later; an overwrite at the same place leaves the later clips where they were.
        [Fact]
        public void RippleInsert_MovesLaterClipsByOneAmount_OverwriteLeavesThem()
        {
            IpEditTLEModel engine;
            TleTimeLine timeLine = NewTimeline(out engine);
            TleTrack track = timeLine.TrackList[0];
            TleBlock second = track.BlockList[1], third = track.BlockList[2];
            uint secondIn = second.IRQIn.ToIRQWithDate(), thirdIn = third.IRQIn.ToIRQWithDate();
            TimeCode tlIn, tlOut;
            timeLine.GetExtremePoints(out tlIn, out tlOut);
            uint outBefore = tlOut.ToIRQWithDate();

            TleBlock inserted = NewClip(timeLine);
            TleReturnFlag result = engine.InsertBlock(inserted, 0, (TimeCode)second.IRQIn.Clone(), TimeLineConstants.Modes.INSERT, null, 0, null);

            Assert.True(TleReturnFlagHelper.IsSuccess(result));
            Assert.Equal(secondIn, inserted.IRQIn.ToIRQWithDate());
            Assert.Equal(End(inserted), second.IRQIn.ToIRQWithDate());
            uint shift = second.IRQIn.ToIRQWithDate() - secondIn;
            Assert.Equal(inserted.IRQDuration.ToIRQWithDate(), shift);
            Assert.Equal(thirdIn + shift, third.IRQIn.ToIRQWithDate());
            timeLine.GetExtremePoints(out tlIn, out tlOut);
            Assert.Equal(outBefore + shift, tlOut.ToIRQWithDate());

            IpEditTLEModel overwriteEngine;
            TleTimeLine other = NewTimeline(out overwriteEngine);
            TleBlock otherThird = other.TrackList[0].BlockList[2];
            uint otherThirdIn = otherThird.IRQIn.ToIRQWithDate();
            TleBlock overwritten = NewClip(other);
            result = overwriteEngine.InsertBlock(overwritten, 0, (TimeCode)other.TrackList[0].BlockList[1].IRQIn.Clone(), TimeLineConstants.Modes.OVERWRITE, null, 0, null);

            Assert.True(TleReturnFlagHelper.IsSuccess(result));
            Assert.Equal(otherThirdIn, otherThird.IRQIn.ToIRQWithDate());
        }

        // 142/141: deleting a clip in insert mode closes the gap (the next clip starts where the
        // deleted one did); in overwrite mode a black clip of the same length takes its place.
        [Fact]
        public void DeleteBlocks_InsertClosesTheGap_OverwriteLeavesBlack()
        {
            IpEditTLEModel engine;
            TleTimeLine timeLine = NewTimeline(out engine);
            TleTrack track = timeLine.TrackList[0];
            TleBlock second = track.BlockList[1], third = track.BlockList[2];
            uint secondIn = second.IRQIn.ToIRQWithDate();
            int count = track.BlockList.Count;

            Assert.True(TleReturnFlagHelper.IsSuccess(engine.DeleteBlocks(new[] { second }, TimeLineConstants.Modes.INSERT, false, false, false, false, false)));
            Assert.Equal(count - 1, track.BlockList.Count);
            Assert.Same(third, track.BlockList[1]);
            Assert.Equal(secondIn, third.IRQIn.ToIRQWithDate());

            IpEditTLEModel overwriteEngine;
            TleTimeLine other = NewTimeline(out overwriteEngine);
            TleBlock otherSecond = other.TrackList[0].BlockList[1], otherThird = other.TrackList[0].BlockList[2];
            uint otherThirdIn = otherThird.IRQIn.ToIRQWithDate();
            Assert.True(TleReturnFlagHelper.IsSuccess(overwriteEngine.DeleteBlocks(new[] { otherSecond }, TimeLineConstants.Modes.OVERWRITE, false, false, false, false, false)));
            TleBlock black = other.TrackList[0].BlockList[1];
            Assert.True(black.IsBlackClip);
            Assert.Equal(otherSecond.IRQDuration.ToIRQWithDate(), black.IRQDuration.ToIRQWithDate());
            Assert.Equal(otherThirdIn, otherThird.IRQIn.ToIRQWithDate());
        }

        // 142 TleModel.DeleteTags: a selection entry without a block (one already handled) among the tags to delete is
        // skipped; the tag after it is still removed from its clip.
        [Fact]
        public void DeleteTags_AnEntryWithoutBlock_IsSkippedAndTheNextTagRemoved()
        {
            IpEditTLEModel engine = Load(Stored(new uint[] { 3000, 4000, 5000 }));
            TleBlock second = engine.TimeLine.TrackList[0].BlockList[1];
            TimelineTag gpi = new TimelineTag(), handled = new TimelineTag();
            gpi.Type.Value = (byte)TimeLineConstants.TagType.Gpi;
            gpi.Offset.Value = 100;
            handled.Type.Value = (byte)TimeLineConstants.TagType.Gpi;
            second.Elem.TagsGPI = new List<TimelineTag> { gpi };

            TleReturnFlag result = engine.DeleteTags(new[] { new TleTagSelection(handled, null), new TleTagSelection(gpi, second) }, false, false, false);

            Assert.Equal(TleReturnFlag.Success, result);
            Assert.Empty(second.Elem.TagsGPI);
        }

        // 142 TleModel.SetEffectOnBlock: applying a transition to clips at two cuts without sending commands (as a
        // received transition update is applied) queues no command, not even a lone end of group.
        [Fact]
        public void SetEffectOnBlock_WithoutSendingCommands_QueuesNothing()
        {
            IpEditTLEModel engine = Load(Stored(new uint[] { 3000, 4000, 5000 }));
            TimeLineControllerCalls calls = Controlled(engine);
            List<TleBlock> blocks = engine.TimeLine.TrackList[0].BlockList.Skip(1).ToList();

            Assert.True(TleReturnFlagHelper.IsSuccess(engine.SetEffectOnBlock(blocks, null, false)));
            Assert.Empty(calls.ArgsOf("AddCommand"));
        }

        // 142 TleModel.GetNearestTransition: the next cut from inside the first clip is the one between the first and
        // the second clip, its right side the second clip at index 1.
        [Fact]
        public void NearestNextTransition_FromTheFirstClip_HasTheSecondClipOnItsRight()
        {
            IpEditTLEModel engine = Load(Stored(new uint[] { 3000, 4000, 5000 }));
            TleTrack track = engine.TimeLine.TrackList[0];

            TleTransition next = engine.GetNearestTransition(Fields(1000), 0, NearestTransitionType.eNext, TleTransitionMode.TrimRollBoth, false);

            Assert.Same(track.BlockList[0], next.BLeft);
            Assert.Same(track.BlockList[1], next.BRight);
            Assert.Equal(1, next.IndexRight);
        }

        // 142 TleModel overwrite: a clip overwritten at the start of the last clip, as long as it, takes its place
        // whole.
        [Fact]
        public void Overwrite_CoveringTheLastClipExactly_ReplacesIt()
        {
            IpEditTLEModel engine = Load(Stored(new uint[] { 3000, 4000, 5000 }));
            Controlled(engine);
            TleTrack track = engine.TimeLine.TrackList[0];
            TleBlock last = track.BlockList[2];
            TleBlock clip = new TleBlock((TimelineElem)last.Elem.Clone(), Pal, (TimeCode)last.IRQIn.Clone(), 0, (short)100, (ushort)100);

            TleReturnFlag result = engine.InsertBlock(clip, 0, Fields(7000), TimeLineConstants.Modes.OVERWRITE, null, 0, null);

            Assert.True(TleReturnFlagHelper.IsSuccess(result));
            Assert.Equal(new uint[] { 0, 3000, 7000 }, Starts(track));
            Assert.Same(clip, track.BlockList[2]);
        }

        // 142 TleModel.CutAtTC: a cut of the video track at a time past the end of the shorter audio track still cuts
        // the video clip there.
        [Fact]
        public void Cut_PastTheEndOfAnotherTrack_CutsTheSelectedTrack()
        {
            IpEditTLEModel engine = Load(Stored(new uint[] { 3000, 4000, 5000 }, new uint[] { 3000 }));
            Controlled(engine);

            TleReturnFlag result = engine.CutAtTC(Fields(10000), 1, false, false, TimeLineConstants.TagType.All, false);

            Assert.True(TleReturnFlagHelper.IsSuccess(result));
            Assert.Equal(new uint[] { 0, 3000, 7000, 10000 }, Starts(engine.TimeLine.TrackList[0]));
        }

        // 142 TleModel.GetNextTransition (the view's next edit): with the now-line past the end of the shorter audio
        // track, the next edit is the next cut of the video track.
        [Fact]
        public void NextTransition_PastTheEndOfAnotherTrack_IsTheNextCutOfTheTrackThere()
        {
            IpEditTLEModel engine = Load(Stored(new uint[] { 3000, 4000, 5000 }, new uint[] { 3000 }));

            TimeCode next = engine.GetNextTransition(Fields(4000), false);

            Assert.NotNull(next);
            Assert.Equal(7000u, next.ToIRQWithDate());
        }

        // 142 TleModel.CheckTimeLine: clips end to end are valid; a gap between two clips is not.
        [Fact]
        public void CheckTimeLine_RefusesAGapBetweenClips()
        {
            IpEditTLEModel engine = Load(Stored(new uint[] { 3000, 4000, 5000 }));
            Assert.True(engine.CheckTimeLine());

            TleBlock last = engine.TimeLine.TrackList[0].BlockList[2];
            last.IRQIn = Fields(7100);

            Assert.False(engine.CheckTimeLine());
        }

        // 142 TleModel.ResizeRightBlock: a right-edge trim of a clip whose source ends on an odd field, dragged onto
        // that end, reaches the clip's last field.
        [Fact]
        public void ResizeRight_OntoTheClipsOddEnd_ReachesItsLastField()
        {
            Timeline stored = Stored(new uint[] { 3000, 4000 });
            stored.Tracks[0].Elems[0].ClipLimitOut.Value = Fields(20001);
            IpEditTLEModel engine = Load(stored);
            Controlled(engine);
            TleBlock clip = engine.TimeLine.TrackList[0].BlockList[0];
            TimeLineObjects.Commands.TimeLineCommand cmd;
            uint end = clip.TC2IRQ(clip.ClipLimitOut);

            TleReturnFlag result = engine.ResizeRightBlock(clip, end, TimeLineConstants.Modes.OVERWRITE, out cmd, ExtendType.IN_OUT, false);

            Assert.True(TleReturnFlagHelper.IsSuccess(result), result + " " + end);
            Assert.Equal(clip.ClipLimitOut.ToIRQWithDate(), clip.TCOut.ToIRQWithDate());
        }

        // 142 TleModel.Roll: a roll that would leave the left clip under the minimum length fails and makes no
        // command; a roll to a valid point moves the cut and makes its command.
        [Fact]
        public void Roll_LeavingTheLeftClipTooShort_Fails()
        {
            IpEditTLEModel engine = Load(Stored(new uint[] { 3000, 4000, 5000 }));
            Controlled(engine);
            TleTrack track = engine.TimeLine.TrackList[0];
            TimeLineObjects.Commands.RollCommand roll;

            Assert.True(TleReturnFlagHelper.IsFailed(engine.Roll(track.BlockList[0], track.BlockList[1], 10, out roll, false)));
            Assert.Null(roll);

            Assert.True(TleReturnFlagHelper.IsSuccess(engine.Roll(track.BlockList[0], track.BlockList[1], 2000, out roll, false)));
            Assert.NotNull(roll);
            Assert.Equal(2000u, track.BlockList[1].IRQIn.ToIRQWithDate());
        }

        // 142 TleModel.DeleteBetweenMarks: a delete between the marks with a track mask that also names a track the
        // timeline does not have deletes on the tracks it has (insert mode: the gap closes).
        [Fact]
        public void DeleteBetweenMarks_WithAMaskBeyondTheTracks_DeletesOnTheTracksThere()
        {
            IpEditTLEModel engine = Load(Stored(new uint[] { 3000, 4000, 5000 }));
            Controlled(engine);

            TleReturnFlag result = engine.DeleteBetweenMarks(Fields(3000), Fields(7000), 0x3, TimeLineConstants.Modes.INSERT, false, false, false);

            Assert.True(TleReturnFlagHelper.IsSuccess(result));
            Assert.Equal(new uint[] { 0, 3000 }, Starts(engine.TimeLine.TrackList[0]));
        }

        // 139: a timeline saved in the database as an import saves one and read back as the timeline screen loads
        // one; exported to an XML file (034's EDL export) and imported from it, which is refused while its VarID is the
        // timeline's on the XT and goes online (the SynchroDB stand-in) under a new number once it is free; copied on its
        // XT (the copy takes the next number), a move onto the same XT refused; published to a group; and deleted, each
        // through the SynchroDB that manages the XT.
        [Fact]
        public void TimelineExportedImportedCopiedPublishedAndDeletedThroughTheSynchroDB()
        {
            ProgramRunner.RunInProgramDomain(TimelineDatabaseJob);
        }

        private static int TimelineOf(string _Sql, object _Value)
        {
            object id = null;
            for (int i = 0; i < 100 && (id == null || id is System.DBNull); i++, Thread.Sleep(100))
                id = LegacyDatabaseJobsTests.Sql(_Sql, _Value);
            return id == null || id is System.DBNull ? -1 : System.Convert.ToInt32(id);
        }

        private static void TimelineDatabaseJob()
        {
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("J24");
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(connection);
            Assert.True(SpinWait.SpinUntil(() => connection.pAVSP.IsConnected, 60000), "AVSP");
            System.IntPtr handle = main.Handle;
            Timeline stored = SavedTimeline(1010);
            string name = stored.Name.Value, file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + ".xml");
            TimeLineDBManager db = TimeLineDBManager.TimeLineDBMgr;
            List<int> made = new List<int> { stored.ID.Value };
            // the XT's record train, whose video format an imported timeline must have
            LegacyDatabaseJobsTests.Sql("INSERT INTO AssetItem(LsmSerialNum, IsTrain, Online, VideoFormat, Name) VALUES (1010, 1, 1, 1, @1)", name);
            try
            {
                CIpRemoteDb.CIpRemoteDb remote = new CIpRemoteDb.CIpRemoteDb("J24", 0);
                Assert.Equal(3, db.LoadTimeLine(stored.ID.Value, remote).Tracks[0].Elems.Count);
                remote.Destroy();

                db.ExportTimelineToEdl(stored.ID.Value, file);
                for (int i = 0; i < 100 && !(System.IO.File.Exists(file) && new System.IO.FileInfo(file).Length > 0); i++) Thread.Sleep(100);
                Thread.Sleep(500);
                bool saved;
                Assert.Equal(0u, db.DoImportTimeline(file, 1010, 0, out saved));
                Assert.Equal(1, System.Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT COUNT(*) FROM Timeline WHERE VarID = @1", name)));

                System.IO.File.WriteAllText(file, System.IO.File.ReadAllText(file).Replace(name, name + " imported"));
                Assert.NotEqual(0u, db.DoImportTimeline(file, 1010, 0, out saved));
                int imported = TimelineOf("SELECT ID FROM Timeline WHERE Name = @1", name + " imported");
                made.Add(imported);
                Assert.Equal(3, db.LoadTimeLine(imported, new CIpRemoteDb.CIpRemoteDb("J24", 0)).Tracks[0].Elems.Count);
                SpinWait.SpinUntil(() => db.getTimeLineInfo(imported).LsmTimeLineNum.Value != stored.LsmTimeLineNum.Value, 10000);
                Assert.NotEqual(stored.LsmTimeLineNum.Value, db.getTimeLineInfo(imported).LsmTimeLineNum.Value);

                Assert.True(db.copyTimeLine(stored.ID.Value, 1010, FormCopyMoveTL.copyMoveType.EDL_ONLY));
                int copy = TimelineOf("SELECT ID FROM Timeline WHERE Name = @1 AND ID <> " + stored.ID.Value, name);
                made.Add(copy);
                Timeline copied = db.getTimeLineInfo(copy);
                Assert.Equal(1010, copied.LsmSerialNum.Value);
                Assert.Equal(3, System.Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT COUNT(*) FROM TimelineElem e JOIN TimelineTrack t ON t.ID = e.TrackID WHERE t.TimelineID = @1", copy)));
                db.MoveTimeline(copy, 1010, FormCopyMoveTL.copyMoveType.EDL_ONLY);
                Thread.Sleep(1000);
                Assert.Equal(copied.LsmTimeLineNum.Value, db.getTimeLineInfo(copy).LsmTimeLineNum.Value);

                int group = System.Convert.ToInt32(LegacyDatabaseJobsTests.Sql("INSERT INTO Users(Type, Name, Login, Password, IsAdmin, Status, Guid, UserRightChanged) VALUES (0, @1, @1, '', 0, 0, NEWID(), 0); SELECT MAX(ID) FROM Users WHERE Login = @1", name));
                db.PublishTimeline(copy, new[] { group });
                Assert.Equal(1, System.Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT COUNT(*) FROM TimeLineAccess WHERE IsProprio = 0 AND TimeLineID = " + copy + " AND UserID = @1", group)));

                db.DeleteTimeLine(new List<int> { copy });
                Assert.True(SpinWait.SpinUntil(() => System.Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT COUNT(*) FROM Timeline WHERE ID = @1", copy)) == 0, 10000), "deleted");
            }
            finally
            {
                foreach (int id in made)
                    db.DeleteTimelineFromDB(id);
                LegacyDatabaseJobsTests.Sql("DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Users WHERE Login = @1", name);
                System.IO.File.Delete(file);
                main.Dispose();
            }
        }

        // 139: a playlist of two clips of the XT made a timeline (convertPlaylistIntoTimeline, as 116's playlist
        // menu does): its dialog lists the XT and takes the timeline's name, and the SynchroDB that manages the XT writes
        // the timeline there, with the playlist's clips end to end (the elements 116 appends carry their clip's ID and its
        // in and out).
        [Fact]
        public void PlaylistConvertedIntoATimelineOfItsClipsThroughTheSynchroDB()
        {
            ProgramRunner.RunInProgramDomain(ConvertJob);
        }

        private static void ConvertJob()
        {
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("J24");
            CIpRemoteDb.CIpRemoteDb db = LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(connection);
            Assert.True(SpinWait.SpinUntil(() => connection.pAVSP.IsConnected, 60000), "AVSP");
            System.IntPtr handle = main.Handle;
            int numUser = System.Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT NumUser FROM Storage WHERE SerialNumber = @1", 1010));
            int[] items = new int[2], assets = new int[2];
            short lsmID = LegacyPlayerControlTests.SaveClip(db, 1010, numUser, 600, out items[0], out assets[0]);
            LegacyPlayerControlTests.SaveClip(db, 1010, numUser, (short)(lsmID + 1), out items[1], out assets[1]);
            string name = "J24 " + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            PlaylistPanel.PlaylistView view = new PlaylistPanel.PlaylistView();
            System.Windows.Forms.Form panels = new System.Windows.Forms.Form();
            panels.Controls.Add(view);
            panels.Show();
            PlaylistControler.CPlaylistControler panel = new PlaylistControler.CPlaylistControler(view);
            try
            {
                int id;
                Assert.True(panel.LinkToNewPlaylist(PlaylistControler.CPlaylistControler.FillKeyNameType.Normal, name, RenlaNix.CIPRemoteConstants.FillAndKeyType.None,
                    -1, new int[0], 0, 0, 0, 0, 0, null, false, -1, "", new int[0], "", false, out id), "created");
                PlaylistControler.PlaylistElemManager.PlaylistElemMgr.AppenClipToPlaylist(id, new List<int> { items[0], items[1] });
                Assert.True(Until(() => System.Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT COUNT(*) FROM PlaylistElem WHERE PlaylistItemID = @1", id)) == 2), "appended");
                // the playlist as the XT holds it: its number there
                LegacyDatabaseJobsTests.Sql("UPDATE PlaylistItem SET LsmSerialNum = 1010, LsmPlaylistNum = 99 WHERE ID = @1; SELECT 0", id);

                bool typed = false;
                System.Windows.Forms.Timer typing = new System.Windows.Forms.Timer { Interval = 200 };
                typing.Tick += delegate
                {
                    FormConvertPlaylist dialog = System.Windows.Forms.Application.OpenForms.OfType<FormConvertPlaylist>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    typing.Stop();
                    System.Windows.Forms.Control box = dialog.Controls.Find("tbName", true).Single();
                    box.Text = name + " TL";
                    typeof(System.Windows.Forms.Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(box, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.L) });
                    typed = true;
                    ((System.Windows.Forms.IButtonControl)dialog.Controls.Find("btOK", true).Single()).PerformClick();
                };
                typing.Start();
                TimeLineDBManager.TimeLineDBMgr.convertPlaylistIntoTimeline(id, 1010);
                typing.Dispose();
                Assert.True(typed, "dialog");
                int timeline = TimelineOf("SELECT ID FROM Timeline WHERE Name = @1", name + " TL");
                Assert.NotEqual(-1, timeline);
                Assert.Equal(1010, System.Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT LsmSerialNum FROM Timeline WHERE ID = @1", timeline)));
                // the playlist's two clips, end to end on its first track
                List<TimelineElem> clips = TimeLineDBManager.TimeLineDBMgr.LoadTimeLine(timeline, new CIpRemoteDb.CIpRemoteDb("J24", 0)).Tracks[0].Elems;
                Assert.Equal(new[] { "CLP" + lsmID, "CLP" + (lsmID + 1) }, clips.Select(c => c.ClipLouthID.Value).ToArray());
                Assert.Equal(clips[0].TCOut.Value.ToIRQ() - clips[0].TCIn.Value.ToIRQ(), clips[1].IRQIn.Value);
                TimeLineDBManager.TimeLineDBMgr.DeleteTimelineFromDB(timeline);
            }
            finally
            {
                panel.Destroy();
                panels.Dispose();
                main.Dispose();
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1); " +
                    "DELETE FROM Playlist WHERE Name = @1; DELETE FROM PlaylistItem WHERE Name = @1; SELECT 0", name);
                int deleted;
                foreach (int asset in assets)
                {
                    db.Delete(out deleted, "DELETE FROM AssetItem WHERE AssetID = @1", asset);
                    db.Delete(out deleted, "DELETE FROM Asset WHERE ID = @1", asset);
                }
            }
        }

        // 089: the locators of a timeline as the timeline screen keeps them (a LocatorManager on the timeline, each
        // locator on one of its elements): two added out of time order come back from the database in order, the same
        // one again is refused, previous and next go from one to the other, and a deleted one is gone from the database.
        [Fact]
        public void TimelineLocatorsAddedFoundAndDeleted()
        {
            ProgramRunner.RunInProgramDomain(LocatorJob);
        }

        private static Locator NewLocator(int _elementId, uint _irq)
        {
            Locator locator = new Locator();
            locator.ElementId.Value = _elementId;
            locator.TimeCodeTod.Value = Fields(_irq);
            locator.Color.Value = System.Drawing.Color.Red.ToArgb();
            locator.Description.Value = "J137";
            return locator;
        }

        private static void LocatorJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            Timeline stored = SavedTimeline(1010);
            try
            {
                int element = stored.Tracks[0].Elems[0].ID.Value;
                LocatorManager locators = new LocatorManager(stored.ID.Value, LocatorManager.ElementType.ELEMENT_TIMELINE);
                Assert.Empty(locators.LocatorList);
                Assert.True(locators.AddLocator(NewLocator(element, 2000)));
                Assert.True(locators.AddLocator(NewLocator(element, 1000)));
                Assert.False(locators.AddLocator(NewLocator(element, 1000)));

                LocatorManager reloaded = new LocatorManager(stored.ID.Value, LocatorManager.ElementType.ELEMENT_TIMELINE);
                Assert.Equal(new uint[] { 1000, 2000 }, reloaded.LocatorList.Select(l => l.VirtualTimecode.ToIRQ()).ToArray());
                Assert.Equal(2000u, reloaded.GetNextLocatorTimecode(Fields(1500)).ToIRQ());
                Assert.Equal(1000u, reloaded.GetPreviousLocatorTimecode(Fields(1500)).ToIRQ());
                Assert.True(reloaded.DeleteLocator(Fields(1000), element));
                Assert.Single(new LocatorManager(stored.ID.Value, LocatorManager.ElementType.ELEMENT_TIMELINE).LocatorList);
            }
            finally
            {
                TimeLineDBManager.TimeLineDBMgr.DeleteTimelineFromDB(stored.ID.Value);
            }
        }

        // 089 LocatorManager: a locator of one element at a time where another element's locator was added after it is
        // refused again, and only two are stored.
        [Fact]
        public void TimelineLocatorRefusedAgainBehindAnotherElementsLocator()
        {
            ProgramRunner.RunInProgramDomain(LocatorDuplicateJob);
        }

        private static void LocatorDuplicateJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            int timeline = -(100000 + System.Environment.TickCount % 100000);
            try
            {
                LocatorManager locators = new LocatorManager(timeline, LocatorManager.ElementType.ELEMENT_TIMELINE);
                Assert.True(locators.AddLocator(NewLocator(11, 1000)));
                Assert.True(locators.AddLocator(NewLocator(12, 1000)));
                Assert.False(locators.AddLocator(NewLocator(11, 1000)));
                Assert.Equal(2, new LocatorManager(timeline, LocatorManager.ElementType.ELEMENT_TIMELINE).LocatorList.Count);
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM Locator WHERE ParentId = @1", timeline);
            }
        }

        // 089 LocatorManager.DeleteLocator: the delete by time code alone deletes the locator at that time, whatever its
        // element.
        [Fact]
        public void TimelineLocatorDeletedByItsTimeCodeAlone()
        {
            ProgramRunner.RunInProgramDomain(LocatorDeleteByTimeCodeJob);
        }

        private static void LocatorDeleteByTimeCodeJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            int timeline = -(300000 + System.Environment.TickCount % 100000);
            try
            {
                LocatorManager locators = new LocatorManager(timeline, LocatorManager.ElementType.ELEMENT_TIMELINE);
                Assert.True(locators.AddLocator(NewLocator(11, 1000)));
                Assert.True(locators.DeleteLocator(Fields(1000)));
                Assert.Empty(new LocatorManager(timeline, LocatorManager.ElementType.ELEMENT_TIMELINE).LocatorList);
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM Locator WHERE ParentId = @1", timeline);
            }
        }

        // 089 LocatorManager: a locator moved past a later one keeps the list in time order, so the next locator after a
        // time between them is the one that was not moved.
        [Fact]
        public void TimelineLocatorMovedPastAnotherKeepsTheNextOneRight()
        {
            ProgramRunner.RunInProgramDomain(LocatorMoveJob);
        }

        private static void LocatorMoveJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            int timeline = -(200000 + System.Environment.TickCount % 100000);
            try
            {
                LocatorManager locators = new LocatorManager(timeline, LocatorManager.ElementType.ELEMENT_TIMELINE);
                Assert.True(locators.AddLocator(NewLocator(11, 1000)));
                Assert.True(locators.AddLocator(NewLocator(11, 2000)));
                Assert.True(locators.UpdateLocatorTC(locators.LocatorList[0], Fields(3000)));
                Assert.Equal(2000u, locators.GetNextLocatorTimecode(Fields(1500)).ToIRQ());
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM Locator WHERE ParentId = @1", timeline);
            }
        }

        // 137: the main window's IP Edit menu opens the timeline editor behind the IP Edit licence, which the
        // stand-in refuses; from the code the gate runs (FrmIpDirector.OpenTimeLine, private) the editor opens in a child
        // window, registered with 046's component manager, its controller joined to its engine (138's TleView). Its
        // channel menu's choice (SetChannel) links the XT's player pair (010's lookup of the online players), a
        // timeline of that XT saved in the database loads into the engine, and a clip inserted into it through the
        // controller's undo list (AddCommand, the XT stand-in acknowledging the command) is undone and redone. The
        // timeline is cued at a field on the XT's player (PreloadTimeLine, 008's CMD_PRELOAD_TL_V1), played by the
        // engine's play key once the player reports it cued, and played from another field; the timeline menu's Send to
        // bin puts it in the bin ticked in its dialog. On an XT of four players the E2A button links the air players and
        // the commit has the SynchroDB put the edited timeline on air.
        [Fact]
        public void TimelineEditor_LinksTheXtLoadsATimelineAndUndoesAnInsert()
        {
            ProgramRunner.RunInProgramDomain(() => WithEditor(TimelineEditorJob));
        }

        /// <summary>The editor opened from the main window's code behind the gate, linked to the XT 1010 and the timeline
        /// saved there loaded into its engine; then _Job.</summary>
        private static void WithEditor(System.Action<TimeLine.TimeLineController, Timeline> _Job)
        {
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("J22");
            JallaDex.JallaDex.RessourceManager.Initialize();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            IpDirector.FrmIpDirector main = new IpDirector.FrmIpDirector(connection);
            Assert.True(SpinWait.SpinUntil(() => connection.pAVSP.IsConnected, 60000), "AVSP");
            System.IntPtr handle = main.Handle;
            Timeline stored = SavedTimeline(1010);
            try
            {
                main.DoOpenTimeLine();
                Assert.Empty(main.MdiChildren);

                main.OpenTimeLine();
                TimeLine.TimeLineView view = main.MdiChildren.OfType<IpDirector.FormExtended>().Select(f => f.Panel).OfType<TimeLine.TimeLineView>().Single();
                Assert.Contains((IpdInterfaces.IChildForm)view, ComponentManager.CComponentManager.componentManager.GetAllIChildFormFromType<TimeLine.TimeLineView>().Cast<IpdInterfaces.IChildForm>());
                TimeLine.TimeLineController controller = view.Controller;
                Assert.NotNull(controller.TLEController);

                controller.SetChannel(1010, 1);
                Until(() => controller.PlayerControler.IsLinkedToPGM && controller.PlayerControler2.IsLinkedToPGM);
                Assert.True(controller.PlayerControler.IsLinkedToPGM && controller.PlayerControler2.IsLinkedToPGM, "linked");
                Assert.Equal(1010, controller.PlayerControler.PlayerSerialNumber);
                Assert.Equal(2, controller.PlayerControler2.CurrentChannelInfo.ChannelNum);

                controller.LoadTimeLine(stored.ID.Value);
                Assert.Equal(stored.Name.Value, controller.TLEController.getTimeline().TimeLineReference.Name.Value);
                _Job(controller, stored);
            }
            finally
            {
                TimeLineDBManager.TimeLineDBMgr.DeleteTimelineFromDB(stored.ID.Value);
                LegacyCommunicationTests.AvspHosts.Start();
                LegacyPlayerControlTests.EmptyXtPlayers(connection.pAVSP, LegacyCommunicationTests.AvspHosts.XtMachineID);
                main.Disconnect(true);
                main.Dispose();
            }
        }

        /// <summary>Waits, the program's messages handled, up to 20 s for _Condition.</summary>
        private static bool Until(System.Func<bool> _Condition)
        {
            for (int i = 0; i < 200 && !_Condition(); i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
            }
            return _Condition();
        }

        /// <summary>The timeline menu's item _Item clicked.</summary>
        private static void Menu(TimeLine.TimeLineController _Controller, TimeLineConstants.TimeLineManagementItem _Item)
        {
            _Controller.ContextMenuGal_ItemClicked(null, new System.Windows.Forms.ToolStripItemClickedEventArgs(new System.Windows.Forms.ToolStripMenuItem { Tag = _Item }));
        }

        private static void TimelineEditorJob(TimeLine.TimeLineController controller, Timeline stored)
        {
            IpEditTLEController engine = controller.TLEController;
            // a clip inserted at the now-line in insert mode (the engine's Insert/Overwrite button) as the timeline menu
            // inserts one (AddBlankClip), then undone and redone
            engine.TleConfig.InsertMode = TimeLineConstants.Modes.InsertMode;
            engine.PerformTimeLineBackup();
            TimelineElem clip = TleBlock.DuplicateElem(stored.Tracks[0].Elems[0]);
            clip.IRQIn.Value = engine.GetNowLineIRQ();
            TimeLineObjects.Commands.InsertElemCommand insert = new TimeLineObjects.Commands.InsertElemCommand(clip, engine.getInsertMode(), (int)engine.GetNowLineIRQ(), -1, engine.GetSelectedTracks(), engine.GetSelectedTracks(), false);
            insert.ToSend = true;
            insert.Ticket = uint.MaxValue;
            Assert.True(engine.PerformSetCommand(insert), "insert");
            Assert.Equal(new uint[] { 0, 3000, 6000, 10000 }, engine.getTimeline().TrackList[0].BlockList.Select(b => b.IRQIn.ToIRQWithDate()).ToArray());
            controller.Undo();
            Assert.Equal(3, engine.getTimeline().TrackList[0].BlockList.Count);
            controller.Redo();
            Assert.Equal(4, engine.getTimeline().TrackList[0].BlockList.Count);

            // the timeline cued on the XT's player at a field (the XT's state as the code reads it), then played from another
            // (the timeline bar's play at a time code)
            PlayerControler.CPlayerControler player = controller.PlayerControler;
            CAVSP.CAVSP avsp = ErrorManager.CErrorManager.AVSP;
            InfoPlayer onXT = null;
            controller.PreloadTimeLine(3000);
            Assert.True(Until(() => (onXT = LegacyPlayerControlTests.XtPlayer(avsp, player.MachineID)) != null && onXT.IsTimeLine.Value == 1 && onXT.Field.Value == 3000 && onXT.SpeedN.Value == 0), "cued");
            // the engine's play key (its controller's Play) plays it once the player reports it cued, as the status
            // polling of both players of the pair tells it
            Assert.True(Until(() => player.StatePlayer == PlayerControler.enumStatePlayer.CPlayerTimeLineLoaded), "cued state");
            controller.Play(100);
            Assert.True(Until(() => (onXT = LegacyPlayerControlTests.XtPlayer(avsp, player.MachineID)) != null && onXT.SpeedN.Value != 0 && onXT.Field.Value > 3000), "played");
            controller.PreloadTimeLineAndPlay(6000);
            Assert.True(Until(() => (onXT = LegacyPlayerControlTests.XtPlayer(avsp, player.MachineID)) != null && onXT.SpeedN.Value != 0 && onXT.Field.Value > 6000), "playing");

            // Send to bin: the dialog lists the bins; the one ticked gets the timeline
            string name = stored.Name.Value;
            int root = System.Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT ID FROM Bin WHERE Type = @1 AND NParentID = 0", (byte)RenlaNix.CIPRemoteConstants.BinType.BIN_DIRECTORY));
            int bin;
            Assert.True(BinManager.BinManager.Instance.NewBin(root, name, out bin, true) == TorvoLinReturnCode.General.Default.OK, "bin");
            try
            {
                // the bin manager learns of the new bin by its notification, as the explorer's tree does
                Assert.True(Until(() => BinManager.BinManager.Instance.GetBin(bin) != null), "bin known");
                Menu(controller, TimeLineConstants.TimeLineManagementItem.SendToBin);
                TimeLine.FormSendToBin sendTo = System.Windows.Forms.Application.OpenForms.OfType<TimeLine.FormSendToBin>().Single();
                IPClipManager.SendToList bins = (IPClipManager.SendToList)sendTo.Controls.Find("sendToList", true).Single();
                bins.SelectedItems = new[] { new IPClipManager.SendToList.TreeItem(IPClipManager.SendToList.TreeItemType.Bin, bin) };
                Assert.Single(bins.SelectedItems);
                ((System.Windows.Forms.IButtonControl)sendTo.Controls.Find("ipdButtonOK", true).Single()).PerformClick();
                Assert.Equal(1, System.Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT COUNT(*) FROM BinElem WHERE ElemID = " + stored.ID.Value + " AND BinID = " + bin + " AND ElemType = @1", (int)RenlaNix.CIPRemoteConstants.BinElemType.BIN_ELEMENT_TIMELINE)));
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM BinElem WHERE BinID = @1", bin);
                BinManager.BinManager.Instance.DeleteBin(bin);
            }

            // edit to air: the editor's E2A button links the air players (PGM 1 and 2 of an XT of four players, the
            // edited pair moving to PGM 3) and has the SynchroDB copy the timeline as the air timeline (the model's
            // diffusion number); its commit then has the SynchroDB put the edited timeline on air again (the frame
            // carries the edited timeline's number as a byte, so the timeline takes one under 256)
            controller.Pause();
            LegacyDatabaseJobsTests.Sql("UPDATE Timeline SET LsmTimeLineNum = @1 WHERE ID = " + stored.ID.Value + "; SELECT 0", 200 + System.Environment.TickCount % 50);
            controller.LoadTimeLine(stored.ID.Value);
            int air = 9; // the model's diffusion timeline (TimeLineModel.TimelineDiffLsmId)
            string onAirElems = "SELECT e.ID FROM TimelineElem e JOIN TimelineTrack t ON t.ID = e.TrackID JOIN Timeline l ON l.ID = t.TimelineID WHERE l.LsmSerialNum = 1010 AND l.LsmTimeLineNum = @1 ORDER BY e.ID";
            // the XT's players 3 and 4, as the SynchroDB writes an XT's players once it runs a configuration of four
            LegacyDatabaseJobsTests.Sql("INSERT INTO Player(Name, MSUnsync, FillKeyType) VALUES ('XT1 P3', 0, 0), ('XT1 P4', 0, 0); SELECT 0", 0);
            LegacyDatabaseJobsTests.Sql("INSERT INTO PlayerItem(LsmSerialNum, Num, Name, Online, PlayerID, Mode, Role, Guid) SELECT 1010, CASE WHEN Name = 'XT1 P3' THEN 3 ELSE 4 END, Name, 1, ID, 0, 0, gen_random_uuid() FROM Player WHERE Name IN ('XT1 P3', 'XT1 P4'); SELECT @1", 0);
            try
            {
                controller.View.E2AArea_Click(null, System.EventArgs.Empty);
                Assert.True(controller.View.isEditToAirMode(), "edit to air");
                Assert.Equal(3, controller.PlayerControler.CurrentChannelInfo.ChannelNum);
                Assert.True(Until(() => controller.PlayerControler2.CurrentChannelInfo.ChannelNum == 4), "pair on PGM 3 and 4");
                Assert.Equal(1, controller.PlayerControler3.CurrentChannelInfo.ChannelNum);
                System.Func<int[]> onAir = () => OnAirElems(onAirElems, air);
                int[] copied = null;
                Assert.True(Until(() => (copied = onAir()).Length == 3), "air timeline");
                controller.Commit();
                Assert.True(Until(() => onAir().Length == 3 && !onAir().Intersect(copied).Any()), "committed");
            }
            finally
            {
                if (controller.View.isEditToAirMode())
                    controller.View.E2AArea_Click(null, System.EventArgs.Empty);
                object onAirID = LegacyDatabaseJobsTests.Sql("SELECT ID FROM Timeline WHERE LsmSerialNum = 1010 AND LsmTimeLineNum = @1", air);
                if (onAirID != null)
                    TimeLineDBManager.TimeLineDBMgr.DeleteTimelineFromDB(System.Convert.ToInt32(onAirID));
                LegacyDatabaseJobsTests.Sql("DELETE FROM PlayerItem WHERE LsmSerialNum = 1010 AND Num > @1", 2);
                LegacyDatabaseJobsTests.Sql("DELETE FROM Player WHERE Name IN ('XT1 P3', 'XT1 P4'); SELECT @1", 0);
                LegacyPlayerControlTests.EmptyXtPlayers(avsp, player.MachineID, 0x0C);
            }
        }

        /// <summary>The IDs of the elements of the XT's timeline number _Number (the query _Sql).</summary>
        private static int[] OnAirElems(string _Sql, int _Number)
        {
            List<int> ids = new List<int>();
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection("Data Source=127.0.0.1;Initial Catalog=IPDirector;User ID=sa;Password="))
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_Sql, connection);
                command.Parameters.AddWithValue("@1", _Number);
                using (System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        ids.Add(System.Convert.ToInt32(reader[0]));
            }
            return ids.ToArray();
        }

        // 137: the editor's merge appends another timeline of its XT at the end of the one it edits (the tracks it
        // selects), which the SynchroDB carries out; once it reports the field it appended at, the editor reloads the
        // timeline with both timelines' clips.
        [Fact]
        public void TimelineEditor_MergesAnotherTimelineThroughTheSynchroDB()
        {
            ProgramRunner.RunInProgramDomain(() => WithEditor(TimelineMergeJob));
        }

        private static void TimelineMergeJob(TimeLine.TimeLineController controller, Timeline stored)
        {
            Timeline other = SavedTimeline(1010);
            try
            {
                // both under numbers of the XT that the merge's frame carries (a byte), the edited one reloaded
                int number = 200 + System.Environment.TickCount % 50;
                LegacyDatabaseJobsTests.Sql("UPDATE Timeline SET LsmTimeLineNum = @1 WHERE ID = " + stored.ID.Value + "; SELECT 0", number);
                LegacyDatabaseJobsTests.Sql("UPDATE Timeline SET LsmTimeLineNum = @1 WHERE ID = " + other.ID.Value + "; SELECT 0", number + 1);
                controller.LoadTimeLine(stored.ID.Value);
                controller.Merge(other.ID.Value, Fields(0));
                Assert.True(Until(() => controller.TLEController.getTimeline().TrackList[0].BlockList.Count == 6), "merged");
                Assert.Equal(new uint[] { 0, 3000, 7000, 12000, 15000, 19000 }, controller.TLEController.getTimeline().TrackList[0].BlockList.Select(b => b.IRQIn.ToIRQWithDate()).ToArray());
            }
            finally
            {
                TimeLineDBManager.TimeLineDBMgr.DeleteTimelineFromDB(other.ID.Value);
            }
        }

        // 138/142: on the timeline loaded in the editor, the engine's delete (TleController.PerformDelete, the
        // delete key on a selected block) in insert mode closes the gap and is undone through the controller's undo
        // list; the timeline menu's Add blank asks for its length in AddBlankForm, whose OK refuses a length under the
        // engine's minimum clip length, and a blank of the length taken goes in at the now-line (the player's track:
        // the clip under it goes on after it).
        [Fact]
        public void TimelineEditor_DeletesABlockAndAddsABlankOfTheLengthItsDialogTakes()
        {
            ProgramRunner.RunInProgramDomain(() => WithEditor(TimelineEngineJob));
        }

        private static void TimelineEngineJob(TimeLine.TimeLineController controller, Timeline stored)
        {
            IpEditTLEController engine = controller.TLEController;
            engine.TleConfig.InsertMode = TimeLineConstants.Modes.InsertMode;
            TleTrack track = engine.getTimeline().TrackList[0];
            TleBlock third = track.BlockList[2];
            Assert.Equal(TleDeleteResult.OK, engine.PerformDelete(new[] { track.BlockList[1] }, engine.getInsertMode()));
            Assert.Equal(new uint[] { 0, 3000 }, track.BlockList.Select(b => b.IRQIn.ToIRQWithDate()).ToArray());
            Assert.Same(third, track.BlockList[1]);
            controller.Undo();
            Assert.Equal(new uint[] { 0, 3000, 7000 }, engine.getTimeline().TrackList[0].BlockList.Select(b => b.IRQIn.ToIRQWithDate()).ToArray());

            // the dialog is modal: its length is typed while it shows
            bool refused = true, taken = false;
            System.Windows.Forms.Timer typing = new System.Windows.Forms.Timer { Interval = 200 };
            typing.Tick += delegate
            {
                AddBlankForm dialog = System.Windows.Forms.Application.OpenForms.OfType<AddBlankForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                typing.Stop();
                LorviDor.TimeCodeEdit.IpdTimeCode box = (LorviDor.TimeCodeEdit.IpdTimeCode)dialog.Controls.Find("tcDuration", true).Single();
                System.Windows.Forms.Button ok = (System.Windows.Forms.Button)dialog.Controls.Find("btOk", true).Single();
                System.Action<string> type = delegate (string _Typed)
                {
                    box.EnterInEditMode();
                    System.Windows.Forms.Control text = box.Controls["m_TextBox"];
                    text.Text = _Typed;
                    typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(text, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter) });
                };
                type("00:00:00:01");
                refused = !ok.Enabled;
                type("00:00:02:00");
                taken = ok.Enabled;
                ok.PerformClick();
            };
            typing.Start();
            Menu(controller, TimeLineConstants.TimeLineManagementItem.AddBlankClip);
            typing.Dispose();
            Assert.True(refused, "a blank under the minimum length refused");
            Assert.True(taken, "two seconds taken");
            TleBlock blank = engine.getTimeline().TrackList[0].BlockList[0];
            Assert.True(blank.IsBlackClip);
            Assert.Equal(100u, blank.IRQDuration.ToIRQWithDate());
            Assert.Equal(100u, engine.getTimeline().TrackList[0].BlockList[1].IRQIn.ToIRQWithDate());
        }

        // 138/141: the play keys step the player's speed through the configured steps, as the
        // view builds them from the engine's configuration: forward from a pause goes to the
        // first step, each press to the next, and the last step is kept; back goes down again.
        [Fact]
        public void PlaySequence_StepsThroughTheConfiguredSpeeds()
        {
            TleConfig config = new TleConfig();
            config.PlaySteps = new int[] { 100, 150, 200, 250, 300 };
            TlePlaySteps steps = new TlePlaySteps(new object[] { config.PlaySteps });

            int speed = 0;
            int[] played = new int[6];
            for (int i = 0; i < played.Length; i++)
                played[i] = speed = steps.GetNext(speed);
            Assert.Equal(new[] { 100, 150, 200, 250, 300, 300 }, played);

            Assert.Equal(250, speed = steps.GetPrev(speed));
            Assert.Equal(200, steps.GetPrev(speed));
            Assert.Equal(100, steps.GetPrev(100));
            Assert.Equal(0, new TlePlaySteps().GetNext(100));
        }

        // 139 TimeLineDBManager.CheckIfEmplacementFree: a timeline number taken by a timeline of an XT that has no playlist
        // item is not free (the playlist conversion would write over it).
        [Fact]
        public void TimelineNumberTakenOnAnXtWithoutPlaylistItemsIsNotFree()
        {
            ProgramRunner.RunInProgramDomain(EmplacementJob);
        }

        private static void EmplacementJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase().Destroy();
            int serial = 75000 + Environment.TickCount % 1000;
            int id = Convert.ToInt32(LegacyDatabaseJobsTests.Sql("INSERT INTO TimeLine(LsmSerialNum, LsmTimeLineNum, Name, SQLStatus) VALUES (@1, 42, 'Slot taken', 1); SELECT MAX(ID) FROM TimeLine WHERE LsmSerialNum = @1", serial));
            try
            {
                Assert.Equal(0, Convert.ToInt32(LegacyDatabaseJobsTests.Sql("SELECT COUNT(*) FROM PlaylistItem WHERE LsmSerialNum = @1", serial)));
                Assert.False(TimeLineDBManager.TimeLineDBMgr.CheckIfEmplacementFree(serial, 42));
                Assert.True(TimeLineDBManager.TimeLineDBMgr.CheckIfEmplacementFree(serial, 43));
            }
            finally
            {
                LegacyDatabaseJobsTests.Sql("DELETE FROM TimeLine WHERE ID = @1; SELECT 0", id);
            }
        }

        /// <summary>The timeline controller the engine talks to, recording each call it gets.</summary>
        private class TimeLineControllerCalls : RealProxy
        {
            public readonly List<IMethodCallMessage> Calls = new List<IMethodCallMessage>();

            public TimeLineControllerCalls() : base(typeof(TleDataClasses.ITimeLineController)) { }

            public TleDataClasses.ITimeLineController Controller { get { return (TleDataClasses.ITimeLineController)GetTransparentProxy(); } }

            public override IMessage Invoke(IMessage _msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)_msg;
                Calls.Add(call);
                System.Type returned = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                object value = returned != typeof(void) && returned.IsValueType ? System.Activator.CreateInstance(returned) : null;
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }

            public List<object[]> ArgsOf(string _method)
            {
                List<object[]> args = new List<object[]>();
                foreach (IMethodCallMessage call in Calls)
                    if (call.MethodName == _method)
                        args.Add(call.Args);
                return args;
            }
        }

        // 138 (IpEditTLEModel.Replace): a replace with a GPI out whose Mark OUT and Mark IN both lie after the last
        // clip of track 0 (nothing there) still builds and sends the replace command, its GPI-out tag on track 0.
        [Fact]
        public void Replace_WithGpiOutPastTheLastClip_SendsTheCommand()
        {
            TleController.MinClipLength = Fields(20);
            IpEditTLEModel engine = new IpEditTLEModel(null);
            Assert.True(TleReturnFlagHelper.IsSuccess(engine.LoadTimeLine(StoredTimeline())));
            IpEditTLEController controller = new IpEditTLEController(null, engine);
            engine.SetController(controller);
            TimeLineControllerCalls calls = new TimeLineControllerCalls();
            controller.ITimeLineController = calls.Controller;
            engine.TimeLine.MarkINTC = Fields(14000);
            engine.TimeLine.MarkOUTTC = Fields(16000);

            TleReplaceSettings settings = new TleReplaceSettings();
            settings.GpiOut = new TleReplaceGPI(1);
            settings.Preroll = Fields(100);
            settings.PostRoll = Fields(100);
            settings.Guardband = Fields(10);

            TleReturnFlag result = engine.Replace(settings, new TleMakeClipInfo(), Fields(14000), Fields(16000));

            Assert.Equal(TleReturnFlag.SUCCESS, result);
            Assert.Single(calls.ArgsOf("AddCommand"));
            Assert.IsType<TimeLineObjects.Commands.ReplaceCommand>(calls.ArgsOf("AddCommand")[0][0]);
        }

        // 142 TleModel.Replace: a replace with a GPI out whose Mark OUT and Mark IN both lie after the last clip of
        // track 0 (nothing there) still builds and sends the replace command.
        [Fact]
        public void Replace_WithGpiOutAndMarkInPastTheLastClip_SendsTheCommand()
        {
            IpEditTLEModel engine = Load(Stored(new uint[] { 3000, 4000, 5000 }));
            TimeLineControllerCalls calls = Controlled(engine);
            engine.TimeLine.MarkINTC = Fields(14000);
            engine.TimeLine.MarkOUTTC = Fields(16000);
            TleReplaceSettings settings = new TleReplaceSettings();
            settings.GpiOut = new TleReplaceGPI(1);
            settings.Preroll = Fields(100);
            settings.PostRoll = Fields(100);
            settings.Guardband = Fields(10);

            Assert.Equal(TleReturnFlag.SUCCESS, engine.Replace(settings));
            Assert.IsType<TimeLineObjects.Commands.ReplaceCommand>(Assert.Single(calls.ArgsOf("AddCommand"))[0]);
        }

        // 138 (TleView.LoopAroundTransition): looping around the cut at the start of the first clip (its B-right block
        // starts at field 0, less than one second in) plays from field 0, not from a field wrapped past the end.
        [Fact]
        public void LoopAroundTransition_AtTheFirstClip_PlaysFromTheStart()
        {
            TleController.MinClipLength = Fields(20);
            TleView view = new TleView();
            try
            {
                IpEditTLEController engine = view.Controller;
                TimeLineControllerCalls calls = new TimeLineControllerCalls();
                engine.ITimeLineController = calls.Controller;
                engine.PerformTimeLineLoad(StoredTimeline());
                TleBlock first = engine.getTimeline().TrackList[0].BlockList[0];
                Assert.Equal(0u, first.IRQIn.ToIRQ());
                engine.TleModeManager.SelectTransition(new TleTransition(null, -1, first, 0, TleTransitionMode.TrimRippleRight));

                Assert.True(view.LoopAroundTransition());
                view.StopLoopAroundTransition();

                List<object[]> played = calls.ArgsOf("PreloadTimeLineAndPlay");
                Assert.Single(played);
                Assert.Equal(0u, (uint)played[0][0]);
            }
            finally
            {
                view.Dispose();
            }
        }

        /// <summary>The view's engine with a timeline of two tracks of different lengths loaded (track 0: clips of 3000, 4000
        /// and 5000 fields end to end; track 1: one clip of 3000 fields), both tracks active.</summary>
        private static IpEditTLEController LoadTwoTracks(TleView _view)
        {
            TleController.MinClipLength = Fields(20);
            Timeline stored = Stored(new uint[] { 3000, 4000, 5000 }, new uint[] { 3000 });
            for (int i = 0; i < stored.Tracks.Count; i++)
                stored.Tracks[i].TrackNumber.Value = (ushort)i;
            IpEditTLEController engine = _view.Controller;
            engine.ITimeLineController = new TimeLineControllerCalls().Controller;
            engine.PerformTimeLineLoad(stored);
            foreach (TleTrack track in engine.getTimeline().TrackList)
                track.SetActive(true);
            return engine;
        }

        // 142 TleController.PerformInsertAssetItem: a clip dropped on both tracks whose end falls past the end of the
        // shorter track is refused as a whole; the longer track, edited first, is not left split with the clip in it.
        [Fact]
        public void InsertAssetItem_EndingPastTheShorterTrack_LeavesTheOtherTrackAsItWas()
        {
            TleView view = new TleView();
            try
            {
                IpEditTLEController engine = LoadTwoTracks(view);
                TleBlock first = engine.getTimeline().TrackList[0].BlockList[0];
                TleBlock clip = new TleBlock(TleBlock.DuplicateElem(first.Elem), Pal, Fields(0), 0, (short)100, (ushort)100);
                TleActionObject drop = new TleActionObject(clip);
                drop.ActionTCList = new[] { Fields(1000) };
                drop.TrackOffsetSource = 0x3;

                Assert.False(engine.PerformInsertAssetItem(drop, 0x3, 65535, true, Guid.NewGuid().ToString()));

                Assert.Equal(new uint[] { 0, 3000, 7000 }, Starts(engine.getTimeline().TrackList[0]));
                Assert.Equal(new uint[] { 0 }, Starts(engine.getTimeline().TrackList[1]));
            }
            finally
            {
                view.Dispose();
            }
        }

        // 142 TleController.PerformSetEffectOnBlock: an effect applied (as a macro applies one, without the dialog) at
        // a cut of track 0 while track 1, also active, has already ended there is set on track 0's clip.
        [Fact]
        public void EffectAtACut_WhileAnotherActiveTrackHasEnded_IsSet()
        {
            TleView view = new TleView();
            try
            {
                IpEditTLEController engine = LoadTwoTracks(view);
                TleTransitionEffectParam mix = new TleTransitionEffectParam(new List<int> { 0, 1 }, TimeLineConstants.EffectPosition.CENTERED,
                    (byte)TimeLineConstants.VideoEffect.MIX, Fields(50), null, null);

                Assert.True(engine.PerformSetEffectOnBlock(true, Guid.NewGuid().ToString(), mix, Fields(7000)));

                TleBlock third = engine.getTimeline().TrackList[0].BlockList[2];
                Assert.NotNull(third.Effect);
                Assert.Equal((byte)TimeLineConstants.VideoEffect.MIX, third.Effect.Type);
            }
            finally
            {
                view.Dispose();
            }
        }

        // 141 TleEffect.Clone: a copied transition keeps its GPI advance, so its GPI fires at the same time.
        [Fact]
        public void EffectClone_KeepsTheGpiAdvance()
        {
            TleEffect effect = new TleEffect(1, TimeLineConstants.EffectPosition.EFFECT_POSITION_BEFORE, new TimeCode(Pal));
            effect.GPIAdvance = 12;

            TleEffect copy = (TleEffect)effect.Clone();

            Assert.Equal(12, copy.GPIAdvance);
        }

        // 142 TleController.PerformUpdateTagSwapGlobal: a global swap set on two clips without swaps opens one undo step,
        // the second clip's swap joining it.
        [Fact]
        public void UpdateTagSwapGlobal_OnClipsWithoutSwaps_OpensOneUndoStep()
        {
            IpEditTLEModel engine = Load(Stored(new uint[] { 3000, 4000, 5000 }, new uint[] { 3000, 4000 }));
            IpEditTLEController controller = new IpEditTLEController(null, engine);
            engine.SetController(controller);
            TimeLineControllerCalls calls = new TimeLineControllerCalls();
            controller.ITimeLineController = calls.Controller;
            TleBlock[] blocks = engine.TimeLine.TrackList[1].BlockList.Take(2).ToArray();
            foreach (TleBlock block in blocks)
                block.Elem.TagsSwap = new List<TimelineTag>();
            byte[] param = TleModel.GetSwapDefault(1);
            param[0] = 9;

            controller.PerformUpdateTagSwapGlobal(blocks, param);

            Assert.Equal(new object[] { true, false }, calls.ArgsOf("AddCommand").Where(a => a[0] is TimeLineObjects.Commands.InsertTagCommand).Select(a => a[1]).ToArray());
        }

        // 141 TleBlockList.Remove: removing a block from a list that does not hold it leaves the block's parent alone.
        [Fact]
        public void BlockListRemove_OfABlockOfAnotherTrack_KeepsItsParent()
        {
            TleTrack owner = new TleTrack(1, null), other = new TleTrack(2, null);
            TleBlockList ownerList = new TleBlockList(owner), otherList = new TleBlockList(other);
            TleBlock block = new TleBlock();
            ownerList.Add(block);

            Assert.False(otherList.Remove(block));
            Assert.Same(owner, block.Parent);
        }

        // 141 TleInfoTable: the second right-aligned part of a block label ("magenta" before "black/") that meets
        // text of another cell is shortened in its own place, not dropped.
        [Fact]
        public void InfoTable_SecondRightAlignedValueMeetingAnotherCell_IsStillDrawn()
        {
            using (Bitmap bmp = new Bitmap(200, 30))
            using (Bitmap wide = new Bitmap(150, 10))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                TleInfoTable table = new TleInfoTable(1, 2, new Rectangle(0, 0, 200, 30), new Point(0, 0));
                // The left cell holds an image reaching x = 150, into the right cell.
                table.Add(0, 0, wide, TleInfoTable.TleInfoTableCellHAlign.HALIGN_LEFT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_TOP);
                table.Add(0, 1, "A", font, Brushes.Black, TleInfoTable.TleInfoTableCellHAlign.HALIGN_RIGHT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_TOP);
                table.Add(0, 1, "BBBBBBBBBB", font, Brushes.Red, TleInfoTable.TleInfoTableCellHAlign.HALIGN_RIGHT, TleInfoTable.TleInfoTableCellVAlign.VALIGN_TOP);

                table.Render(g);

                bool red = false;
                for (int x = 150; x < 200 && !red; x++)
                    for (int y = 0; y < 30 && !red; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        red = c.R > 150 && c.G < 120 && c.B < 120;
                    }
                Assert.True(red, "the second value is drawn");
            }
        }

        // 141 TleInfoTable.Render: the caller's clip is given back after the table is drawn.
        [Fact]
        public void InfoTableRender_RestoresTheCallersClip()
        {
            using (Bitmap bmp = new Bitmap(100, 100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.SetClip(new Rectangle(10, 10, 30, 30));
                TleInfoTable table = new TleInfoTable(1, 1, new Rectangle(0, 0, 100, 100), new Point(2, 2));

                table.Render(g);

                Assert.Equal(new RectangleF(10, 10, 30, 30), g.ClipBounds);
            }
        }
    }
}
