/*
 * Edits the name and description of the CKeywordGrid passed to the constructor, either filling in
 * a new grid or changing one that already has a name. Load copies the grid into the text boxes,
 * and each text change re-checks through ValuesChanged whether OK may be enabled. Clicking OK only
 * raises OkClicked; the values are written back to the grid in the Closing handler, which keeps
 * the dialog open and reports through the error manager when SaveControls returns a message. Most
 * methods catch and log exceptions under log type 24 instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using LorviDor;
using static RenlaNix.TorvoLinSystemColors;
using JallaDex;
using ErrorManager;
using CLog = Log.CLog;


namespace KeywordOperations
{
	public class frmKeywordGrid : IpdForm
	{
		private System.ComponentModel.IContainer components;

        #region Designer

        #region Fields
        private IpdButton btnCancel;
        private IpdButton btnOK;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtKWGridName;

        #endregion

        #endregion

		#region PPrtivate members
		/// <summary>
		/// Log category passed with every exception this form logs.
		/// </summary>
		private int m_LogType = 24;
		private CKeywordGrid m_KeywordGrid = null;
		/// <summary>
		/// Stays true unless InitControls finds a grid with a nonblank name; it decides which rule
		/// ValuesChanged applies.
		/// </summary>
		private bool m_Creation = true;
		/// <summary>
		/// Set by the OK click and read in Closing; it is cleared when saving fails, so a later
		/// close by another way does not try to save again.
		/// </summary>
		private bool	m_OkClicked = false;
		#endregion
		
		
		#region Public fields


		#region KeywordGrid
		public CKeywordGrid KeywordGrid 
		{
			get{ return m_KeywordGrid; }
			set{ m_KeywordGrid = value; }
		}
		#endregion

		#region Creation
		public bool Creation 
		{
			get { return m_Creation; }
			set { m_Creation = value; }
		}
		#endregion


		#region OkClicked
		public bool OkClicked
		{
			get { return m_OkClicked; }
			set { m_OkClicked = value; }
		}
		#endregion

		#endregion


		#region Constructor
		public frmKeywordGrid( CKeywordGrid _KeywordGrid )
		{
			try
			{
                // Controls must exist before ChangeColors and ChangeLanguage set their colors and
                // texts.
                InitializeComponent();
				KeywordGrid = _KeywordGrid;
				// The save happens on closing, so this handler is what commits the dialog's values
				// to the grid.
				this.Closing +=new CancelEventHandler(frmKeywordGrid_Closing);
				ChangeColors();
				ChangeLanguage();			
			}
			catch(System.Exception e )
			{
				CLog.Log.AddException(m_LogType,e ); 
			}
		}
		#endregion
		#region Change Language
		public void ChangeLanguage()
		{
			try
			{
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
				lblDesc.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_DESCRIPTION");
				lblName.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_NAME");
				Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_CAPTION");
			}
			catch(System.Exception e )
			{
				CLog.Log.AddException(m_LogType,e ); 
			}
		}
		#endregion 

		#region Change Colors
		public void ChangeColors()
		{
			try
			{
				TorvoLinSystemColor.InitializeColor(this);
			}
			catch(System.Exception e )
			{
				CLog.Log.AddException(m_LogType,e ); 
			}
		}
		#endregion
		#region OnClick button OK
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// btnOK has DialogResult OK, so this click also closes the form; the flag tells
				// the Closing handler to save.
				OkClicked=true;
			}
			catch(System.Exception e1 )
			{
				CLog.Log.AddException(m_LogType,e1 ); 
			}
		}
		#endregion 

		#region Form load
		private void frmKeywordGrid_Load(object sender, System.EventArgs e)
		{
			try
			{
				InitControls();
			}
			catch (System.Exception err)
			{
				CLog.Log.AddException(m_LogType,err ); 
			}
		}
		#endregion


		#region Form closing
		private void frmKeywordGrid_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string errInfo;
			try
			{
				if (OkClicked)	
				{
					// When the base form reports the session is closing, nothing is saved even
					// after OK.
					if( !IsSessionClosing )
					{
						string DataError=null;
						DataError = SaveControls( out errInfo ); 
                        if (DataError != null)
                        {
                            CErrorManager.ErrorManager.AddError(this, DataError, errInfo); 
                            // Keeps the dialog open so the user can correct the input after the
                            // error is shown.
                            e.Cancel = true;
                            OkClicked = false;
                        }
					}
				}
			}
			catch(System.Exception e1 )
			{
				CLog.Log.AddException(m_LogType, e1 ); 
			}
		}
		#endregion 

		#region Fill Form with object datas (Start)
		private void InitControls()
		{
			try
			{

                txtKWGridName.MaxLength = 24; // remote manages only 24 characters
                txtDescription.MaxLength = 128;//128 is also the capacity manages by remote
                // A grid whose name is blank or only spaces is treated as new, so Creation stays
                // true.
                if (KeywordGrid != null && KeywordGrid.Name.Trim().Length > 0)
                {
                    txtKWGridName.Text = KeywordGrid.Name;
                    txtDescription.Text = KeywordGrid.Description;
                    Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_CAPTION");
                    Creation = false;
                }
				ActiveControl = txtKWGridName;
				// Filling the boxes above fires TextChanged while Creation is still true, which
				// enables OK for any nonblank name; this resets it so OK waits for a real edit.
				btnOK.Enabled = false;
			}
			catch(System.Exception e )
			{
				CLog.Log.AddException(m_LogType, e ); 
			}
		}
		#endregion

		#region Save object (save form in object) (End)
		/// <summary>
		/// Returns null on success, or an error message with detail in _errInfo. A grid that cannot
		/// be updated returns the exception's message, so the close path cancels.
		/// </summary>
		private string SaveControls( out string _errInfo )
		{
			string rslt = null;
			_errInfo = "";

			try
			{
				// The name is stored trimmed, the description exactly as typed.
				KeywordGrid.Name = txtKWGridName.Text.Trim(); 
				KeywordGrid.Description = txtDescription.Text;

			}
			catch(System.Exception e )
			{
				CLog.Log.AddException(m_LogType, e ); 
				rslt = e.Message;
			}
			return rslt;
		}
		#endregion		

		#region OnChange fields
		private void txtKWGridName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{ 
				btnOK.Enabled = ValuesChanged();
			}
			catch(System.Exception e1 )
			{
				CLog.Log.AddException(m_LogType,e1 ); 
			}
		}
		private void txtDescription_TextChanged(object sender, System.EventArgs e)
		{
			try
			{ 
				btnOK.Enabled = ValuesChanged();
			}
			catch(System.Exception e1 )
			{
				CLog.Log.AddException(m_LogType,e1 ); 
			}
		}
		#endregion


		#region Values Changed
		/// <summary>
		/// New grid: true for any nonblank name. Existing grid: true only when the trimmed name is
		/// nonblank and the name or trimmed description differs, e.g. stored "Main"/"x" with typed
		/// "Main"/"x " gives false.
		/// </summary>
		private bool ValuesChanged() 
		{
			bool rslt = false;
			try
			{
				if ( Creation )
				{
					if (txtKWGridName.Text.Trim().Length > 0 )
					{
						rslt = true;
					}
				}
				else
				{
					string strKWGridName = txtKWGridName.Text.Trim();
					string strDescription = txtDescription.Text.Trim();
					if (KeywordGrid != null && strKWGridName.Length>0 )
					{
						if( (KeywordGrid.Name != strKWGridName) ||
							(KeywordGrid.Description != strDescription) )
						{
							rslt = true;
						}
					}
				}
			}
			catch(System.Exception e1 )
			{
				CLog.Log.AddException(m_LogType,e1 ); 
			}
			return rslt;
		}
		#endregion
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }
        #endregion

        #region Designer
        #region InitializeComponent
        /// <summary>
        /// pnlControls comes from the base form. AcceptButton lets Enter trigger OK once enabled,
        /// while the multiline description accepts Enter as a new line.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new LorviDor.IpdButton();
            this.btnOK = new LorviDor.IpdButton();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtKWGridName = new System.Windows.Forms.TextBox();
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
            this.pnlControls.Controls.Add(this.txtKWGridName);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(472, 135);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Radio;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(403, 106);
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
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Button;
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.SixPixels;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextAboveImage;
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Radio;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(337, 106);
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
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Button;
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.SixPixels;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextAboveImage;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(14, 40);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(63, 13);
            this.lblDesc.TabIndex = 14;
            this.lblDesc.Text = "Description:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(14, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 15;
            this.lblName.Text = "Name:";
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.Location = new System.Drawing.Point(91, 40);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(372, 59);
            this.txtDescription.TabIndex = 13;
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // txtKWGridName
            // 
            this.txtKWGridName.Location = new System.Drawing.Point(91, 12);
            this.txtKWGridName.Name = "txtKWGridName";
            this.txtKWGridName.Size = new System.Drawing.Size(372, 20);
            this.txtKWGridName.TabIndex = 12;
            this.txtKWGridName.TextChanged += new System.EventHandler(this.txtKWGridName_TextChanged);
            // 
            // frmKeywordGrid
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(477, 158);
            this.Name = "frmKeywordGrid";
            this.Text = "Create a new Keyword Grid";
            this.Load += new System.EventHandler(this.frmKeywordGrid_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
