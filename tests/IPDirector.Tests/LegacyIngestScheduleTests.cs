using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IngestController;
using Xunit;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace IPDirector.Tests
{
    /// <summary>Ingest scheduling (071/072, jobs J06 and J25) in the IngestEngine program.</summary>
    public class LegacyIngestScheduleTests
    {
        // J06/J25: the IngestEngine program (its window holding 071's ingest scheduler) logs the administrator in and shows
        // the encoder source of that user's rights as a track, headed by its XT recorder channel; the user selects it and
        // clicks New Schedule, and the request dialog, given a name and the times a block drawn on the track gives, saves a
        // one-shot schedule whose block the scheduler then shows on the track (134's creation notice reaches 054's
        // ingest plugin through the router).
        [Fact]
        public void IngestEngineProgram_NewScheduleShowsItsBlockOnTheTrack()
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
                request.BeginInvoke(new MethodInvoker(delegate
                {
                    // from in a minute to in three, as a block drawn on the track gives them, and a name
                    TimeCode start = new TimeCode(), stop = new TimeCode();
                    start.SetDateTime(DateTime.Now.AddMinutes(1), 0, false);
                    stop.SetDateTime(DateTime.Now.AddMinutes(3), 0, false);
                    request.SetTimeCodeIn(start);
                    request.SetTimeCodeOut(stop);
                    request.SetTimeCodeDuration(TimeCode.GetDuration(stop, start));
                    request.SetTxtClipName(name);
                    ((LorviDor.IpdButton)request.Controls.Find("btnSaveExit", true).Single()).PerformClick();
                }));
                result = "block not shown";
                for (int i = 0; i < 600 && result != "block shown"; i++)
                {
                    Thread.Sleep(100);
                    scheduler.Invoke(new MethodInvoker(delegate
                    {
                        if (scheduler.IngestList[0].BlockList.Any(sub => sub.Any(b => b.IngestBlock.Asset.Value.Name.Value == name)))
                            result = "block shown";
                    }));
                }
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
