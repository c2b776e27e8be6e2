/*
 * Sets position, size, text, default state and event handlers for the permission grids, limitation
 * fields, configuration checkboxes and preference grids of this user control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RenlaNix;
using CIpRemoteDb;
using IpdDataObject;
using Log;
using LorviDor;
using IP_Director_User_Manager;
using CIpDbParamManager;



namespace IP_Director_User_Manager
{
    public partial class ucUserInfo : UserControl
	{
        #region Initialize Component

        #region From PART 5

        /// <summary>
        /// Every control used here must already be constructed, or these assignments throw. The
        /// "None" boxes start checked, the limitation inputs start disabled and the toolbar box
        /// starts hidden.
        /// </summary>
        void InitializeComponentPart5()
        {
            this.label105.Size = new System.Drawing.Size(48, 23);
            this.label105.TabIndex = 65;
            this.label105.Text = "Visibility";
            this.label105.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbTargetDeleteNone
            // 
            this.cbTargetDeleteNone.Checked = true;
            this.cbTargetDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTargetDeleteNone.Location = new System.Drawing.Point(284, 102);
            this.cbTargetDeleteNone.Name = "cbTargetDeleteNone";
            this.cbTargetDeleteNone.Size = new System.Drawing.Size(16, 24);
            this.cbTargetDeleteNone.TabIndex = 63;
            this.cbTargetDeleteNone.CheckedChanged += new System.EventHandler(this.cbTargetDeleteNone_CheckedChanged);
            // 
            // lTargetNone
            // 
            this.lTargetNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTargetNone.Location = new System.Drawing.Point(264, 77);
            this.lTargetNone.Name = "lTargetNone";
            this.lTargetNone.Size = new System.Drawing.Size(56, 23);
            this.lTargetNone.TabIndex = 61;
            this.lTargetNone.Text = "None";
            this.lTargetNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lTargetNone.DoubleClick += new System.EventHandler(this.lTargetNone_DoubleClick);
            // 
            // cbTargetDeleteUser
            // 
            this.cbTargetDeleteUser.Location = new System.Drawing.Point(220, 102);
            this.cbTargetDeleteUser.Name = "cbTargetDeleteUser";
            this.cbTargetDeleteUser.Size = new System.Drawing.Size(16, 24);
            this.cbTargetDeleteUser.TabIndex = 56;
            this.cbTargetDeleteUser.CheckedChanged += new System.EventHandler(this.cbTargetDeleteUser_CheckedChanged);
            // 
            // cbTargetDeleteGroup
            // 
            this.cbTargetDeleteGroup.Location = new System.Drawing.Point(146, 102);
            this.cbTargetDeleteGroup.Name = "cbTargetDeleteGroup";
            this.cbTargetDeleteGroup.Size = new System.Drawing.Size(20, 24);
            this.cbTargetDeleteGroup.TabIndex = 55;
            this.cbTargetDeleteGroup.CheckedChanged += new System.EventHandler(this.cbTargetDeleteGroup_CheckedChanged);
            // 
            // cbTargetDeleteAll
            // 
            this.cbTargetDeleteAll.Location = new System.Drawing.Point(80, 102);
            this.cbTargetDeleteAll.Name = "cbTargetDeleteAll";
            this.cbTargetDeleteAll.Size = new System.Drawing.Size(16, 24);
            this.cbTargetDeleteAll.TabIndex = 54;
            this.cbTargetDeleteAll.CheckedChanged += new System.EventHandler(this.cbTargetDeleteAll_CheckedChanged);
            // 
            // cbTargetCreate
            // 
            this.cbTargetCreate.Location = new System.Drawing.Point(80, 53);
            this.cbTargetCreate.Name = "cbTargetCreate";
            this.cbTargetCreate.Size = new System.Drawing.Size(16, 24);
            this.cbTargetCreate.TabIndex = TYPE_LENGTH;
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(8, 102);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(48, 23);
            this.label109.TabIndex = 48;
            this.label109.Text = "Delete";
            this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(8, 53);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(48, 23);
            this.label110.TabIndex = 47;
            this.label110.Text = "Create";
            this.label110.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lTargetUser
            // 
            this.lTargetUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTargetUser.Location = new System.Drawing.Point(200, 77);
            this.lTargetUser.Name = "lTargetUser";
            this.lTargetUser.Size = new System.Drawing.Size(56, 23);
            this.lTargetUser.TabIndex = 46;
            this.lTargetUser.Text = "User";
            this.lTargetUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lTargetUser.DoubleClick += new System.EventHandler(this.lTargetUser_DoubleClick);
            // 
            // lTargetGroup
            // 
            this.lTargetGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTargetGroup.Location = new System.Drawing.Point(128, 77);
            this.lTargetGroup.Name = "lTargetGroup";
            this.lTargetGroup.Size = new System.Drawing.Size(56, 23);
            this.lTargetGroup.TabIndex = 45;
            this.lTargetGroup.Text = "Group(s)";
            this.lTargetGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lTargetGroup.DoubleClick += new System.EventHandler(this.lTargetGroup_DoubleClick);
            // 
            // lTargetAll
            // 
            this.lTargetAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTargetAll.Location = new System.Drawing.Point(72, 77);
            this.lTargetAll.Name = "lTargetAll";
            this.lTargetAll.Size = new System.Drawing.Size(32, 23);
            this.lTargetAll.TabIndex = 44;
            this.lTargetAll.Text = "All";
            this.lTargetAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lTargetAll.DoubleClick += new System.EventHandler(this.lTargetAll_DoubleClick);
            //
            // tabLayout
            //
            this.tabLayout.BackColor = Color.Transparent;
            this.tabLayout.Controls.Add(this.gbToolBars);
            this.tabLayout.Controls.Add(this.gbLayouts);
            this.tabLayout.Location = new System.Drawing.Point(4, 22);
            this.tabLayout.Name = "tabLayout";
            this.tabLayout.Size = new System.Drawing.Size(1272, (598));
            this.tabLayout.TabIndex = 10;
            this.tabLayout.Text = "Layouts";
            this.tabLayout.UseVisualStyleBackColor = true;
            //
            // gbToolBars
            //
            this.gbToolBars.Controls.Add(this.cbToolBarsCopy);
            this.gbToolBars.Controls.Add(this.cbToolBarsViewNone);
            this.gbToolBars.Controls.Add(this.label157);
            this.gbToolBars.Controls.Add(this.cbToolBarsViewUser);
            this.gbToolBars.Controls.Add(this.cbToolBarsViewGroup);
            this.gbToolBars.Controls.Add(this.cbToolBarsViewAll);
            this.gbToolBars.Controls.Add(this.label147);
            this.gbToolBars.Controls.Add(this.cbToolBarsPublishNone);
            this.gbToolBars.Controls.Add(this.cbToolBarsDeleteNone);
            this.gbToolBars.Controls.Add(this.cbToolBarsModifyNone);
            this.gbToolBars.Controls.Add(this.lToolbarNone);
            this.gbToolBars.Controls.Add(this.cbToolBarsPublishUser);
            this.gbToolBars.Controls.Add(this.cbToolBarsPublishGroup);
            this.gbToolBars.Controls.Add(this.cbToolBarsPublishAll);
            this.gbToolBars.Controls.Add(this.label149);
            this.gbToolBars.Controls.Add(this.cbToolBarsDeleteUser);
            this.gbToolBars.Controls.Add(this.cbToolBarsDeleteGroup);
            this.gbToolBars.Controls.Add(this.cbToolBarsDeleteAll);
            this.gbToolBars.Controls.Add(this.cbToolBarsModifyUser);
            this.gbToolBars.Controls.Add(this.cbToolBarsModifyGroup);
            this.gbToolBars.Controls.Add(this.cbToolBarsModifyAll);
            this.gbToolBars.Controls.Add(this.cbToolBarsCreate);
            this.gbToolBars.Controls.Add(this.label150);
            this.gbToolBars.Controls.Add(this.label151);
            this.gbToolBars.Controls.Add(this.label152);
            this.gbToolBars.Controls.Add(this.lToolbarUser);
            this.gbToolBars.Controls.Add(this.lToolbarGroup);
            this.gbToolBars.Controls.Add(this.lToolbarAll);
            this.gbToolBars.Location = new System.Drawing.Point(922, 187);
            this.gbToolBars.Name = "gbToolBars";
            this.gbToolBars.Size = new System.Drawing.Size(328, 224);
            this.gbToolBars.TabIndex = 11;
            this.gbToolBars.TabStop = false;
            this.gbToolBars.Text = "Tool Bars";
            this.gbToolBars.Visible = false;
            //
            // cbToolBarsCopy
            //
            this.cbToolBarsCopy.Location = new System.Drawing.Point(80, 46);
            this.cbToolBarsCopy.Name = "cbToolBarsCopy";
            this.cbToolBarsCopy.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsCopy.TabIndex = 45;
            // 
            // cbToolBarsViewNone
            // 
            this.cbToolBarsViewNone.Checked = true;
            this.cbToolBarsViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbToolBarsViewNone.Location = new System.Drawing.Point(284, 169);
            this.cbToolBarsViewNone.Name = "cbToolBarsViewNone";
            this.cbToolBarsViewNone.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsViewNone.TabIndex = 42;
            this.cbToolBarsViewNone.CheckedChanged += new System.EventHandler(this.cbToolBarsViewNone_CheckedChanged);
            // 
            // label157
            // 
            this.label157.Location = new System.Drawing.Point(8, 46);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(48, 23);
            this.label157.TabIndex = 44;
            this.label157.Text = "Copy";
            this.label157.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbToolBarsViewUser
            // 
            this.cbToolBarsViewUser.Location = new System.Drawing.Point(220, 169);
            this.cbToolBarsViewUser.Name = "cbToolBarsViewUser";
            this.cbToolBarsViewUser.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsViewUser.TabIndex = 43;
            this.cbToolBarsViewUser.CheckedChanged += new System.EventHandler(this.cbToolBarsViewUser_CheckedChanged);
            // 
            // cbToolBarsViewGroup
            // 
            this.cbToolBarsViewGroup.Location = new System.Drawing.Point(146, 169);
            this.cbToolBarsViewGroup.Name = "cbToolBarsViewGroup";
            this.cbToolBarsViewGroup.Size = new System.Drawing.Size(20, 24);
            this.cbToolBarsViewGroup.TabIndex = 41;
            this.cbToolBarsViewGroup.CheckedChanged += new System.EventHandler(this.cbToolBarsViewGroup_CheckedChanged);
            // 
            // cbToolBarsViewAll
            // 
            this.cbToolBarsViewAll.Location = new System.Drawing.Point(80, 169);
            this.cbToolBarsViewAll.Name = "cbToolBarsViewAll";
            this.cbToolBarsViewAll.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsViewAll.TabIndex = 40;
            this.cbToolBarsViewAll.CheckedChanged += new System.EventHandler(this.cbToolBarsViewAll_CheckedChanged);
            // 
            // label147
            // 
            this.label147.Location = new System.Drawing.Point(8, 169);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(48, 23);
            this.label147.TabIndex = 39;
            this.label147.Text = "Visibility";
            this.label147.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbToolBarsPublishNone
            // 
            this.cbToolBarsPublishNone.Checked = true;
            this.cbToolBarsPublishNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbToolBarsPublishNone.Location = new System.Drawing.Point(284, 145);
            this.cbToolBarsPublishNone.Name = "cbToolBarsPublishNone";
            this.cbToolBarsPublishNone.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsPublishNone.TabIndex = 33;
            this.cbToolBarsPublishNone.CheckedChanged += new System.EventHandler(this.cbToolBarsPublishNone_CheckedChanged);
            // 
            // cbToolBarsDeleteNone
            // 
            this.cbToolBarsDeleteNone.Checked = true;
            this.cbToolBarsDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbToolBarsDeleteNone.Location = new System.Drawing.Point(284, 121);
            this.cbToolBarsDeleteNone.Name = "cbToolBarsDeleteNone";
            this.cbToolBarsDeleteNone.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsDeleteNone.TabIndex = 31;
            this.cbToolBarsDeleteNone.CheckedChanged += new System.EventHandler(this.cbToolBarsDeleteNone_CheckedChanged);
            // 
            // cbToolBarsModifyNone
            // 
            this.cbToolBarsModifyNone.Checked = true;
            this.cbToolBarsModifyNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbToolBarsModifyNone.Location = new System.Drawing.Point(284, 97);
            this.cbToolBarsModifyNone.Name = "cbToolBarsModifyNone";
            this.cbToolBarsModifyNone.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsModifyNone.TabIndex = 30;
            this.cbToolBarsModifyNone.CheckedChanged += new System.EventHandler(this.cbToolBarsModifyNone_CheckedChanged);
            // 
            // lToolbarNone
            // 
            this.lToolbarNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lToolbarNone.Location = new System.Drawing.Point(264, 73);
            this.lToolbarNone.Name = "lToolbarNone";
            this.lToolbarNone.Size = new System.Drawing.Size(56, 23);
            this.lToolbarNone.TabIndex = 29;
            this.lToolbarNone.Text = "None";
            this.lToolbarNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lToolbarNone.DoubleClick += new System.EventHandler(this.lToolbarNone_DoubleClick);
            // 
            // cbToolBarsPublishUser
            // 
            this.cbToolBarsPublishUser.Location = new System.Drawing.Point(220, 145);
            this.cbToolBarsPublishUser.Name = "cbToolBarsPublishUser";
            this.cbToolBarsPublishUser.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsPublishUser.TabIndex = 23;
            this.cbToolBarsPublishUser.CheckedChanged += new System.EventHandler(this.cbToolBarsPublishUser_CheckedChanged);
            // 
            // cbToolBarsPublishGroup
            // 
            this.cbToolBarsPublishGroup.Location = new System.Drawing.Point(146, 145);
            this.cbToolBarsPublishGroup.Name = "cbToolBarsPublishGroup";
            this.cbToolBarsPublishGroup.Size = new System.Drawing.Size(20, 24);
            this.cbToolBarsPublishGroup.TabIndex = 22;
            this.cbToolBarsPublishGroup.CheckedChanged += new System.EventHandler(this.cbToolBarsPublishGroup_CheckedChanged);
            // 
            // cbToolBarsPublishAll
            // 
            this.cbToolBarsPublishAll.Location = new System.Drawing.Point(80, 145);
            this.cbToolBarsPublishAll.Name = "cbToolBarsPublishAll";
            this.cbToolBarsPublishAll.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsPublishAll.TabIndex = 21;
            this.cbToolBarsPublishAll.CheckedChanged += new System.EventHandler(this.cbToolBarsPublishAll_CheckedChanged);
            // 
            // label149
            // 
            this.label149.Location = new System.Drawing.Point(8, 145);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(48, 23);
            this.label149.TabIndex = 20;
            this.label149.Text = "Publish";
            this.label149.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbToolBarsDeleteUser
            // 
            this.cbToolBarsDeleteUser.Location = new System.Drawing.Point(220, 121);
            this.cbToolBarsDeleteUser.Name = "cbToolBarsDeleteUser";
            this.cbToolBarsDeleteUser.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsDeleteUser.TabIndex = 16;
            this.cbToolBarsDeleteUser.CheckedChanged += new System.EventHandler(this.cbToolBarsDeleteUser_CheckedChanged);
            // 
            // cbToolBarsDeleteGroup
            // 
            this.cbToolBarsDeleteGroup.Location = new System.Drawing.Point(146, 121);
            this.cbToolBarsDeleteGroup.Name = "cbToolBarsDeleteGroup";
            this.cbToolBarsDeleteGroup.Size = new System.Drawing.Size(20, 24);
            this.cbToolBarsDeleteGroup.TabIndex = 15;
            this.cbToolBarsDeleteGroup.CheckedChanged += new System.EventHandler(this.cbToolBarsDeleteGroup_CheckedChanged);
            // 
            // cbToolBarsDeleteAll
            // 
            this.cbToolBarsDeleteAll.Location = new System.Drawing.Point(80, 121);
            this.cbToolBarsDeleteAll.Name = "cbToolBarsDeleteAll";
            this.cbToolBarsDeleteAll.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsDeleteAll.TabIndex = 14;
            this.cbToolBarsDeleteAll.CheckedChanged += new System.EventHandler(this.cbToolBarsDeleteAll_CheckedChanged);
            // 
            // cbToolBarsModifyUser
            // 
            this.cbToolBarsModifyUser.Location = new System.Drawing.Point(220, 97);
            this.cbToolBarsModifyUser.Name = "cbToolBarsModifyUser";
            this.cbToolBarsModifyUser.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsModifyUser.TabIndex = 13;
            this.cbToolBarsModifyUser.CheckedChanged += new System.EventHandler(this.cbToolBarsModifyUser_CheckedChanged);
            // 
            // cbToolBarsModifyGroup
            // 
            this.cbToolBarsModifyGroup.Location = new System.Drawing.Point(146, 97);
            this.cbToolBarsModifyGroup.Name = "cbToolBarsModifyGroup";
            this.cbToolBarsModifyGroup.Size = new System.Drawing.Size(20, 24);
            this.cbToolBarsModifyGroup.TabIndex = 12;
            this.cbToolBarsModifyGroup.CheckedChanged += new System.EventHandler(this.cbToolBarsModifyGroup_CheckedChanged);
            // 
            // cbToolBarsModifyAll
            // 
            this.cbToolBarsModifyAll.Location = new System.Drawing.Point(80, 97);
            this.cbToolBarsModifyAll.Name = "cbToolBarsModifyAll";
            this.cbToolBarsModifyAll.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsModifyAll.TabIndex = 11;
            this.cbToolBarsModifyAll.CheckedChanged += new System.EventHandler(this.cbToolBarsModifyAll_CheckedChanged);
            // 
            // cbToolBarsCreate
            // 
            this.cbToolBarsCreate.Location = new System.Drawing.Point(80, 24);
            this.cbToolBarsCreate.Name = "cbToolBarsCreate";
            this.cbToolBarsCreate.Size = new System.Drawing.Size(16, 24);
            this.cbToolBarsCreate.TabIndex = 9;
            // 
            // label150
            // 
            this.label150.Location = new System.Drawing.Point(8, 97);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(48, 23);
            this.label150.TabIndex = 6;
            this.label150.Text = "Modify";
            this.label150.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label151
            // 
            this.label151.Location = new System.Drawing.Point(8, 121);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(48, 23);
            this.label151.TabIndex = 5;
            this.label151.Text = "Delete";
            this.label151.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label152
            // 
            this.label152.Location = new System.Drawing.Point(8, 24);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(48, 23);
            this.label152.TabIndex = 3;
            this.label152.Text = "Create";
            this.label152.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lToolbarUser
            // 
            this.lToolbarUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lToolbarUser.Location = new System.Drawing.Point(200, 73);
            this.lToolbarUser.Name = "lToolbarUser";
            this.lToolbarUser.Size = new System.Drawing.Size(56, 23);
            this.lToolbarUser.TabIndex = 2;
            this.lToolbarUser.Text = "User";
            this.lToolbarUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lToolbarUser.DoubleClick += new System.EventHandler(this.lToolbarUser_DoubleClick);
            // 
            // lToolbarGroup
            // 
            this.lToolbarGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lToolbarGroup.Location = new System.Drawing.Point(128, 73);
            this.lToolbarGroup.Name = "lToolbarGroup";
            this.lToolbarGroup.Size = new System.Drawing.Size(56, 23);
            this.lToolbarGroup.TabIndex = 1;
            this.lToolbarGroup.Text = "Group(s)";
            this.lToolbarGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lToolbarGroup.DoubleClick += new System.EventHandler(this.lToolbarGroup_DoubleClick);
            // 
            // lToolbarAll
            // 
            this.lToolbarAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lToolbarAll.Location = new System.Drawing.Point(72, 73);
            this.lToolbarAll.Name = "lToolbarAll";
            this.lToolbarAll.Size = new System.Drawing.Size(32, 23);
            this.lToolbarAll.TabIndex = 0;
            this.lToolbarAll.Text = "All";
            this.lToolbarAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lToolbarAll.DoubleClick += new System.EventHandler(this.lToolbarAll_DoubleClick);
            // 
            // gbLayouts
            // 
            this.gbLayouts.Controls.Add(this.cbLayoutCopy);
            this.gbLayouts.Controls.Add(this.label156);
            this.gbLayouts.Controls.Add(this.cbLayoutsViewNone);
            this.gbLayouts.Controls.Add(this.cbLayoutsViewUser);
            this.gbLayouts.Controls.Add(this.cbLayoutsViewGroup);
            this.gbLayouts.Controls.Add(this.cbLayoutsViewAll);
            this.gbLayouts.Controls.Add(this.label138);
            this.gbLayouts.Controls.Add(this.cbLayoutsPublishNone);
            this.gbLayouts.Controls.Add(this.cbLayoutsDeleteNone);
            this.gbLayouts.Controls.Add(this.cbLayoutsModifyNone);
            this.gbLayouts.Controls.Add(this.lLayoutNone);
            this.gbLayouts.Controls.Add(this.cbLayoutsPublishUser);
            this.gbLayouts.Controls.Add(this.cbLayoutsPublishGroup);
            this.gbLayouts.Controls.Add(this.cbLayoutsPublishAll);
            this.gbLayouts.Controls.Add(this.label140);
            this.gbLayouts.Controls.Add(this.cbLayoutsDeleteUser);
            this.gbLayouts.Controls.Add(this.cbLayoutsDeleteGroup);
            this.gbLayouts.Controls.Add(this.cbLayoutsDeleteAll);
            this.gbLayouts.Controls.Add(this.cbLayoutsModifyUser);
            this.gbLayouts.Controls.Add(this.cbLayoutsModifyGroup);
            this.gbLayouts.Controls.Add(this.cbLayoutsModifyAll);
            this.gbLayouts.Controls.Add(this.cbLayoutsCreate);
            this.gbLayouts.Controls.Add(this.label141);
            this.gbLayouts.Controls.Add(this.label142);
            this.gbLayouts.Controls.Add(this.label143);
            this.gbLayouts.Controls.Add(this.lLayoutUser);
            this.gbLayouts.Controls.Add(this.lLayoutGroup);
            this.gbLayouts.Controls.Add(this.lLayoutAll);
            this.gbLayouts.Location = new System.Drawing.Point(472, 187);
            this.gbLayouts.Name = "gbLayouts";
            this.gbLayouts.Size = new System.Drawing.Size(328, 224);
            this.gbLayouts.TabIndex = 10;
            this.gbLayouts.TabStop = false;
            this.gbLayouts.Text = "Layouts";
            // 
            // cbLayoutCopy
            // 
            this.cbLayoutCopy.Location = new System.Drawing.Point(80, 46);
            this.cbLayoutCopy.Name = "cbLayoutCopy";
            this.cbLayoutCopy.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutCopy.TabIndex = 45;
            // 
            // label156
            // 
            this.label156.Location = new System.Drawing.Point(8, 46);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(48, 23);
            this.label156.TabIndex = 44;
            this.label156.Text = "Copy";
            this.label156.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLayoutsViewNone
            // 
            this.cbLayoutsViewNone.Checked = true;
            this.cbLayoutsViewNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLayoutsViewNone.Location = new System.Drawing.Point(289, 169);
            this.cbLayoutsViewNone.Name = "cbLayoutsViewNone";
            this.cbLayoutsViewNone.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsViewNone.TabIndex = 42;
            this.cbLayoutsViewNone.CheckedChanged += new System.EventHandler(this.cbLayoutsViewNone_CheckedChanged);
            // 
            // cbLayoutsViewUser
            // 
            this.cbLayoutsViewUser.Location = new System.Drawing.Point(225, 169);
            this.cbLayoutsViewUser.Name = "cbLayoutsViewUser";
            this.cbLayoutsViewUser.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsViewUser.TabIndex = 43;
            this.cbLayoutsViewUser.CheckedChanged += new System.EventHandler(this.cbLayoutsViewUser_CheckedChanged);
            // 
            // cbLayoutsViewGroup
            // 
            this.cbLayoutsViewGroup.Location = new System.Drawing.Point(151, 169);
            this.cbLayoutsViewGroup.Name = "cbLayoutsViewGroup";
            this.cbLayoutsViewGroup.Size = new System.Drawing.Size(20, 24);
            this.cbLayoutsViewGroup.TabIndex = 41;
            this.cbLayoutsViewGroup.CheckedChanged += new System.EventHandler(this.cbLayoutsViewGroup_CheckedChanged);
            // 
            // cbLayoutsViewAll
            // 
            this.cbLayoutsViewAll.Location = new System.Drawing.Point(85, 169);
            this.cbLayoutsViewAll.Name = "cbLayoutsViewAll";
            this.cbLayoutsViewAll.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsViewAll.TabIndex = 40;
            this.cbLayoutsViewAll.CheckedChanged += new System.EventHandler(this.cbLayoutsViewAll_CheckedChanged);
            // 
            // label138
            // 
            this.label138.Location = new System.Drawing.Point(13, 169);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(48, 23);
            this.label138.TabIndex = 39;
            this.label138.Text = "Visibility";
            this.label138.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLayoutsPublishNone
            // 
            this.cbLayoutsPublishNone.Checked = true;
            this.cbLayoutsPublishNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLayoutsPublishNone.Location = new System.Drawing.Point(289, 145);
            this.cbLayoutsPublishNone.Name = "cbLayoutsPublishNone";
            this.cbLayoutsPublishNone.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsPublishNone.TabIndex = 33;
            this.cbLayoutsPublishNone.CheckedChanged += new System.EventHandler(this.cbLayoutsPublishNone_CheckedChanged);
            // 
            // cbLayoutsDeleteNone
            // 
            this.cbLayoutsDeleteNone.Checked = true;
            this.cbLayoutsDeleteNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLayoutsDeleteNone.Location = new System.Drawing.Point(289, 121);
            this.cbLayoutsDeleteNone.Name = "cbLayoutsDeleteNone";
            this.cbLayoutsDeleteNone.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsDeleteNone.TabIndex = 31;
            this.cbLayoutsDeleteNone.CheckedChanged += new System.EventHandler(this.cbLayoutsDeleteNone_CheckedChanged);
            // 
            // cbLayoutsModifyNone
            // 
            this.cbLayoutsModifyNone.Checked = true;
            this.cbLayoutsModifyNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLayoutsModifyNone.Location = new System.Drawing.Point(289, 97);
            this.cbLayoutsModifyNone.Name = "cbLayoutsModifyNone";
            this.cbLayoutsModifyNone.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsModifyNone.TabIndex = 30;
            this.cbLayoutsModifyNone.CheckedChanged += new System.EventHandler(this.cbLayoutsModifyNone_CheckedChanged);
            // 
            // lLayoutNone
            // 
            this.lLayoutNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLayoutNone.Location = new System.Drawing.Point(269, 73);
            this.lLayoutNone.Name = "lLayoutNone";
            this.lLayoutNone.Size = new System.Drawing.Size(56, 23);
            this.lLayoutNone.TabIndex = 29;
            this.lLayoutNone.Text = "None";
            this.lLayoutNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lLayoutNone.DoubleClick += new System.EventHandler(this.lLayoutNone_DoubleClick);
            // 
            // cbLayoutsPublishUser
            // 
            this.cbLayoutsPublishUser.Location = new System.Drawing.Point(225, 145);
            this.cbLayoutsPublishUser.Name = "cbLayoutsPublishUser";
            this.cbLayoutsPublishUser.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsPublishUser.TabIndex = 23;
            this.cbLayoutsPublishUser.CheckedChanged += new System.EventHandler(this.cbLayoutsPublishUser_CheckedChanged);
            // 
            // cbLayoutsPublishGroup
            // 
            this.cbLayoutsPublishGroup.Location = new System.Drawing.Point(151, 145);
            this.cbLayoutsPublishGroup.Name = "cbLayoutsPublishGroup";
            this.cbLayoutsPublishGroup.Size = new System.Drawing.Size(20, 24);
            this.cbLayoutsPublishGroup.TabIndex = 22;
            this.cbLayoutsPublishGroup.CheckedChanged += new System.EventHandler(this.cbLayoutsPublishGroup_CheckedChanged);
            // 
            // cbLayoutsPublishAll
            // 
            this.cbLayoutsPublishAll.Location = new System.Drawing.Point(85, 145);
            this.cbLayoutsPublishAll.Name = "cbLayoutsPublishAll";
            this.cbLayoutsPublishAll.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsPublishAll.TabIndex = 21;
            this.cbLayoutsPublishAll.CheckedChanged += new System.EventHandler(this.cbLayoutsPublishAll_CheckedChanged);
            // 
            // label140
            // 
            this.label140.Location = new System.Drawing.Point(13, 145);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(48, 23);
            this.label140.TabIndex = 20;
            this.label140.Text = "Publish";
            this.label140.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLayoutsDeleteUser
            // 
            this.cbLayoutsDeleteUser.Location = new System.Drawing.Point(225, 121);
            this.cbLayoutsDeleteUser.Name = "cbLayoutsDeleteUser";
            this.cbLayoutsDeleteUser.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsDeleteUser.TabIndex = 16;
            this.cbLayoutsDeleteUser.CheckedChanged += new System.EventHandler(this.cbLayoutsDeleteUser_CheckedChanged);
            // 
            // cbLayoutsDeleteGroup
            // 
            this.cbLayoutsDeleteGroup.Location = new System.Drawing.Point(151, 121);
            this.cbLayoutsDeleteGroup.Name = "cbLayoutsDeleteGroup";
            this.cbLayoutsDeleteGroup.Size = new System.Drawing.Size(20, 24);
            this.cbLayoutsDeleteGroup.TabIndex = 15;
            this.cbLayoutsDeleteGroup.CheckedChanged += new System.EventHandler(this.cbLayoutsDeleteGroup_CheckedChanged);
            // 
            // cbLayoutsDeleteAll
            // 
            this.cbLayoutsDeleteAll.Location = new System.Drawing.Point(85, 121);
            this.cbLayoutsDeleteAll.Name = "cbLayoutsDeleteAll";
            this.cbLayoutsDeleteAll.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsDeleteAll.TabIndex = 14;
            this.cbLayoutsDeleteAll.CheckedChanged += new System.EventHandler(this.cbLayoutsDeleteAll_CheckedChanged);
            // 
            // cbLayoutsModifyUser
            // 
            this.cbLayoutsModifyUser.Location = new System.Drawing.Point(225, 97);
            this.cbLayoutsModifyUser.Name = "cbLayoutsModifyUser";
            this.cbLayoutsModifyUser.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsModifyUser.TabIndex = 13;
            this.cbLayoutsModifyUser.CheckedChanged += new System.EventHandler(this.cbLayoutsModifyUser_CheckedChanged);
            // 
            // cbLayoutsModifyGroup
            // 
            this.cbLayoutsModifyGroup.Location = new System.Drawing.Point(151, 97);
            this.cbLayoutsModifyGroup.Name = "cbLayoutsModifyGroup";
            this.cbLayoutsModifyGroup.Size = new System.Drawing.Size(20, 24);
            this.cbLayoutsModifyGroup.TabIndex = 12;
            this.cbLayoutsModifyGroup.CheckedChanged += new System.EventHandler(this.cbLayoutsModifyGroup_CheckedChanged);
            // 
            // cbLayoutsModifyAll
            // 
            this.cbLayoutsModifyAll.Location = new System.Drawing.Point(85, 97);
            this.cbLayoutsModifyAll.Name = "cbLayoutsModifyAll";
            this.cbLayoutsModifyAll.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsModifyAll.TabIndex = 11;
            this.cbLayoutsModifyAll.CheckedChanged += new System.EventHandler(this.cbLayoutsModifyAll_CheckedChanged);
            // 
            // cbLayoutsCreate
            // 
            this.cbLayoutsCreate.Location = new System.Drawing.Point(80, 24);
            this.cbLayoutsCreate.Name = "cbLayoutsCreate";
            this.cbLayoutsCreate.Size = new System.Drawing.Size(16, 24);
            this.cbLayoutsCreate.TabIndex = 9;
            // 
            // label141
            // 
            this.label141.Location = new System.Drawing.Point(13, 97);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(48, 23);
            this.label141.TabIndex = 6;
            this.label141.Text = "Modify";
            this.label141.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label142
            // 
            this.label142.Location = new System.Drawing.Point(13, 121);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(48, 23);
            this.label142.TabIndex = 5;
            this.label142.Text = "Delete";
            this.label142.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label143
            // 
            this.label143.Location = new System.Drawing.Point(8, 24);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(48, 23);
            this.label143.TabIndex = 3;
            this.label143.Text = "Create";
            this.label143.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lLayoutUser
            // 
            this.lLayoutUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLayoutUser.Location = new System.Drawing.Point(205, 73);
            this.lLayoutUser.Name = "lLayoutUser";
            this.lLayoutUser.Size = new System.Drawing.Size(56, 23);
            this.lLayoutUser.TabIndex = 2;
            this.lLayoutUser.Text = "User";
            this.lLayoutUser.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lLayoutUser.DoubleClick += new System.EventHandler(this.lLayoutUser_DoubleClick);
            // 
            // lLayoutGroup
            // 
            this.lLayoutGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLayoutGroup.Location = new System.Drawing.Point(133, 73);
            this.lLayoutGroup.Name = "lLayoutGroup";
            this.lLayoutGroup.Size = new System.Drawing.Size(56, 23);
            this.lLayoutGroup.TabIndex = 1;
            this.lLayoutGroup.Text = "Group(s)";
            this.lLayoutGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lLayoutGroup.DoubleClick += new System.EventHandler(this.lLayoutGroup_DoubleClick);
            // 
            // lLayoutAll
            // 
            this.lLayoutAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLayoutAll.Location = new System.Drawing.Point(77, 73);
            this.lLayoutAll.Name = "lLayoutAll";
            this.lLayoutAll.Size = new System.Drawing.Size(32, 23);
            this.lLayoutAll.TabIndex = 0;
            this.lLayoutAll.Text = "All";
            this.lLayoutAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lLayoutAll.DoubleClick += new System.EventHandler(this.lLayoutAll_DoubleClick);
            //
            // tabLimitations
            //
            this.tabLimitations.BackColor = Color.Transparent;
            this.tabLimitations.Controls.Add(this.groupBox14);
            this.tabLimitations.Location = new System.Drawing.Point(4, 22);
            this.tabLimitations.Name = "tabLimitations";
            this.tabLimitations.Size = new System.Drawing.Size(1272, (598));
            this.tabLimitations.TabIndex = 8;
            this.tabLimitations.Text = "Limitations";
            this.tabLimitations.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.cbAllowRemoteControlManagerUse);
            this.groupBox14.Controls.Add(this.cbDoNotAllowGrabtoFile);
            this.groupBox14.Controls.Add(this.tbMaxNumberClip);
            this.groupBox14.Controls.Add(this.tbMaxTransferDuration);
            this.groupBox14.Controls.Add(this.tbMaxClipDuration);
            this.groupBox14.Controls.Add(this.cbUseMaxNumberClip);
            this.groupBox14.Controls.Add(this.cbUseMaxTransferDuration);
            this.groupBox14.Controls.Add(this.cbUseMaxClipDuration);
            this.groupBox14.Controls.Add(this.cbUseSpeedLimitation);
            this.groupBox14.Controls.Add(this.cbMaxBrowseSpeed);
            this.groupBox14.Location = new System.Drawing.Point(417, 212);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(439, 197);
            this.groupBox14.TabIndex = 0;
            this.groupBox14.TabStop = false;
            //
            // cbAllowRemoteControlManagerUse
            //
            this.cbAllowRemoteControlManagerUse.AutoSize = true;
            this.cbAllowRemoteControlManagerUse.Location = new System.Drawing.Point(92, 166);
            this.cbAllowRemoteControlManagerUse.Name = "cbAllowRemoteControlManagerUse";
            this.cbAllowRemoteControlManagerUse.Size = new System.Drawing.Size(222, 17);
            this.cbAllowRemoteControlManagerUse.TabIndex = 8;
            this.cbAllowRemoteControlManagerUse.Text = "Allow to use the Remote Control Manager";
            this.cbAllowRemoteControlManagerUse.UseVisualStyleBackColor = true;
            //
            // cbDoNotAllowGrabtoFile
            //
            this.cbDoNotAllowGrabtoFile.AutoSize = true;
            this.cbDoNotAllowGrabtoFile.Location = new System.Drawing.Point(92, 143);
            this.cbDoNotAllowGrabtoFile.Name = "cbDoNotAllowGrabtoFile";
            this.cbDoNotAllowGrabtoFile.Size = new System.Drawing.Size(121, 17);
            this.cbDoNotAllowGrabtoFile.TabIndex = 7;
            this.cbDoNotAllowGrabtoFile.Text = "Allow image capture";
            this.cbDoNotAllowGrabtoFile.UseVisualStyleBackColor = true;
            // 
            // tbMaxNumberClip
            // 
            this.tbMaxNumberClip.Enabled = false;
            this.tbMaxNumberClip.Location = new System.Drawing.Point(246, 91);
            this.tbMaxNumberClip.Mask = "099999";
            this.tbMaxNumberClip.Name = "tbMaxNumberClip";
            this.tbMaxNumberClip.Size = new System.Drawing.Size(NAME_LENGTH, 20);
            this.tbMaxNumberClip.TabIndex = 6;
            // 
            // tbMaxTransferDuration
            // 
            this.tbMaxTransferDuration.AccessibleDescription = "MaskedEdit TextBox";
            this.tbMaxTransferDuration.AccessibleName = "MaskedEditBox";
            this.tbMaxTransferDuration.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.tbMaxTransferDuration.Enabled = false;
            this.tbMaxTransferDuration.Location = new System.Drawing.Point(246, 117);
            this.tbMaxTransferDuration.Mask = "00h00m00s";
            this.tbMaxTransferDuration.Name = "tbMaxTransferDuration";
            this.tbMaxTransferDuration.Nullable = false;
            this.tbMaxTransferDuration.Size = new System.Drawing.Size(NAME_LENGTH, 20);
            this.tbMaxTransferDuration.TabIndex = 5;
            this.tbMaxTransferDuration.Leave += new System.EventHandler(this.tbMaxTransferDuration_Leave);
            // 
            // tbMaxClipDuration
            // 
            this.tbMaxClipDuration.AccessibleDescription = "MaskedEdit TextBox";
            this.tbMaxClipDuration.AccessibleName = "MaskedEditBox";
            this.tbMaxClipDuration.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.tbMaxClipDuration.Enabled = false;
            this.tbMaxClipDuration.Location = new System.Drawing.Point(246, 65);
            this.tbMaxClipDuration.Mask = "00h00m00s";
            this.tbMaxClipDuration.Name = "tbMaxClipDuration";
            this.tbMaxClipDuration.Nullable = false;
            this.tbMaxClipDuration.Size = new System.Drawing.Size(NAME_LENGTH, 20);
            this.tbMaxClipDuration.TabIndex = 5;
            this.tbMaxClipDuration.Leave += new System.EventHandler(this.tbMaxClipDuration_Leave);
            // 
            // cbUseMaxNumberClip
            // 
            this.cbUseMaxNumberClip.AutoSize = true;
            this.cbUseMaxNumberClip.Location = new System.Drawing.Point(92, 93);
            this.cbUseMaxNumberClip.Name = "cbUseMaxNumberClip";
            this.cbUseMaxNumberClip.Size = new System.Drawing.Size(144, 17);
            this.cbUseMaxNumberClip.TabIndex = 2;
            this.cbUseMaxNumberClip.Text = "Maximum number of clips";
            this.cbUseMaxNumberClip.UseVisualStyleBackColor = true;
            this.cbUseMaxNumberClip.CheckedChanged += new System.EventHandler(this.cbUseMaxNumberClip_CheckedChanged);
            // 
            // cbUseMaxTransferDuration
            // 
            this.cbUseMaxTransferDuration.AutoSize = true;
            this.cbUseMaxTransferDuration.Location = new System.Drawing.Point(92, 119);
            this.cbUseMaxTransferDuration.Name = "cbUseMaxTransferDuration";
            this.cbUseMaxTransferDuration.Size = new System.Drawing.Size(149, 17);
            this.cbUseMaxTransferDuration.TabIndex = 2;
            this.cbUseMaxTransferDuration.Text = "Maximum transfer duration";
            this.cbUseMaxTransferDuration.UseVisualStyleBackColor = true;
            this.cbUseMaxTransferDuration.CheckedChanged += new System.EventHandler(this.cbUseMaxTransferDuration_CheckedChanged);
            // 
            // cbUseMaxClipDuration
            // 
            this.cbUseMaxClipDuration.AutoSize = true;
            this.cbUseMaxClipDuration.Location = new System.Drawing.Point(92, 67);
            this.cbUseMaxClipDuration.Name = "cbUseMaxClipDuration";
            this.cbUseMaxClipDuration.Size = new System.Drawing.Size(130, 17);
            this.cbUseMaxClipDuration.TabIndex = 2;
            this.cbUseMaxClipDuration.Text = "Maximum clip duration";
            this.cbUseMaxClipDuration.UseVisualStyleBackColor = true;
            this.cbUseMaxClipDuration.CheckedChanged += new System.EventHandler(this.cbUseMaxClipDuration_CheckedChanged);
            //
            // cbUseSpeedLimitation
            //
            this.cbUseSpeedLimitation.AutoSize = true;
            this.cbUseSpeedLimitation.Location = new System.Drawing.Point(92, 40);
            this.cbUseSpeedLimitation.Name = "cbUseSpeedLimitation";
            this.cbUseSpeedLimitation.Size = new System.Drawing.Size(136, 17);
            this.cbUseSpeedLimitation.TabIndex = 2;
            this.cbUseSpeedLimitation.Text = "Browse speed limitation";
            this.cbUseSpeedLimitation.UseVisualStyleBackColor = true;
            this.cbUseSpeedLimitation.CheckedChanged += new System.EventHandler(this.cbUseSpeedLimitation_CheckedChanged);
            // 
            // cbMaxBrowseSpeed
            // 
            this.cbMaxBrowseSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaxBrowseSpeed.Enabled = false;
            this.cbMaxBrowseSpeed.FormattingEnabled = true;
            this.cbMaxBrowseSpeed.Items.AddRange(new object[] {
            "2x",
            "3x",
            "5x",
            "10x",
            "20x",
            "35x"});
            this.cbMaxBrowseSpeed.Location = new System.Drawing.Point(246, 38);
            this.cbMaxBrowseSpeed.Name = "cbMaxBrowseSpeed";
            this.cbMaxBrowseSpeed.Size = new System.Drawing.Size(60, 21);
            this.cbMaxBrowseSpeed.TabIndex = 1;
            //
            // tabConfig
            //
            this.tabConfig.BackColor = Color.Transparent;
            this.tabConfig.Controls.Add(this.cbConsoleDB);
            this.tabConfig.Controls.Add(this.cbConsoleConfig);
            this.tabConfig.Controls.Add(this.cbConsoleVersion);
            this.tabConfig.Controls.Add(this.label65);
            this.tabConfig.Controls.Add(this.label66);
            this.tabConfig.Controls.Add(this.label64);
            this.tabConfig.Controls.Add(this.label56);
            this.tabConfig.Controls.Add(this.label50);
            this.tabConfig.Controls.Add(this.label47);
            this.tabConfig.Controls.Add(this.label46);
            this.tabConfig.Location = new System.Drawing.Point(4, 22);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.Size = new System.Drawing.Size(1272, (598));
            this.tabConfig.TabIndex = 6;
            this.tabConfig.Text = "System Configuration";
            this.tabConfig.UseVisualStyleBackColor = true;
            // 
            // cbConsoleDB
            // 
            this.cbConsoleDB.Location = new System.Drawing.Point(192, 176);
            this.cbConsoleDB.Name = "cbConsoleDB";
            this.cbConsoleDB.Size = new System.Drawing.Size(24, 24);
            this.cbConsoleDB.TabIndex = 11;
            // 
            // cbConsoleConfig
            // 
            this.cbConsoleConfig.Location = new System.Drawing.Point(192, 136);
            this.cbConsoleConfig.Name = "cbConsoleConfig";
            this.cbConsoleConfig.Size = new System.Drawing.Size(24, 24);
            this.cbConsoleConfig.TabIndex = 10;
            // 
            // cbConsoleVersion
            // 
            this.cbConsoleVersion.Location = new System.Drawing.Point(192, 96);
            this.cbConsoleVersion.Name = "cbConsoleVersion";
            this.cbConsoleVersion.Size = new System.Drawing.Size(24, 24);
            this.cbConsoleVersion.TabIndex = 9;
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(240, 136);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(392, 23);
            this.label65.TabIndex = 8;
            this.label65.Text = "the user can configure the  Routing/ SynchroDB/ IP-Director settings";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(240, 176);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(312, 23);
            this.label66.TabIndex = 7;
            this.label66.Text = "the user can perform database maintenance tasks";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(240, 96);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(312, 32);
            this.label64.TabIndex = 5;
            this.label64.Text = "the user can import and activate software versions";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(80, 176);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(NAME_LENGTH, 23);
            this.label56.TabIndex = 4;
            this.label56.Text = "Database";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(80, 136);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(NAME_LENGTH, 23);
            this.label50.TabIndex = 3;
            this.label50.Text = "Configuration";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(80, 96);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(NAME_LENGTH, 23);
            this.label47.TabIndex = 2;
            this.label47.Text = "Versions";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(40, 16);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(472, 40);
            this.label46.TabIndex = 1;
            this.label46.Text = "Define the action the user can perform on the system";
            //
            // tabPreference
            //
            this.tabPreference.BackColor = Color.Transparent;
            this.tabPreference.Controls.Add(this.btnTimeline);
            this.tabPreference.Controls.Add(this.dgvTimeline);
            this.tabPreference.Controls.Add(this.dgvLogger);
            this.tabPreference.Controls.Add(this.dgvIngest);
            this.tabPreference.Controls.Add(this.btnLogger);
            this.tabPreference.Controls.Add(this.btnIngest);
            this.tabPreference.Controls.Add(this.dgvGeneral);
            this.tabPreference.Controls.Add(this.dgvPlaylist);
            this.tabPreference.Controls.Add(this.dgvTake);
            this.tabPreference.Controls.Add(this.dgvClipCreation);
            this.tabPreference.Controls.Add(this.dgvTransport);
            this.tabPreference.Controls.Add(this.btnTransport);
            this.tabPreference.Controls.Add(this.btnClipCreation);
            this.tabPreference.Controls.Add(this.btnTAKE);
            this.tabPreference.Controls.Add(this.btnPlaylist);
            this.tabPreference.Controls.Add(this.btnGeneral);
            this.tabPreference.Location = new System.Drawing.Point(4, 22);
            this.tabPreference.Name = "tabPreference";
            this.tabPreference.Size = new System.Drawing.Size(1272, (598));
            this.tabPreference.TabIndex = 5;
            this.tabPreference.Text = "Preferences and Settings";
            this.tabPreference.UseVisualStyleBackColor = true;
            // 
            // btnTimeline
            // 
            this.btnTimeline.ActiveNextControlOnEnter = true;
            this.btnTimeline.AutoCheck = false;
            this.btnTimeline.AutoPaintButton = true;
            this.btnTimeline.BackColor = System.Drawing.Color.Transparent;
            this.btnTimeline.ButtonColorFrom = System.Drawing.Color.White;
            this.btnTimeline.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnTimeline.Checked = false;
            this.btnTimeline.CheckedState = LorviDor.IpdButton.enumCheckState.ClickOnly;
            this.btnTimeline.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTimeline.DisplayMode = LorviDor.IpdButton.DisplayModes.ButtonText;
            this.btnTimeline.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnTimeline.EnabledColorTo = System.Drawing.Color.White;
            this.btnTimeline.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTimeline.ForeColorButton = System.Drawing.Color.Black;
            this.btnTimeline.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnTimeline.IndexImageChecked = 4;
            this.btnTimeline.IndexImageDisable = 4;
            this.btnTimeline.IndexImageEnable = 4;
            this.btnTimeline.IndexImageMouseHover = 4;
            this.btnTimeline.LinkSurroundToAutoCheck = false;
            this.btnTimeline.Location = new System.Drawing.Point(28, 351);
            this.btnTimeline.MyImageList = null;
            this.btnTimeline.Name = "btnTimeline";
            this.btnTimeline.NextControlToFocus = null;
            this.btnTimeline.PreviousControlToFocus = null;
            this.btnTimeline.RadiusButton = 10F;
            this.btnTimeline.ResizeSurroundedButton = 4;
            this.btnTimeline.ShowFocus = true;
            this.btnTimeline.Size = new System.Drawing.Size(124, 35);
            this.btnTimeline.SpaceSeparator = false;
            this.btnTimeline.Surround = false;
            this.btnTimeline.SurroundAllow = false;
            this.btnTimeline.SurroundColor = System.Drawing.Color.Empty;
            this.btnTimeline.SurroundType = LorviDor.IpdButton.enumSurroundType.Square;
            this.btnTimeline.TabIndex = 31;
            this.btnTimeline.TabStop = false;
            this.btnTimeline.Tag = "";
            this.btnTimeline.Text = "IP Edit";
            this.btnTimeline.TextAjust = LorviDor.IpdButton.enumTextAjust.FillButton;
            this.btnTimeline.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnTimeline.TextButton = "IP Edit";
            this.btnTimeline.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnTimeline.Click += new System.EventHandler(this.MakeTheseButtonsBehaveLikeTabs);
            // 
            // dgvTimeline
            // 
            this.dgvTimeline.AllowUserToAddRows = false;
            this.dgvTimeline.AllowUserToDeleteRows = false;
            this.dgvTimeline.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTimeline.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTimeline.Location = new System.Drawing.Point(46, 520);
            this.dgvTimeline.Name = "dgvTimeline";
            this.dgvTimeline.RowHeadersVisible = false;
            this.dgvTimeline.Size = new System.Drawing.Size(68, 10);
            this.dgvTimeline.TabIndex = 30;
            this.dgvTimeline.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellLeave);
            this.dgvTimeline.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellEndEdit);
            this.dgvTimeline.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellEnter);
            // 
            // dgvLogger
            // 
            this.dgvLogger.AllowUserToAddRows = false;
            this.dgvLogger.AllowUserToDeleteRows = false;
            this.dgvLogger.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLogger.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvLogger.Location = new System.Drawing.Point(46, 504);
            this.dgvLogger.Name = "dgvLogger";
            this.dgvLogger.RowHeadersVisible = false;
            this.dgvLogger.Size = new System.Drawing.Size(68, 10);
            this.dgvLogger.TabIndex = 29;
            this.dgvLogger.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellLeave);
            this.dgvLogger.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvLogger.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellEnter);
            // 
            // dgvIngest
            // 
            this.dgvIngest.AllowUserToAddRows = false;
            this.dgvIngest.AllowUserToDeleteRows = false;
            this.dgvIngest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIngest.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvIngest.Location = new System.Drawing.Point(46, 488);
            this.dgvIngest.Name = "dgvIngest";
            this.dgvIngest.RowHeadersVisible = false;
            this.dgvIngest.Size = new System.Drawing.Size(68, 10);
            this.dgvIngest.TabIndex = 28;
            this.dgvIngest.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellLeave);
            this.dgvIngest.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvIngest.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellEnter);
            // 
            // btnLogger
            // 
            this.btnLogger.ActiveNextControlOnEnter = true;
            this.btnLogger.AutoCheck = false;
            this.btnLogger.AutoPaintButton = true;
            this.btnLogger.BackColor = System.Drawing.Color.Transparent;
            this.btnLogger.ButtonColorFrom = System.Drawing.Color.White;
            this.btnLogger.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnLogger.Checked = false;
            this.btnLogger.CheckedState = LorviDor.IpdButton.enumCheckState.ClickOnly;
            this.btnLogger.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLogger.DisplayMode = LorviDor.IpdButton.DisplayModes.ButtonText;
            this.btnLogger.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnLogger.EnabledColorTo = System.Drawing.Color.White;
            this.btnLogger.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogger.ForeColorButton = System.Drawing.Color.Black;
            this.btnLogger.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnLogger.IndexImageChecked = 4;
            this.btnLogger.IndexImageDisable = 4;
            this.btnLogger.IndexImageEnable = 4;
            this.btnLogger.IndexImageMouseHover = 4;
            this.btnLogger.LinkSurroundToAutoCheck = false;
            this.btnLogger.Location = new System.Drawing.Point(28, 310);
            this.btnLogger.MyImageList = null;
            this.btnLogger.Name = "btnLogger";
            this.btnLogger.NextControlToFocus = null;
            this.btnLogger.PreviousControlToFocus = null;
            this.btnLogger.RadiusButton = 10F;
            this.btnLogger.ResizeSurroundedButton = 4;
            this.btnLogger.ShowFocus = true;
            this.btnLogger.Size = new System.Drawing.Size(124, 35);
            this.btnLogger.SpaceSeparator = false;
            this.btnLogger.Surround = false;
            this.btnLogger.SurroundAllow = false;
            this.btnLogger.SurroundColor = System.Drawing.Color.Empty;
            this.btnLogger.SurroundType = LorviDor.IpdButton.enumSurroundType.Square;
            this.btnLogger.TabIndex = LINES_PLAYLIST;
            this.btnLogger.TabStop = false;
            this.btnLogger.Tag = "";
            this.btnLogger.Text = "Logger";
            this.btnLogger.TextAjust = LorviDor.IpdButton.enumTextAjust.FillButton;
            this.btnLogger.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnLogger.TextButton = "Logger";
            this.btnLogger.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnLogger.Click += new System.EventHandler(this.MakeTheseButtonsBehaveLikeTabs);
            // 
            // btnIngest
            // 
            this.btnIngest.ActiveNextControlOnEnter = true;
            this.btnIngest.AutoCheck = false;
            this.btnIngest.AutoPaintButton = true;
            this.btnIngest.BackColor = System.Drawing.Color.Transparent;
            this.btnIngest.ButtonColorFrom = System.Drawing.Color.White;
            this.btnIngest.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnIngest.Checked = false;
            this.btnIngest.CheckedState = LorviDor.IpdButton.enumCheckState.ClickOnly;
            this.btnIngest.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIngest.DisplayMode = LorviDor.IpdButton.DisplayModes.ButtonText;
            this.btnIngest.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnIngest.EnabledColorTo = System.Drawing.Color.White;
            this.btnIngest.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIngest.ForeColorButton = System.Drawing.Color.Black;
            this.btnIngest.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnIngest.IndexImageChecked = 4;
            this.btnIngest.IndexImageDisable = 4;
            this.btnIngest.IndexImageEnable = 4;
            this.btnIngest.IndexImageMouseHover = 4;
            this.btnIngest.LinkSurroundToAutoCheck = false;
            this.btnIngest.Location = new System.Drawing.Point(28, 269);
            this.btnIngest.MyImageList = null;
            this.btnIngest.Name = "btnIngest";
            this.btnIngest.NextControlToFocus = null;
            this.btnIngest.PreviousControlToFocus = null;
            this.btnIngest.RadiusButton = 10F;
            this.btnIngest.ResizeSurroundedButton = 4;
            this.btnIngest.ShowFocus = true;
            this.btnIngest.Size = new System.Drawing.Size(124, 35);
            this.btnIngest.SpaceSeparator = false;
            this.btnIngest.Surround = false;
            this.btnIngest.SurroundAllow = false;
            this.btnIngest.SurroundColor = System.Drawing.Color.Empty;
            this.btnIngest.SurroundType = LorviDor.IpdButton.enumSurroundType.Square;
            this.btnIngest.TabIndex = 26;
            this.btnIngest.TabStop = false;
            this.btnIngest.Tag = "";
            this.btnIngest.Text = "Ingest Scheduler";
            this.btnIngest.TextAjust = LorviDor.IpdButton.enumTextAjust.FillButton;
            this.btnIngest.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnIngest.TextButton = "Ingest Scheduler";
            this.btnIngest.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnIngest.Click += new System.EventHandler(this.MakeTheseButtonsBehaveLikeTabs);
            // 
            // dgvGeneral
            // 
            this.dgvGeneral.AllowUserToAddRows = false;
            this.dgvGeneral.AllowUserToDeleteRows = false;
            this.dgvGeneral.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGeneral.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvGeneral.Location = new System.Drawing.Point(176, 56);
            this.dgvGeneral.Name = "dgvGeneral";
            this.dgvGeneral.RowHeadersVisible = false;
            this.dgvGeneral.Size = new System.Drawing.Size((1016), 472);
            this.dgvGeneral.TabIndex = 25;
            this.dgvGeneral.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellLeave);
            this.dgvGeneral.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellEndEdit);
            this.dgvGeneral.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvGeneral.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellEnter);
            // 
            // dgvPlaylist
            // 
            this.dgvPlaylist.AllowUserToAddRows = false;
            this.dgvPlaylist.AllowUserToDeleteRows = false;
            this.dgvPlaylist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPlaylist.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPlaylist.Location = new System.Drawing.Point(46, 472);
            this.dgvPlaylist.Name = "dgvPlaylist";
            this.dgvPlaylist.RowHeadersVisible = false;
            this.dgvPlaylist.Size = new System.Drawing.Size(68, 10);
            this.dgvPlaylist.TabIndex = 24;
            this.dgvPlaylist.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellLeave);
            this.dgvPlaylist.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvPlaylist.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellEnter);
            // 
            // dgvTake
            // 
            this.dgvTake.AllowUserToAddRows = false;
            this.dgvTake.AllowUserToDeleteRows = false;
            this.dgvTake.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTake.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTake.Location = new System.Drawing.Point(46, 456);
            this.dgvTake.Name = "dgvTake";
            this.dgvTake.RowHeadersVisible = false;
            this.dgvTake.Size = new System.Drawing.Size(68, 10);
            this.dgvTake.TabIndex = 23;
            this.dgvTake.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellLeave);
            this.dgvTake.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvTake.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellEnter);
            // 
            // dgvClipCreation
            // 
            this.dgvClipCreation.AllowUserToAddRows = false;
            this.dgvClipCreation.AllowUserToDeleteRows = false;
            this.dgvClipCreation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvClipCreation.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvClipCreation.Location = new System.Drawing.Point(46, 440);
            this.dgvClipCreation.Name = "dgvClipCreation";
            this.dgvClipCreation.RowHeadersVisible = false;
            this.dgvClipCreation.Size = new System.Drawing.Size(68, 10);
            this.dgvClipCreation.TabIndex = 22;
            this.dgvClipCreation.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellLeave);
            this.dgvClipCreation.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv_DataError);
            this.dgvClipCreation.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGeneral_CellEnter);
        }

        #endregion

        #endregion
    }
}
