/*
 * Dialog that collects a trimmed, non-empty name and exposes it through PageName, setting
 * DialogResult.OK on append or clearing the name and setting Cancel. The constructor builds the
 * controls, then applies colors and localized texts. While the user types, the append button stays
 * enabled only if the trimmed text is non-empty. Focus in the text box turns off the shared matrix
 * shortcuts until focus leaves it.
 */
namespace KeywordOperations
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Log.CLog;
	using RenlaNix;

	public class AppendPage : LorviDor.IpdForm
	{
		/// <summary>
		/// Empty until append accepts a non-empty trimmed name; cancel clears it again.
		/// </summary>
		private string m_PageName;
		
		public void ChangeColors()
		{
			try
			{
				TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch (Exception ex)
			{
				Log.AddException(m_LogType, ex);
			}
		}
		public void ChangeLanguage()
		{
			try
			{
				label1.Text = JallaDex.JallaDex.RsxMgr.GetString("FRMGRID_NAME");
				lRows.Text = JallaDex.JallaDex.RsxMgr.GetString("FRMGRID_GIVENAME");
				buttonappend.Text = JallaDex.JallaDex.RsxMgr.GetString("FRMGRID_APPENDPAGE_APPEND");
				bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				this.Text = JallaDex.JallaDex.RsxMgr.GetString("FRMGRID_APPENDPAGE_CAPTION");
			}
			catch (Exception ex)
			{
				Log.AddException(m_LogType, ex);
			}
		}
		#region Enhanced Constructor
		public AppendPage()
		{
			try
			{
				InitializeComponent();
				ChangeColors();
				ChangeLanguage();
				m_PageName = "";
				// Stays disabled until TextChanged sees a non-whitespace character, so input of
				// only spaces leaves it off.
				buttonappend.Enabled = false;
			}
			catch (Exception ex)
			{
				Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		/// <summary>
		/// Passed to every Log.AddException call here; the field initializer runs before the
		/// constructor body, so it is set even though it is declared after the constructor.
		/// </summary>
		private int m_LogType = 14;
		#region Exposed Properties
		public string PageName
		{
			get
			{
				return m_PageName;
			}
		}
		#endregion

		private void buttonappend_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Trimming turns " A " into "A"; an empty result returns before DialogResult is
				// set.
				m_PageName = textBoxPageName.Text.Trim();
				if ( m_PageName.Length == 0)
					return;
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				Log.AddException(m_LogType, ex);
			}
		}

		private void bCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_PageName = "";
				this.DialogResult = DialogResult.Cancel;
			}
			catch (Exception ex)
			{
				Log.AddException(m_LogType, ex);
			}
		}

		private void textBoxPageName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				// Character 13 is Enter; it only moves focus to the append button, and only when
				// that button can take focus.
				if (e.KeyChar == 13)
				{
					if (buttonappend.CanFocus)
						buttonappend.Focus();
				}
			}
			catch (Exception ex)
			{
				Log.AddException(m_LogType, ex);
			}
		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBoxPageName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lRows;
		private LorviDor.IpdButton buttonappend;
		private LorviDor.IpdButton bCancel;

		private void textBoxPageName_Enter(object sender, System.EventArgs e)
		{
			try
			{
				// Paired with the Leave handler, so shortcuts stay off only while the name box has
				// focus.
				StaticMatrixFunction.matrix.DeactivateShortcut();
			}
			catch (Exception ex)
			{
				Log.AddException(m_LogType, ex);
			}
		}

		private void textBoxPageName_Leave(object sender, System.EventArgs e)
		{
			try
			{
				StaticMatrixFunction.matrix.ActivateShortcut();
			}
			catch (Exception ex)
			{
				Log.AddException(m_LogType, ex);
			}
		}

		private void textBoxPageName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				string strName = textBoxPageName.Text.Trim();
				if (strName.Length > 0)
				{
					buttonappend.Enabled = true;
				}
				else
				{
					buttonappend.Enabled = false;
				}

			}
			catch (Exception ex)
			{
				Log.AddException(m_LogType, ex);
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					// Releases the designer's component container before the base form disposes.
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
			this.textBoxPageName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lRows = new System.Windows.Forms.Label();
			this.buttonappend = new LorviDor.IpdButton();
			this.bCancel = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.bCancel);
			this.pnlControls.Controls.Add(this.buttonappend);
			this.pnlControls.Controls.Add(this.textBoxPageName);
			this.pnlControls.Controls.Add(this.label1);
			this.pnlControls.Controls.Add(this.lRows);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(391, 109);
			// 
			// textBoxPageName
			// 
			this.textBoxPageName.AccessibleRole = System.Windows.Forms.AccessibleRole.Cursor;
			this.textBoxPageName.Location = new System.Drawing.Point(80, 40);
			this.textBoxPageName.MaxLength = 24;
			this.textBoxPageName.Name = "textBoxPageName";
			this.textBoxPageName.Size = new System.Drawing.Size(280, 20);
			this.textBoxPageName.TabIndex = 11;
			this.textBoxPageName.Enter += new System.EventHandler(this.textBoxPageName_Enter);
			this.textBoxPageName.Leave += new System.EventHandler(this.textBoxPageName_Leave);
			this.textBoxPageName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPageName_KeyPress);
			this.textBoxPageName.TextChanged += new System.EventHandler(this.textBoxPageName_TextChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 23);
			this.label1.TabIndex = 16;
			this.label1.Text = "Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lRows
			// 
			this.lRows.Location = new System.Drawing.Point(0, 16);
			this.lRows.Name = "lRows";
			this.lRows.Size = new System.Drawing.Size(392, 23);
			this.lRows.TabIndex = 15;
			this.lRows.Text = "Please give the new page a name";
			this.lRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonappend
			// 
			this.buttonappend.AutoCheck = false;
			this.buttonappend.AutoPaintButton = true;
			this.buttonappend.BackColor = System.Drawing.Color.Transparent;
			this.buttonappend.ButtonColorFrom = System.Drawing.Color.White;
			this.buttonappend.ButtonColorTo = System.Drawing.Color.Gray;
			this.buttonappend.Checked = false;
			this.buttonappend.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_STATE_MOUSE_HOVER;
			this.buttonappend.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonappend.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonappend.ForeColorButton = System.Drawing.Color.Black;
			this.buttonappend.ImageAlign = LorviDor.IpdButton.enumImageAlign.IMAGE_ALIGN_CENTER_CENTER;
			this.buttonappend.IndexImageChecked = -1;
			this.buttonappend.IndexImageDisable = -1;
			this.buttonappend.IndexImageEnable = -1;
			this.buttonappend.IndexImageMouseHover = -1;
			this.buttonappend.LinkSurroundToAutoCheck = false;
			this.buttonappend.Location = new System.Drawing.Point(256, 80);
			this.buttonappend.MyImageList = null;
			this.buttonappend.Name = "buttonappend";
			this.buttonappend.RadiusButton = 2F;
			this.buttonappend.ResizeSurroundedButton = 4;
			this.buttonappend.ShowFocus = true;
			this.buttonappend.Size = new System.Drawing.Size(60, 20);
			this.buttonappend.SpaceSeparator = false;
			this.buttonappend.Surround = false;
			this.buttonappend.SurroundAllow = false;
			this.buttonappend.SurroundColor = System.Drawing.Color.Empty;
			this.buttonappend.SurroundType = LorviDor.IpdButton.enumSurroundType.SURROUND_TYPE_TOP_LEFT;
			this.buttonappend.TabIndex = 17;
			this.buttonappend.Text = "Append";
			this.buttonappend.TextAjust = LorviDor.IpdButton.enumTextAjust.TEXT_DEFAULT;
			this.buttonappend.TextAlign = LorviDor.IpdButton.enumTextAlign.TEXT_ALIGN_CENTER_CENTER;
			this.buttonappend.TextButton = "Append";
			this.buttonappend.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TEXT_NO_IMAGE;
			this.buttonappend.Click += new System.EventHandler(this.buttonappend_Click);
			// 
			// bCancel
			// 
			this.bCancel.AutoCheck = false;
			this.bCancel.AutoPaintButton = true;
			this.bCancel.BackColor = System.Drawing.Color.Transparent;
			this.bCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.bCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.bCancel.Checked = false;
			this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CHECK_STATE_MOUSE_HOVER;
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bCancel.ForeColorButton = System.Drawing.Color.Black;
			this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.IMAGE_ALIGN_CENTER_CENTER;
			this.bCancel.IndexImageChecked = -1;
			this.bCancel.IndexImageDisable = -1;
			this.bCancel.IndexImageEnable = -1;
			this.bCancel.IndexImageMouseHover = -1;
			this.bCancel.LinkSurroundToAutoCheck = false;
			this.bCancel.Location = new System.Drawing.Point(322, 80);
			this.bCancel.MyImageList = null;
			this.bCancel.Name = "bCancel";
			this.bCancel.RadiusButton = 2F;
			this.bCancel.ResizeSurroundedButton = 4;
			this.bCancel.ShowFocus = true;
			this.bCancel.Size = new System.Drawing.Size(60, 20);
			this.bCancel.SpaceSeparator = false;
			this.bCancel.Surround = false;
			this.bCancel.SurroundAllow = false;
			this.bCancel.SurroundColor = System.Drawing.Color.Empty;
			this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.SURROUND_TYPE_TOP_LEFT;
			this.bCancel.TabIndex = 18;
			this.bCancel.Text = "Cancel";
			this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.TEXT_DEFAULT;
			this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.TEXT_ALIGN_CENTER_CENTER;
			this.bCancel.TextButton = "Cancel";
			this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TEXT_NO_IMAGE;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// AppendPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(396, 132);
			this.Name = "AppendPage";
			this.Text = "Append a new page";
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
