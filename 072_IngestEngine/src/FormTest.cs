using System;
using System.Drawing;
using System.Windows.Forms;

namespace IngestEngine
{
    /// <summary>
    /// The IngestEngine program's window: the ingest scheduler screen of IngestController, whose
    /// designer creates the IngestScheduler control and which builds its model and controller,
    /// docked in a form and woken up once shown. As the main window hosting the scheduler, it opens
    /// the database of its App.config first (the controller reads the SDTI time from it) and is
    /// the FormMatrix the scheduler's drawing threads invoke.
    /// </summary>
    public partial class FormTest : LorviDor.IpdForm
    {
        /// <summary>
        /// Category number passed to every Log.CLog.Log.AddException call in this form.
        /// </summary>
        int m_LogType = 17;
        private IngestController.FrmIngestScheduler frmIngestScheduler;
        private IpdConnection.IpdConnection m_IpdConnection;

        public FormTest()
        {
            m_IpdConnection = new IpdConnection.IpdConnection(Application.ProductName, m_LogType);
            RenlaNix.StaticMatrixFunction.FormMatrix = this;
            InitializeComponent();
            RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
        }

        private void InitializeComponent()
        {
            this.frmIngestScheduler = new IngestController.FrmIngestScheduler();
            this.SuspendLayout();
            this.frmIngestScheduler.Dock = DockStyle.Fill;
            this.frmIngestScheduler.Name = "frmIngestScheduler";
            this.pnlControls.Controls.Add(this.frmIngestScheduler);
            // the scheduler's request dialog (1223 x 747) opens only within the window that hosts it (131 ScreenManager,
            // which takes the window's size as the work area once it has placed one): the window fills the screen
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = Screen.PrimaryScreen.WorkingArea;
            this.Name = "FormTest";
            this.Text = "Ingest Scheduler";
            this.Shown += new EventHandler(this.FormTest_Shown);
            this.ResumeLayout(true);
        }

        private void FormTest_Shown(object sender, EventArgs e)
        {
            try
            {
                // the user logs in (143's login dialog) as in the main window: the scheduler's tracks are the sources
                // within the rights of the user's groups; cancelling closes the window
                UserManager.CUserManager.UserManager.Init(true);
                if (!UserManager.CUserManager.UserManager.AuthentifyUser(this))
                {
                    Close();
                    return;
                }
                frmIngestScheduler.Activate();
                frmIngestScheduler.WakeUp();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
