//********************************************************************************
// Module:
//      PlaylistControler.MakeOnlineDialog
//
// Description:
//      Has a general purpose dialog
//********************************************************************************

using System;
using System.Drawing;
using System.Windows.Forms;

using LorviDor;

using CLog = Log.CLog.Log;
using TorbetorCultureManager = JallaDex.JallaDex;

namespace PlaylistControler
{
	/// <summary>
	/// Summary description for MakeOnlineDialog.
	/// </summary>
	public class MakeOnlineDialog : IpdForm
	{
		// Logtype for clog
		private int m_LogType = 38;

		// Member variables
		private int m_result;
		/// <summary>The choice of the dialog, read through Result.</summary>
		public enum MakeOnlineResult { Cancel, Copy, Move }
		private string m_newName;
		private System.Windows.Forms.Label lbQuestion;
		private IpdButton btnCopy;
		private IpdButton btnCopyAs;
		private IpdButton btnMove;
		private IpdButton btnCancel;



		/// <summary>
		/// Constructor
		/// </summary>
		private MakeOnlineDialog()
		{
			//
			// Windows-Formular-Designer-Unterstützung
			//
			InitializeComponent();

			// ChangeLanguage and ChangeColors run after InitializeComponent because they set texts
			// and colors on the controls it creates.
			try
			{
				// Set Language and colors
				ChangeLanguage();
				// ChangeLanguage and ChangeColors each catch and log their own exceptions, so a
				// failure in one does not keep the other from running.
				ChangeColors();

			}
			catch(Exception err)
			{
				// The error is only logged, so the dialog is still built, keeping the designer's
				// default captions.
				CLog.AddException(m_LogType, err);
			}
		}

		/// <summary>
		/// Constrcutor
		/// </summary>
		/// <param name="_textLabel">Text in Label of Dialog</param>
		/// <param name="_onLine">OnLine dialog</param>
		/// <param name="_moveAllowed">Allows to move playlist</param>
		public MakeOnlineDialog(string _textLabel, bool _onLine, bool _moveAllowed) : this()
		{						 
			// This runs after the private constructor through this(), so ChangeLanguage has
			// already set the captions that this block overwrites.
			try
			{

				// Set Text for mesagbox
				lbQuestion.Text = _textLabel;

				// Set Dialogue for OffLine
				if(!_onLine)
				{
					// With _onLine false the dialog becomes a two-button question: Copy is
					// relabelled YES and Copy As and Move are hidden. Clicking YES still sets
					// Result to Copy.
					btnMove.Visible = false;
					btnCopyAs.Visible = false;
					btnCopy.Text = TorbetorCultureManager.RsxMgr.GetString("YES");
				
				}

				// This is checked separately from _onLine; when the dialog is offline, Move is
				// already hidden, so setting it hidden again changes nothing.
				if(!_moveAllowed)
				{
					btnMove.Visible = false;
				}
    
			}
			catch(Exception err)
			{
				CLog.AddException(m_LogType, err);
			}
		}

		// Property for Result
		public int Result
		{
			// Read this after the dialog closes. The values follow the enum order: 0 Cancel, 1
			// Copy, 2 Move. m_result starts at 0, so a dialog closed without a button click
			// reports Cancel. Copy and Move have DialogResult None, and closing a modal form with
			// Close gives DialogResult Cancel anyway, so this value is the only way to tell the
			// choices apart.
			get{return(m_result);}
		}

		// Property for new name
		public string NewName
		{
			get{return(m_newName);}
		}

		/// <summary>
		/// Changes the color of controls
		/// </summary>
		public void ChangeColors()
		{
			try
			{
				// The color setup is applied to the form as a whole, not control by control.
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this); 
			}
			catch(Exception err)
			{
				CLog.AddException(m_LogType, err);
			}
		}

		/// <summary>
		/// Changes the language displayed
		/// </summary>
		public void ChangeLanguage( )
		{
			try
			{
				// The form title is also set from the resources here, replacing the designer's
				// "Attention".
				this.btnCopy.Text = TorbetorCultureManager.RsxMgr.GetString("COPY");
				this.btnCopyAs.TextButton = TorbetorCultureManager.RsxMgr.GetString("COPYAS");
				this.btnMove.TextButton = TorbetorCultureManager.RsxMgr.GetString("MOVE");
				this.btnCancel.TextButton = TorbetorCultureManager.RsxMgr.GetString("NOT_OK");
				this.Text = TorbetorCultureManager.RsxMgr.GetString("WARNING");
			}
			catch(Exception err)
			{
				CLog.AddException(m_LogType, err);
			}
		}

		// Define events
		#region Events

		
		/// <summary>
		/// Event for click on Copy Button
		/// </summary>
		/// <param name="sender">Object sending</param>
		/// <param name="e">Click tyè</param>
		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			try
			{				
				// Close ends a modal ShowDialog call, so m_result must be set before it for the
				// caller to see the choice.
				m_result = (int)MakeOnlineResult.Copy;
				this.Close();
			}
			catch(Exception err)
			{
				CLog.AddException(m_LogType, err);
			}		
		}
		
		/// <summary>
		/// Event for click on Move Button
		/// </summary>
		/// <param name="sender">Object sending</param>
		/// <param name="e">Click typ</param>
		private void btnMove_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_result = (int)MakeOnlineResult.Move; 
				this.Close();
			}
			catch(Exception err)
			{
				CLog.AddException(m_LogType, err);
			}		
		}

		/// <summary>
		/// Event for click on cancel button
		/// </summary>
		/// <param name="sender">Object sending</param>
		/// <param name="e">Click type</param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// btnCancel also has DialogResult Cancel in the designer, so clicking it ends a
				// modal dialog even if this handler fails.
				m_result = (int)MakeOnlineResult.Cancel; 
				this.Close();
			}
			catch(Exception err)
			{
				CLog.AddException(m_LogType, err);
			}		
		}

		private void btnCopyAs_Click(object sender, System.EventArgs e)
		{
		}

		#endregion //Events

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose. On finalization only the base
			// class cleans up.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code Generé par le Concepteur Windows Form

		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Méthode nécessaire pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbQuestion = new System.Windows.Forms.Label();
			this.btnCopy = new LorviDor.IpdButton();
			this.btnCopyAs = new LorviDor.IpdButton();
			this.btnMove = new LorviDor.IpdButton();
			this.btnCancel = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnMove);
			this.pnlControls.Controls.Add(this.btnCopyAs);
			this.pnlControls.Controls.Add(this.btnCopy);
			this.pnlControls.Controls.Add(this.lbQuestion);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(461, 73);
			this.pnlControls.TabIndex = 0;
			// 
			// lbQuestion
			// 
			this.lbQuestion.AutoSize = true;
			this.lbQuestion.Location = new System.Drawing.Point(24, 16);
			this.lbQuestion.Name = "lbQuestion";
			this.lbQuestion.Size = new System.Drawing.Size(0, 13);
			this.lbQuestion.TabIndex = 4;
			// 
			// btnCopy
			// 
			this.btnCopy.AutoCheck = false;
			this.btnCopy.AutoPaintButton = true;
			this.btnCopy.BackColor = System.Drawing.Color.Transparent;
			this.btnCopy.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCopy.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCopy.Checked = false;
			this.btnCopy.CheckedState = LorviDor.IpdButton.enumCheckState.EnabledWhenChecked;
			this.btnCopy.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCopy.DisplayMode = LorviDor.IpdButton.DisplayModes.Color;
			this.btnCopy.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCopy.EnabledColorTo = System.Drawing.Color.White;
			this.btnCopy.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCopy.ForeColorButton = System.Drawing.Color.Black;
			this.btnCopy.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnCopy.IndexImageChecked = -1;
			this.btnCopy.IndexImageDisable = -1;
			this.btnCopy.IndexImageEnable = -1;
			this.btnCopy.IndexImageMouseHover = -1;
			this.btnCopy.LinkSurroundToAutoCheck = false;
			this.btnCopy.Location = new System.Drawing.Point(43, 42);
			this.btnCopy.MyImageList = null;
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.NextControlToFocus = null;
			this.btnCopy.PreviousControlToFocus = null;
			this.btnCopy.RadiusButton = (float)2.0;
			this.btnCopy.ResizeSurroundedButton = ((System.Byte)(4));
			this.btnCopy.ShowFocus = true;
			this.btnCopy.Size = new System.Drawing.Size(60, 20);
			this.btnCopy.SpaceSeparator = false;
			this.btnCopy.Surround = false;
			this.btnCopy.SurroundAllow = false;
			this.btnCopy.SurroundColor = System.Drawing.Color.Empty;
			this.btnCopy.SurroundType = LorviDor.IpdButton.enumSurroundType.RectanglePen;
			this.btnCopy.TabIndex = 0;
			this.btnCopy.Text = "Copy";
			this.btnCopy.TextAjust = LorviDor.IpdButton.enumTextAjust.Anywhere;
			this.btnCopy.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCopy.TextButton = "Copy";
			this.btnCopy.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageAboveText;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// btnCopyAs
			// 
			this.btnCopyAs.AutoCheck = false;
			this.btnCopyAs.AutoPaintButton = true;
			this.btnCopyAs.BackColor = System.Drawing.Color.Transparent;
			this.btnCopyAs.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCopyAs.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCopyAs.Checked = false;
			this.btnCopyAs.CheckedState = LorviDor.IpdButton.enumCheckState.EnabledWhenChecked;
			this.btnCopyAs.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCopyAs.DisplayMode = LorviDor.IpdButton.DisplayModes.Color;
			this.btnCopyAs.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCopyAs.EnabledColorTo = System.Drawing.Color.White;
			this.btnCopyAs.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCopyAs.ForeColorButton = System.Drawing.Color.Black;
			this.btnCopyAs.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnCopyAs.IndexImageChecked = -1;
			this.btnCopyAs.IndexImageDisable = -1;
			this.btnCopyAs.IndexImageEnable = -1;
			this.btnCopyAs.IndexImageMouseHover = -1;
			this.btnCopyAs.LinkSurroundToAutoCheck = false;
			this.btnCopyAs.Location = new System.Drawing.Point(155, 42);
			this.btnCopyAs.MyImageList = null;
			this.btnCopyAs.Name = "btnCopyAs";
			this.btnCopyAs.NextControlToFocus = null;
			this.btnCopyAs.PreviousControlToFocus = null;
			this.btnCopyAs.RadiusButton = (float)2.0;
			this.btnCopyAs.ResizeSurroundedButton = ((System.Byte)(4));
			this.btnCopyAs.ShowFocus = true;
			this.btnCopyAs.Size = new System.Drawing.Size(60, 20);
			this.btnCopyAs.SpaceSeparator = false;
			this.btnCopyAs.Surround = false;
			this.btnCopyAs.SurroundAllow = false;
			this.btnCopyAs.SurroundColor = System.Drawing.Color.Empty;
			this.btnCopyAs.SurroundType = LorviDor.IpdButton.enumSurroundType.RectanglePen;
			this.btnCopyAs.TabIndex = 1;
			this.btnCopyAs.Text = "Copy As";
			this.btnCopyAs.TextAjust = LorviDor.IpdButton.enumTextAjust.Anywhere;
			this.btnCopyAs.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCopyAs.TextButton = "Copy As";
			this.btnCopyAs.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageAboveText;
			this.btnCopyAs.Click += new System.EventHandler(this.btnCopyAs_Click);
			// 
			// btnMove
			// 
			this.btnMove.AutoCheck = false;
			this.btnMove.AutoPaintButton = true;
			this.btnMove.BackColor = System.Drawing.Color.Transparent;
			this.btnMove.ButtonColorFrom = System.Drawing.Color.White;
			this.btnMove.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnMove.Checked = false;
			this.btnMove.CheckedState = LorviDor.IpdButton.enumCheckState.EnabledWhenChecked;
			this.btnMove.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnMove.DisplayMode = LorviDor.IpdButton.DisplayModes.Color;
			this.btnMove.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnMove.EnabledColorTo = System.Drawing.Color.White;
			this.btnMove.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnMove.ForeColorButton = System.Drawing.Color.Black;
			this.btnMove.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnMove.IndexImageChecked = -1;
			this.btnMove.IndexImageDisable = -1;
			this.btnMove.IndexImageEnable = -1;
			this.btnMove.IndexImageMouseHover = -1;
			this.btnMove.LinkSurroundToAutoCheck = false;
			this.btnMove.Location = new System.Drawing.Point(259, 43);
			this.btnMove.MyImageList = null;
			this.btnMove.Name = "btnMove";
			this.btnMove.NextControlToFocus = null;
			this.btnMove.PreviousControlToFocus = null;
			this.btnMove.RadiusButton = (float)2.0;
			this.btnMove.ResizeSurroundedButton = ((System.Byte)(4));
			this.btnMove.ShowFocus = true;
			this.btnMove.Size = new System.Drawing.Size(60, 20);
			this.btnMove.SpaceSeparator = false;
			this.btnMove.Surround = false;
			this.btnMove.SurroundAllow = false;
			this.btnMove.SurroundColor = System.Drawing.Color.Empty;
			this.btnMove.SurroundType = LorviDor.IpdButton.enumSurroundType.RectanglePen;
			this.btnMove.TabIndex = 2;
			this.btnMove.Text = "Move";
			this.btnMove.TextAjust = LorviDor.IpdButton.enumTextAjust.Anywhere;
			this.btnMove.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnMove.TextButton = "Move";
			this.btnMove.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageAboveText;
			this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.EnabledWhenChecked;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Color;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(363, 43);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NextControlToFocus = null;
			this.btnCancel.PreviousControlToFocus = null;
			this.btnCancel.RadiusButton = (float)2.0;
			this.btnCancel.ResizeSurroundedButton = ((System.Byte)(4));
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(60, 20);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.RectanglePen;
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Anywhere;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageAboveText;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// MakeOnlineDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(466, 96);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MakeOnlineDialog";
			this.ShowIcon = false;
			this.Text = "Attention";
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}


}
