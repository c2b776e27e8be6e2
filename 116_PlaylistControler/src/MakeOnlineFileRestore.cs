/*
 * Asks the user how to handle playlist elements that need restoring and records the answer in
 * ActionToDo. The constructor chooses one of two layouts from its flag: a question with Partial
 * Restore, FullRestore, No and Cancel, or an information message with only OK. The Partial, Full
 * and No click handlers each store a different ActionRestoreForElemPlaylist value, and their
 * designer DialogResult closes the dialog, so the caller reads ActionToDo after it returns. Cancel
 * and OK have no handler and leave ActionToDo as it was. A short background thread then focuses
 * the default button.
 */
using System;
using System.Windows.Forms;
using System.Text;
using LorviDor;
using System.Threading;
using RenlaNix;
using static RenlaNix.TorvoLinSystemColors;
using static RenlaNix.CIPRemoteConstants;

namespace PlaylistControler
{
    public partial class MakeOnlineFileRestore : IpdForm
    {
        #region PROP

        #region ACtion
        /// <summary>
        /// Backing field for ActionToDo; set only by the three click handlers below.
        /// </summary>
        private ActionRestoreForElemPlaylist m_ActionToDo;
        public ActionRestoreForElemPlaylist ActionToDo
        {
            get { return m_ActionToDo; }
            set { m_ActionToDo = value; }
        }
        #endregion

        #endregion PROP

        #region VAR
        /// <summary>
        /// Category passed to every AddException call in this form.
        /// </summary>
        int m_LogType = 38;
        #endregion VAR

        #region constructor
        public MakeOnlineFileRestore(bool _FileOnline)
        {
            InitializeComponent();

            // The offline label overlaps the online label, and OK sits at the same spot as Cancel
            // (436, 66), so exactly one of the two layouts must be visible.
            if (!_FileOnline)
            {
                lbOfflineFile.Visible = true;
                btnOK.Visible = true;

                lbOnlineFile.Visible = false;
                btnFullRestore.Visible = false;
                btnNo.Visible = false;
                btnCancel.Visible = false;
                btnShortRestore.Visible = false;
            }
            // Sets text for every control whatever its visibility; only the window title depends
            // on the flag.
            ChangeLanguage( _FileOnline);
            ChangeColors();

            // A separate thread with a 1024-byte maximum stack waits briefly so the form can be
            // shown before focus is requested.
            ThreadStart thSelectBtn_Start = new ThreadStart(thSelectBtn);
            Thread thrSelectBtn = new Thread(thSelectBtn_Start, 1024);
            thrSelectBtn.Start();

        }
        #endregion constructor

        #region Services
        void thSelectBtn()
        {
            try
            {
                Thread.Sleep(100);
                // Focus must be set on the UI thread, so the work is handed to DoBeginInvoke
                // instead of being called here.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(I_SelectBtn));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void I_SelectBtn()
        {
            try
            {
                // Priority is Partial, Full, OK, then No. In the online layout Partial Restore
                // gets focus; in the offline layout only OK is visible, so it gets focus.
                if (btnShortRestore != null && btnShortRestore.Visible && btnShortRestore.Enabled)
                    btnShortRestore.Focus();
                else if (btnFullRestore != null && btnFullRestore.Visible && btnFullRestore.Enabled)
                    btnFullRestore.Focus();
                else if (btnOK != null && btnOK.Visible && btnOK.Enabled)
                    btnOK.Focus();
                else if (btnNo != null && btnNo.Visible && btnNo.Enabled)
                    btnNo.Focus();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Initialize colors
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change for language
        /// </summary>
        public void ChangeLanguage(bool _FileOnline)
        {
            try
            {
                if (_FileOnline)
                    this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MAKE_ONLINE_RESTORE_TITLE");
                else
                    this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MAKE_ONLINE_UNAV_TITLE");

                lbOfflineFile.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MAKE_ONLINE_UNAV_TEXT");
                lbOnlineFile.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MAKE_ONLINE_RESTORE_TEXT");

                btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                btnFullRestore.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FULLRESTORE");
                btnNo.Text = JallaDex.JallaDex.RsxMgr.GetString("NO");
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("CANCEL");
                btnShortRestore.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MAKE_ONLINE_RESTORE_BTNPARTIAL");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Services

        #region Events
        private void btnShortRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's DialogResult is OK, the same as FullRestore's, so this value is the
                // only way the caller can tell the two apart.
                m_ActionToDo = ActionRestoreForElemPlaylist.RESTORSELECTION;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnFullRestore_Click(object sender, EventArgs e)
        {
            try
            {
                m_ActionToDo = ActionRestoreForElemPlaylist.RESTOREFULLPLAYLIST;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            try
            {
                // No closes with DialogResult.No; storing NORESTORE as well lets callers rely on
                // ActionToDo alone.
                m_ActionToDo = ActionRestoreForElemPlaylist.NORESTORE;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Events
    }
}
