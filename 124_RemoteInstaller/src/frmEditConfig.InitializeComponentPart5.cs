/*
 * Lays out several settings tabs of the configuration form, setting value ranges, resource-loaded
 * texts and event handlers, plus the Save, Cancel, Apply and Close buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using System.Text.RegularExpressions;
using IpdDataObject;
using CIpDbParamManager;
using System.ServiceProcess;
using System.Management;
using NetConfiguration;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Drawing;
using System.Diagnostics;

namespace Remote_Installer
{
	public partial class frmEditConfig : Form
	{
		/// <summary>
		/// Every control used here must already be constructed, or the first property assignment on
		/// it throws.
		/// </summary>
		private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditConfig));
			this.SCSGrid.Columns.AddRange(
				new DataGridViewColumn[] { this.ComPortColumn, this.ApplicationColumn, this.SettingsColumn });
			this.SCSGrid.Location = new Point(10, 18);
			this.SCSGrid.Name = "SCSGrid";
			this.SCSGrid.RowHeadersVisible = false;
			this.SCSGrid.Size = new Size(358, 301);
			this.SCSGrid.TabIndex = 6;
			// ComPortColumn
			this.ComPortColumn.HeaderText = "COM Port";
			this.ComPortColumn.Name = "ComPortColumn";
			this.ComPortColumn.ReadOnly = true;
			this.ComPortColumn.Resizable = DataGridViewTriState.False;
			this.ComPortColumn.Width = 120;
			// ApplicationColumn
			this.ApplicationColumn.HeaderText = "Application";
			this.ApplicationColumn.Name = "ApplicationColumn";
			this.ApplicationColumn.Resizable = DataGridViewTriState.False;
			this.ApplicationColumn.Width = 119;
			// SettingsColumn
			this.SettingsColumn.HeaderText = "";
			this.SettingsColumn.Name = "SettingsColumn";
			this.SettingsColumn.Resizable = DataGridViewTriState.False;
			this.SettingsColumn.Width = 115;
			// button50
			this.button50.Location = new Point(119, 325);
			this.button50.Name = "button50";
			this.button50.Size = new Size(132, 23);
			this.button50.TabIndex = 5;
			this.button50.Text = "AVH Advanced Settings";
			this.button50.UseVisualStyleBackColor = true;
			this.button50.Click += new EventHandler(this.btnAdvanceConnection_Click);
			// label152
			this.label152.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Italic);
			this.label152.ForeColor = SystemColors.ControlLight;
			this.label152.Location = new Point(185, 25);
			this.label152.Name = "label152";
			this.label152.Size = new Size(662, 23);
			this.label152.TabIndex = 15;
			this.label152.Text = "Serial Communication Configuration";
			this.label152.TextAlign = ContentAlignment.MiddleCenter;
			// tabAsWillRunLog
			this.tabAsWillRunLog.BackColor = Color.SteelBlue;
			this.tabAsWillRunLog.Controls.Add(this.panel67);
			this.tabAsWillRunLog.Controls.Add(this.label154);
			this.tabAsWillRunLog.Location = new Point(4, 23);
			this.tabAsWillRunLog.Name = "tabAsWillRunLog";
			this.tabAsWillRunLog.Padding = new Padding(3);
			this.tabAsWillRunLog.Size = new Size(953, 575);
			this.tabAsWillRunLog.TabIndex = 26;
			this.tabAsWillRunLog.Text = "As will run log";
			// panel67
			this.panel67.BackColor = SystemColors.Control;
			this.panel67.Controls.Add(this.groupBox57);
			this.panel67.Location = new Point(107, 70);
			this.panel67.Name = "panel67";
			this.panel67.Size = new Size(850, 509);
			this.panel67.TabIndex = 16;
			// groupBox57
			this.groupBox57.Controls.Add(this.dgvAsWillRunLogChannel);
			this.groupBox57.Controls.Add(this.btnBrowsForAsWillRunLogRoot);
			this.groupBox57.Controls.Add(this.tbRootAsWillRunLog);
			this.groupBox57.Controls.Add(this.label158);
			this.groupBox57.Controls.Add(this.tbFileRefreshInterval);
			this.groupBox57.Controls.Add(this.label157);
			this.groupBox57.Controls.Add(this.cbMaxElemInFile);
			this.groupBox57.Controls.Add(this.label156);
			this.groupBox57.Controls.Add(this.label155);
			this.groupBox57.Location = new Point(21, 18);
			this.groupBox57.Name = "groupBox57";
			this.groupBox57.RightToLeft = RightToLeft.Yes;
			this.groupBox57.Size = new Size(804, 467);
			this.groupBox57.TabIndex = 2;
			this.groupBox57.TabStop = false;
			// dgvAsWillRunLogChannel
			this.dgvAsWillRunLogChannel.AllowUserToAddRows = false;
			this.dgvAsWillRunLogChannel.AllowUserToDeleteRows = false;
			this.dgvAsWillRunLogChannel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvAsWillRunLogChannel.Columns.AddRange(
				new DataGridViewColumn[] { this.Play_Channel, this.AsWillRunLog });
			this.dgvAsWillRunLogChannel.Location = new Point(50, 184);
			this.dgvAsWillRunLogChannel.Name = "dgvAsWillRunLogChannel";
			this.dgvAsWillRunLogChannel.RightToLeft = RightToLeft.No;
			this.dgvAsWillRunLogChannel.Size = new Size(656, 253);
			this.dgvAsWillRunLogChannel.TabIndex = 17;
			// Play_Channel
			this.Play_Channel.HeaderText = "Play Channel";
			this.Play_Channel.Name = "Play_Channel";
			this.Play_Channel.ReadOnly = true;
			this.Play_Channel.Width = 400;
			// AsWillRunLog
			this.AsWillRunLog.HeaderText = "Click to active as will run log";
			this.AsWillRunLog.Name = "AsWillRunLog";
			// btnBrowsForAsWillRunLogRoot
			this.btnBrowsForAsWillRunLogRoot.Enabled = false;
			this.btnBrowsForAsWillRunLogRoot.Location = new Point(631, 135);
			this.btnBrowsForAsWillRunLogRoot.Name = "btnBrowsForAsWillRunLogRoot";
			this.btnBrowsForAsWillRunLogRoot.Size = new Size(75, 20);
			this.btnBrowsForAsWillRunLogRoot.TabIndex = 16;
			this.btnBrowsForAsWillRunLogRoot.Text = "Browse";
			this.btnBrowsForAsWillRunLogRoot.UseVisualStyleBackColor = true;
			this.btnBrowsForAsWillRunLogRoot.Click += new EventHandler(this.btnBrowsForAsWillRunLogRoot_Click);
			// tbRootAsWillRunLog
			this.tbRootAsWillRunLog.Location = new Point(332, 136);
			this.tbRootAsWillRunLog.Name = "tbRootAsWillRunLog";
			this.tbRootAsWillRunLog.RightToLeft = RightToLeft.No;
			this.tbRootAsWillRunLog.Size = new Size(293, 20);
			this.tbRootAsWillRunLog.TabIndex = 15;
			this.tbRootAsWillRunLog.Leave += new EventHandler(this.tbRootAsWillRunLog_Leave);
			// label158
			this.label158.Location = new Point(19, 139);
			this.label158.Name = "label158";
			this.label158.RightToLeft = RightToLeft.No;
			this.label158.Size = new Size(314, 21);
			this.label158.TabIndex = 6;
			this.label158.Text = "Root folder for all files. Each activated XT will have a subfolder";
			// tbFileRefreshInterval
			this.tbFileRefreshInterval.Location = new Point(540, 92);
			this.tbFileRefreshInterval.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
			this.tbFileRefreshInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.tbFileRefreshInterval.Name = "tbFileRefreshInterval";
			this.tbFileRefreshInterval.Size = new Size(48, 20);
			this.tbFileRefreshInterval.TabIndex = 5;
			this.tbFileRefreshInterval.UpDownAlign = LeftRightAlignment.Left;
			this.tbFileRefreshInterval.Value = new decimal(new int[] { 15, 0, 0, 0 });
			// label157
			this.label157.Location = new Point(374, 94);
			this.label157.Name = "label157";
			this.label157.RightToLeft = RightToLeft.No;
			this.label157.Size = new Size(251, 21);
			this.label157.TabIndex = 4;
			this.label157.Text = "File refresh interval (in seconds)";
			// cbMaxElemInFile
			this.cbMaxElemInFile.Location = new Point(285, 96);
			this.cbMaxElemInFile.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
			this.cbMaxElemInFile.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.cbMaxElemInFile.Name = "cbMaxElemInFile";
			this.cbMaxElemInFile.Size = new Size(48, 20);
			this.cbMaxElemInFile.TabIndex = 3;
			this.cbMaxElemInFile.UpDownAlign = LeftRightAlignment.Left;
			this.cbMaxElemInFile.Value = new decimal(new int[] { 250, 0, 0, 0 });
			// label156
			this.label156.Location = new Point(19, 98);
			this.label156.Name = "label156";
			this.label156.RightToLeft = RightToLeft.No;
			this.label156.Size = new Size(251, 21);
			this.label156.TabIndex = 2;
			this.label156.Text = "Maximum number of elements listed in each file :";
			// label155
			this.label155.Location = new Point(19, 31);
			this.label155.Name = "label155";
			this.label155.RightToLeft = RightToLeft.No;
			this.label155.Size = new Size(728, 55);
			this.label155.TabIndex = 1;
			this.label155.Text = resources.GetString("label155.Text");
			// label154
			this.label154.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Italic);
			this.label154.ForeColor = SystemColors.ControlLight;
			this.label154.Location = new Point(185, 25);
			this.label154.Name = "label154";
			this.label154.Size = new Size(662, 23);
			this.label154.TabIndex = 15;
			this.label154.Text = "As will run log configuration";
			this.label154.TextAlign = ContentAlignment.MiddleCenter;
			// tabGroupVarID
			this.tabGroupVarID.BackColor = Color.SteelBlue;
			this.tabGroupVarID.Controls.Add(this.label189);
			this.tabGroupVarID.Controls.Add(this.rbPriorityElemID);
			this.tabGroupVarID.Controls.Add(this.rbPriorityVarID);
			this.tabGroupVarID.Controls.Add(this.btnAddGroup);
			this.tabGroupVarID.Controls.Add(this.treeviewGroup);
			this.tabGroupVarID.Controls.Add(this.label169);
			this.tabGroupVarID.Controls.Add(this.label168);
			this.tabGroupVarID.Location = new Point(4, 23);
			this.tabGroupVarID.Name = "tabGroupVarID";
			this.tabGroupVarID.Padding = new Padding(3);
			this.tabGroupVarID.Size = new Size(953, 575);
			this.tabGroupVarID.TabIndex = 27;
			this.tabGroupVarID.Text = "Define varID groups";
			// label189
			this.label189.Font = new Font(
				"Microsoft Sans Serif", 12F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
			this.label189.ForeColor = SystemColors.ControlLight;
			this.label189.Location = new Point(25, 412);
			this.label189.Name = "label189";
			this.label189.Size = new Size(409, 23);
			this.label189.TabIndex = 18;
			this.label189.Text = "When associating clips to playlist elements, give";
			this.label189.TextAlign = ContentAlignment.MiddleCenter;
			// rbPriorityElemID
			this.rbPriorityElemID.AutoSize = true;
			this.rbPriorityElemID.Font = new Font("Microsoft Sans Serif", 11.25F);
			this.rbPriorityElemID.ForeColor = Color.White;
			this.rbPriorityElemID.Location = new Point(92, 480);
			this.rbPriorityElemID.Name = "rbPriorityElemID";
			this.rbPriorityElemID.Size = new Size(161, 22);
			this.rbPriorityElemID.TabIndex = 17;
			this.rbPriorityElemID.TabStop = true;
			this.rbPriorityElemID.Text = "priority to element ID";
			this.rbPriorityElemID.UseVisualStyleBackColor = true;
			// rbPriorityVarID
			this.rbPriorityVarID.AutoSize = true;
			this.rbPriorityVarID.Font = new Font("Microsoft Sans Serif", 11.25F);
			this.rbPriorityVarID.ForeColor = Color.White;
			this.rbPriorityVarID.Location = new Point(92, 445);
			this.rbPriorityVarID.Name = "rbPriorityVarID";
			this.rbPriorityVarID.Size = new Size(125, 22);
			this.rbPriorityVarID.TabIndex = 16;
			this.rbPriorityVarID.TabStop = true;
			this.rbPriorityVarID.Text = "priority to varID";
			this.rbPriorityVarID.UseVisualStyleBackColor = true;
			// btnAddGroup
			this.btnAddGroup.Location = new Point(847, 532);
			this.btnAddGroup.Name = "btnAddGroup";
			this.btnAddGroup.Size = new Size(75, 23);
			this.btnAddGroup.TabIndex = 15;
			this.btnAddGroup.Text = "Add Group";
			this.btnAddGroup.UseVisualStyleBackColor = true;
			this.btnAddGroup.Click += new EventHandler(this.btnAddGroup_Click);
			// treeviewGroup
			this.treeviewGroup.ActivatedNode = null;
			this.treeviewGroup.ActiveNextControlOnEnter = true;
			this.treeviewGroup.AllowDrop = true;
			this.treeviewGroup.BorderStyle = BorderStyle.None;
			this.treeviewGroup.ContextMenuStrip = this.contextMenuTreeView;
			this.treeviewGroup.DrawMode = TreeViewDrawMode.OwnerDrawAll;
			this.treeviewGroup.HScrollPos = 0;
			this.treeviewGroup.Indent = 39;
			this.treeviewGroup.ItemHeight = 17;
			this.treeviewGroup.Location = new Point(440, 79);
			this.treeviewGroup.MultiSelect = true;
			this.treeviewGroup.Name = "treeviewGroup";
			this.treeviewGroup.NextControlToFocus = null;
			this.treeviewGroup.PreviousControlToFocus = null;
			this.treeviewGroup.ReadOnly = false;
			this.treeviewGroup.SelectedColor = Color.LightSlateGray;
			this.treeviewGroup.SelectNodesManagamentDoneByClient = false;
			this.treeviewGroup.SelectOnCollapse = true;
			this.treeviewGroup.SelectOnExpand = true;
			this.treeviewGroup.SelectOnMouseDown = false;
			this.treeviewGroup.SelectOnRightClick = true;
			this.treeviewGroup.Size = new Size(482, 447);
			this.treeviewGroup.TabIndex = 14;
			this.treeviewGroup.UnsyncActiveAndSelectedNodes = false;
			this.treeviewGroup.UseHightLightTracker = false;
			this.treeviewGroup.VScrollPos = 0;
			this.treeviewGroup.DragDrop += new DragEventHandler(this.treeviewGroup_DragDrop);
			this.treeviewGroup.MouseMove += new MouseEventHandler(this.treeviewGroup_MouseMove);
			this.treeviewGroup.DragOver += new DragEventHandler(this.treeviewGroup_DragOver);
			// contextMenuTreeView
			this.contextMenuTreeView.Items.AddRange(
				new ToolStripItem[] { this.tmiRenameGroup, this.tmiRemoveGroup, this.tmiRemoveXTFromGroup });
			this.contextMenuTreeView.Name = "contextMenuTreeView";
			this.contextMenuTreeView.Size = new Size(196, 70);
			this.contextMenuTreeView.Opening += new System.ComponentModel.CancelEventHandler(
				this.contextMenuTreeView_Opening);
			// tmiRenameGroup
			this.tmiRenameGroup.Name = "tmiRenameGroup";
			this.tmiRenameGroup.Size = new Size(195, 22);
			this.tmiRenameGroup.Text = "Rename group";
			this.tmiRenameGroup.Click += new EventHandler(this.tmiRenameGroup_Click);
			// tmiRemoveGroup
			this.tmiRemoveGroup.Name = "tmiRemoveGroup";
			this.tmiRemoveGroup.Size = new Size(195, 22);
			this.tmiRemoveGroup.Text = "Remove Group";
			this.tmiRemoveGroup.Click += new EventHandler(this.tmiRemoveGroup_Click);
			// tmiRemoveXTFromGroup
			this.tmiRemoveXTFromGroup.Name = "tmiRemoveXTFromGroup";
			this.tmiRemoveXTFromGroup.Size = new Size(195, 22);
			this.tmiRemoveXTFromGroup.Text = "Remove XT from group";
			this.tmiRemoveXTFromGroup.Click += new EventHandler(this.tmiRemoveXTFromGroup_Click);
			// label169
			this.label169.AutoSize = true;
			this.label169.Font = new Font(
				"Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label169.ForeColor = Color.White;
			this.label169.Location = new Point(26, 103);
			this.label169.Name = "label169";
			this.label169.Size = new Size(357, 252);
			this.label169.TabIndex = 13;
			this.label169.Text = resources.GetString("label169.Text");
			// label168
			this.label168.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Italic);
			this.label168.ForeColor = SystemColors.ControlLight;
			this.label168.Location = new Point(181, 34);
			this.label168.Name = "label168";
			this.label168.Size = new Size(662, 23);
			this.label168.TabIndex = 12;
			this.label168.Text = "Define varID groups\r\n";
			this.label168.TextAlign = ContentAlignment.MiddleCenter;
			// tabPlaylist
			this.tabPlaylist.BackColor = Color.SteelBlue;
			this.tabPlaylist.Controls.Add(this.label180);
			this.tabPlaylist.Controls.Add(this.tbCustomField6);
			this.tabPlaylist.Controls.Add(this.label179);
			this.tabPlaylist.Controls.Add(this.tbCustomField5);
			this.tabPlaylist.Controls.Add(this.label178);
			this.tabPlaylist.Controls.Add(this.tbCustomField4);
			this.tabPlaylist.Controls.Add(this.label177);
			this.tabPlaylist.Controls.Add(this.tbCustomField3);
			this.tabPlaylist.Controls.Add(this.label176);
			this.tabPlaylist.Controls.Add(this.tbCustomField2);
			this.tabPlaylist.Controls.Add(this.label175);
			this.tabPlaylist.Controls.Add(this.tbCustomField1);
			this.tabPlaylist.Controls.Add(this.label174);
			this.tabPlaylist.Controls.Add(this.label173);
			this.tabPlaylist.Location = new Point(4, 23);
			this.tabPlaylist.Name = "tabPlaylist";
			this.tabPlaylist.Padding = new Padding(3);
			this.tabPlaylist.Size = new Size(953, 575);
			this.tabPlaylist.TabIndex = 28;
			this.tabPlaylist.Text = "Playlist";
			// label180
			this.label180.AutoSize = true;
			this.label180.Font = new Font(
				"Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label180.ForeColor = Color.White;
			this.label180.Location = new Point(110, 406);
			this.label180.Name = "label180";
			this.label180.Size = new Size(68, 18);
			this.label180.TabIndex = 26;
			this.label180.Text = "Header 6";
			// tbCustomField6
			this.tbCustomField6.Location = new Point(201, 405);
			this.tbCustomField6.MaxLength = 64;
			this.tbCustomField6.Name = "tbCustomField6";
			this.tbCustomField6.Size = new Size(459, 20);
			this.tbCustomField6.TabIndex = 25;
			this.tbCustomField6.Text = "Custom field 6";
			// label179
			this.label179.AutoSize = true;
			this.label179.Font = new Font(
				"Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label179.ForeColor = Color.White;
			this.label179.Location = new Point(110, 363);
			this.label179.Name = "label179";
			this.label179.Size = new Size(68, 18);
			this.label179.TabIndex = 24;
			this.label179.Text = "Header 5";
			// tbCustomField5
			this.tbCustomField5.Location = new Point(201, 362);
			this.tbCustomField5.MaxLength = 64;
			this.tbCustomField5.Name = "tbCustomField5";
			this.tbCustomField5.Size = new Size(459, 20);
			this.tbCustomField5.TabIndex = 23;
			this.tbCustomField5.Text = "Custom field 5";
			// label178
			this.label178.AutoSize = true;
			this.label178.Font = new Font(
				"Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label178.ForeColor = Color.White;
			this.label178.Location = new Point(110, 320);
			this.label178.Name = "label178";
			this.label178.Size = new Size(68, 18);
			this.label178.TabIndex = 22;
			this.label178.Text = "Header 4";
			// tbCustomField4
			this.tbCustomField4.Location = new Point(201, 319);
			this.tbCustomField4.MaxLength = 64;
			this.tbCustomField4.Name = "tbCustomField4";
			this.tbCustomField4.Size = new Size(459, 20);
			this.tbCustomField4.TabIndex = 21;
			this.tbCustomField4.Text = "Custom field 4";
			// label177
			this.label177.AutoSize = true;
			this.label177.Font = new Font(
				"Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label177.ForeColor = Color.White;
			this.label177.Location = new Point(110, 277);
			this.label177.Name = "label177";
			this.label177.Size = new Size(68, 18);
			this.label177.TabIndex = 20;
			this.label177.Text = "Header 3";
			// tbCustomField3
			this.tbCustomField3.Location = new Point(201, 276);
			this.tbCustomField3.MaxLength = 64;
			this.tbCustomField3.Name = "tbCustomField3";
			this.tbCustomField3.Size = new Size(459, 20);
			this.tbCustomField3.TabIndex = 19;
			this.tbCustomField3.Text = "Custom field 3";
			// label176
			this.label176.AutoSize = true;
			this.label176.Font = new Font(
				"Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label176.ForeColor = Color.White;
			this.label176.Location = new Point(110, 234);
			this.label176.Name = "label176";
			this.label176.Size = new Size(68, 18);
			this.label176.TabIndex = 18;
			this.label176.Text = "Header 2";
			// tbCustomField2
			this.tbCustomField2.Location = new Point(201, 233);
			this.tbCustomField2.MaxLength = 64;
			this.tbCustomField2.Name = "tbCustomField2";
			this.tbCustomField2.Size = new Size(459, 20);
			this.tbCustomField2.TabIndex = 17;
			this.tbCustomField2.Text = "Custom field 2";
			// label175
			this.label175.AutoSize = true;
			this.label175.Font = new Font(
				"Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label175.ForeColor = Color.White;
			this.label175.Location = new Point(110, 191);
			this.label175.Name = "label175";
			this.label175.Size = new Size(68, 18);
			this.label175.TabIndex = 16;
			this.label175.Text = "Header 1";
			// tbCustomField1
			this.tbCustomField1.Location = new Point(201, 190);
			this.tbCustomField1.MaxLength = 64;
			this.tbCustomField1.Name = "tbCustomField1";
			this.tbCustomField1.Size = new Size(459, 20);
			this.tbCustomField1.TabIndex = 15;
			this.tbCustomField1.Text = "Custom field 1";
			// label174
			this.label174.AutoSize = true;
			this.label174.Font = new Font(
				"Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label174.ForeColor = Color.White;
			this.label174.Location = new Point(101, 105);
			this.label174.Name = "label174";
			this.label174.Size = new Size(559, 54);
			this.label174.TabIndex = 14;
			this.label174.Text =
				"Define the header of the playlist element metadata.\r\n\r\nThese header will be common to all playlist interfaces of all " +
				"IP Director workstations.";
			// label173
			this.label173.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Italic);
			this.label173.ForeColor = SystemColors.ControlLight;
			this.label173.Location = new Point(161, 37);
			this.label173.Name = "label173";
			this.label173.Size = new Size(662, 23);
			this.label173.TabIndex = 13;
			this.label173.Text = "Playlist custom fields";
			this.label173.TextAlign = ContentAlignment.MiddleCenter;
			// tabRedundancy
			this.tabRedundancy.BackColor = Color.SteelBlue;
			this.tabRedundancy.Controls.Add(this.panel70);
			this.tabRedundancy.Controls.Add(this.label181);
			this.tabRedundancy.Location = new Point(4, 23);
			this.tabRedundancy.Name = "tabRedundancy";
			this.tabRedundancy.Size = new Size(953, 575);
			this.tabRedundancy.TabIndex = 29;
			this.tabRedundancy.Text = "Redundancy";
			// panel70
			this.panel70.BackColor = SystemColors.Control;
			this.panel70.Controls.Add(this.gbRedundancy);
			this.panel70.Location = new Point(39, 55);
			this.panel70.Name = "panel70";
			this.panel70.Size = new Size(875, 509);
			this.panel70.TabIndex = 7;
			// gbRedundancy
			this.gbRedundancy.Controls.Add(this.label183);
			this.gbRedundancy.Controls.Add(this.label182);
			this.gbRedundancy.Controls.Add(this.gridRedundancy);
			this.gbRedundancy.Location = new Point(27, 10);
			this.gbRedundancy.Name = "gbRedundancy";
			this.gbRedundancy.Size = new Size(543, 470);
			this.gbRedundancy.TabIndex = 8;
			this.gbRedundancy.TabStop = false;
			this.gbRedundancy.Text = "Ip Edit - Edit To Air - Master/Slave Redundancy";
			// label183
			this.label183.AutoSize = true;
			this.label183.Location = new Point(9, 41);
			this.label183.Name = "label183";
			this.label183.Size = new Size(199, 13);
			this.label183.TabIndex = 9;
			this.label183.Text = "Define recorders that receive same feed.";
			// label182
			this.label182.AutoSize = true;
			this.label182.Location = new Point(9, 23);
			this.label182.Name = "label182";
			this.label182.Size = new Size(161, 13);
			this.label182.TabIndex = 8;
			this.label182.Text = "Define master and slave servers.";
			// gridRedundancy
			this.gridRedundancy.AllowDrop = true;
			this.gridRedundancy.AllowUserToAddRows = false;
			this.gridRedundancy.AllowUserToDeleteRows = false;
			this.gridRedundancy.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridRedundancy.Columns.AddRange(
				new DataGridViewColumn[]
					{
						this.gridRedundancyColumnMaster, this.gridRedundancyColumnSlave,
						this.gridRedundancyColumnRec1, this.gridRedundancyColumnRec2
					});
			this.gridRedundancy.Location = new Point(12, 67);
			this.gridRedundancy.Name = "gridRedundancy";
			this.gridRedundancy.Size = new Size(450, 390);
			this.gridRedundancy.TabIndex = 7;
			// gridRedundancyColumnMaster
			this.gridRedundancyColumnMaster.FillWeight = 150F;
			this.gridRedundancyColumnMaster.HeaderText = "Master Server";
			this.gridRedundancyColumnMaster.Name = "gridRedundancyColumnMaster";
			this.gridRedundancyColumnMaster.ReadOnly = true;
			this.gridRedundancyColumnMaster.Width = 150;
			// gridRedundancyColumnSlave
			this.gridRedundancyColumnSlave.FillWeight = 150F;
			this.gridRedundancyColumnSlave.HeaderText = "Slave Server";
			this.gridRedundancyColumnSlave.Name = "gridRedundancyColumnSlave";
			this.gridRedundancyColumnSlave.Width = 150;
			// gridRedundancyColumnRec1
			this.gridRedundancyColumnRec1.FillWeight = 50F;
			this.gridRedundancyColumnRec1.HeaderText = "Rec1";
			this.gridRedundancyColumnRec1.Name = "gridRedundancyColumnRec1";
			this.gridRedundancyColumnRec1.Width = 50;
			// gridRedundancyColumnRec2
			this.gridRedundancyColumnRec2.FillWeight = 50F;
			this.gridRedundancyColumnRec2.HeaderText = "Rec2";
			this.gridRedundancyColumnRec2.Name = "gridRedundancyColumnRec2";
			this.gridRedundancyColumnRec2.Width = 50;
			// label181
			this.label181.BackColor = Color.SteelBlue;
			this.label181.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Italic);
			this.label181.ForeColor = SystemColors.ControlLight;
			this.label181.Location = new Point(142, 10);
			this.label181.Name = "label181";
			this.label181.Size = new Size(662, 23);
			this.label181.TabIndex = 6;
			this.label181.Text = "Redundancy";
			this.label181.TextAlign = ContentAlignment.MiddleCenter;
			// tabPageIPApi
			this.tabPageIPApi.BackColor = Color.SteelBlue;
			this.tabPageIPApi.Controls.Add(this.label189title);
			this.tabPageIPApi.Controls.Add(this.panel71);
			this.tabPageIPApi.ImageIndex = 1;
			this.tabPageIPApi.Location = new Point(4, 23);
			this.tabPageIPApi.Name = "tabPageIPApi";
			this.tabPageIPApi.Padding = new Padding(3);
			this.tabPageIPApi.Size = new Size(953, 575);
			this.tabPageIPApi.TabIndex = 30;
			this.tabPageIPApi.Text = "IP-API";
			// label189title
			this.label189title.BackColor = Color.SteelBlue;
			this.label189title.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Italic);
			this.label189title.ForeColor = SystemColors.ControlLight;
			this.label189title.Location = new Point(129, 12);
			this.label189title.Name = "label189title";
			this.label189title.Size = new Size(662, 23);
			this.label189title.TabIndex = 7;
			this.label189title.Text = "API Configuration";
			this.label189title.TextAlign = ContentAlignment.MiddleCenter;
			// panel71
			this.panel71.BackColor = SystemColors.Control;
			this.panel71.Controls.Add(this.panel_API_GLOBAL);
			this.panel71.Controls.Add(this.panel_API_MACHINE);
			this.panel71.Location = new Point(102, 66);
			this.panel71.Name = "panel71";
			this.panel71.Size = new Size(850, 509);
			this.panel71.TabIndex = 13;
			// panel_API_GLOBAL
			this.panel_API_GLOBAL.BackColor = Color.Silver;
			this.panel_API_GLOBAL.Controls.Add(this.lbProxy_Address_Info);
			this.panel_API_GLOBAL.Controls.Add(this.label201);
			this.panel_API_GLOBAL.Controls.Add(this.btn_API_TEST);
			this.panel_API_GLOBAL.Controls.Add(this.panel74);
			this.panel_API_GLOBAL.Controls.Add(this.tb_APIGlobalProxyAddress);
			this.panel_API_GLOBAL.Controls.Add(this.label194);
			this.panel_API_GLOBAL.Location = new Point(5, 130);
			this.panel_API_GLOBAL.Name = "panel_API_GLOBAL";
			this.panel_API_GLOBAL.Size = new Size(840, 182);
			this.panel_API_GLOBAL.TabIndex = 9;
			// lbProxy_Address_Info
			this.lbProxy_Address_Info.AutoSize = true;
			this.lbProxy_Address_Info.ForeColor = Color.Black;
			this.lbProxy_Address_Info.Location = new Point(80, 77);
			this.lbProxy_Address_Info.Name = "lbProxy_Address_Info";
			this.lbProxy_Address_Info.Size = new Size(16, 13);
			this.lbProxy_Address_Info.TabIndex = 8;
			this.lbProxy_Address_Info.Text = "...";
			// label201
			this.label201.AutoSize = true;
			this.label201.ForeColor = Color.Black;
			this.label201.Location = new Point(5, 77);
			this.label201.Name = "label201";
			this.label201.Size = new Size(35, 13);
			this.label201.TabIndex = 7;
			this.label201.Text = "About";
			// btn_API_TEST
			this.btn_API_TEST.Location = new Point(207, 49);
			this.btn_API_TEST.Name = "btn_API_TEST";
			this.btn_API_TEST.Size = new Size(47, 22);
			this.btn_API_TEST.TabIndex = 6;
			this.btn_API_TEST.Text = "Check";
			this.btn_API_TEST.UseVisualStyleBackColor = true;
			this.btn_API_TEST.Click += new EventHandler(this.btn_API_TEST_Click);
			// panel74
			this.panel74.BackColor = Color.DimGray;
			this.panel74.Controls.Add(this.label193);
			this.panel74.Location = new Point(0, 0);
			this.panel74.Name = "panel74";
			this.panel74.Size = new Size(840, 28);
			this.panel74.TabIndex = 5;
			// label193
			this.label193.AutoSize = true;
			this.label193.Font = new Font(
				"Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label193.ForeColor = Color.White;
			this.label193.Location = new Point(5, 5);
			this.label193.Name = "label193";
			this.label193.Size = new Size(217, 15);
			this.label193.TabIndex = 3;
			this.label193.Text = "Global Configuration Paremeters";
			// tb_APIGlobalProxyAddress
			this.tb_APIGlobalProxyAddress.Location = new Point(83, 50);
			this.tb_APIGlobalProxyAddress.Name = "tb_APIGlobalProxyAddress";
			this.tb_APIGlobalProxyAddress.Size = new Size(121, 20);
			this.tb_APIGlobalProxyAddress.TabIndex = 5;
			this.tb_APIGlobalProxyAddress.TextChanged += new EventHandler(this.tb_APIGlobalProxyAddress_TextChanged);
			// label194
			this.label194.AutoSize = true;
			this.label194.ForeColor = Color.Black;
			this.label194.Location = new Point(5, 54);
			this.label194.Name = "label194";
			this.label194.Size = new Size(74, 13);
			this.label194.TabIndex = 2;
			this.label194.Text = "Proxy Address";
			// panel_API_MACHINE
			this.panel_API_MACHINE.BackColor = Color.Silver;
			this.panel_API_MACHINE.Controls.Add(this.panel73);
			this.panel_API_MACHINE.Controls.Add(this.label191);
			this.panel_API_MACHINE.Controls.Add(this.label190);
			this.panel_API_MACHINE.Controls.Add(this.cb_API_StartingMode);
			this.panel_API_MACHINE.Controls.Add(this.chkStartAutoCompleteIndexer);
			this.panel_API_MACHINE.Location = new Point(5, 5);
			this.panel_API_MACHINE.Name = "panel_API_MACHINE";
			this.panel_API_MACHINE.Size = new Size(840, 118);
			this.panel_API_MACHINE.TabIndex = 8;
			// panel73
			this.panel73.BackColor = Color.DimGray;
			this.panel73.Controls.Add(this.label192);
			this.panel73.Location = new Point(0, 0);
			this.panel73.Name = "panel73";
			this.panel73.Size = new Size(842, 28);
			this.panel73.TabIndex = 4;
			// label192
			this.label192.AutoSize = true;
			this.label192.Font = new Font(
				"Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label192.ForeColor = Color.White;
			this.label192.Location = new Point(5, 5);
			this.label192.Name = "label192";
			this.label192.Size = new Size(258, 15);
			this.label192.TabIndex = 3;
			this.label192.Text = "Machine Configuration File Paremeters";
			// label191
			this.label191.AutoSize = true;
			this.label191.ForeColor = Color.Black;
			this.label191.Location = new Point(210, 41);
			this.label191.Name = "label191";
			this.label191.Size = new Size(34, 13);
			this.label191.TabIndex = 2;
			this.label191.Text = "Mode";
			// label190
			this.label190.AutoSize = true;
			this.label190.ForeColor = Color.Black;
			this.label190.Location = new Point(9, 41);
			this.label190.Name = "label190";
			this.label190.Size = new Size(43, 13);
			this.label190.TabIndex = 1;
			this.label190.Text = "Start in ";
			// cb_API_StartingMode
			this.cb_API_StartingMode.FormattingEnabled = true;
			this.cb_API_StartingMode.Items.AddRange(new object[] { "Server", "Proxy" });
			this.cb_API_StartingMode.Location = new Point(83, 38);
			this.cb_API_StartingMode.Name = "cb_API_StartingMode";
			this.cb_API_StartingMode.Size = new Size(121, 21);
			this.cb_API_StartingMode.TabIndex = 0;
			this.cb_API_StartingMode.SelectedIndexChanged += new EventHandler(this.cb_API_StartingMode_SelectedIndexChanged);
			// chkStartAutoCompleteIndexer
			this.chkStartAutoCompleteIndexer.AutoSize = true;
			this.chkStartAutoCompleteIndexer.Checked = true;
			this.chkStartAutoCompleteIndexer.CheckState = CheckState.Checked;
			this.chkStartAutoCompleteIndexer.Location = new Point(12, 68);
			this.chkStartAutoCompleteIndexer.Name = "chkStartAutoCompleteIndexer";
			this.chkStartAutoCompleteIndexer.Size = new Size(158, 17);
			this.chkStartAutoCompleteIndexer.TabIndex = 5;
			this.chkStartAutoCompleteIndexer.Text = "Start Auto-Complete Indexer";
			this.chkStartAutoCompleteIndexer.UseVisualStyleBackColor = true;
			this.chkStartAutoCompleteIndexer.CheckedChanged += new EventHandler(this.chkStartAutoCompleteIndexer_CheckedChanged);
			// tabPageCydaRia
			this.tabPageCydaRia.BackColor = Color.SteelBlue;
			this.tabPageCydaRia.Controls.Add(this.panel78);
			this.tabPageCydaRia.Controls.Add(this.lbl_CydaRia_Label);
			this.tabPageCydaRia.Location = new Point(4, 23);
			this.tabPageCydaRia.Name = "tabPageCydaRia";
			this.tabPageCydaRia.Size = new Size(953, 575);
			this.tabPageCydaRia.TabIndex = 31;
			this.tabPageCydaRia.Text = "CydaRia";
			// panel78
			this.panel78.BackColor = SystemColors.Control;
			this.panel78.Controls.Add(this.panel80);
			this.panel78.Controls.Add(this.panel79);
			this.panel78.Controls.Add(this.panel85);
			this.panel78.Location = new Point(102, 66);
			this.panel78.Name = "panel78";
			this.panel78.Size = new Size(850, 509);
			this.panel78.TabIndex = 14;
			// panel80
			this.panel80.BackColor = Color.DimGray;
			this.panel80.Controls.Add(this.label34);
			this.panel80.Location = new Point(536, 5);
			this.panel80.Name = "panel80";
			this.panel80.Size = new Size(307, 29);
			this.panel80.TabIndex = 5;
			// label34
			this.label34.AutoSize = true;
			this.label34.Font = new Font(
				"Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label34.ForeColor = Color.White;
			this.label34.Location = new Point(5, 5);
			this.label34.Name = "label34";
			this.label34.Size = new Size(118, 15);
			this.label34.TabIndex = 3;
			this.label34.Text = "API Configuration";
			// panel79
			this.panel79.BackColor = Color.Silver;
			this.panel79.Controls.Add(this.btn_CydaRia_DelPort);
			this.panel79.Controls.Add(this.tb_CydaRia_Port);
			this.panel79.Controls.Add(this.label204);
			this.panel79.Controls.Add(this.btn_CydaRia_AddPort);
			this.panel79.Controls.Add(this.dgrid_CydaRia_SourceItem);
			this.panel79.Controls.Add(this.label208);
			this.panel79.Controls.Add(this.tb_CydaRia_ServicePath);
			this.panel79.Controls.Add(this.label203);
			this.panel79.Controls.Add(this.label202);
			this.panel79.Location = new Point(536, 5);
			this.panel79.Name = "panel79";
			this.panel79.Size = new Size(308, 498);
			this.panel79.TabIndex = 9;
			// btn_CydaRia_DelPort
			this.btn_CydaRia_DelPort.Location = new Point(230, 323);
			this.btn_CydaRia_DelPort.Name = "btn_CydaRia_DelPort";
			this.btn_CydaRia_DelPort.Size = new Size(75, 23);
			this.btn_CydaRia_DelPort.TabIndex = 21;
			this.btn_CydaRia_DelPort.Text = "Delete";
			this.btn_CydaRia_DelPort.UseVisualStyleBackColor = true;
			this.btn_CydaRia_DelPort.Click += new EventHandler(this.btn_CydaRia_DelPort_Click);
			// tb_CydaRia_Port
			this.tb_CydaRia_Port.Location = new Point(4, 353);
			this.tb_CydaRia_Port.Name = "tb_CydaRia_Port";
			this.tb_CydaRia_Port.Size = new Size(220, 20);
			this.tb_CydaRia_Port.TabIndex = 20;
			this.tb_CydaRia_Port.TextChanged += new EventHandler(this.tb_CydaRia_Port_TextChanged);
			// label204
			this.label204.AutoSize = true;
			this.label204.Location = new Point(4, 335);
			this.label204.Name = "label204";
			this.label204.Size = new Size(139, 13);
			this.label204.TabIndex = 19;
			this.label204.Text = "Manage new Port (0-65535)";
			// btn_CydaRia_AddPort
			this.btn_CydaRia_AddPort.Location = new Point(230, 351);
			this.btn_CydaRia_AddPort.Name = "btn_CydaRia_AddPort";
			this.btn_CydaRia_AddPort.Size = new Size(75, 23);
			this.btn_CydaRia_AddPort.TabIndex = 18;
			this.btn_CydaRia_AddPort.Text = "Add";
			this.btn_CydaRia_AddPort.UseVisualStyleBackColor = true;
			this.btn_CydaRia_AddPort.Click += new EventHandler(this.btn_CydaRia_AddPort_Click);
			// dgrid_CydaRia_SourceItem
			this.dgrid_CydaRia_SourceItem.AllowUserToAddRows = false;
			this.dgrid_CydaRia_SourceItem.AllowUserToDeleteRows = false;
			this.dgrid_CydaRia_SourceItem.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgrid_CydaRia_SourceItem.Columns.AddRange(new DataGridViewColumn[] { this.RecName, this.Port });
			this.dgrid_CydaRia_SourceItem.Location = new Point(4, 31);
			this.dgrid_CydaRia_SourceItem.MultiSelect = false;
			this.dgrid_CydaRia_SourceItem.Name = "dgrid_CydaRia_SourceItem";
			this.dgrid_CydaRia_SourceItem.RowHeadersWidth = 38;
			this.dgrid_CydaRia_SourceItem.Size = new Size(301, 287);
			this.dgrid_CydaRia_SourceItem.TabIndex = 17;
			this.dgrid_CydaRia_SourceItem.SelectionChanged += new EventHandler(this.dgrid_CydaRia_SourceItem_SelectionChanged);
			// RecName
			this.RecName.HeaderText = "Name";
			this.RecName.Name = "RecName";
			this.RecName.ReadOnly = true;
			this.RecName.Width = 200;
			// Port
			this.Port.HeaderText = "Port";
			this.Port.Name = "Port";
			this.Port.ReadOnly = true;
			this.Port.Width = 60;
			// label208
			this.label208.AutoSize = true;
			this.label208.Font = new Font(
				"Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label208.ForeColor = Color.Red;
			this.label208.Location = new Point(125, 434);
			this.label208.Name = "label208";
			this.label208.Size = new Size(103, 12);
			this.label208.TabIndex = 11;
			this.label208.Text = "/IPWS/IPWSNode_V01";
			// tb_CydaRia_ServicePath
			this.tb_CydaRia_ServicePath.Location = new Point(74, 449);
			this.tb_CydaRia_ServicePath.Name = "tb_CydaRia_ServicePath";
			this.tb_CydaRia_ServicePath.Size = new Size(159, 20);
			this.tb_CydaRia_ServicePath.TabIndex = 10;
			// label203
			this.label203.AutoSize = true;
			this.label203.Font = new Font(
				"Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.label203.Location = new Point(6, 434);
			this.label203.Name = "label203";
			this.label203.Size = new Size(120, 12);
			this.label203.TabIndex = 1;
			this.label203.Text = "Ex : http://10.35.0.73:31016";
			// label202
			this.label202.AutoSize = true;
			this.label202.Location = new Point(5, 451);
			this.label202.Name = "label202";
			this.label202.Size = new Size(65, 13);
			this.label202.TabIndex = 0;
			this.label202.Text = "ServicePath";
			// panel85
			this.panel85.BackColor = Color.Silver;
			this.panel85.Controls.Add(this.pCydaRiaButtons);
			this.panel85.Controls.Add(this.gridCydaRia);
			this.panel85.Controls.Add(this.panel);
			this.panel85.Location = new Point(5, 5);
			this.panel85.Name = "panel85";
			this.panel85.Size = new Size(527, 498);
			this.panel85.TabIndex = 8;
			// pCydaRiaButtons
			this.pCydaRiaButtons.Controls.Add(this.btn_CydaRia_Delete);
			this.pCydaRiaButtons.Controls.Add(this.btn_CydaRia_New);
			this.pCydaRiaButtons.Dock = DockStyle.Bottom;
			this.pCydaRiaButtons.Location = new Point(0, 465);
			this.pCydaRiaButtons.Name = "pCydaRiaButtons";
			this.pCydaRiaButtons.Size = new Size(527, 33);
			this.pCydaRiaButtons.TabIndex = 19;
			// btn_CydaRia_Delete
			this.btn_CydaRia_Delete.Enabled = false;
			this.btn_CydaRia_Delete.Location = new Point(286, 5);
			this.btn_CydaRia_Delete.Name = "btn_CydaRia_Delete";
			this.btn_CydaRia_Delete.Size = new Size(75, 23);
			this.btn_CydaRia_Delete.TabIndex = 10;
			this.btn_CydaRia_Delete.Text = "Delete";
			this.btn_CydaRia_Delete.UseVisualStyleBackColor = true;
			this.btn_CydaRia_Delete.Click += new EventHandler(this.btn_CydaRia_Delete_Click);
			// btn_CydaRia_New
			this.btn_CydaRia_New.Location = new Point(193, 5);
			this.btn_CydaRia_New.Name = "btn_CydaRia_New";
			this.btn_CydaRia_New.Size = new Size(75, 23);
			this.btn_CydaRia_New.TabIndex = 9;
			this.btn_CydaRia_New.Text = "New";
			this.btn_CydaRia_New.UseVisualStyleBackColor = true;
			this.btn_CydaRia_New.Click += new EventHandler(this.btn_CydaRia_New_Click);
			// gridCydaRia
			this.gridCydaRia.AllowUserToAddRows = false;
			this.gridCydaRia.AllowUserToDeleteRows = false;
			this.gridCydaRia.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom))));
			this.gridCydaRia.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridCydaRia.EditMode = DataGridViewEditMode.EditOnEnter;
			this.gridCydaRia.Location = new Point(4, 31);
			this.gridCydaRia.MultiSelect = false;
			this.gridCydaRia.Name = "gridCydaRia";
			this.gridCydaRia.Size = new Size(519, 433);
			this.gridCydaRia.TabIndex = 12;
			this.gridCydaRia.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridCydaRia_CellValidating);
			this.gridCydaRia.RowsAdded += new DataGridViewRowsAddedEventHandler(this.gridCydaRia_RowsAdded);
			this.gridCydaRia.CellEnter += new DataGridViewCellEventHandler(this.gridCydaRia_CellEnter);
			this.gridCydaRia.SelectionChanged += new EventHandler(this.gridCydaRia_SelectionChanged);
			// panel
			this.panel.BackColor = Color.DimGray;
			this.panel.Controls.Add(this.lbl_CydaRia_ST);
			this.panel.Location = new Point(0, 0);
			this.panel.Name = "panel";
			this.panel.Size = new Size(528, 28);
			this.panel.TabIndex = 4;
			// lbl_CydaRia_ST
			this.lbl_CydaRia_ST.AutoSize = true;
			this.lbl_CydaRia_ST.Font = new Font(
				"Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lbl_CydaRia_ST.ForeColor = Color.White;
			this.lbl_CydaRia_ST.Location = new Point(5, 5);
			this.lbl_CydaRia_ST.Name = "lbl_CydaRia_ST";
			this.lbl_CydaRia_ST.Size = new Size(164, 15);
			this.lbl_CydaRia_ST.TabIndex = 3;
			this.lbl_CydaRia_ST.Text = "CydaRia Configuration";
			// lbl_CydaRia_Label
			this.lbl_CydaRia_Label.BackColor = Color.SteelBlue;
			this.lbl_CydaRia_Label.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Italic);
			this.lbl_CydaRia_Label.ForeColor = SystemColors.ControlLight;
			this.lbl_CydaRia_Label.Location = new Point(130, 13);
			this.lbl_CydaRia_Label.Name = "lbl_CydaRia_Label";
			this.lbl_CydaRia_Label.Size = new Size(662, 23);
			this.lbl_CydaRia_Label.TabIndex = 8;
			this.lbl_CydaRia_Label.Text = "CydaRia Configuration";
			this.lbl_CydaRia_Label.TextAlign = ContentAlignment.MiddleCenter;
			// tabPageDirectorsCut
			this.tabPageDirectorsCut.BackColor = Color.SteelBlue;
			this.tabPageDirectorsCut.Controls.Add(this.label205);
			this.tabPageDirectorsCut.Controls.Add(this.panel81);
			this.tabPageDirectorsCut.Location = new Point(4, 23);
			this.tabPageDirectorsCut.Name = "tabPageDirectorsCut";
			this.tabPageDirectorsCut.Padding = new Padding(3);
			this.tabPageDirectorsCut.Size = new Size(953, 575);
			this.tabPageDirectorsCut.TabIndex = 32;
			this.tabPageDirectorsCut.Text = "Director\'s Cut";
			// label205
			this.label205.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Italic);
			this.label205.ForeColor = SystemColors.ControlLight;
			this.label205.Location = new Point(129, 10);
			this.label205.Name = "label205";
			this.label205.Size = new Size(662, 23);
			this.label205.TabIndex = 17;
			this.label205.Text = "Gateways";
			this.label205.TextAlign = ContentAlignment.MiddleCenter;
			// panel81
			this.panel81.BackColor = SystemColors.Control;
			this.panel81.Controls.Add(this.groupBox65);
			this.panel81.Location = new Point(51, 55);
			this.panel81.Name = "panel81";
			this.panel81.Size = new Size(850, 509);
			this.panel81.TabIndex = 16;
			// groupBox65
			this.groupBox65.Controls.Add(this.panel82);
			this.groupBox65.Controls.Add(this.pDirectorsCutButtons);
			this.groupBox65.Controls.Add(this.panel84);
			this.groupBox65.Location = new Point(1, 23);
			this.groupBox65.Name = "groupBox65";
			this.groupBox65.Size = new Size(839, 479);
			this.groupBox65.TabIndex = 9;
			this.groupBox65.TabStop = false;
			// panel82
			this.panel82.Controls.Add(this.gridGateway);
			this.panel82.Dock = DockStyle.Fill;
			this.panel82.Location = new Point(3, 62);
			this.panel82.Name = "panel82";
			this.panel82.Size = new Size(833, 381);
			this.panel82.TabIndex = 16;
			// gridGateway
			this.gridGateway.AllowUserToAddRows = false;
			this.gridGateway.AllowUserToDeleteRows = false;
			this.gridGateway.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridGateway.Dock = DockStyle.Fill;
			this.gridGateway.EditMode = DataGridViewEditMode.EditOnEnter;
			this.gridGateway.Location = new Point(0, 0);
			this.gridGateway.MultiSelect = false;
			this.gridGateway.Name = "gridGateway";
			this.gridGateway.Size = new Size(833, 381);
			this.gridGateway.TabIndex = 11;
			this.gridGateway.CellValueChanged += new DataGridViewCellEventHandler(this.gridGateway_CellValueChanged);
			this.gridGateway.CellValidated += new DataGridViewCellEventHandler(this.gridGateway_CellValidated);
			this.gridGateway.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridGateway_CellValidating);
			this.gridGateway.RowsAdded += new DataGridViewRowsAddedEventHandler(this.gridGateway_RowsAdded);
			this.gridGateway.CellClick += new DataGridViewCellEventHandler(this.gridGateway_CellClick);
			this.gridGateway.CurrentCellDirtyStateChanged += new EventHandler(this.gridGateway_CurrentCellDirtyStateChanged);
			this.gridGateway.CellEnter += new DataGridViewCellEventHandler(this.gridGateway_CellEnter);
			this.gridGateway.SelectionChanged += new EventHandler(this.gridGateway_SelectionChanged);
			// pDirectorsCutButtons
			this.pDirectorsCutButtons.Controls.Add(this.btnDeleteGateway);
			this.pDirectorsCutButtons.Controls.Add(this.btnNewGateway);
			this.pDirectorsCutButtons.Dock = DockStyle.Bottom;
			this.pDirectorsCutButtons.Location = new Point(3, 443);
			this.pDirectorsCutButtons.Name = "pDirectorsCutButtons";
			this.pDirectorsCutButtons.Size = new Size(833, 33);
			this.pDirectorsCutButtons.TabIndex = 18;
			// btnDeleteGateway
			this.btnDeleteGateway.Enabled = false;
			this.btnDeleteGateway.Location = new Point(456, 7);
			this.btnDeleteGateway.Name = "btnDeleteGateway";
			this.btnDeleteGateway.Size = new Size(75, 23);
			this.btnDeleteGateway.TabIndex = 10;
			this.btnDeleteGateway.Text = "Delete";
			this.btnDeleteGateway.UseVisualStyleBackColor = true;
			this.btnDeleteGateway.Click += new EventHandler(this.btnDeleteGateway_Click);
			// btnNewGateway
			this.btnNewGateway.Location = new Point(302, 7);
			this.btnNewGateway.Name = "btnNewGateway";
			this.btnNewGateway.Size = new Size(75, 23);
			this.btnNewGateway.TabIndex = 9;
			this.btnNewGateway.Text = "New";
			this.btnNewGateway.UseVisualStyleBackColor = true;
			this.btnNewGateway.Click += new EventHandler(this.btnNewGateway_Click);
			// panel84
			this.panel84.Controls.Add(this.label206);
			this.panel84.Dock = DockStyle.Top;
			this.panel84.Location = new Point(3, 16);
			this.panel84.Name = "panel84";
			this.panel84.Padding = new Padding(5);
			this.panel84.Size = new Size(833, 46);
			this.panel84.TabIndex = 19;
			// label206
			this.label206.AutoSize = true;
			this.label206.Dock = DockStyle.Left;
			this.label206.Location = new Point(5, 5);
			this.label206.Name = "label206";
			this.label206.Size = new Size(212, 13);
			this.label206.TabIndex = 0;
			this.label206.Text = "Add the gateways that you want to manage";
			// imageListApp
			this.imageListApp.ImageStream = (ImageListStreamer)resources.GetObject("imageListApp.ImageStream");
			this.imageListApp.TransparentColor = Color.Transparent;
			this.imageListApp.Images.SetKeyName(0, "routing.ico");
			this.imageListApp.Images.SetKeyName(1, "synchro.ico");
			this.imageListApp.Images.SetKeyName(2, "ipd.ico");
			this.imageListApp.Images.SetKeyName(3, "IpScheduler.jpg");
			this.imageListApp.Images.SetKeyName(4, "db.ico");
			this.imageListApp.Images.SetKeyName(5, "XFile.ico");
			this.imageListApp.Images.SetKeyName(6, "Thumbnails.ico");
			this.imageListApp.Images.SetKeyName(7, "Send_to.ico");
			this.imageListApp.Images.SetKeyName(8, "Export_to_BRAVEREN.ico");
			this.imageListApp.Images.SetKeyName(9, "Export_to_CE.ico");
			this.imageListApp.Images.SetKeyName(10, "Up.ico");
			this.imageListApp.Images.SetKeyName(11, "Down.ico");
			this.imageListApp.Images.SetKeyName(12, "UpGrayed.ico");
			this.imageListApp.Images.SetKeyName(13, "DownGrayed.ico");
			// bSave
			this.bSave.DialogResult = DialogResult.OK;
			this.bSave.Location = new Point(403, 608);
			this.bSave.Name = "bSave";
			this.bSave.Size = new Size(75, 23);
			this.bSave.TabIndex = 0;
			this.bSave.Text = "Save";
			this.bSave.UseVisualStyleBackColor = true;
			// bCancel
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new Point(509, 608);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new Size(75, 23);
			this.bCancel.TabIndex = 2;
			this.bCancel.Text = "Cancel";
			this.bCancel.UseVisualStyleBackColor = true;
			// bApply
			this.bApply.Location = new Point(615, 608);
			this.bApply.Name = "bApply";
			this.bApply.Size = new Size(75, 23);
			this.bApply.TabIndex = 3;
			this.bApply.Text = "Apply";
			this.bApply.UseVisualStyleBackColor = true;
			this.bApply.Click += new EventHandler(this.bApply_Click);
			// bClose
			this.bClose.Location = new Point(430, 608);
			this.bClose.Name = "bClose";
			this.bClose.Size = new Size(75, 23);
			this.bClose.TabIndex = 1;
			this.bClose.Text = "Close";
			this.bClose.UseVisualStyleBackColor = true;
			this.bClose.Visible = false;
			this.bClose.Click += new EventHandler(this.bClose_Click);
			// groupBox17
			this.groupBox17.Controls.Add(this.button1);
			this.groupBox17.Controls.Add(this.textBox1);
			this.groupBox17.Controls.Add(this.textBox2);
			this.groupBox17.Controls.Add(this.label38);
			this.groupBox17.Controls.Add(this.comboBox1);
			this.groupBox17.Controls.Add(this.label39);
			this.groupBox17.Controls.Add(this.label40);
			this.groupBox17.Controls.Add(this.checkBox1);
			this.groupBox17.Location = new Point(212, 16);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new Size(442, 133);
			this.groupBox17.TabIndex = 4;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Network Information";
			// button1
			this.button1.Location = new Point(308, 75);
			this.button1.Name = "button1";
			this.button1.Size = new Size(24, 23);
			this.button1.TabIndex = 4;
			this.button1.Text = "...";
			this.button1.UseVisualStyleBackColor = true;
			// textBox1
			this.textBox1.Location = new Point(156, 77);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(146, 20);
			this.textBox1.TabIndex = 3;
			// textBox2
			this.textBox2.Location = new Point(156, 51);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new Size(146, 20);
			this.textBox2.TabIndex = 3;
			// label38
			this.label38.AutoSize = true;
			this.label38.Location = new Point(23, 80);
			this.label38.Name = "label38";
			this.label38.Size = new Size(93, 13);
			this.label38.TabIndex = 0;
			this.label38.Text = "Shared Config File";
			this.label38.TextAlign = ContentAlignment.MiddleLeft;
			// comboBox1
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new Point(156, 21);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size(49, 21);
			this.comboBox1.TabIndex = 2;
			// label39
			this.label39.AutoSize = true;
			this.label39.Location = new Point(23, 54);
			this.label39.Name = "label39";
			this.label39.Size = new Size(60, 13);
			this.label39.TabIndex = 0;
			this.label39.Text = "Workgroup";
			this.label39.TextAlign = ContentAlignment.MiddleLeft;
			// label40
			this.label40.AutoSize = true;
			this.label40.Location = new Point(23, 24);
			this.label40.Name = "label40";
			this.label40.Size = new Size(114, 13);
			this.label40.TabIndex = 0;
			this.label40.Text = "Local machine number";
			this.label40.TextAlign = ContentAlignment.MiddleLeft;
			// checkBox1
			this.checkBox1.CheckAlign = ContentAlignment.MiddleRight;
			this.checkBox1.Location = new Point(26, 110);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(144, 17);
			this.checkBox1.TabIndex = 1;
			this.checkBox1.Text = "Debug information";
			this.checkBox1.UseVisualStyleBackColor = true;
			// groupBox18
			this.groupBox18.Controls.Add(this.button2);
			this.groupBox18.Controls.Add(this.checkedListBox1);
			this.groupBox18.Location = new Point(212, 155);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new Size(442, 247);
			this.groupBox18.TabIndex = 3;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "Connections";
			// button2
			this.button2.Location = new Point(184, 218);
			this.button2.Name = "button2";
			this.button2.Size = new Size(75, 23);
			this.button2.TabIndex = 3;
			this.button2.Text = "Clear All";
			this.button2.UseVisualStyleBackColor = true;
			// checkedListBox1
			this.checkedListBox1.CheckOnClick = true;
			this.checkedListBox1.FormattingEnabled = true;
			this.checkedListBox1.Location = new Point(26, 28);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new Size(389, 184);
			this.checkedListBox1.TabIndex = 2;
			// label44
			this.label44.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Italic);
			this.label44.ForeColor = SystemColors.ControlLight;
			this.label44.Location = new Point(185, 25);
			this.label44.Name = "label44";
			this.label44.Size = new Size(662, 23);
			this.label44.TabIndex = 6;
			this.label44.Text = "VTR Engine Configuration";
			this.label44.TextAlign = ContentAlignment.MiddleCenter;
			// panel21
			this.panel21.BackColor = SystemColors.Control;
			this.panel21.Controls.Add(this.tabControl1);
			this.panel21.Location = new Point(82, 70);
			this.panel21.Name = "panel21";
			this.panel21.Size = new Size(867, 448);
			this.panel21.TabIndex = 4;
			// tabControl1
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Location = new Point(162, 137);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(543, 174);
			this.tabControl1.TabIndex = 0;
			// tabPage2
			this.tabPage2.Controls.Add(this.ucVtrTab1);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(535, 148);
			this.tabPage2.TabIndex = 0;
			this.tabPage2.Text = "VTR1";
			this.tabPage2.UseVisualStyleBackColor = true;
			// ucVtrTab1
			this.ucVtrTab1.BackColor = SystemColors.Control;
			this.ucVtrTab1.Location = new Point(0, 1);
			this.ucVtrTab1.Name = "ucVtrTab1";
			this.ucVtrTab1.Size = new Size(535, 146);
			this.ucVtrTab1.TabIndex = 0;
			// tabPage3
			this.tabPage3.Controls.Add(this.ucVtrTab2);
			this.tabPage3.Location = new Point(4, 22);
		}
	}
}
