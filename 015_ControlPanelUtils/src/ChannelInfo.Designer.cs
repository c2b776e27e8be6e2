namespace ControlPanelUtils
{
  partial class ChannelInfo
  {
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.txtLsmID = new System.Windows.Forms.TextBox();
      this.btnOnAir = new LorviDor.IpdButton();
      this.lblChannelName = new LorviDor.IpdLabel();
      this.btnLock = new LorviDor.IpdButton();
      this.cbClipName = new LorviDor.IpdParametrizedComboBox();
      this.pnlWarning = new LorviDor.IpdPanel();
      this.panelElemType = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.panelElemType)).BeginInit();
      this.SuspendLayout();
      // 
      // txtLsmID
      // 
      this.txtLsmID.AccessibleDescription = "MaskedEdit TextBox";
      this.txtLsmID.AccessibleName = "MaskedEditBox";
      this.txtLsmID.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
      this.txtLsmID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtLsmID.CausesValidation = false;
      this.txtLsmID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
      this.txtLsmID.HideSelection = false;
      this.txtLsmID.Location = new System.Drawing.Point(220, 34);
      this.txtLsmID.Name = "txtLsmID";
      this.txtLsmID.Size = new System.Drawing.Size(77, 26);
      this.txtLsmID.TabIndex = 135;
      this.txtLsmID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txtLsmID.TextChanged += new System.EventHandler(this.txtLsmID_TextChanged);
      this.txtLsmID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLsmID_KeyDown);
      this.txtLsmID.Leave += new System.EventHandler(this.txtLsmID_Leave);
      this.txtLsmID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLsmID_KeyPress);
      this.txtLsmID.Enter += new System.EventHandler(this.txtLsmID_Enter);
      this.txtLsmID.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtLsmID_MouseUp);
      // 
      // btnOnAir
      // 
      this.btnOnAir.AutoCheck = false;
      this.btnOnAir.AutoPaintButton = true;
      this.btnOnAir.BackColor = System.Drawing.Color.Transparent;
      this.btnOnAir.ButtonColorFrom = System.Drawing.Color.SlateGray;
      this.btnOnAir.ButtonColorTo = System.Drawing.Color.Azure;
      this.btnOnAir.Checked = false;
      this.btnOnAir.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnOnAir.DialogResult = System.Windows.Forms.DialogResult.None;
      this.btnOnAir.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
      this.btnOnAir.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnOnAir.EnabledColorTo = System.Drawing.Color.White;
      this.btnOnAir.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnOnAir.ForeColorButton = System.Drawing.Color.White;
      this.btnOnAir.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnOnAir.IndexImageChecked = -1;
      this.btnOnAir.IndexImageDisable = -1;
      this.btnOnAir.IndexImageEnable = -1;
      this.btnOnAir.IndexImageMouseHover = -1;
      this.btnOnAir.LinkSurroundToAutoCheck = false;
      this.btnOnAir.Location = new System.Drawing.Point(33, 2);
      this.btnOnAir.MyImageList = null;
      this.btnOnAir.Name = "btnOnAir";
      this.btnOnAir.NextControlToFocus = null;
      this.btnOnAir.PreviousControlToFocus = null;
      this.btnOnAir.RadiusButton = 10F;
      this.btnOnAir.ResizeSurroundedButton = 4;
      this.btnOnAir.ShowFocus = false;
      this.btnOnAir.Size = new System.Drawing.Size(262, 28);
      this.btnOnAir.SpaceSeparator = false;
      this.btnOnAir.Surround = false;
      this.btnOnAir.SurroundAllow = false;
      this.btnOnAir.SurroundColor = System.Drawing.Color.Empty;
      this.btnOnAir.SurroundType = LorviDor.IpdButton.enumSurroundType.Rounded;
      this.btnOnAir.TabIndex = 138;
      this.btnOnAir.TabStop = false;
      this.btnOnAir.Text = "No Channel";
      this.btnOnAir.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
      this.btnOnAir.TextAlign = LorviDor.IpdButton.enumTextAlign.TopCenter;
      this.btnOnAir.TextButton = "No Channel";
      this.btnOnAir.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
      this.btnOnAir.DoubleClick += new System.EventHandler(this.lblChannelName_DoubleClick);
      this.btnOnAir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lblChannelName_KeyDown);
      // 
      // lblChannelName
      // 
      this.lblChannelName.AutoPaintButton = true;
      this.lblChannelName.BackColor = System.Drawing.Color.Transparent;
      this.lblChannelName.BackGroundColorFrom = System.Drawing.Color.SlateGray;
      this.lblChannelName.BackGroundColorTo = System.Drawing.Color.Azure;
      this.lblChannelName.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblChannelName.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleLeft;
      this.lblChannelName.IndexImage = -1;
      this.lblChannelName.LabelForeColor = System.Drawing.Color.White;
      this.lblChannelName.Location = new System.Drawing.Point(220, 3);
      this.lblChannelName.MyImageList = null;
      this.lblChannelName.Name = "lblChannelName";
      this.lblChannelName.Radius = 10F;
      this.lblChannelName.Size = new System.Drawing.Size(16, 23);
      this.lblChannelName.TabIndex = 74;
      this.lblChannelName.TextAlign = LorviDor.IpdLabel.enumTextAlign.TopCenter;
      this.lblChannelName.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.ImageBeforeText;
      this.lblChannelName.Visible = false;
      this.lblChannelName.DoubleClick += new System.EventHandler(this.lblChannelName_DoubleClick);
      this.lblChannelName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lblChannelName_KeyDown);
      // 
      // btnLock
      // 
      this.btnLock.AutoCheck = false;
      this.btnLock.AutoPaintButton = true;
      this.btnLock.BackColor = System.Drawing.Color.Transparent;
      this.btnLock.ButtonColorFrom = System.Drawing.Color.White;
      this.btnLock.ButtonColorTo = System.Drawing.Color.Gray;
      this.btnLock.Checked = false;
      this.btnLock.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
      this.btnLock.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnLock.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
      this.btnLock.EnabledColorFrom = System.Drawing.Color.Gray;
      this.btnLock.EnabledColorTo = System.Drawing.Color.White;
      this.btnLock.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnLock.ForeColorButton = System.Drawing.Color.Black;
      this.btnLock.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
      this.btnLock.IndexImageChecked = -1;
      this.btnLock.IndexImageDisable = -1;
      this.btnLock.IndexImageEnable = 0;
      this.btnLock.IndexImageMouseHover = -1;
      this.btnLock.LinkSurroundToAutoCheck = false;
      this.btnLock.Location = new System.Drawing.Point(3, 3);
      this.btnLock.MyImageList = null;
      this.btnLock.Name = "btnLock";
      this.btnLock.NextControlToFocus = null;
      this.btnLock.PreviousControlToFocus = null;
      this.btnLock.RadiusButton = 10F;
      this.btnLock.ResizeSurroundedButton = 4;
      this.btnLock.ShowFocus = true;
      this.btnLock.Size = new System.Drawing.Size(26, 28);
      this.btnLock.SpaceSeparator = false;
      this.btnLock.Surround = false;
      this.btnLock.SurroundAllow = false;
      this.btnLock.SurroundColor = System.Drawing.Color.Empty;
      this.btnLock.SurroundType = LorviDor.IpdButton.enumSurroundType.Rounded;
      this.btnLock.TabIndex = 73;
      this.btnLock.TabStop = false;
      this.btnLock.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
      this.btnLock.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
      this.btnLock.TextButton = "";
      this.btnLock.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
      // 
      // cbClipName
      // 
      this.cbClipName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cbClipName.DropDownHeight = 200;
      this.cbClipName.Location = new System.Drawing.Point(32, 34);
      this.cbClipName.Name = "cbClipName";
      this.cbClipName.ReadOnly = true;
      this.cbClipName.Size = new System.Drawing.Size(182, 27);
      this.cbClipName.TabIndex = 137;
      this.cbClipName.userControl = null;
      this.cbClipName.DroppedDownShowing += new System.EventHandler(this.cbClipName_DroppedDownShowing);
      // 
      // pnlWarning
      // 
      this.pnlWarning.AutoPaintButton = true;
      this.pnlWarning.BackColor = System.Drawing.Color.Transparent;
      this.pnlWarning.BackGroundColorFrom = System.Drawing.Color.Transparent;
      this.pnlWarning.BackGroundColorTo = System.Drawing.Color.Transparent;
      this.pnlWarning.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.pnlWarning.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
      this.pnlWarning.IndexImage = -1;
      this.pnlWarning.Location = new System.Drawing.Point(32, 34);
      this.pnlWarning.MyImageList = null;
      this.pnlWarning.Name = "pnlWarning";
      this.pnlWarning.PanelForeColor = System.Drawing.Color.Black;
      this.pnlWarning.Radius = 5F;
      this.pnlWarning.Size = new System.Drawing.Size(27, 27);
      this.pnlWarning.TabIndex = 142;
      this.pnlWarning.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
      this.pnlWarning.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
      // 
      // panelElemType
      // 
      this.panelElemType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.panelElemType.Location = new System.Drawing.Point(6, 34);
      this.panelElemType.Name = "panelElemType";
      this.panelElemType.Size = new System.Drawing.Size(21, 27);
      this.panelElemType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.panelElemType.TabIndex = 143;
      this.panelElemType.TabStop = false;
      // 
      // ChannelInfo
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelElemType);
      this.Controls.Add(this.pnlWarning);
      this.Controls.Add(this.btnOnAir);
      this.Controls.Add(this.cbClipName);
      this.Controls.Add(this.txtLsmID);
      this.Controls.Add(this.lblChannelName);
      this.Controls.Add(this.btnLock);
      this.Name = "ChannelInfo";
      this.Size = new System.Drawing.Size(302, 67);
      this.Load += new System.EventHandler(this.ChannelInfo_Load);
      ((System.ComponentModel.ISupportInitialize)(this.panelElemType)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private LorviDor.IpdButton btnLock;
    private LorviDor.IpdLabel lblChannelName;
    private System.Windows.Forms.TextBox txtLsmID;
    private LorviDor.IpdParametrizedComboBox cbClipName;
    private LorviDor.IpdButton btnOnAir;
    private LorviDor.IpdPanel pnlWarning;
    private System.Windows.Forms.PictureBox panelElemType;
  }
}
