/*
 * Dialog that warns that a key is already assigned and lets the user choose Swop (OK), Apply and
 * Clear (Ignore) or Cancel (Cancel). Swop is the accept button and Cancel the cancel button. The
 * message is built from three localized pieces joined into one format string, which is filled with
 * the key and the description. One constructor picks the middle piece from a general-or-not flag;
 * the other fills it with a shortcut's category.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using JallaDex;
using LorviDor;
using CLog = Log.CLog;
using Configuration;
using Shortcut;

namespace IP_Director_User_Manager
{
	public class swopMsgBox : IpdForm
	{
		private System.ComponentModel.IContainer components;
		private IpdButton btnSwop;
		private IpdButton btnApplyAndClear;
		private IpdButton btnCancel;
		private IpdLabel lblMessage;

		private int m_LogType = 32;

		public swopMsgBox(string key, string description, bool generalCategory)
		{	

			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();
				// The result starts as None; clicking a button sets it to that button's
				// DialogResult.
				this.DialogResult = DialogResult.None;

				this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_CAP_ALREADY");
				string msg2;
				// The flag chooses between two localized middle pieces.
				if (generalCategory)
				{
					msg2 = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_MSG_ALREADY2G");
				}
				else
				{
					msg2 = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_MSG_ALREADY2");
				}
				// The joined text acts as a single format string, with key as argument 0 and
				// description as argument 1.
				this.lblMessage.Text = string.Format(	JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_MSG_ALREADY1")+ 
														msg2													+
														JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_MSG_ALREADY3"),
														key,
														description);
				// Localized captions replace the designer's default button texts.
				btnSwop.TextButton			= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_BTN_SWOP");
				btnApplyAndClear.TextButton = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_BTN_APPLY");
				btnCancel.TextButton		= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_BTN_CANCEL");
			}
			catch(Exception e)
			{
				// A failure is only logged; the dialog keeps whatever was set before it, including
				// the designer's placeholder message text.
				CLog.Log.AddException(m_LogType, e);
			}
		}


		public swopMsgBox(string key, string description, CShortcutList.CONST shortcut)
		{	

			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();
				this.DialogResult = DialogResult.None;

				this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_CAP_ALREADY");
				string category = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_MSG_ALREADY2H");
				// The category is formatted first and then becomes part of the second format
				// string, so any braces it contains are read as placeholders there.
				category = string.Format(category,UserShortCut.GetCategory(shortcut));
				this.lblMessage.Text = string.Format(	JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_MSG_ALREADY1")+ 
														category										+
														JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_MSG_ALREADY3"),
														key,
														description);
				btnSwop.TextButton			= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_BTN_SWOP");
				btnApplyAndClear.TextButton = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_BTN_APPLY");
				btnCancel.TextButton		= JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_BTN_CANCEL");
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{		
		    // The designer container is disposed only on an explicit dispose, not from a
		    // finalizer.
		    if( disposing )
		    {
		        if(components != null)
		        {
		            components.Dispose();
		        }
		    }
		    base.Dispose( disposing );
		}





		#region Designer Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(swopMsgBox));
			this.btnSwop = new LorviDor.IpdButton();
			this.btnApplyAndClear = new LorviDor.IpdButton();
			this.btnCancel = new LorviDor.IpdButton();
			this.lblMessage = new LorviDor.IpdLabel();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSwop
			// 
			this.btnSwop.AutoCheck = false;
			this.btnSwop.AutoPaintButton = true;
			this.btnSwop.BackColor = System.Drawing.Color.Transparent;
			this.btnSwop.ButtonColorFrom = System.Drawing.Color.White;
			this.btnSwop.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnSwop.Checked = false;
			this.btnSwop.CheckedState = LorviDor.IpdButton.enumCheckState.Normal;
			this.btnSwop.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSwop.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSwop.ForeColorButton = System.Drawing.Color.Black;
			this.btnSwop.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnSwop.IndexImageChecked = -1;
			this.btnSwop.IndexImageDisable = -1;
			this.btnSwop.IndexImageEnable = -1;
			this.btnSwop.IndexImageMouseHover = -1;
			this.btnSwop.LinkSurroundToAutoCheck = false;
			this.btnSwop.Location = new System.Drawing.Point(27, 149);
			this.btnSwop.MyImageList = null;
			this.btnSwop.Name = "btnSwop";
			this.btnSwop.RadiusButton = 10F;
			this.btnSwop.ResizeSurroundedButton = 4;
			this.btnSwop.ShowFocus = true;
			this.btnSwop.Size = new System.Drawing.Size(75, 20);
			this.btnSwop.SpaceSeparator = false;
			this.btnSwop.Surround = false;
			this.btnSwop.SurroundAllow = false;
			this.btnSwop.SurroundColor = System.Drawing.Color.Empty;
			this.btnSwop.SurroundType = LorviDor.IpdButton.enumSurroundType.Top;
			this.btnSwop.TabIndex = 1;
			this.btnSwop.Text = "Swop";
			this.btnSwop.TextAjust = LorviDor.IpdButton.enumTextAjust.NoAutomatic;
			this.btnSwop.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnSwop.TextButton = "Swop";
			this.btnSwop.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// btnApplyAndClear
			// 
			this.btnApplyAndClear.AutoCheck = false;
			this.btnApplyAndClear.AutoPaintButton = true;
			this.btnApplyAndClear.BackColor = System.Drawing.Color.Transparent;
			this.btnApplyAndClear.ButtonColorFrom = System.Drawing.Color.White;
			this.btnApplyAndClear.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnApplyAndClear.Checked = false;
			this.btnApplyAndClear.CheckedState = LorviDor.IpdButton.enumCheckState.Normal;
			this.btnApplyAndClear.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.btnApplyAndClear.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnApplyAndClear.ForeColorButton = System.Drawing.Color.Black;
			this.btnApplyAndClear.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnApplyAndClear.IndexImageChecked = -1;
			this.btnApplyAndClear.IndexImageDisable = -1;
			this.btnApplyAndClear.IndexImageEnable = -1;
			this.btnApplyAndClear.IndexImageMouseHover = -1;
			this.btnApplyAndClear.LinkSurroundToAutoCheck = false;
			this.btnApplyAndClear.Location = new System.Drawing.Point(108, 149);
			this.btnApplyAndClear.MyImageList = null;
			this.btnApplyAndClear.Name = "btnApplyAndClear";
			this.btnApplyAndClear.RadiusButton = 10F;
			this.btnApplyAndClear.ResizeSurroundedButton = 4;
			this.btnApplyAndClear.ShowFocus = true;
			this.btnApplyAndClear.Size = new System.Drawing.Size(198, 20);
			this.btnApplyAndClear.SpaceSeparator = false;
			this.btnApplyAndClear.Surround = false;
			this.btnApplyAndClear.SurroundAllow = false;
			this.btnApplyAndClear.SurroundColor = System.Drawing.Color.Empty;
			this.btnApplyAndClear.SurroundType = LorviDor.IpdButton.enumSurroundType.Top;
			this.btnApplyAndClear.TabIndex = 2;
			this.btnApplyAndClear.Text = "Apply and Clear the other one";
			this.btnApplyAndClear.TextAjust = LorviDor.IpdButton.enumTextAjust.NoAutomatic;
			this.btnApplyAndClear.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnApplyAndClear.TextButton = "Apply and Clear the other one";
			this.btnApplyAndClear.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Normal;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(312, 149);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RadiusButton = 10F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(75, 20);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Top;
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.NoAutomatic;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// lblMessage
			// 
			this.lblMessage.AutoPaintButton = true;
			this.lblMessage.BackColor = System.Drawing.Color.Transparent;
			this.lblMessage.BackGroundColorFrom = System.Drawing.Color.White;
			this.lblMessage.BackGroundColorTo = System.Drawing.Color.Gray;
			this.lblMessage.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMessage.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleCenter;
			this.lblMessage.IndexImage = -1;
			this.lblMessage.LabelForeColor = System.Drawing.Color.Black;
			this.lblMessage.Location = new System.Drawing.Point(13, 13);
			this.lblMessage.MyImageList = null;
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Radius = 5F;
			this.lblMessage.Size = new System.Drawing.Size(384, 111);
			this.lblMessage.TabIndex = 3;
			this.lblMessage.Text = "Error: this message has not been properly initialized";
			this.lblMessage.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
			this.lblMessage.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.Overlay;
			// 
			// swopMsgBox
			// 
			this.AcceptButton = this.btnSwop;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(409, 205);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "swopMsgBox";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "swopMsgBox";
			this.pnlControls.Controls.Add(this.lblMessage);
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnApplyAndClear);
			this.pnlControls.Controls.Add(this.btnSwop);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(404, 182);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
