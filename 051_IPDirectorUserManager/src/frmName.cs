/*
 * Small modal dialog that asks for a group name, with a title for a new group or an edited one;
 * the trimmed text is returned through UserName.
 */
using System;
using System.Windows.Forms;
using LorviDor;

namespace IP_Director_User_Manager
{
	/// <summary>
	/// Asks for the name of a new group or the new name of a group. OK stays disabled while the
	/// name is blank.
	/// </summary>
	public class frmName : IpdForm
	{
		public enum TypeName { NewGroup, EditGroup }

		private TextBox tbName;
		private Button bok;
		private Button bCancel;

		public frmName(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, TypeName _type)
		{
			tbName = new TextBox();
			bok = new Button();
			bCancel = new Button();
			tbName.SetBounds(12, 12, 260, 20);
			// Trimming means a name of spaces only keeps OK disabled.
			tbName.TextChanged += delegate { bok.Enabled = tbName.Text.Trim().Length > 0; };
			bok.SetBounds(116, 44, 75, 24);
			bok.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
			// Clicking OK closes the modal dialog and returns DialogResult.OK to the caller.
			bok.DialogResult = DialogResult.OK;
			bok.Enabled = false;
			bCancel.SetBounds(197, 44, 75, 24);
			bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("CANCEL");
			bCancel.DialogResult = DialogResult.Cancel;
			ClientSize = new System.Drawing.Size(288, 100);
			Text = JallaDex.JallaDex.RsxMgr.GetString(_type == TypeName.NewGroup ? "IPDUSERMANAGER_NEWGROUP" : "IPDUSERMANAGER_EDITGROUP");
			pnlControls.Controls.AddRange(new Control[] { tbName, bok, bCancel });
			// Enter presses OK only while it is enabled; Escape cancels.
			AcceptButton = bok;
			CancelButton = bCancel;
		}

		public string UserName
		{
			get { return tbName.Text.Trim(); }
			// Setting a non-blank name raises TextChanged, which enables OK.
			set { tbName.Text = value; }
		}
	}
}
