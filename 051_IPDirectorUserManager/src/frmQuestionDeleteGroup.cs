using System;
using System.Windows.Forms;
using LorviDor;

namespace IP_Director_User_Manager
{
	/// <summary>
	/// Confirms the deletion of a group that still has members (Yes or No) and asks whether the
	/// members that belong to no other group are deleted with it.
	/// </summary>
	public class frmQuestionDeleteGroup : IpdForm
	{
		private Label lQuestion;
		private CheckBox cbDeleteUsers;
		private Button bYes;
		private Button bNo;

		public frmQuestionDeleteGroup()
		{
			lQuestion = new Label();
			cbDeleteUsers = new CheckBox();
			bYes = new Button();
			bNo = new Button();
			lQuestion.SetBounds(12, 12, 300, 32);
			lQuestion.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CONFIRM_DELETE_GROUP");
			cbDeleteUsers.SetBounds(12, 48, 300, 20);
			cbDeleteUsers.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_DELETE_GROUP_USERS");
			bYes.SetBounds(156, 80, 75, 24);
			bYes.Text = JallaDex.JallaDex.RsxMgr.GetString("YES");
			bYes.DialogResult = DialogResult.Yes;
			bNo.SetBounds(237, 80, 75, 24);
			bNo.Text = JallaDex.JallaDex.RsxMgr.GetString("NO");
			bNo.DialogResult = DialogResult.No;
			ClientSize = new System.Drawing.Size(328, 136);
			Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_CAPTIONDELETEGROUP");
			pnlControls.Controls.AddRange(new Control[] { lQuestion, cbDeleteUsers, bYes, bNo });
			CancelButton = bNo;
		}

		public bool DeleteUsers
		{
			get { return cbDeleteUsers.Checked; }
		}
	}
}
