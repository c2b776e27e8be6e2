/*
 * A confirmation dialog before playlists and their clips are deleted, in which the user ticks
 * which of four items (HRClip, HRFile, LRClip, LRFile) to delete. The constructor restores the
 * last confirmed choice from the user session under the DeleteAssetItems tag. Each tick, made on a
 * checkbox or its label, re-evaluates whether OK may be pressed. OK copies the four ticks into
 * m_userChoice and writes it back to the same session tag, so the next dialog opens with it. Both
 * buttons carry a DialogResult, so the caller shows the dialog and reads userChoice or the four
 * flag properties afterwards.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CLog = Log.CLog;
using JallaDex;
using RenlaNix;
using LorviDor;

namespace PlaylistControler
{
    public class DeletePlaylistAndClips : LorviDor.IpdForm
    {
        private IPClipManager.SelectedAssetItemsChoice m_userChoice;
        private System.ComponentModel.IContainer components = null;
        private LorviDor.IpdButton btnCancel;
        private LorviDor.IpdButton btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbLRClip;
        private System.Windows.Forms.CheckBox cbLRClip;
        private System.Windows.Forms.Panel panelLRClip;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbLRFile;
        private System.Windows.Forms.CheckBox cbLRFile;
        private System.Windows.Forms.Panel panelLRFile;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbHRFile;
        private System.Windows.Forms.CheckBox cbHRFile;
        private System.Windows.Forms.Panel panelHRFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbHRClip;
        private System.Windows.Forms.CheckBox cbHRClip;
        private System.Windows.Forms.Panel panelHRClip;
        public bool HRClip { get { return cbHRClip.Checked; } }
        public bool LRClip { get { return cbLRClip.Checked; } }
        public bool HRFile { get { return cbHRFile.Checked; } }
        public bool LRFile { get { return cbLRFile.Checked; } }
        /// <summary>
        /// Before OK is clicked this is a freshly constructed choice; btnOK_Click fills it and
        /// stores it in the session.
        /// </summary>
        public IPClipManager.SelectedAssetItemsChoice userChoice { get { return m_userChoice; } }
        
        /// <summary>
        /// Passed to CLog.Log.AddException by every handler in this form that logs its exceptions.
        /// </summary>
        private Int32 m_LogType = 38;
        public DeletePlaylistAndClips()
        {
            InitializeComponent();

            try
            {
                this.ChangeLanguage();
                this.ChangeColors();

                // The 32x32 images are shown in 16x16 panels whose BackgroundImageLayout is
                // Stretch, so they are scaled down.
                this.panelHRClip.BackgroundImage = IpdImages.ipdImage.ImageList32x32.Images[159];
                this.panelLRClip.BackgroundImage = IpdImages.ipdImage.ImageList32x32.Images[160];
                this.panelHRFile.BackgroundImage = IpdImages.ipdImage.ImageList32x32.Images[157];
                this.panelLRFile.BackgroundImage = IpdImages.ipdImage.ImageList32x32.Images[158];

                IPClipManager.SelectedAssetItemsChoice chk = new IPClipManager.SelectedAssetItemsChoice();

                // Setting the checkboxes below raises cb_CheckedChanged for each one whose value
                // changes, so the OK button's enabled state follows the restored choice. For
                // example, with no stored choice all four go from the designer's true to false,
                // and the last change disables OK.
                chk = (IPClipManager.SelectedAssetItemsChoice)UserManager.CUserManager.UserManager.SessionParameter.Get(CIPRemoteConstants.SessionTagType.DeleteAssetItems);
                if (chk != null)
                {
                    this.cbHRClip.Checked = chk.HRClip;
                    this.cbHRFile.Checked = chk.HRFile;
                    this.cbLRClip.Checked = chk.LRClip;
                    this.cbLRFile.Checked = chk.LRFile;
                }
                else
                {
                    this.cbHRClip.Checked = false;
                    this.cbHRFile.Checked = false;
                    this.cbLRClip.Checked = false;
                    this.cbLRFile.Checked = false;
                }

                // Created last in the try block, so it exists only if the steps above did not
                // throw.
                m_userChoice = new IPClipManager.SelectedAssetItemsChoice();
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Any exception here is discarded without logging, unlike the other handlers in this form.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Replaces the designer's default texts with resource strings looked up by key; the
        /// constructor calls it before the checkbox state is restored.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_CONFIRMATION_DEL_PL_AND_CLIPS");
                this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MSG_DEL_PL_AND_CLIP");
                this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_BTN_DEL_PL_AND_CLIPS");
                this.btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("CANCEL");

                this.lbHRClip.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_SELECT_ASSET_ITEM_HCLIP");
                this.lbLRClip.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_SELECT_ASSET_ITEM_LCLIP");
                this.lbHRFile.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_SELECT_ASSET_ITEM_HFILE");
                this.lbLRFile.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_SELECT_ASSET_ITEM_LFILE");
            }
            catch(Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }
        /// <summary>
        /// Shared by all four checkboxes: OK is enabled when at least one is ticked and disabled
        /// when none is, so an empty selection cannot be confirmed with that button.
        /// </summary>
        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.cbHRFile.Checked && !this.cbLRClip.Checked && !this.cbHRClip.Checked && !this.cbLRFile.Checked)
                {
                    this.btnOK.Enabled = false;
                }
                else
                {
                    this.btnOK.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// The labels sit beside text-less checkboxes, so clicking one toggles its checkbox. The
        /// toggle raises CheckedChanged, which keeps the OK button's state in step.
        /// </summary>
        private void lbHRClip_Click(object sender, EventArgs e)
        {
            try
            {
                this.cbHRClip.Checked = !this.cbHRClip.Checked;
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        private void lbHRFile_Click(object sender, EventArgs e)
        {
            try
            {
                this.cbHRFile.Checked = !this.cbHRFile.Checked;
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        private void lbLRClip_Click(object sender, EventArgs e)
        {
            try
            {
                this.cbLRClip.Checked = !this.cbLRClip.Checked;
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        private void lbLRFile_Click(object sender, EventArgs e)
        {
            try
            {
                this.cbLRFile.Checked = !this.cbLRFile.Checked;
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// btnOK has DialogResult.OK, so the form closes after this runs. Cancel stores nothing,
        /// which leaves the previous session choice in place for the next dialog.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_userChoice.HRClip = this.HRClip;
                m_userChoice.HRFile = this.HRFile;
                m_userChoice.LRClip = this.LRClip;
                m_userChoice.LRFile = this.LRFile;
                UserManager.CUserManager.UserManager.SessionParameter.Add(CIPRemoteConstants.SessionTagType.DeleteAssetItems, m_userChoice);
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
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
        /// pnlControls is not declared in this class, so it comes from the IpdForm base. The
        /// designer ticks every checkbox, but the constructor overrides these ticks from the
        /// session, or clears them all when no choice is stored.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbLRClip = new System.Windows.Forms.Label();
            this.cbLRClip = new System.Windows.Forms.CheckBox();
            this.panelLRClip = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbLRFile = new System.Windows.Forms.Label();
            this.cbLRFile = new System.Windows.Forms.CheckBox();
            this.panelLRFile = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbHRFile = new System.Windows.Forms.Label();
            this.cbHRFile = new System.Windows.Forms.CheckBox();
            this.panelHRFile = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbHRClip = new System.Windows.Forms.Label();
            this.cbHRClip = new System.Windows.Forms.CheckBox();
            this.panelHRClip = new System.Windows.Forms.Panel();
            this.pnlControls.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.panel3);
            this.pnlControls.Controls.Add(this.panel4);
            this.pnlControls.Controls.Add(this.panel2);
            this.pnlControls.Controls.Add(this.panel1);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnOK);
            this.pnlControls.Controls.Add(this.label1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(454, 242);
            this.pnlControls.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(415, 37);
            this.label1.TabIndex = 100;
            this.label1.Text = "This operation will PERMANENTLY DELETE the selected playlist AND all their clips.  This operation is not reversible.  Select which clip elements to delete in the clips :";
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
            this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnOK.EnabledColorTo = System.Drawing.Color.White;
            this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColorButton = System.Drawing.Color.Black;
            this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnOK.IndexImageChecked = -1;
            this.btnOK.IndexImageDisable = -1;
            this.btnOK.IndexImageEnable = -1;
            this.btnOK.IndexImageMouseHover = -1;
            this.btnOK.LinkSurroundToAutoCheck = false;
            this.btnOK.Location = new System.Drawing.Point(39, 203);
            this.btnOK.MyImageList = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NextControlToFocus = null;
            this.btnOK.PreviousControlToFocus = null;
            this.btnOK.RadiusButton = 2F;
            this.btnOK.ResizeSurroundedButton = 4;
            this.btnOK.ShowFocus = true;
            this.btnOK.Size = new System.Drawing.Size(203, 20);
            this.btnOK.SpaceSeparator = false;
            this.btnOK.Surround = false;
            this.btnOK.SurroundAllow = false;
            this.btnOK.SurroundColor = System.Drawing.Color.Empty;
            this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Permanently delete playlist and clips";
            this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Ellipsis;
            this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnOK.TextButton = "Permanently delete playlist and clips";
            this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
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
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnCancel.IndexImageChecked = -1;
            this.btnCancel.IndexImageDisable = -1;
            this.btnCancel.IndexImageEnable = -1;
            this.btnCancel.IndexImageMouseHover = -1;
            this.btnCancel.LinkSurroundToAutoCheck = false;
            this.btnCancel.Location = new System.Drawing.Point(287, 203);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(74, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Ellipsis;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbLRClip);
            this.panel3.Controls.Add(this.cbLRClip);
            this.panel3.Controls.Add(this.panelLRClip);
            this.panel3.Location = new System.Drawing.Point(91, 118);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(220, 24);
            this.panel3.TabIndex = 103;
            // 
            // lbLRClip
            // 
            this.lbLRClip.AutoSize = true;
            this.lbLRClip.Location = new System.Drawing.Point(66, 4);
            this.lbLRClip.Name = "lbLRClip";
            this.lbLRClip.Size = new System.Drawing.Size(60, 13);
            this.lbLRClip.TabIndex = 12;
            this.lbLRClip.Text = "Lo Res clip";
            this.lbLRClip.Click += new System.EventHandler(this.lbLRClip_Click);
            // 
            // cbLRClip
            // 
            this.cbLRClip.AutoSize = true;
            this.cbLRClip.Checked = true;
            this.cbLRClip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLRClip.Location = new System.Drawing.Point(14, 3);
            this.cbLRClip.Name = "cbLRClip";
            this.cbLRClip.Size = new System.Drawing.Size(15, 14);
            this.cbLRClip.TabIndex = 9;
            this.cbLRClip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbLRClip.UseVisualStyleBackColor = true;
            this.cbLRClip.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // panelLRClip
            // 
            this.panelLRClip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelLRClip.Location = new System.Drawing.Point(36, 2);
            this.panelLRClip.Name = "panelLRClip";
            this.panelLRClip.Size = new System.Drawing.Size(16, 16);
            this.panelLRClip.TabIndex = 16;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbLRFile);
            this.panel4.Controls.Add(this.cbLRFile);
            this.panel4.Controls.Add(this.panelLRFile);
            this.panel4.Location = new System.Drawing.Point(91, 148);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(220, 24);
            this.panel4.TabIndex = 104;
            // 
            // lbLRFile
            // 
            this.lbLRFile.AutoSize = true;
            this.lbLRFile.Location = new System.Drawing.Point(66, 4);
            this.lbLRFile.Name = "lbLRFile";
            this.lbLRFile.Size = new System.Drawing.Size(57, 13);
            this.lbLRFile.TabIndex = 14;
            this.lbLRFile.Text = "Lo Res file";
            this.lbLRFile.Click += new System.EventHandler(this.lbLRFile_Click);
            // 
            // cbLRFile
            // 
            this.cbLRFile.AutoSize = true;
            this.cbLRFile.Checked = true;
            this.cbLRFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLRFile.Location = new System.Drawing.Point(14, 3);
            this.cbLRFile.Name = "cbLRFile";
            this.cbLRFile.Size = new System.Drawing.Size(15, 14);
            this.cbLRFile.TabIndex = 10;
            this.cbLRFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbLRFile.UseVisualStyleBackColor = true;
            this.cbLRFile.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // panelLRFile
            // 
            this.panelLRFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelLRFile.Location = new System.Drawing.Point(36, 2);
            this.panelLRFile.Name = "panelLRFile";
            this.panelLRFile.Size = new System.Drawing.Size(16, 16);
            this.panelLRFile.TabIndex = 18;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbHRFile);
            this.panel2.Controls.Add(this.cbHRFile);
            this.panel2.Controls.Add(this.panelHRFile);
            this.panel2.Location = new System.Drawing.Point(91, 88);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(220, 24);
            this.panel2.TabIndex = 105;
            // 
            // lbHRFile
            // 
            this.lbHRFile.AutoSize = true;
            this.lbHRFile.Location = new System.Drawing.Point(66, 4);
            this.lbHRFile.Name = "lbHRFile";
            this.lbHRFile.Size = new System.Drawing.Size(67, 13);
            this.lbHRFile.TabIndex = 13;
            this.lbHRFile.Text = "High Res file";
            this.lbHRFile.Click += new System.EventHandler(this.lbHRFile_Click);
            // 
            // cbHRFile
            // 
            this.cbHRFile.AutoSize = true;
            this.cbHRFile.Checked = true;
            this.cbHRFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHRFile.Location = new System.Drawing.Point(14, 3);
            this.cbHRFile.Name = "cbHRFile";
            this.cbHRFile.Size = new System.Drawing.Size(15, 14);
            this.cbHRFile.TabIndex = 8;
            this.cbHRFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbHRFile.UseVisualStyleBackColor = true;
            this.cbHRFile.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // panelHRFile
            // 
            this.panelHRFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHRFile.Location = new System.Drawing.Point(36, 2);
            this.panelHRFile.Name = "panelHRFile";
            this.panelHRFile.Size = new System.Drawing.Size(16, 16);
            this.panelHRFile.TabIndex = 17;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbHRClip);
            this.panel1.Controls.Add(this.cbHRClip);
            this.panel1.Controls.Add(this.panelHRClip);
            this.panel1.Location = new System.Drawing.Point(91, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 24);
            this.panel1.TabIndex = 102;
            // 
            // lbHRClip
            // 
            this.lbHRClip.AutoSize = true;
            this.lbHRClip.Location = new System.Drawing.Point(66, 4);
            this.lbHRClip.Name = "lbHRClip";
            this.lbHRClip.Size = new System.Drawing.Size(70, 13);
            this.lbHRClip.TabIndex = 11;
            this.lbHRClip.Text = "High Res clip";
            this.lbHRClip.Click += new System.EventHandler(this.lbHRClip_Click);
            // 
            // cbHRClip
            // 
            this.cbHRClip.AutoSize = true;
            this.cbHRClip.Checked = true;
            this.cbHRClip.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHRClip.Location = new System.Drawing.Point(14, 3);
            this.cbHRClip.Name = "cbHRClip";
            this.cbHRClip.Size = new System.Drawing.Size(15, 14);
            this.cbHRClip.TabIndex = 7;
            this.cbHRClip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cbHRClip.UseVisualStyleBackColor = true;
            this.cbHRClip.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
            // 
            // panelHRClip
            // 
            this.panelHRClip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHRClip.Location = new System.Drawing.Point(36, 2);
            this.panelHRClip.Name = "panelHRClip";
            this.panelHRClip.Size = new System.Drawing.Size(16, 16);
            this.panelHRClip.TabIndex = 15;
            // 
            // DeletePlaylistAndClips
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CanBeMaximized = true;
            this.CancelButton = this.btnCancel;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(459, 265);
            this.Name = "DeletePlaylistAndClips";
            this.Text = "Delete playlist(s) and all its clips";
            this.pnlControls.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private delegate void DelegateVoidVoid();
    }
}
