using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IpDirector;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// The production exchange panel that IP Director's menu opens (035's Evnetro): it finds the studio of the
    /// active Evnetro job whose members name this machine (its machine ID's low byte; Job, JobCaract) and lists that studio's production requests
    /// (EvnetroMetaDataProd); its buttons start, end and publish a requested production (its status in the database, an
    /// UPDATE_PROD_STATUS file each, then the request and its playlist's CSV EDL, in the job's exchange folder, IP.OUT, a folder that the test makes). The IP Scheduler
    /// that runs such jobs is absent: the test writes the job's rows, a second request in a train back-up that it runs (which
    /// the cancel button stops) and the clean-edit timelines it makes (which the panel's View Edits menu lists); the
    /// Properties dialog of the request's clip list writes its comment. Needs the
    /// SQL Server stand-in and the AVSP stand-ins (the machine ID comes from the routing service).
    /// </summary>
    public class LegacyProductionExchangeTests
    {
        [Fact]
        public void Evnetro_ListsStartsEndsAndPublishesTheProductionRequestsOfTheStudio()
        {
            ProgramRunner.RunInProgramDomain(ProductionsJob);
        }

        private static void ProductionsJob()
        {
            // the panel keeps its settings beside the program, in the folder it runs in
            Environment.CurrentDirectory = Path.Combine(ProgramRunner.RepoBin, "IPDirector");
            IpdConnection.IpdConnection connection = LegacyLoggingScreenTests.ConnectAsTheProgram("LegacyProductionExchangeTests");
            JallaDex.JallaDex.RessourceManager.Initialize();
            FrmIpDirector main = new FrmIpDirector(connection);
            CIpRemoteDb.CIpRemoteDb db = connection.pIpRemoteDb;
            string production = "Prod " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int studio = new Random().Next(100000, 999999), rows;
            object job = null, playlist = null;
            // the exchange folder (IP.OUT) that the job names
            string exchange = Path.Combine(Path.GetTempPath(), production);
            Directory.CreateDirectory(exchange);
            try
            {
                new Thread(ProgramRunner.LogInAsAdministrator) { IsBackground = true }.Start();
                main.Show();
                Assert.True(main.Visible && UserManager.CUserManager.UserSetting != null, "the administrator logs in");
                Stopwatch watch = Stopwatch.StartNew();
                while (connection.pAVSP.MyMachineID == 0 && watch.ElapsedMilliseconds < 10000)
                    Application.DoEvents();
                db.Insert(out rows, "INSERT INTO Job (TypeID, Status) VALUES (@1, @2)", (short)0, "ACTIVE");
                db.Scalar(ref job, "SELECT MAX(ID) FROM Job");
                db.Insert(out rows, "INSERT INTO JobCaract (JobID, CaractID, Value) VALUES (@1, @2, @3)", job, (short)Evnetro.JobCaract.MEMBERS, string.Format("{0:000};", (byte)connection.pAVSP.MyMachineID));
                db.Insert(out rows, "INSERT INTO JobCaract (JobID, CaractID, Value) VALUES (@1, @2, @3)", job, (short)Evnetro.JobCaract.STUDIOID, studio.ToString());
                db.Insert(out rows, "INSERT INTO JobCaract (JobID, CaractID, Value) VALUES (@1, @2, @3)", job, (short)Evnetro.JobCaract.IPOUT, exchange);
                // the request's take and attachment: a playlist of two items, dropped on it before
                db.Insert(out rows, "INSERT INTO PlaylistItem (Name, LsmSerialNum, Guid) VALUES (@1, 0, NEWID())", production);
                db.Scalar(ref playlist, "SELECT ID FROM PlaylistItem WHERE Name = @1", production);
                db.Insert(out rows, "INSERT INTO PlaylistElem (PlaylistItemID, ElemType, IpdPosition, Comment, ElemGuid, SQLStatus) VALUES (@1, 9, 0, 'opening', NEWID(), 1), (@1, 9, 1, 'closing', NEWID(), 1)", playlist);
                db.Insert(out rows, "INSERT INTO EvnetroMetaDataProd (ID, VarID, StudioID, Status, StartedOn, Acronyme_Emission, Titre_Emission, Numero_Production, TypePrise, IDPrise, TypePJ, IDPJ) VALUES (@1, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @9)",
                    production, studio, Evnetro.Evnetro.Status.New_Prod, DateTime.Now, "NEWS", "Evening news", "123/1", (int)Evnetro.Evnetro.AttachTypes.ClipList, playlist, (int)Evnetro.Evnetro.AttachTypes.PlayList);
                db.Insert(out rows, "INSERT INTO EvnetroMetaDataProd (ID, VarID, StudioID, Status, StartedOn, Acronyme_Emission, Titre_Emission, Numero_Production, TypePrise, IDPrise, TypePJ, IDPJ) VALUES (@1, @1, @2, @3, @4, 'MAG', 'Late show', '', 0, 0, 0, 0)",
                    production + "T", studio, (int)Evnetro.Evnetro.Status.ENRPOSTPROD.EnCours, DateTime.Now);
                db.Insert(out rows, "INSERT INTO CleanEditTimeline (Name, Description, CreationDate, VideoFormat, Duration, Class) VALUES (@1, 'first edit', @2, 1, 250, 'CE'), (@1, 'second edit', @2, 1, 500, 'CE')", production, DateTime.Now);

                main.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>()
                    .Single(i => i.Text == JallaDex.JallaDex.RsxMgr.GetString(JallaDex.IpDirector.Menu.IHMEVNETRO)).PerformClick();
                DataGridView requests = main.MdiChildren.OfType<FormExtended>().Select(f => f.Panel).OfType<Evnetro.Evnetro>().Single()
                    .Controls.Find("dataGridView1", true).OfType<DataGridView>().Single();
                watch.Restart();
                while (requests.Rows.Count == 0 && watch.ElapsedMilliseconds < 10000)
                    Application.DoEvents();
                DataGridViewRow request = requests.Rows.Cast<DataGridViewRow>().Single(row => row.Cells.Cast<DataGridViewCell>().Any(cell => "Evening news".Equals(cell.Value)));

                // start, then end the production: its status in the database and the exchange folder's status files
                requests.CurrentCell = request.Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
                request.Selected = true;
                Control panel = requests.Parent;
                while (!(panel is Evnetro.Evnetro)) panel = panel.Parent;
                ((LorviDor.IpdButton)panel.Controls.Find("btnDébutProd", true).Single()).PerformClick();
                object status = null;
                db.Scalar(ref status, "SELECT Status FROM EvnetroMetaDataProd WHERE ID = @1", production);
                Assert.Equal(Evnetro.Evnetro.Status.Wait_for_Begin_Prod, Convert.ToInt32(status));
                ((LorviDor.IpdButton)panel.Controls.Find("btnFinProd", true).Single()).PerformClick();
                db.Scalar(ref status, "SELECT Status FROM EvnetroMetaDataProd WHERE ID = @1", production);
                Assert.Equal(Evnetro.Evnetro.Status.Wait_for_End_Prod, Convert.ToInt32(status));
                Assert.Equal(2, Directory.GetFiles(exchange, "*UPDATE_PROD_STATUS.XML").Length);

                // publish it: the request and its playlist's EDL (a line an item) go to the exchange folder
                ((LorviDor.IpdButton)panel.Controls.Find("btnEnvoyer", true).Single()).PerformClick();
                db.Scalar(ref status, "SELECT Status FROM EvnetroMetaDataProd WHERE ID = @1", production);
                Assert.Equal(Evnetro.Evnetro.Status.Send_CE, Convert.ToInt32(status));
                Assert.Single(Directory.GetFiles(exchange, "*NEW_PROD.XML"));
                Assert.Equal(2, File.ReadAllLines(Directory.GetFiles(exchange, "*_" + production + ".csv").Single()).Length);

                // cancel the train back-up of the other request: its status and a third status file
                DataGridViewRow train = requests.Rows.Cast<DataGridViewRow>().Single(row => row.Cells.Cast<DataGridViewCell>().Any(cell => "Late show".Equals(cell.Value)));
                requests.ClearSelection();
                requests.CurrentCell = train.Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
                train.Selected = true;
                LorviDor.IpdButton cancel = (LorviDor.IpdButton)panel.Controls.Find("btnAnnuler", true).Single();
                Assert.True(cancel.Enabled, "a running train back-up can be cancelled");
                cancel.PerformClick();
                db.Scalar(ref status, "SELECT Status FROM EvnetroMetaDataProd WHERE ID = @1", production + "T");
                Assert.Equal(Evnetro.Evnetro.Status.Terminated_By_User, Convert.ToInt32(status));
                Assert.Equal(3, Directory.GetFiles(exchange, "*UPDATE_PROD_STATUS.XML").Length);

                // the Properties of the request's clip list, from the menu of its Media cell (column 4) under the cursor:
                // the comment typed in its dialog (frmProperties2) is written to the request
                DataGridViewRow news = requests.Rows.Cast<DataGridViewRow>().Single(row => row.Cells.Cast<DataGridViewCell>().Any(cell => "Evening news".Equals(cell.Value)));
                System.Drawing.Rectangle media = requests.GetCellDisplayRectangle(4, news.Index, false);
                Cursor.Position = requests.PointToScreen(new System.Drawing.Point(media.X + media.Width / 2, media.Y + media.Height / 2));
                new Thread(() =>
                {
                    Evnetro.frmProperties2 properties = ProgramRunner.WaitForForm<Evnetro.frmProperties2>();
                    properties.BeginInvoke(new MethodInvoker(delegate
                    {
                        properties.Controls.Find("txtCommentaires", true).Single().Text = "second take";
                        ((LorviDor.IpdButton)properties.Controls.Find("btnOK", true).Single()).PerformClick();
                    }));
                }) { IsBackground = true }.Start();
                requests.ContextMenuStrip.Show(requests, requests.PointToClient(Cursor.Position));
                // a click of the item raises the menu's ItemClicked (Mono's PerformClick raises only the item's Click)
                typeof(ToolStrip).GetMethod("OnItemClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(requests.ContextMenuStrip, new object[] { new ToolStripItemClickedEventArgs(requests.ContextMenuStrip.Items["Propriétés"]) });
                object comment = null;
                db.Scalar(ref comment, "SELECT Commentaire FROM EvnetroMetaDataProd WHERE ID = @1", production);
                Assert.Equal("second take", comment);

                // the View Edits menu opens the list of the clean-edit timelines (DoOpenCETimelines)
                requests.ContextMenuStrip.Items["ViewEdits"].PerformClick();
                DataGridView edits = main.MdiChildren.OfType<FormExtended>().Select(f => f.Panel).OfType<Evnetro.CETimelines>().Single()
                    .Controls.Find("editListDataGrid", true).OfType<DataGridView>().Single();
                Assert.Equal(new[] { "first edit", "second edit" }, edits.Rows.Cast<DataGridViewRow>().Where(row => production.Equals(row.Cells[1].Value))
                    .Select(row => (string)row.Cells[2].Value).OrderBy(text => text));
            }
            finally
            {
                db.Delete(out rows, "DELETE FROM EvnetroMetaDataProd WHERE ID = @1 OR ID = @2", production, production + "T");
                db.Delete(out rows, "DELETE FROM CleanEditTimeline WHERE Name = @1", production);
                db.Delete(out rows, "DELETE FROM PlaylistElem WHERE PlaylistItemID IN (SELECT ID FROM PlaylistItem WHERE Name = @1)", production);
                db.Delete(out rows, "DELETE FROM PlaylistItem WHERE Name = @1", production);
                if (job != null)
                {
                    db.Delete(out rows, "DELETE FROM JobCaract WHERE JobID = @1", job);
                    db.Delete(out rows, "DELETE FROM Job WHERE ID = @1", job);
                }
                main.Disconnect(true);
                main.Dispose();
                Directory.Delete(exchange, true);
            }
        }
    }
}
