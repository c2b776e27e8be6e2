/*
 * Prompts for a name under which an audio swap configuration is saved, prefilled with the previous
 * name when one is given. The caller supplies the title, the prompt and the OK text, and
 * ChangeLanguage only translates Cancel. A name is accepted either by the OK button or by Enter in
 * the text box. Both paths store a non-empty entry in m_configname, set the OK result and close.
 * An empty entry keeps the dialog open, with a message box from OK and an ErrorManager error from
 * Enter. The caller reads Configname after an OK result.
 */
using System;
using System.Text;
using LorviDor;
using System.Windows.Forms;
using Log;
using ErrorManager;
using TORVOLINMessageBox;


namespace PlaylistControler
{
    public partial class SaveConfigAudio : IpdForm
    {
        #region Partie Private

        /// <summary>
        /// Log category passed to every AddException call in this form.
        /// </summary>
        private int m_LogType = 38;

        /// <summary>
        /// Stays null when the constructor gets an empty previous name, and that null is what the
        /// Escape handling tests.
        /// </summary>
        private string m_Oldname;

        #endregion

        #region Propriete Private
        #endregion

        #region Propriété public

        /// <summary>
        /// Keeps "" until a non-empty name is confirmed, so a cancelled dialog leaves it empty
        /// unless the setter was used.
        /// </summary>
        private string m_configname = "";
        /// <summary>
        /// Accesseur en ecriture
        /// </summary>
        public string Configname
        {
            get { return m_configname; }
            set { m_configname = value; }
        }
        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_title"> referenc le titre</param>
        /// <param name="_textelabel">reference le texte du label</param>
        /// <param name="_textbtn">reference le texte des bouton</param>
        /// <param name="_oldname">reference le le nom</param>
        public SaveConfigAudio(string _title, string _textelabel, string _textbtn, string _oldname)
        {
            try
            {
                InitializeComponent();
               
                ChangeColors();
                ChangeLanguage();

                // These caller texts are applied after ChangeLanguage, which touches only the
                // Cancel button, so resources do not overwrite them.
                this.Text = _title;
                label1.Text = _textelabel;
                btnOK.TextButton = _textbtn;
                if (_oldname!="")
                {
                    m_Oldname = _oldname;
                    tbconfigName.Text = _oldname;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex); 
            }
        }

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
        public void ChangeLanguage()
        {
            try
            { 
               this.btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex); 
            }
        }
        #endregion



        #endregion

        #region methode privée
 
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only emptiness is checked. The designer caps the box at 50 characters, and a
                // name made of spaces is accepted as typed.
                if (this.tbconfigName.Text != "")
                {
                  m_configname = this.tbconfigName.Text;
                  this.DialogResult = DialogResult.OK;
                  this.Close();
                }
                else
                {
                  TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                    JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ENTER_CONFIG_NAME"),
                    JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                  // Resetting the result to None keeps the modal dialog open so the user can type
                  // a name; any other value would close it.
                  this.DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex); 
            }
        }

        /// <summary>
        /// Ecouteur de tbconfigName
        /// </summary>
        /// <param name="sender">reference l'objet envoyeur</param>
        /// <param name="e">fournir les informations de l'evenement</param>
        private void tbConfigName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Escape restores the previous name while the box differs from it, and it closes
                // the dialog with Cancel otherwise. With no previous name, Escape closes at
                // once.
                if (e.KeyChar == 27) //Escape
                {
                    if (m_Oldname != null && tbconfigName.Text != m_Oldname)
                    {
                        tbconfigName.Text = m_Oldname;
                    }
                    else
                    {
                      this.DialogResult = DialogResult.Cancel;
                      this.Close();
                    }
                    
                }
                else if (e.KeyChar == '\r') //Entrée
                {
                   // Mirrors btnOK_Click, except that an empty name is reported through
                   // ErrorManager instead of a message box, and DialogResult is left as it is.
                   if (this.tbconfigName.Text != "")
                     {
                      m_configname = this.tbconfigName.Text;
                      this.DialogResult = DialogResult.OK;
                      this.Close();
                     }
                     else
                     {
                       ErrorManager.CErrorManager.ErrorManager.AddError(this, "PLAYLIST_ERROR_CONFIGAUDIONAMEREQUIRED");
                     }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex); 
            }
        }

        #endregion
       
    }
}
