/*
 * A confirmation dialog for deleting clips, with a check box that forces deletion. The caller
 * reads the DialogResult set by the Yes and No buttons, then ForceDelete. The constructor builds
 * the controls, applies colors and localized texts for the given clip count, and enables the check
 * box only when the user setting allows forced deletion.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace IpdContextMenu
{
    public class DeleteClip : LorviDor.IpdForm
    {
        /// <summary>
        /// Returns 1 when the box is ticked and 0 otherwise; a disabled box keeps its unchecked
        /// default and so yields 0.
        /// </summary>
        public byte ForceDelete
        {
            get { return (byte)(cbForceDelete.Checked ? 1 : 0); }
        }

        public DeleteClip(int nbClip)
        {
            InitializeComponent();
            // Errors during setup are silently ignored, leaving the designer texts and colors in
            // place.
            try
            {
                ChangeColors();
                ChangeLanguage(nbClip);
                cbForceDelete.Enabled = UserManager.CUserManager.UserManager.ForceDeleteClipEvenInPlaylist_Timeline;
                
                // These gray values are set after ChangeColors, so they override whatever the
                // shared color initializer applied to these controls.
                ipdPanel1.BackGroundColorTo = System.Drawing.Color.Gray;
                ipdPanel1.BackGroundColorFrom = System.Drawing.Color.Gray;
                lbText.BackColor = System.Drawing.Color.Gray;
                cbForceDelete.BackColor = System.Drawing.Color.Gray;

            }
            catch { }
        }

        public void ChangeLanguage(int nbClip)
        {
            try
            {
                // A positive count replaces %1 in the message, so 3 puts 3 into the text; zero or
                // a negative count switches to the wording for selected clips.
                if (nbClip > 0)
                {
                    lbClipToDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETECLIP").Replace("%1", nbClip.ToString());
                    this.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETECLIP_TITLE");
                }
                else
                {
                    lbClipToDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETE_SELECTED_CLIPS");
                    this.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_INFOMSG_DELETE_SELECTED_CLIPS_TITLE");
                }

                cbForceDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTEXT_MENU_DELETE_CLIP_CB");
                lbText.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTEXT_MENU_DELETE_CLIP_TEXT");

                btnNO.Text = JallaDex.JallaDex.RsxMgr.GetString("NO");
                btnYes.Text = JallaDex.JallaDex.RsxMgr.GetString("YES");
            }
            catch { }
        }
        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
                this.BackColor = Color.LightGray;
            }
            catch { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbClipToDelete = new System.Windows.Forms.Label();
            this.btnNO = new LorviDor.IpdButton();
            this.btnYes = new LorviDor.IpdButton();
            this.ipdPanel1 = new LorviDor.IpdPanel();
            this.lbText = new System.Windows.Forms.Label();
            this.cbForceDelete = new System.Windows.Forms.CheckBox();
            this.pnlControls.SuspendLayout();
            this.ipdPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.ipdPanel1);
            this.pnlControls.Controls.Add(this.btnNO);
            this.pnlControls.Controls.Add(this.btnYes);
            this.pnlControls.Controls.Add(this.lbClipToDelete);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(339, 244);
            // 
            // lbClipToDelete
            // 
            this.lbClipToDelete.AutoSize = true;
            this.lbClipToDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbClipToDelete.Location = new System.Drawing.Point(75, 14);
            this.lbClipToDelete.Name = "lbClipToDelete";
            this.lbClipToDelete.Size = new System.Drawing.Size(173, 29);
            this.lbClipToDelete.TabIndex = 2;
            this.lbClipToDelete.Text = "Delete x clip(s)";
            // 
            // btnNO
            // 
            this.btnNO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNO.AutoCheck = false;
            this.btnNO.AutoPaintButton = true;
            this.btnNO.BackColor = System.Drawing.Color.Transparent;
            this.btnNO.ButtonColorFrom = System.Drawing.Color.White;
            this.btnNO.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnNO.Checked = false;
            this.btnNO.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnNO.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNO.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnNO.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnNO.EnabledColorTo = System.Drawing.Color.White;
            this.btnNO.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNO.ForeColorButton = System.Drawing.Color.Black;
            this.btnNO.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnNO.IndexImageChecked = -1;
            this.btnNO.IndexImageDisable = -1;
            this.btnNO.IndexImageEnable = -1;
            this.btnNO.IndexImageMouseHover = -1;
            this.btnNO.LinkSurroundToAutoCheck = false;
            this.btnNO.Location = new System.Drawing.Point(263, 203);
            this.btnNO.MyImageList = null;
            this.btnNO.Name = "btnNO";
            this.btnNO.NextControlToFocus = null;
            this.btnNO.PreviousControlToFocus = null;
            this.btnNO.RadiusButton = 2F;
            this.btnNO.ResizeSurroundedButton = 4;
            this.btnNO.ShowFocus = true;
            this.btnNO.Size = new System.Drawing.Size(60, 20);
            this.btnNO.SpaceSeparator = false;
            this.btnNO.Surround = false;
            this.btnNO.SurroundAllow = false;
            this.btnNO.SurroundColor = System.Drawing.Color.Empty;
            this.btnNO.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnNO.TabIndex = 5;
            this.btnNO.Text = "No";
            this.btnNO.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnNO.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnNO.TextButton = "No";
            this.btnNO.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // btnYes
            // 
            this.btnYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYes.AutoCheck = false;
            this.btnYes.AutoPaintButton = true;
            this.btnYes.BackColor = System.Drawing.Color.Transparent;
            this.btnYes.ButtonColorFrom = System.Drawing.Color.White;
            this.btnYes.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnYes.Checked = false;
            this.btnYes.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.DisplayMode = LorviDor.IpdButton.DisplayModes.Normal;
            this.btnYes.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnYes.EnabledColorTo = System.Drawing.Color.White;
            this.btnYes.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYes.ForeColorButton = System.Drawing.Color.Black;
            this.btnYes.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnYes.IndexImageChecked = -1;
            this.btnYes.IndexImageDisable = -1;
            this.btnYes.IndexImageEnable = -1;
            this.btnYes.IndexImageMouseHover = -1;
            this.btnYes.LinkSurroundToAutoCheck = false;
            this.btnYes.Location = new System.Drawing.Point(197, 203);
            this.btnYes.MyImageList = null;
            this.btnYes.Name = "btnYes";
            this.btnYes.NextControlToFocus = null;
            this.btnYes.PreviousControlToFocus = null;
            this.btnYes.RadiusButton = 2F;
            this.btnYes.ResizeSurroundedButton = 4;
            this.btnYes.ShowFocus = true;
            this.btnYes.Size = new System.Drawing.Size(60, 20);
            this.btnYes.SpaceSeparator = false;
            this.btnYes.Surround = false;
            this.btnYes.SurroundAllow = false;
            this.btnYes.SurroundColor = System.Drawing.Color.Empty;
            this.btnYes.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnYes.TabIndex = 4;
            this.btnYes.Text = "Yes";
            this.btnYes.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnYes.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnYes.TextButton = "Yes";
            this.btnYes.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // ipdPanel1
            // 
            this.ipdPanel1.AutoPaintButton = true;
            this.ipdPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel1.BackGroundColorFrom = System.Drawing.Color.Gray;
            this.ipdPanel1.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel1.Controls.Add(this.lbText);
            this.ipdPanel1.Controls.Add(this.cbForceDelete);
            this.ipdPanel1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel1.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel1.IndexImage = -1;
            this.ipdPanel1.Location = new System.Drawing.Point(6, 58);
            this.ipdPanel1.MyImageList = null;
            this.ipdPanel1.Name = "ipdPanel1";
            this.ipdPanel1.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel1.Radius = 10F;
            this.ipdPanel1.Size = new System.Drawing.Size(324, 129);
            this.ipdPanel1.TabIndex = 22;
            this.ipdPanel1.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel1.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // lbText
            // 
            this.lbText.ForeColor = System.Drawing.Color.Silver;
            this.lbText.Location = new System.Drawing.Point(38, 46);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(265, 72);
            this.lbText.TabIndex = 1;
            this.lbText.Text = "If you tick this box, the clip will be deleted even if it is present in online playlists, and removed from these playlists as well.\r\n\r\nA reference to the clip will be kept in offline playlists.";
            // 
            // cbForceDelete
            // 
            this.cbForceDelete.AutoSize = true;
            this.cbForceDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbForceDelete.ForeColor = System.Drawing.Color.White;
            this.cbForceDelete.Location = new System.Drawing.Point(10, 16);
            this.cbForceDelete.Name = "cbForceDelete";
            this.cbForceDelete.Size = new System.Drawing.Size(293, 19);
            this.cbForceDelete.TabIndex = 0;
            this.cbForceDelete.Text = "Delete clip even if present in a playlist or timeline ";
            this.cbForceDelete.UseVisualStyleBackColor = true;
            // 
            // DeleteClip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 267);
            this.Name = "DeleteClip";
            this.Text = "DeleteClip";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ipdPanel1.ResumeLayout(false);
            this.ipdPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbClipToDelete;
        private LorviDor.IpdButton btnNO;
        private LorviDor.IpdButton btnYes;
        private LorviDor.IpdPanel ipdPanel1;
        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.CheckBox cbForceDelete;
    }
}
