/*
 * Yes/No confirmation dialog for permanently deleting a named audio configuration; the designer
 * binds Yes to DialogResult.OK and No to DialogResult.Cancel, so the caller reads the choice from
 * the dialog result.
 */
using System;
using System.Windows.Forms;
using System.Text;
using TorvoLinSystemColors = RenlaNix.TorvoLinSystemColors;
using CLog = Log.CLog.Log;
using LorviDor;


namespace PlaylistControler
{
    using JallaDex = global::JallaDex.JallaDex;

    public partial class DeleteConfigAudio : IpdForm
    {
        /// <summary>
        /// Category number passed with every exception this form logs.
        /// </summary>
        int m_LogType = 44;
        public DeleteConfigAudio(string _configName)
        {
            InitializeComponent();
            try
            { 
                this.ChangeLanguage();
                this.ChangeColors();
                // Must follow ChangeLanguage, which overwrites label1.Text; appending earlier
                // would lose the name. For a name Studio the label shows the localized question
                // followed by a space and Studio.
                label1.Text += " " +_configName;
            }
            catch (Exception exc)
            {
                CLog.AddException(m_LogType, exc);
            }
        }

        #region methodes
        /// <summary>
        /// Applique les couleurs du systemes aux composants de la fenetre
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception exc)
            {
                CLog.AddException(m_LogType, exc);
            }
        }
        /// <summary>
        /// Applique les changements de langues à la fenetre
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // If one lookup throws, the later assignments are skipped and the catch logs it,
                // leaving designer text on those controls.
                label1.Text = JallaDex.RsxMgr.GetString("PLAYLIST_PERMANDELETECONFANS");
                btnYes.TextButton =  JallaDex.RsxMgr.GetString("YES"); 
                btnNo.TextButton =  JallaDex.RsxMgr.GetString("NO") ; 
                this.Text =  JallaDex.RsxMgr.GetString("PLAYLIST_DELETEAUDIOCONF");
            }
            catch (Exception exc)
            {
                CLog.AddException(m_LogType, exc);
            }
        }

        #endregion

        

    }
}
