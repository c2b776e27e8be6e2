using System.Windows.Forms;

namespace LoggingManager
{
    /// <summary>
    /// Confirmation asked by DoDeleteLogsheetAsset before clips are taken out of a log sheet; the
    /// box tells whether their protection (protected media) is to be removed as well.
    /// </summary>
    public class frmAskForPMRemove : LorviDor.IpdForm
    {
        private CheckBox chkDeleteClip = new CheckBox { AutoSize = true };

        public frmAskForPMRemove()
        {
            Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_CAPTIONMSGBOX");
            ClientSize = new System.Drawing.Size(360, 80);
            chkDeleteClip.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETECLIP_TITLE");
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = JallaDex.JallaDex.RsxMgr.GetString("CANCEL"), DialogResult = DialogResult.Cancel };
            panel.Controls.AddRange(new Control[] { chkDeleteClip, btnOK, btnCancel });
            Controls.Add(panel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>True when the clips are also to be unprotected.</summary>
        public bool DeleteClip
        {
            get { return chkDeleteClip.Checked; }
            set { chkDeleteClip.Checked = value; }
        }
    }
}
