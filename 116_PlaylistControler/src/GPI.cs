/*
 * Shows a small dialog for choosing GPI number 1 to 4 from a combo box and exposes the choice as a
 * string through SelectedGPI. The constructor loads localized texts and colors before filling the
 * list, and selecting the first entry stores "1" at once. OK and Cancel close the dialog through
 * the DialogResult and AcceptButton/CancelButton settings made in InitializeComponent. Each
 * handler logs exceptions to CLog under the playlist GUI log type instead of letting them escape.
 */
using System;
using System.Text;

using RenlaNix;
using System.Windows.Forms;
// *******     insert using for the desired language start    *******id7
using JallaDex;
// *******     insert using for the desired language end      *******
using CLog = Log.CLog;
using IpdDataObject;
using LorviDor.TimeCodeEdit;

namespace PlaylistControler
{
    public partial class GPI : LorviDor.IpdForm
    {
        #region Variables

        // logplaylist
        int m_LogType = (int)CLog.APPLICATIONS.PLAYLIST_GUI;

        // private vars
        private string m_SelectedGPI;
        /// <summary>
        /// This form never writes Delay_adv or GPIduration; they only carry what a caller stores,
        /// starting as an empty string and null respectively.
        /// </summary>
        private string m_delay_adv = "";
        private string m_GPIduration;

        #endregion

        #region Constructor

        public GPI(byte _LSMVideo) :  base()
        {
            InitializeComponent();
            ChangeLanguage();
            ChangeColors();
            cbGPI.Items.Add("1");
            cbGPI.Items.Add("2");
            cbGPI.Items.Add("3");
            cbGPI.Items.Add("4");
            // Setting index 0 raises SelectedIndexChanged, so SelectedGPI is already "1" and the
            // localized default text from ChangeLanguage is replaced by that item before the
            // dialog shows.
            cbGPI.SelectedIndex = 0;
        }

        #endregion

        #region Public Properties

        public string SelectedGPI
        {
            get { return m_SelectedGPI; }
            set { m_SelectedGPI = value; }
        }

        public string Delay_adv
        {
            get { return m_delay_adv; }
            set { m_delay_adv = value; }
        }

        public string GPIduration
        {
            get { return m_GPIduration; }
            set { m_GPIduration = value; }
        }

        #endregion

        #region Colors
        /// <summary>
        /// Color change
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion Colors

        #region Language

        public void ChangeLanguage()
        {
            // One try block covers all lookups, so a failing lookup leaves that control and every
            // later one with its designer text.
            try {
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SETGPISELECTCAPTION");
                cbGPI.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SETGPISELECTDEFAULT");
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SETGPISELECTMESSAGE");
                btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            }
            catch(System.Exception e){
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion Language

        #region Events

        private void cbGPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, SelectedItem is null and the resulting exception is
                // logged, leaving the previous SelectedGPI unchanged.
                m_SelectedGPI = cbGPI.SelectedItem.ToString();
                btnOK.Focus();
            }
            catch (System.Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion Events
    }
}
