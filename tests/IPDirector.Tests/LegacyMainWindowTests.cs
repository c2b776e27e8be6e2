using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComponentManager;
using IpdDataObject;
using IpdInterfaces;
using IpDirector;
using RenlaNix;
using Xunit;

namespace IPDirector.Tests
{
    /// <summary>
    /// The legacy main window (build/programs/IPDirector): each DoOpen* shows the real panel in a
    /// child window of FrmIpDirector and registers it with 046's component manager, where the other
    /// parts find it; a module the licence gates stays closed (the XSAdd32 stand-in refuses every key).
    /// No database runs here; the panels log the failed connections and open all the same.
    /// </summary>
    public class LegacyMainWindowTests : IDisposable
    {
        private readonly FrmIpDirector m_Main;

        public LegacyMainWindowTests()
        {
            m_Main = new FrmIpDirector(null);
            IntPtr handle = m_Main.Handle;
        }

        public void Dispose()
        {
            m_Main.Disconnect(true);
            m_Main.Dispose();
        }

        /// <summary>The child window of the main window that holds a panel of type T, and that panel.</summary>
        private T OpenedPanel<T>() where T : Control
        {
            T panel = m_Main.MdiChildren.OfType<FormExtended>().Select(f => f.Panel).OfType<T>().Single();
            Assert.Contains((IChildForm)panel, CComponentManager.componentManager.GetAllIChildFormFromType<T>().Cast<IChildForm>());
            return panel;
        }

        [Fact]
        public void DoOpenVDR_OpensARegisteredControlPanel()
        {
            m_Main.DoOpenVDR(new List<DragDropChannel>());

            ControlPanel.ControlPanel panel = OpenedPanel<ControlPanel.ControlPanel>();
            Assert.Same(panel, m_Main.GetChildrenUserControls().Single());
        }

        [Fact]
        public void OpenRecorderPanel_OpensARegisteredRecorderPanel()
        {
            m_Main.OpenRecorderPanel();

            OpenedPanel<RecorderPanel.RecorderPanel>();
        }

        [Fact]
        public void DoOpenMPlaylist_OpensARegisteredPlaylistPanel()
        {
            m_Main.DoOpenMPlaylist(3);

            OpenedPanel<PlaylistPanel.PlaylistView>();
        }

        // 045 BinTreeView.OpenBin and 116 open the database explorer with a layout: its size places the window.
        [Fact]
        public void DoOpenClientDB_OpensARegisteredExplorerPlacedAsTheLayoutSays()
        {
            LayOutForm layout = new LayOutForm();
            layout.SizeW.Value = 440;
            layout.SizeH.Value = 420;

            m_Main.DoOpenClientDB(layout);

            IpdClientDB.ClientDB explorer = OpenedPanel<IpdClientDB.ClientDB>();
            Assert.Equal(new System.Drawing.Size(440, 420), explorer.FindForm().Size);
        }

        // 035 Evnetro asks the matrix it finds for the CE timelines, then looks them up in the component manager.
        [Fact]
        public void DoOpenCETimelines_OpensRegisteredTimelinesThatEvnetroFinds()
        {
            StaticMatrixFunction.Function.FindIMatrix(new Button()).DoOpenCETimelines();

            OpenedPanel<Evnetro.CETimelines>();
        }

        [Fact]
        public void OpenTransferMonitoring_OpensARegisteredTransferMonitor()
        {
            m_Main.OpenTransferMonitoring();

            OpenedPanel<XFileManager.frmTransferMonitoring>();
        }

        // The program as its README line starts it: the window asks for a login when it loads (143's login dialog,
        // over the main window), before it can be used; a user who cancels the login is left with no window.
        [Fact]
        public void MainWindowProgram_AsksForALoginBeforeItsWindowIsUsed()
        {
            string exe = Path.Combine(ProgramRunner.RepoBin, "IPDirector", "IPDirector.exe");
            Assert.Equal("login over the main window, closed", (string)ProgramRunner.RunInDomain(exe, CancelTheLogin));
        }

        private static void CancelTheLogin()
        {
            UserManager.frmLogin login = ProgramRunner.WaitForForm<UserManager.frmLogin>();
            string result = login.Owner is FrmIpDirector ? "login over the main window" : "login alone";
            login.BeginInvoke(new MethodInvoker(delegate { ((Button)login.CancelButton).PerformClick(); }));
            for (int i = 0; i < 100 && Application.OpenForms.OfType<FrmIpDirector>().Any(f => f.Visible); i++) Thread.Sleep(100);
            AppDomain.CurrentDomain.SetData("result", result + (Application.OpenForms.OfType<FrmIpDirector>().Any(f => f.Visible) ? ", open" : ", closed"));
        }

        [Fact]
        public void DoOpenIngest_StaysClosedWithoutAValidLicence()
        {
            m_Main.DoOpenIngest(new List<DragDropChannel>());

            Assert.False(m_Main.IsOptionValid(LicenceMgr.CLicenceMgr.INGEST_SCHEDULER));
            Assert.Empty(m_Main.MdiChildren);
            Assert.Empty(CComponentManager.componentManager.GetAllIChildFormFromType<IngestController.FrmIngestScheduler>());
        }
    }
}
