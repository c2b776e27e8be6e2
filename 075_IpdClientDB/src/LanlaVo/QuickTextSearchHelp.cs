/*
 * Help dialog for quick text search: each row shows an example query on the left and a description
 * on the right. Outside design mode, the constructor sets the title, intro, descriptions and
 * button caption from localized resources. The example labels keep their literal designer texts.
 * Clicking OK only closes the form, and exceptions are logged.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace LanlaVo
{
    public class QuickTextSearchHelp : LorviDor.IpdForm
    {
        private System.ComponentModel.IContainer components;
        private LorviDor.IpdButton btnOK;
        private Label lblJust;
        private Label lblAllWildcard;
        private Label lblSuffixWildcard;
        private Label lblQuote;
        private Label lblOr;
        private Label lblAnd;
        private Label lblPrincipalText;
        private Label lblJustDescription;
        private Label lblQuoteDescription;
        private Label lblOrDescription;
        private Label lblAllWildcardDescription;
        private Label lblSuffixWildcardDescrption;
        private Label lblAndDescription;

        private int m_LogType = 3;
        /// <summary>
        /// Constructor
        /// </summary>
        public QuickTextSearchHelp()
        {
            try
            {
                InitializeComponent();

                // Skipped in the designer, where the placeholder texts from InitializeComponent
                // stay visible.
                if (!RenlaNix.CUtilities.IsDesignMode())
                {
                    this.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ClientDatabase.InfoMsg.QUICKTEXTSEARCH_TITLE);
                    lblPrincipalText.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ClientDatabase.InfoMsg.QUICKTEXTSEARCH_TEXT_1);
                    // Descriptions are matched by row: TEXT_2 to TEXT_7 go beside lblAnd, lblOr,
                    // lblQuote, lblSuffixWildcard, lblAllWildcard and lblJust, in that order.
                    lblAndDescription.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ClientDatabase.InfoMsg.QUICKTEXTSEARCH_TEXT_2);
                    lblOrDescription.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ClientDatabase.InfoMsg.QUICKTEXTSEARCH_TEXT_3);
                    lblQuoteDescription.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ClientDatabase.InfoMsg.QUICKTEXTSEARCH_TEXT_4);
                    lblSuffixWildcardDescrption.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ClientDatabase.InfoMsg.QUICKTEXTSEARCH_TEXT_5);
                    lblAllWildcardDescription.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ClientDatabase.InfoMsg.QUICKTEXTSEARCH_TEXT_6);
                    lblJustDescription.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.ClientDatabase.InfoMsg.QUICKTEXTSEARCH_TEXT_7);
                    // The caption comes from the general resource set, not from the quick text
                    // search messages.
                    btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString((JallaDex.JallaDexDefinition)JallaDex.General.OK);                    
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Closing is the button's only effect, because its DialogResult is None.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the controls to the inherited pnlControls with layout suspended. Examples sit at x
        /// 11 and descriptions at x 123, one row every 22 pixels from y 36 to 146, with OK below.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new LorviDor.IpdButton();
            this.lblPrincipalText = new System.Windows.Forms.Label();
            this.lblAnd = new System.Windows.Forms.Label();
            this.lblOr = new System.Windows.Forms.Label();
            this.lblQuote = new System.Windows.Forms.Label();
            this.lblSuffixWildcard = new System.Windows.Forms.Label();
            this.lblAllWildcard = new System.Windows.Forms.Label();
            this.lblJust = new System.Windows.Forms.Label();
            this.lblAndDescription = new System.Windows.Forms.Label();
            this.lblSuffixWildcardDescrption = new System.Windows.Forms.Label();
            this.lblAllWildcardDescription = new System.Windows.Forms.Label();
            this.lblOrDescription = new System.Windows.Forms.Label();
            this.lblQuoteDescription = new System.Windows.Forms.Label();
            this.lblJustDescription = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.lblJustDescription);
            this.pnlControls.Controls.Add(this.lblQuoteDescription);
            this.pnlControls.Controls.Add(this.lblOrDescription);
            this.pnlControls.Controls.Add(this.lblAllWildcardDescription);
            this.pnlControls.Controls.Add(this.lblSuffixWildcardDescrption);
            this.pnlControls.Controls.Add(this.lblAndDescription);
            this.pnlControls.Controls.Add(this.lblJust);
            this.pnlControls.Controls.Add(this.lblAllWildcard);
            this.pnlControls.Controls.Add(this.lblSuffixWildcard);
            this.pnlControls.Controls.Add(this.lblQuote);
            this.pnlControls.Controls.Add(this.lblOr);
            this.pnlControls.Controls.Add(this.lblAnd);
            this.pnlControls.Controls.Add(this.lblPrincipalText);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(1107, 209);
            // 
            // btnOK
            // 
            this.btnOK.AutoCheck = false;
            this.btnOK.AutoPaintButton = true;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
            this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnOK.Checked = false;
            this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Checked;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(506, 175);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(94, 25);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Surround;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "ipdButton1";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustWide;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "ipdButton1";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblPrincipalText
            // 
            this.lblPrincipalText.AutoSize = true;
            this.lblPrincipalText.Location = new System.Drawing.Point(11, 14);
            this.lblPrincipalText.Name = "lblPrincipalText";
            this.lblPrincipalText.Size = new System.Drawing.Size(35, 13);
            this.lblPrincipalText.TabIndex = 1;
            this.lblPrincipalText.Text = "label1";
            // 
            // lblAnd
            // 
            this.lblAnd.AutoSize = true;
            this.lblAnd.Location = new System.Drawing.Point(11, 36);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(68, 13);
            this.lblAnd.TabIndex = 2;
            this.lblAnd.Text = "Yellow card :";
            // 
            // lblOr
            // 
            this.lblOr.AutoSize = true;
            this.lblOr.Location = new System.Drawing.Point(11, 58);
            this.lblOr.Name = "lblOr";
            this.lblOr.Size = new System.Drawing.Size(73, 13);
            this.lblOr.TabIndex = 3;
            this.lblOr.Text = "Yellow | card :";
            // 
            // lblQuote
            // 
            this.lblQuote.AutoSize = true;
            this.lblQuote.Location = new System.Drawing.Point(11, 80);
            this.lblQuote.Name = "lblQuote";
            this.lblQuote.Size = new System.Drawing.Size(76, 13);
            this.lblQuote.TabIndex = 4;
            this.lblQuote.Text = "\"yellow card\" :";
            // 
            // lblSuffixWildcard
            // 
            this.lblSuffixWildcard.AutoSize = true;
            this.lblSuffixWildcard.Location = new System.Drawing.Point(11, 102);
            this.lblSuffixWildcard.Name = "lblSuffixWildcard";
            this.lblSuffixWildcard.Size = new System.Drawing.Size(33, 13);
            this.lblSuffixWildcard.TabIndex = 5;
            this.lblSuffixWildcard.Text = "just* :";
            // 
            // lblAllWildcard
            // 
            this.lblAllWildcard.AutoSize = true;
            this.lblAllWildcard.Location = new System.Drawing.Point(11, 124);
            this.lblAllWildcard.Name = "lblAllWildcard";
            this.lblAllWildcard.Size = new System.Drawing.Size(36, 13);
            this.lblAllWildcard.TabIndex = 6;
            this.lblAllWildcard.Text = "*ber* :";
            // 
            // lblJust
            // 
            this.lblJust.AutoSize = true;
            this.lblJust.Location = new System.Drawing.Point(11, 146);
            this.lblJust.Name = "lblJust";
            this.lblJust.Size = new System.Drawing.Size(40, 13);
            this.lblJust.TabIndex = 7;
            this.lblJust.Text = "=card :";
            // 
            // lblAndDescription
            // 
            this.lblAndDescription.AutoSize = true;
            this.lblAndDescription.Location = new System.Drawing.Point(123, 36);
            this.lblAndDescription.Name = "lblAndDescription";
            this.lblAndDescription.Size = new System.Drawing.Size(35, 13);
            this.lblAndDescription.TabIndex = 8;
            this.lblAndDescription.Text = "label1";
            // 
            // lblSuffixWildcardDescrption
            // 
            this.lblSuffixWildcardDescrption.AutoSize = true;
            this.lblSuffixWildcardDescrption.Location = new System.Drawing.Point(123, 102);
            this.lblSuffixWildcardDescrption.Name = "lblSuffixWildcardDescrption";
            this.lblSuffixWildcardDescrption.Size = new System.Drawing.Size(35, 13);
            this.lblSuffixWildcardDescrption.TabIndex = 9;
            this.lblSuffixWildcardDescrption.Text = "label8";
            // 
            // lblAllWildcardDescription
            // 
            this.lblAllWildcardDescription.AutoSize = true;
            this.lblAllWildcardDescription.Location = new System.Drawing.Point(123, 124);
            this.lblAllWildcardDescription.Name = "lblAllWildcardDescription";
            this.lblAllWildcardDescription.Size = new System.Drawing.Size(35, 13);
            this.lblAllWildcardDescription.TabIndex = 10;
            this.lblAllWildcardDescription.Text = "label9";
            // 
            // lblOrDescription
            // 
            this.lblOrDescription.AutoSize = true;
            this.lblOrDescription.Location = new System.Drawing.Point(123, 58);
            this.lblOrDescription.Name = "lblOrDescription";
            this.lblOrDescription.Size = new System.Drawing.Size(41, 13);
            this.lblOrDescription.TabIndex = 11;
            this.lblOrDescription.Text = "label10";
            // 
            // lblQuoteDescription
            // 
            this.lblQuoteDescription.AutoSize = true;
            this.lblQuoteDescription.Location = new System.Drawing.Point(123, 80);
            this.lblQuoteDescription.Name = "lblQuoteDescription";
            this.lblQuoteDescription.Size = new System.Drawing.Size(41, 13);
            this.lblQuoteDescription.TabIndex = 12;
            this.lblQuoteDescription.Text = "label11";
            // 
            // lblJustDescription
            // 
            this.lblJustDescription.AutoSize = true;
            this.lblJustDescription.Location = new System.Drawing.Point(123, 146);
            this.lblJustDescription.Name = "lblJustDescription";
            this.lblJustDescription.Size = new System.Drawing.Size(41, 13);
            this.lblJustDescription.TabIndex = 13;
            this.lblJustDescription.Text = "label12";
            // 
            // QuickTextSearchHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1112, 232);
            this.Minimize = true;
            this.Name = "QuickTextSearchHelp";
            this.Text = "QuickTextSearchHelp";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
