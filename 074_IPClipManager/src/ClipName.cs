/*
 * Dialog for entering or editing a clip name, returned through the IPClipName property. The
 * constructor builds the controls, then caps the name length, loads the localized texts and
 * applies the colour scheme, in that order. OK and Cancel close the dialog with matching
 * DialogResult values, and Enter and Escape trigger them. Exceptions are logged instead of thrown,
 * so the dialog still opens if a step fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using LorviDor.IpdTextBox;
using RenlaNix;
using static RenlaNix.TorvoLinSystemColors;
using JallaDex;
using Log.CLog;

namespace IPClipManager
{
	/// <summary>
	/// Dialog used to edit the name of a clip.
	/// </summary>
	public class ClipName : LorviDor.IpdForm
	{
		#region Membres d'instance
		private System.ComponentModel.IContainer components;
		private LorviDor.IpdButton btnCancel;
		private LorviDor.IpdButton btnOk;
		private System.Windows.Forms.Label lClipName;
		private LorviDor.IpdTextBox.IpdTextBox txtClipName;
		/// <summary>
		/// Log category passed with every exception this class records.
		/// </summary>
		private int m_LogType = 58;
		#endregion // Membres d'instance

		#region Construction
		public ClipName()
		{
			// If one step throws, the later steps are skipped, but the form is still created.
			try
			{
				InitializeComponent();	
				// This must run after InitializeComponent, which sets MaxLength to 64; this line
				// replaces that value.
				txtClipName.MaxLength = CIPRemoteConstants.ClipNameLongSize;
				ChangeLanguage();
				ChangeColors();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException( m_LogType, ex );
			}
		}
		#endregion // construction
		
		#region Affichage

		#region IPClipName
		/// <summary>
		/// Returns the raw text box contents, with no trimming or checks.
		/// </summary>
		public string IPClipName
		{
			get
			{
				return this.txtClipName.Text;
			}
			set 
			{
				this.txtClipName.Text = value;
			}
		}
		#endregion // IPClipName
		public void ChangeLanguage()
		{
			try
			{
				this.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPNAME_CAPTION");
				btnOk.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
				btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");	
				// If any lookup throws, the remaining controls keep their designer text.
				lClipName.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTROLPANEL_CLIPNAME_NAME")+":";
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException( m_LogType, ex );
			}
		}
		#endregion // Affichage

		#region Couleurs
		public void ChangeColors()
		{
			try
			{
				TorvoLinSystemColor.InitializeColor( this );
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException( m_LogType, ex );
			}
		}
		#endregion // Couleurs

		#region Evennements
		/// <summary>
		/// Wired to the Enter event, so focusing the box selects the existing name and typing
		/// replaces it.
		/// </summary>
		private void txtClipName_TabStopChanged(object sender, System.EventArgs e)
		{
			try
			{
				txtClipName.SelectAll();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException( m_LogType, ex );
			}
		}
		#endregion // Evennements

		#region Nettoyage des ressources
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The child components are released only on explicit disposal.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion // nettoyage des ressources
		#region Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new LorviDor.IpdButton();
			this.btnOk = new LorviDor.IpdButton();
			this.lClipName = new System.Windows.Forms.Label();
			this.txtClipName = new LorviDor.IpdTextBox.IpdTextBox();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.txtClipName);
			this.pnlControls.Controls.Add(this.lClipName);
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnOk);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(287, 91);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Circular;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.Middle_Center;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(218, 64);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NextControlToFocus = null;
			this.btnCancel.PreviousControlToFocus = null;
			this.btnCancel.RadiusButton = 2F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = false;
			this.btnCancel.Size = new System.Drawing.Size(60, 20);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Externe;
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Big;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.Middle_Center;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
			// 
			// btnOk
			// 
			this.btnOk.AutoCheck = false;
			this.btnOk.AutoPaintButton = true;
			this.btnOk.BackColor = System.Drawing.Color.Transparent;
			this.btnOk.ButtonColorFrom = System.Drawing.Color.White;
			this.btnOk.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnOk.Checked = false;
			this.btnOk.CheckedState = LorviDor.IpdButton.enumCheckState.Circular;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
			this.btnOk.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnOk.EnabledColorTo = System.Drawing.Color.White;
			this.btnOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOk.ForeColorButton = System.Drawing.Color.Black;
			this.btnOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.Middle_Center;
			this.btnOk.IndexImageChecked = -1;
			this.btnOk.IndexImageDisable = -1;
			this.btnOk.IndexImageEnable = -1;
			this.btnOk.IndexImageMouseHover = -1;
			this.btnOk.LinkSurroundToAutoCheck = false;
			this.btnOk.Location = new System.Drawing.Point(152, 64);
			this.btnOk.MyImageList = null;
			this.btnOk.Name = "btnOk";
			this.btnOk.NextControlToFocus = null;
			this.btnOk.PreviousControlToFocus = null;
			this.btnOk.RadiusButton = 2F;
			this.btnOk.ResizeSurroundedButton = 4;
			this.btnOk.ShowFocus = false;
			this.btnOk.Size = new System.Drawing.Size(60, 20);
			this.btnOk.SpaceSeparator = false;
			this.btnOk.Surround = false;
			this.btnOk.SurroundAllow = false;
			this.btnOk.SurroundColor = System.Drawing.Color.Empty;
			this.btnOk.SurroundType = LorviDor.IpdButton.enumSurroundType.Externe;
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.TextAjust = LorviDor.IpdButton.enumTextAjust.Big;
			this.btnOk.TextAlign = LorviDor.IpdButton.enumTextAlign.Middle_Center;
			this.btnOk.TextButton = "OK";
			this.btnOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
			// 
			// lClipName
			// 
			this.lClipName.AutoSize = true;
			this.lClipName.Location = new System.Drawing.Point(42, 31);
			this.lClipName.Name = "lClipName";
			this.lClipName.Size = new System.Drawing.Size(41, 13);
			this.lClipName.TabIndex = 5;
			this.lClipName.Text = "Name :";
			// 
			// txtClipName
			// 
			this.txtClipName.Location = new System.Drawing.Point(105, 28);
			this.txtClipName.MaxLength = 64;
			this.txtClipName.Name = "txtClipName";
			this.txtClipName.Size = new System.Drawing.Size(151, 20);
			this.txtClipName.TabIndex = 0;
			this.txtClipName.Enter += new System.EventHandler(this.txtClipName_TabStopChanged);
			// 
			// ClipName
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 114);
			this.Name = "ClipName";
			this.Text = "Update Clip Name";
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion // Generated Code
	
	}
}
