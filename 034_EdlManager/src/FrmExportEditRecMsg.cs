/*
 * A confirmation dialog that reports the user's answer through DialogResult: OK means export
 * anyway and Cancel means don't export. The constructor builds the controls, applies colours, then
 * replaces the designer's English texts with localized resource strings. Each click handler sets
 * the result and closes the form. Exceptions in these steps are logged under m_LogType instead of
 * propagating.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using JallaDex;
using static RenlaNix.TorvoLinSystemColors;
using Log.CLog;
using LorviDor;

namespace EdlManager
{
    /// <summary>
    /// Summary description for FrmExportEditRecMsg.
    /// </summary>
    public class FrmExportEditRecMsg : IpdForm
    {
        //*******************************************//
        // Log Information.                          //
        // 182	EdlManager.FrmExportEditRecMsg       //
        //*******************************************//

        #region Fields

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lbMessage;

        private IpdButton btnDontExport;
        private IpdButton btnExport;

        /// <summary>
        /// Log type sent with every exception logged by this form; it matches the number in the
        /// header block.
        /// </summary>
        private int m_LogType = 182;

        #endregion

        #region Constructor

        public FrmExportEditRecMsg()
        {
            try
            {
                // Must run first, because the colour and text steps below act on controls created
                // here.
                InitializeComponent();
                //
                //Inicializa En Color
                //
                TorvoLinSystemColor.InitializeColor(this);
                //
                //Inicializa el fom en el idioma
                //
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PL_EXPORT_EDITREC_CAPTION");
                this.lbMessage.Text = JallaDex.JallaDex.RsxMgr.GetString("PL_EXPORT_EDITREC_TEXT");
                this.btnDontExport.Text = JallaDex.JallaDex.RsxMgr.GetString("PL_EXPORT_EDITREC_BTNNOEXPORT");
                this.btnExport.Text = JallaDex.JallaDex.RsxMgr.GetString("PL_EXPORT_EDITREC_BTNEXPORT");
            }
            catch (Exception ex)
            {
                // If a resource lookup fails after InitializeComponent, the remaining captions
                // keep their designer English texts.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Public Methods
        #endregion

        #region Events

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The buttons' own DialogResult is None, so this assignment is what tells the
                // caller to export once the form closes.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnDontExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel tells the caller not to export.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if(disposing &&	components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Adds the label and both buttons to pnlControls, which comes from the base form, and
        /// suspends layout on both until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExport = new LorviDor.IpdButton();
            this.btnDontExport = new LorviDor.IpdButton();
            this.lbMessage = new System.Windows.Forms.Label();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.lbMessage);
            this.pnlControls.Controls.Add(this.btnDontExport);
            this.pnlControls.Controls.Add(this.btnExport);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(408, 127);
            // 
            // btnExport
            // 
            this.btnExport.AutoCheck = false;
            this.btnExport.AutoPaintButton = true;
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.ButtonColorFrom = System.Drawing.Color.White;
            this.btnExport.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnExport.Checked = false;
            this.btnExport.CheckedState = LorviDor.IpdButton.enumCheckState.Flat;
            this.btnExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExport.DisplayMode = LorviDor.IpdButton.DisplayModes.Standard;
            this.btnExport.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnExport.EnabledColorTo = System.Drawing.Color.White;
            this.btnExport.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnExport.ForeColorButton = System.Drawing.Color.Black;
            this.btnExport.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.btnExport.IndexImageChecked = -1;
            this.btnExport.IndexImageDisable = -1;
            this.btnExport.IndexImageEnable = -1;
            this.btnExport.IndexImageMouseHover = -1;
            this.btnExport.LinkSurroundToAutoCheck = false;
            this.btnExport.Location = new System.Drawing.Point(38, 85);
            this.btnExport.MyImageList = null;
            this.btnExport.Name = "btnExport";
            this.btnExport.NextControlToFocus = null;
            this.btnExport.PreviousControlToFocus = null;
            this.btnExport.RadiusButton = 2F;
            this.btnExport.ResizeSurroundedButton = 4;
            this.btnExport.ShowFocus = true;
            this.btnExport.Size = new System.Drawing.Size(120, 20);
            this.btnExport.SpaceSeparator = false;
            this.btnExport.Surround = false;
            this.btnExport.SurroundAllow = false;
            this.btnExport.SurroundColor = System.Drawing.Color.Empty;
            this.btnExport.SurroundType = LorviDor.IpdButton.enumSurroundType.Flat;
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "Export anyway";
            this.btnExport.TextAjust = LorviDor.IpdButton.enumTextAjust.AlwaysAdjust;
            this.btnExport.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnExport.TextButton = "Export anyway";
            this.btnExport.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnDontExport
            // 
            this.btnDontExport.AutoCheck = false;
            this.btnDontExport.AutoPaintButton = true;
            this.btnDontExport.BackColor = System.Drawing.Color.Transparent;
            this.btnDontExport.ButtonColorFrom = System.Drawing.Color.White;
            this.btnDontExport.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnDontExport.Checked = false;
            this.btnDontExport.CheckedState = LorviDor.IpdButton.enumCheckState.Flat;
            this.btnDontExport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDontExport.DisplayMode = LorviDor.IpdButton.DisplayModes.Standard;
            this.btnDontExport.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnDontExport.EnabledColorTo = System.Drawing.Color.White;
            this.btnDontExport.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnDontExport.ForeColorButton = System.Drawing.Color.Black;
            this.btnDontExport.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
            this.btnDontExport.IndexImageChecked = -1;
            this.btnDontExport.IndexImageDisable = -1;
            this.btnDontExport.IndexImageEnable = -1;
            this.btnDontExport.IndexImageMouseHover = -1;
            this.btnDontExport.LinkSurroundToAutoCheck = false;
            this.btnDontExport.Location = new System.Drawing.Point(230, 85);
            this.btnDontExport.MyImageList = null;
            this.btnDontExport.Name = "btnDontExport";
            this.btnDontExport.NextControlToFocus = null;
            this.btnDontExport.PreviousControlToFocus = null;
            this.btnDontExport.RadiusButton = 2F;
            this.btnDontExport.ResizeSurroundedButton = 4;
            this.btnDontExport.ShowFocus = true;
            this.btnDontExport.Size = new System.Drawing.Size(120, 20);
            this.btnDontExport.SpaceSeparator = false;
            this.btnDontExport.Surround = false;
            this.btnDontExport.SurroundAllow = false;
            this.btnDontExport.SurroundColor = System.Drawing.Color.Empty;
            this.btnDontExport.SurroundType = LorviDor.IpdButton.enumSurroundType.Flat;
            this.btnDontExport.TabIndex = 1;
            this.btnDontExport.Text = "Don\'t Export";
            this.btnDontExport.TextAjust = LorviDor.IpdButton.enumTextAjust.AlwaysAdjust;
            this.btnDontExport.TextAlign = LorviDor.IpdButton.enumTextAlign.Center;
            this.btnDontExport.TextButton = "Don\'t Export";
            this.btnDontExport.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnDontExport.Click += new System.EventHandler(this.btnDontExport_Click);
            // 
            // lbMessage
            // 
            this.lbMessage.Location = new System.Drawing.Point(10, 30);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(375, 35);
            this.lbMessage.TabIndex = 2;
            this.lbMessage.Text = "Are you sure you want to export this editrec playlist, it’s longer than 23 hours?" +
    " \r\n You should unload it from the editrec channel before exporting it.";
            // 
            // FrmExportEditRecMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 150);
            this.Name = "FrmExportEditRecMsg";
            this.Text = "FrmExportEditRecMsg";
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
