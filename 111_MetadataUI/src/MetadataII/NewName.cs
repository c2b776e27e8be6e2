using System;
using System.Threading;
using System.Windows.Forms;
using Log.CLog;
using CLog = Log.CLog;
using LorviDor;

namespace MetadataII
{
///<summary>
///<c>Classe</c>
///
///<para>
///La classe NewName est utilisée afin de récuperer le nom d'un profil Métadata
///</para>
///</summary>
    public partial class NewName : IpdForm
    {
        /// <summary>
        /// Category passed to CLog.Log.AddException for exceptions caught in this form.
        /// </summary>
        private int m_LogType = 101;

        /// <summary>
        /// Gets or sets the choosen name of the profile.
        /// </summary>
        public string ChoosenName
        {
            get { return m_choosenName; }
            set { m_choosenName = value; }
        }

        /// <summary>
        /// Stays empty until OK accepts a name; Cancel leaves it unchanged.
        /// </summary>
        private string m_choosenName = string.Empty;

        #region "Ctors"
        /// <summary>
		/// Class constructor for NewName
		/// </summary>
        public NewName()
        {
            try
            {
                InitializeComponent();
                ChangeColors();
                ChangeLanguage();
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// Change the colors of the screen
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Changes the Language of the screen
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                lbName.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILE_NEWNAME");
                btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_PROFILE_NEWNAME_CAPTION");
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }
        #endregion

        /// <summary>
        /// Entry point of the worker thread started from btnOK_Click. It passes I_SelectProfileName
        /// to DoBeginInvoke rather than calling it, so the textbox is not touched directly from
        /// this thread.
        /// </summary>
        private void thSelectProfileName()
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_SelectProfileName));
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }

        }

        /// <summary>
        /// Gives the focus to the name textbox and clears it.
        /// </summary>
        public void I_SelectProfileName()
        {
            try
            {
                // Focus comes first, then Clear wipes the rejected name so the user types a new
                // one.
                tbName.Focus();
                tbName.Clear();
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Signature used to hand I_SelectProfileName to DoBeginInvoke.
        /// </summary>
        internal delegate void DelegateVoidVoid();

        #region "UI EVENT"
        private void btnOK_Click(Object sender, System.EventArgs e)
        {
            try
            {
                // Check for empty profile name
                if (tbName.Text.Trim() == "")
                {
                    // Whitespace-only names are rejected here even though TextChanged enables OK
                    // for any non-empty text, such as three spaces.
                    ErrorManager.CErrorManager.ErrorManager.AddError(this, "METADATA_ERROR_PROFILEWITHNONAME");

                    // Because the screen with the error message stops the execution of the main loop
                    // We have to open a thread were we will take control of the focus once the user closed
                    // the error message
                    new Thread(thSelectProfileName, 1024).Start();
                }
                else
                {
                    // Check for existing profile name
                    if (MetadataManager.CheckIfProfileNameExists(tbName.Text))
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(this, "METADATA_ERROR_PROFILENAMEEXISTS");

                        // Because the screen with the error message stops the execution of the main loop
                        // We have to open a thread were we will take control of the focus once the user closed
                        // the error message
                        new Thread(thSelectProfileName, 1024).Start();
                    }
                    else
                    {
                        // Stored untrimmed. Leading and trailing spaces are kept, and the
                        // uniqueness check above also used the untrimmed text.
                        this.m_choosenName = tbName.Text;
                        // Setting DialogResult closes the modal form; this is the only path that
                        // returns OK.
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }


        private void btnCancel_Click(Object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }


        private void tbName_TextChanged(Object sender, System.EventArgs e)
        {
            try
            {
                // OK is enabled for any non-empty text; the designer starts it disabled.
                if (tbName.Text != "")
                {
                    btnOK.Enabled = true;
                }
                else
                {
                    btnOK.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        private void tbName_KeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Enter runs the same empty-name and duplicate-name checks as clicking OK.
                if (e.KeyChar == '\r')
                {
                    btnOK.PerformClick();
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }
        #endregion
    }
}
