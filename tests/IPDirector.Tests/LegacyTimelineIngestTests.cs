using System.Collections.Generic;
using System.Linq;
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
            TleController.MinClipLength = Fields(20);
            Timeline stored = StoredTimeline();
            _engine = new IpEditTLEModel(null);
            Assert.True(TleReturnFlagHelper.IsSuccess(_engine.LoadTimeLine(stored)));
            return _engine.TimeLine;
        }

        private static Timeline StoredTimeline()
        {
            Timeline stored = new Timeline();
            stored.VideoFormat.Value = Pal;
            stored.Tracks = new List<TimelineTrack>();
            TimelineTrack storedTrack = new TimelineTrack();
            storedTrack.Elems = new List<TimelineElem>();
            uint irqIn = 0;
            foreach (uint length in new uint[] { 3000, 4000, 5000 })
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
            return stored;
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

        // 142: deleting a clip in insert mode closes the gap (the next clip starts where the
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

        // 139 (J24): a timeline saved in the database as an import saves one and read back as the timeline screen loads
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

        // 089 (J137): the locators of a timeline as the timeline screen keeps them (a LocatorManager on the timeline, each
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

        // 137 (J22): the main window's IP Edit menu opens the timeline editor behind the IP Edit licence, which the
        // stand-in refuses; from the code the gate runs (FrmIpDirector.OpenTimeLine, private) the editor opens in a child
        // window, registered with 046's component manager, its controller joined to its engine (138's TleView). Its
        // channel menu's choice (SetChannel) links the XT's player pair (010's lookup of the online players), a
        // timeline of that XT saved in the database loads into the engine, and a clip inserted into it through the
        // controller's undo list (AddCommand, the XT stand-in acknowledging the command) is undone and redone.
        [Fact]
        public void TimelineEditor_LinksTheXtLoadsATimelineAndUndoesAnInsert()
        {
            ProgramRunner.RunInProgramDomain(TimelineEditorJob);
        }

        private static void TimelineEditorJob()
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
                for (int i = 0; i < 100 && !(controller.PlayerControler.IsLinkedToPGM && controller.PlayerControler2.IsLinkedToPGM); i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.True(controller.PlayerControler.IsLinkedToPGM && controller.PlayerControler2.IsLinkedToPGM, "linked");
                Assert.Equal(1010, controller.PlayerControler.PlayerSerialNumber);
                Assert.Equal(2, controller.PlayerControler2.CurrentChannelInfo.ChannelNum);

                controller.LoadTimeLine(stored.ID.Value);
                IpEditTLEController engine = controller.TLEController;
                Assert.Equal(stored.Name.Value, engine.getTimeline().TimeLineReference.Name.Value);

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

            }
            finally
            {
                TimeLineDBManager.TimeLineDBMgr.DeleteTimelineFromDB(stored.ID.Value);
                main.Disconnect(true);
                main.Dispose();
            }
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
    }
}
