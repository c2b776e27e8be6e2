/*
 * Asks the user to confirm locking or unlocking a channel and returns the answer through a shared
 * LockUnlockMessageInfo. The constructor builds the controls, applies colours and localized button
 * captions, then stores the info object. When the form loads, InitControls reads that object and
 * UnlockVTR to choose the buttons, message and title. Each button then writes its code into the
 * same object and closes the form, so the caller reads info.DialogResult afterwards. UnlockVTR is
 * only read at load, so it must be set before the form is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ChannelManager
{
	public class frmLockUnlockConfirm : LorviDor.IpdForm
	{
		#region Members

		private LockUnlockMessageInfo m_LockUnlockMessageInfo;
		/// <summary>
		/// Selects the VTR wording for both the lock and the unlock messages.
		/// </summary>
		private bool m_UnlockVTR;
	
		#endregion

		#region Properties

		public LockUnlockMessageInfo LockUnlockMessageInfo
		{
			get {return m_LockUnlockMessageInfo;}
			set {m_LockUnlockMessageInfo = value;}
		}

		public bool UnlockVTR
		{
			get {return m_UnlockVTR;}
			set {m_UnlockVTR = value;}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// InitializeComponent must run first, because ChangeColors and ChangeLanguage touch
		/// controls it creates. The info object is only stored here and first read at Load.
		/// </summary>
		public frmLockUnlockConfirm(LockUnlockMessageInfo _LockUnlockMessageInfo)
		{
			InitializeComponent();

			ChangeColors();
			ChangeLanguage();

			this.LockUnlockMessageInfo = _LockUnlockMessageInfo;
		}

		#endregion

		#region Windows Form Designer generated code
		private LorviDor.IpdButton btnNoToAll;
		private LorviDor.IpdButton btnNo;
		private LorviDor.IpdButton btnYesToAll;
		private LorviDor.IpdButton btnYes;
		private System.Windows.Forms.Label lblMessage;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Languages and colors

		/// <summary>
		/// Replaces the designer's English captions with resource strings. It is public, so it can
		/// be called again to refresh the captions.
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{
				btnYes.Text			= JallaDex.JallaDex.RsxMgr.GetString("YES");
				btnYesToAll.Text	= JallaDex.JallaDex.RsxMgr.GetString("YESTOALL");
				btnNoToAll.Text		= JallaDex.JallaDex.RsxMgr.GetString("NOTOALL");
				btnNo.Text			= JallaDex.JallaDex.RsxMgr.GetString("NO");
			}
			catch {}
		}

		public void ChangeColors()
		{
			try	{RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);}
			catch{}
		}

		#endregion

		#region Event OnLoad

		/// <summary>
		/// Runs after construction, which is why UnlockVTR can still be set between new and showing
		/// the form.
		/// </summary>
		private void frmLockUnlockConfirm_Load(object sender, System.EventArgs e)
		{
			try	{InitControls();}
			catch{}
		}
	
		#endregion

		#region Control Initialization

		private void InitControls()
		{
			try
			{
				// A count of 0 or 1 hides both "to all" buttons. For example, a count of 3 shows
				// all four buttons.
				if (LockUnlockMessageInfo.ChannelCount > 1) 
				{
					btnYesToAll.Visible = true;
					btnNoToAll.Visible	= true;
				}
				else 
				{
					btnYesToAll.Visible = false;
					btnNoToAll.Visible	= false;
				}

				// DoLock and UnlockVTR together pick one of four message/title pairs. The title is
				// a resource string, a space, then the channel name.
				if (LockUnlockMessageInfo.DoLock)
				{
					if (!UnlockVTR)
					{
						lblMessage.Text = JallaDex.JallaDex.RsxMgr.GetString("CHANNELEXPLORER_CHANLOCKED_ANSWER");
						Text = JallaDex.JallaDex.RsxMgr.GetString("CHANNELEXPLORER_LOCK_CHANNEL") + " " + LockUnlockMessageInfo.ChannelName;
					}
					else
					{
						lblMessage.Text = JallaDex.JallaDex.RsxMgr.GetString("CHANNELEXPLORER_CHANVTRLOCKED_ANSWER");
						Text = JallaDex.JallaDex.RsxMgr.GetString("CHANNELEXPLORER_LOCK_VTRCHANNEL") + " " + LockUnlockMessageInfo.ChannelName;
					}
				}
				else
				{
					if (!UnlockVTR)
					{
						lblMessage.Text = JallaDex.JallaDex.RsxMgr.GetString("CHANNELEXPLORER_CHANUNLOCK_ANSWER");
						Text = JallaDex.JallaDex.RsxMgr.GetString("CHANNELEXPLORER_UNLOCK_CHANNEL") + " " + LockUnlockMessageInfo.ChannelName;
					}
					else
					{
						lblMessage.Text = JallaDex.JallaDex.RsxMgr.GetString("CHANNELEXPLORER_CHANVTRUNLOCK_ANSWER");
						Text = JallaDex.JallaDex.RsxMgr.GetString("CHANNELEXPLORER_UNLOCK_VTRCHANNEL") + " " + LockUnlockMessageInfo.ChannelName;
					}
				}

				// Set Focus on Button 'No'
				this.ActiveControl = btnNo;
			}
			catch{}
		}

		#endregion

		#region Event OnClick on Buttons

		/// <summary>
		/// Writes into the shared info object rather than the form's DialogResult, so the caller
		/// must read LockUnlockMessageInfo.DialogResult after the form closes.
		/// </summary>
		private void btnYes_Click(object sender, System.EventArgs e)
		{
			try
			{
				LockUnlockMessageInfo.DialogResult = LockUnlockMessageInfo.Yes;
				Close();
			}
			catch{}
		}

		private void btnYesToAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				LockUnlockMessageInfo.DialogResult = LockUnlockMessageInfo.YesToAll;
				Close();
			}
			catch{}
		}

		private void btnNo_Click(object sender, System.EventArgs e)
		{
			try
			{
				LockUnlockMessageInfo.DialogResult = LockUnlockMessageInfo.No;
				Close();
			}
			catch{}
		}

		private void btnNoToAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				LockUnlockMessageInfo.DialogResult = LockUnlockMessageInfo.NoToAll;
				Close();
			}
			catch{}
		}
	
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnNoToAll = new LorviDor.IpdButton();
			this.btnNo = new LorviDor.IpdButton();
			this.btnYesToAll = new LorviDor.IpdButton();
			this.btnYes = new LorviDor.IpdButton();
			this.lblMessage = new System.Windows.Forms.Label();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnNoToAll);
			this.pnlControls.Controls.Add(this.btnNo);
			this.pnlControls.Controls.Add(this.btnYesToAll);
			this.pnlControls.Controls.Add(this.btnYes);
			this.pnlControls.Controls.Add(this.lblMessage);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(586, 97);
			// 
			// btnNoToAll
			// 
			this.btnNoToAll.AutoCheck = false;
			this.btnNoToAll.AutoPaintButton = true;
			this.btnNoToAll.BackColor = System.Drawing.Color.Transparent;
			this.btnNoToAll.ButtonColorFrom = System.Drawing.Color.White;
			this.btnNoToAll.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnNoToAll.Checked = false;
			this.btnNoToAll.CheckedState = LorviDor.IpdButton.enumCheckState.NOT_CHECKED;
			this.btnNoToAll.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnNoToAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNoToAll.ForeColorButton = System.Drawing.Color.Black;
			this.btnNoToAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnNoToAll.IndexImageChecked = -1;
			this.btnNoToAll.IndexImageDisable = -1;
			this.btnNoToAll.IndexImageEnable = -1;
			this.btnNoToAll.IndexImageMouseHover = -1;
			this.btnNoToAll.LinkSurroundToAutoCheck = false;
			this.btnNoToAll.Location = new System.Drawing.Point(380, 73);
			this.btnNoToAll.MyImageList = null;
			this.btnNoToAll.Name = "btnNoToAll";
			this.btnNoToAll.RadiusButton = 2F;
			this.btnNoToAll.ResizeSurroundedButton = 4;
			this.btnNoToAll.ShowFocus = true;
			this.btnNoToAll.Size = new System.Drawing.Size(75, 20);
			this.btnNoToAll.SpaceSeparator = false;
			this.btnNoToAll.Surround = false;
			this.btnNoToAll.SurroundAllow = false;
			this.btnNoToAll.SurroundColor = System.Drawing.Color.Empty;
			this.btnNoToAll.SurroundType = LorviDor.IpdButton.enumSurroundType.INSIDE;
			this.btnNoToAll.TabIndex = 9;
			this.btnNoToAll.Text = "No to all";
			this.btnNoToAll.TextAjust = LorviDor.IpdButton.enumTextAjust.DISPLACE;
			this.btnNoToAll.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnNoToAll.TextButton = "No to all";
			this.btnNoToAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
			this.btnNoToAll.Click += new System.EventHandler(this.btnNoToAll_Click);
			// 
			// btnNo
			// 
			this.btnNo.AutoCheck = false;
			this.btnNo.AutoPaintButton = true;
			this.btnNo.BackColor = System.Drawing.Color.Transparent;
			this.btnNo.ButtonColorFrom = System.Drawing.Color.White;
			this.btnNo.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnNo.Checked = false;
			this.btnNo.CheckedState = LorviDor.IpdButton.enumCheckState.NOT_CHECKED;
			this.btnNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnNo.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnNo.ForeColorButton = System.Drawing.Color.Black;
			this.btnNo.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnNo.IndexImageChecked = -1;
			this.btnNo.IndexImageDisable = -1;
			this.btnNo.IndexImageEnable = -1;
			this.btnNo.IndexImageMouseHover = -1;
			this.btnNo.LinkSurroundToAutoCheck = false;
			this.btnNo.Location = new System.Drawing.Point(292, 73);
			this.btnNo.MyImageList = null;
			this.btnNo.Name = "btnNo";
			this.btnNo.RadiusButton = 2F;
			this.btnNo.ResizeSurroundedButton = 4;
			this.btnNo.ShowFocus = true;
			this.btnNo.Size = new System.Drawing.Size(75, 20);
			this.btnNo.SpaceSeparator = false;
			this.btnNo.Surround = false;
			this.btnNo.SurroundAllow = false;
			this.btnNo.SurroundColor = System.Drawing.Color.Empty;
			this.btnNo.SurroundType = LorviDor.IpdButton.enumSurroundType.INSIDE;
			this.btnNo.TabIndex = 8;
			this.btnNo.Text = "No";
			this.btnNo.TextAjust = LorviDor.IpdButton.enumTextAjust.DISPLACE;
			this.btnNo.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnNo.TextButton = "No";
			this.btnNo.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
			this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
			// 
			// btnYesToAll
			// 
			this.btnYesToAll.AutoCheck = false;
			this.btnYesToAll.AutoPaintButton = true;
			this.btnYesToAll.BackColor = System.Drawing.Color.Transparent;
			this.btnYesToAll.ButtonColorFrom = System.Drawing.Color.White;
			this.btnYesToAll.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnYesToAll.Checked = false;
			this.btnYesToAll.CheckedState = LorviDor.IpdButton.enumCheckState.NOT_CHECKED;
			this.btnYesToAll.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnYesToAll.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnYesToAll.ForeColorButton = System.Drawing.Color.Black;
			this.btnYesToAll.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnYesToAll.IndexImageChecked = -1;
			this.btnYesToAll.IndexImageDisable = -1;
			this.btnYesToAll.IndexImageEnable = -1;
			this.btnYesToAll.IndexImageMouseHover = -1;
			this.btnYesToAll.LinkSurroundToAutoCheck = false;
			this.btnYesToAll.Location = new System.Drawing.Point(204, 73);
			this.btnYesToAll.MyImageList = null;
			this.btnYesToAll.Name = "btnYesToAll";
			this.btnYesToAll.RadiusButton = 2F;
			this.btnYesToAll.ResizeSurroundedButton = 4;
			this.btnYesToAll.ShowFocus = true;
			this.btnYesToAll.Size = new System.Drawing.Size(75, 20);
			this.btnYesToAll.SpaceSeparator = false;
			this.btnYesToAll.Surround = false;
			this.btnYesToAll.SurroundAllow = false;
			this.btnYesToAll.SurroundColor = System.Drawing.Color.Empty;
			this.btnYesToAll.SurroundType = LorviDor.IpdButton.enumSurroundType.INSIDE;
			this.btnYesToAll.TabIndex = 7;
			this.btnYesToAll.Text = "Yes to all";
			this.btnYesToAll.TextAjust = LorviDor.IpdButton.enumTextAjust.DISPLACE;
			this.btnYesToAll.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnYesToAll.TextButton = "Yes to all";
			this.btnYesToAll.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
			this.btnYesToAll.Click += new System.EventHandler(this.btnYesToAll_Click);
			// 
			// btnYes
			// 
			this.btnYes.AutoCheck = false;
			this.btnYes.AutoPaintButton = true;
			this.btnYes.BackColor = System.Drawing.Color.Transparent;
			this.btnYes.ButtonColorFrom = System.Drawing.Color.White;
			this.btnYes.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnYes.Checked = false;
			this.btnYes.CheckedState = LorviDor.IpdButton.enumCheckState.NOT_CHECKED;
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnYes.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnYes.ForeColorButton = System.Drawing.Color.Black;
			this.btnYes.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnYes.IndexImageChecked = -1;
			this.btnYes.IndexImageDisable = -1;
			this.btnYes.IndexImageEnable = -1;
			this.btnYes.IndexImageMouseHover = -1;
			this.btnYes.LinkSurroundToAutoCheck = false;
			this.btnYes.Location = new System.Drawing.Point(116, 73);
			this.btnYes.MyImageList = null;
			this.btnYes.Name = "btnYes";
			this.btnYes.RadiusButton = 2F;
			this.btnYes.ResizeSurroundedButton = 4;
			this.btnYes.ShowFocus = true;
			this.btnYes.Size = new System.Drawing.Size(75, 20);
			this.btnYes.SpaceSeparator = false;
			this.btnYes.Surround = false;
			this.btnYes.SurroundAllow = false;
			this.btnYes.SurroundColor = System.Drawing.Color.Empty;
			this.btnYes.SurroundType = LorviDor.IpdButton.enumSurroundType.INSIDE;
			this.btnYes.TabIndex = 6;
			this.btnYes.Text = "Yes";
			this.btnYes.TextAjust = LorviDor.IpdButton.enumTextAjust.DISPLACE;
			this.btnYes.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnYes.TextButton = "Yes";
			this.btnYes.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(12, 9);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(520, 40);
			this.lblMessage.TabIndex = 5;
			this.lblMessage.Text = "label1";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmLockUnlockConfirm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(591, 120);
			this.Minimize = true;
			this.Name = "frmLockUnlockConfirm";
			this.Text = "frmLockUnlockConfirm";
			this.Load += new System.EventHandler(this.frmLockUnlockConfirm_Load);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
