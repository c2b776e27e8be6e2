/*
 * Asks the user whether a playlist element's clip should be restored, and records the answer for
 * the caller. The constructor builds the localized question around the clip name and ID, widens
 * the window for long names, and shows the apply-to-all box only for a multi-selection. It then
 * starts a short thread that gets the Short Restore button focused. The Short Restore, Full
 * Restore and No click handlers each write one action into m_ActionToDo; Cancel has no handler and
 * leaves it unchanged. After the dialog closes, the caller reads ActionToDo, ApplyToAll and the
 * dialog result.
 */
using System;
using System.Text;
using LorviDor;
using System.Windows.Forms;
using CLog = Log.CLog;
using RenlaNix;
using System.Threading;

namespace PlaylistControler
{
    public partial class RestoreClip : IpdForm
    {
        #region partie Privee

        /// <summary>
        /// Log category passed to every AddException call in this form.
        /// </summary>
        private int m_LogType = 38;

        #endregion

        #region propriété Privee

        /// <summary>
        /// Set only by the click handlers. Short and Full Restore both carry the OK dialog result
        /// in the designer, so this field is what tells them apart.
        /// </summary>
        private CIPRemoteConstants.ActionRestoreForElemPlaylist m_ActionToDo;

        #endregion

        #region Propriété Public

        public CIPRemoteConstants.ActionRestoreForElemPlaylist ActionToDo
        {
            get { return m_ActionToDo; }
            set { m_ActionToDo = value; }
        }
        
        /// <summary>
        /// The box is hidden for a single selection and the designer leaves it unchecked, so in
        /// that case this reads false unless the box is checked in code.
        /// </summary>
        public bool ApplyToAll {
          get { return cbApplyAll.Checked; }
        }

        #endregion

        #region Constructeur

        public RestoreClip(string _clipName, string _clipLsmID, bool _multiSelection)
        {
            // Called outside the try, so a designer failure reaches the caller instead of yielding
            // a half-built form that is only logged.
            InitializeComponent();
            try
            {
                ChangeLanguage(_clipName, _clipLsmID);
                ChangeColors();
                TopMost = true;

                cbApplyAll.Visible = _multiSelection;
                
                // Focus is requested from a separate thread through DoBeginInvoke rather than
                // here, because the form is not yet shown while its constructor runs. The thread
                // only posts that one call, which is why it gets a 1024-byte maximum stack size.
                Thread _thread = new Thread(new ThreadStart(thSelectBtn), 1024);
                _thread.Start();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Methode public

        #region ChangeColors()
        /// <summary>
        /// Change les couleurs de l'instance
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region ChangeLanguage()
        /// <summary>
        /// Change le language des controles de l'instance
        /// </summary>
        public void ChangeLanguage(string _clipName, string _clipLsmID)
        {
            try
            {
              // An empty name leaves the placeholder argument empty. A null name passes this test
              // and throws on Length; the catch logs it, and the title and button texts then stay
              // untranslated.
              if (_clipName != "")
              {
                  if (_clipName.Length > 18)
                  {
                      // Names over 18 characters get a trailing line break inside the inserted
                      // text.
                      label1.Text = JallaDex.JallaDex.RsxMgr.GetString(
                          "PLAYLIST_RESTORECLIP_QUESTION", _clipName + " - " + _clipLsmID + "\n");
                      // The form widens by a few pixels only. A 20-character name that compares
                      // below its upper-case form (returning -1) widens it by 20-10 = 10. An
                      // all-caps 20-character name compares equal and widens it by 20+20 = 40.
                      if (_clipName.CompareTo(_clipName.ToUpper()) == -1)
                      {
                          Size = new System.Drawing.Size(Width + (_clipName.Length - 10), Height);
                      }
                      else
                      {
                          Size = new System.Drawing.Size(Width + (_clipName.Length + 20), Height);
                      }
                  }
                  else
                  {
                      label1.Text = JallaDex.JallaDex.RsxMgr.GetString(
                          "PLAYLIST_RESTORECLIP_QUESTION", _clipName + " - " + _clipLsmID);
                  }
              }
              else
              {
                  label1.Text = JallaDex.JallaDex.RsxMgr.GetString(
                          "PLAYLIST_RESTORECLIP_QUESTION", "");
              }
              
              this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MAKE_ONLINE_RESTORE_TITLE");
              this.btnShortRestore.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
              this.btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("CANCEL");
              this.btnFullRestore.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_FULLRESTORE");
              this.btnShortRestore.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SHORTRESTORE");
              this.cbApplyAll.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_APPLY_ALL");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region thSelectBtn()
        private void thSelectBtn()
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(I_SelectBtn));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region I_SelectBtn()
        public void I_SelectBtn()
        {
            try
            {
                btnShortRestore.Focus();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion



        #endregion

        #region Methode Privee

        #region btnShortRestore_Click(object sender, EventArgs e)
        private void btnShortRestore_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_ActionToDo = CIPRemoteConstants.ActionRestoreForElemPlaylist.SHORT_RESTORE;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region btnFullRestore_Click(object sender, EventArgs e)
        private void btnFullRestore_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_ActionToDo = CIPRemoteConstants.ActionRestoreForElemPlaylist.FULL_RESTORE;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region btnNo_Click(object sender, EventArgs e)
        private void btnNo_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_ActionToDo = CIPRemoteConstants.ActionRestoreForElemPlaylist.NONE;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #endregion


    }
}
