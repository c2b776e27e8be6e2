/*
 * A dialog that lets the user pick which of four asset items to delete: high and low resolution
 * clip, and high and low resolution file. It also offers a force-delete option. The constructor
 * restores the last four choices from the user manager's session parameter under
 * SessionTagType.misc, and clicking OK writes the current four check states back there, so the
 * next dialog opens with them. Callers read the HRClip, LRClip, HRFile, LRFile and ForceDelete
 * properties once the dialog closes through OK or Cancel, whose DialogResult values are set in
 * InitializeComponent.
 */
namespace IPClipManager
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using CLog = Log.CLog;
    using UserManager;
    using static RenlaNix.CIPRemoteConstants;
    using static RenlaNix.TorvoLinSystemColors;
    
    /// <summary>
    /// This class is used to choice data the application would to delete
    /// </summary>
    public class frmSelectAssetItems : LorviDor.IpdForm
    {
        private System.ComponentModel.IContainer components;
        private LorviDor.IpdButton buttonCancel;
        private LorviDor.IpdButton buttonOK;
        private Label lblSelect;
        private CheckBox cbLRFile;
        private CheckBox cbLRClip;
        private CheckBox cbHRFile;
        private CheckBox cbHRClip;
        private Panel panelHRClip;
        private Label lbLRFile;
        private Label lbHRFile;
        private Label lbLRClip;
        private Label lbHRClip;
        private Panel panelLRFile;
        private Panel panelHRFile;
        private Panel panelLRClip;
        private Panel panel3;
        private Panel panel4;
        private Panel panel2;
        private Panel panel1;
        private LorviDor.IpdPanel ipdPanel1;
        private Label lbText;
        private CheckBox cbForceDelete;

        /// <summary>
        /// High resolution clip should be deleted or not
        /// </summary>
        public bool HRClip
        {
            // Read live from the check box rather than from a stored copy, so the value reflects
            // the box at the moment of the call.
            get { return cbHRClip.Checked; }
        }
        /// <summary>
        /// Low resolution clip should be deleted or not
        /// </summary>
        public bool LRClip
        {
            get { return cbLRClip.Checked; }
        }
        /// <summary>
        /// High resolution file should be deleted or not
        /// </summary>
        public bool HRFile
        {
            get { return cbHRFile.Checked; }
        }
        /// <summary>
        /// Low resolution file should be deleted or not 
        /// </summary>
        public bool LRFile
        {
            get { return cbLRFile.Checked; }
        }
        /// <summary>
        /// Force delete => If set to 1 asset item will be deleted even if it is present on a playlist or timeline
        /// </summary>
        public byte ForceDelete
        {
            // Returns 1 when the box is ticked and 0 otherwise. This choice is not saved to the
            // session, and the designer leaves the box unticked, so each new dialog starts with it
            // cleared.
            get { return ((cbForceDelete.Checked) ? ((byte)1) : ((byte)0)); }
        }

        /// <summary>
        /// Log category passed to every CLog.AddException call in this form.
        /// </summary>
        private int m_LogType = 104;

        public frmSelectAssetItems()
        {
            try
            {
                InitializeComponent();
                cbForceDelete.Enabled = false;
                ChangeColors();
                ChangeLanguage();

                // Each icon panel beside a check box gets a fixed-index image from the shared
                // 32x32 image list; the designer's Stretch layout draws it at 16x16.
                panelHRClip.BackgroundImage = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[159];
                panelLRClip.BackgroundImage = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[160];
                panelHRFile.BackgroundImage = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[157];
                panelLRFile.BackgroundImage = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[158];

                SelectedAssetItemsChoice objChoice_p = new SelectedAssetItemsChoice();
                // The object created on the line above is replaced at once by this result. Because
                // the cast is direct, a non-matching object in the misc slot throws; the catch
                // logs it and leaves the designer defaults, with all four boxes ticked and
                // force-delete disabled.
                objChoice_p = (SelectedAssetItemsChoice)UserManager.CUserManager.UserManager.SessionParameter.Get(SessionTagType.misc);
                if (objChoice_p != null)
                {
                    cbHRClip.Checked = objChoice_p.HRClip;
                    cbHRFile.Checked = objChoice_p.HRFile;
                    cbLRClip.Checked = objChoice_p.LRClip;
                    cbLRFile.Checked = objChoice_p.LRFile;
                }
                else
                {
                    // With no saved choice, all four boxes are cleared, overriding the designer's
                    // ticked default. Each change raises cb_CheckedChanged, so OK ends up disabled
                    // until the user ticks at least one box.
                    cbHRClip.Checked = false;
                    cbHRFile.Checked = false;
                    cbLRClip.Checked = false;
                    cbLRFile.Checked = false;
                }

                // Force-delete can be ticked only when the user manager's
                // ForceDeleteClipEvenInPlaylist_Timeline flag is true.
                cbForceDelete.Enabled = UserManager.CUserManager.UserManager.ForceDeleteClipEvenInPlaylist_Timeline;
            }
            catch (Exception ex_p)
            {
                CLog.Log.AddException(m_LogType, ex_p);
            }
        }

        /// <summary>
        /// This function changes language for different controls on the form.
        /// Please note this function is called from constructor.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Each text is looked up by resource key and replaces the English default set in
                // InitializeComponent.
                lblSelect.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_SELECT_ASSET_ITEM_INFO");
                lbHRClip.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_SELECT_ASSET_ITEM_HCLIP");
                lbLRClip.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_SELECT_ASSET_ITEM_LCLIP");
                lbHRFile.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_SELECT_ASSET_ITEM_HFILE");
                lbLRFile.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_SELECT_ASSET_ITEM_LFILE");    
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DELETE_SELECT_ASSET_ITEM_CAPTION");
                this.buttonCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                
                buttonOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");

                cbForceDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTEXT_MENU_DELETE_CLIP_CB");
                lbText.Text = JallaDex.JallaDex.RsxMgr.GetString("CONTEXT_MENU_DELETE_CLIP_TEXT");
            }
            catch (Exception ex_p)
            {
                CLog.Log.AddException(m_LogType, ex_p);
            }  
        }

        /// <summary>
        /// This function changes colors for different controls on the form.
        /// Please note this function is called from constructor.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                // The gray settings below come after InitializeColor, so they take effect over
                // anything it assigns to these controls.
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

                ipdPanel1.BackGroundColorTo = Color.Gray;
                ipdPanel1.BackGroundColorFrom = Color.Gray; 

                cbForceDelete.BackColor = Color.Gray;
                lbText.BackColor = Color.Gray;
            }
            catch (Exception ex_p)
            {
                CLog.Log.AddException(m_LogType, ex_p);
            }  
        } 

        /// <summary>
        /// Shared CheckedChanged handler for all four item boxes. For example, if only the high
        /// resolution file box is ticked and the user clears it, all four are false and OK is
        /// disabled. Ticking any box enables it again.
        /// </summary>
        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbHRFile.Checked == false &&
                cbLRClip.Checked == false &&
                cbHRClip.Checked == false &&
                cbLRFile.Checked == false)
                {
                    buttonOK.Enabled = false;
                }
                else
                {
                    buttonOK.Enabled = true;
                }
            }
            catch (Exception ex_p)
            {
                CLog.Log.AddException(m_LogType, ex_p);
            }  
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the four item choices are stored, not ForceDelete. The Add call under
                // SessionTagType.misc is what the constructor reads back on the next opening.
                SelectedAssetItemsChoice objChoice_p = new SelectedAssetItemsChoice();
                objChoice_p.HRClip = HRClip;
                objChoice_p.HRFile = HRFile;
                objChoice_p.LRClip = LRClip;
                objChoice_p.LRFile = LRFile;
                UserManager.CUserManager.UserManager.SessionParameter.Add(SessionTagType.misc, objChoice_p);
            }
            catch (Exception ex_p)
            {
                CLog.Log.AddException(m_LogType, ex_p);
            }  
        }

        private void lbHRClip_Click(object sender, EventArgs e)
        {
            try
            {
                // Wired to the label, the icon panel and the row panel (panel1), so a click
                // anywhere in the row toggles the box. The toggle then raises cb_CheckedChanged.
                cbHRClip.Checked = !cbHRClip.Checked;
            }
            catch (Exception ex_p)
            {
                CLog.Log.AddException(m_LogType, ex_p);
            }  
        }

        private void lbHRFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Row handler for the high resolution file, also wired to panelHRFile and panel2.
                cbHRFile.Checked = !cbHRFile.Checked;
            }
            catch (Exception ex_p)
            {
                CLog.Log.AddException(m_LogType, ex_p);
            }  
        }

        private void lbLRClip_Click(object sender, EventArgs e)
        {
            try
            {
                // Row handler for the low resolution clip, also wired to panelLRClip and panel3.
                cbLRClip.Checked = !cbLRClip.Checked;
            }
            catch (Exception ex_p)
            {
                CLog.Log.AddException(m_LogType, ex_p);
            }  
        }

        private void lbLRFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Row handler for the low resolution file, also wired to panelLRFile and panel4.
                cbLRFile.Checked = !cbLRFile.Checked;
            }
            catch (Exception ex_p)
            {
                CLog.Log.AddException(m_LogType, ex_p);
            }  
        }

        #region windows code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not from a finalizer pass.
            // The base class still runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new LorviDor.IpdButton();
            this.buttonOK = new LorviDor.IpdButton();
            this.lblSelect = new System.Windows.Forms.Label();
            this.cbHRClip = new System.Windows.Forms.CheckBox();
            this.cbHRFile = new System.Windows.Forms.CheckBox();
            this.cbLRFile = new System.Windows.Forms.CheckBox();
            this.cbLRClip = new System.Windows.Forms.CheckBox();
            this.lbHRClip = new System.Windows.Forms.Label();
            this.lbLRClip = new System.Windows.Forms.Label();
            this.lbHRFile = new System.Windows.Forms.Label();
            this.lbLRFile = new System.Windows.Forms.Label();
            this.panelHRClip = new System.Windows.Forms.Panel();
            this.panelLRClip = new System.Windows.Forms.Panel();
            this.panelHRFile = new System.Windows.Forms.Panel();
            this.panelLRFile = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ipdPanel1 = new LorviDor.IpdPanel();
            this.lbText = new System.Windows.Forms.Label();
            this.cbForceDelete = new System.Windows.Forms.CheckBox();
            this.pnlControls.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ipdPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.ipdPanel1);
            this.pnlControls.Controls.Add(this.panel3);
            this.pnlControls.Controls.Add(this.panel4);
            this.pnlControls.Controls.Add(this.panel2);
            this.pnlControls.Controls.Add(this.panel1);
            this.pnlControls.Controls.Add(this.buttonCancel);
            this.pnlControls.Controls.Add(this.buttonOK);
            this.pnlControls.Controls.Add(this.lblSelect);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(337, 400);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.AutoCheck = false;
            this.buttonCancel.AutoPaintButton = true;
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.buttonCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttonCancel.Checked = false;
            this.buttonCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CheckOnClick;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Image_Text;
            this.buttonCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.buttonCancel.EnabledColorTo = System.Drawing.Color.White;
            this.buttonCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColorButton = System.Drawing.Color.Black;
            this.buttonCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.buttonCancel.IndexImageChecked = -1;
            this.buttonCancel.IndexImageDisable = -1;
            this.buttonCancel.IndexImageEnable = -1;
            this.buttonCancel.IndexImageMouseHover = -1;
            this.buttonCancel.LinkSurroundToAutoCheck = false;
            this.buttonCancel.Location = new System.Drawing.Point(267, 362);
            this.buttonCancel.MyImageList = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NextControlToFocus = null;
            this.buttonCancel.PreviousControlToFocus = null;
            this.buttonCancel.RadiusButton = 2F;
            this.buttonCancel.ResizeSurroundedButton = 4;
            this.buttonCancel.ShowFocus = true;
            this.buttonCancel.Size = new System.Drawing.Size(60, 20);
            this.buttonCancel.SpaceSeparator = false;
            this.buttonCancel.Surround = false;
            this.buttonCancel.SurroundAllow = false;
            this.buttonCancel.SurroundColor = System.Drawing.Color.Empty;
            this.buttonCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageText;
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.TabStop = false;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Text_Image;
            this.buttonCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.buttonCancel.TextButton = "Cancel";
            this.buttonCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.AutoCheck = false;
            this.buttonOK.AutoPaintButton = true;
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.ButtonColorFrom = System.Drawing.Color.White;
            this.buttonOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttonOK.Checked = false;
            this.buttonOK.CheckedState = LorviDor.IpdButton.enumCheckState.CheckOnClick;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Image_Text;
            this.buttonOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.buttonOK.EnabledColorTo = System.Drawing.Color.White;
            this.buttonOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.ForeColorButton = System.Drawing.Color.Black;
            this.buttonOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.buttonOK.IndexImageChecked = -1;
            this.buttonOK.IndexImageDisable = -1;
            this.buttonOK.IndexImageEnable = -1;
            this.buttonOK.IndexImageMouseHover = -1;
            this.buttonOK.LinkSurroundToAutoCheck = false;
            this.buttonOK.Location = new System.Drawing.Point(201, 362);
            this.buttonOK.MyImageList = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.NextControlToFocus = null;
            this.buttonOK.PreviousControlToFocus = null;
            this.buttonOK.RadiusButton = 2F;
            this.buttonOK.ResizeSurroundedButton = 4;
            this.buttonOK.ShowFocus = true;
            this.buttonOK.Size = new System.Drawing.Size(60, 20);
            this.buttonOK.SpaceSeparator = false;
            this.buttonOK.Surround = false;
            this.buttonOK.SurroundAllow = false;
            this.buttonOK.SurroundColor = System.Drawing.Color.Empty;
            this.buttonOK.SurroundType = LorviDor.IpdButton.enumSurroundType.ImageText;
            this.buttonOK.TabIndex = 5;
            this.buttonOK.TabStop = false;
            this.buttonOK.Text = "OK";
            this.buttonOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Text_Image;
            this.buttonOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.buttonOK.TextButton = "OK";
            this.buttonOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // lblSelect
            // 
            this.lblSelect.Location = new System.Drawing.Point(9, 0);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(214, 46);
            this.lblSelect.TabIndex = 4;
            this.lblSelect.Text = "Select which asset items to delete";
            this.lblSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // panelHRClip
            // 
            this.panelHRClip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHRClip.Location = new System.Drawing.Point(36, 2);
            this.panelHRClip.Name = "panelHRClip";
            this.panelHRClip.Size = new System.Drawing.Size(16, 16);
            this.panelHRClip.TabIndex = 15;
            this.panelHRClip.Click += new System.EventHandler(this.lbHRClip_Click);
            // 
            // panelLRClip
            // 
            this.panelLRClip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelLRClip.Location = new System.Drawing.Point(36, 2);
            this.panelLRClip.Name = "panelLRClip";
            this.panelLRClip.Size = new System.Drawing.Size(16, 16);
            this.panelLRClip.TabIndex = 16;
            this.panelLRClip.Click += new System.EventHandler(this.lbLRClip_Click);
            // 
            // panelHRFile
            // 
            this.panelHRFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHRFile.Location = new System.Drawing.Point(36, 2);
            this.panelHRFile.Name = "panelHRFile";
            this.panelHRFile.Size = new System.Drawing.Size(16, 16);
            this.panelHRFile.TabIndex = 17;
            this.panelHRFile.Click += new System.EventHandler(this.lbHRFile_Click);
            // 
            // panelLRFile
            // 
            this.panelLRFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelLRFile.Location = new System.Drawing.Point(36, 2);
            this.panelLRFile.Name = "panelLRFile";
            this.panelLRFile.Size = new System.Drawing.Size(16, 16);
            this.panelLRFile.TabIndex = 18;
            this.panelLRFile.Click += new System.EventHandler(this.lbLRFile_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbHRClip);
            this.panel1.Controls.Add(this.cbHRClip);
            this.panel1.Controls.Add(this.panelHRClip);
            this.panel1.Location = new System.Drawing.Point(3, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 24);
            this.panel1.TabIndex = 19;
            this.panel1.Click += new System.EventHandler(this.lbHRClip_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbHRFile);
            this.panel2.Controls.Add(this.cbHRFile);
            this.panel2.Controls.Add(this.panelHRFile);
            this.panel2.Location = new System.Drawing.Point(3, 68);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(220, 24);
            this.panel2.TabIndex = 20;
            this.panel2.Click += new System.EventHandler(this.lbHRFile_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbLRClip);
            this.panel3.Controls.Add(this.cbLRClip);
            this.panel3.Controls.Add(this.panelLRClip);
            this.panel3.Location = new System.Drawing.Point(3, 98);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(220, 24);
            this.panel3.TabIndex = 20;
            this.panel3.Click += new System.EventHandler(this.lbLRClip_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbLRFile);
            this.panel4.Controls.Add(this.cbLRFile);
            this.panel4.Controls.Add(this.panelLRFile);
            this.panel4.Location = new System.Drawing.Point(3, 128);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(220, 24);
            this.panel4.TabIndex = 20;
            this.panel4.Click += new System.EventHandler(this.lbLRFile_Click);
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
            this.ipdPanel1.Location = new System.Drawing.Point(4, 198);
            this.ipdPanel1.MyImageList = null;
            this.ipdPanel1.Name = "ipdPanel1";
            this.ipdPanel1.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel1.Radius = 10F;
            this.ipdPanel1.Size = new System.Drawing.Size(324, 129);
            this.ipdPanel1.TabIndex = 21;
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
            this.lbText.Text = "If you tick this box, the clip will be deleted even if it is present in online pl" +
                "aylists, and removed from these playlists as well.\r\n\r\nA reference to the clip wi" +
                "ll be kept in offline playlists.";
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
            // frmSelectAssetItems
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(342, 423);
            this.Name = "frmSelectAssetItems";
            this.Text = "Delete";
            this.pnlControls.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ipdPanel1.ResumeLayout(false);
            this.ipdPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
