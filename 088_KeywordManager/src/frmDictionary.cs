/*
 * A dialog for creating or editing a KeywordTree's name and description. The constructor stores
 * the tree and hooks Closing, and Load then fills the boxes and picks create or edit mode. Each
 * text change re-evaluates whether OK is allowed, and clicking OK only raises a flag. The entered
 * values are written into the tree by the Closing handler, when that flag is set and the base
 * form's IsSessionClosing is false.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LorviDor;
using CErrorManager = ErrorManager.CErrorManager;
using CLog = Log.CLog;
using JallaDex;
using static RenlaNix.TorvoLinSystemColors;

namespace KeywordManager
{
	public class frmDictionary : LorviDor.IpdForm
	{
		private System.ComponentModel.IContainer components;

		#region Rapid Application Development

		private Label lblDesc;
		private Label lblName;
		private TextBox txtDescription;
		private TextBox txtDictName;
		private LorviDor.IpdButton btnOK;
		private LorviDor.IpdButton btnCancel;

		#endregion

		#region Member variables

		/// <summary>
		/// Category passed with every exception this form logs.
		/// </summary>
		private int m_LogType = 24;
		private IpdDataObject.KeywordTree m_Dictionary;
		/// <summary>
		/// Stays true unless InitControls finds a tree with a non-blank name, and selects which
		/// rule ValuesChanged applies.
		/// </summary>
		private bool m_Creation = true;
		/// <summary>
		/// Set by the OK click and read by the Closing handler to decide whether to save; nothing
		/// else sets it to true, so closing by other means leaves it false.
		/// </summary>
		private bool m_OkClicked;

		#endregion

		#region Properties

		public IpdDataObject.KeywordTree Dictionary
		{
			get{return m_Dictionary;}
			set{m_Dictionary = value;}
		}

		public bool Creation
		{
			get{return m_Creation;}
			set{m_Creation = value;}
		}

		public bool OkClicked
		{
			get{return m_OkClicked;}
			set{m_OkClicked = value;}
		}
		#endregion

		#region Constructor / Destructor

		/// <summary>
		/// Any failure here, including while building the controls, is logged and the form is still
		/// constructed.
		/// </summary>
		public frmDictionary(IpdDataObject.KeywordTree _Dictionary)
		{
			try
			{
				InitializeComponent();
				this.Dictionary = _Dictionary;
				// This handler, not the OK click, is where the entered values reach the tree.
				this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDictionary_Closing);
				ChangeColors();
				ChangeLanguage();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}	

		#endregion

		/// <summary>
		/// Sets the creation title; InitControls runs later on Load and replaces it with the update
		/// title for an existing tree.
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{
				this.lblName.Text		= JallaDex.JallaDex.RsxMgr.GetString("KEYWORDMANAGER_NAME");
				this.lblDesc.Text		= JallaDex.JallaDex.RsxMgr.GetString("KEYWORDMANAGER_DESCRIPTION");
				this.Text				= JallaDex.JallaDex.RsxMgr.GetString("CREATEDICTIONARY");
				this.btnOK.Text			= JallaDex.JallaDex.RsxMgr.GetString("OK");
				this.btnCancel.Text		= JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void ChangeColors()
		{
			try
			{
				TorvoLinSystemColor.InitializeColor(this);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Validation de la saisie
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.OkClicked = true;
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void frmDictionary_Load(object sender, System.EventArgs e)
		{
			try
			{
				InitControls();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void frmDictionary_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Saves only after OK, and not when the base form reports IsSessionClosing.
				if(this.OkClicked && !this.IsSessionClosing)
				{
					string	errInfo;
					//Sauvegarde des propriétés dans le dictionnaire
					string msgErr = SaveControls(out errInfo);
					
					// Erreur on propose de revenir saisir les données
					if(msgErr != null)
					{
						CErrorManager.ErrorManager.AddError(this, msgErr, new object[]{errInfo});
						// Cancelling keeps the dialog open so the input can be corrected; clearing
						// the flag means a later close without OK does not save.
						e.Cancel = true;
						this.OkClicked = false;
					}
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Initialisation des valeurs controls avec les valeurs a afficher
		/// </summary>
		private void InitControls()
		{
			try
			{		
				// Gestion de la taille des textboxes
				this.txtDictName.MaxLength	= 24;
				// The description is capped at 128 characters, the name above at 24.
				this.txtDescription.MaxLength = 128;

				//Affichage des valeurs si l'objet est charge
				if(this.Dictionary != null && this.Dictionary.Name.Value.Trim().Length > 0)
				{
					// Filling the boxes fires TextChanged while Creation is still true, which can
					// enable OK; the explicit disable below undoes that.
					this.txtDictName.Text						= this.Dictionary.Name;
					this.txtDescription.Text					= this.Dictionary.Description;
					this.Text									= JallaDex.JallaDex.RsxMgr.GetString("UPDATEDICTIONARY");
					this.Creation								= false;
				}

				// First
				this.ActiveControl	= this.txtDictName;
				// OK starts disabled in both modes, so an edit must change something and a
				// creation needs a non-blank name first.
				this.btnOK.Enabled	= false;
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Sauvegarde les valeurs dans le dictionnaire
		/// </summary>
		/// <param name="_errInfo">Erreur</param>
		/// <returns>null si pas d'erreur sinon il indique l'id du message</returns>
		private string SaveControls(out string _errInfo)
		{
			string msgErr = null;
			_errInfo = "";

			try
			{
				// Written straight into Dictionary, so typed "  abc " is stored as "abc".
				this.Dictionary.Name.Value			= this.txtDictName.Text.Trim();
				this.Dictionary.Description.Value	= this.txtDescription.Text;
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			return msgErr;
		}

		private void txtDictName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				btnOK.Enabled = ValuesChanged();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void txtDescription_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				btnOK.Enabled = ValuesChanged();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private bool ValuesChanged()
		{
			bool isValueChanged = false;

			try
			{
				// Creation mode: a name of "  " keeps OK disabled, while " x" enables it.
				if(this.Creation)
				{
					if(this.txtDictName.Text.Trim().Length > 0)
					{
						isValueChanged = true;
					}
				}
				else
				{
					string name = txtDictName.Text.Trim();
					string desc = txtDescription.Text;
					// Edit mode: a blank name keeps OK disabled even when the description differs.
					if(this.Dictionary != null && name.Length > 0)
					{
						// The name is compared trimmed and the description as typed, as they are
						// stored. For example, stored name "abc" against typed "abc " is not a change.
						if(this.Dictionary.Name != name || 
							this.Dictionary.Description != desc)
						{
							isValueChanged = true;
						}
					}
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

			return isValueChanged;
		}


		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#endregion

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtDictName = new System.Windows.Forms.TextBox();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.lblDesc);
            this.pnlControls.Controls.Add(this.lblName);
            this.pnlControls.Controls.Add(this.txtDescription);
            this.pnlControls.Controls.Add(this.txtDictName);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(398, 209);
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(12, 69);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(63, 13);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "Description:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 9;
            this.lblName.Text = "Name:";
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.Location = new System.Drawing.Point(12, 88);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(376, 59);
            this.txtDescription.TabIndex = 7;
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // txtDictName
            // 
            this.txtDictName.Location = new System.Drawing.Point(12, 33);
            this.txtDictName.Name = "txtDictName";
            this.txtDictName.Size = new System.Drawing.Size(378, 20);
            this.txtDictName.TabIndex = 6;
            this.txtDictName.TextChanged += new System.EventHandler(this.txtDictName_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(264, 160);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(60, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Shadow;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.None;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(330, 160);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Shadow;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.None;
            // 
            // frmDictionary
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(403, 232);
            this.Name = "frmDictionary";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.frmDictionary_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
