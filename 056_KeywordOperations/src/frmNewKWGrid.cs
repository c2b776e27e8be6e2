/*
 * Dialog for creating a keyword grid or editing the name, description and page, row and column
 * counts of an existing one. The constructor stores the grid and the mode flag and applies colors
 * and localized text. On Load, InitControls fills the fields for the chosen mode and widens the
 * spinner ranges. Edits to the name, rows or columns run EnableOkButton, which allows OK only for
 * a non-blank name and a rows × columns product from 2 to 300. Closing with OK calls SaveControls
 * to copy the fields into the grid, and a returned error code stops the close.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CLog = Log.CLog;
using ErrorManager;
using LorviDor;
using JallaDex;
using RenlaNix;

namespace KeywordOperations
{
	/// <summary>
	/// Summary description for frmNewKWGrid.
	/// </summary>
	public class frmNewKWGrid : IpdForm
	{
		/// <summary>
		/// Category passed to CLog with every exception this form logs; each catch block in the
		/// form uses it.
		/// </summary>
		private int m_LogType = 14;

        /// <summary>
        /// Lower and upper bounds on rows × columns, checked in EnableOkButton; the page count is
        /// not part of this check.
        /// </summary>
        private const int NB_MIN_KW_PAGE  = 2;
        private const int NB_MAX_KW_PAGE  = 300;

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtName;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components = null;
		private CKeywordGrid m_KWGridItem;

		/// <summary>
		/// True when creating a grid, false when editing an existing one; InitControls reads it to
		/// pick the caption, the initial field values and the starting OK state.
		/// </summary>
		private bool m_New;

        private NumericUpDown numNbPages;
        private Label lblNbPages;
        private Label lColumns;
        private Label lRows;
        private NumericUpDown numNbRows;
        private NumericUpDown numNbCols;
        private IpdButton btnOK;
        private IpdButton btnCancel;

		public frmNewKWGrid(Grid _KeywordManager, ref  CKeywordGrid _KWGridItem, bool _New)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				m_KWGridItem = _KWGridItem;
				m_New = _New;


				ChangeColors();
				ChangeLanguage();
				// Starts at Ignore, so the Closing handler saves only after an OK click has
				// replaced it with OK.
				DialogResult = DialogResult.Ignore;

			}
			catch (Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);
			}
		}

		public void ChangeLanguage()
		{
			try
			{
				btnCancel.Text   = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
				lblName.Text        = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDMANAGER_NAME");
				lblDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDMANAGER_DESCRIPTION");
				// The caption set here is replaced on Load by the new or rename caption chosen in
				// InitControls.
				Text					  = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_CREATEKWGRID");
                lRows.Text             = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_NUMROW");
                lblNbPages.Text      = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_NUMPAGE");
                lColumns.Text          = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_NUMCOL");
			}
			catch (System.Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);
			}
		}

		public void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

			}
			catch (System.Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);
			}
		}

		#region ------------- Init and Dispose ------------------------


		/// <summary>
		/// Reduces a path to its bare file name, trimmed and cut to txtName.MaxLength (24). For
		/// example, "C:\kw\My Grid.xml" becomes "My Grid". An empty string leaves the name
		/// unchanged, and a null argument ends up in the catch. Setting txtName.Text raises
		/// TextChanged, which re-runs EnableOkButton.
		/// </summary>
		public void GiveItADefName(string _DefName)
		{
			try
			{
				if (_DefName.Length == 0)
					return;
				string ext      = Path.GetFileNameWithoutExtension(_DefName);
				ext = ext.Trim();
				if (ext.Length > txtName.MaxLength)
					ext = ext.Substring(0, txtName.MaxLength);

                txtName.Text = ext;
			}
			catch (Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try 
			{
				if(disposing)
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch(Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);				
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.numNbPages = new System.Windows.Forms.NumericUpDown();
            this.lblNbPages = new System.Windows.Forms.Label();
            this.lColumns = new System.Windows.Forms.Label();
            this.lRows = new System.Windows.Forms.Label();
            this.numNbRows = new System.Windows.Forms.NumericUpDown();
            this.numNbCols = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNbPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNbRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNbCols)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.numNbCols);
            this.pnlControls.Controls.Add(this.numNbRows);
            this.pnlControls.Controls.Add(this.lColumns);
            this.pnlControls.Controls.Add(this.lRows);
            this.pnlControls.Controls.Add(this.lblNbPages);
            this.pnlControls.Controls.Add(this.numNbPages);
            this.pnlControls.Controls.Add(this.lblDescription);
            this.pnlControls.Controls.Add(this.txtDescription);
            this.pnlControls.Controls.Add(this.lblName);
            this.pnlControls.Controls.Add(this.txtName);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(307, 308);
            // 
            // txtName
            // 
            this.txtName.CausesValidation = false;
            this.txtName.Location = new System.Drawing.Point(88, 16);
            this.txtName.MaxLength = 24;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 39;
            this.txtName.Enter += new System.EventHandler(this.txtName_Enter);
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(16, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(40, 16);
            this.lblName.TabIndex = 40;
            this.lblName.Text = "Name:";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(16, 48);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(64, 16);
            this.lblDescription.TabIndex = 42;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.CausesValidation = false;
            this.txtDescription.Location = new System.Drawing.Point(88, 48);
            this.txtDescription.MaxLength = 128;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(200, 64);
            this.txtDescription.TabIndex = 41;
            this.txtDescription.Enter += new System.EventHandler(this.txtDescription_Enter);
            this.txtDescription.Leave += new System.EventHandler(this.txtDescription_Leave);
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // numNbPages
            // 
            this.numNbPages.Location = new System.Drawing.Point(152, 136);
            this.numNbPages.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numNbPages.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNbPages.Name = "numNbPages";
            this.numNbPages.Size = new System.Drawing.Size(40, 20);
            this.numNbPages.TabIndex = 44;
            this.numNbPages.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblNbPages
            // 
            this.lblNbPages.Location = new System.Drawing.Point(16, 136);
            this.lblNbPages.Name = "lblNbPages";
            this.lblNbPages.Size = new System.Drawing.Size(128, 32);
            this.lblNbPages.TabIndex = 45;
            this.lblNbPages.Text = "Nb of pages:";
            // 
            // lColumns
            // 
            this.lColumns.Location = new System.Drawing.Point(16, 200);
            this.lColumns.Name = "lColumns";
            this.lColumns.Size = new System.Drawing.Size(112, 48);
            this.lColumns.TabIndex = 48;
            this.lColumns.Text = "Nb of columns :";
            // 
            // lRows
            // 
            this.lRows.Location = new System.Drawing.Point(16, 168);
            this.lRows.Name = "lRows";
            this.lRows.Size = new System.Drawing.Size(120, 40);
            this.lRows.TabIndex = 47;
            this.lRows.Text = "Nb of rows :";
            // 
            // numNbRows
            // 
            this.numNbRows.Location = new System.Drawing.Point(152, 168);
            this.numNbRows.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numNbRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNbRows.Name = "numNbRows";
            this.numNbRows.Size = new System.Drawing.Size(40, 20);
            this.numNbRows.TabIndex = 49;
            this.numNbRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNbRows.ValueChanged += new System.EventHandler(this.numNbRowCol_ValueChanged);
            this.numNbRows.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numNbRowCol_KeyUp);
            // 
            // numNbCols
            // 
            this.numNbCols.Location = new System.Drawing.Point(152, 200);
            this.numNbCols.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numNbCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNbCols.Name = "numNbCols";
            this.numNbCols.Size = new System.Drawing.Size(40, 20);
            this.numNbCols.TabIndex = 50;
            this.numNbCols.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNbCols.ValueChanged += new System.EventHandler(this.numNbRowCol_ValueChanged);
            this.numNbCols.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numNbRowCol_KeyUp);
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.BS_EMBOSSED;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.ContentAlignment_MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(172, 279);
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
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.NORMAL;
            this.btnOK.TabIndex = 51;
            this.btnOK.Text = "OK";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.CENTER;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.ContentAlignment_MiddleCenter;
            this.btnOK.TextButton = "OK";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.NONE;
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
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.BS_EMBOSSED;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.ContentAlignment_MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(238, 279);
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
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.NORMAL;
            this.btnCancel.TabIndex = 52;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.CENTER;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.ContentAlignment_MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.NONE;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmNewKWGrid
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(312, 331);
            this.Name = "frmNewKWGrid";
            this.Text = "Create a new Keyword Grid";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmNewKWGrid_Closing);
            this.Load += new System.EventHandler(this.frmNewKWGrid_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNbPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNbRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNbCols)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion


		/// <summary>
		/// Closing raises frmNewKWGrid_Closing, where the values are saved and the close can still
		/// be cancelled.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			catch(Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);			
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult = DialogResult.Cancel;					
				Close();
			}
			catch(Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);			
			}
		}

		private void frmNewKWGrid_Load(object sender, System.EventArgs e)
		{
			try
			{
				InitControls();
			}
			catch(Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);			
			}
		}

		private void InitControls()
		{
			try
			{
				if (m_New)
				{
					// The description is cleared and the name is left as it is, so a name set
					// earlier by GiveItADefName survives in new mode.
					Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDMANAGER_NEWCAPTION");

					txtDescription.Text= "";
				}
				else
				{
					Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDMANAGER_RENAMECAPTION");
					txtName.Text = m_KWGridItem.Name;
					txtDescription.Text = m_KWGridItem.Description;
					// Edit mode starts with OK disabled until a later change re-runs
					// EnableOkButton.
					btnOK.Enabled = false;
				}

                // The limits must be set before Value: the designer caps are 15, and assigning 20
                // rows against that cap would throw ArgumentOutOfRangeException. An edited grid
                // whose counts fall outside 1..50 still throws, and the catch then skips setting
                // ActiveControl.
                numNbPages.Maximum = 50;
                numNbCols.Maximum  = 50;
                numNbRows.Maximum  = 50;

                numNbPages.Minimum = 1;
                numNbCols.Minimum  = 1;
                numNbRows.Minimum  = 1;

                // New grids get defaults of 20 × 5 = 100 cells per page, inside the 2..300 range;
                // rename mode shows the grid's current counts. When the
                // value changes, EnableOkButton runs and can enable OK again in rename mode after
                // it was disabled above.
                numNbPages.Value = m_New ? 2 : m_KWGridItem.TabCount;
                numNbCols.Value   = m_New ? 5 : m_KWGridItem.ColCount;
                numNbRows.Value   = m_New ? 20 : m_KWGridItem.RowCount;

				ActiveControl = txtName;

			}
			catch(Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);			
			}
		}

		private void frmNewKWGrid_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Saves only on an OK result while the session is not closing. When SaveControls
				// reports an error code, the error is shown, the close is cancelled and the result
				// becomes Abort.
				if(DialogResult == DialogResult.OK && !IsSessionClosing)
				{
					string errExtraInfo="";
					string errorCode=SaveControls(out errExtraInfo);
					if (errorCode!=null)
					{
						ErrorManager.CErrorManager.ErrorManager.AddError(this, errorCode, errExtraInfo);
						e.Cancel = true;
						DialogResult = DialogResult.Abort;
					}
				}
			}
			catch(Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);			
			}
		}

		/// <summary>
		/// Copies the trimmed texts and the three spinner values into m_KWGridItem. Convert.ToByte
		/// always fits because InitControls caps each spinner at 50. If an exception occurs
		/// partway, the fields assigned before it keep their new values, and the exception is
		/// logged.
		/// </summary>
		private string SaveControls(out string _errInfo)
		{
			string	errorCode = null;
			_errInfo = "";
			try
			{
				m_KWGridItem.Name		   = txtName.Text.Trim();
				m_KWGridItem.Description = txtDescription.Text.Trim();

                m_KWGridItem.TabCount    = Convert.ToByte(numNbPages.Value);
                m_KWGridItem.RowCount  = Convert.ToByte(numNbRows.Value);
                m_KWGridItem.ColCount = Convert.ToByte(numNbCols.Value);
			}
			catch(Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);			
			}
			return errorCode;
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				EnableOkButton();

			}
			catch(Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);			
			}
		}

		private void txtDescription_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Each Enter handler turns the matrix shortcuts off and the matching Leave handler turns
		/// them back on, so the two calls stay paired per text box.
		/// </summary>
		private void txtName_Leave(object sender, System.EventArgs e)
		{
			try
			{
				RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
			}
			catch(Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);			
			}
		}

		private void txtName_Enter(object sender, System.EventArgs e)
		{
			try
			{
				RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
			}
			catch(Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);			
			}
		}

		private void txtDescription_Enter(object sender, System.EventArgs e)
		{
			try
			{
				RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
			}
			catch(Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);			
			}		
		}

		private void txtDescription_Leave(object sender, System.EventArgs e)
		{
			try
			{
				RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
			}
			catch(Exception _Ex)
			{
				CLog.Log.AddException(m_LogType, _Ex);			
			}			
		}

        private void numNbRowCol_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                EnableOkButton();
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }



        /// <summary>
        /// A blank or whitespace-only name disables OK. Otherwise, a spinner whose text was erased
        /// is reset to its minimum of 1, and OK is enabled only when rows × columns is from 2 to
        /// 300. For example, 20 × 5 = 100 enables it, 1 × 1 = 1 disables it, 15 × 20 = 300 enables
        /// it, and 7 × 43 = 301 disables it.
        /// </summary>
        private void EnableOkButton()
        {
            try
            {
                string name = txtName.Text;
                name = name.Trim();

                if (name.Length <= 0)
                {
                    btnOK.Enabled = false;
                }
                else
                {

                    if (numNbRows.Text.Length == 0)
                    {
                        numNbRows.Value = numNbRows.Minimum;
                        numNbRows.Text = Convert.ToString(numNbRows.Minimum);
                    }
                    if (numNbCols.Text.Length == 0)
                    {
                        numNbCols.Value = numNbCols.Minimum;
                        numNbCols.Text = Convert.ToString(numNbCols.Minimum);
                    }
                    if (((numNbRows.Value * numNbCols.Value) > NB_MAX_KW_PAGE) ||
                          ((numNbRows.Value * numNbCols.Value) < NB_MIN_KW_PAGE) )
                    {
                        btnOK.Enabled = false; 
                    }
                    else
                    {
                        btnOK.Enabled = true;
                    }
                }
            }
            catch (System.Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        /// Lets the check also run after keys are typed into a spinner, not only when its Value
        /// changes through the arrows.
        /// </summary>
        private void numNbRowCol_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                EnableOkButton();
            }
            catch (System.Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }		
        }
	}
}
