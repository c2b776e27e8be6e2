namespace RemoteManager.RemoteB.IHM
{
    partial class RemoteBConfig
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tbConnectionStatus = new System.Windows.Forms.TextBox();
            this.lbConnectionStatus = new System.Windows.Forms.Label();
            this.gbFavoriteChannels = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbLayout = new System.Windows.Forms.GroupBox();
            this.btnViewLayout = new LorviDor.IpdButton();
            this.cbLayout = new System.Windows.Forms.ComboBox();
            this.lbLink = new System.Windows.Forms.Label();
            this.gbMonitoring = new System.Windows.Forms.GroupBox();
            this.lbWarningVersion = new System.Windows.Forms.Label();
            this.gbDestination = new System.Windows.Forms.GroupBox();
            this.lbDestination = new System.Windows.Forms.Label();
            if (!this.DesignMode)
            {
                this.remoteBChannelConfig1 = new RemoteBChannelConfig();
                this.remoteBChannelConfig2 = new RemoteBChannelConfig();
                this.remoteBChannelConfig3 = new RemoteBChannelConfig();
                this.remoteBChannelConfig4 = new RemoteBChannelConfig();
                this.remoteBChannelConfig5 = new RemoteBChannelConfig();
                this.remoteBChannelConfig6 = new RemoteBChannelConfig();
            }
            this.gbFavoriteChannels.SuspendLayout();
            this.gbLayout.SuspendLayout();
            this.gbMonitoring.SuspendLayout();
            this.gbDestination.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbConnectionStatus
            // 
            this.tbConnectionStatus.BackColor = System.Drawing.Color.Red;
            this.tbConnectionStatus.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tbConnectionStatus.Location = new System.Drawing.Point(133, 19);
            this.tbConnectionStatus.Name = "tbConnectionStatus";
            this.tbConnectionStatus.ReadOnly = true;
            this.tbConnectionStatus.ShortcutsEnabled = false;
            this.tbConnectionStatus.Size = new System.Drawing.Size(86, 20);
            this.tbConnectionStatus.TabIndex = 16;
            this.tbConnectionStatus.Text = "Not connected";
            // 
            // lbConnectionStatus
            // 
            this.lbConnectionStatus.AutoSize = true;
            this.lbConnectionStatus.Location = new System.Drawing.Point(12, 23);
            this.lbConnectionStatus.Name = "lbConnectionStatus";
            this.lbConnectionStatus.Size = new System.Drawing.Size(98, 13);
            this.lbConnectionStatus.TabIndex = 15;
            this.lbConnectionStatus.Text = "Connection status :";
            // 
            // gbFavoriteChannels
            // 
            if (!this.DesignMode)
            {
                this.gbFavoriteChannels.Controls.Add(this.remoteBChannelConfig6);
                this.gbFavoriteChannels.Controls.Add(this.remoteBChannelConfig5);
                this.gbFavoriteChannels.Controls.Add(this.remoteBChannelConfig4);
                this.gbFavoriteChannels.Controls.Add(this.remoteBChannelConfig3);
                this.gbFavoriteChannels.Controls.Add(this.remoteBChannelConfig2);
                this.gbFavoriteChannels.Controls.Add(this.remoteBChannelConfig1);
            }
            this.gbFavoriteChannels.Controls.Add(this.label1);
            this.gbFavoriteChannels.Location = new System.Drawing.Point(3, 4);
            this.gbFavoriteChannels.Name = "gbFavoriteChannels";
            this.gbFavoriteChannels.Size = new System.Drawing.Size(1086, 364);
            this.gbFavoriteChannels.TabIndex = 17;
            this.gbFavoriteChannels.TabStop = false;
            this.gbFavoriteChannels.Text = "Assign Favorites Channels to function buttons";
            // 
            // remoteBChannelConfig1
            // 
            this.remoteBChannelConfig1.Location = new System.Drawing.Point(6, 19);
            this.remoteBChannelConfig1.Name = "remoteBChannelConfig1";
            this.remoteBChannelConfig1.Size = new System.Drawing.Size(175, 277);
            this.remoteBChannelConfig1.TabIndex = 1;
            // 
            // remoteBChannelConfig2
            // 
            this.remoteBChannelConfig2.Location = new System.Drawing.Point(187, 19);
            this.remoteBChannelConfig2.Name = "remoteBChannelConfig2";
            this.remoteBChannelConfig2.Size = new System.Drawing.Size(175, 277);
            this.remoteBChannelConfig2.TabIndex = 2;
            // 
            // remoteBChannelConfig3
            // 
            this.remoteBChannelConfig3.Location = new System.Drawing.Point(368, 19);
            this.remoteBChannelConfig3.Name = "remoteBChannelConfig3";
            this.remoteBChannelConfig3.Size = new System.Drawing.Size(175, 277);
            this.remoteBChannelConfig3.TabIndex = 3;
            // 
            // remoteBChannelConfig4
            // 
            this.remoteBChannelConfig4.Location = new System.Drawing.Point(546, 19);
            this.remoteBChannelConfig4.Name = "remoteBChannelConfig4";
            this.remoteBChannelConfig4.Size = new System.Drawing.Size(175, 277);
            this.remoteBChannelConfig4.TabIndex = 4;
            // 
            // remoteBChannelConfig5
            // 
            this.remoteBChannelConfig5.Location = new System.Drawing.Point(727, 19);
            this.remoteBChannelConfig5.Name = "remoteBChannelConfig5";
            this.remoteBChannelConfig5.Size = new System.Drawing.Size(175, 277);
            this.remoteBChannelConfig5.TabIndex = 5;
            // 
            // remoteBChannelConfig6
            // 
            this.remoteBChannelConfig6.Location = new System.Drawing.Point(910, 19);
            this.remoteBChannelConfig6.Name = "remoteBChannelConfig6";
            this.remoteBChannelConfig6.Size = new System.Drawing.Size(175, 277);
            this.remoteBChannelConfig6.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 310);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(373, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Drag & Drop a recorder on each function button or an XT anywhere on the tab.\r\nA channel or the software player can also be associated by right clicking on the channel name.\r\nWhen open in the interface, the software player can be associated to the BE Play by pressing the assigned favourites key or just pressing SHIFT+F1.";
            // 
            // gbLayout
            // 
            this.gbLayout.Controls.Add(this.btnViewLayout);
            this.gbLayout.Controls.Add(this.cbLayout);
            this.gbLayout.Location = new System.Drawing.Point(3, 374);
            this.gbLayout.Name = "gbLayout";
            this.gbLayout.Size = new System.Drawing.Size(500, 70);
            this.gbLayout.TabIndex = 18;
            this.gbLayout.TabStop = false;
            this.gbLayout.Text = "Choose a layout";
            // 
            // btnViewLayout
            // 
            this.btnViewLayout.AutoCheck = false;
            this.btnViewLayout.AutoPaintButton = true;
            this.btnViewLayout.BackColor = System.Drawing.Color.Transparent;
            this.btnViewLayout.ButtonColorFrom = System.Drawing.Color.White;
            this.btnViewLayout.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnViewLayout.Checked = false;
            this.btnViewLayout.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.btnViewLayout.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewLayout.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.btnViewLayout.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnViewLayout.EnabledColorTo = System.Drawing.Color.White;
            this.btnViewLayout.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewLayout.ForeColorButton = System.Drawing.Color.Black;
            this.btnViewLayout.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnViewLayout.IndexImageChecked = -1;
            this.btnViewLayout.IndexImageDisable = -1;
            this.btnViewLayout.IndexImageEnable = -1;
            this.btnViewLayout.IndexImageMouseHover = -1;
            this.btnViewLayout.LinkSurroundToAutoCheck = false;
            this.btnViewLayout.Location = new System.Drawing.Point(281, 31);
            this.btnViewLayout.MyImageList = null;
            this.btnViewLayout.Name = "btnViewLayout";
            this.btnViewLayout.NextControlToFocus = null;
            this.btnViewLayout.PreviousControlToFocus = null;
            this.btnViewLayout.RadiusButton = 2F;
            this.btnViewLayout.ResizeSurroundedButton = 4;
            this.btnViewLayout.ShowFocus = true;
            this.btnViewLayout.Size = new System.Drawing.Size(69, 20);
            this.btnViewLayout.SpaceSeparator = false;
            this.btnViewLayout.Surround = false;
            this.btnViewLayout.SurroundAllow = false;
            this.btnViewLayout.SurroundColor = System.Drawing.Color.Empty;
            this.btnViewLayout.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnViewLayout.TabIndex = 10;
            this.btnViewLayout.TabStop = false;
            this.btnViewLayout.Text = "View ";
            this.btnViewLayout.TextAjust = LorviDor.IpdButton.enumTextAjust.None;
            this.btnViewLayout.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnViewLayout.TextButton = "View ";
            this.btnViewLayout.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnViewLayout.Click += new System.EventHandler(this.btnViewLayout_Click);
            // 
            // cbLayout
            // 
            this.cbLayout.FormattingEnabled = true;
            this.cbLayout.Location = new System.Drawing.Point(21, 30);
            this.cbLayout.Name = "cbLayout";
            this.cbLayout.Size = new System.Drawing.Size(240, 21);
            this.cbLayout.TabIndex = 1;
            // 
            // lbLink
            // 
            this.lbLink.AutoSize = true;
            this.lbLink.Location = new System.Drawing.Point(238, 23);
            this.lbLink.Name = "lbLink";
            this.lbLink.Size = new System.Drawing.Size(33, 13);
            this.lbLink.TabIndex = 19;
            this.lbLink.Text = "Link :";
            // 
            // gbMonitoring
            // 
            this.gbMonitoring.Controls.Add(this.tbConnectionStatus);
            this.gbMonitoring.Controls.Add(this.lbWarningVersion);
            this.gbMonitoring.Controls.Add(this.lbLink);
            this.gbMonitoring.Controls.Add(this.lbConnectionStatus);
            this.gbMonitoring.Location = new System.Drawing.Point(3, 450);
            this.gbMonitoring.Name = "gbMonitoring";
            this.gbMonitoring.Size = new System.Drawing.Size(500, 117);
            this.gbMonitoring.TabIndex = 20;
            this.gbMonitoring.TabStop = false;
            this.gbMonitoring.Text = "Monitoring";
            // 
            // lbWarningVersion
            // 
            this.lbWarningVersion.BackColor = System.Drawing.Color.Red;
            this.lbWarningVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWarningVersion.ForeColor = System.Drawing.Color.White;
            this.lbWarningVersion.Location = new System.Drawing.Point(6, 63);
            this.lbWarningVersion.Name = "lbWarningVersion";
            this.lbWarningVersion.Size = new System.Drawing.Size(488, 37);
            this.lbWarningVersion.Visible = false;
            this.lbWarningVersion.TabIndex = 19;
            this.lbWarningVersion.Text = "Warning : incompatible versions of software in IPD and on the remote. Please contact Contoso \r\nsupport";
            // 
            // gbDestination
            // 
            this.gbDestination.Controls.Add(this.lbDestination);
            this.gbDestination.Location = new System.Drawing.Point(509, 374);
            this.gbDestination.Name = "gbDestination";
            this.gbDestination.Size = new System.Drawing.Size(573, 193);
            this.gbDestination.TabIndex = 21;
            this.gbDestination.TabStop = false;
            this.gbDestination.Text = "Destination";
            // 
            // lbDestination
            // 
            this.lbDestination.BackColor = System.Drawing.Color.Transparent;
            this.lbDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDestination.ForeColor = System.Drawing.Color.Black;
            this.lbDestination.Location = new System.Drawing.Point(440, 16);
            this.lbDestination.Name = "lbDestination";
            this.lbDestination.Size = new System.Drawing.Size(127, 96);
            this.lbDestination.TabIndex = 19;
            this.lbDestination.Text = "Choose one or more destination that will be associated to the send  to button.";
            // 
            // RemoteBConfig
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbDestination);
            this.Controls.Add(this.gbMonitoring);
            this.Controls.Add(this.gbLayout);
            this.Controls.Add(this.gbFavoriteChannels);
            this.Name = "RemoteBConfig";
            this.Size = new System.Drawing.Size(1108, 580);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.RemoteBConfig_DragOver);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.RemoteBConfig_DragDrop);
            this.gbFavoriteChannels.ResumeLayout(false);
            this.gbFavoriteChannels.PerformLayout();
            this.gbLayout.ResumeLayout(false);
            this.gbMonitoring.ResumeLayout(false);
            this.gbMonitoring.PerformLayout();
            this.gbDestination.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox tbConnectionStatus;
        private System.Windows.Forms.Label lbConnectionStatus;
        private System.Windows.Forms.GroupBox gbFavoriteChannels;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gbLayout;
        private System.Windows.Forms.ComboBox cbLayout;
        private LorviDor.IpdButton btnViewLayout;
        private System.Windows.Forms.Label lbLink;
        private RemoteBChannelConfig remoteBChannelConfig6;
        private RemoteBChannelConfig remoteBChannelConfig5;
        private RemoteBChannelConfig remoteBChannelConfig4;
        private RemoteBChannelConfig remoteBChannelConfig3;
        private RemoteBChannelConfig remoteBChannelConfig2;
        private RemoteBChannelConfig remoteBChannelConfig1;
        private System.Windows.Forms.GroupBox gbMonitoring;
        private System.Windows.Forms.Label lbWarningVersion;
        private System.Windows.Forms.GroupBox gbDestination;
        private System.Windows.Forms.Label lbDestination;
    }
}
