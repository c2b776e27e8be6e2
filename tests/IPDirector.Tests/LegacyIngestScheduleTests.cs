using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IngestController;
using Xunit;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace IPDirector.Tests
{
    /// <summary>
    /// Ingest scheduling (071/072) in the IngestEngine program. The scheduler's tracks and blocks
    /// are 073's CIngest (its source controller, status and capacity lists) and CBlock (a schedule's asset and asset item)
    /// that these tests read, and SourceItemStatus the channels' status they wait for.
    /// </summary>
    public class LegacyIngestScheduleTests
    {
        // The IngestEngine program (its window holding 071's ingest scheduler) logs the administrator in and shows
        // the encoder source of that user's rights as a track, headed by its XT recorder channel; the user selects it and
        // clicks New Schedule, and the request dialog, given a name and the times a block drawn on the track gives, saves a
        // one-shot schedule whose block the scheduler then shows on the track (134's creation notice reaches 054's
        // ingest plugin through the router); saved without a name, the dialog stays and writes nothing. The block's
        // Edit opens the dialog on it (the window fills the screen, within which 131 places it): a stop time typed in
        // its box and Tab give the duration that follows, and its save moves the schedule's stop.
        [Fact]
        public void IngestEngineProgram_NewScheduleShowsItsBlockOnTheTrackAndEditsItsStop()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IngestEngine", "IngestEngine.exe");
            Assert.Equal("block shown", (string)ProgramRunner.RunInDomain(exe, SaveAScheduleAndShowItsBlock));
        }

        private static void SaveAScheduleAndShowItsBlock()
        {
            ProgramRunner.LogInAsAdministrator();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            object recorder = null;
            db.Scalar(ref recorder, "SELECT ID FROM SourceItem WHERE Name = @1", "XT1 REC2");
            FrmIngestScheduler scheduler = null;
            // the track shows with its channels' status
            if (!SpinWait.SpinUntil(() => (scheduler = Scheduler()) != null && scheduler.EngineController.IsVisibleTrack((int)recorder) && scheduler.IngestList[0].StatusList.Count > 0, 60000))
            {
                AppDomain.CurrentDomain.SetData("result", "XT1 REC2 not shown");
                return;
            }
            // and the program's AVSP connection (through which the schedule's creation is notified) is up
            LegacyCommunicationTests.AvspHosts.Start();
            CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)CIpRemoteCom.SocketStaticType.ClientIP);
            SpinWait.SpinUntil(() => avsp.GetStatus(LegacyCommunicationTests.AvspHosts.XtMachineID, (byte)CIpRemoteCom.SocketStaticType.Multicam) == 7, 60000);
            string name = "J25 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string result = "no request dialog";
            try
            {
                // the user selects the track and clicks New Schedule
                scheduler.BeginInvoke(new MethodInvoker(delegate
                {
                    scheduler.EngineController.SetSelectedTracks(scheduler.EngineController.GetTracks().FindAll(t => t.track == 0));
                    scheduler.Controls.Find("IpdMainMenu", true).OfType<ToolStrip>().Single().Items["tsbtnNewSchedule"].PerformClick();
                }));
                FrmNewIngest request = ProgramRunner.WaitForForm<FrmNewIngest>();
                if (request == null)
                    return;
                object before = null;
                db.Scalar(ref before, "SELECT COUNT(*) FROM AssetItem");
                request.BeginInvoke(new MethodInvoker(delegate
                {
                    // from in a minute to in three, as a block drawn on the track gives them, and a name
                    TimeCode start = new TimeCode(), stop = new TimeCode();
                    start.SetDateTime(DateTime.Now.AddMinutes(1), 0, false);
                    stop.SetDateTime(DateTime.Now.AddMinutes(3), 0, false);
                    request.SetTimeCodeIn(start);
                    request.SetTimeCodeOut(stop);
                    request.SetTimeCodeDuration(TimeCode.GetDuration(stop, start));
                    // the harmless mistake first: no name
                    ((LorviDor.IpdButton)request.Controls.Find("btnSaveExit", true).Single()).PerformClick();
                }));
                Thread.Sleep(2000);
                object items = null;
                db.Scalar(ref items, "SELECT COUNT(*) FROM AssetItem");
                if (request.IsDisposed || Convert.ToInt32(items) != Convert.ToInt32(before))
                {
                    result = "saved without a name";
                    return;
                }
                request.BeginInvoke(new MethodInvoker(delegate
                {
                    request.SetTxtClipName(name);
                    ((LorviDor.IpdButton)request.Controls.Find("btnSaveExit", true).Single()).PerformClick();
                }));
                result = "block not shown";
                for (int i = 0; i < 600 && result != "block shown"; i++)
                {
                    Thread.Sleep(100);
                    scheduler.Invoke(new MethodInvoker(delegate
                    {
                        // the block with the texts of its positions (the user's ingest display settings; bottom left: its start)
                        if (scheduler.IngestList[0].BlockList.Any(sub => sub.Any(b => b.IngestBlock.Asset.Value.Name.Value == name && b.DisplayElement.BottomLeft != null
                            && b.DisplayElement.BottomLeft.DataString == b.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value.ToString())))
                            result = "block shown";
                    }));
                }
                if (result != "block shown")
                    return;
                result = EditTheStop(scheduler, name);
            }
            finally
            {
                int removed;
                db.Delete(out removed, "DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE Name = @1)", name);
                db.Delete(out removed, "DELETE FROM AssetItem WHERE Name = @1", name);
                db.Delete(out removed, "DELETE FROM Asset WHERE Name = @1", name);
                AppDomain.CurrentDomain.SetData("result", result);
            }
        }

        // A schedule's Start Ingest Now (134 StartAtTc) moves its start to now and its Stop Ingest its end; its
        // block, copied on its track ten minutes on (as the engine hands 071 a block dropped under the default Copy setting), opens the request
        // dialog on the copy, with the block's recorder checked (071 finds the recorders of the asset item's mode), whose
        // save makes a second schedule of the same name there (a duplicate, which the scheduler allows).
        [Fact]
        public void IngestEngineProgram_StartsStopsAndCopiesASchedule()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IngestEngine", "IngestEngine.exe");
            Assert.Equal("copied", (string)ProgramRunner.RunInDomain(exe, StartStopAndCopy));
        }

        private static void StartStopAndCopy()
        {
            string name = "J25 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string result = "no schedule";
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                FrmIngestScheduler scheduler = NewSchedule(name, out db);
                if (scheduler == null)
                    return;
                Func<List<IngestObject.CBlock>> blocks = delegate
                {
                    List<IngestObject.CBlock> found = null;
                    scheduler.Invoke(new MethodInvoker(delegate { found = scheduler.IngestList[0].BlockList.SelectMany(sub => sub).Where(b => b.IngestBlock.Asset.Value.Name.Value == name).ToList(); }));
                    return found;
                };
                IngestObject.CBlock original = blocks()[0];
                int originalItem = original.IngestBlock.AssetItem.Value.ID.Value;
                Func<int, string, DateTime> stored = delegate (int item, string column)
                {
                    object units = null;
                    db.Scalar(ref units, "SELECT " + column + " FROM AssetItem WHERE ID = @1", item);
                    TimeCode tc = new TimeCode();
                    tc.FromDB(Convert.ToUInt64(units));
                    return tc.ToDateTime();
                };
                result = "not started";
                scheduler.BeginInvoke(new MethodInvoker(delegate { scheduler.m_controller.StartIngestNow(new List<IngestObject.CBlock> { original }, 0); }));
                if (!SpinWait.SpinUntil(() => Math.Abs((stored(originalItem, "AssetItemTodTCIn") - DateTime.Now).TotalMinutes) < 0.5, 30000))
                    return;
                result = "not stopped";
                scheduler.BeginInvoke(new MethodInvoker(delegate { scheduler.m_controller.StopIngestNow(new List<IngestObject.CBlock> { original }, 0); }));
                if (!SpinWait.SpinUntil(() => Math.Abs((stored(originalItem, "AssetItemTodTCOut") - DateTime.Now).TotalMinutes) < 0.5, 30000))
                    return;
                TimeCode copyStart = new TimeCode();
                copyStart.SetDateTime(DateTime.Now.AddMinutes(10), 0, false);
                scheduler.BeginInvoke(new MethodInvoker(delegate
                {
                    IngestEngine.TleTrackInstance track = new IngestEngine.TleTrackInstance(0, 0);
                    scheduler.m_controller.m_engineController_eCopyBlock(scheduler.EngineController, new IngestEngine.MoveBlockEventArgs(original, track, track, copyStart, false,
                        new List<IpdDataObject.SourceCtrlSourceItem> { scheduler.IngestList[0].SourceController.CurrentSourceItems[0] }));
                }));
                result = "no copy dialog";
                FrmNewIngest copy = ProgramRunner.WaitForForm<FrmNewIngest>();
                if (copy == null)
                    return;
                copy.BeginInvoke(new MethodInvoker(delegate { ((LorviDor.IpdButton)copy.Controls.Find("btnSaveExit", true).Single()).PerformClick(); }));
                result = "no copy";
                IngestObject.CBlock copied = null;
                if (!SpinWait.SpinUntil(() => (copied = blocks().FirstOrDefault(b => b.IngestBlock.AssetItem.Value.ID.Value > originalItem)) != null, 60000))
                    return;
                int copiedItem = copied.IngestBlock.AssetItem.Value.ID.Value;
                if (Math.Abs((stored(copiedItem, "AssetItemTodTCIn") - copyStart.ToDateTime()).TotalSeconds) >= 1)
                    return;
                result = "copied";
            }
            finally
            {
                if (db != null)
                {
                    int removed;
                    db.Delete(out removed, "DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE Name = @1)", name);
                    db.Delete(out removed, "DELETE FROM AssetItem WHERE Name = @1", name);
                    db.Delete(out removed, "DELETE FROM Asset WHERE Name = @1", name);
                }
                AppDomain.CurrentDomain.SetData("result", result);
            }
        }

        // A schedule's Delete (the block's context menu) asks, and on Yes 134's DeleteClip deletes it in the database
        // (the logical delete of a live asset item: its status becomes the to-delete one) and its block leaves the track.
        // With a second block selected that the user may not delete (a train, which no one may), it asks nothing.
        [Fact]
        public void IngestEngineProgram_DeletesASchedule()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IngestEngine", "IngestEngine.exe");
            Assert.Equal("deleted", (string)ProgramRunner.RunInDomain(exe, DeleteASchedule));
        }

        private static void DeleteASchedule()
        {
            string name = "J25 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string result = "no schedule";
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                FrmIngestScheduler scheduler = NewSchedule(name, out db, name + "b");
                if (scheduler == null)
                    return;
                int rows;
                db.Update(out rows, "UPDATE AssetItem SET LsmID = 0, Type = @1 WHERE Name = @2", (byte)RenlaNix.CIPRemoteConstants.AssetItemType.ptRecorder, name + "b");
                // the user selects the blocks (a click and a control-click on the track) and clicks Delete
                object view = typeof(IngestEngine.Controller).GetField("m_view", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(scheduler.EngineController);
                System.Collections.IList selected = (System.Collections.IList)view.GetType().GetProperty("SelectedClips", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view, null);
                Dictionary<string, object> clips = new Dictionary<string, object>();
                scheduler.Invoke(new MethodInvoker(delegate
                {
                    for (int i = 0; i < 50 && clips.Count < 2; i++)
                    {
                        scheduler.EngineController.SelectNextBlock();
                        object clip = selected[0];
                        string clipName = ((IngestObject.CBlock)clip.GetType().GetProperty("Block").GetValue(clip, null)).IngestBlock.Asset.Value.Name.Value;
                        if (clipName.StartsWith(name))
                            clips[clipName] = clip;
                    }
                    typeof(Controller).GetField("m_lastSelectedTrack", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(scheduler.m_controller, 0);
                    selected.Clear();
                    selected.Add(clips[name]);
                    selected.Add(clips[name + "b"]);
                }));
                scheduler.BeginInvoke(new MethodInvoker(delegate { scheduler.m_controller.DeleteBlock(); }));
                TORVOLINMessageBox.ZensaRo question = null;
                result = "asked to delete a train";
                if (SpinWait.SpinUntil(() => (question = Application.OpenForms.OfType<TORVOLINMessageBox.ZensaRo>().FirstOrDefault(f => f.IsHandleCreated && f.Visible)) != null, 5000))
                    return;
                // nor does the blocks' context menu offer Delete
                bool offered = true;
                scheduler.Invoke(new MethodInvoker(delegate
                {
                    typeof(Controller).GetMethod("InitBlockMenuItem", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(scheduler.m_controller, new object[] { 0, 0, scheduler.EngineController.GetSelectedBlocks() });
                    offered = ((ToolStripMenuItem)typeof(FrmIngestScheduler).GetField("menuItemDeleteSchedule", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(scheduler)).Enabled;
                }));
                result = "Delete offered for a train";
                if (offered)
                    return;
                scheduler.Invoke(new MethodInvoker(delegate { selected.Remove(clips[name + "b"]); }));
                scheduler.BeginInvoke(new MethodInvoker(delegate { scheduler.m_controller.DeleteBlock(); }));
                result = "not asked";
                if (!SpinWait.SpinUntil(() => (question = Application.OpenForms.OfType<TORVOLINMessageBox.ZensaRo>().FirstOrDefault(f => f.IsHandleCreated && f.Visible)) != null, 30000))
                    return;
                question.BeginInvoke(new MethodInvoker(delegate { ((LorviDor.IpdButton)question.Controls.Find("pYesNobYes", true)[0]).PerformClick(); }));
                result = "not deleted";
                if (!SpinWait.SpinUntil(delegate
                {
                    object status = null;
                    db.Scalar(ref status, "SELECT Status FROM AssetItem WHERE Name = @1", name);
                    return status != null && Convert.ToInt32(status) == (int)RenlaNix.CIPRemoteConstants.SQLStatus.kSQLToDelete;
                }, 30000))
                    return;
                // and its block leaves the track
                result = "block still shown";
                if (SpinWait.SpinUntil(delegate
                {
                    bool shown = true;
                    scheduler.Invoke(new MethodInvoker(delegate { shown = scheduler.IngestList[0].BlockList.Any(sub => sub.Any(b => b.IngestBlock.Asset.Value.Name.Value == name)); }));
                    return !shown;
                }, 30000))
                    result = "deleted";
            }
            finally
            {
                if (db != null)
                {
                    int removed;
                    db.Delete(out removed, "DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE Name LIKE @1)", name + "%");
                    db.Delete(out removed, "DELETE FROM AssetItem WHERE Name LIKE @1", name + "%");
                    db.Delete(out removed, "DELETE FROM Asset WHERE Name LIKE @1", name + "%");
                }
                AppDomain.CurrentDomain.SetData("result", result);
            }
        }

        // Export Ingest List opens 071's export dialog: the file the user names in its save dialog, a period that
        // holds a schedule, and Export write the schedule to an EDL-XML file (the dialog asks 054's ingest plugin for the
        // period's schedules, and its recorder is written from its live media); Import Ingest List reads the file back
        // and schedules the block again on that recorder.
        [Fact]
        public void IngestEngineProgram_ExportsTheIngestListAndImportsIt()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IngestEngine", "IngestEngine.exe");
            Assert.Equal("exported and imported", (string)ProgramRunner.RunInDomain(exe, ExportTheList));
        }

        private static void ExportTheList()
        {
            string name = "J25 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string file = Path.Combine(Path.GetTempPath(), name.Replace(" ", "") + ".xml");
            string result = "no schedule";
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                FrmIngestScheduler scheduler = NewSchedule(name, out db);
                if (scheduler == null)
                    return;
                scheduler.BeginInvoke(new MethodInvoker(delegate { scheduler.m_controller.ExportIngestList(); }));
                result = "no export dialog";
                FrmExport export = ProgramRunner.WaitForForm<FrmExport>();
                if (export == null)
                    return;
                // the user names the file in the save dialog that "..." opens (its first type, EDL-XML)
                export.BeginInvoke(new MethodInvoker(delegate { ((LorviDor.IpdButton)export.Controls.Find("button1", true).Single()).PerformClick(); }));
                result = "no file chosen";
                Xdotool("search", "--sync", "--name", "\"Save Ingest to\"");
                Thread.Sleep(1000);
                Xdotool("type", file);
                Xdotool("key", "Return");
                if (!SpinWait.SpinUntil(delegate
                {
                    string chosen = null;
                    export.Invoke(new MethodInvoker(delegate { chosen = export.Controls.Find("txtFileName", true).Single().Text; }));
                    return chosen == file;
                }, 20000))
                    return;
                export.BeginInvoke(new MethodInvoker(delegate
                {
                    // the period: from now to in an hour
                    DateTime to = DateTime.Now.AddHours(1);
                    ((DateTimePicker)export.Controls.Find("dateTo", true).Single()).Value = to;
                    ((DateTimePicker)export.Controls.Find("timeTo", true).Single()).Value = to;
                    ((LorviDor.IpdButton)export.Controls.Find("btnExport", true).Single()).PerformClick();
                }));
                result = "not exported";
                if (!SpinWait.SpinUntil(() => File.Exists(file) && File.ReadAllText(file).Contains(name), 60000))
                    return;
                // the schedule gone, Import Ingest List (the open dialog names the file) schedules it again on its recorder
                int removed;
                db.Delete(out removed, "DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE Name = @1)", name);
                db.Delete(out removed, "DELETE FROM AssetItem WHERE Name = @1", name);
                scheduler.BeginInvoke(new MethodInvoker(delegate { IngestManager.Manager.ImportIngestList(); }));
                result = "not imported";
                Xdotool("search", "--sync", "--name", "\"Import Ingest\"");
                Thread.Sleep(1000);
                Xdotool("type", file);
                Xdotool("key", "Return");
                if (SpinWait.SpinUntil(delegate
                {
                    object recorder = null;
                    db.Scalar(ref recorder, "SELECT s.Name FROM AssetItem a JOIN MediaItem m ON m.ID = a.MediaItemID JOIN SourceItem s ON s.ID = m.SourceItemID WHERE a.Name = @1", name);
                    return recorder as string == "XT1 REC2";
                }, 60000))
                    result = "exported and imported";
            }
            finally
            {
                if (db != null)
                {
                    int removed;
                    db.Delete(out removed, "DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE Name = @1)", name);
                    db.Delete(out removed, "DELETE FROM AssetItem WHERE Name = @1", name);
                    db.Delete(out removed, "DELETE FROM Asset WHERE Name = @1", name);
                }
                File.Delete(file);
                AppDomain.CurrentDomain.SetData("result", result);
            }
        }

        /// <summary>
        /// The program's user logs in, selects the track once it shows, clicks New Schedule and saves the request dialog
        /// with the name given, from in a minute to in three (and so for each further name, four minutes on each time); the
        /// scheduler once it shows the schedules' blocks, else null.
        /// </summary>
        private static FrmIngestScheduler NewSchedule(string name, out CIpRemoteDb.CIpRemoteDb db, params string[] others)
        {
            ProgramRunner.LogInAsAdministrator();
            db = ProgramRunner.WaitForDatabase();
            FrmIngestScheduler scheduler = null;
            if (!SpinWait.SpinUntil(() => (scheduler = Scheduler()) != null && scheduler.IngestList != null && scheduler.IngestList.Count > 0 && scheduler.IngestList[0].StatusList.Count > 0, 60000))
                return null;
            LegacyCommunicationTests.AvspHosts.Start();
            CAVSP.CAVSP avsp = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, (byte)CIpRemoteCom.SocketStaticType.ClientIP);
            SpinWait.SpinUntil(() => avsp.GetStatus(LegacyCommunicationTests.AvspHosts.XtMachineID, (byte)CIpRemoteCom.SocketStaticType.Multicam) == 7, 60000);
            string[] names = new[] { name }.Concat(others).ToArray();
            for (int i = 0; i < names.Length; i++)
            {
                string each = names[i];
                int minutes = 1 + 4 * i;
                scheduler.BeginInvoke(new MethodInvoker(delegate
                {
                    scheduler.EngineController.SetSelectedTracks(scheduler.EngineController.GetTracks().FindAll(t => t.track == 0));
                    scheduler.Controls.Find("IpdMainMenu", true).OfType<ToolStrip>().Single().Items["tsbtnNewSchedule"].PerformClick();
                }));
                FrmNewIngest request = ProgramRunner.WaitForForm<FrmNewIngest>();
                if (request == null)
                    return null;
                request.BeginInvoke(new MethodInvoker(delegate
                {
                    TimeCode start = new TimeCode(), stop = new TimeCode();
                    start.SetDateTime(DateTime.Now.AddMinutes(minutes), 0, false);
                    stop.SetDateTime(DateTime.Now.AddMinutes(minutes + 2), 0, false);
                    request.SetTimeCodeIn(start);
                    request.SetTimeCodeOut(stop);
                    request.SetTimeCodeDuration(TimeCode.GetDuration(stop, start));
                    request.SetTxtClipName(each);
                    ((LorviDor.IpdButton)request.Controls.Find("btnSaveExit", true).Single()).PerformClick();
                }));
                bool shown = false;
                SpinWait.SpinUntil(delegate
                {
                    scheduler.Invoke(new MethodInvoker(delegate { shown = scheduler.IngestList[0].BlockList.Any(sub => sub.Any(b => b.IngestBlock.Asset.Value.Name.Value == each)); }));
                    return shown;
                }, 60000);
                if (!shown)
                    return null;
            }
            return scheduler;
        }

        // The blocks' Purge (their context menu) opens 071's purge dialog on their asset items, which 054's asset-item
        // view lists (filtered on their IDs); the user selects one row, "purge in" two days, and Save writes that asset
        // item's purge date only, and closes.
        [Fact]
        public void IngestEngineProgram_PurgesTheSelectedAssetItem()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IngestEngine", "IngestEngine.exe");
            Assert.Equal("purged", (string)ProgramRunner.RunInDomain(exe, PurgeOneOfTwo));
        }

        private static void PurgeOneOfTwo()
        {
            string name = "J25 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string result = "no schedules";
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                FrmIngestScheduler scheduler = NewSchedule(name, out db, name + "b");
                if (scheduler == null)
                    return;
                List<IngestObject.CBlock> blocks = null;
                scheduler.Invoke(new MethodInvoker(delegate { blocks = scheduler.IngestList[0].BlockList.SelectMany(sub => sub).Where(b => b.IngestBlock.Asset.Value.Name.Value.StartsWith(name)).ToList(); }));
                scheduler.BeginInvoke(new MethodInvoker(delegate
                {
                    typeof(Controller).GetMethod("PurgeConfiguration", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(scheduler.m_controller, new object[] { blocks });
                }));
                result = "no purge dialog";
                frmPurgeAsset purge = ProgramRunner.WaitForForm<frmPurgeAsset>();
                if (purge == null)
                    return;
                IpdDataGridControl.IpdGridView grid = purge.Controls.Find("ipdGridView1", true).OfType<IpdDataGridControl.IpdGridView>().Single();
                Func<int[]> listed = () =>
                {
                    try { return grid.Modele.PrincipalIndex.ToArray().Where(r => r != null).Select(r => r.ID).ToArray(); }
                    catch (Exception) { return new int[0]; }
                };
                result = "not listed";
                if (!SpinWait.SpinUntil(() => listed().OrderBy(id => id).SequenceEqual(blocks.Select(b => b.IngestBlock.AssetItem.Value.ID.Value).OrderBy(id => id)), 30000))
                    return;
                // the user clicks the first row
                int selected = listed()[0];
                System.Drawing.Point row = System.Drawing.Point.Empty;
                purge.Invoke(new MethodInvoker(delegate { row = grid.IpdGrid.PointToScreen(new System.Drawing.Point(60, grid.IpdGrid.ColumnHeaderHeight + grid.IpdGrid.RowHeight / 2)); }));
                Thread.Sleep(1000);
                Xdotool("mousemove", row.X.ToString(), row.Y.ToString(), "click", "1");
                Thread.Sleep(1000);
                purge.Invoke(new MethodInvoker(delegate
                {
                    ((RadioButton)purge.Controls.Find("rbPurgeAssetIn", true).Single()).Checked = true;
                    ((NumericUpDown)purge.Controls.Find("purgeDays", true).Single()).Value = 2;
                    ((LorviDor.IpdButton)purge.Controls.Find("btnSave", true).Single()).PerformClick();
                }));
                result = "not closed";
                if (!SpinWait.SpinUntil(() => purge.IsDisposed || !purge.Visible, 10000))
                    return;
                object date = null, other = null;
                db.Scalar(ref date, "SELECT PurgeDate FROM AssetItem WHERE ID = @1", selected);
                db.Scalar(ref other, "SELECT PurgeDate FROM AssetItem WHERE Name LIKE @1 AND ID <> @2", name + "%", selected);
                result = "purge dates " + date + " / " + other;
                if (date is DateTime && Math.Abs(((DateTime)date - DateTime.Now.AddDays(2)).TotalMinutes) < 2 && other is DBNull)
                    result = "purged";
            }
            finally
            {
                if (db != null)
                {
                    int removed;
                    db.Delete(out removed, "DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE Name LIKE @1)", name + "%");
                    db.Delete(out removed, "DELETE FROM AssetItem WHERE Name LIKE @1", name + "%");
                    db.Delete(out removed, "DELETE FROM Asset WHERE Name LIKE @1", name + "%");
                }
                AppDomain.CurrentDomain.SetData("result", result);
            }
        }

        // The track shows the remaining capacity that the XT's recorder channel reports (the XT stand-in's disks
        // hold ten hours), read through 134's source controller; 00h00 before the XT reported any.
        [Fact]
        public void IngestEngineProgram_ShowsTheRecorderChannelsCapacity()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IngestEngine", "IngestEngine.exe");
            Assert.Equal("capacity shown", (string)ProgramRunner.RunInDomain(exe, ShowTheCapacity));
        }

        private static void ShowTheCapacity()
        {
            ProgramRunner.LogInAsAdministrator();
            ProgramRunner.WaitForDatabase();
            string shown = "no capacity";
            SpinWait.SpinUntil(delegate
            {
                FrmIngestScheduler scheduler = Scheduler();
                if (scheduler == null || scheduler.IngestList == null || scheduler.IngestList.Count == 0 || scheduler.IngestList[0].CapacityList == null || scheduler.IngestList[0].CapacityList.Count == 0)
                    return false;
                TimeCode capacity = new TimeCode();
                capacity.SetUnits(scheduler.IngestList[0].CapacityList[0].CapacityTC.Value);
                if (capacity.LongHour >= 9)
                    shown = "capacity shown";
                return shown == "capacity shown";
            }, 60000);
            AppDomain.CurrentDomain.SetData("result", shown);
        }

        // Repeat requests as 071's controller makes their clips: a weekly repeat from 23:00 to 01:00 makes, for its one
        // day, a clip that stops at 01:00 the next day, two hours after its start; an interval repeat (every 30 minutes, 10
        // minutes long) saves its group row with its clips' 10 minutes (which the request dialog shows again when the group
        // is edited), not the weekly repeat's duration that the request also holds.
        [Fact]
        public void IngestEngineProgram_RepeatRequestsMakeClipsOverMidnightAndKeepTheGroupsDuration()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IngestEngine", "IngestEngine.exe");
            Assert.Equal("repeats made", (string)ProgramRunner.RunInDomain(exe, MakeRepeatClips));
        }

        private static void MakeRepeatClips()
        {
            string result = "no scheduler";
            CIpRemoteDb.CIpRemoteDb db = null;
            List<IpdDataObject.Clip> weeklyClips = null, intervalClips = null;
            try
            {
                ProgramRunner.LogInAsAdministrator();
                db = ProgramRunner.WaitForDatabase();
                FrmIngestScheduler scheduler = null;
                if (!SpinWait.SpinUntil(() => (scheduler = Scheduler()) != null && scheduler.IngestList != null && scheduler.IngestList.Count > 0, 60000))
                    return;
                DateTime day = DateTime.Today.AddDays(1);
                // the weekly repeat, for one day, from 23:00 to 01:00
                TimeCode start = new TimeCode(), stop = new TimeCode();
                start.SetDateTime(day.AddHours(23), 0, false);
                stop.SetDateTime(day.AddDays(1).AddHours(1), 0, false);
                FrmNewIngest.NewIngestObject weekly = new FrmNewIngest.NewIngestObject();
                weekly.ClipFrequency = FrmNewIngest.NewIngestObject.ClipFrequencyEnum.Repeat;
                weekly.ClipName = "J25 " + Guid.NewGuid().ToString("N").Substring(0, 8);
                weekly.RepeatStartDate = day;
                weekly.RepeatStopDate = day;
                weekly.RepeatStartTime = start;
                weekly.RepeatStopTime = stop;
                weekly.RepeatDuration = TimeCode.GetDuration(stop, start);
                weeklyClips = CreateClips(scheduler, weekly);
                result = "weekly repeat: clips " + (weeklyClips == null ? "none" : weeklyClips.Count.ToString());
                if (weeklyClips == null || weeklyClips.Count != 1)
                    return;
                DateTime tcIn = weeklyClips[0].TCInTOD.Value.ToDateTime(), tcOut = weeklyClips[0].TCOutTOD.Value.ToDateTime();
                result = "weekly repeat: from " + tcIn + " to " + tcOut;
                if (tcIn != day.AddHours(23) || tcOut != day.AddDays(1).AddHours(1))
                    return;
                // the interval repeat, every 30 minutes from 10:00 to 11:00, 10 minutes long
                TimeCode every = new TimeCode(), duration = new TimeCode(), weeklyDuration = new TimeCode();
                every.SetDateTime(0, 30, 0, 0);
                duration.SetDateTime(0, 10, 0, 0);
                weeklyDuration.SetDateTime(0, 5, 0, 0);
                FrmNewIngest.NewIngestObject interval = new FrmNewIngest.NewIngestObject();
                interval.ClipFrequency = FrmNewIngest.NewIngestObject.ClipFrequencyEnum.RepeatEvery;
                interval.ClipName = "J25 " + Guid.NewGuid().ToString("N").Substring(0, 8);
                interval.RepeatEveryStartDateTime = day.AddHours(10);
                interval.RepeatEveryStopDateTime = day.AddHours(11);
                interval.RepeatEveryEvery = every;
                interval.RepeatEveryDuration = duration;
                // the weekly repeat's own duration field holds another value
                interval.RepeatDuration = weeklyDuration;
                intervalClips = CreateClips(scheduler, interval);
                result = "interval repeat: clips " + (intervalClips == null ? "none" : intervalClips.Count.ToString());
                if (intervalClips == null || intervalClips.Count != 2)
                    return;
                object stored = null;
                db.Scalar(ref stored, "SELECT Duration FROM IngestGroup WHERE GroupGuid = @1", intervalClips[0].GroupGuid.Value);
                result = "interval repeat: group duration " + stored;
                if (stored != null && !(stored is DBNull) && Convert.ToInt64(stored) == duration.ToIRQ())
                    result = "repeats made";
            }
            finally
            {
                if (db != null)
                {
                    int removed;
                    foreach (List<IpdDataObject.Clip> clips in new[] { weeklyClips, intervalClips })
                        if (clips != null && clips.Count > 0)
                            db.Delete(out removed, "DELETE FROM IngestGroup WHERE GroupGuid = @1", clips[0].GroupGuid.Value);
                }
                AppDomain.CurrentDomain.SetData("result", result);
            }
        }

        /// <summary>The clips (and the group row) that the scheduler's controller builds for the request, on its thread.</summary>
        private static List<IpdDataObject.Clip> CreateClips(FrmIngestScheduler scheduler, FrmNewIngest.NewIngestObject request)
        {
            List<IpdDataObject.Clip> clips = null;
            scheduler.Invoke(new MethodInvoker(delegate
            {
                clips = (List<IpdDataObject.Clip>)typeof(Controller).GetMethod("CreateClips", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(scheduler.m_controller, new object[] { request });
            }));
            return clips;
        }

        // 072 TleTimeLine.UpdateTrackList: the same two sources handed in the other order give the same two tracks,
        // moved to the new order and numbered by it, not a third (duplicate) track.
        [Fact]
        public void IngestEngineProgram_TracksInAnotherOrderAreMovedNotDuplicated()
        {
            ProgramRunner.RunInProgramDomain(TracksInAnotherOrder);
        }

        private static void TracksInAnotherOrder()
        {
            SourceControler.CSourceControler first = new SourceControler.CSourceControler(null, false, false);
            SourceControler.CSourceControler second = new SourceControler.CSourceControler(null, false, false);
            List<IpdDataObject.SourceCtrlSourceItem> items = new List<IpdDataObject.SourceCtrlSourceItem> { new IpdDataObject.SourceCtrlSourceItem() };
            IngestEngine.TleTimeLine timeLine = new IngestEngine.TleTimeLine();
            timeLine.UpdateTrackList(new List<IngestEngine.TleTrack> { new IngestEngine.TleTrack(0, 1, first, items), new IngestEngine.TleTrack(1, 1, second, items) });
            IngestEngine.TleTrack firstTrack = timeLine.TrackList[0], secondTrack = timeLine.TrackList[1];

            timeLine.UpdateTrackList(new List<IngestEngine.TleTrack> { new IngestEngine.TleTrack(0, 1, second, items), new IngestEngine.TleTrack(1, 1, first, items) });

            Assert.Equal(2, timeLine.TrackList.Count);
            Assert.Same(secondTrack, timeLine.TrackList[0]);
            Assert.Same(firstTrack, timeLine.TrackList[1]);
            Assert.Equal(0, timeLine.TrackList[0].Num);
            Assert.Equal(1, timeLine.TrackList[1].Num);
        }

        // 072 TleTimeLine.MoveClip: a clip moved to another track and sub-track leaves its place and lands on that
        // track's sub-track, its length kept.
        [Fact]
        public void IngestEngineProgram_ClipMovedToAnotherTrackLandsOnItsSubTrack()
        {
            ProgramRunner.RunInProgramDomain(MoveAClipToAnotherTrack);
        }

        private static void MoveAClipToAnotherTrack()
        {
            SourceControler.CSourceControler first = new SourceControler.CSourceControler(null, false, false);
            SourceControler.CSourceControler second = new SourceControler.CSourceControler(null, false, false);
            List<IpdDataObject.SourceCtrlSourceItem> items = new List<IpdDataObject.SourceCtrlSourceItem> { new IpdDataObject.SourceCtrlSourceItem(), new IpdDataObject.SourceCtrlSourceItem() };
            IngestEngine.TleTimeLine timeLine = new IngestEngine.TleTimeLine();
            timeLine.UpdateTrackList(new List<IngestEngine.TleTrack> { new IngestEngine.TleTrack(0, 2, first, items), new IngestEngine.TleTrack(1, 2, second, items) });
            TimeCode tcIn = new TimeCode(), tcOut = new TimeCode(), to = new TimeCode();
            tcIn.SetDateTime(DateTime.Today.AddHours(10), 0, false);
            tcOut.SetDateTime(DateTime.Today.AddHours(11), 0, false);
            to.SetDateTime(DateTime.Today.AddHours(12), 0, false);
            IngestEngine.TleClip clip = new IngestEngine.TleClip(7, "J25", tcIn, tcOut, 0, 0, new IngestObject.CBlock.SDisplayElement(), null);
            timeLine.AddClip(0, 0, clip);

            timeLine.MoveClip(clip, 1, 1, to);

            Assert.Empty(timeLine.TrackList[0].Clips[0]);
            Assert.Same(clip, Assert.Single(timeLine.TrackList[1].Clips[1]));
            Assert.Equal("1/1", clip.Track + "/" + clip.SubTrack);
            Assert.Equal(DateTime.Today.AddHours(13), clip.TCOut.ToDateTime());
        }

        // 072 TleMouseManager: the mouse-up it reports for a click of the left button names the left button.
        [Fact]
        public void MouseManager_MouseUpOfTheLeftButtonReportsIt()
        {
            ProgramRunner.RunInProgramDomain(ClickWithTheLeftButton);
        }

        private static void ClickWithTheLeftButton()
        {
            Form form = new Form();
            form.Show();
            IngestEngine.TleMouseManager mouse = new IngestEngine.TleMouseManager(form);
            try
            {
                MouseButtons? released = null;
                mouse.eMouseUp += delegate (object sender, IngestEngine.MouseMoveEventArgs e) { released = e.buttons; };
                System.Drawing.Point click = form.PointToScreen(new System.Drawing.Point(form.ClientSize.Width / 2, form.ClientSize.Height / 2));
                Application.DoEvents();
                Xdotool("mousemove", click.X.ToString(), click.Y.ToString(), "click", "1");
                SpinWait.SpinUntil(delegate { Application.DoEvents(); return released != null; }, 10000);
                Assert.Equal(MouseButtons.Left, released);
            }
            finally
            {
                mouse.Dispose();
                form.Dispose();
            }
        }

        // 071 FrmNewIngest: Backspace in the request dialog's LSM ID box, the caret after its four characters, blanks the
        // last of them and no more (an ID whose clip number starts blank, so that the box's own Backspace could move it).
        [Fact]
        public void IngestEngineProgram_BackspaceInTheLsmIdBlanksOneCharacter()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IngestEngine", "IngestEngine.exe");
            Assert.Equal("123 / 1", (string)ProgramRunner.RunInDomain(exe, BackspaceInTheLsmId));
        }

        private static void BackspaceInTheLsmId()
        {
            string result = "XT1 REC2 not shown";
            try
            {
                ProgramRunner.LogInAsAdministrator();
                CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
                object recorder = null;
                db.Scalar(ref recorder, "SELECT ID FROM SourceItem WHERE Name = @1", "XT1 REC2");
                FrmIngestScheduler scheduler = null;
                if (!SpinWait.SpinUntil(() => (scheduler = Scheduler()) != null && scheduler.EngineController.IsVisibleTrack((int)recorder), 60000))
                    return;
                result = "no request dialog";
                scheduler.BeginInvoke(new MethodInvoker(delegate
                {
                    scheduler.EngineController.SetSelectedTracks(scheduler.EngineController.GetTracks().FindAll(t => t.track == 0));
                    scheduler.Controls.Find("IpdMainMenu", true).OfType<ToolStrip>().Single().Items["tsbtnNewSchedule"].PerformClick();
                }));
                FrmNewIngest request = ProgramRunner.WaitForForm<FrmNewIngest>();
                if (request == null)
                    return;
                MaskedTextBox box = null;
                System.Drawing.Point click = System.Drawing.Point.Empty;
                request.Invoke(new MethodInvoker(delegate
                {
                    request.Location = new System.Drawing.Point(0, 0);
                    box = (MaskedTextBox)request.Controls.Find("txtLsmID", true).Single();
                    box.Text = "123A/ 1";
                    click = box.PointToScreen(new System.Drawing.Point(box.Width / 2, box.Height / 2));
                }));
                Thread.Sleep(1000);
                Xdotool("mousemove", click.X.ToString(), click.Y.ToString(), "click", "1", "sleep", "0.5", "key", "End", "Left", "Left", "Left", "BackSpace");
                Thread.Sleep(1000);
                request.Invoke(new MethodInvoker(delegate { result = box.Text; request.Close(); }));
            }
            finally
            {
                AppDomain.CurrentDomain.SetData("result", result);
            }
        }

        // 134 StartAtTc (Start Ingest Now's, through StartNow): a schedule whose TC in lies a margin after its in limit
        // starts at the time given: its in limit there, and its TC in the same margin after it.
        [Fact]
        public void SourceControler_StartAtTcKeepsTheMarginAfterTheNewInLimit()
        {
            ProgramRunner.RunInProgramDomain(StartWithAMargin);
        }

        private static void StartWithAMargin()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            string name = "J25 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // tomorrow: the in limit at 12:10, the TC in 500 fields later, the out limit at 12:20; the new start at 12:05
            DateTime day = DateTime.Today.AddDays(1);
            TimeCode limitIn = new TimeCode(), limitOut = new TimeCode(), start = new TimeCode();
            limitIn.SetDateTime(day.AddHours(12).AddMinutes(10), 0, false);
            limitOut.SetDateTime(day.AddHours(12).AddMinutes(20), 0, false);
            start.SetDateTime(day.AddHours(12).AddMinutes(5), 0, false);
            TimeCode tcIn = limitIn + 500;
            int inserted;
            object item = null, storedLimit = null, storedIn = null;
            SourceControler.CSourceControler controler = new SourceControler.CSourceControler(null, false, false);
            try
            {
                db.Insert(out inserted, "INSERT INTO Asset(Name, FillAndKeyType, InterestLevel, PrimaryType, TCIn, TCOut) VALUES (@1, 0, 0, 0, @2, @3)", name, (long)tcIn.ToDB(), (long)limitOut.ToDB());
                db.Insert(out inserted, "INSERT INTO AssetItem(AssetID, Name, Type, Status, AssetItemTodLimitIn, AssetItemTodTCIn, AssetItemTodLimitOut, AssetItemTodTCOut) SELECT ID, @1, 0, 0, @2, @3, @4, @4 FROM Asset WHERE Name = @1",
                    name, (long)limitIn.ToDB(), (long)tcIn.ToDB(), (long)limitOut.ToDB());
                db.Scalar(ref item, "SELECT ID FROM AssetItem WHERE Name = @1", name);

                Assert.True(controler.StartAtTc(Convert.ToInt32(item), start), "started");

                db.Scalar(ref storedLimit, "SELECT AssetItemTodLimitIn FROM AssetItem WHERE ID = @1", item);
                db.Scalar(ref storedIn, "SELECT AssetItemTodTCIn FROM AssetItem WHERE ID = @1", item);
                Assert.Equal((long)start.ToDB(), Convert.ToInt64(storedLimit));
                Assert.Equal((long)(start + 500).ToDB(), Convert.ToInt64(storedIn));
            }
            finally
            {
                int removed;
                db.Delete(out removed, "DELETE FROM AssetItem WHERE Name = @1", name);
                db.Delete(out removed, "DELETE FROM Asset WHERE Name = @1", name);
                controler.Dispose();
            }
        }

        // 134 KillStream: a stream whose asset holds another asset item too, its transfer job cancelled (refused here,
        // as for a job that has ended meanwhile), leaves the asset: it goes on in a copy of the asset (its name with
        // "~"), and the other item stays in the asset.
        [Fact]
        public void SourceControler_KilledStreamLeavesItsAssetOfSeveralItems()
        {
            ProgramRunner.RunInProgramDomain(KillAStream);
        }

        private static void KillAStream()
        {
            LegacyCommunicationTests.AvspHosts.Start();
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            string name = "J25 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int inserted;
            object asset = null, stream = null, moved = null, stays = null;
            SourceControler.CSourceControler controler = new SourceControler.CSourceControler(null, false, false);
            try
            {
                db.Insert(out inserted, "INSERT INTO Asset(Name, FillAndKeyType, InterestLevel, PrimaryType) VALUES (@1, 0, 0, 0)", name);
                db.Scalar(ref asset, "SELECT ID FROM Asset WHERE Name = @1", name);
                db.Insert(out inserted, "INSERT INTO AssetItem(AssetID, Name, Type, Status) VALUES (@1, @2, 0, 0)", asset, name);
                db.Insert(out inserted, "INSERT INTO AssetItem(AssetID, Name, Type, Status) VALUES (@1, @2, 0, 0)", asset, name + "b");
                db.Scalar(ref stream, "SELECT ID FROM AssetItem WHERE Name = @1", name);
                db.Insert(out inserted, "INSERT INTO TargetHistoryJob(ElementID, ElementType, ElementName, Status) VALUES (@1, @2, @3, @4)",
                    stream, (byte)RenlaNix.CIPRemoteConstants.DragDropItemType.StreamItem, name, (byte)RenlaNix.CIPRemoteConstants.TargetJobHistoryStatus.COMPLETED);
                IpdDataObject.AssetItem item = new IpdDataObject.AssetItem();
                item.ID.Value = Convert.ToInt32(stream);
                item.LoadFromDB();

                controler.KillStream(item);

                db.Scalar(ref moved, "SELECT Asset.Name FROM AssetItem JOIN Asset ON Asset.ID = AssetItem.AssetID WHERE AssetItem.ID = @1", stream);
                db.Scalar(ref stays, "SELECT AssetID FROM AssetItem WHERE Name = @1", name + "b");
                Assert.Equal(name + "~", moved);
                Assert.Equal(Convert.ToInt32(asset), Convert.ToInt32(stays));
            }
            finally
            {
                int removed;
                db.Delete(out removed, "DELETE FROM TargetHistoryJob WHERE ElementName = @1", name);
                db.Delete(out removed, "DELETE FROM AssetItemErrors WHERE AssetItemID = @1", stream);
                db.Delete(out removed, "DELETE FROM AssetItem WHERE Name LIKE @1", name + "%");
                db.Delete(out removed, "DELETE FROM Asset WHERE Name LIKE @1", name + "%");
                controler.Dispose();
            }
        }

        // 071 Controller.MoveGroup: a group of schedules moved by an offset, its stop by another, is saved there: each
        // schedule starts and stops that much later, and is as much longer as the offsets differ.
        [Fact]
        public void IngestEngineProgram_MovesAGroupOfSchedulesAndSavesIt()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IngestEngine", "IngestEngine.exe");
            Assert.Equal("moved", (string)ProgramRunner.RunInDomain(exe, MoveAGroup));
        }

        private static void MoveAGroup()
        {
            string name = "J25 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string result = "no schedules";
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                FrmIngestScheduler scheduler = NewSchedule(name, out db, name + "b");
                if (scheduler == null)
                    return;
                // the two schedules as one group, each edited once (134's ModifyClip leaves an edited schedule NotLocked;
                // 071 reads a group's schedules of any status but the new schedule's)
                string group = Guid.NewGuid().ToString();
                int rows;
                db.Update(out rows, "UPDATE AssetItem SET GroupGuid = @1, Status = @2 WHERE Name LIKE @3", group, (byte)RenlaNix.CIPRemoteConstants.SQLStatus.NotLocked, name + "%");
                CIpRemoteDb.CIpRemoteDb reading = db;
                Func<string, long> stored = delegate (string column)
                {
                    object units = null;
                    reading.Scalar(ref units, "SELECT SUM(" + column + ") FROM AssetItem JOIN Asset ON Asset.ID = AssetItem.AssetID WHERE AssetItem.Name LIKE @1", name + "%");
                    return Convert.ToInt64(units);
                };
                long tcIn = stored("AssetItemTodTCIn"), tcOut = stored("AssetItemTodTCOut"), duration = stored("Asset.TCDuration");
                // starts 500 fields later and stops 1000 fields later: the units of a field (as the stored start of the
                // first schedule reads)
                object first = null;
                db.Scalar(ref first, "SELECT MIN(AssetItemTodTCIn) FROM AssetItem WHERE Name = @1", name);
                TimeCode start = new TimeCode();
                start.FromDB(Convert.ToUInt64(first));
                long moved = stored("1") * (long)((start + 500).ToDB() - start.ToDB());
                long stopMoved = stored("1") * (long)((start + 1000).ToDB() - start.ToDB());
                scheduler.Invoke(new MethodInvoker(delegate
                {
                    typeof(Controller).GetMethod("MoveGroup", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(scheduler.m_controller, new object[] { 500L, 1000L, group, scheduler.IngestList[0].SourceController });
                }));
                result = "moved by " + (stored("AssetItemTodTCIn") - tcIn) + " and " + (stored("AssetItemTodTCOut") - tcOut) + ", not " + moved + " and " + stopMoved
                    + "; longer by " + (stored("Asset.TCDuration") - duration);
                if (stored("AssetItemTodTCIn") - tcIn == moved && stored("AssetItemTodTCOut") - tcOut == stopMoved && stored("Asset.TCDuration") - duration == stored("1") * 500)
                    result = "moved";
            }
            finally
            {
                if (db != null)
                {
                    int removed;
                    db.Delete(out removed, "DELETE FROM AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM AssetItem WHERE Name LIKE @1)", name + "%");
                    db.Delete(out removed, "DELETE FROM AssetItem WHERE Name LIKE @1", name + "%");
                    db.Delete(out removed, "DELETE FROM Asset WHERE Name LIKE @1", name + "%");
                }
                AppDomain.CurrentDomain.SetData("result", result);
            }
        }

        // 072 TleMouseManager: a user of its hover and hover-stop events only (no move handler) gets the hover
        // stopped when the pointer moves, and a hover again at the pointer's next rest.
        [Fact]
        public void MouseManager_WithoutAMoveHandler_StopsTheHoverOnAMoveAndHoversAgain()
        {
            ProgramRunner.RunInProgramDomain(HoverWithoutAMoveHandler);
        }

        private static void HoverWithoutAMoveHandler()
        {
            Form form = new Form();
            form.Show();
            IngestEngine.TleMouseManager mouse = new IngestEngine.TleMouseManager(form);
            try
            {
                int hovers = 0, stops = 0;
                mouse.eMouseHover += delegate { hovers++; };
                mouse.eMouseHoverStop += delegate { stops++; };
                // its poll of the pointer (which its thread runs on the main window's thread), at rest longer than
                // the hover delay (1 s), after a move, and at rest again
                System.Reflection.MethodInfo poll = typeof(IngestEngine.TleMouseManager).GetMethod("DoMouseMoveThread", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                Xdotool("mousemove", "100", "100");
                poll.Invoke(mouse, null);
                Thread.Sleep(1500);
                poll.Invoke(mouse, null);
                Xdotool("mousemove", "200", "200");
                poll.Invoke(mouse, null);
                Thread.Sleep(1500);
                poll.Invoke(mouse, null);
                Assert.Equal("2 hovers, 1 stop", hovers + " hovers, " + stops + " stop");
            }
            finally
            {
                mouse.Dispose();
                form.Dispose();
            }
        }

        /// <summary>
        /// The block's Edit (the context menu's, on the block) opens the request dialog on it; the user types a stop
        /// time five minutes later in its box and presses Tab: the duration follows; saved, the schedule stops then.
        /// </summary>
        private static string EditTheStop(FrmIngestScheduler scheduler, string name)
        {
            IngestObject.CBlock block = null;
            scheduler.Invoke(new MethodInvoker(delegate
            {
                block = scheduler.IngestList[0].BlockList.SelectMany(sub => sub).First(b => b.IngestBlock.Asset.Value.Name.Value == name);
            }));
            scheduler.BeginInvoke(new MethodInvoker(delegate { scheduler.m_controller.EditSchedule(block); }));
            FrmNewIngest edit = ProgramRunner.WaitForForm<FrmNewIngest>();
            if (edit == null)
                return "no edit dialog";
            TimeCode start = block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value;
            TimeCode stop = (TimeCode)start.Clone();
            stop.SetDateTime(start.ToDateTime().AddMinutes(5), 0, false);
            LorviDor.TimeCodeEdit.IpdTimeCode stopBox = null, durationBox = null;
            System.Drawing.Point click = System.Drawing.Point.Empty;
            edit.Invoke(new MethodInvoker(delegate
            {
                edit.Location = new System.Drawing.Point(0, 0);
                stopBox = (LorviDor.TimeCodeEdit.IpdTimeCode)edit.Controls.Find("tcOutOneShot", true).Single();
                durationBox = (LorviDor.TimeCodeEdit.IpdTimeCode)edit.Controls.Find("tcDurationOneShot", true).Single();
                Control text = stopBox.Controls.Find("m_TextBox", false).Single();
                click = text.PointToScreen(new System.Drawing.Point(text.Width / 2, text.Height / 2));
            }));
            Thread.Sleep(1000);
            string typed = stop.ToString(true, false, false).Replace(":", "").Substring(0, 6) + "00";
            Xdotool("mousemove", click.X.ToString(), click.Y.ToString(), "click", "1", "sleep", "0.5", "key", "Home", "type", typed);
            Xdotool("key", "Tab");
            Thread.Sleep(1000);
            string duration = null;
            edit.Invoke(new MethodInvoker(delegate { duration = durationBox.Value.PrimaryTc.Value.ToString(true, true, false); }));
            if (duration != "00:05:00:00")
                return "duration " + duration;
            // saved, the schedule's asset item stops at the new time (the owner list holds the users the dialog shows)
            edit.Invoke(new MethodInvoker(delegate { ((LorviDor.IpdButton)edit.Controls.Find("btnSaveExit", true).Single()).PerformClick(); }));
            CIpRemoteDb.CIpRemoteDb db = ProgramRunner.WaitForDatabase();
            DateTime saved = DateTime.MinValue;
            SpinWait.SpinUntil(delegate
            {
                object units = null;
                db.Scalar(ref units, "SELECT AssetItemTodTCOut FROM AssetItem WHERE Name = @1", name);
                TimeCode tc = new TimeCode();
                tc.FromDB(Convert.ToUInt64(units));
                saved = tc.ToDateTime();
                return Math.Abs((saved - stop.ToDateTime()).TotalSeconds) < 1;
            }, 30000);
            if (Math.Abs((saved - stop.ToDateTime()).TotalSeconds) >= 1)
                return "stop saved " + saved;
            return "block shown";
        }

        private static void Xdotool(params string[] args)
        {
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start("xdotool", string.Join(" ", args)))
                p.WaitForExit(20000);
        }

        /// <summary>The ingest scheduler of the program's window, once it shows.</summary>
        private static FrmIngestScheduler Scheduler()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Find("frmIngestScheduler", true)).OfType<FrmIngestScheduler>().FirstOrDefault();
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
    }
}
