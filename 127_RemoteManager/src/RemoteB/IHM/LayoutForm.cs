using System;
using System.Windows.Forms;

namespace RemoteManager.RemoteB.IHM
{
    /// <summary>
    /// Remote B layout window opened by the "View" button of RemoteBConfig: lists the keys of the
    /// panel as RemoteController.RemoteKey numbers them (the key codes the panel sends).
    /// </summary>
    public class LayoutForm : LorviDor.IpdForm
    {
        public LayoutForm()
        {
            Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_TEXT");
            ClientSize = new System.Drawing.Size(260, 400);
            ListView keys = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            keys.Columns.Add("Key", 160);
            keys.Columns.Add("Code", 60);
            foreach (RemoteController.RemoteKey key in Enum.GetValues(typeof(RemoteController.RemoteKey)))
                keys.Items.Add(new ListViewItem(new string[] { key.ToString(), ((byte)key).ToString() }));
            Button btnClose = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(keys);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
        }
    }
}
