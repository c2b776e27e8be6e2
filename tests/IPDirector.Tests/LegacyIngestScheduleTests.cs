using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IngestController;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>Ingest scheduling (071/072, jobs J06 and J25) in the IngestEngine program.</summary>
    public class LegacyIngestScheduleTests
    {
        // J06/J25: the IngestEngine program (its window holding 071's ingest scheduler) logs the administrator in, and
        // the scheduler shows the database's ingest source of that user's rights, the live MPEG encoder's source, as a
        // visible track of its engine (072), headed by the source's XT recorder channel, on which its schedules record.
        [Fact]
        public void IngestEngineProgram_ShowsTheEncoderSourceAsATrack()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IngestEngine", "IngestEngine.exe");
            Assert.Equal("XT1 REC2 visible", (string)ProgramRunner.RunInDomain(exe, ShowTheEncoderSourceTrack));
        }

        private static void ShowTheEncoderSourceTrack()
        {
            ProgramRunner.LogInAsAdministrator();
            object recorder = null;
            ProgramRunner.WaitForDatabase().Scalar(ref recorder, "SELECT ID FROM SourceItem WHERE Name = @1", "XT1 REC2");
            bool visible = false;
            for (int i = 0; i < 600 && !visible; i++)
            {
                Thread.Sleep(100);
                FrmIngestScheduler scheduler = Scheduler();
                visible = scheduler != null && scheduler.EngineController.IsVisibleTrack((int)recorder);
            }
            AppDomain.CurrentDomain.SetData("result", "XT1 REC2 " + (visible ? "visible" : "not shown"));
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
