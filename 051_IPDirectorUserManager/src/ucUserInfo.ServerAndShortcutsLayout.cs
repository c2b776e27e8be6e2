/*
 * Lays out this user control's five image buttons, their shared icon list, several permission tabs
 * and the profile header, then resumes layout and ends grid initialization.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Log;   // Log tool
using UserManager;  // User Manager Library
using LorviDor; // To manage IPD look and feel in U.M.
using System.Drawing.Imaging;
using RenlaNix;

namespace IP_Director_User_Manager
{
	/// <summary>
	/// There is the Users Manager code
	/// </summary>
	public partial class ucUserInfo : UserControl
	{
		#region class vars ##################################################################################################

        /// <summary>
        /// All five buttons share one click handler and take their icons from btnIcons by index 0
        /// to 4, so reordering btnIcons would change which icon each button shows.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUserInfo));
            // 
            // dgvTransport
            // 
            this.dgvTransport.AllowUserToAddRows = false;
            this.dgvTransport.AllowUserToDeleteRows = false;
            this.dgvTransport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransport.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTransport.Location = new System.Drawing.Point(46, 424);
            this.dgvTransport.Name = "dgvTransport";
            this.dgvTransport.RowHeadersVisible = false;
            this.dgvTransport.Size = new System.Drawing.Size(68, 10);
            this.dgvTransport.TabIndex = 21;
            this.dgvTransport.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellLeave);
            this.dgvTransport.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);

            this.dgvTransport.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellEnter);         
            // 
            // btnTransport
            // 
            this.btnTransport.ActiveNextControlOnEnter = true;
            this.btnTransport.AutoCheck = false;
            this.btnTransport.AutoPaintButton = true;
            this.btnTransport.BackColor = System.Drawing.Color.Transparent;
            this.btnTransport.ButtonColorFrom = System.Drawing.Color.White;
            this.btnTransport.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnTransport.Checked = false;
            this.btnTransport.CheckedState = LorviDor.IpdButton.enumCheckState.state2;
            this.btnTransport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTransport.DisplayMode = LorviDor.IpdButton.DisplayModes.ON_IMAGE;
            this.btnTransport.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnTransport.EnabledColorTo = System.Drawing.Color.White;
            this.btnTransport.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTransport.ForeColorButton = System.Drawing.Color.Black;
            this.btnTransport.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnTransport.IndexImageChecked = 1;
            this.btnTransport.IndexImageDisable = 1;
            this.btnTransport.IndexImageEnable = 1;
            this.btnTransport.IndexImageMouseHover = 1;
            this.btnTransport.LinkSurroundToAutoCheck = false;
            this.btnTransport.Location = new System.Drawing.Point(28, 105);
            this.btnTransport.MyImageList = this.btnIcons;
            this.btnTransport.Name = "btnTransport";
            this.btnTransport.NextControlToFocus = null;
            this.btnTransport.PreviousControlToFocus = null;
            this.btnTransport.RadiusButton = 10F;
            this.btnTransport.ResizeSurroundedButton = ((byte)(4));
            this.btnTransport.ShowFocus = true;
            this.btnTransport.Size = new System.Drawing.Size(124, 35);
            this.btnTransport.SpaceSeparator = false;
            this.btnTransport.Surround = false;
            this.btnTransport.SurroundAllow = false;
            this.btnTransport.SurroundColor = System.Drawing.Color.Empty;
            this.btnTransport.SurroundType = LorviDor.IpdButton.enumSurroundType.Circled;
            this.btnTransport.TabIndex = 19;
            this.btnTransport.TabStop = false;
            this.btnTransport.Tag = "";
            this.btnTransport.Text = "    Transport";
            this.btnTransport.TextAjust = LorviDor.IpdButton.enumTextAjust.onButton;
            this.btnTransport.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterLeft;
            this.btnTransport.TextButton = "    Transport";
            this.btnTransport.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            this.btnTransport.Click += new System.EventHandler(this.MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnIcons
            // 
            this.btnIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("btnIcons.ImageStream")));
            this.btnIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.btnIcons.Images.SetKeyName(0, "Settings_général_32x32.ico");
            this.btnIcons.Images.SetKeyName(1, "Settings_Transport_32x32.ico");
            this.btnIcons.Images.SetKeyName(2, "Settings_CLIP_32x32.ico");
            this.btnIcons.Images.SetKeyName(3, "Settings_Take_Effect_32x32.ico");
            this.btnIcons.Images.SetKeyName(4, "settings_playlist_32x32.ico");
            // 
            // btnClipCreation
            // 
            this.btnClipCreation.ActiveNextControlOnEnter = true;
            this.btnClipCreation.AutoCheck = false;
            this.btnClipCreation.AutoPaintButton = true;
            this.btnClipCreation.BackColor = System.Drawing.Color.Transparent;
            this.btnClipCreation.ButtonColorFrom = System.Drawing.Color.White;
            this.btnClipCreation.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnClipCreation.Checked = false;
            this.btnClipCreation.CheckedState = LorviDor.IpdButton.enumCheckState.state2;
            this.btnClipCreation.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClipCreation.DisplayMode = LorviDor.IpdButton.DisplayModes.ON_IMAGE;
            this.btnClipCreation.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnClipCreation.EnabledColorTo = System.Drawing.Color.White;
            this.btnClipCreation.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClipCreation.ForeColorButton = System.Drawing.Color.Black;
            this.btnClipCreation.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnClipCreation.IndexImageChecked = 2;
            this.btnClipCreation.IndexImageDisable = 2;
            this.btnClipCreation.IndexImageEnable = 2;
            this.btnClipCreation.IndexImageMouseHover = 2;
            this.btnClipCreation.LinkSurroundToAutoCheck = false;
            this.btnClipCreation.Location = new System.Drawing.Point(28, 146);
            this.btnClipCreation.MyImageList = this.btnIcons;
            this.btnClipCreation.Name = "btnClipCreation";
            this.btnClipCreation.NextControlToFocus = null;
            this.btnClipCreation.PreviousControlToFocus = null;
            this.btnClipCreation.RadiusButton = 10F;
            this.btnClipCreation.ResizeSurroundedButton = ((byte)(4));
            this.btnClipCreation.ShowFocus = true;
            this.btnClipCreation.Size = new System.Drawing.Size(124, 35);
            this.btnClipCreation.SpaceSeparator = false;
            this.btnClipCreation.Surround = false;
            this.btnClipCreation.SurroundAllow = false;
            this.btnClipCreation.SurroundColor = System.Drawing.Color.Empty;
            this.btnClipCreation.SurroundType = LorviDor.IpdButton.enumSurroundType.Circled;
            this.btnClipCreation.TabIndex = 18;
            this.btnClipCreation.TabStop = false;
            this.btnClipCreation.Tag = "";
            this.btnClipCreation.Text = "    Clip Creation";
            this.btnClipCreation.TextAjust = LorviDor.IpdButton.enumTextAjust.onButton;
            this.btnClipCreation.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterLeft;
            this.btnClipCreation.TextButton = "    Clip Creation";
            this.btnClipCreation.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            this.btnClipCreation.Click += new System.EventHandler(this.MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnTAKE
            // 
            this.btnTAKE.ActiveNextControlOnEnter = true;
            this.btnTAKE.AutoCheck = false;
            this.btnTAKE.AutoPaintButton = true;
            this.btnTAKE.BackColor = System.Drawing.Color.Transparent;
            this.btnTAKE.ButtonColorFrom = System.Drawing.Color.White;
            this.btnTAKE.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnTAKE.Checked = false;
            this.btnTAKE.CheckedState = LorviDor.IpdButton.enumCheckState.state2;
            this.btnTAKE.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTAKE.DisplayMode = LorviDor.IpdButton.DisplayModes.ON_IMAGE;
            this.btnTAKE.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnTAKE.EnabledColorTo = System.Drawing.Color.White;
            this.btnTAKE.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTAKE.ForeColorButton = System.Drawing.Color.Black;
            this.btnTAKE.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnTAKE.IndexImageChecked = 3;
            this.btnTAKE.IndexImageDisable = 3;
            this.btnTAKE.IndexImageEnable = 3;
            this.btnTAKE.IndexImageMouseHover = 3;
            this.btnTAKE.LinkSurroundToAutoCheck = false;
            this.btnTAKE.Location = new System.Drawing.Point(28, 187);
            this.btnTAKE.MyImageList = this.btnIcons;
            this.btnTAKE.Name = "btnTAKE";
            this.btnTAKE.NextControlToFocus = null;
            this.btnTAKE.PreviousControlToFocus = null;
            this.btnTAKE.RadiusButton = 10F;
            this.btnTAKE.ResizeSurroundedButton = ((byte)(4));
            this.btnTAKE.ShowFocus = true;
            this.btnTAKE.Size = new System.Drawing.Size(124, 35);
            this.btnTAKE.SpaceSeparator = false;
            this.btnTAKE.Surround = false;
            this.btnTAKE.SurroundAllow = false;
            this.btnTAKE.SurroundColor = System.Drawing.Color.Empty;
            this.btnTAKE.SurroundType = LorviDor.IpdButton.enumSurroundType.Circled;
            this.btnTAKE.TabIndex = 17;
            this.btnTAKE.TabStop = false;
            this.btnTAKE.Tag = "";
            this.btnTAKE.Text = "    TAKE";
            this.btnTAKE.TextAjust = LorviDor.IpdButton.enumTextAjust.onButton;
            this.btnTAKE.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterLeft;
            this.btnTAKE.TextButton = "    TAKE";
            this.btnTAKE.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            this.btnTAKE.Click += new System.EventHandler(this.MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnPlaylist
            // 
            this.btnPlaylist.ActiveNextControlOnEnter = true;
            this.btnPlaylist.AutoCheck = false;
            this.btnPlaylist.AutoPaintButton = true;
            this.btnPlaylist.BackColor = System.Drawing.Color.Transparent;
            this.btnPlaylist.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPlaylist.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPlaylist.Checked = false;
            this.btnPlaylist.CheckedState = LorviDor.IpdButton.enumCheckState.state2;
            this.btnPlaylist.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPlaylist.DisplayMode = LorviDor.IpdButton.DisplayModes.ON_IMAGE;
            this.btnPlaylist.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnPlaylist.EnabledColorTo = System.Drawing.Color.White;
            this.btnPlaylist.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlaylist.ForeColorButton = System.Drawing.Color.Black;
            this.btnPlaylist.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnPlaylist.IndexImageChecked = 4;
            this.btnPlaylist.IndexImageDisable = 4;
            this.btnPlaylist.IndexImageEnable = 4;
            this.btnPlaylist.IndexImageMouseHover = 4;
            this.btnPlaylist.LinkSurroundToAutoCheck = false;
            this.btnPlaylist.Location = new System.Drawing.Point(28, 228);
            this.btnPlaylist.MyImageList = this.btnIcons;
            this.btnPlaylist.Name = "btnPlaylist";
            this.btnPlaylist.NextControlToFocus = null;
            this.btnPlaylist.PreviousControlToFocus = null;
            this.btnPlaylist.RadiusButton = 10F;
            this.btnPlaylist.ResizeSurroundedButton = ((byte)(4));
            this.btnPlaylist.ShowFocus = true;
            this.btnPlaylist.Size = new System.Drawing.Size(124, 35);
            this.btnPlaylist.SpaceSeparator = false;
            this.btnPlaylist.Surround = false;
            this.btnPlaylist.SurroundAllow = false;
            this.btnPlaylist.SurroundColor = System.Drawing.Color.Empty;
            this.btnPlaylist.SurroundType = LorviDor.IpdButton.enumSurroundType.Circled;
            this.btnPlaylist.TabIndex = 16;
            this.btnPlaylist.TabStop = false;
            this.btnPlaylist.Tag = "";
            this.btnPlaylist.Text = "    Play-list";
            this.btnPlaylist.TextAjust = LorviDor.IpdButton.enumTextAjust.onButton;
            this.btnPlaylist.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterLeft;
            this.btnPlaylist.TextButton = "    Play-list";
            this.btnPlaylist.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            this.btnPlaylist.Click += new System.EventHandler(this.MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnGeneral
            // 
            this.btnGeneral.ActiveNextControlOnEnter = true;
            this.btnGeneral.AutoCheck = false;
            this.btnGeneral.AutoPaintButton = true;
            this.btnGeneral.BackColor = System.Drawing.Color.Transparent;
            this.btnGeneral.ButtonColorFrom = System.Drawing.Color.White;
            this.btnGeneral.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnGeneral.Checked = false;
            this.btnGeneral.CheckedState = LorviDor.IpdButton.enumCheckState.state2;
            this.btnGeneral.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeneral.DisplayMode = LorviDor.IpdButton.DisplayModes.ON_IMAGE;
            this.btnGeneral.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnGeneral.EnabledColorTo = System.Drawing.Color.White;
            this.btnGeneral.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeneral.ForeColorButton = System.Drawing.Color.Black;
            this.btnGeneral.ImageAlign = LorviDor.IpdButton.enumImageAlign.CenterCenter;
            this.btnGeneral.IndexImageChecked = 0;
            this.btnGeneral.IndexImageDisable = 0;
            this.btnGeneral.IndexImageEnable = 0;
            this.btnGeneral.IndexImageMouseHover = 0;
            this.btnGeneral.LinkSurroundToAutoCheck = false;
            this.btnGeneral.Location = new System.Drawing.Point(28, 64);
            this.btnGeneral.MyImageList = this.btnIcons;
            this.btnGeneral.Name = "btnGeneral";
            this.btnGeneral.NextControlToFocus = null;
            this.btnGeneral.PreviousControlToFocus = null;
            this.btnGeneral.RadiusButton = 10F;
            this.btnGeneral.ResizeSurroundedButton = ((byte)(4));
            this.btnGeneral.ShowFocus = true;
            this.btnGeneral.Size = new System.Drawing.Size(124, 35);
            this.btnGeneral.SpaceSeparator = false;
            this.btnGeneral.Surround = false;
            this.btnGeneral.SurroundAllow = false;
            this.btnGeneral.SurroundColor = System.Drawing.Color.Empty;
            this.btnGeneral.SurroundType = LorviDor.IpdButton.enumSurroundType.Circled;
            this.btnGeneral.TabIndex = 15;
            this.btnGeneral.TabStop = false;
            this.btnGeneral.Tag = "";
            this.btnGeneral.Text = "    General";
            this.btnGeneral.TextAjust = LorviDor.IpdButton.enumTextAjust.onButton;
            this.btnGeneral.TextAlign = LorviDor.IpdButton.enumTextAlign.CenterLeft;
            this.btnGeneral.TextButton = "    General";
            this.btnGeneral.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            this.btnGeneral.Click += new System.EventHandler(this.MakeTheseButtonsBehaveLikeTabs);
            // 
            // tabShortcuts
            // 
            this.tabShortcuts.Location = new System.Drawing.Point(4, 22);
            this.tabShortcuts.Name = "tabShortcuts";
            this.tabShortcuts.Size = new System.Drawing.Size(1272, 598);
            this.tabShortcuts.TabIndex = 11;
            this.tabShortcuts.Text = "Shortcuts";
            this.tabShortcuts.UseVisualStyleBackColor = true;
            // 
            // tabMetadatas
            // 
            this.tabMetadatas.Controls.Add(this.groupBox11);
            this.tabMetadatas.Location = new System.Drawing.Point(4, 22);
            this.tabMetadatas.Name = "tabMetadatas";
            this.tabMetadatas.Padding = new System.Windows.Forms.Padding(3);
            this.tabMetadatas.Size = new System.Drawing.Size(1272, 598);
            this.tabMetadatas.TabIndex = 12;
            this.tabMetadatas.Text = "Metadata";
            this.tabMetadatas.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.cbMetadataProfile);
            this.groupBox11.Controls.Add(this.cbMetadataManageProfile);
            this.groupBox11.Location = new System.Drawing.Point(492, 226);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(242, 79);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Metadata";
            // 
            // cbMetadataProfile
            // 
            this.cbMetadataProfile.AutoSize = true;
            this.cbMetadataProfile.Location = new System.Drawing.Point(9, 47);
            this.cbMetadataProfile.Name = "cbMetadataProfile";
            this.cbMetadataProfile.Size = new System.Drawing.Size(161, 17);
            this.cbMetadataProfile.TabIndex = 1;
            this.cbMetadataProfile.Text = "User Can choose his Profiles";
            this.cbMetadataProfile.UseVisualStyleBackColor = true;
            // 
            // cbMetadataManageProfile
            // 
            this.cbMetadataManageProfile.AutoSize = true;
            this.cbMetadataManageProfile.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbMetadataManageProfile.Location = new System.Drawing.Point(9, 21);
            this.cbMetadataManageProfile.Name = "cbMetadataManageProfile";
            this.cbMetadataManageProfile.Size = new System.Drawing.Size(148, 17);
            this.cbMetadataManageProfile.TabIndex = 0;
            this.cbMetadataManageProfile.Text = "User Can manage Profiles";
            this.cbMetadataManageProfile.UseVisualStyleBackColor = true;
            // 
            // tabServerMgmt
            // 
            this.tabServerMgmt.Controls.Add(this.gbServerConfig);
            this.tabServerMgmt.Location = new System.Drawing.Point(4, 22);
            this.tabServerMgmt.Name = "tabServerMgmt";
            this.tabServerMgmt.Size = new System.Drawing.Size(1272, 598);
            this.tabServerMgmt.TabIndex = 14;
            this.tabServerMgmt.Text = "Server Management";
            this.tabServerMgmt.UseVisualStyleBackColor = true;
            // 
            // gbServerConfig
            // 
            this.gbServerConfig.Controls.Add(this.treeViewXTMgmt);
            this.gbServerConfig.Controls.Add(this.rbXTConfigAll);
            this.gbServerConfig.Controls.Add(this.rbXTConfigNone);
            this.gbServerConfig.Controls.Add(this.rbXTConfigSelect);
            this.gbServerConfig.Location = new System.Drawing.Point(508, 59);
            this.gbServerConfig.Name = "gbServerConfig";
            this.gbServerConfig.Size = new System.Drawing.Size(256, 480);
            this.gbServerConfig.TabIndex = 11;
            this.gbServerConfig.TabStop = false;
            this.gbServerConfig.Text = "Change Server Configuration";
            // 
            // treeViewXTMgmt
            // 
            this.treeViewXTMgmt.ActivatedNode = null;
            this.treeViewXTMgmt.ActiveNextControlOnEnter = true;
            this.treeViewXTMgmt.AllowDrop = true;
            this.treeViewXTMgmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewXTMgmt.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeViewXTMgmt.HScrollPos = 0;
            this.treeViewXTMgmt.ImageList = this.imageListTree;
            this.treeViewXTMgmt.Indent = 15;
            this.treeViewXTMgmt.ItemHeight = 17;
            this.treeViewXTMgmt.Location = new System.Drawing.Point(16, 123);
            this.treeViewXTMgmt.MultiSelect = true;
            this.treeViewXTMgmt.Name = "treeViewXTMgmt";
            this.treeViewXTMgmt.NextControlToFocus = null;
            this.treeViewXTMgmt.PreviousControlToFocus = null;
            this.treeViewXTMgmt.ReadOnly = false;
            this.treeViewXTMgmt.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.treeViewXTMgmt.SelectNodesManagamentDoneByClient = false;
            this.treeViewXTMgmt.SelectOnCollapse = true;
            this.treeViewXTMgmt.SelectOnExpand = true;
            this.treeViewXTMgmt.SelectOnMouseDown = false;
            this.treeViewXTMgmt.SelectOnRightClick = true;
            this.treeViewXTMgmt.Size = new System.Drawing.Size(224, 341);
            this.treeViewXTMgmt.TabIndex = 3;
            this.treeViewXTMgmt.UnsyncActiveAndSelectedNodes = false;
            this.treeViewXTMgmt.UseHightLightTracker = false;
            this.treeViewXTMgmt.VScrollPos = 0;
            this.treeViewXTMgmt.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewXTMgmt_AfterCheck);
            // 
            // rbXTConfigAll
            // 
            this.rbXTConfigAll.Location = new System.Drawing.Point(32, 16);
            this.rbXTConfigAll.Name = "rbXTConfigAll";
            this.rbXTConfigAll.Size = new System.Drawing.Size(104, 24);
            this.rbXTConfigAll.TabIndex = 1;
            this.rbXTConfigAll.Text = "All";
            this.rbXTConfigAll.CheckedChanged += new System.EventHandler(this.rbXTConfigAll_CheckedChanged);
            // 
            // rbXTConfigNone
            // 
            this.rbXTConfigNone.Checked = true;
            this.rbXTConfigNone.Location = new System.Drawing.Point(32, 40);
            this.rbXTConfigNone.Name = "rbXTConfigNone";
            this.rbXTConfigNone.Size = new System.Drawing.Size(104, 24);
            this.rbXTConfigNone.TabIndex = 1;
            this.rbXTConfigNone.TabStop = true;
            this.rbXTConfigNone.Text = "None";
            this.rbXTConfigNone.CheckedChanged += new System.EventHandler(this.rbXTConfigNone_CheckedChanged);
            // 
            // rbXTConfigSelect
            // 
            this.rbXTConfigSelect.Location = new System.Drawing.Point(32, 64);
            this.rbXTConfigSelect.Name = "rbXTConfigSelect";
            this.rbXTConfigSelect.Size = new System.Drawing.Size(104, 24);
            this.rbXTConfigSelect.TabIndex = 1;
            this.rbXTConfigSelect.Text = "Selection";
            this.rbXTConfigSelect.CheckedChanged += new System.EventHandler(this.rbXTConfigSelect_CheckedChanged);
            // 
            // tabDirectorsCut
            // 
            this.tabDirectorsCut.Controls.Add(this.groupBox18);
            this.tabDirectorsCut.Controls.Add(this.gbDCProductions);
            this.tabDirectorsCut.Location = new System.Drawing.Point(4, 22);
            this.tabDirectorsCut.Name = "tabDirectorsCut";
            this.tabDirectorsCut.Padding = new System.Windows.Forms.Padding(3);
            this.tabDirectorsCut.Size = new System.Drawing.Size(1272, 598);
            this.tabDirectorsCut.TabIndex = 15;
            this.tabDirectorsCut.Text = "Directors Cut";
            this.tabDirectorsCut.UseVisualStyleBackColor = true;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.cbDCConfigurationModify);
            this.groupBox18.Controls.Add(this.label52);
            this.groupBox18.Location = new System.Drawing.Point(472, DEF_VALUE_LENGTH);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(328, 58);
            this.groupBox18.TabIndex = 12;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Configurations";
            // 
            // cbDCConfigurationModify
            // 
            this.cbDCConfigurationModify.Location = new System.Drawing.Point(82, 22);
            this.cbDCConfigurationModify.Name = "cbDCConfigurationModify";
            this.cbDCConfigurationModify.Size = new System.Drawing.Size(16, 24);
            this.cbDCConfigurationModify.TabIndex = 45;
            // 
            // label52
            // 
            this.label52.AccessibleDescription = "Mo";
            this.label52.Location = new System.Drawing.Point(10, 22);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(48, 23);
            this.label52.TabIndex = 44;
            this.label52.Text = "Modify";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbDCProductions
            // 
            this.gbDCProductions.Controls.Add(this.cbDCProductionCreate);
            this.gbDCProductions.Controls.Add(this.label40);
            this.gbDCProductions.Controls.Add(this.cbDCProductionPublishNone);
            this.gbDCProductions.Controls.Add(this.cbDCProductionPublishUser);
            this.gbDCProductions.Controls.Add(this.cbDCProductionPublishGroup);
            this.gbDCProductions.Controls.Add(this.cbDCProductionPublishAll);
            this.gbDCProductions.Controls.Add(this.label41);
            this.gbDCProductions.Controls.Add(this.cbDCProductionDeleteNone);
            this.gbDCProductions.Controls.Add(this.cbDCProductionModifyNone);
            this.gbDCProductions.Controls.Add(this.cbDCProductionViewNone);
            this.gbDCProductions.Controls.Add(this.lDCProductionNone);
            this.gbDCProductions.Controls.Add(this.cbDCProductionDeleteUser);
            this.gbDCProductions.Controls.Add(this.cbDCProductionDeleteGroup);
            this.gbDCProductions.Controls.Add(this.cbDCProductionDeleteAll);
            this.gbDCProductions.Controls.Add(this.label53);
            this.gbDCProductions.Controls.Add(this.cbDCProductionModifyUser);
            this.gbDCProductions.Controls.Add(this.cbDCProductionModifyGroup);
            this.gbDCProductions.Controls.Add(this.cbDCProductionModifyAll);
            this.gbDCProductions.Controls.Add(this.cbDCProductionViewUser);
            this.gbDCProductions.Controls.Add(this.cbDCProductionViewGroup);
            this.gbDCProductions.Controls.Add(this.cbDCProductionViewAll);
            this.gbDCProductions.Controls.Add(this.label54);
            this.gbDCProductions.Controls.Add(this.label61);
            this.gbDCProductions.Controls.Add(this.lDCProductionUser);
            this.gbDCProductions.Controls.Add(this.lDCProductionGroup);
            this.gbDCProductions.Controls.Add(this.lDCProductionAll);
            this.gbDCProductions.Location = new System.Drawing.Point(472, 184);
            this.gbDCProductions.Name = "gbDCProductions";
            this.gbDCProductions.Size = new System.Drawing.Size(328, 194);
            this.gbDCProductions.TabIndex = 11;
            this.gbDCProductions.TabStop = false;
            this.gbDCProductions.Text = "Productions";
            // 
            // cbDCProductionCreate
            // 
            this.cbDCProductionCreate.Location = new System.Drawing.Point(82, 31);
            this.cbDCProductionCreate.Name = "cbDCProductionCreate";
            this.cbDCProductionCreate.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionCreate.TabIndex = 45;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(10, 31);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(48, 23);
            this.label40.TabIndex = 44;
            this.label40.Text = "Create";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDCProductionPublishNone
            // 
            this.cbDCProductionPublishNone.Checked = true;
            this.cbDCProductionPublishNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDCProductionPublishNone.Location = new System.Drawing.Point(286, 161);
            this.cbDCProductionPublishNone.Name = "cbDCProductionPublishNone";
            this.cbDCProductionPublishNone.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionPublishNone.TabIndex = 42;
            this.cbDCProductionPublishNone.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // cbDCProductionPublishUser
            // 
            this.cbDCProductionPublishUser.Location = new System.Drawing.Point(222, 161);
            this.cbDCProductionPublishUser.Name = "cbDCProductionPublishUser";
            this.cbDCProductionPublishUser.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionPublishUser.TabIndex = 43;
            this.cbDCProductionPublishUser.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // cbDCProductionPublishGroup
            // 
            this.cbDCProductionPublishGroup.Location = new System.Drawing.Point(148, 161);
            this.cbDCProductionPublishGroup.Name = "cbDCProductionPublishGroup";
            this.cbDCProductionPublishGroup.Size = new System.Drawing.Size(20, 24);
            this.cbDCProductionPublishGroup.TabIndex = 41;
            this.cbDCProductionPublishGroup.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // cbDCProductionPublishAll
            // 
            this.cbDCProductionPublishAll.Location = new System.Drawing.Point(82, 161);
            this.cbDCProductionPublishAll.Name = "cbDCProductionPublishAll";
            this.cbDCProductionPublishAll.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionPublishAll.TabIndex = 40;
            this.cbDCProductionPublishAll.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(10, 161);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(48, 23);
            this.label41.TabIndex = 39;
            this.label41.Text = "Publish";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDCProductionDeleteNone
            // 
            this.cbDCProductionDeleteNone.Checked = true;
            this.cbDCProductionDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDCProductionDeleteNone.Location = new System.Drawing.Point(286, 137);
            this.cbDCProductionDeleteNone.Name = "cbDCProductionDeleteNone";
            this.cbDCProductionDeleteNone.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionDeleteNone.TabIndex = 33;
            this.cbDCProductionDeleteNone.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // cbDCProductionModifyNone
            // 
            this.cbDCProductionModifyNone.Checked = true;
            this.cbDCProductionModifyNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDCProductionModifyNone.Location = new System.Drawing.Point(286, 113);
            this.cbDCProductionModifyNone.Name = "cbDCProductionModifyNone";
            this.cbDCProductionModifyNone.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionModifyNone.TabIndex = 31;
            this.cbDCProductionModifyNone.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // cbDCProductionViewNone
            // 
            this.cbDCProductionViewNone.Checked = true;
            this.cbDCProductionViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDCProductionViewNone.Location = new System.Drawing.Point(286, 89);
            this.cbDCProductionViewNone.Name = "cbDCProductionViewNone";
            this.cbDCProductionViewNone.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionViewNone.TabIndex = 30;
            this.cbDCProductionViewNone.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // lDCProductionNone
            // 
            this.lDCProductionNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDCProductionNone.Location = new System.Drawing.Point(266, 65);
            this.lDCProductionNone.Name = "lDCProductionNone";
            this.lDCProductionNone.Size = new System.Drawing.Size(56, 23);
            this.lDCProductionNone.TabIndex = 29;
            this.lDCProductionNone.Text = "None";
            this.lDCProductionNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lDCProductionNone.DoubleClick += new System.EventHandler(this.lDCProduction_DoubleClick);
            // 
            // cbDCProductionDeleteUser
            // 
            this.cbDCProductionDeleteUser.Location = new System.Drawing.Point(222, 137);
            this.cbDCProductionDeleteUser.Name = "cbDCProductionDeleteUser";
            this.cbDCProductionDeleteUser.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionDeleteUser.TabIndex = 23;
            this.cbDCProductionDeleteUser.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // cbDCProductionDeleteGroup
            // 
            this.cbDCProductionDeleteGroup.Location = new System.Drawing.Point(148, 137);
            this.cbDCProductionDeleteGroup.Name = "cbDCProductionDeleteGroup";
            this.cbDCProductionDeleteGroup.Size = new System.Drawing.Size(20, 24);
            this.cbDCProductionDeleteGroup.TabIndex = 22;
            this.cbDCProductionDeleteGroup.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // cbDCProductionDeleteAll
            // 
            this.cbDCProductionDeleteAll.Location = new System.Drawing.Point(82, 137);
            this.cbDCProductionDeleteAll.Name = "cbDCProductionDeleteAll";
            this.cbDCProductionDeleteAll.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionDeleteAll.TabIndex = 21;
            this.cbDCProductionDeleteAll.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(10, 137);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(48, 23);
            this.label53.TabIndex = 20;
            this.label53.Text = "Delete";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDCProductionModifyUser
            // 
            this.cbDCProductionModifyUser.Location = new System.Drawing.Point(222, 113);
            this.cbDCProductionModifyUser.Name = "cbDCProductionModifyUser";
            this.cbDCProductionModifyUser.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionModifyUser.TabIndex = 16;
            this.cbDCProductionModifyUser.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // cbDCProductionModifyGroup
            // 
            this.cbDCProductionModifyGroup.Location = new System.Drawing.Point(148, 113);
            this.cbDCProductionModifyGroup.Name = "cbDCProductionModifyGroup";
            this.cbDCProductionModifyGroup.Size = new System.Drawing.Size(20, 24);
            this.cbDCProductionModifyGroup.TabIndex = 15;
            this.cbDCProductionModifyGroup.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // cbDCProductionModifyAll
            // 
            this.cbDCProductionModifyAll.Location = new System.Drawing.Point(82, 113);
            this.cbDCProductionModifyAll.Name = "cbDCProductionModifyAll";
            this.cbDCProductionModifyAll.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionModifyAll.TabIndex = 14;
            this.cbDCProductionModifyAll.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // cbDCProductionViewUser
            // 
            this.cbDCProductionViewUser.Location = new System.Drawing.Point(222, 89);
            this.cbDCProductionViewUser.Name = "cbDCProductionViewUser";
            this.cbDCProductionViewUser.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionViewUser.TabIndex = 13;
            this.cbDCProductionViewUser.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // cbDCProductionViewGroup
            // 
            this.cbDCProductionViewGroup.Location = new System.Drawing.Point(148, 89);
            this.cbDCProductionViewGroup.Name = "cbDCProductionViewGroup";
            this.cbDCProductionViewGroup.Size = new System.Drawing.Size(20, 24);
            this.cbDCProductionViewGroup.TabIndex = 12;
            this.cbDCProductionViewGroup.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // cbDCProductionViewAll
            // 
            this.cbDCProductionViewAll.Location = new System.Drawing.Point(82, 89);
            this.cbDCProductionViewAll.Name = "cbDCProductionViewAll";
            this.cbDCProductionViewAll.Size = new System.Drawing.Size(16, 24);
            this.cbDCProductionViewAll.TabIndex = 11;
            this.cbDCProductionViewAll.CheckedChanged += new System.EventHandler(this.cbDCProductionCheckedChanged);
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(10, 89);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(48, 23);
            this.label54.TabIndex = 6;
            this.label54.Text = "Visibility";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(10, 113);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(48, 23);
            this.label61.TabIndex = 5;
            this.label61.Text = "Modify";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lDCProductionUser
            // 
            this.lDCProductionUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDCProductionUser.Location = new System.Drawing.Point(202, 65);
            this.lDCProductionUser.Name = "lDCProductionUser";
            this.lDCProductionUser.Size = new System.Drawing.Size(56, 23);
            this.lDCProductionUser.TabIndex = 2;
            this.lDCProductionUser.Text = "User";
            this.lDCProductionUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lDCProductionUser.DoubleClick += new System.EventHandler(this.lDCProduction_DoubleClick);
            // 
            // lDCProductionGroup
            // 
            this.lDCProductionGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDCProductionGroup.Location = new System.Drawing.Point(130, 65);
            this.lDCProductionGroup.Name = "lDCProductionGroup";
            this.lDCProductionGroup.Size = new System.Drawing.Size(56, 23);
            this.lDCProductionGroup.TabIndex = 1;
            this.lDCProductionGroup.Text = "Group(s)";
            this.lDCProductionGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lDCProductionGroup.DoubleClick += new System.EventHandler(this.lDCProduction_DoubleClick);
            // 
            // lDCProductionAll
            // 
            this.lDCProductionAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDCProductionAll.Location = new System.Drawing.Point(74, 65);
            this.lDCProductionAll.Name = "lDCProductionAll";
            this.lDCProductionAll.Size = new System.Drawing.Size(32, 23);
            this.lDCProductionAll.TabIndex = 0;
            this.lDCProductionAll.Text = "All";
            this.lDCProductionAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lDCProductionAll.DoubleClick += new System.EventHandler(this.lDCProduction_DoubleClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            this.imageList.Images.SetKeyName(8, "");
            this.imageList.Images.SetKeyName(9, "");
            this.imageList.Images.SetKeyName(10, "");
            this.imageList.Images.SetKeyName(11, "");
            this.imageList.Images.SetKeyName(12, "");
            this.imageList.Images.SetKeyName(13, "");
            this.imageList.Images.SetKeyName(14, "");
            this.imageList.Images.SetKeyName(15, "");
            this.imageList.Images.SetKeyName(16, "");
            this.imageList.Images.SetKeyName(17, "");
            this.imageList.Images.SetKeyName(18, "");
            this.imageList.Images.SetKeyName(19, "");
            this.imageList.Images.SetKeyName(20, "");
            this.imageList.Images.SetKeyName(21, "");
            this.imageList.Images.SetKeyName(22, "");
            // 
            // pProifile
            // 
            this.pProifile.BackColor = System.Drawing.Color.SteelBlue;
            this.pProifile.Controls.Add(this.tbProfileCaract);
            this.pProifile.Controls.Add(this.lProfileDesc);
            this.pProifile.Controls.Add(this.tbProfileName);
            this.pProifile.Controls.Add(this.lProfileName);
            this.pProifile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pProifile.Location = new System.Drawing.Point(0, 0);
            this.pProifile.Name = "pProifile";
            this.pProifile.Size = new System.Drawing.Size(1280, 160);
            this.pProifile.TabIndex = 1;
            // 
            // tbProfileCaract
            // 
            this.tbProfileCaract.Location = new System.Drawing.Point(624, 32);
            this.tbProfileCaract.MaxLength = 128;
            this.tbProfileCaract.Multiline = true;
            this.tbProfileCaract.Name = "tbProfileCaract";
            this.tbProfileCaract.Size = new System.Drawing.Size(456, 104);
            this.tbProfileCaract.TabIndex = 3;
            // 
            // lProfileDesc
            // 
            this.lProfileDesc.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lProfileDesc.Location = new System.Drawing.Point(512, 32);
            this.lProfileDesc.Name = "lProfileDesc";
            this.lProfileDesc.Size = new System.Drawing.Size(NAME_LENGTH, 23);
            this.lProfileDesc.TabIndex = 2;
            this.lProfileDesc.Text = "Description :";
            this.lProfileDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbProfileName
            // 
            this.tbProfileName.Location = new System.Drawing.Point(312, 32);
            this.tbProfileName.MaxLength = 24;
            this.tbProfileName.Name = "tbProfileName";
            this.tbProfileName.Size = new System.Drawing.Size(144, 20);
            this.tbProfileName.TabIndex = 1;
            // 
            // lProfileName
            // 
            this.lProfileName.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lProfileName.Location = new System.Drawing.Point(200, 32);
            this.lProfileName.Name = "lProfileName";
            this.lProfileName.Size = new System.Drawing.Size(NAME_LENGTH, 23);
            this.lProfileName.TabIndex = 0;
            this.lProfileName.Text = "Profile Name :";
            this.lProfileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucUserInfo
            // 
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pProifile);
            this.DoubleBuffered = true;
            this.Name = "ucUserInfo";
            this.Size = new System.Drawing.Size(1280, 704);
            this.Leave += new System.EventHandler(this.ucUserInfo_Leave);
            this.tabControl.ResumeLayout(false);
            this.tabUserInfo.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBoxAdditional.ResumeLayout(false);
            this.groupBoxAdditional.PerformLayout();
            this.groupBoxPrivate.ResumeLayout(false);
            this.groupBoxPrivate.PerformLayout();
            this.groupBoxOffice.ResumeLayout(false);
            this.groupBoxOffice.PerformLayout();
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            this.tabGroup.ResumeLayout(false);
            this.groupBoxUserGroup.ResumeLayout(false);
            this.groupBoxGroups.ResumeLayout(false);
            this.tabMediaManagement.ResumeLayout(false);
            this.gbAssetMgmt.ResumeLayout(false);
            this.gbAssetMgmt.PerformLayout();
            this.gbIngest.ResumeLayout(false);
            this.tabChannels.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabControlClipsBinsPL.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.grpABRollPL.ResumeLayout(false);
            this.grpABRollPL.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.tabControlLoggingKeyword.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.gbLog.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBoxKeywordGrid.ResumeLayout(false);
            this.gbLS.ResumeLayout(false);
            this.tabTarget.ResumeLayout(false);
            this.gbRestoreToXT.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.tabLayout.ResumeLayout(false);
            this.gbToolBars.ResumeLayout(false);
            this.gbLayouts.ResumeLayout(false);
            this.tabLimitations.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.tabConfig.ResumeLayout(false);
            this.tabPreference.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIngest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlaylist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTake)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClipCreation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransport)).EndInit();
            this.tabMetadatas.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabServerMgmt.ResumeLayout(false);
            this.gbServerConfig.ResumeLayout(false);
            this.tabDirectorsCut.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.gbDCProductions.ResumeLayout(false);
            this.pProifile.ResumeLayout(false);
            this.pProifile.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
