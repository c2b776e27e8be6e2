using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using IpdDataObject;
using TimeLine_Engine;
using TimeLineObjects;
using TimeLineObjects.Commands;
using TleDataClasses;
using UndoManager;
using Xunit;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace IPDirector.Tests
{
    /// <summary>
    /// Timeline parts (issue 14: the engine's edits, the undo history, the play steps) and ingest
    /// parts (issue 15: the IngestEngine program). The engine works on its timeline in memory; no
    /// XT server or database is reached.
    /// </summary>
    public class LegacyTimelineIngestTests
    {
        private static readonly byte Pal = (byte)RenlaNix.CIPRemoteConstants.LSM_Video.LSM_PAL;

        /// <summary>The engine's model on a timeline of its own; the model takes no view here.</summary>
        private class Engine : TleModel
        {
            public Engine(TleTimeLine _timeLine) : base(null)
            {
                m_TimeLine = _timeLine;
            }
        }

        private static TimeCode Fields(uint _irq)
        {
            TimeCode tc = new TimeCode(Pal);
            tc.SetIRQ(_irq);
            return tc;
        }

        /// <summary>
        /// A stored timeline of one track with three clips end to end (3000, 4000 and 5000 fields),
        /// loaded as the timeline screen loads one from the database. (LoadDummyTimeLine's blocks
        /// have no length and gaps between them, so no edit on them moves anything.)
        /// </summary>
        private static TleTimeLine NewTimeline(out Engine _engine)
        {
            TleController.MinClipLength = Fields(20);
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
            TleTimeLine timeLine = TleTimeLine.LoadTimeLine(stored);
            _engine = new Engine(timeLine);
            return timeLine;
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
            Engine engine;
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

            Engine overwriteEngine;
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
            Engine engine;
            TleTimeLine timeLine = NewTimeline(out engine);
            TleTrack track = timeLine.TrackList[0];
            TleBlock second = track.BlockList[1], third = track.BlockList[2];
            uint secondIn = second.IRQIn.ToIRQWithDate();
            int count = track.BlockList.Count;

            Assert.True(TleReturnFlagHelper.IsSuccess(engine.DeleteBlocks(new[] { second }, TimeLineConstants.Modes.INSERT, false, false, false, false, false)));
            Assert.Equal(count - 1, track.BlockList.Count);
            Assert.Same(third, track.BlockList[1]);
            Assert.Equal(secondIn, third.IRQIn.ToIRQWithDate());

            Engine overwriteEngine;
            TleTimeLine other = NewTimeline(out overwriteEngine);
            TleBlock otherSecond = other.TrackList[0].BlockList[1], otherThird = other.TrackList[0].BlockList[2];
            uint otherThirdIn = otherThird.IRQIn.ToIRQWithDate();
            Assert.True(TleReturnFlagHelper.IsSuccess(overwriteEngine.DeleteBlocks(new[] { otherSecond }, TimeLineConstants.Modes.OVERWRITE, false, false, false, false, false)));
            TleBlock black = other.TrackList[0].BlockList[1];
            Assert.True(black.IsBlackClip);
            Assert.Equal(otherSecond.IRQDuration.ToIRQWithDate(), black.IRQDuration.ToIRQWithDate());
            Assert.Equal(otherThirdIn, otherThird.IRQIn.ToIRQWithDate());
        }

        // 142/139/044: a clip inserted on a track and trimmed; each edit is kept in the undo
        // history with the timeline before and after it. Undo takes back the trim, then the
        // insert; redo replays the insert, then the trim, and a new edit drops what was undone.
        [Fact]
        public void InsertedClip_Trimmed_UndoneAndRedone()
        {
            Engine engine;
            TleTimeLine timeLine = NewTimeline(out engine);
            CUndoManager history = new CUndoManager();
            int blocksBefore = timeLine.TrackList[0].BlockList.Count;

            TleTimeLine beforeInsert = (TleTimeLine)timeLine.Clone();
            TleBlock inserted = NewClip(timeLine);
            TimeCode at = (TimeCode)timeLine.TrackList[0].BlockList[1].IRQIn.Clone();
            Assert.True(TleReturnFlagHelper.IsSuccess(engine.InsertBlock(inserted, 0, at, TimeLineConstants.Modes.INSERT, null, 0, null)));
            InsertElemCommand insert = new InsertElemCommand(inserted.Elem, TimeLineConstants.Modes.INSERT, (int)at.ToIRQWithDate(), -1, 1, 1, false);
            insert.UndoTimeline = beforeInsert;
            insert.RedoTimeline = timeLine.Clone();
            history.AddCommand(insert);

            TleTimeLine beforeTrim = (TleTimeLine)timeLine.Clone();
            uint insertedEnd = End(inserted);
            uint trimmedEnd = insertedEnd - 200;
            TimeLineCommand trimCmd;
            Assert.True(TleReturnFlagHelper.IsSuccess(engine.ResizeRightBlock(inserted, trimmedEnd, TimeLineConstants.Modes.OVERWRITE, out trimCmd, 100, 100, ExtendType.IN_OUT, false, false, false)));
            Assert.Equal(trimmedEnd, End(inserted));
            InsertElemCommand trim = new InsertElemCommand(inserted.Elem, TimeLineConstants.Modes.OVERWRITE, (int)at.ToIRQWithDate(), (int)trimmedEnd, 1, 1, false);
            trim.UndoTimeline = beforeTrim;
            trim.RedoTimeline = timeLine.Clone();
            history.AddCommand(trim);

            TimeLineCommand undone = (TimeLineCommand)history.Undo();
            Assert.Same(trim, undone);
            TleTimeLine afterUndo = (TleTimeLine)undone.UndoTimeline;
            Assert.Equal(insertedEnd, End(afterUndo.TrackList[0].BlockList[1]));

            undone = (TimeLineCommand)history.Undo();
            Assert.Same(insert, undone);
            Assert.Equal(blocksBefore, ((TleTimeLine)undone.UndoTimeline).TrackList[0].BlockList.Count);
            Assert.Null(history.Undo());

            TimeLineCommand redone = (TimeLineCommand)history.Redo();
            Assert.Same(insert, redone);
            Assert.Equal(blocksBefore + 1, ((TleTimeLine)redone.RedoTimeline).TrackList[0].BlockList.Count);
            redone = (TimeLineCommand)history.Redo();
            Assert.Same(trim, redone);
            Assert.Equal(trimmedEnd, End(((TleTimeLine)redone.RedoTimeline).TrackList[0].BlockList[1]));
            Assert.Null(history.Redo());

            history.Undo();
            history.AddCommand(new InsertElemCommand(inserted.Elem, TimeLineConstants.Modes.INSERT, 0, -1, 1, 1, false));
            Assert.Equal(2, history.GetCommandList().Count);
            Assert.DoesNotContain((Command)trim, history.GetCommandList());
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

        // 072: the IngestEngine program starts as its README line says and keeps its window
        // (the ingest scheduler screen) open until it is closed, past the scheduler's first capacity
        // check (40 passes of 250 ms after the window shows). The scheduler reads the time of the
        // database: on the SQL Server stand-in (CI starts it before the tests).
        [Fact]
        public void IngestEngineProgram_StartsAndStaysUp()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IngestEngine", "IngestEngine.exe");
            using (Process p = ProgramRunner.Start(exe, Path.GetDirectoryName(exe)))
            {
                try
                {
                    Assert.False(p.WaitForExit(20000), "IngestEngine ended at start");
                }
                finally
                {
                    if (!p.HasExited)
                        p.Kill();
                }
            }
        }
    }
}
