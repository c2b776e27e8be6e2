/*
 * Help dialog for the quick text search: the designer lays out sample queries beside description
 * labels, and the constructor fills those labels, the title and the button from localized
 * resources.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace IpdDataGridControl
{
    public partial class QuickTextSearchHelp : LorviDor.IpdForm
    {
        /// <summary>
        /// Log category passed with each exception caught in this form.
        /// </summary>
        private int m_LogType = 3;

        public QuickTextSearchHelp()
        {
            // Any failure, including a failed resource lookup, is logged rather than thrown, so
            // the form is still created.
            try
            {
                // The controls must exist before their Text can be replaced, so this call comes
                // first.
                InitializeComponent();
                // In design mode the resource lookups are skipped, so the designer's placeholder
                // texts stay.
                if (!RenlaNix.CUtilities.IsDesignMode())
                {
                    this.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TITLE");
                    this.lblPrincipalText.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_1");
                    this.lblAndDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_2");
                    this.lblOrDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_3");
                    this.lblQuoteDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_4");
                    this.lblSuffixWildcardDescrption.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_5");
                    this.lblAllWildcardDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_6");
                    this.lblJustDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_QUICKTEXTSEARCH_TEXT_7");
                    this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                }
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK only closes the dialog; an exception while closing is logged, not rethrown.
            try
            {
                this.Close();
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }
    }
}
