using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ErrorManager;
using IpDirector;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// J40, 036's error display as IP Director hosts it: an error the code adds by its number reads its text from the
    /// error catalogue of the database (RessourcesErrorStrings), shows in the main window's status bar and is listed in
    /// the error list window that the main window's menu opens. Needs the SQL Server stand-in (CI starts it).
    /// </summary>
    public class LegacyErrorDisplayTests
    {
        [Fact]
        public void AnErrorShowsInTheStatusBarAndTheErrorList()
        {
            ProgramRunner.RunInProgramDomain(ErrorJob);
        }

        private static void ErrorJob()
        {
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyErrorDisplayTests");
            CIpRemoteDb.CIpRemoteDb db = connection.pIpRemoteDb;
            // a code that goes to the status bar and not to a popup, with a catalogue entry of the test's own
            ErrorCode code = ErrorCode.General.XTNotYetManagedBySynchroDB;
            string key = "LEGACYERRORDISPLAYTESTS_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int rows;
            db.Insert(out rows, "INSERT INTO RessourcesErrorStrings (Key, CodeKey, English, Category, InTaskBar, InPopup, InLogFile, WithOSB, BroadCastError, CanRetry) VALUES (@1, @2, @3, @4, @5, @6, @7, @8, @9, @10)",
                key, code.CodeNumber, "XT %1 is not yet managed", (byte)0, true, false, true, false, false, false);
            FrmIpDirector main = null;
            try
            {
                JallaDex.JallaDex.RessourceManager.Initialize();
                main = new FrmIpDirector(connection);
                IntPtr handle = main.Handle;

                main.AddErrorMessage(code.CodeNumber, "XT1");

                Assert.EndsWith("XT XT1 is not yet managed", main.Controls.OfType<StatusStrip>().Single().Items[1].Text);
                main.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>()
                    .Single(i => i.Text == JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IpDirector.Menu.ERROR_LIST)).PerformClick();
                FormErrorView list = Application.OpenForms.OfType<FormErrorView>().Single();
                DataGridView grid = list.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<DataGridView>()).Single();
                Stopwatch watch = Stopwatch.StartNew();
                while (grid.Rows.Count == 0 && watch.ElapsedMilliseconds < 5000)
                    Application.DoEvents();
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("0x" + code.CodeNumber.ToString("X"), row.Cells[1].Value);
                Assert.Equal("XT XT1 is not yet managed", row.Cells[3].Value);
                list.Close();
            }
            finally
            {
                db.Delete(out rows, "DELETE FROM RessourcesErrorStrings WHERE Key = @1", key);
                if (main != null)
                {
                    main.Disconnect(true);
                    main.Dispose();
                }
            }
        }
    }
}
