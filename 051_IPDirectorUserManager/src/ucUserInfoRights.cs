/*
 * Lays out the group membership, media management, channels and clips/bins/play-lists tabs,
 * setting positions, defaults and event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Log;
using LorviDor;

using IpdDataObject;

namespace IP_Director_User_Manager
{
    /// <summary>
    /// Summary description for ucUserInfo.
    /// </summary>
    public partial class ucUserInfo : System.Windows.Forms.UserControl
    {
        #region Init

		/// <summary>
		/// Every Selection radio button and every None checkbox starts checked, so the rights views
		/// open at those defaults.
		/// </summary>
		private void InitializeComponentPart2()
		{
			this.tabGroup.Controls.Add(this.bSendToUserGroups);
			this.tabGroup.Controls.Add(this.groupBoxUserGroup);
			this.tabGroup.Controls.Add(this.groupBoxGroups);
			this.tabGroup.Location = new System.Drawing.Point(4, 22);
			this.tabGroup.Name = "tabGroup";
			this.tabGroup.Size = new System.Drawing.Size(1272, 598);
			this.tabGroup.TabIndex = 1;
			this.tabGroup.Text = "Group Membership";
			this.tabGroup.UseVisualStyleBackColor = true;
			// 
			// bSendToGroups
			// 
			this.bSendToGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
			this.bSendToGroups.Location = new System.Drawing.Point(606, 318);
			this.bSendToGroups.Name = "bSendToGroups";
			this.bSendToGroups.Size = new System.Drawing.Size(64, 48);
			this.bSendToGroups.TabIndex = 7;
			this.bSendToGroups.Text = "<";
			this.bSendToGroups.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.bSendToGroups.MouseLeave += new System.EventHandler(this.bSendToGroups_MouseLeave);
			this.bSendToGroups.Click += new System.EventHandler(this.bSendToGroups_Click);
			this.bSendToGroups.MouseEnter += new System.EventHandler(this.bSendToGroups_MouseEnter);
			// 
			// bSendToUserGroups
			// 
			this.bSendToUserGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
			this.bSendToUserGroups.Location = new System.Drawing.Point(606, 226);
			this.bSendToUserGroups.Name = "bSendToUserGroups";
			this.bSendToUserGroups.Size = new System.Drawing.Size(64, 48);
			this.bSendToUserGroups.TabIndex = 6;
			this.bSendToUserGroups.Text = ">";
			this.bSendToUserGroups.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.bSendToUserGroups.MouseLeave += new System.EventHandler(this.bSendToUserGroups_MouseLeave);
			this.bSendToUserGroups.Click += new System.EventHandler(this.bSendToUserGroups_Click);
			this.bSendToUserGroups.MouseEnter += new System.EventHandler(this.bSendToUserGroups_MouseEnter);
			// 
			// groupBoxUserGroup
			// 
			this.groupBoxUserGroup.Controls.Add(this.listViewUserGroup);
			this.groupBoxUserGroup.Controls.Add(this.bClearSelection);
			this.groupBoxUserGroup.Location = new System.Drawing.Point(768, 88);
			this.groupBoxUserGroup.Name = "groupBoxUserGroup";
			this.groupBoxUserGroup.Size = new System.Drawing.Size(288, 472);
			this.groupBoxUserGroup.TabIndex = 1;
			this.groupBoxUserGroup.TabStop = false;
			this.groupBoxUserGroup.Text = "Group(s) the user belongs to";
			// 
			// listViewUserGroup
			// 
			this.listViewUserGroup.HideSelection = false;
			this.listViewUserGroup.Location = new System.Drawing.Point(16, 24);
			this.listViewUserGroup.Name = "listViewUserGroup";
			this.listViewUserGroup.Size = new System.Drawing.Size(256, 392);
			this.listViewUserGroup.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewUserGroup.TabIndex = 4;
			this.listViewUserGroup.UseCompatibleStateImageBehavior = false;
			this.listViewUserGroup.View = System.Windows.Forms.View.List;
			this.listViewUserGroup.DoubleClick += new System.EventHandler(this.listViewUserGroup_DoubleClick);
			// 
			// bClearSelection
			// 
			this.bClearSelection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bClearSelection.Location = new System.Drawing.Point(88, 432);
			this.bClearSelection.Name = "bClearSelection";
			this.bClearSelection.Size = new System.Drawing.Size(DEF_VALUE_LENGTH, 23);
			this.bClearSelection.TabIndex = 3;
			this.bClearSelection.Text = "Clear Selection";
			this.bClearSelection.Click += new System.EventHandler(this.bClearSelection_Click);
			// 
			// groupBoxGroups
			// 
			this.groupBoxGroups.Controls.Add(this.listViewGroup);
			this.groupBoxGroups.Location = new System.Drawing.Point(208, 88);
			this.groupBoxGroups.Name = "groupBoxGroups";
			this.groupBoxGroups.Size = new System.Drawing.Size(288, 472);
			this.groupBoxGroups.TabIndex = 0;
			this.groupBoxGroups.TabStop = false;
			this.groupBoxGroups.Text = "Groups";
			// 
			// listViewGroup
			// 
			this.listViewGroup.HideSelection = false;
			this.listViewGroup.Location = new System.Drawing.Point(16, 24);
			this.listViewGroup.Name = "listViewGroup";
			this.listViewGroup.Size = new System.Drawing.Size(256, 392);
			this.listViewGroup.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewGroup.TabIndex = 0;
			this.listViewGroup.UseCompatibleStateImageBehavior = false;
			this.listViewGroup.View = System.Windows.Forms.View.List;
			this.listViewGroup.DoubleClick += new System.EventHandler(this.listViewGroup_DoubleClick);
			// 
			// tabMediaManagement
			// 
			this.tabMediaManagement.Controls.Add(this.label120);
			this.tabMediaManagement.Controls.Add(this.gbAssetMgmt);
			this.tabMediaManagement.Controls.Add(this.gbIngest);
			this.tabMediaManagement.Location = new System.Drawing.Point(4, 22);
			this.tabMediaManagement.Name = "tabMediaManagement";
			this.tabMediaManagement.Size = new System.Drawing.Size(1272, 598);
			this.tabMediaManagement.TabIndex = 13;
			this.tabMediaManagement.Text = "Media Management";
			this.tabMediaManagement.UseVisualStyleBackColor = true;
			// 
			// label120
			// 
			this.label120.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label120.Location = new System.Drawing.Point(22, 11);
			this.label120.Name = "label120";
			this.label120.Size = new System.Drawing.Size(1126, 23);
			this.label120.TabIndex = 26;
			this.label120.Text = "Make sure all SynchroDB applications responsible for managing XT servers on the Xnet network are running in order to define the channels rights.";
			// 
			// gbAssetMgmt
			// 
			this.gbAssetMgmt.Controls.Add(this.cbViewMediaManager);
			this.gbAssetMgmt.Controls.Add(this.cbUserCreatesLightAssets);
			this.gbAssetMgmt.Controls.Add(this.cbCanDeleteFile);
			this.gbAssetMgmt.Controls.Add(this.cbBrowserType);
			this.gbAssetMgmt.Controls.Add(this.lbBrowserType);
			this.gbAssetMgmt.Controls.Add(this.lbAssetMgmtHelp);
			this.gbAssetMgmt.Location = new System.Drawing.Point(673, 44);
			this.gbAssetMgmt.Name = "gbAssetMgmt";
			this.gbAssetMgmt.Size = new System.Drawing.Size(273, 503);
			this.gbAssetMgmt.TabIndex = 25;
			this.gbAssetMgmt.TabStop = false;
			this.gbAssetMgmt.Text = "Clip Management";
			// 
			// cbViewMediaManager
			// 
			this.cbViewMediaManager.AutoSize = true;
			this.cbViewMediaManager.Location = new System.Drawing.Point(16, 112);
			this.cbViewMediaManager.Name = "cbViewMediaManager";
			this.cbViewMediaManager.Size = new System.Drawing.Size(194, 17);
			this.cbViewMediaManager.TabIndex = 69;
			this.cbViewMediaManager.Text = "User can see media manager views";
			this.cbViewMediaManager.UseVisualStyleBackColor = true;
			this.cbViewMediaManager.CheckedChanged += new System.EventHandler(this.cbViewMediaManager_CheckedChanged);
			// 
			// cbUserCreatesLightAssets
			// 
			this.cbUserCreatesLightAssets.AutoSize = true;
			this.cbUserCreatesLightAssets.Location = new System.Drawing.Point(16, 88);
			this.cbUserCreatesLightAssets.Name = "cbUserCreatesLightAssets";
			this.cbUserCreatesLightAssets.Size = new System.Drawing.Size(141, 17);
			this.cbUserCreatesLightAssets.TabIndex = 70;
			this.cbUserCreatesLightAssets.Text = "User creates light assets";
			this.cbUserCreatesLightAssets.UseVisualStyleBackColor = true;
			// 
			// cbCanDeleteFile
			// 
			this.cbCanDeleteFile.AutoSize = true;
			this.cbCanDeleteFile.Location = new System.Drawing.Point(16, 65);
			this.cbCanDeleteFile.Name = "cbCanDeleteFile";
			this.cbCanDeleteFile.Size = new System.Drawing.Size(117, 17);
			this.cbCanDeleteFile.TabIndex = 68;
			this.cbCanDeleteFile.Text = "User can delete file";
			this.cbCanDeleteFile.UseVisualStyleBackColor = true;
			// 
			// cbBrowserType
			// 
			this.cbBrowserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBrowserType.FormattingEnabled = true;
			this.cbBrowserType.Items.AddRange(new object[] {
            "Both",
            "Hi Res Only",
            "Lo Res Only"});
			this.cbBrowserType.Location = new System.Drawing.Point(144, 29);
			this.cbBrowserType.Name = "cbBrowserType";
			this.cbBrowserType.Size = new System.Drawing.Size(112, 21);
			this.cbBrowserType.TabIndex = 67;
			this.cbBrowserType.SelectedValueChanged += new System.EventHandler(this.cbBrowserType_SelectedValueChanged);
			// 
			// lbBrowserType
			// 
			this.lbBrowserType.AutoSize = true;
			this.lbBrowserType.Location = new System.Drawing.Point(13, 32);
			this.lbBrowserType.Name = "lbBrowserType";
			this.lbBrowserType.Size = new System.Drawing.Size(78, 13);
			this.lbBrowserType.TabIndex = 66;
			this.lbBrowserType.Text = "Browser Type :";
			this.lbBrowserType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbAssetMgmtHelp
			// 
			this.lbAssetMgmtHelp.Location = new System.Drawing.Point(13, 124);
			this.lbAssetMgmtHelp.Name = "lbAssetMgmtHelp";
			this.lbAssetMgmtHelp.Size = new System.Drawing.Size(243, 114);
			this.lbAssetMgmtHelp.TabIndex = 65;
			this.lbAssetMgmtHelp.Text = "Media managing views consist of:\r\n   - LoRes XT tree in Clips plugin\r\n   - Clip elements plugin\r\n   - Media plugin\r\n\r\nActivating media manager views will automatically\r\nset the browser type to Both." +
    "";
			this.lbAssetMgmtHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gbIngest
			// 
			this.gbIngest.Controls.Add(this.treeViewIngestCont);
			this.gbIngest.Controls.Add(this.rbIngestContAll);
			this.gbIngest.Controls.Add(this.rbIngestContNone);
			this.gbIngest.Controls.Add(this.rbIngestContSelect);
			this.gbIngest.Controls.Add(this.lbIngestHelp);
			this.gbIngest.Location = new System.Drawing.Point(229, 44);
			this.gbIngest.Name = "gbIngest";
			this.gbIngest.Size = new System.Drawing.Size(283, 503);
			this.gbIngest.TabIndex = 24;
			this.gbIngest.TabStop = false;
			this.gbIngest.Text = "Ingest Scheduler";
			// 
			// treeViewIngestCont
			// 
			this.treeViewIngestCont.ActivatedNode = null;
			this.treeViewIngestCont.ActiveNextControlOnEnter = true;
			this.treeViewIngestCont.AllowDrop = true;
			this.treeViewIngestCont.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeViewIngestCont.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.treeViewIngestCont.HScrollPos = 0;
			this.treeViewIngestCont.ImageList = this.imageListTree;
			this.treeViewIngestCont.Indent = 15;
			this.treeViewIngestCont.ItemHeight = 17;
			this.treeViewIngestCont.Location = new System.Drawing.Point(19, 156);
			this.treeViewIngestCont.MultiSelect = true;
			this.treeViewIngestCont.Name = "treeViewIngestCont";
			this.treeViewIngestCont.NextControlToFocus = null;
			this.treeViewIngestCont.PreviousControlToFocus = null;
			this.treeViewIngestCont.ReadOnly = false;
			this.treeViewIngestCont.SelectedColor = System.Drawing.Color.LightSlateGray;
			this.treeViewIngestCont.SelectNodesManagamentDoneByClient = false;
			this.treeViewIngestCont.SelectOnCollapse = true;
			this.treeViewIngestCont.SelectOnExpand = true;
			this.treeViewIngestCont.SelectOnMouseDown = false;
			this.treeViewIngestCont.SelectOnRightClick = true;
			this.treeViewIngestCont.Size = new System.Drawing.Size(245, 341);
			this.treeViewIngestCont.TabIndex = 73;
			this.treeViewIngestCont.UnsyncActiveAndSelectedNodes = false;
			this.treeViewIngestCont.UseHightLightTracker = false;
			this.treeViewIngestCont.VScrollPos = 0;
			this.treeViewIngestCont.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewIngestCont_AfterCheck);
			// 
			// imageListTree
			// 
			this.imageListTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageListTree.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// rbIngestContAll
			// 
			this.rbIngestContAll.Location = new System.Drawing.Point(67, 65);
			this.rbIngestContAll.Name = "rbIngestContAll";
			this.rbIngestContAll.Size = new System.Drawing.Size(104, 24);
			this.rbIngestContAll.TabIndex = 72;
			this.rbIngestContAll.Text = "All";
			this.rbIngestContAll.CheckedChanged += new System.EventHandler(this.rbIngestContAll_CheckedChanged);
			// 
			// rbIngestContNone
			// 
			this.rbIngestContNone.Location = new System.Drawing.Point(67, 89);
			this.rbIngestContNone.Name = "rbIngestContNone";
			this.rbIngestContNone.Size = new System.Drawing.Size(104, 24);
			this.rbIngestContNone.TabIndex = 71;
			this.rbIngestContNone.Text = "None";
			this.rbIngestContNone.CheckedChanged += new System.EventHandler(this.rbIngestContNone_CheckedChanged);
			// 
			// rbIngestContSelect
			// 
			this.rbIngestContSelect.Checked = true;
			this.rbIngestContSelect.Location = new System.Drawing.Point(67, 113);
			this.rbIngestContSelect.Name = "rbIngestContSelect";
			this.rbIngestContSelect.Size = new System.Drawing.Size(104, 24);
			this.rbIngestContSelect.TabIndex = 70;
			this.rbIngestContSelect.TabStop = true;
			this.rbIngestContSelect.Text = "Selection";
			this.rbIngestContSelect.CheckedChanged += new System.EventHandler(this.rbIngestContSelect_CheckedChanged);
			// 
			// lbIngestHelp
			// 
			this.lbIngestHelp.Location = new System.Drawing.Point(6, LINES_PLAYLIST);
			this.lbIngestHelp.Name = "lbIngestHelp";
			this.lbIngestHelp.Size = new System.Drawing.Size(269, 35);
			this.lbIngestHelp.TabIndex = 47;
			this.lbIngestHelp.Text = "Define which ressources the user can control and see";
			this.lbIngestHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabChannels
			// 
			this.tabChannels.BackColor = System.Drawing.Color.Transparent;
			this.tabChannels.Controls.Add(this.groupBox2);
			this.tabChannels.Controls.Add(this.groupBox1);
			this.tabChannels.Controls.Add(this.label29);
			this.tabChannels.Controls.Add(this.label1);
			this.tabChannels.Location = new System.Drawing.Point(4, 22);
			this.tabChannels.Name = "tabChannels";
			this.tabChannels.Size = new System.Drawing.Size(1272, 598);
			this.tabChannels.TabIndex = 4;
			this.tabChannels.Text = "Channels";
			this.tabChannels.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.groupBox6);
			this.groupBox2.Controls.Add(this.groupBox5);
			this.groupBox2.Location = new System.Drawing.Point(648, 40);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(600, 528);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Players";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.treeViewPlayVis);
			this.groupBox6.Controls.Add(this.rbPlayVisiUseLocal);
			this.groupBox6.Controls.Add(this.rbPlayVisiSelect);
			this.groupBox6.Controls.Add(this.rbPlayVisiNone);
			this.groupBox6.Controls.Add(this.rbPlayVisiAll);
			this.groupBox6.Location = new System.Drawing.Point(328, 40);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(256, 480);
			this.groupBox6.TabIndex = 24;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Visibility";
			// 
			// treeViewPlayVis
			// 
			this.treeViewPlayVis.ActivatedNode = null;
			this.treeViewPlayVis.ActiveNextControlOnEnter = true;
			this.treeViewPlayVis.AllowDrop = true;
			this.treeViewPlayVis.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeViewPlayVis.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.treeViewPlayVis.HScrollPos = 0;
			this.treeViewPlayVis.ImageList = this.imageListTree;
			this.treeViewPlayVis.Indent = 15;
			this.treeViewPlayVis.ItemHeight = 16;
			this.treeViewPlayVis.Location = new System.Drawing.Point(16, 123);
			this.treeViewPlayVis.MultiSelect = true;
			this.treeViewPlayVis.Name = "treeViewPlayVis";
			this.treeViewPlayVis.NextControlToFocus = null;
			this.treeViewPlayVis.PreviousControlToFocus = null;
			this.treeViewPlayVis.ReadOnly = false;
			this.treeViewPlayVis.SelectedColor = System.Drawing.Color.LightSlateGray;
			this.treeViewPlayVis.SelectNodesManagamentDoneByClient = false;
			this.treeViewPlayVis.SelectOnCollapse = true;
			this.treeViewPlayVis.SelectOnExpand = true;
			this.treeViewPlayVis.SelectOnMouseDown = false;
			this.treeViewPlayVis.SelectOnRightClick = true;
			this.treeViewPlayVis.Size = new System.Drawing.Size(224, 333);
			this.treeViewPlayVis.TabIndex = 23;
			this.treeViewPlayVis.UnsyncActiveAndSelectedNodes = false;
			this.treeViewPlayVis.UseHightLightTracker = false;
			this.treeViewPlayVis.VScrollPos = 0;
			this.treeViewPlayVis.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPlayVis_AfterCheck);
			// 
			// rbPlayVisiUseLocal
			// 
			this.rbPlayVisiUseLocal.Location = new System.Drawing.Point(32, 87);
			this.rbPlayVisiUseLocal.Name = "rbPlayVisiUseLocal";
			this.rbPlayVisiUseLocal.Size = new System.Drawing.Size(185, 30);
			this.rbPlayVisiUseLocal.TabIndex = 22;
			this.rbPlayVisiUseLocal.Text = "Only XT channel(s) linked to the IP Director workstation";
			this.rbPlayVisiUseLocal.CheckedChanged += new System.EventHandler(this.rbPlayVisiUseLocal_CheckedChanged);
			// 
			// rbPlayVisiSelect
			// 
			this.rbPlayVisiSelect.Checked = true;
			this.rbPlayVisiSelect.Location = new System.Drawing.Point(32, 64);
			this.rbPlayVisiSelect.Name = "rbPlayVisiSelect";
			this.rbPlayVisiSelect.Size = new System.Drawing.Size(104, 24);
			this.rbPlayVisiSelect.TabIndex = 22;
			this.rbPlayVisiSelect.TabStop = true;
			this.rbPlayVisiSelect.Text = "Selection";
			this.rbPlayVisiSelect.CheckedChanged += new System.EventHandler(this.rbPlayVisiSelect_CheckedChanged);
			// 
			// rbPlayVisiNone
			// 
			this.rbPlayVisiNone.Location = new System.Drawing.Point(32, 40);
			this.rbPlayVisiNone.Name = "rbPlayVisiNone";
			this.rbPlayVisiNone.Size = new System.Drawing.Size(104, 24);
			this.rbPlayVisiNone.TabIndex = 21;
			this.rbPlayVisiNone.Text = "None";
			this.rbPlayVisiNone.CheckedChanged += new System.EventHandler(this.rbPlayVisiNone_CheckedChanged);
			// 
			// rbPlayVisiAll
			// 
			this.rbPlayVisiAll.Location = new System.Drawing.Point(32, 16);
			this.rbPlayVisiAll.Name = "rbPlayVisiAll";
			this.rbPlayVisiAll.Size = new System.Drawing.Size(104, 24);
			this.rbPlayVisiAll.TabIndex = 20;
			this.rbPlayVisiAll.Text = "All";
			this.rbPlayVisiAll.CheckedChanged += new System.EventHandler(this.rbPlayVisiAll_CheckedChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.treeViewPlayCont);
			this.groupBox5.Controls.Add(this.rbPlayContUseLocal);
			this.groupBox5.Controls.Add(this.rbPlayContAll);
			this.groupBox5.Controls.Add(this.rbPlayContNone);
			this.groupBox5.Controls.Add(this.rbPlayContSelect);
			this.groupBox5.Location = new System.Drawing.Point(16, 36);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(256, 484);
			this.groupBox5.TabIndex = 23;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Control";
			// 
			// treeViewPlayCont
			// 
			this.treeViewPlayCont.ActivatedNode = null;
			this.treeViewPlayCont.ActiveNextControlOnEnter = true;
			this.treeViewPlayCont.AllowDrop = true;
			this.treeViewPlayCont.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeViewPlayCont.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.treeViewPlayCont.HScrollPos = 0;
			this.treeViewPlayCont.ImageList = this.imageListTree;
			this.treeViewPlayCont.Indent = 15;
			this.treeViewPlayCont.ItemHeight = 16;
			this.treeViewPlayCont.Location = new System.Drawing.Point(16, 123);
			this.treeViewPlayCont.MultiSelect = true;
			this.treeViewPlayCont.Name = "treeViewPlayCont";
			this.treeViewPlayCont.NextControlToFocus = null;
			this.treeViewPlayCont.PreviousControlToFocus = null;
			this.treeViewPlayCont.ReadOnly = false;
			this.treeViewPlayCont.SelectedColor = System.Drawing.Color.LightSlateGray;
			this.treeViewPlayCont.SelectNodesManagamentDoneByClient = false;
			this.treeViewPlayCont.SelectOnCollapse = true;
			this.treeViewPlayCont.SelectOnExpand = true;
			this.treeViewPlayCont.SelectOnMouseDown = false;
			this.treeViewPlayCont.SelectOnRightClick = true;
			this.treeViewPlayCont.Size = new System.Drawing.Size(224, 333);
			this.treeViewPlayCont.TabIndex = 18;
			this.treeViewPlayCont.UnsyncActiveAndSelectedNodes = false;
			this.treeViewPlayCont.UseHightLightTracker = false;
			this.treeViewPlayCont.VScrollPos = 0;
			this.treeViewPlayCont.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPlayCont_AfterCheck);
			// 
			// rbPlayContUseLocal
			// 
			this.rbPlayContUseLocal.Location = new System.Drawing.Point(32, 87);
			this.rbPlayContUseLocal.Name = "rbPlayContUseLocal";
			this.rbPlayContUseLocal.Size = new System.Drawing.Size(185, 30);
			this.rbPlayContUseLocal.TabIndex = 22;
			this.rbPlayContUseLocal.Text = "Only XT channel(s) linked to the IP Director workstation";
			this.rbPlayContUseLocal.CheckedChanged += new System.EventHandler(this.rbPlayContUseLocal_CheckedChanged);
			// 
			// rbPlayContAll
			// 
			this.rbPlayContAll.Location = new System.Drawing.Point(32, 16);
			this.rbPlayContAll.Name = "rbPlayContAll";
			this.rbPlayContAll.Size = new System.Drawing.Size(104, 24);
			this.rbPlayContAll.TabIndex = 15;
			this.rbPlayContAll.Text = "All";
			this.rbPlayContAll.CheckedChanged += new System.EventHandler(this.rbPlayContAll_CheckedChanged);
			// 
			// rbPlayContNone
			// 
			this.rbPlayContNone.Location = new System.Drawing.Point(32, 40);
			this.rbPlayContNone.Name = "rbPlayContNone";
			this.rbPlayContNone.Size = new System.Drawing.Size(104, 24);
			this.rbPlayContNone.TabIndex = 16;
			this.rbPlayContNone.Text = "None";
			this.rbPlayContNone.CheckedChanged += new System.EventHandler(this.rbPlayContNone_CheckedChanged);
			// 
			// rbPlayContSelect
			// 
			this.rbPlayContSelect.Checked = true;
			this.rbPlayContSelect.Location = new System.Drawing.Point(32, 64);
			this.rbPlayContSelect.Name = "rbPlayContSelect";
			this.rbPlayContSelect.Size = new System.Drawing.Size(104, 24);
			this.rbPlayContSelect.TabIndex = 17;
			this.rbPlayContSelect.TabStop = true;
			this.rbPlayContSelect.Text = "Selection";
			this.rbPlayContSelect.CheckedChanged += new System.EventHandler(this.rbPlayContSelect_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox4);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Location = new System.Drawing.Point(17, 44);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(600, 528);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Recorders";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.treeViewRecVis);
			this.groupBox4.Controls.Add(this.rbRecVisiSelect);
			this.groupBox4.Controls.Add(this.rbRecVisiNone);
			this.groupBox4.Controls.Add(this.rbRecVisiAll);
			this.groupBox4.Location = new System.Drawing.Point(328, 32);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(256, 480);
			this.groupBox4.TabIndex = 10;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Visibility";
			// 
			// treeViewRecVis
			// 
			this.treeViewRecVis.ActivatedNode = null;
			this.treeViewRecVis.ActiveNextControlOnEnter = true;
			this.treeViewRecVis.AllowDrop = true;
			this.treeViewRecVis.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeViewRecVis.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.treeViewRecVis.HScrollPos = 0;
			this.treeViewRecVis.ImageList = this.imageListTree;
			this.treeViewRecVis.Indent = 15;
			this.treeViewRecVis.ItemHeight = 16;
			this.treeViewRecVis.Location = new System.Drawing.Point(16, 123);
			this.treeViewRecVis.MultiSelect = true;
			this.treeViewRecVis.Name = "treeViewRecVis";
			this.treeViewRecVis.NextControlToFocus = null;
			this.treeViewRecVis.PreviousControlToFocus = null;
			this.treeViewRecVis.ReadOnly = false;
			this.treeViewRecVis.SelectedColor = System.Drawing.Color.LightSlateGray;
			this.treeViewRecVis.SelectNodesManagamentDoneByClient = false;
			this.treeViewRecVis.SelectOnCollapse = true;
			this.treeViewRecVis.SelectOnExpand = true;
			this.treeViewRecVis.SelectOnMouseDown = false;
			this.treeViewRecVis.SelectOnRightClick = true;
			this.treeViewRecVis.Size = new System.Drawing.Size(224, 341);
			this.treeViewRecVis.TabIndex = 4;
			this.treeViewRecVis.UnsyncActiveAndSelectedNodes = false;
			this.treeViewRecVis.UseHightLightTracker = false;
			this.treeViewRecVis.VScrollPos = 0;
			this.treeViewRecVis.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewRecVis_AfterCheck);
			// 
			// rbRecVisiSelect
			// 
			this.rbRecVisiSelect.Checked = true;
			this.rbRecVisiSelect.Location = new System.Drawing.Point(32, 64);
			this.rbRecVisiSelect.Name = "rbRecVisiSelect";
			this.rbRecVisiSelect.Size = new System.Drawing.Size(104, 24);
			this.rbRecVisiSelect.TabIndex = 3;
			this.rbRecVisiSelect.TabStop = true;
			this.rbRecVisiSelect.Text = "Selection";
			this.rbRecVisiSelect.CheckedChanged += new System.EventHandler(this.rbRecVisiSelect_CheckedChanged);
			// 
			// rbRecVisiNone
			// 
			this.rbRecVisiNone.Location = new System.Drawing.Point(32, 40);
			this.rbRecVisiNone.Name = "rbRecVisiNone";
			this.rbRecVisiNone.Size = new System.Drawing.Size(104, 24);
			this.rbRecVisiNone.TabIndex = 3;
			this.rbRecVisiNone.Text = "None";
			this.rbRecVisiNone.CheckedChanged += new System.EventHandler(this.rbRecVisiNone_CheckedChanged);
			// 
			// rbRecVisiAll
			// 
			this.rbRecVisiAll.Location = new System.Drawing.Point(32, 16);
			this.rbRecVisiAll.Name = "rbRecVisiAll";
			this.rbRecVisiAll.Size = new System.Drawing.Size(104, 24);
			this.rbRecVisiAll.TabIndex = 3;
			this.rbRecVisiAll.Text = "All";
			this.rbRecVisiAll.CheckedChanged += new System.EventHandler(this.rbRecVisiAll_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.treeViewRecCont);
			this.groupBox3.Controls.Add(this.rbRecContAll);
			this.groupBox3.Controls.Add(this.rbRecContNone);
			this.groupBox3.Controls.Add(this.rbRecContSelect);
			this.groupBox3.Location = new System.Drawing.Point(16, 32);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(256, 480);
			this.groupBox3.TabIndex = 9;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Control";
			// 
			// treeViewRecCont
			// 
			this.treeViewRecCont.ActivatedNode = null;
			this.treeViewRecCont.ActiveNextControlOnEnter = true;
			this.treeViewRecCont.AllowDrop = true;
			this.treeViewRecCont.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeViewRecCont.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.treeViewRecCont.HScrollPos = 0;
			this.treeViewRecCont.ImageList = this.imageListTree;
			this.treeViewRecCont.Indent = 15;
			this.treeViewRecCont.ItemHeight = 16;
			this.treeViewRecCont.Location = new System.Drawing.Point(16, 123);
			this.treeViewRecCont.MultiSelect = true;
			this.treeViewRecCont.Name = "treeViewRecCont";
			this.treeViewRecCont.NextControlToFocus = null;
			this.treeViewRecCont.PreviousControlToFocus = null;
			this.treeViewRecCont.ReadOnly = false;
			this.treeViewRecCont.SelectedColor = System.Drawing.Color.LightSlateGray;
			this.treeViewRecCont.SelectNodesManagamentDoneByClient = false;
			this.treeViewRecCont.SelectOnCollapse = true;
			this.treeViewRecCont.SelectOnExpand = true;
			this.treeViewRecCont.SelectOnMouseDown = false;
			this.treeViewRecCont.SelectOnRightClick = true;
			this.treeViewRecCont.Size = new System.Drawing.Size(224, 341);
			this.treeViewRecCont.TabIndex = 3;
			this.treeViewRecCont.UnsyncActiveAndSelectedNodes = false;
			this.treeViewRecCont.UseHightLightTracker = false;
			this.treeViewRecCont.VScrollPos = 0;
			this.treeViewRecCont.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewRecCont_AfterCheck);
			// 
			// rbRecContAll
			// 
			this.rbRecContAll.Location = new System.Drawing.Point(32, 16);
			this.rbRecContAll.Name = "rbRecContAll";
			this.rbRecContAll.Size = new System.Drawing.Size(104, 24);
			this.rbRecContAll.TabIndex = 1;
			this.rbRecContAll.Text = "All";
			this.rbRecContAll.CheckedChanged += new System.EventHandler(this.rbRecContAll_CheckedChanged);
			// 
			// rbRecContNone
			// 
			this.rbRecContNone.Location = new System.Drawing.Point(32, 40);
			this.rbRecContNone.Name = "rbRecContNone";
			this.rbRecContNone.Size = new System.Drawing.Size(104, 24);
			this.rbRecContNone.TabIndex = 1;
			this.rbRecContNone.Text = "None";
			this.rbRecContNone.CheckedChanged += new System.EventHandler(this.rbRecContNone_CheckedChanged);
			// 
			// rbRecContSelect
			// 
			this.rbRecContSelect.Checked = true;
			this.rbRecContSelect.Location = new System.Drawing.Point(32, 64);
			this.rbRecContSelect.Name = "rbRecContSelect";
			this.rbRecContSelect.Size = new System.Drawing.Size(104, 24);
			this.rbRecContSelect.TabIndex = 1;
			this.rbRecContSelect.TabStop = true;
			this.rbRecContSelect.Text = "Selection";
			this.rbRecContSelect.CheckedChanged += new System.EventHandler(this.rbRecContSelect_CheckedChanged);
			// 
			// label29
			// 
			this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label29.Location = new System.Drawing.Point(56, 24);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(768, 23);
			this.label29.TabIndex = 6;
			this.label29.Text = "Make sure all SynchroDB applications responsible for managing XT servers on the Xnet network are running in order to define the channels rights.";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(33, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(352, 23);
			this.label1.TabIndex = 3;
			this.label1.Text = "Define which ressources the user can control and see";
			// 
			// tabControlClipsBinsPL
			// 
			this.tabControlClipsBinsPL.BackColor = System.Drawing.Color.Transparent;
			this.tabControlClipsBinsPL.Controls.Add(this.groupBox17);
			this.tabControlClipsBinsPL.Controls.Add(this.grpABRollPL);
			this.tabControlClipsBinsPL.Controls.Add(this.groupBox16);
			this.tabControlClipsBinsPL.Controls.Add(this.label42);
			this.tabControlClipsBinsPL.Controls.Add(this.label43);
			this.tabControlClipsBinsPL.Controls.Add(this.groupBox10);
			this.tabControlClipsBinsPL.Controls.Add(this.groupBox9);
			this.tabControlClipsBinsPL.Controls.Add(this.groupBox8);
			this.tabControlClipsBinsPL.Controls.Add(this.label8);
			this.tabControlClipsBinsPL.Controls.Add(this.label9);
			this.tabControlClipsBinsPL.Controls.Add(this.label6);
			this.tabControlClipsBinsPL.Controls.Add(this.label7);
			this.tabControlClipsBinsPL.Controls.Add(this.label5);
			this.tabControlClipsBinsPL.Controls.Add(this.label3);
			this.tabControlClipsBinsPL.Controls.Add(this.label2);
			this.tabControlClipsBinsPL.Location = new System.Drawing.Point(4, 22);
			this.tabControlClipsBinsPL.Name = "tabControlClipsBinsPL";
			this.tabControlClipsBinsPL.Size = new System.Drawing.Size(1272, 598);
			this.tabControlClipsBinsPL.TabIndex = 2;
			this.tabControlClipsBinsPL.Text = "Clips, Bins and Play-lists";
			this.tabControlClipsBinsPL.UseVisualStyleBackColor = true;
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.cbEditSendTo);
			this.groupBox17.Controls.Add(this.label39);
			this.groupBox17.Controls.Add(this.cbEditExportNone);
			this.groupBox17.Controls.Add(this.cbEditExportUser);
			this.groupBox17.Controls.Add(this.cbEditExportGroup);
			this.groupBox17.Controls.Add(this.cbEditExportAll);
			this.groupBox17.Controls.Add(this.label34);
			this.groupBox17.Controls.Add(this.cbEditViewNone);
			this.groupBox17.Controls.Add(this.cbEditViewUser);
			this.groupBox17.Controls.Add(this.cbEditViewGroup);
			this.groupBox17.Controls.Add(this.cbEditViewAll);
			this.groupBox17.Controls.Add(this.label35);
			this.groupBox17.Controls.Add(this.cbEditPublishNone);
			this.groupBox17.Controls.Add(this.cbEditDeleteNone);
			this.groupBox17.Controls.Add(this.cbEditModifyNone);
			this.groupBox17.Controls.Add(this.cbEditPublishUser);
			this.groupBox17.Controls.Add(this.cbEditPublishGroup);
			this.groupBox17.Controls.Add(this.cbEditPublishAll);
			this.groupBox17.Controls.Add(this.label36);
			this.groupBox17.Controls.Add(this.cbEditDeleteUser);
			this.groupBox17.Controls.Add(this.cbEditDeleteGroup);
			this.groupBox17.Controls.Add(this.cbEditDeleteAll);
			this.groupBox17.Controls.Add(this.cbEditModifyUser);
			this.groupBox17.Controls.Add(this.cbEditModifyGroup);
			this.groupBox17.Controls.Add(this.cbEditModifyAll);
			this.groupBox17.Controls.Add(this.label37);
			this.groupBox17.Controls.Add(this.label38);
			this.groupBox17.Controls.Add(this.lEditNone);
			this.groupBox17.Controls.Add(this.lEditUser);
			this.groupBox17.Controls.Add(this.lEditGroup);
			this.groupBox17.Controls.Add(this.lEditAll);
			this.groupBox17.Controls.Add(this.cbEditImport);
			this.groupBox17.Controls.Add(this.label10);
			this.groupBox17.Controls.Add(this.cbEditCreate);
			this.groupBox17.Controls.Add(this.label11);
			this.groupBox17.Location = new System.Drawing.Point(472, 223);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(328, 242);
			this.groupBox17.TabIndex = 16;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Edits";
			// 
			// cbEditSendTo
			// 
			this.cbEditSendTo.Location = new System.Drawing.Point(80, 62);
			this.cbEditSendTo.Name = "cbEditSendTo";
			this.cbEditSendTo.Size = new System.Drawing.Size(16, 24);
			this.cbEditSendTo.TabIndex = 85;
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(8, 62);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(48, 23);
			this.label39.TabIndex = 84;
			this.label39.Text = "Send to";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbEditExportNone
			// 
			this.cbEditExportNone.Checked = true;
			this.cbEditExportNone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbEditExportNone.Location = new System.Drawing.Point(284, 213);
			this.cbEditExportNone.Name = "cbEditExportNone";
			this.cbEditExportNone.Size = new System.Drawing.Size(16, 24);
			this.cbEditExportNone.TabIndex = 83;
			this.cbEditExportNone.CheckedChanged += new System.EventHandler(this.cbEditExportNone_CheckedChanged);
			// 
			// cbEditExportUser
			// 
			this.cbEditExportUser.Location = new System.Drawing.Point(220, 213);
			this.cbEditExportUser.Name = "cbEditExportUser";
			this.cbEditExportUser.Size = new System.Drawing.Size(16, 24);
			this.cbEditExportUser.TabIndex = 82;
			this.cbEditExportUser.CheckedChanged += new System.EventHandler(this.cbEditExportUser_CheckedChanged);
			// 
			// cbEditExportGroup
			// 
			this.cbEditExportGroup.Location = new System.Drawing.Point(146, 213);
			this.cbEditExportGroup.Name = "cbEditExportGroup";
			this.cbEditExportGroup.Size = new System.Drawing.Size(20, 24);
			this.cbEditExportGroup.TabIndex = 81;
			this.cbEditExportGroup.CheckedChanged += new System.EventHandler(this.cbEditExportGroup_CheckedChanged);
			// 
			// cbEditExportAll
			// 
			this.cbEditExportAll.Location = new System.Drawing.Point(80, 213);
			this.cbEditExportAll.Name = "cbEditExportAll";
			this.cbEditExportAll.Size = new System.Drawing.Size(16, 24);
			this.cbEditExportAll.TabIndex = 80;
			this.cbEditExportAll.CheckedChanged += new System.EventHandler(this.cbEditExportAll_CheckedChanged);
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(8, 213);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(48, 23);
			this.label34.TabIndex = 79;
			this.label34.Text = "Export";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbEditViewNone
			// 
			this.cbEditViewNone.Checked = true;
			this.cbEditViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbEditViewNone.Location = new System.Drawing.Point(284, 190);
			this.cbEditViewNone.Name = "cbEditViewNone";
			this.cbEditViewNone.Size = new System.Drawing.Size(16, 24);
			this.cbEditViewNone.TabIndex = 77;
			this.cbEditViewNone.CheckedChanged += new System.EventHandler(this.cbEditViewNone_CheckedChanged);
			// 
			// cbEditViewUser
			// 
			this.cbEditViewUser.Location = new System.Drawing.Point(220, 190);
			this.cbEditViewUser.Name = "cbEditViewUser";
			this.cbEditViewUser.Size = new System.Drawing.Size(16, 24);
			this.cbEditViewUser.TabIndex = 78;
			this.cbEditViewUser.CheckedChanged += new System.EventHandler(this.cbEditViewUser_CheckedChanged);
			// 
			// cbEditViewGroup
			// 
			this.cbEditViewGroup.Location = new System.Drawing.Point(146, 190);
			this.cbEditViewGroup.Name = "cbEditViewGroup";
			this.cbEditViewGroup.Size = new System.Drawing.Size(20, 24);
			this.cbEditViewGroup.TabIndex = 76;
			this.cbEditViewGroup.CheckedChanged += new System.EventHandler(this.cbEditViewGroup_CheckedChanged);
			// 
			// cbEditViewAll
			// 
			this.cbEditViewAll.Location = new System.Drawing.Point(80, 190);
			this.cbEditViewAll.Name = "cbEditViewAll";
			this.cbEditViewAll.Size = new System.Drawing.Size(16, 24);
			this.cbEditViewAll.TabIndex = 75;
			this.cbEditViewAll.CheckedChanged += new System.EventHandler(this.cbEditViewAll_CheckedChanged);
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(8, 190);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(48, 23);
			this.label35.TabIndex = 74;
			this.label35.Text = "Visibility";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbEditPublishNone
			// 
			this.cbEditPublishNone.Checked = true;
			this.cbEditPublishNone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbEditPublishNone.Location = new System.Drawing.Point(284, 165);
			this.cbEditPublishNone.Name = "cbEditPublishNone";
			this.cbEditPublishNone.Size = new System.Drawing.Size(16, 24);
			this.cbEditPublishNone.TabIndex = 73;
			this.cbEditPublishNone.CheckedChanged += new System.EventHandler(this.cbEditPublishNone_CheckedChanged);
			// 
			// cbEditDeleteNone
			// 
			this.cbEditDeleteNone.Checked = true;
			this.cbEditDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbEditDeleteNone.Location = new System.Drawing.Point(284, 142);
			this.cbEditDeleteNone.Name = "cbEditDeleteNone";
			this.cbEditDeleteNone.Size = new System.Drawing.Size(16, 24);
			this.cbEditDeleteNone.TabIndex = 71;
			this.cbEditDeleteNone.CheckedChanged += new System.EventHandler(this.cbEditDeleteNone_CheckedChanged);
			// 
			// cbEditModifyNone
			// 
			this.cbEditModifyNone.Checked = true;
			this.cbEditModifyNone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbEditModifyNone.Location = new System.Drawing.Point(284, 118);
			this.cbEditModifyNone.Name = "cbEditModifyNone";
			this.cbEditModifyNone.Size = new System.Drawing.Size(16, 24);
			this.cbEditModifyNone.TabIndex = 70;
			this.cbEditModifyNone.CheckedChanged += new System.EventHandler(this.cbEditModifyNone_CheckedChanged);
			// 
			// cbEditPublishUser
			// 
			this.cbEditPublishUser.Location = new System.Drawing.Point(220, 165);
			this.cbEditPublishUser.Name = "cbEditPublishUser";
			this.cbEditPublishUser.Size = new System.Drawing.Size(16, 24);
			this.cbEditPublishUser.TabIndex = 69;
			this.cbEditPublishUser.CheckedChanged += new System.EventHandler(this.cbEditPublishUser_CheckedChanged);
			// 
			// cbEditPublishGroup
			// 
			this.cbEditPublishGroup.Location = new System.Drawing.Point(146, 165);
			this.cbEditPublishGroup.Name = "cbEditPublishGroup";
			this.cbEditPublishGroup.Size = new System.Drawing.Size(20, 24);
			this.cbEditPublishGroup.TabIndex = 68;
			this.cbEditPublishGroup.CheckedChanged += new System.EventHandler(this.cbEditPublishGroup_CheckedChanged);
			// 
			// cbEditPublishAll
			// 
			this.cbEditPublishAll.Location = new System.Drawing.Point(80, 165);
			this.cbEditPublishAll.Name = "cbEditPublishAll";
			this.cbEditPublishAll.Size = new System.Drawing.Size(16, 24);
			this.cbEditPublishAll.TabIndex = 67;
			this.cbEditPublishAll.CheckedChanged += new System.EventHandler(this.cbEditPublishAll_CheckedChanged);
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(8, 165);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(48, 23);
			this.label36.TabIndex = 66;
			this.label36.Text = "Publish";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbEditDeleteUser
			// 
			this.cbEditDeleteUser.Location = new System.Drawing.Point(220, 142);
			this.cbEditDeleteUser.Name = "cbEditDeleteUser";
			this.cbEditDeleteUser.Size = new System.Drawing.Size(16, 24);
			this.cbEditDeleteUser.TabIndex = 62;
			this.cbEditDeleteUser.CheckedChanged += new System.EventHandler(this.cbEditDeleteUser_CheckedChanged);
			// 
			// cbEditDeleteGroup
			// 
			this.cbEditDeleteGroup.Location = new System.Drawing.Point(146, 142);
			this.cbEditDeleteGroup.Name = "cbEditDeleteGroup";
			this.cbEditDeleteGroup.Size = new System.Drawing.Size(20, 24);
			this.cbEditDeleteGroup.TabIndex = 61;
			this.cbEditDeleteGroup.CheckedChanged += new System.EventHandler(this.cbEditDeleteGroup_CheckedChanged);
			// 
			// cbEditDeleteAll
			// 
			this.cbEditDeleteAll.Location = new System.Drawing.Point(80, 142);
			this.cbEditDeleteAll.Name = "cbEditDeleteAll";
			this.cbEditDeleteAll.Size = new System.Drawing.Size(16, 24);
			this.cbEditDeleteAll.TabIndex = 60;
			this.cbEditDeleteAll.CheckedChanged += new System.EventHandler(this.cbEditDeleteAll_CheckedChanged);
			// 
			// cbEditModifyUser
			// 
			this.cbEditModifyUser.Location = new System.Drawing.Point(220, 118);
			this.cbEditModifyUser.Name = "cbEditModifyUser";
			this.cbEditModifyUser.Size = new System.Drawing.Size(16, 24);
			this.cbEditModifyUser.TabIndex = 59;
			this.cbEditModifyUser.CheckedChanged += new System.EventHandler(this.cbEditModifyUser_CheckedChanged);
			// 
			// cbEditModifyGroup
			// 
			this.cbEditModifyGroup.Location = new System.Drawing.Point(146, 118);
			this.cbEditModifyGroup.Name = "cbEditModifyGroup";
			this.cbEditModifyGroup.Size = new System.Drawing.Size(20, 24);
			this.cbEditModifyGroup.TabIndex = 58;
			this.cbEditModifyGroup.CheckedChanged += new System.EventHandler(this.cbEditModifyGroup_CheckedChanged);
			// 
			// cbEditModifyAll
			// 
			this.cbEditModifyAll.Location = new System.Drawing.Point(80, 118);
			this.cbEditModifyAll.Name = "cbEditModifyAll";
			this.cbEditModifyAll.Size = new System.Drawing.Size(16, 24);
			this.cbEditModifyAll.TabIndex = 57;
			this.cbEditModifyAll.CheckedChanged += new System.EventHandler(this.cbEditModifyAll_CheckedChanged);
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(8, 118);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(48, 23);
			this.label37.TabIndex = 56;
			this.label37.Text = "Modify";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(8, 142);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(48, 23);
			this.label38.TabIndex = 55;
			this.label38.Text = "Delete";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lEditNone
			// 
			this.lEditNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lEditNone.Location = new System.Drawing.Point(264, 91);
			this.lEditNone.Name = "label12";
			this.lEditNone.Size = new System.Drawing.Size(56, 23);
			this.lEditNone.TabIndex = 53;
			this.lEditNone.Text = "None";
			this.lEditNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lEditNone.DoubleClick += new System.EventHandler(this.lEditNone_DoubleClick);
			// 
			// lEditUser
			// 
			this.lEditUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lEditUser.Location = new System.Drawing.Point(200, 91);
			this.lEditUser.Name = "label25";
			this.lEditUser.Size = new System.Drawing.Size(56, 23);
			this.lEditUser.TabIndex = 52;
			this.lEditUser.Text = "User";
			this.lEditUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lEditUser.DoubleClick += new System.EventHandler(this.lEditUser_DoubleClick);
			// 
			// lEditGroup
			// 
			this.lEditGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lEditGroup.Location = new System.Drawing.Point(128, 91);
			this.lEditGroup.Name = "label26";
			this.lEditGroup.Size = new System.Drawing.Size(56, 23);
			this.lEditGroup.TabIndex = 51;
			this.lEditGroup.Text = "Group(s)";
			this.lEditGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lEditGroup.DoubleClick += new System.EventHandler(this.lEditGroup_DoubleClick);
			// 
			// lEditAll
			// 
			this.lEditAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lEditAll.Location = new System.Drawing.Point(72, 91);
			this.lEditAll.Name = "label27";
			this.lEditAll.Size = new System.Drawing.Size(32, 23);
            this.lEditAll.TabIndex = TYPE_LENGTH;
			this.lEditAll.Text = "All";
			this.lEditAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lEditAll.DoubleClick += new System.EventHandler(this.lEditAll_DoubleClick);
			// 
			// cbEditImport
			// 
			this.cbEditImport.Location = new System.Drawing.Point(80, 39);
			this.cbEditImport.Name = "cbEditImport";
			this.cbEditImport.Size = new System.Drawing.Size(16, 24);
			this.cbEditImport.TabIndex = 49;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 39);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(48, 23);
			this.label10.TabIndex = 48;
			this.label10.Text = "Import";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbEditCreate
			// 
			this.cbEditCreate.Location = new System.Drawing.Point(80, 16);
			this.cbEditCreate.Name = "cbEditCreate";
			this.cbEditCreate.Size = new System.Drawing.Size(16, 24);
			this.cbEditCreate.TabIndex = 47;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(8, 16);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(48, 23);
			this.label11.TabIndex = 46;
			this.label11.Text = "Create";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpABRollPL
			// 
			this.grpABRollPL.Controls.Add(this.cbABRollControlCh);
			this.grpABRollPL.Controls.Add(this.cbABRollConfigCh);
			this.grpABRollPL.Controls.Add(this.label160);
			this.grpABRollPL.Controls.Add(this.label159);
			this.grpABRollPL.Location = new System.Drawing.Point(472, 476);
			this.grpABRollPL.Name = "grpABRollPL";
			this.grpABRollPL.Size = new System.Drawing.Size(328, 78);
			this.grpABRollPL.TabIndex = 15;
			this.grpABRollPL.TabStop = false;
			this.grpABRollPL.Text = "AB Roll Playlist";
			// 
			// cbABRollControlCh
			// 
			this.cbABRollControlCh.AutoSize = true;
			this.cbABRollControlCh.Location = new System.Drawing.Point(144, 49);
			this.cbABRollControlCh.Name = "cbABRollControlCh";
			this.cbABRollControlCh.Size = new System.Drawing.Size(15, 14);
			this.cbABRollControlCh.TabIndex = 3;
			this.cbABRollControlCh.UseVisualStyleBackColor = true;
			// 
			// cbABRollConfigCh
			// 
			this.cbABRollConfigCh.AutoSize = true;
			this.cbABRollConfigCh.Location = new System.Drawing.Point(144, 25);
			this.cbABRollConfigCh.Name = "cbABRollConfigCh";
			this.cbABRollConfigCh.Size = new System.Drawing.Size(15, 14);
			this.cbABRollConfigCh.TabIndex = 2;
			this.cbABRollConfigCh.UseVisualStyleBackColor = true;
			// 
			// label160
			// 
			this.label160.AutoSize = true;
			this.label160.Location = new System.Drawing.Point(6, TYPE_LENGTH);
			this.label160.Name = "label160";
			this.label160.Size = new System.Drawing.Size(87, 13);
			this.label160.TabIndex = 1;
			this.label160.Text = "Control Channels";
			// 
			// label159
			// 
			this.label159.AutoSize = true;
			this.label159.Location = new System.Drawing.Point(6, 26);
			this.label159.Name = "label159";
			this.label159.Size = new System.Drawing.Size(99, 13);
			this.label159.TabIndex = 0;
			this.label159.Text = "Configure Channels";
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.cbTLViewNone);
			this.groupBox16.Controls.Add(this.cbTLViewUser);
			this.groupBox16.Controls.Add(this.cbTLViewGroup);
			this.groupBox16.Controls.Add(this.cbTLViewAll);
			this.groupBox16.Controls.Add(this.label115);
			this.groupBox16.Controls.Add(this.cbTLPublishNone);
			this.groupBox16.Controls.Add(this.cbTLDeleteNone);
			this.groupBox16.Controls.Add(this.cbTLModifyNone);
			this.groupBox16.Controls.Add(this.lTLNone);
			this.groupBox16.Controls.Add(this.cbTLPublishUser);
			this.groupBox16.Controls.Add(this.cbTLPublishGroup);
			this.groupBox16.Controls.Add(this.cbTLPublishAll);
			this.groupBox16.Controls.Add(this.label117);
			this.groupBox16.Controls.Add(this.cbTLDeleteUser);
			this.groupBox16.Controls.Add(this.cbTLDeleteGroup);
			this.groupBox16.Controls.Add(this.cbTLDeleteAll);
			this.groupBox16.Controls.Add(this.cbTLModifyUser);
			this.groupBox16.Controls.Add(this.cbTLModifyGroup);
			this.groupBox16.Controls.Add(this.cbTLModifyAll);
			this.groupBox16.Controls.Add(this.cbTLCreate);
			this.groupBox16.Controls.Add(this.label118);
			this.groupBox16.Controls.Add(this.label119);
			this.groupBox16.Controls.Add(this.label121);
			this.groupBox16.Controls.Add(this.lTLUser);
			this.groupBox16.Controls.Add(this.lTLGroup);
			this.groupBox16.Controls.Add(this.lTLAll);
			this.groupBox16.Location = new System.Drawing.Point(912, 16);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(328, 191);
			this.groupBox16.TabIndex = 14;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "IP Edit";
			// 
			// cbTLViewNone
			// 
			this.cbTLViewNone.Checked = true;
			this.cbTLViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbTLViewNone.Location = new System.Drawing.Point(284, 148);
			this.cbTLViewNone.Name = "cbTLViewNone";
			this.cbTLViewNone.Size = new System.Drawing.Size(16, 24);
			this.cbTLViewNone.TabIndex = 37;
			this.cbTLViewNone.CheckedChanged += new System.EventHandler(this.cbTLViewNone_CheckedChanged);
			// 
			// cbTLViewUser
			// 
			this.cbTLViewUser.Location = new System.Drawing.Point(220, 148);
			this.cbTLViewUser.Name = "cbTLViewUser";
			this.cbTLViewUser.Size = new System.Drawing.Size(16, 24);
			this.cbTLViewUser.TabIndex = 38;
			this.cbTLViewUser.CheckedChanged += new System.EventHandler(this.cbTLViewUser_CheckedChanged);
			// 
			// cbTLViewGroup
			// 
			this.cbTLViewGroup.Location = new System.Drawing.Point(146, 148);
			this.cbTLViewGroup.Name = "cbTLViewGroup";
			this.cbTLViewGroup.Size = new System.Drawing.Size(20, 24);
			this.cbTLViewGroup.TabIndex = 36;
			this.cbTLViewGroup.CheckedChanged += new System.EventHandler(this.cbTLViewGroup_CheckedChanged);
			// 
			// cbTLViewAll
			// 
			this.cbTLViewAll.Location = new System.Drawing.Point(80, 148);
			this.cbTLViewAll.Name = "cbTLViewAll";
			this.cbTLViewAll.Size = new System.Drawing.Size(16, 24);
			this.cbTLViewAll.TabIndex = 35;
			this.cbTLViewAll.CheckedChanged += new System.EventHandler(this.cbTLViewAll_CheckedChanged);
			// 
			// label115
			// 
			this.label115.Location = new System.Drawing.Point(8, 148);
			this.label115.Name = "label115";
			this.label115.Size = new System.Drawing.Size(48, 23);
			this.label115.TabIndex = 34;
			this.label115.Text = "Visibility";
			this.label115.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbTLPublishNone
			// 
			this.cbTLPublishNone.Checked = true;
			this.cbTLPublishNone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbTLPublishNone.Location = new System.Drawing.Point(284, 123);
			this.cbTLPublishNone.Name = "cbTLPublishNone";
			this.cbTLPublishNone.Size = new System.Drawing.Size(16, 24);
			this.cbTLPublishNone.TabIndex = 33;
			this.cbTLPublishNone.CheckedChanged += new System.EventHandler(this.cbTLPublishNone_CheckedChanged);
			// 
			// cbTLDeleteNone
			// 
			this.cbTLDeleteNone.Checked = true;
			this.cbTLDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbTLDeleteNone.Location = new System.Drawing.Point(284, 96);
			this.cbTLDeleteNone.Name = "cbTLDeleteNone";
			this.cbTLDeleteNone.Size = new System.Drawing.Size(16, 24);
			this.cbTLDeleteNone.TabIndex = 31;
			this.cbTLDeleteNone.CheckedChanged += new System.EventHandler(this.cbTLDeleteNone_CheckedChanged);
			// 
			// cbTLModifyNone
			// 
			this.cbTLModifyNone.Checked = true;
			this.cbTLModifyNone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbTLModifyNone.Location = new System.Drawing.Point(284, 72);
			this.cbTLModifyNone.Name = "cbTLModifyNone";
			this.cbTLModifyNone.Size = new System.Drawing.Size(16, 24);
			this.cbTLModifyNone.TabIndex = 30;
			this.cbTLModifyNone.CheckedChanged += new System.EventHandler(this.cbTLModifyNone_CheckedChanged);
			// 
			// lTLNone
			// 
			this.lTLNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lTLNone.Location = new System.Drawing.Point(264, 48);
			this.lTLNone.Name = "lTLNone";
			this.lTLNone.Size = new System.Drawing.Size(56, 23);
			this.lTLNone.TabIndex = 29;
			this.lTLNone.Text = "None";
			this.lTLNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lTLNone.DoubleClick += new System.EventHandler(this.lTLNone_DoubleClick);
			// 
			// cbTLPublishUser
			// 
			this.cbTLPublishUser.Location = new System.Drawing.Point(220, 123);
			this.cbTLPublishUser.Name = "cbTLPublishUser";
			this.cbTLPublishUser.Size = new System.Drawing.Size(16, 24);
			this.cbTLPublishUser.TabIndex = 23;
			this.cbTLPublishUser.CheckedChanged += new System.EventHandler(this.cbTLPublishUser_CheckedChanged);
			// 
			// cbTLPublishGroup
			// 
			this.cbTLPublishGroup.Location = new System.Drawing.Point(146, 123);
			this.cbTLPublishGroup.Name = "cbTLPublishGroup";
			this.cbTLPublishGroup.Size = new System.Drawing.Size(20, 24);
			this.cbTLPublishGroup.TabIndex = 22;
			this.cbTLPublishGroup.CheckedChanged += new System.EventHandler(this.cbTLPublishGroup_CheckedChanged);
			// 
			// cbTLPublishAll
			// 
			this.cbTLPublishAll.Location = new System.Drawing.Point(80, 123);
			this.cbTLPublishAll.Name = "cbTLPublishAll";
			this.cbTLPublishAll.Size = new System.Drawing.Size(16, 24);
			this.cbTLPublishAll.TabIndex = 21;
			this.cbTLPublishAll.CheckedChanged += new System.EventHandler(this.cbTLPublishAll_CheckedChanged);
			// 
			// label117
			// 
			this.label117.Location = new System.Drawing.Point(8, 123);
			this.label117.Name = "label117";
			this.label117.Size = new System.Drawing.Size(48, 23);
			this.label117.TabIndex = 20;
			this.label117.Text = "Publish";
			this.label117.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbTLDeleteUser
			// 
			this.cbTLDeleteUser.Location = new System.Drawing.Point(220, 96);
			this.cbTLDeleteUser.Name = "cbTLDeleteUser";
			this.cbTLDeleteUser.Size = new System.Drawing.Size(16, 24);
			this.cbTLDeleteUser.TabIndex = 16;
			this.cbTLDeleteUser.CheckedChanged += new System.EventHandler(this.cbTLDeleteUser_CheckedChanged);
			// 
			// cbTLDeleteGroup
			// 
			this.cbTLDeleteGroup.Location = new System.Drawing.Point(146, 96);
			this.cbTLDeleteGroup.Name = "cbTLDeleteGroup";
			this.cbTLDeleteGroup.Size = new System.Drawing.Size(20, 24);
			this.cbTLDeleteGroup.TabIndex = 15;
			this.cbTLDeleteGroup.CheckedChanged += new System.EventHandler(this.cbTLDeleteGroup_CheckedChanged);
			// 
			// cbTLDeleteAll
			// 
			this.cbTLDeleteAll.Location = new System.Drawing.Point(80, 96);
			this.cbTLDeleteAll.Name = "cbTLDeleteAll";
			this.cbTLDeleteAll.Size = new System.Drawing.Size(16, 24);
			this.cbTLDeleteAll.TabIndex = 14;
			this.cbTLDeleteAll.CheckedChanged += new System.EventHandler(this.cbTLDeleteAll_CheckedChanged);
			// 
			// cbTLModifyUser
			// 
			this.cbTLModifyUser.Location = new System.Drawing.Point(220, 72);
			this.cbTLModifyUser.Name = "cbTLModifyUser";
			this.cbTLModifyUser.Size = new System.Drawing.Size(16, 24);
			this.cbTLModifyUser.TabIndex = 13;
			this.cbTLModifyUser.CheckedChanged += new System.EventHandler(this.cbTLModifyUser_CheckedChanged);
			// 
			// cbTLModifyGroup
			// 
			this.cbTLModifyGroup.Location = new System.Drawing.Point(146, 72);
			this.cbTLModifyGroup.Name = "cbTLModifyGroup";
			this.cbTLModifyGroup.Size = new System.Drawing.Size(20, 24);
			this.cbTLModifyGroup.TabIndex = 12;
			this.cbTLModifyGroup.CheckedChanged += new System.EventHandler(this.cbTLModifyGroup_CheckedChanged);
			// 
			// cbTLModifyAll
			// 
			this.cbTLModifyAll.Location = new System.Drawing.Point(80, 72);
			this.cbTLModifyAll.Name = "cbTLModifyAll";
			this.cbTLModifyAll.Size = new System.Drawing.Size(16, 24);
			this.cbTLModifyAll.TabIndex = 11;
			this.cbTLModifyAll.CheckedChanged += new System.EventHandler(this.cbTLModifyAll_CheckedChanged);
			// 
			// cbTLCreate
			// 
			this.cbTLCreate.Location = new System.Drawing.Point(80, 24);
			this.cbTLCreate.Name = "cbTLCreate";
		}

        #endregion
    }
}
