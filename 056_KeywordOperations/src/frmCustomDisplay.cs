/*
 * Modal dialog that lets the user choose a grid size as a number of rows and columns, which the
 * caller reads back through nbRows and nbCols. The constructor builds the controls, applies theme
 * colors and translated captions, then widens both spinners to a range of 1 to 50. OK is not a
 * plain dialog button: its click handler checks the product of the two counts, and only when the
 * check passes does it set DialogResult.OK and close. Cancel and Escape close the dialog with
 * DialogResult.Cancel, and every handler logs exceptions instead of letting them escape.
 */
namespace KeywordOperations
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class frmCustomDisplay : LorviDor.IpdForm
    {
        private System.Windows.Forms.Label lRows;
        private System.Windows.Forms.Label lColumns;
        private System.Windows.Forms.NumericUpDown tbRows;
        private System.Windows.Forms.NumericUpDown tbColumns;
        private LorviDor.IpdButton bOk;
        private LorviDor.IpdButton bCancel;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Reads the rows spinner as a byte, and with the range capped at 50 the cast never
        /// truncates. Setting a value outside the spinner's Minimum to Maximum range, such as 0 or
        /// 60, makes NumericUpDown throw.
        /// </summary>
        public byte nbRows
        {
            get { return (byte)this.tbRows.Value; }
            set { this.tbRows.Value = (decimal)value; }
        }

        /// <summary>
        /// Same contract as nbRows, applied to the columns spinner.
        /// </summary>
        public byte nbCols
        {
            get { return (byte)tbColumns.Value; }
            set { this.tbColumns.Value = (decimal)value; }
        }

        /// <summary>
        /// Category passed to every AddException call in this form.
        /// </summary>
        private int m_LogType = 14;

        public frmCustomDisplay()
        {
            try
            {
                // InitializeComponent must run first, because the theme and language calls write
                // to controls it creates.
                InitializeComponent();
                this.ChangeColors();
                this.ChangeLanguage();

                // Overrides the designer's Maximum of 25, so each count can reach 50.
                this.tbRows.Maximum = 50;
                this.tbColumns.Maximum = 50;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        #region CHANGE LANGUAGE & CHANGE COLORS

        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Replaces the designer's fixed English captions with strings looked up by resource key.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                this.lRows.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_NUMROW");
                this.lColumns.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_NUMCOL");
                this.bOk.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_CUSTOMDISPLAYCAPTION");
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The spinners are disposed directly, then the designer container, and only then
                // the base form.
                if (disposing)
                {
                    if (this.tbRows != null) this.tbRows.Dispose();
                    if (this.tbColumns != null) this.tbColumns.Dispose();
                    if (this.components != null) this.components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        private void InitializeComponent()
        {
            lRows = new System.Windows.Forms.Label();
            lColumns = new System.Windows.Forms.Label();
            this.bOk = new LorviDor.IpdButton();
            tbRows = new System.Windows.Forms.NumericUpDown();
            tbColumns = new System.Windows.Forms.NumericUpDown();
            this.bCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.bCancel);
            this.pnlControls.Controls.Add(tbColumns);
            this.pnlControls.Controls.Add(tbRows);
            this.pnlControls.Controls.Add(this.bOk);
            this.pnlControls.Controls.Add(lColumns);
            this.pnlControls.Controls.Add(lRows);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(287, 203);
            // 
            // lRows
            // 
            lRows.Location = new System.Drawing.Point(24, 32);
            lRows.Name = "lRows";
            lRows.Size = new System.Drawing.Size(120, 23);
            lRows.TabIndex = 0;
            lRows.Text = "Number of rows :";
            lRows.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lColumns
            // 
            lColumns.Location = new System.Drawing.Point(8, 72);
            lColumns.Name = "lColumns";
            lColumns.Size = new System.Drawing.Size(136, 23);
            lColumns.TabIndex = 1;
            lColumns.Text = "Number of columns :";
            lColumns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bOk
            // 
            this.bOk.AutoCheck = false;
            this.bOk.AutoPaintButton = true;
            this.bOk.BackColor = System.Drawing.Color.Transparent;
            this.bOk.ButtonColorFrom = System.Drawing.Color.White;
            this.bOk.ButtonColorTo = System.Drawing.Color.Gray;
            this.bOk.Checked = false;
            this.bOk.CheckedState = LorviDor.IpdButton.enumCheckState.Enable;
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.bOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bOk.ForeColorButton = System.Drawing.Color.Black;
            this.bOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.bOk.IndexImageChecked = -1;
            this.bOk.IndexImageDisable = -1;
            this.bOk.IndexImageEnable = -1;
            this.bOk.IndexImageMouseHover = -1;
            this.bOk.LinkSurroundToAutoCheck = false;
            this.bOk.Location = new System.Drawing.Point(154, 174);
            this.bOk.MyImageList = null;
            this.bOk.Name = "bOk";
            this.bOk.RadiusButton = 2F;
            this.bOk.ResizeSurroundedButton = 4;
            this.bOk.ShowFocus = true;
            this.bOk.Size = new System.Drawing.Size(60, 20);
            this.bOk.SpaceSeparator = false;
            this.bOk.Surround = false;
            this.bOk.SurroundAllow = false;
            this.bOk.SurroundColor = System.Drawing.Color.Empty;
            this.bOk.SurroundType = LorviDor.IpdButton.enumSurroundType.Rounded;
            this.bOk.TabIndex = 4;
            this.bOk.Text = "Ok";
            this.bOk.TextAjust = LorviDor.IpdButton.enumTextAjust.Adjusted;
            this.bOk.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.bOk.TextButton = "Ok";
            this.bOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOnly;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // tbRows
            // 
            tbRows.Value = new decimal(20);
            tbRows.Location = new System.Drawing.Point(168, 32);
            tbRows.Maximum = new decimal(25);
            tbRows.Minimum = new decimal(1);
            tbRows.Name = "tbRows";
            tbRows.Size = new System.Drawing.Size(100, 20);
            tbRows.TabIndex = 6;
            tbRows.ValueChanged += new System.EventHandler(this.tbRows_IntegerValueChanged);
            // 
            // tbColumns
            // 
            tbColumns.Value = new decimal(5);
            tbColumns.Location = new System.Drawing.Point(168, 72);
            tbColumns.Maximum = new decimal(25);
            tbColumns.Minimum = new decimal(1);
            tbColumns.Name = "tbColumns";
            tbColumns.Size = new System.Drawing.Size(100, 20);
            tbColumns.TabIndex = 7;
            tbColumns.ValueChanged += new System.EventHandler(this.tbColumns_IntegerValueChanged);
            //
            // bCancel
            //
            this.bCancel.AutoCheck = false;
            this.bCancel.AutoPaintButton = true;
            this.bCancel.BackColor = System.Drawing.Color.Transparent;
            this.bCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.bCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.bCancel.Checked = false;
            this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Enable;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCancel.ForeColorButton = System.Drawing.Color.Black;
            this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.bCancel.IndexImageChecked = -1;
            this.bCancel.IndexImageDisable = -1;
            this.bCancel.IndexImageEnable = -1;
            this.bCancel.IndexImageMouseHover = -1;
            this.bCancel.LinkSurroundToAutoCheck = false;
            this.bCancel.Location = new System.Drawing.Point(220, 174);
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
            this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rounded;
            this.bCancel.TabIndex = 8;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Adjusted;
            this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.bCancel.TextButton = "Cancel";
            this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextOnly;
            // 
            // frmCustomDisplay
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(292, 226);
            this.Name = "frmCustomDisplay";
            this.Text = "Custom Display";
            this.Load += new System.EventHandler(this.frmCustomDisplay_Load);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tbRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbColumns)).EndInit();
            this.ResumeLayout(false);


        }

        private void bOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The byte counts promote to int, so the largest grid, 50 x 50 = 2500, cannot
                // overflow. Integer division rejects small grids: 1 x 3 gives 200 / 3 = 66, which
                // is over 50, so an error is reported and the dialog stays open. 2 x 2 gives 50,
                // which passes, so any grid of at least four cells is accepted.
                if ((200 / (this.nbCols * this.nbRows)) > 50)
                    ErrorManager.CErrorManager.ErrorManager.AddError(this, "KEYWORDOPERATIONS_ERROR_KWGRIDINVALIDFORMAT");
                else
                {
                    // bOk has DialogResult.None, so the form closes with OK only here, after the
                    // size check.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        private void frmCustomDisplay_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Sets the lower bound of 1 again before the user interacts, then puts focus in
                // the rows box.
                tbColumns.Minimum = 1;
                tbRows.Minimum = 1;
                tbRows.Focus();
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Both ValueChanged handlers evaluate the same expression over both spinners, so whichever
        /// one changes, the enabled state of OK reflects the pair.
        /// </summary>
        private void tbRows_IntegerValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                bOk.Enabled = !(tbRows.Value == 0 || tbColumns.Value == 0);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        private void tbColumns_IntegerValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                bOk.Enabled = !(tbRows.Value == 0 || tbColumns.Value == 0);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
    }
}
