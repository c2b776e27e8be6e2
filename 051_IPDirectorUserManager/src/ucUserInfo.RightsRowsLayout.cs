/*
 * Lays out the permission grids for bins, play-lists, clips, keywords and logs, with "None" boxes
 * starting checked and CheckedChanged and header DoubleClick handlers attached.
 */
#define MULTIGROUPUSERS

using System;
using System.Drawing;
using System.Windows.Forms;
using IP_Director_User_Manager;
using System.Data.OleDb;
using System.Collections.Generic;

using ZensaRo = TORVOLINMessageBox.ZensaRo;

namespace IP_Director_User_Manager
{
	/// <summary>
	/// User page layout
	/// </summary>
	public partial class ucUserInfo : System.Windows.Forms.UserControl
	{
		#region form code
		/// <summary>
		/// Only assigns properties and handlers, so every control used here must already be
		/// constructed before this runs, or the first assignment throws NullReferenceException.
		/// </summary>
		private void InitializeComponentPart3()
        {
            cbTLCreate.Size = new System.Drawing.Size(16, 24);
            cbTLCreate.TabIndex = 9;
            // 
            // label118
            // 
            this.label118.Location = new System.Drawing.Point(8, 72);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(48, 23);
            this.label118.TabIndex = 6;
            this.label118.Text = "Modify";
            this.label118.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label119
            // 
            this.label119.Location = new System.Drawing.Point(8, 96);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(48, 23);
            this.label119.TabIndex = 5;
            this.label119.Text = "Delete";
            this.label119.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label121
            // 
            this.label121.Location = new System.Drawing.Point(8, 24);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(48, 23);
            this.label121.TabIndex = 3;
            this.label121.Text = "Create";
            this.label121.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lTLUser
            // 
            this.lTLUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lTLUser.Location = new System.Drawing.Point(200, 48);
            this.lTLUser.Name = "lTLUser";
            this.lTLUser.Size = new System.Drawing.Size(56, 23);
            this.lTLUser.TabIndex = 2;
            this.lTLUser.Text = "User";
            this.lTLUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lTLUser.DoubleClick += new System.EventHandler(this.lTLUser_DoubleClick);
            // 
            // lTLGroup
            // 
            this.lTLGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lTLGroup.Location = new System.Drawing.Point(128, 48);
            this.lTLGroup.Name = "lTLGroup";
            this.lTLGroup.Size = new System.Drawing.Size(56, 23);
            this.lTLGroup.TabIndex = 1;
            this.lTLGroup.Text = "Group(s)";
            this.lTLGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lTLGroup.DoubleClick += new System.EventHandler(this.lTLGroup_DoubleClick);
            // 
            // lTLAll
            // 
            this.lTLAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lTLAll.Location = new System.Drawing.Point(72, 48);
            this.lTLAll.Name = "lTLAll";
            this.lTLAll.Size = new System.Drawing.Size(32, 23);
            this.lTLAll.TabIndex = 0;
            this.lTLAll.Text = "All";
            this.lTLAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lTLAll.DoubleClick += new System.EventHandler(this.lTLAll_DoubleClick);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(152, 160);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(300, 40);
            this.label42.TabIndex = 13;
            this.label42.Text = "the user can not delete/modify/... an element.";
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label43.Location = new System.Drawing.Point(64, 160);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(80, 24);
            this.label43.TabIndex = 12;
            this.label43.Text = "None :";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.cbBinViewNone);
            this.groupBox10.Controls.Add(this.cbBinViewUser);
            this.groupBox10.Controls.Add(this.cbBinViewGroup);
            this.groupBox10.Controls.Add(this.cbBinViewAll);
            this.groupBox10.Controls.Add(this.label69);
            this.groupBox10.Controls.Add(this.cbBinPublishNone);
            this.groupBox10.Controls.Add(this.cbBinDeleteNone);
            this.groupBox10.Controls.Add(this.cbBinModifyNone);
            this.groupBox10.Controls.Add(this.lBinNone);
            this.groupBox10.Controls.Add(this.cbBinPublishUser);
            this.groupBox10.Controls.Add(this.cbBinPublishGroup);
            this.groupBox10.Controls.Add(this.cbBinPublishAll);
            this.groupBox10.Controls.Add(this.label28);
            this.groupBox10.Controls.Add(this.cbBinDeleteUser);
            this.groupBox10.Controls.Add(this.cbBinDeleteGroup);
            this.groupBox10.Controls.Add(this.cbBinDeleteAll);
            this.groupBox10.Controls.Add(this.cbBinModifyUser);
            this.groupBox10.Controls.Add(this.cbBinModifyGroup);
            this.groupBox10.Controls.Add(this.cbBinModifyAll);
            this.groupBox10.Controls.Add(this.cbBinCreate);
            this.groupBox10.Controls.Add(this.label30);
            this.groupBox10.Controls.Add(this.label31);
            this.groupBox10.Controls.Add(this.label33);
            this.groupBox10.Controls.Add(this.lBinUser);
            this.groupBox10.Controls.Add(this.lBinGroup);
            this.groupBox10.Controls.Add(this.lBinAll);
            this.groupBox10.Location = new System.Drawing.Point(472, 16);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(328, 191);
            this.groupBox10.TabIndex = 9;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Bins";
            // 
            // cbBinViewNone
            // 
            this.cbBinViewNone.Checked = true;
            this.cbBinViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbBinViewNone.Location = new System.Drawing.Point(284, 144);
            this.cbBinViewNone.Name = "cbBinViewNone";
            this.cbBinViewNone.Size = new System.Drawing.Size(16, 24);
            this.cbBinViewNone.TabIndex = 42;
            this.cbBinViewNone.CheckedChanged += new System.EventHandler(this.cbBinViewNone_CheckedChanged);
            // 
            // cbBinViewUser
            // 
            this.cbBinViewUser.Location = new System.Drawing.Point(220, 144);
            this.cbBinViewUser.Name = "cbBinViewUser";
            this.cbBinViewUser.Size = new System.Drawing.Size(16, 24);
            this.cbBinViewUser.TabIndex = 43;
            this.cbBinViewUser.CheckedChanged += new System.EventHandler(this.cbBinViewUser_CheckedChanged);
            // 
            // cbBinViewGroup
            // 
            this.cbBinViewGroup.Location = new System.Drawing.Point(146, 144);
            this.cbBinViewGroup.Name = "cbBinViewGroup";
            this.cbBinViewGroup.Size = new System.Drawing.Size(20, 24);
            this.cbBinViewGroup.TabIndex = 41;
            this.cbBinViewGroup.CheckedChanged += new System.EventHandler(this.cbBinViewGroup_CheckedChanged);
            // 
            // cbBinViewAll
            // 
            this.cbBinViewAll.Location = new System.Drawing.Point(80, 144);
            this.cbBinViewAll.Name = "cbBinViewAll";
            this.cbBinViewAll.Size = new System.Drawing.Size(16, 24);
            this.cbBinViewAll.TabIndex = 40;
            this.cbBinViewAll.CheckedChanged += new System.EventHandler(this.cbBinViewAll_CheckedChanged);
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(8, 144);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(48, 23);
            this.label69.TabIndex = 39;
            this.label69.Text = "Visibility";
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBinPublishNone
            // 
            this.cbBinPublishNone.Checked = true;
            this.cbBinPublishNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbBinPublishNone.Location = new System.Drawing.Point(284, 120);
            this.cbBinPublishNone.Name = "cbBinPublishNone";
            this.cbBinPublishNone.Size = new System.Drawing.Size(16, 24);
            this.cbBinPublishNone.TabIndex = 33;
            this.cbBinPublishNone.CheckedChanged += new System.EventHandler(this.cbBinPublishNone_CheckedChanged);
            // 
            // cbBinDeleteNone
            // 
            this.cbBinDeleteNone.Checked = true;
            this.cbBinDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbBinDeleteNone.Location = new System.Drawing.Point(284, 96);
            this.cbBinDeleteNone.Name = "cbBinDeleteNone";
            this.cbBinDeleteNone.Size = new System.Drawing.Size(16, 24);
            this.cbBinDeleteNone.TabIndex = 31;
            this.cbBinDeleteNone.CheckedChanged += new System.EventHandler(this.cbBinDeleteNone_CheckedChanged);
            // 
            // cbBinModifyNone
            // 
            this.cbBinModifyNone.Checked = true;
            this.cbBinModifyNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbBinModifyNone.Location = new System.Drawing.Point(284, 72);
            this.cbBinModifyNone.Name = "cbBinModifyNone";
            this.cbBinModifyNone.Size = new System.Drawing.Size(16, 24);
            this.cbBinModifyNone.TabIndex = 30;
            this.cbBinModifyNone.CheckedChanged += new System.EventHandler(this.cbBinModifyNone_CheckedChanged);
            // 
            // lBinNone
            // 
            this.lBinNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lBinNone.Location = new System.Drawing.Point(264, 48);
            this.lBinNone.Name = "lBinNone";
            this.lBinNone.Size = new System.Drawing.Size(56, 23);
            this.lBinNone.TabIndex = 29;
            this.lBinNone.Text = "None";
            this.lBinNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lBinNone.DoubleClick += new System.EventHandler(this.lBinNone_DoubleClick);
            // 
            // cbBinPublishUser
            // 
            this.cbBinPublishUser.Location = new System.Drawing.Point(220, 120);
            this.cbBinPublishUser.Name = "cbBinPublishUser";
            this.cbBinPublishUser.Size = new System.Drawing.Size(16, 24);
            this.cbBinPublishUser.TabIndex = 23;
            this.cbBinPublishUser.CheckedChanged += new System.EventHandler(this.cbBinPublishUser_CheckedChanged);
            // 
            // cbBinPublishGroup
            // 
            this.cbBinPublishGroup.Location = new System.Drawing.Point(146, 120);
            this.cbBinPublishGroup.Name = "cbBinPublishGroup";
            this.cbBinPublishGroup.Size = new System.Drawing.Size(20, 24);
            this.cbBinPublishGroup.TabIndex = 22;
            this.cbBinPublishGroup.CheckedChanged += new System.EventHandler(this.cbBinPublishGroup_CheckedChanged);
            // 
            // cbBinPublishAll
            // 
            this.cbBinPublishAll.Location = new System.Drawing.Point(80, 120);
            this.cbBinPublishAll.Name = "cbBinPublishAll";
            this.cbBinPublishAll.Size = new System.Drawing.Size(16, 24);
            this.cbBinPublishAll.TabIndex = 21;
            this.cbBinPublishAll.CheckedChanged += new System.EventHandler(this.cbBinPublishAll_CheckedChanged);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 120);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(48, 23);
            this.label28.TabIndex = 20;
            this.label28.Text = "Publish";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBinDeleteUser
            // 
            this.cbBinDeleteUser.Location = new System.Drawing.Point(220, 96);
            this.cbBinDeleteUser.Name = "cbBinDeleteUser";
            this.cbBinDeleteUser.Size = new System.Drawing.Size(16, 24);
            this.cbBinDeleteUser.TabIndex = 16;
            this.cbBinDeleteUser.CheckedChanged += new System.EventHandler(this.cbBinDeleteUser_CheckedChanged);
            // 
            // cbBinDeleteGroup
            // 
            this.cbBinDeleteGroup.Location = new System.Drawing.Point(146, 96);
            this.cbBinDeleteGroup.Name = "cbBinDeleteGroup";
            this.cbBinDeleteGroup.Size = new System.Drawing.Size(20, 24);
            this.cbBinDeleteGroup.TabIndex = 15;
            this.cbBinDeleteGroup.CheckedChanged += new System.EventHandler(this.cbBinDeleteGroup_CheckedChanged);
            // 
            // cbBinDeleteAll
            // 
            this.cbBinDeleteAll.Location = new System.Drawing.Point(80, 96);
            this.cbBinDeleteAll.Name = "cbBinDeleteAll";
            this.cbBinDeleteAll.Size = new System.Drawing.Size(16, 24);
            this.cbBinDeleteAll.TabIndex = 14;
            this.cbBinDeleteAll.CheckedChanged += new System.EventHandler(this.cbBinDeleteAll_CheckedChanged);
            // 
            // cbBinModifyUser
            // 
            this.cbBinModifyUser.Location = new System.Drawing.Point(220, 72);
            this.cbBinModifyUser.Name = "cbBinModifyUser";
            this.cbBinModifyUser.Size = new System.Drawing.Size(16, 24);
            this.cbBinModifyUser.TabIndex = 13;
            this.cbBinModifyUser.CheckedChanged += new System.EventHandler(this.cbBinModifyUser_CheckedChanged);
            // 
            // cbBinModifyGroup
            // 
            this.cbBinModifyGroup.Location = new System.Drawing.Point(146, 72);
            this.cbBinModifyGroup.Name = "cbBinModifyGroup";
            this.cbBinModifyGroup.Size = new System.Drawing.Size(20, 24);
            this.cbBinModifyGroup.TabIndex = 12;
            this.cbBinModifyGroup.CheckedChanged += new System.EventHandler(this.cbBinModifyGroup_CheckedChanged);
            // 
            // cbBinModifyAll
            // 
            this.cbBinModifyAll.Location = new System.Drawing.Point(80, 72);
            this.cbBinModifyAll.Name = "cbBinModifyAll";
            this.cbBinModifyAll.Size = new System.Drawing.Size(16, 24);
            this.cbBinModifyAll.TabIndex = 11;
            this.cbBinModifyAll.CheckedChanged += new System.EventHandler(this.cbBinModifyAll_CheckedChanged);
            // 
            // cbBinCreate
            // 
            this.cbBinCreate.Location = new System.Drawing.Point(80, 24);
            this.cbBinCreate.Name = "cbBinCreate";
            this.cbBinCreate.Size = new System.Drawing.Size(16, 24);
            this.cbBinCreate.TabIndex = 9;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 72);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(48, 23);
            this.label30.TabIndex = 6;
            this.label30.Text = "Modify";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 96);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(48, 23);
            this.label31.TabIndex = 5;
            this.label31.Text = "Delete";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 24);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(48, 23);
            this.label33.TabIndex = 3;
            this.label33.Text = "Create";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lBinUser
            // 
            this.lBinUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lBinUser.Location = new System.Drawing.Point(200, 48);
            this.lBinUser.Name = "lBinUser";
            this.lBinUser.Size = new System.Drawing.Size(56, 23);
            this.lBinUser.TabIndex = 2;
            this.lBinUser.Text = "User";
            this.lBinUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lBinUser.DoubleClick += new System.EventHandler(this.lBinUser_DoubleClick);
            // 
            // lBinGroup
            // 
            this.lBinGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lBinGroup.Location = new System.Drawing.Point(128, 48);
            this.lBinGroup.Name = "lBinGroup";
            this.lBinGroup.Size = new System.Drawing.Size(56, 23);
            this.lBinGroup.TabIndex = 1;
            this.lBinGroup.Text = "Group(s)";
            this.lBinGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lBinGroup.DoubleClick += new System.EventHandler(this.lBinGroup_DoubleClick);
            // 
            // lBinAll
            // 
            this.lBinAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lBinAll.Location = new System.Drawing.Point(72, 48);
            this.lBinAll.Name = "lBinAll";
            this.lBinAll.Size = new System.Drawing.Size(32, 23);
            this.lBinAll.TabIndex = 0;
            this.lBinAll.Text = "All";
            this.lBinAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lBinAll.DoubleClick += new System.EventHandler(this.lBinAll_DoubleClick);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.cbEndCue);
            this.groupBox9.Controls.Add(this.label125);
            this.groupBox9.Controls.Add(this.cbPLImport);
            this.groupBox9.Controls.Add(this.label158);
            this.groupBox9.Controls.Add(this.cbPLExportNone);
            this.groupBox9.Controls.Add(this.cbPLExportUser);
            this.groupBox9.Controls.Add(this.cbPLExportGroup);
            this.groupBox9.Controls.Add(this.cbPLExportAll);
            this.groupBox9.Controls.Add(this.label45);
            this.groupBox9.Controls.Add(this.cbPLViewNone);
            this.groupBox9.Controls.Add(this.cbPLViewUser);
            this.groupBox9.Controls.Add(this.cbPLViewGroup);
            this.groupBox9.Controls.Add(this.cbPLViewAll);
            this.groupBox9.Controls.Add(this.label68);
            this.groupBox9.Controls.Add(this.cbPLPublishNone);
            this.groupBox9.Controls.Add(this.cbPLMoveNone);
            this.groupBox9.Controls.Add(this.cbPLDeleteNone);
            this.groupBox9.Controls.Add(this.cbPLModifyNone);
            this.groupBox9.Controls.Add(this.lPLNone);
            this.groupBox9.Controls.Add(this.cbPLPublishUser);
            this.groupBox9.Controls.Add(this.cbPLPublishGroup);
            this.groupBox9.Controls.Add(this.cbPLPublishAll);
            this.groupBox9.Controls.Add(this.label19);
            this.groupBox9.Controls.Add(this.cbPLMoveUser);
            this.groupBox9.Controls.Add(this.cbPLMoveGroup);
            this.groupBox9.Controls.Add(this.cbPLMoveAll);
            this.groupBox9.Controls.Add(this.cbPLDeleteUser);
            this.groupBox9.Controls.Add(this.cbPLDeleteGroup);
            this.groupBox9.Controls.Add(this.cbPLDeleteAll);
            this.groupBox9.Controls.Add(this.cbPLModifyUser);
            this.groupBox9.Controls.Add(this.cbPLModifyGroup);
            this.groupBox9.Controls.Add(this.cbPLModifyAll);
            this.groupBox9.Controls.Add(this.cbPLCreate);
            this.groupBox9.Controls.Add(this.label21);
            this.groupBox9.Controls.Add(this.label22);
            this.groupBox9.Controls.Add(this.label23);
            this.groupBox9.Controls.Add(this.label24);
            this.groupBox9.Controls.Add(this.lPLUser);
            this.groupBox9.Controls.Add(this.lPLGroup);
            this.groupBox9.Controls.Add(this.lPLAll);
            this.groupBox9.Location = new System.Drawing.Point(912, 223);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(328, 331);
            this.groupBox9.TabIndex = 8;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Play-List";
            // 
            // cbEndCue
            // 
            this.cbEndCue.Location = new System.Drawing.Point(80, 72);
            this.cbEndCue.Name = "cbEndCue";
            this.cbEndCue.Size = new System.Drawing.Size(16, 24);
            this.cbEndCue.TabIndex = 45;
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(8, 72);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(48, 23);
            this.label125.TabIndex = 44;
            this.label125.Text = "End Cue";
            this.label125.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPLImport
            // 
            this.cbPLImport.Location = new System.Drawing.Point(80, 47);
            this.cbPLImport.Name = "cbPLImport";
            this.cbPLImport.Size = new System.Drawing.Size(16, 24);
            this.cbPLImport.TabIndex = 45;
            // 
            // label158
            // 
            this.label158.Location = new System.Drawing.Point(8, 47);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(48, 23);
            this.label158.TabIndex = 44;
            this.label158.Text = "Import";
            this.label158.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPLExportNone
            // 
            this.cbPLExportNone.Checked = true;
            this.cbPLExportNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPLExportNone.Location = new System.Drawing.Point(284, 253);
            this.cbPLExportNone.Name = "cbPLExportNone";
            this.cbPLExportNone.Size = new System.Drawing.Size(16, 24);
            this.cbPLExportNone.TabIndex = 43;
            this.cbPLExportNone.CheckedChanged += new System.EventHandler(this.cbPLExportNone_CheckedChanged);
            // 
            // cbPLExportUser
            // 
            this.cbPLExportUser.Location = new System.Drawing.Point(220, 253);
            this.cbPLExportUser.Name = "cbPLExportUser";
            this.cbPLExportUser.Size = new System.Drawing.Size(16, 24);
            this.cbPLExportUser.TabIndex = 42;
            this.cbPLExportUser.CheckedChanged += new System.EventHandler(this.cbPLExportUser_CheckedChanged);
            // 
            // cbPLExportGroup
            // 
            this.cbPLExportGroup.Location = new System.Drawing.Point(146, 253);
            this.cbPLExportGroup.Name = "cbPLExportGroup";
            this.cbPLExportGroup.Size = new System.Drawing.Size(20, 24);
            this.cbPLExportGroup.TabIndex = 41;
            this.cbPLExportGroup.CheckedChanged += new System.EventHandler(this.cbPLExportGroup_CheckedChanged);
            // 
            // cbPLExportAll
            // 
            this.cbPLExportAll.Location = new System.Drawing.Point(80, 253);
            this.cbPLExportAll.Name = "cbPLExportAll";
            this.cbPLExportAll.Size = new System.Drawing.Size(16, 24);
            this.cbPLExportAll.TabIndex = 40;
            this.cbPLExportAll.CheckedChanged += new System.EventHandler(this.cbPLExportAll_CheckedChanged);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(8, 253);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(48, 23);
            this.label45.TabIndex = 39;
            this.label45.Text = "Export";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPLViewNone
            // 
            this.cbPLViewNone.Checked = true;
            this.cbPLViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPLViewNone.Location = new System.Drawing.Point(284, 230);
            this.cbPLViewNone.Name = "cbPLViewNone";
            this.cbPLViewNone.Size = new System.Drawing.Size(16, 24);
            this.cbPLViewNone.TabIndex = 37;
            this.cbPLViewNone.CheckedChanged += new System.EventHandler(this.cbPLViewNone_CheckedChanged);
            // 
            // cbPLViewUser
            // 
            this.cbPLViewUser.Location = new System.Drawing.Point(220, 230);
            this.cbPLViewUser.Name = "cbPLViewUser";
            this.cbPLViewUser.Size = new System.Drawing.Size(16, 24);
            this.cbPLViewUser.TabIndex = 38;
            this.cbPLViewUser.CheckedChanged += new System.EventHandler(this.cbPLViewUser_CheckedChanged);
            // 
            // cbPLViewGroup
            // 
            this.cbPLViewGroup.Location = new System.Drawing.Point(146, 230);
            this.cbPLViewGroup.Name = "cbPLViewGroup";
            this.cbPLViewGroup.Size = new System.Drawing.Size(20, 24);
            this.cbPLViewGroup.TabIndex = 36;
            this.cbPLViewGroup.CheckedChanged += new System.EventHandler(this.cbPLViewGroup_CheckedChanged);
            // 
            // cbPLViewAll
            // 
            this.cbPLViewAll.Location = new System.Drawing.Point(80, 230);
            this.cbPLViewAll.Name = "cbPLViewAll";
            this.cbPLViewAll.Size = new System.Drawing.Size(16, 24);
            this.cbPLViewAll.TabIndex = 35;
            this.cbPLViewAll.CheckedChanged += new System.EventHandler(this.cbPLViewAll_CheckedChanged);
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(8, 230);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(48, 23);
            this.label68.TabIndex = 34;
            this.label68.Text = "Visibility";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPLPublishNone
            // 
            this.cbPLPublishNone.Checked = true;
            this.cbPLPublishNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPLPublishNone.Location = new System.Drawing.Point(284, 205);
            this.cbPLPublishNone.Name = "cbPLPublishNone";
            this.cbPLPublishNone.Size = new System.Drawing.Size(16, 24);
            this.cbPLPublishNone.TabIndex = 33;
            this.cbPLPublishNone.CheckedChanged += new System.EventHandler(this.cbPLPublishNone_CheckedChanged);
            // 
            // cbPLMoveNone
            // 
            this.cbPLMoveNone.Checked = true;
            this.cbPLMoveNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPLMoveNone.Location = new System.Drawing.Point(284, 179);
            this.cbPLMoveNone.Name = "cbPLMoveNone";
            this.cbPLMoveNone.Size = new System.Drawing.Size(16, 24);
            this.cbPLMoveNone.TabIndex = 32;
            this.cbPLMoveNone.CheckedChanged += new System.EventHandler(this.cbPLMoveNone_CheckedChanged);
            // 
            // cbPLDeleteNone
            // 
            this.cbPLDeleteNone.Checked = true;
            this.cbPLDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPLDeleteNone.Location = new System.Drawing.Point(284, 155);
            this.cbPLDeleteNone.Name = "cbPLDeleteNone";
            this.cbPLDeleteNone.Size = new System.Drawing.Size(16, 24);
            this.cbPLDeleteNone.TabIndex = 31;
            this.cbPLDeleteNone.CheckedChanged += new System.EventHandler(this.cbPLDeleteNone_CheckedChanged);
            // 
            // cbPLModifyNone
            // 
            this.cbPLModifyNone.Checked = true;
            this.cbPLModifyNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPLModifyNone.Location = new System.Drawing.Point(284, 131);
            this.cbPLModifyNone.Name = "cbPLModifyNone";
            this.cbPLModifyNone.Size = new System.Drawing.Size(16, 24);
            this.cbPLModifyNone.TabIndex = 30;
            this.cbPLModifyNone.CheckedChanged += new System.EventHandler(this.cbPLModifyNone_CheckedChanged);
            // 
            // lPLNone
            // 
            this.lPLNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lPLNone.Location = new System.Drawing.Point(264, 107);
            this.lPLNone.Name = "lPLNone";
            this.lPLNone.Size = new System.Drawing.Size(56, 23);
            this.lPLNone.TabIndex = 29;
            this.lPLNone.Text = "None";
            this.lPLNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lPLNone.DoubleClick += new System.EventHandler(this.lPLNone_DoubleClick);
            // 
            // cbPLPublishUser
            // 
            this.cbPLPublishUser.Location = new System.Drawing.Point(220, 205);
            this.cbPLPublishUser.Name = "cbPLPublishUser";
            this.cbPLPublishUser.Size = new System.Drawing.Size(16, 24);
            this.cbPLPublishUser.TabIndex = 23;
            this.cbPLPublishUser.CheckedChanged += new System.EventHandler(this.cbPLPublishUser_CheckedChanged);
            // 
            // cbPLPublishGroup
            // 
            this.cbPLPublishGroup.Location = new System.Drawing.Point(146, 205);
            this.cbPLPublishGroup.Name = "cbPLPublishGroup";
            this.cbPLPublishGroup.Size = new System.Drawing.Size(20, 24);
            this.cbPLPublishGroup.TabIndex = 22;
            this.cbPLPublishGroup.CheckedChanged += new System.EventHandler(this.cbPLPublishGroup_CheckedChanged);
            // 
            // cbPLPublishAll
            // 
            this.cbPLPublishAll.Location = new System.Drawing.Point(80, 205);
            this.cbPLPublishAll.Name = "cbPLPublishAll";
            this.cbPLPublishAll.Size = new System.Drawing.Size(16, 24);
            this.cbPLPublishAll.TabIndex = 21;
            this.cbPLPublishAll.CheckedChanged += new System.EventHandler(this.cbPLPublishAll_CheckedChanged);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 205);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 23);
            this.label19.TabIndex = 20;
            this.label19.Text = "Publish";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPLMoveUser
            // 
            this.cbPLMoveUser.Location = new System.Drawing.Point(220, 179);
            this.cbPLMoveUser.Name = "cbPLMoveUser";
            this.cbPLMoveUser.Size = new System.Drawing.Size(16, 24);
            this.cbPLMoveUser.TabIndex = 19;
            this.cbPLMoveUser.CheckedChanged += new System.EventHandler(this.cbPLMoveUser_CheckedChanged);
            // 
            // cbPLMoveGroup
            // 
            this.cbPLMoveGroup.Location = new System.Drawing.Point(146, 179);
            this.cbPLMoveGroup.Name = "cbPLMoveGroup";
            this.cbPLMoveGroup.Size = new System.Drawing.Size(20, 24);
            this.cbPLMoveGroup.TabIndex = 18;
            this.cbPLMoveGroup.CheckedChanged += new System.EventHandler(this.cbPLMoveGroup_CheckedChanged);
            // 
            // cbPLMoveAll
            // 
            this.cbPLMoveAll.Location = new System.Drawing.Point(80, 179);
            this.cbPLMoveAll.Name = "cbPLMoveAll";
            this.cbPLMoveAll.Size = new System.Drawing.Size(16, 24);
            this.cbPLMoveAll.TabIndex = 17;
            this.cbPLMoveAll.CheckedChanged += new System.EventHandler(this.cbPLMoveAll_CheckedChanged);
            // 
            // cbPLDeleteUser
            // 
            this.cbPLDeleteUser.Location = new System.Drawing.Point(220, 155);
            this.cbPLDeleteUser.Name = "cbPLDeleteUser";
            this.cbPLDeleteUser.Size = new System.Drawing.Size(16, 24);
            this.cbPLDeleteUser.TabIndex = 16;
            this.cbPLDeleteUser.CheckedChanged += new System.EventHandler(this.cbPLDeleteUser_CheckedChanged);
            // 
            // cbPLDeleteGroup
            // 
            this.cbPLDeleteGroup.Location = new System.Drawing.Point(146, 155);
            this.cbPLDeleteGroup.Name = "cbPLDeleteGroup";
            this.cbPLDeleteGroup.Size = new System.Drawing.Size(20, 24);
            this.cbPLDeleteGroup.TabIndex = 15;
            this.cbPLDeleteGroup.CheckedChanged += new System.EventHandler(this.cbPLDeleteGroup_CheckedChanged);
            // 
            // cbPLDeleteAll
            // 
            this.cbPLDeleteAll.Location = new System.Drawing.Point(80, 155);
            this.cbPLDeleteAll.Name = "cbPLDeleteAll";
            this.cbPLDeleteAll.Size = new System.Drawing.Size(16, 24);
            this.cbPLDeleteAll.TabIndex = 14;
            this.cbPLDeleteAll.CheckedChanged += new System.EventHandler(this.cbPLDeleteAll_CheckedChanged);
            // 
            // cbPLModifyUser
            // 
            this.cbPLModifyUser.Location = new System.Drawing.Point(220, 131);
            this.cbPLModifyUser.Name = "cbPLModifyUser";
            this.cbPLModifyUser.Size = new System.Drawing.Size(16, 24);
            this.cbPLModifyUser.TabIndex = 13;
            this.cbPLModifyUser.CheckedChanged += new System.EventHandler(this.cbPLModifyUser_CheckedChanged);
            // 
            // cbPLModifyGroup
            // 
            this.cbPLModifyGroup.Location = new System.Drawing.Point(146, 131);
            this.cbPLModifyGroup.Name = "cbPLModifyGroup";
            this.cbPLModifyGroup.Size = new System.Drawing.Size(20, 24);
            this.cbPLModifyGroup.TabIndex = 12;
            this.cbPLModifyGroup.CheckedChanged += new System.EventHandler(this.cbPLModifyGroup_CheckedChanged);
            // 
            // cbPLModifyAll
            // 
            this.cbPLModifyAll.Location = new System.Drawing.Point(80, 131);
            this.cbPLModifyAll.Name = "cbPLModifyAll";
            this.cbPLModifyAll.Size = new System.Drawing.Size(16, 24);
            this.cbPLModifyAll.TabIndex = 11;
            this.cbPLModifyAll.CheckedChanged += new System.EventHandler(this.cbPLModifyAll_CheckedChanged);
            // 
            // cbPLCreate
            // 
            this.cbPLCreate.Location = new System.Drawing.Point(80, 24);
            this.cbPLCreate.Name = "cbPLCreate";
            this.cbPLCreate.Size = new System.Drawing.Size(16, 24);
            this.cbPLCreate.TabIndex = 9;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 131);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 23);
            this.label21.TabIndex = 6;
            this.label21.Text = "Modify";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 155);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(48, 23);
            this.label22.TabIndex = 5;
            this.label22.Text = "Delete";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 179);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 23);
            this.label23.TabIndex = 4;
            this.label23.Text = "Move";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 24);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(48, 23);
            this.label24.TabIndex = 3;
            this.label24.Text = "Create";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lPLUser
            // 
            this.lPLUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lPLUser.Location = new System.Drawing.Point(200, 107);
            this.lPLUser.Name = "lPLUser";
            this.lPLUser.Size = new System.Drawing.Size(56, 23);
            this.lPLUser.TabIndex = 2;
            this.lPLUser.Text = "User";
            this.lPLUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lPLUser.DoubleClick += new System.EventHandler(this.lPLUser_DoubleClick);
            // 
            // lPLGroup
            // 
            this.lPLGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lPLGroup.Location = new System.Drawing.Point(128, 107);
            this.lPLGroup.Name = "lPLGroup";
            this.lPLGroup.Size = new System.Drawing.Size(56, 23);
            this.lPLGroup.TabIndex = 1;
            this.lPLGroup.Text = "Group(s)";
            this.lPLGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lPLGroup.DoubleClick += new System.EventHandler(this.lPLGroup_DoubleClick);
            // 
            // lPLAll
            // 
            this.lPLAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lPLAll.Location = new System.Drawing.Point(72, 107);
            this.lPLAll.Name = "lPLAll";
            this.lPLAll.Size = new System.Drawing.Size(32, 23);
            this.lPLAll.TabIndex = 0;
            this.lPLAll.Text = "All";
            this.lPLAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lPLAll.DoubleClick += new System.EventHandler(this.lPLAll_DoubleClick);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cbForceDelete);
            this.groupBox8.Controls.Add(this.label126);
            this.groupBox8.Controls.Add(this.cbClipViewNone);
            this.groupBox8.Controls.Add(this.cbClipViewUser);
            this.groupBox8.Controls.Add(this.cbClipViewGroup);
            this.groupBox8.Controls.Add(this.cbClipViewAll);
            this.groupBox8.Controls.Add(this.label67);
            this.groupBox8.Controls.Add(this.cbClipPublishNone);
            this.groupBox8.Controls.Add(this.cbClipMoveNone);
            this.groupBox8.Controls.Add(this.cbClipSendTo);
            this.groupBox8.Controls.Add(this.cbClipDeleteNone);
            this.groupBox8.Controls.Add(this.cbClipModifyNone);
            this.groupBox8.Controls.Add(this.lClipNone);
            this.groupBox8.Controls.Add(this.cbClipPublishUser);
            this.groupBox8.Controls.Add(this.cbClipPublishGroup);
            this.groupBox8.Controls.Add(this.cbClipPublishAll);
            this.groupBox8.Controls.Add(this.label18);
            this.groupBox8.Controls.Add(this.cbClipMoveUser);
            this.groupBox8.Controls.Add(this.cbClipMoveGroup);
            this.groupBox8.Controls.Add(this.cbClipMoveAll);
            this.groupBox8.Controls.Add(this.cbClipDeleteUser);
            this.groupBox8.Controls.Add(this.cbClipDeleteGroup);
            this.groupBox8.Controls.Add(this.cbClipDeleteAll);
            this.groupBox8.Controls.Add(this.cbClipModifyUser);
            this.groupBox8.Controls.Add(this.cbClipModifyGroup);
            this.groupBox8.Controls.Add(this.cbClipModifyAll);
            this.groupBox8.Controls.Add(this.cbClipCopy);
            this.groupBox8.Controls.Add(this.cbClipCreate);
            this.groupBox8.Controls.Add(this.label17);
            this.groupBox8.Controls.Add(this.label16);
            this.groupBox8.Controls.Add(this.label137);
            this.groupBox8.Controls.Add(this.label15);
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.lClipUser);
            this.groupBox8.Controls.Add(this.lClipGroup);
            this.groupBox8.Controls.Add(this.lClipsAll);
            this.groupBox8.Location = new System.Drawing.Point(32, 223);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(328, 331);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Clips";
            // 
            // cbForceDelete
            // 
            this.cbForceDelete.Enabled = false;
            this.cbForceDelete.Location = new System.Drawing.Point(288, 203);
            this.cbForceDelete.Name = "cbForceDelete";
            this.cbForceDelete.Size = new System.Drawing.Size(16, 24);
            this.cbForceDelete.TabIndex = 33;
            this.cbForceDelete.CheckedChanged += new System.EventHandler(this.cbForceDelete_CheckedChanged);
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(12, 203);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(220, 23);
            this.label126.TabIndex = 30;
            this.label126.Text = "Delete Clip even if in playlist or timeline";
            this.label126.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbClipViewNone
            // 
            this.cbClipViewNone.Checked = true;
            this.cbClipViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbClipViewNone.Location = new System.Drawing.Point(288, 277);
            this.cbClipViewNone.Name = "cbClipViewNone";
            this.cbClipViewNone.Size = new System.Drawing.Size(16, 24);
            this.cbClipViewNone.TabIndex = 28;
            this.cbClipViewNone.CheckedChanged += new System.EventHandler(this.cbClipViewNone_CheckedChanged);
            // 
            // cbClipViewUser
            // 
            this.cbClipViewUser.Location = new System.Drawing.Point(224, 277);
            this.cbClipViewUser.Name = "cbClipViewUser";
            this.cbClipViewUser.Size = new System.Drawing.Size(16, 24);
            this.cbClipViewUser.TabIndex = 29;
            this.cbClipViewUser.CheckedChanged += new System.EventHandler(this.cbClipViewUser_CheckedChanged);
            // 
            // cbClipViewGroup
            // 
            this.cbClipViewGroup.Location = new System.Drawing.Point(150, 277);
            this.cbClipViewGroup.Name = "cbClipViewGroup";
            this.cbClipViewGroup.Size = new System.Drawing.Size(20, 24);
            this.cbClipViewGroup.TabIndex = 27;
            this.cbClipViewGroup.CheckedChanged += new System.EventHandler(this.cbClipViewGroup_CheckedChanged);
            // 
            // cbClipViewAll
            // 
            this.cbClipViewAll.Location = new System.Drawing.Point(84, 277);
            this.cbClipViewAll.Name = "cbClipViewAll";
            this.cbClipViewAll.Size = new System.Drawing.Size(16, 24);
            this.cbClipViewAll.TabIndex = 26;
            this.cbClipViewAll.CheckedChanged += new System.EventHandler(this.cbClipViewAll_CheckedChanged);
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(12, 277);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(48, 23);
            this.label67.TabIndex = 25;
            this.label67.Text = "Visibility";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbClipPublishNone
            // 
            this.cbClipPublishNone.Checked = true;
            this.cbClipPublishNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbClipPublishNone.Location = new System.Drawing.Point(288, 253);
            this.cbClipPublishNone.Name = "cbClipPublishNone";
            this.cbClipPublishNone.Size = new System.Drawing.Size(16, 24);
            this.cbClipPublishNone.TabIndex = 23;
            this.cbClipPublishNone.CheckedChanged += new System.EventHandler(this.cbClipPublishNone_CheckedChanged);
            // 
            // cbClipMoveNone
            // 
            this.cbClipMoveNone.Checked = true;
            this.cbClipMoveNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbClipMoveNone.Location = new System.Drawing.Point(288, 229);
            this.cbClipMoveNone.Name = "cbClipMoveNone";
            this.cbClipMoveNone.Size = new System.Drawing.Size(16, 24);
            this.cbClipMoveNone.TabIndex = 19;
            this.cbClipMoveNone.CheckedChanged += new System.EventHandler(this.cbClipMoveNone_CheckedChanged);
            // 
            // cbClipSendTo
            // 
            this.cbClipSendTo.Location = new System.Drawing.Point(80, 72);
            this.cbClipSendTo.Name = "cbClipSendTo";
            this.cbClipSendTo.Size = new System.Drawing.Size(16, 24);
            this.cbClipSendTo.TabIndex = 16;
            // 
            // cbClipDeleteNone
            // 
            this.cbClipDeleteNone.Checked = true;
            this.cbClipDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbClipDeleteNone.Location = new System.Drawing.Point(288, 180);
            this.cbClipDeleteNone.Name = "cbClipDeleteNone";
            this.cbClipDeleteNone.Size = new System.Drawing.Size(16, 24);
            this.cbClipDeleteNone.TabIndex = 16;
            this.cbClipDeleteNone.CheckedChanged += new System.EventHandler(this.cbClipDeleteNone_CheckedChanged);
            // 
            // cbClipModifyNone
            // 
            this.cbClipModifyNone.Checked = true;
            this.cbClipModifyNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbClipModifyNone.Location = new System.Drawing.Point(288, 156);
            this.cbClipModifyNone.Name = "cbClipModifyNone";
            this.cbClipModifyNone.Size = new System.Drawing.Size(16, 24);
            this.cbClipModifyNone.TabIndex = 13;
            this.cbClipModifyNone.CheckedChanged += new System.EventHandler(this.cbClipModifyNone_CheckedChanged);
            // 
            // lClipNone
            // 
            this.lClipNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lClipNone.Location = new System.Drawing.Point(268, 132);
            this.lClipNone.Name = "lClipNone";
            this.lClipNone.Size = new System.Drawing.Size(56, 23);
            this.lClipNone.TabIndex = 24;
            this.lClipNone.Text = "None";
            this.lClipNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lClipNone.DoubleClick += new System.EventHandler(this.lClipNone_DoubleClick);
            // 
            // cbClipPublishUser
            // 
            this.cbClipPublishUser.Location = new System.Drawing.Point(224, 253);
            this.cbClipPublishUser.Name = "cbClipPublishUser";
            this.cbClipPublishUser.Size = new System.Drawing.Size(16, 24);
            this.cbClipPublishUser.TabIndex = 23;
            this.cbClipPublishUser.CheckedChanged += new System.EventHandler(this.cbClipPublishUser_CheckedChanged);
            // 
            // cbClipPublishGroup
            // 
            this.cbClipPublishGroup.Location = new System.Drawing.Point(150, 253);
            this.cbClipPublishGroup.Name = "cbClipPublishGroup";
            this.cbClipPublishGroup.Size = new System.Drawing.Size(20, 24);
            this.cbClipPublishGroup.TabIndex = 22;
            this.cbClipPublishGroup.CheckedChanged += new System.EventHandler(this.cbClipPublishGroup_CheckedChanged);
            // 
            // cbClipPublishAll
            // 
            this.cbClipPublishAll.Location = new System.Drawing.Point(84, 253);
            this.cbClipPublishAll.Name = "cbClipPublishAll";
            this.cbClipPublishAll.Size = new System.Drawing.Size(16, 24);
            this.cbClipPublishAll.TabIndex = 21;
            this.cbClipPublishAll.CheckedChanged += new System.EventHandler(this.cbClipPublishAll_CheckedChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(12, 253);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(48, 23);
            this.label18.TabIndex = 20;
            this.label18.Text = "Publish";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbClipMoveUser
            // 
            this.cbClipMoveUser.Location = new System.Drawing.Point(224, 229);
            this.cbClipMoveUser.Name = "cbClipMoveUser";
            this.cbClipMoveUser.Size = new System.Drawing.Size(16, 24);
            this.cbClipMoveUser.TabIndex = 19;
            this.cbClipMoveUser.CheckedChanged += new System.EventHandler(this.cbClipMoveUser_CheckedChanged);
            // 
            // cbClipMoveGroup
            // 
            this.cbClipMoveGroup.Location = new System.Drawing.Point(150, 229);
            this.cbClipMoveGroup.Name = "cbClipMoveGroup";
            this.cbClipMoveGroup.Size = new System.Drawing.Size(20, 24);
            this.cbClipMoveGroup.TabIndex = 18;
            this.cbClipMoveGroup.CheckedChanged += new System.EventHandler(this.cbClipMoveGroup_CheckedChanged);
            // 
            // cbClipMoveAll
            // 
            this.cbClipMoveAll.Location = new System.Drawing.Point(84, 229);
            this.cbClipMoveAll.Name = "cbClipMoveAll";
            this.cbClipMoveAll.Size = new System.Drawing.Size(16, 24);
            this.cbClipMoveAll.TabIndex = 17;
            this.cbClipMoveAll.CheckedChanged += new System.EventHandler(this.cbClipMoveAll_CheckedChanged);
            // 
            // cbClipDeleteUser
            // 
            this.cbClipDeleteUser.Location = new System.Drawing.Point(224, 180);
            this.cbClipDeleteUser.Name = "cbClipDeleteUser";
            this.cbClipDeleteUser.Size = new System.Drawing.Size(16, 24);
            this.cbClipDeleteUser.TabIndex = 16;
            this.cbClipDeleteUser.CheckedChanged += new System.EventHandler(this.cbClipDeleteUser_CheckedChanged);
            // 
            // cbClipDeleteGroup
            // 
            this.cbClipDeleteGroup.Location = new System.Drawing.Point(150, 180);
            this.cbClipDeleteGroup.Name = "cbClipDeleteGroup";
            this.cbClipDeleteGroup.Size = new System.Drawing.Size(20, 24);
            this.cbClipDeleteGroup.TabIndex = 15;
            this.cbClipDeleteGroup.CheckedChanged += new System.EventHandler(this.cbClipDeleteGroup_CheckedChanged);
            // 
            // cbClipDeleteAll
            // 
            this.cbClipDeleteAll.Location = new System.Drawing.Point(84, 180);
            this.cbClipDeleteAll.Name = "cbClipDeleteAll";
            this.cbClipDeleteAll.Size = new System.Drawing.Size(16, 24);
            this.cbClipDeleteAll.TabIndex = 14;
            this.cbClipDeleteAll.CheckedChanged += new System.EventHandler(this.cbClipDeleteAll_CheckedChanged);
            // 
            // cbClipModifyUser
            // 
            this.cbClipModifyUser.Location = new System.Drawing.Point(224, 156);
            this.cbClipModifyUser.Name = "cbClipModifyUser";
            this.cbClipModifyUser.Size = new System.Drawing.Size(16, 24);
            this.cbClipModifyUser.TabIndex = 13;
            this.cbClipModifyUser.CheckedChanged += new System.EventHandler(this.cbClipModifyUser_CheckedChanged);
            // 
            // cbClipModifyGroup
            // 
            this.cbClipModifyGroup.Location = new System.Drawing.Point(150, 156);
            this.cbClipModifyGroup.Name = "cbClipModifyGroup";
            this.cbClipModifyGroup.Size = new System.Drawing.Size(20, 24);
            this.cbClipModifyGroup.TabIndex = 12;
            this.cbClipModifyGroup.CheckedChanged += new System.EventHandler(this.cbClipModifyGroup_CheckedChanged);
            // 
            // cbClipModifyAll
            // 
            this.cbClipModifyAll.Location = new System.Drawing.Point(84, 156);
            this.cbClipModifyAll.Name = "cbClipModifyAll";
            this.cbClipModifyAll.Size = new System.Drawing.Size(16, 24);
            this.cbClipModifyAll.TabIndex = 11;
            this.cbClipModifyAll.TabStop = false;
            this.cbClipModifyAll.CheckedChanged += new System.EventHandler(this.cbClipModifyAll_CheckedChanged);
            // 
            // cbClipCopy
            // 
            this.cbClipCopy.Location = new System.Drawing.Point(80, 48);
            this.cbClipCopy.Name = "cbClipCopy";
            this.cbClipCopy.Size = new System.Drawing.Size(16, 24);
            this.cbClipCopy.TabIndex = 10;
            // 
            // cbClipCreate
            // 
            this.cbClipCreate.Location = new System.Drawing.Point(80, 24);
            this.cbClipCreate.Name = "cbClipCreate";
            this.cbClipCreate.Size = new System.Drawing.Size(16, 24);
            this.cbClipCreate.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 48);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(48, 23);
            this.label17.TabIndex = 7;
            this.label17.Text = "Copy";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(12, 156);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 23);
            this.label16.TabIndex = 6;
            this.label16.Text = "Modify";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label137
            // 
            this.label137.Location = new System.Drawing.Point(8, 72);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(66, 34);
            this.label137.TabIndex = 5;
            this.label137.Text = "Send to Export to";
            this.label137.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 180);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 23);
            this.label15.TabIndex = 5;
            this.label15.Text = "Delete";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 229);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 23);
            this.label14.TabIndex = 4;
            this.label14.Text = "Move";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 23);
            this.label13.TabIndex = 3;
            this.label13.Text = "Create";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lClipUser
            // 
            this.lClipUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lClipUser.Location = new System.Drawing.Point(204, 132);
            this.lClipUser.Name = "lClipUser";
            this.lClipUser.Size = new System.Drawing.Size(56, 23);
            this.lClipUser.TabIndex = 2;
            this.lClipUser.Text = "User";
            this.lClipUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lClipUser.DoubleClick += new System.EventHandler(this.lClipUser_DoubleClick);
            // 
            // lClipGroup
            // 
            this.lClipGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lClipGroup.Location = new System.Drawing.Point(132, 132);
            this.lClipGroup.Name = "lClipGroup";
            this.lClipGroup.Size = new System.Drawing.Size(56, 23);
            this.lClipGroup.TabIndex = 1;
            this.lClipGroup.Text = "Group(s)";
            this.lClipGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lClipGroup.DoubleClick += new System.EventHandler(this.lClipGroup_DoubleClick);
            // 
            // lClipsAll
            // 
            this.lClipsAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lClipsAll.Location = new System.Drawing.Point(76, 132);
            this.lClipsAll.Name = "lClipsAll";
            this.lClipsAll.Size = new System.Drawing.Size(32, 23);
            this.lClipsAll.TabIndex = 0;
            this.lClipsAll.Text = "All";
            this.lClipsAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lClipsAll.DoubleClick += new System.EventHandler(this.lClipsAll_DoubleClick);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(152, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(300, 40);
            this.label8.TabIndex = 6;
            this.label8.Text = "the user can only delete/modify/... an element he has created.";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label9.Location = new System.Drawing.Point(64, 120);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 24);
            this.label9.TabIndex = 5;
            this.label9.Text = "User :";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(152, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(300, 40);
            this.label6.TabIndex = 4;
            this.label6.Text = "the user can only delete/modify/... an element created by a member of the group(s" +
                ") he belongs to.";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label7.Location = new System.Drawing.Point(64, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 24);
            this.label7.TabIndex = 3;
            this.label7.Text = "Group(s) :";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.Location = new System.Drawing.Point(152, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(300, 40);
            this.label5.TabIndex = 2;
            this.label5.Text = "the user can delete/modify/... an element whoever is the owner of this element.";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label3.Location = new System.Drawing.Point(64, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 24);
            this.label3.TabIndex = 1;
            this.label3.Text = "All :";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(40, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(412, 40);
            this.label2.TabIndex = 0;
            this.label2.Text = "Define all actions the user is allowed to perform for each type of elements :";
            // 
            // tabControlLoggingKeyword
            // 
            this.tabControlLoggingKeyword.BackColor = System.Drawing.Color.Transparent;
            this.tabControlLoggingKeyword.Controls.Add(this.groupBox13);
            this.tabControlLoggingKeyword.Controls.Add(this.gbLog);
            this.tabControlLoggingKeyword.Controls.Add(this.groupBox12);
            this.tabControlLoggingKeyword.Controls.Add(this.groupBoxKeywordGrid);
            this.tabControlLoggingKeyword.Controls.Add(this.gbLS);
            this.tabControlLoggingKeyword.Controls.Add(this.label32);
            this.tabControlLoggingKeyword.Controls.Add(this.label71);
            this.tabControlLoggingKeyword.Controls.Add(this.label72);
            this.tabControlLoggingKeyword.Controls.Add(this.label73);
            this.tabControlLoggingKeyword.Controls.Add(this.label74);
            this.tabControlLoggingKeyword.Controls.Add(this.label75);
            this.tabControlLoggingKeyword.Controls.Add(this.label76);
            this.tabControlLoggingKeyword.Controls.Add(this.label77);
            this.tabControlLoggingKeyword.Controls.Add(this.label78);
            this.tabControlLoggingKeyword.Location = new System.Drawing.Point(4, 22);
            this.tabControlLoggingKeyword.Name = "tabControlLoggingKeyword";
            this.tabControlLoggingKeyword.Padding = new System.Windows.Forms.Padding(3);
            this.tabControlLoggingKeyword.Size = new System.Drawing.Size(1272, 598);
            this.tabControlLoggingKeyword.TabIndex = 7;
            this.tabControlLoggingKeyword.Text = "Logging And Keywords";
            this.tabControlLoggingKeyword.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.cbKwdExport);
            this.groupBox13.Controls.Add(this.cbKwdDelete);
            this.groupBox13.Controls.Add(this.cbKwdModify);
            this.groupBox13.Controls.Add(this.cbKwdCreate);
            this.groupBox13.Controls.Add(this.label102);
            this.groupBox13.Controls.Add(this.label101);
            this.groupBox13.Controls.Add(this.label103);
            this.groupBox13.Controls.Add(this.label104);
            this.groupBox13.Location = new System.Drawing.Point(472, 252);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(328, 224);
            this.groupBox13.TabIndex = 11;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Keyword";
            // 
            // cbKwdExport
            // 
            this.cbKwdExport.Location = new System.Drawing.Point(192, 135);
            this.cbKwdExport.Name = "cbKwdExport";
            this.cbKwdExport.Size = new System.Drawing.Size(16, 24);
            this.cbKwdExport.TabIndex = 14;
            this.cbKwdExport.CheckedChanged += new System.EventHandler(this.cbLogDeleteAll_CheckedChanged);
            // 
            // cbKwdDelete
            // 
            this.cbKwdDelete.Location = new System.Drawing.Point(192, 112);
            this.cbKwdDelete.Name = "cbKwdDelete";
            this.cbKwdDelete.Size = new System.Drawing.Size(16, 24);
            this.cbKwdDelete.TabIndex = 14;
            this.cbKwdDelete.CheckedChanged += new System.EventHandler(this.cbLogDeleteAll_CheckedChanged);
            // 
            // cbKwdModify
            // 
            this.cbKwdModify.Location = new System.Drawing.Point(192, 88);
            this.cbKwdModify.Name = "cbKwdModify";
            this.cbKwdModify.Size = new System.Drawing.Size(16, 24);
            this.cbKwdModify.TabIndex = 11;
            this.cbKwdModify.CheckedChanged += new System.EventHandler(this.cbLogModifyAll_CheckedChanged);
            // 
            // cbKwdCreate
            // 
            this.cbKwdCreate.Location = new System.Drawing.Point(192, 65);
            this.cbKwdCreate.Name = "cbKwdCreate";
            this.cbKwdCreate.Size = new System.Drawing.Size(16, 24);
            this.cbKwdCreate.TabIndex = 9;
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(120, 88);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(48, 23);
            this.label102.TabIndex = 6;
            this.label102.Text = "Modify";
            this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(120, 135);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(48, 23);
            this.label101.TabIndex = 5;
            this.label101.Text = "Export";
            this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(120, 112);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(48, 23);
            this.label103.TabIndex = 5;
            this.label103.Text = "Delete";
            this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(120, 65);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(48, 23);
            this.label104.TabIndex = 3;
            this.label104.Text = "Create";
            this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbLog
            // 
            this.gbLog.Controls.Add(this.cbLogDeleteNone);
            this.gbLog.Controls.Add(this.cbLogModifyNone);
            this.gbLog.Controls.Add(this.lLogNone);
            this.gbLog.Controls.Add(this.cbLogDeleteUser);
            this.gbLog.Controls.Add(this.cbLogDeleteGroup);
            this.gbLog.Controls.Add(this.cbLogDeleteAll);
            this.gbLog.Controls.Add(this.cbLogModifyUser);
            this.gbLog.Controls.Add(this.cbLogModifyGroup);
            this.gbLog.Controls.Add(this.cbLogModifyAll);
            this.gbLog.Controls.Add(this.cbLogCreate);
            this.gbLog.Controls.Add(this.label48);
            this.gbLog.Controls.Add(this.label49);
            this.gbLog.Controls.Add(this.label51);
            this.gbLog.Controls.Add(this.lLogUser);
            this.gbLog.Controls.Add(this.lLogGroup);
            this.gbLog.Controls.Add(this.lLogAll);
            this.gbLog.Location = new System.Drawing.Point(43, 363);
            this.gbLog.Name = "gbLog";
            this.gbLog.Size = new System.Drawing.Size(328, 150);
            this.gbLog.TabIndex = 11;
            this.gbLog.TabStop = false;
            this.gbLog.Text = "Logs";
            // 
            // cbLogDeleteNone
            // 
            this.cbLogDeleteNone.Checked = true;
            this.cbLogDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLogDeleteNone.Location = new System.Drawing.Point(284, 96);
            this.cbLogDeleteNone.Name = "cbLogDeleteNone";
            this.cbLogDeleteNone.Size = new System.Drawing.Size(16, 24);
            this.cbLogDeleteNone.TabIndex = 31;
            this.cbLogDeleteNone.CheckedChanged += new System.EventHandler(this.cbLogDeleteNone_CheckedChanged);
            // 
            // cbLogModifyNone
            // 
            this.cbLogModifyNone.Checked = true;
            this.cbLogModifyNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLogModifyNone.Location = new System.Drawing.Point(284, 72);
            this.cbLogModifyNone.Name = "cbLogModifyNone";
            this.cbLogModifyNone.Size = new System.Drawing.Size(16, 24);
            this.cbLogModifyNone.TabIndex = 30;
            this.cbLogModifyNone.CheckedChanged += new System.EventHandler(this.cbLogModifyNone_CheckedChanged);
            // 
            // lLogNone
            // 
            this.lLogNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lLogNone.Location = new System.Drawing.Point(264, 48);
            this.lLogNone.Name = "lLogNone";
            this.lLogNone.Size = new System.Drawing.Size(56, 23);
            this.lLogNone.TabIndex = 29;
            this.lLogNone.Text = "None";
            this.lLogNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lLogNone.DoubleClick += new System.EventHandler(this.lLogNone_DoubleClick);
            // 
            // cbLogDeleteUser
            // 
            this.cbLogDeleteUser.Location = new System.Drawing.Point(220, 96);
            this.cbLogDeleteUser.Name = "cbLogDeleteUser";
            this.cbLogDeleteUser.Size = new System.Drawing.Size(16, 24);
            this.cbLogDeleteUser.TabIndex = 16;
            this.cbLogDeleteUser.CheckedChanged += new System.EventHandler(this.cbLogDeleteUser_CheckedChanged);
            // 
            // cbLogDeleteGroup
            // 
            this.cbLogDeleteGroup.Location = new System.Drawing.Point(146, 96);
            this.cbLogDeleteGroup.Name = "cbLogDeleteGroup";
            this.cbLogDeleteGroup.Size = new System.Drawing.Size(20, 24);
            this.cbLogDeleteGroup.TabIndex = 15;
            this.cbLogDeleteGroup.CheckedChanged += new System.EventHandler(this.cbLogDeleteGroup_CheckedChanged);
            // 
            // cbLogDeleteAll
            // 
            this.cbLogDeleteAll.Location = new System.Drawing.Point(80, 96);
            this.cbLogDeleteAll.Name = "cbLogDeleteAll";
            this.cbLogDeleteAll.Size = new System.Drawing.Size(16, 24);
            this.cbLogDeleteAll.TabIndex = 14;
            this.cbLogDeleteAll.CheckedChanged += new System.EventHandler(this.cbLogDeleteAll_CheckedChanged);
            // 
            // cbLogModifyUser
            // 
            this.cbLogModifyUser.Location = new System.Drawing.Point(220, 72);
            this.cbLogModifyUser.Name = "cbLogModifyUser";
            this.cbLogModifyUser.Size = new System.Drawing.Size(16, 24);
            this.cbLogModifyUser.TabIndex = 13;
            this.cbLogModifyUser.CheckedChanged += new System.EventHandler(this.cbLogModifyUser_CheckedChanged);
        }
        #endregion
    }
}
