/*
 * A modal dialog that asks for a name for a new page and whether to insert it before or after the
 * current page. The constructor builds the controls, applies colors and resource texts, then
 * resets the name to empty and the position to after. The Before and After buttons store the
 * trimmed name and the chosen side, then close the dialog with OK; Cancel clears the name and
 * closes with Cancel. Callers read PageName and InsertAfter once the dialog returns. While the
 * name box has focus, the matrix shortcuts are switched off.
 */
#region Using_________________________________________________________________
using System;
using static RenlaNix.StaticMatrixFunction;
using System.Windows.Forms;
using static RenlaNix.TorvoLinSystemColors;
#endregion


namespace KeywordOperations
{
    /// <summary>
    /// Summary description for InsertPage.
    /// </summary>
    public class InsertPage : LorviDor.IpdForm
    {
        #region members___________________________________________________________________________
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Module code passed to the logger with every exception caught in this form.
        /// </summary>
        private int m_LogType = 14;
        /// <summary>
        /// Trimmed page name; empty until Before or After accepts a non-empty name, and set back to
        /// empty by Cancel.
        /// </summary>
        private string m_PageName;
        /// <summary>
        /// True when the page goes after the current one; starts true, and Cancel leaves it
        /// unchanged.
        /// </summary>
        private bool m_InsertAfter;
        #endregion
        #region accessors_________________________________________________________________________
        public string PageName
        {
            get {return m_PageName;}
        }
        public bool InsertAfter
        {
            get {return m_InsertAfter;}
        }
        #endregion


        #region constructors______________________________________________________________________
        public InsertPage()
        {
            try
            {

                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                // Colors and resource texts must be applied after InitializeComponent, because
                // both set properties on controls it creates.
                ChangeColors();
                ChangeLanguage();
                m_PageName = "";
                m_InsertAfter = true;
            }
            catch (Exception ex) 
            {Log.CLog.Log.AddException(m_LogType,ex);}
        }
        #endregion


        #region Overridden_method__________________________________________________________________

        public void ChangeLanguage()
        {
            try
            {
                this.lRows.Text = JallaDex.JallaDex.RsxMgr.GetString("FRMGRID_INSERTPAGE_ABANSWER");
                this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("FRMGRID_NAME");
                this.label2.Text = JallaDex.JallaDex.RsxMgr.GetString("FRMGRID_GIVENAME");
                this.buttonbefore.Text = JallaDex.JallaDex.RsxMgr.GetString("FRMGRID_INSERTPAGE_BTBEFORE");
                this.buttonafter.Text = JallaDex.JallaDex.RsxMgr.GetString("FRMGRID_INSERTPAGE_BTAFTER");
                this.bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("FRMGRID_INSERTPAGE_CAPTION");
            }
            catch (Exception ex)
            { Log.CLog.Log.AddException(m_LogType,ex);}
        }
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            { Log.CLog.Log.AddException(m_LogType,ex);}
        }
        #endregion


        #region Events


        private void buttonbefore_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The text box holds at most 24 characters (MaxLength), and trimming removes
                // surrounding spaces, so "  Intro " becomes "Intro".
                m_PageName = textBoxPageName.Text.Trim();
                // Both buttons start enabled because TextChanged has not fired yet, so this check
                // is what stops an empty or blank name from closing the dialog; returning leaves
                // it open.
                if(m_PageName.Length == 0)
                    return;
                m_InsertAfter = false;
                // Setting DialogResult closes a modal form; this button's own DialogResult is
                // None, so closing only happens after the name check passes.
                this.DialogResult = DialogResult.OK;
            }
            catch(Exception ex)
            {Log.CLog.Log.AddException(m_LogType,ex);}
        }

        private void buttonafter_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_PageName = textBoxPageName.Text.Trim();
                if(m_PageName.Length == 0)
                    return;
                m_InsertAfter = true;
                this.DialogResult = DialogResult.OK;
            }
            catch(Exception ex)
            {Log.CLog.Log.AddException(m_LogType,ex);}
        }

        private void bCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_PageName = "";
                // bCancel also has DialogResult Cancel set in the designer, so the form closes
                // even if this line is not reached.
                this.DialogResult = DialogResult.Cancel;
            }
            catch(Exception ex)
            {Log.CLog.Log.AddException(m_LogType,ex);}
        }

        private void textBoxPageName_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Shortcuts are off only while the name box has focus; Leave turns them back on,
                // so the Enter and Leave handlers must stay paired.
                matrix.DeactivateShortcut();
            }
            catch(Exception ex)
            {Log.CLog.Log.AddException(m_LogType,ex);}
        }

        private void textBoxPageName_Leave(object sender, System.EventArgs e)
        {
            try
            {
                matrix.ActivateShortcut();
            }
            catch(Exception ex)
            {Log.CLog.Log.AddException(m_LogType,ex);}
        }

        private void textBoxPageName_Changed(object sender, System.EventArgs e)
        {
            try
            {
                // Both buttons are enabled or disabled together, based on the trimmed text, so
                // typing "   " disables them and any visible character enables them.
                if(textBoxPageName.Text.Trim().Length==0)
                {
                    buttonafter.Enabled = false;
                    buttonbefore.Enabled = false;
                }
                else
                {
                    buttonafter.Enabled = true;
                    buttonbefore.Enabled = true;
                }
            }
            catch(Exception ex)
            {Log.CLog.Log.AddException(m_LogType,ex);}
        }

        private void textBoxPageName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Only Enter ('\r') is handled. It moves focus to the After button instead of
                // clicking it, so the user still has to confirm. The keystroke is not marked as
                // handled.
                if(e.KeyChar != '\r')
                    return;
                if(buttonafter.CanFocus)
                    buttonafter.Focus();
            }
            catch(Exception ex)
            {Log.CLog.Log.AddException(m_LogType,ex);}
        }
        #endregion

        #region controlCreation____________________________________________________________________
        protected override void Dispose( bool disposing )
        {
            // Only on explicit disposal is the designer container released, before the base form
            // disposes itself.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		private System.Windows.Forms.Label lRows;
		private System.Windows.Forms.Label label1;
        #endregion

		private System.Windows.Forms.TextBox textBoxPageName;
		private System.Windows.Forms.Label label2;
		private LorviDor.IpdButton buttonbefore;
		private LorviDor.IpdButton buttonafter;
		private LorviDor.IpdButton bCancel;
		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.lRows = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPageName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonbefore = new LorviDor.IpdButton();
            this.buttonafter = new LorviDor.IpdButton();
            this.bCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.bCancel);
            this.pnlControls.Controls.Add(this.buttonafter);
            this.pnlControls.Controls.Add(this.buttonbefore);
            this.pnlControls.Controls.Add(this.label2);
            this.pnlControls.Controls.Add(this.textBoxPageName);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Controls.Add(this.lRows);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(399, 191);
            // 
            // lRows
            // 
            this.lRows.Location = new System.Drawing.Point(0, 112);
            this.lRows.Name = "lRows";
            this.lRows.Size = new System.Drawing.Size(392, 23);
            this.lRows.TabIndex = 9;
            this.lRows.Text = "Would you like to insert the new page before or after the current page?";
            this.lRows.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 23);
            this.label1.TabIndex = 10;
            this.label1.Text = "Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxPageName
            // 
            this.textBoxPageName.AccessibleRole = System.Windows.Forms.AccessibleRole.Cursor;
            this.textBoxPageName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxPageName.Location = new System.Drawing.Point(80, 40);
            this.textBoxPageName.MaxLength = 24;
            this.textBoxPageName.Name = "textBoxPageName";
            this.textBoxPageName.Size = new System.Drawing.Size(280, 20);
            this.textBoxPageName.TabIndex = 1;
            this.textBoxPageName.Enter += new System.EventHandler(this.textBoxPageName_Enter);
            this.textBoxPageName.Leave += new System.EventHandler(this.textBoxPageName_Leave);
            this.textBoxPageName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPageName_KeyPress);
            this.textBoxPageName.TextChanged += new System.EventHandler(this.textBoxPageName_Changed);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(392, 23);
            this.label2.TabIndex = 16;
            this.label2.Text = "Please give the new page a name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonbefore
            // 
            this.buttonbefore.AutoCheck = false;
            this.buttonbefore.AutoPaintButton = true;
            this.buttonbefore.BackColor = System.Drawing.Color.Transparent;
            this.buttonbefore.ButtonColorFrom = System.Drawing.Color.White;
            this.buttonbefore.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttonbefore.Checked = false;
            this.buttonbefore.CheckedState = LorviDor.IpdButton.enumCheckState.CS_True_No_Controled;
            this.buttonbefore.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonbefore.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonbefore.ForeColorButton = System.Drawing.Color.Black;
            this.buttonbefore.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageUnderText;
            this.buttonbefore.IndexImageChecked = -1;
            this.buttonbefore.IndexImageDisable = -1;
            this.buttonbefore.IndexImageEnable = -1;
            this.buttonbefore.IndexImageMouseHover = -1;
            this.buttonbefore.LinkSurroundToAutoCheck = false;
            this.buttonbefore.Location = new System.Drawing.Point(124, 162);
            this.buttonbefore.MyImageList = null;
            this.buttonbefore.Name = "buttonbefore";
            this.buttonbefore.RadiusButton = 2F;
            this.buttonbefore.ResizeSurroundedButton = 4;
            this.buttonbefore.ShowFocus = true;
            this.buttonbefore.Size = new System.Drawing.Size(97, 20);
            this.buttonbefore.SpaceSeparator = false;
            this.buttonbefore.Surround = false;
            this.buttonbefore.SurroundAllow = false;
            this.buttonbefore.SurroundColor = System.Drawing.Color.Empty;
            this.buttonbefore.SurroundType = LorviDor.IpdButton.enumSurroundType.ST_RoundRect;
            this.buttonbefore.TabIndex = 17;
            this.buttonbefore.Text = "Before current";
            this.buttonbefore.TextAjust = LorviDor.IpdButton.enumTextAjust.TA_true_no_scale_character;
            this.buttonbefore.TextAlign = LorviDor.IpdButton.enumTextAlign.TextUnderImage;
            this.buttonbefore.TextButton = "Before current";
            this.buttonbefore.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.buttonbefore.Click += new System.EventHandler(this.buttonbefore_Click);
            // 
            // buttonafter
            // 
            this.buttonafter.AutoCheck = false;
            this.buttonafter.AutoPaintButton = true;
            this.buttonafter.BackColor = System.Drawing.Color.Transparent;
            this.buttonafter.ButtonColorFrom = System.Drawing.Color.White;
            this.buttonafter.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttonafter.Checked = false;
            this.buttonafter.CheckedState = LorviDor.IpdButton.enumCheckState.CS_True_No_Controled;
            this.buttonafter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonafter.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonafter.ForeColorButton = System.Drawing.Color.Black;
            this.buttonafter.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageUnderText;
            this.buttonafter.IndexImageChecked = -1;
            this.buttonafter.IndexImageDisable = -1;
            this.buttonafter.IndexImageEnable = -1;
            this.buttonafter.IndexImageMouseHover = -1;
            this.buttonafter.LinkSurroundToAutoCheck = false;
            this.buttonafter.Location = new System.Drawing.Point(227, 162);
            this.buttonafter.MyImageList = null;
            this.buttonafter.Name = "buttonafter";
            this.buttonafter.RadiusButton = 2F;
            this.buttonafter.ResizeSurroundedButton = 4;
            this.buttonafter.ShowFocus = true;
            this.buttonafter.Size = new System.Drawing.Size(97, 20);
            this.buttonafter.SpaceSeparator = false;
            this.buttonafter.Surround = false;
            this.buttonafter.SurroundAllow = false;
            this.buttonafter.SurroundColor = System.Drawing.Color.Empty;
            this.buttonafter.SurroundType = LorviDor.IpdButton.enumSurroundType.ST_RoundRect;
            this.buttonafter.TabIndex = 18;
            this.buttonafter.Text = "After current";
            this.buttonafter.TextAjust = LorviDor.IpdButton.enumTextAjust.TA_true_no_scale_character;
            this.buttonafter.TextAlign = LorviDor.IpdButton.enumTextAlign.TextUnderImage;
            this.buttonafter.TextButton = "After current";
            this.buttonafter.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.buttonafter.Click += new System.EventHandler(this.buttonafter_Click);
            // 
            // bCancel
            // 
            this.bCancel.AutoCheck = false;
            this.bCancel.AutoPaintButton = true;
            this.bCancel.BackColor = System.Drawing.Color.Transparent;
            this.bCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.bCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.bCancel.Checked = false;
            this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CS_True_No_Controled;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCancel.ForeColorButton = System.Drawing.Color.Black;
            this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageUnderText;
            this.bCancel.IndexImageChecked = -1;
            this.bCancel.IndexImageDisable = -1;
            this.bCancel.IndexImageEnable = -1;
            this.bCancel.IndexImageMouseHover = -1;
            this.bCancel.LinkSurroundToAutoCheck = false;
            this.bCancel.Location = new System.Drawing.Point(330, 162);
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
            this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.ST_RoundRect;
            this.bCancel.TabIndex = 19;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.TA_true_no_scale_character;
            this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.TextUnderImage;
            this.bCancel.TextButton = "Cancel";
            this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // InsertPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 214);
            this.Name = "InsertPage";
            this.Text = "Insert a new page";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion

    }
}
