using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using IngestController;
using IngestEngine;
using IngestObject;
using IpdDataObject;
using SourceControler;
using Xunit;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace IPDirector.Tests
{
    /// <summary>
    /// Ingest scheduling (071/072, job J25): the scheduler screen as the IngestEngine program builds
    /// it, its engine's record Start button raised on recorder tracks. A start on a track that
    /// already records a growing clip is refused; a start on a free track goes on to make the new
    /// ingest, whose first step reads the logged-in user's settings. No user is logged in, so that
    /// step stops with the failure the screen logs: that log line is what tells the two apart. The
    /// screen's controller takes the house time when it is built: with no XT sending a master
    /// timecode, from the database (the SQL Server stand-in). No recorder is reached.
    /// </summary>
    public class LegacyIngestScheduleTests
    {
        private static CIngest Recorder(int _growingAssetItemId)
        {
            SourceCtrlSourceItem item = new SourceCtrlSourceItem();
            item.Type.Value = RenlaNix.CIPRemoteConstants.SourceItemType.RECORDER;
            item.Mode.Value = RenlaNix.CIPRemoteConstants.Mode.NORMAL;
            item.AssetItemIDGrowing.Value = _growingAssetItemId;
            CIngest ingest = new CIngest();
            ingest.SourceController = new CSourceControler(null, false, false);
            ingest.SourceController.CurrentSourceItems.Add(item);
            return ingest;
        }

        private static readonly string LogDirectory = Path.Combine(Path.GetTempPath(), "IPDirectorTests-IngestLog-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// How many times the screen's new-ingest step has been reached so far: the entries still queued and those that
        /// a log writer (the scheduler's working thread, or one left by another screen) has already written out, counted
        /// while no write is under way.
        /// </summary>
        private static int NewIngestsStarted()
        {
            const string step = "IngestController.Controller.CreateNewBlock";
            lock (typeof(Log.CLog.Log).GetField("s_WriteLock", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
            lock (Log.CLog.Log.Instance.LogQueues)
            {
                int queued = Log.CLog.Log.Instance.LogQueues.Values.Sum(q => q.Exceptions.ToArray().Count(e => Convert.ToString(e).Contains(step)));
                int written = !System.IO.Directory.Exists(LogDirectory) ? 0 : System.IO.Directory.GetFiles(LogDirectory, "*_Exception*.log")
                    .Sum(f => Regex.Split(File.ReadAllText(f), @"^(?=\d\d/\d\d/\d{4} )", RegexOptions.Multiline).Count(e => e.Contains(step)));
                return queued + written;
            }
        }

        // J25/J06: the scheduler's tracks are the ingest sources (134, as its model reads them) within the rights of the
        // user that the IngestEngine window logs in: the administrator sees the database's MPEG encoder in live mode.
        [Fact]
        public void IngestSources_OfTheLoggedInUser_AreTheLiveEncoders()
        {
            ProgramRunner.RunInProgramDomain(IngestSourcesJob);
        }

        private static void IngestSourcesJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            CSourceControler sources = new CSourceControler(null, false);
            try
            {
                Assert.Equal(new[] { "ENC1 IN1" }, sources.getAllIngestSources().Select(s => s.Name.Value).ToArray());
            }
            finally
            {
                sources.Dispose();
            }
        }

        [Fact]
        public void StartButton_RefusedOnRecordingTrack_GoesOnOnFreeTrack()
        {
            ProgramRunner.RunInProgramDomain(StartButtonJob);
        }

        private static void StartButtonJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            Log.CLog.Log.Initialize(LogDirectory);
            List<CIngest> recorders = new List<CIngest> { Recorder(7), Recorder(0) };
            FrmIngestScheduler screen = new FrmIngestScheduler();
            try
            {
                screen.IngestList = recorders;
                Assert.NotNull(screen.EngineController);
                int before = NewIngestsStarted();

                screen.EngineController.RaiseControlButtonClicked(new TleTrackInstance(0, 0), RecControlType.Start, false);
                Assert.Equal(before, NewIngestsStarted());

                screen.EngineController.RaiseControlButtonClicked(new TleTrackInstance(1, 0), RecControlType.Start, false);
                Assert.Equal(before + 1, NewIngestsStarted());
            }
            finally
            {
                screen.Dispose();
            }
        }
    }
}
