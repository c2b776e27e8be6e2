/*
 * Asks for a timecode track value and a "don't ask again" flag, and returns both to the caller
 * through TcTrack and DontAskAnymore after the dialog closes. On Load the editor is seeded from
 * the PLAYLIST_TIME_CODE_TRACK_SELECTED_VALUE user setting, and a helper thread then queues a
 * focus call on the editor through DoBeginInvoke. Committing a timecode with GotoTC or LeaveTC
 * writes it back into the editor and makes OK the accept button and active control, so Enter
 * confirms it. The result stays Cancel unless btnOK_Click sets OK.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Text;
using RenlaNix;
using CLog = Log.CLog;
// *******     insert using for the desired language start    *******id7
using JallaDex;
// *******     insert using for the desired language end      *******

using Settings;

using System.Windows.Forms;


namespace PlaylistControler.GUI
{
    public partial class frmSetTCTrack : LorviDor.IpdForm
    {
        #region Variables
        // logplaylist
        int m_LogType = (int)Log.CLog.APPLICATIONS.PLAYLIST_GUI;

        // local variable

         byte m_VideoFormat;

        #endregion

        #region Properties

        /// <summary>
        /// Write-only; the format is read once in Load to build the default timecode, so changing
        /// it after Load does not affect the value shown.
        /// </summary>
        public byte VideoFormat
        {
            set { m_VideoFormat = value; }
        }

        public bool DontAskAnymore
        {
            get { return cbDontAsk.Checked; }
        }

        public TimeCode TcTrack
        {
            // Returns the primary timecode of the editor's current value.
            get { return TcEditTrack.Value.PrimaryTc.Value; }
        }

        #endregion

        #region Constructor

        public frmSetTCTrack(byte _VideoFormat)
        {
            InitializeComponent();
            try
            {
                ChangeLanguage();
                ChangeColors();
                m_VideoFormat = _VideoFormat;

                // The result starts as Cancel; btnOK_Click is the only code here that sets it to
                // OK.
                base.DialogResult = DialogResult.Cancel;
                btnOK.Enabled = true;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException( m_LogType, e);
            }
        }
        #endregion

        #region Button
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex);
            }
        }
        #endregion

        #region Events
        private void frmSetTCTrack_Load(object sender, System.EventArgs e)
        {
            try
            {
                TimeCode tempTC = new TimeCode(m_VideoFormat);
                // tempTC is passed by ref, so the stored user setting can replace the timecode
                // built from the video format.
                UserManager.CUserManager.UserManager.GetUserSetting( Settings.CSettingInfo.SettingsID.PLAYLIST_TIME_CODE_TRACK_SELECTED_VALUE, ref tempTC);

                TcEditTrack.SetValue(tempTC);

                TcEditTrack.Enabled = true;

                // The thread's only work is handing I_SelectTcEditTrack to DoBeginInvoke, so Load
                // itself never calls Focus; 1024 is the maximum stack size argument.
                System.Threading.Thread tempThread = new System.Threading.Thread(new System.Threading.ThreadStart(thSelectTcEditTrack), 1024);
                tempThread.Start();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex);
            }
        }

		private void thSelectTcEditTrack()
		{
			try	
			{
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_SelectTcEditTrack));
			
			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

        /// <summary>
        /// Matches the parameterless void signature of I_SelectTcEditTrack for the DoBeginInvoke
        /// call.
        /// </summary>
        private delegate void DelegateVoidVoid();

		public void I_SelectTcEditTrack()
		{
			try	
			{
				TcEditTrack.Focus();
			}
			catch( System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region Methods
		public void ChangeLanguage() 
		{
			try
			{
				this.btnOK.Text			= JallaDex.JallaDex.RsxMgr.GetString("OK");
				this.Text				= JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SETTCTRACK");
                this.cbDontAsk.Text     = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_DO_NOT_ASK");
			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

        #endregion

        #region Colors
        public void ChangeColors()
        {
            // Any exception from color initialization is discarded without logging, unlike the
            // other handlers in this form.
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch { }
        }
        #endregion

        private void TcEditTrack_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            try
            {
                // GotoTC and LeaveTC both ignore a missing event or timecode; otherwise the
                // committed value goes into the editor and Enter is routed to OK via AcceptButton,
                // which closes with DialogResult OK.
                if (e != null && e.TimeCodeGlobalInfo != null)
                {
                    TcEditTrack.SetValue(e.TimeCodeGlobalInfo);
                    this.AcceptButton = btnOK;
                    this.ActiveControl = btnOK;
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        private void TcEditTrack_LeaveTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.LeaveTCEventArgs e)
        {
            try
            {
                if (e != null && e.TimeCodeGlobalInfo != null)
                {
                    TcEditTrack.SetValue(e.TimeCodeGlobalInfo);
                    this.AcceptButton = btnOK;
                    this.ActiveControl = btnOK;
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
    }
}
