/*
 * Sets layout, captions and nesting for controls on the form's configuration tabs, including grid
 * columns and their centred cell styles.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;

#endregion

namespace Remote_Installer
{
	public partial class frmEditConfig : System.Windows.Forms.Form
	{
		#region Initialization of form controls

		/// <summary>
		/// Each control field must already be non-null here; every local cell style is attached to
		/// one column or row style only.
		/// </summary>
		private void InitializeComponentPart6()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(535, 148);
			this.tabPage3.TabIndex = 1;
			this.tabPage3.Text = "VTR2";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// ucVtrTab2
			// 
			this.ucVtrTab2.BackColor = System.Drawing.SystemColors.Control;
			this.ucVtrTab2.Location = new System.Drawing.Point(0, 1);
			this.ucVtrTab2.Name = "ucVtrTab2";
			this.ucVtrTab2.Size = new System.Drawing.Size(535, 146);
			this.ucVtrTab2.TabIndex = 1;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.ucVtrTab3);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(535, 148);
			this.tabPage4.TabIndex = 2;
			this.tabPage4.Text = "VTR3";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// ucVtrTab3
			// 
			this.ucVtrTab3.BackColor = System.Drawing.SystemColors.Control;
			this.ucVtrTab3.Location = new System.Drawing.Point(0, 1);
			this.ucVtrTab3.Name = "ucVtrTab3";
			this.ucVtrTab3.Size = new System.Drawing.Size(535, 146);
			this.ucVtrTab3.TabIndex = 1;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.ucVtrTab4);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(535, 148);
			this.tabPage5.TabIndex = 3;
			this.tabPage5.Text = "VTR4";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// ucVtrTab4
			// 
			this.ucVtrTab4.BackColor = System.Drawing.SystemColors.Control;
			this.ucVtrTab4.Location = new System.Drawing.Point(0, 1);
			this.ucVtrTab4.Name = "ucVtrTab4";
			this.ucVtrTab4.Size = new System.Drawing.Size(535, 146);
			this.ucVtrTab4.TabIndex = 1;
			// 
			// label46
			// 
			this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
			this.label46.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.label46.Location = new System.Drawing.Point(186, 28);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(662, 23);
			this.label46.TabIndex = 7;
			this.label46.Text = "XT IP Addresses Configuration";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel23
			// 
			this.panel23.BackColor = System.Drawing.SystemColors.Control;
			this.panel23.Controls.Add(this.dataGridView1);
			this.panel23.Location = new System.Drawing.Point(82, 70);
			this.panel23.Name = "panel23";
			this.panel23.Size = new System.Drawing.Size(867, 448);
			this.panel23.TabIndex = 5;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.dataGridViewTextBoxColumn1,
									this.dataGridViewTextBoxColumn2,
									this.dataGridViewTextBoxColumn3,
									this.ipdIpAddressColumn1,
									this.dataGridViewTextBoxColumn4,
									this.dataGridViewTextBoxColumn5,
									this.dataGridViewTextBoxColumn6});
			this.dataGridView1.Location = new System.Drawing.Point(3, 68);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersWidth = 25;
			this.dataGridView1.Size = new System.Drawing.Size(856, 179);
			this.dataGridView1.TabIndex = 1;
			// 
			// dataGridViewTextBoxColumn1
			// 
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle9;
			this.dataGridViewTextBoxColumn1.HeaderText = "Serial Number";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn2
			// 
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle10;
			this.dataGridViewTextBoxColumn2.HeaderText = "Net number (LSM ID)";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Width = 160;
			// 
			// dataGridViewTextBoxColumn3
			// 
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle11;
			this.dataGridViewTextBoxColumn3.HeaderText = "Name";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			// 
			// ipdIpAddressColumn1
			// 
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ipdIpAddressColumn1.DefaultCellStyle = dataGridViewCellStyle12;
			this.ipdIpAddressColumn1.HeaderText = "IP Address";
			this.ipdIpAddressColumn1.Name = "ipdIpAddressColumn1";
			// 
			// dataGridViewTextBoxColumn4
			// 
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle13;
			this.dataGridViewTextBoxColumn4.HeaderText = "Port";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			// 
			// dataGridViewTextBoxColumn5
			// 
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle14;
			this.dataGridViewTextBoxColumn5.HeaderText = "User Name";
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			// 
			// dataGridViewTextBoxColumn6
			// 
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle15;
			this.dataGridViewTextBoxColumn6.HeaderText = "Password";
			this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// dataGridViewComboBoxColumn1
			// 
			this.dataGridViewComboBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewComboBoxColumn1.DefaultCellStyle = dataGridViewCellStyle16;
			this.dataGridViewComboBoxColumn1.HeaderText = "Video Display";
			this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
			this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// dataGridViewComboBoxColumn2
			// 
			this.dataGridViewComboBoxColumn2.HeaderText = "Grab Type";
			this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
			// 
			// dataGridViewComboBoxColumn3
			// 
			this.dataGridViewComboBoxColumn3.HeaderText = "Type";
			this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
			// 
			// dataGridViewComboBoxColumn4
			// 
			this.dataGridViewComboBoxColumn4.HeaderText = "Fallback";
			this.dataGridViewComboBoxColumn4.Name = "dataGridViewComboBoxColumn4";
			// 
			// dataGridViewComboBoxColumn5
			// 
			this.dataGridViewComboBoxColumn5.HeaderText = "File Format";
			this.dataGridViewComboBoxColumn5.Name = "dataGridViewComboBoxColumn5";
			// 
			// dataGridViewComboBoxColumn6
			// 
			this.dataGridViewComboBoxColumn6.HeaderText = "Default";
			this.dataGridViewComboBoxColumn6.Name = "dataGridViewComboBoxColumn6";
			// 
			// dataGridViewComboBoxColumn7
			// 
			this.dataGridViewComboBoxColumn7.HeaderText = "EDL Export Type";
			this.dataGridViewComboBoxColumn7.Name = "dataGridViewComboBoxColumn7";
			// 
			// dataGridViewComboBoxColumn8
			// 
			this.dataGridViewComboBoxColumn8.HeaderText = "File Format";
			this.dataGridViewComboBoxColumn8.Name = "dataGridViewComboBoxColumn8";
			// 
			// dataGridViewComboBoxColumn9
			// 
			this.dataGridViewComboBoxColumn9.HeaderText = "XML Unit";
			this.dataGridViewComboBoxColumn9.Name = "dataGridViewComboBoxColumn9";
			// 
			// dataGridViewComboBoxColumn10
			// 
			this.dataGridViewComboBoxColumn10.HeaderText = "XML Unit";
			this.dataGridViewComboBoxColumn10.Name = "dataGridViewComboBoxColumn10";
			// 
			// dataGridViewComboBoxColumn11
			// 
			this.dataGridViewComboBoxColumn11.HeaderText = "File Format";
			this.dataGridViewComboBoxColumn11.Name = "dataGridViewComboBoxColumn11";
			// 
			// dataGridViewComboBoxColumn12
			// 
			this.dataGridViewComboBoxColumn12.HeaderText = "XML Unit";
			this.dataGridViewComboBoxColumn12.Name = "dataGridViewComboBoxColumn12";
			// 
			// dataGridViewComboBoxColumn13
			// 
			this.dataGridViewComboBoxColumn13.HeaderText = "EDL Export Type";
			this.dataGridViewComboBoxColumn13.Name = "dataGridViewComboBoxColumn13";
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(140, 35);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(89, 17);
			this.checkBox2.TabIndex = 0;
			this.checkBox2.Text = "Hi-Low Mode";
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new System.Drawing.Point(140, 12);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(89, 17);
			this.checkBox3.TabIndex = 0;
			this.checkBox3.Text = "Hi-Low Mode";
			this.checkBox3.UseVisualStyleBackColor = true;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.SteelBlue;
			this.tabPage1.Controls.Add(this.label70);
			this.tabPage1.Controls.Add(this.panel29);
			this.tabPage1.ImageIndex = 0;
			this.tabPage1.Location = new System.Drawing.Point(4, 23);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(953, 575);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "IPD-Routing";
			// 
			// label70
			// 
			this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
			this.label70.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.label70.Location = new System.Drawing.Point(185, 25);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(662, 23);
			this.label70.TabIndex = 3;
			this.label70.Text = "Routing Service Configuration";
			this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel29
			// 
			this.panel29.BackColor = System.Drawing.SystemColors.Control;
			this.panel29.Controls.Add(this.groupBox14);
			this.panel29.Location = new System.Drawing.Point(82, 70);
			this.panel29.Name = "panel29";
			this.panel29.Size = new System.Drawing.Size(867, 509);
			this.panel29.TabIndex = 2;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.button4);
			this.groupBox14.Controls.Add(this.button5);
			this.groupBox14.Controls.Add(this.checkedListBox2);
			this.groupBox14.Location = new System.Drawing.Point(212, 131);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(442, 247);
			this.groupBox14.TabIndex = 3;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Connections";
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(246, 217);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(75, 23);
			this.button4.TabIndex = 4;
			this.button4.Text = "Advanced";
			this.button4.UseVisualStyleBackColor = true;
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(122, 218);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(75, 23);
			this.button5.TabIndex = 3;
			this.button5.Text = "Clear All";
			this.button5.UseVisualStyleBackColor = true;
			// 
			// checkedListBox2
			// 
			this.checkedListBox2.CheckOnClick = true;
			this.checkedListBox2.FormattingEnabled = true;
			this.checkedListBox2.Location = new System.Drawing.Point(26, 28);
			this.checkedListBox2.Name = "checkedListBox2";
			this.checkedListBox2.Size = new System.Drawing.Size(389, 184);
			this.checkedListBox2.TabIndex = 2;
			// 
			// tabPage6
			// 
			this.tabPage6.BackColor = System.Drawing.Color.SteelBlue;
			this.tabPage6.Controls.Add(this.panel30);
			this.tabPage6.Controls.Add(this.label78);
			this.tabPage6.ImageIndex = 1;
			this.tabPage6.Location = new System.Drawing.Point(4, 23);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage6.Size = new System.Drawing.Size(953, 575);
			this.tabPage6.TabIndex = 1;
			this.tabPage6.Text = "SynchroDB";
			// 
			// panel30
			// 
			this.panel30.BackColor = System.Drawing.SystemColors.Control;
			this.panel30.Controls.Add(this.groupBox26);
			this.panel30.Controls.Add(this.groupBox27);
			this.panel30.Controls.Add(this.groupBox28);
			this.panel30.Controls.Add(this.groupBox29);
			this.panel30.Controls.Add(this.groupBox30);
			this.panel30.Location = new System.Drawing.Point(82, 70);
			this.panel30.Name = "panel30";
			this.panel30.Size = new System.Drawing.Size(867, 505);
			this.panel30.TabIndex = 2;
			// 
			// groupBox26
			// 
			this.groupBox26.Controls.Add(this.checkedListBox3);
			this.groupBox26.Location = new System.Drawing.Point(495, 197);
			this.groupBox26.Name = "groupBox26";
			this.groupBox26.Size = new System.Drawing.Size(355, 130);
			this.groupBox26.TabIndex = 9;
			this.groupBox26.TabStop = false;
			this.groupBox26.Text = "Directory List";
			// 
			// checkedListBox3
			// 
			this.checkedListBox3.CheckOnClick = true;
			this.checkedListBox3.FormattingEnabled = true;
			this.checkedListBox3.Location = new System.Drawing.Point(16, 15);
			this.checkedListBox3.Name = "checkedListBox3";
			this.checkedListBox3.Size = new System.Drawing.Size(333, 109);
			this.checkedListBox3.TabIndex = 0;
			// 
			// groupBox27
			// 
			this.groupBox27.Controls.Add(this.checkBox4);
			this.groupBox27.Location = new System.Drawing.Point(9, 384);
			this.groupBox27.Name = "groupBox27";
			this.groupBox27.Size = new System.Drawing.Size(467, 61);
			this.groupBox27.TabIndex = 8;
			this.groupBox27.TabStop = false;
			this.groupBox27.Text = "Master Management";
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.Location = new System.Drawing.Point(31, 28);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(109, 17);
			this.checkBox4.TabIndex = 7;
			this.checkBox4.Text = "Master Candidate";
			this.checkBox4.UseVisualStyleBackColor = true;
			// 
			// groupBox28
			// 
			this.groupBox28.Controls.Add(this.label71);
			this.groupBox28.Controls.Add(this.radioButton1);
			this.groupBox28.Controls.Add(this.radioButton2);
			this.groupBox28.Controls.Add(this.label72);
			this.groupBox28.Controls.Add(this.label73);
			this.groupBox28.Controls.Add(this.radioButton3);
			this.groupBox28.Location = new System.Drawing.Point(9, 197);
			this.groupBox28.Name = "groupBox28";
			this.groupBox28.Size = new System.Drawing.Size(467, 130);
			this.groupBox28.TabIndex = 5;
			this.groupBox28.TabStop = false;
			this.groupBox28.Text = "Directory Sharing Configuration";
			// 
			// label71
			// 
			this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label71.Location = new System.Drawing.Point(74, 105);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(163, 18);
			this.label71.TabIndex = 7;
			this.label71.Text = "SynchroDB will not manage any directory";
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(32, 85);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(51, 17);
			this.radioButton1.TabIndex = 3;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "None";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(32, 53);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(65, 17);
			this.radioButton2.TabIndex = 2;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "Network";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// label72
			// 
			this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label72.Location = new System.Drawing.Point(74, 72);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(392, 43);
			this.label72.TabIndex = 6;
			this.label72.Text = "SynchroDB will automatically share the management of the directories not managed";
			// 
			// label73
			// 
			this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label73.Location = new System.Drawing.Point(73, 39);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(330, 22);
			this.label73.TabIndex = 5;
			this.label73.Text = "SynchroDB will only manage directories which are specified in the list";
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new System.Drawing.Point(31, 19);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(134, 17);
			this.radioButton3.TabIndex = 1;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = "Restricted Stand-Alone";
			this.radioButton3.UseVisualStyleBackColor = true;
			// 
			// groupBox29
			// 
			this.groupBox29.Controls.Add(this.label74);
			this.groupBox29.Controls.Add(this.radioButton4);
			this.groupBox29.Controls.Add(this.radioButton5);
			this.groupBox29.Controls.Add(this.label75);
			this.groupBox29.Controls.Add(this.label76);
			this.groupBox29.Controls.Add(this.radioButton6);
			this.groupBox29.Location = new System.Drawing.Point(9, 8);
			this.groupBox29.Name = "groupBox29";
			this.groupBox29.Size = new System.Drawing.Size(467, 130);
			this.groupBox29.TabIndex = 5;
			this.groupBox29.TabStop = false;
			this.groupBox29.Text = "Lsm Sharing Configuration";
			// 
			// label74
			// 
			this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label74.Location = new System.Drawing.Point(74, 105);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(163, 18);
			this.label74.TabIndex = 7;
			this.label74.Text = "SynchroDB will not manage any XT";
			// 
			// radioButton4
			// 
			this.radioButton4.AutoSize = true;
			this.radioButton4.Location = new System.Drawing.Point(32, 85);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(51, 17);
			this.radioButton4.TabIndex = 3;
			this.radioButton4.TabStop = true;
			this.radioButton4.Text = "None";
			this.radioButton4.UseVisualStyleBackColor = true;
			// 
			// radioButton5
			// 
			this.radioButton5.AutoSize = true;
			this.radioButton5.Location = new System.Drawing.Point(32, 53);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(65, 17);
			this.radioButton5.TabIndex = 2;
			this.radioButton5.TabStop = true;
			this.radioButton5.Text = "Network";
			this.radioButton5.UseVisualStyleBackColor = true;
			// 
			// label75
			// 
			this.label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label75.Location = new System.Drawing.Point(74, 72);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(392, 43);
			this.label75.TabIndex = 6;
			this.label75.Text = "SynchroDB will automatically share the management of the XT not managed in the ro" +
			"uting table";
			// 
			// label76
			// 
			this.label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label76.Location = new System.Drawing.Point(73, 39);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(330, 22);
			this.label76.TabIndex = 5;
			this.label76.Text = "SynchroDB will only manage XT servers which are specified in the list";
			// 
			// radioButton6
			// 
			this.radioButton6.AutoSize = true;
			this.radioButton6.Location = new System.Drawing.Point(31, 19);
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.Size = new System.Drawing.Size(134, 17);
			this.radioButton6.TabIndex = 1;
			this.radioButton6.TabStop = true;
			this.radioButton6.Text = "Restricted Stand-Alone";
			this.radioButton6.UseVisualStyleBackColor = true;
			// 
			// groupBox30
			// 
			this.groupBox30.Controls.Add(this.button6);
			this.groupBox30.Controls.Add(this.button7);
			this.groupBox30.Controls.Add(this.listView1);
			this.groupBox30.Controls.Add(this.button8);
			this.groupBox30.Controls.Add(this.textBox3);
			this.groupBox30.Controls.Add(this.label77);
			this.groupBox30.Location = new System.Drawing.Point(495, 8);
			this.groupBox30.Name = "groupBox30";
			this.groupBox30.Size = new System.Drawing.Size(355, 130);
			this.groupBox30.TabIndex = 6;
			this.groupBox30.TabStop = false;
			this.groupBox30.Text = "Lsm Serial Number List";
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(204, 105);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(75, 23);
			this.button6.TabIndex = 5;
			this.button6.Text = "Remove All";
			this.button6.UseVisualStyleBackColor = true;
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(98, 105);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(75, 23);
			this.button7.TabIndex = 4;
			this.button7.Text = "Remove";
			this.button7.UseVisualStyleBackColor = true;
			// 
			// listView1
			// 
			this.listView1.Location = new System.Drawing.Point(16, 37);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(333, 65);
			this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listView1.TabIndex = 3;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.List;
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(204, 13);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(36, 23);
			this.button8.TabIndex = 2;
			this.button8.Text = "Add";
			this.button8.UseVisualStyleBackColor = true;
			// 
			// textBox3
			// 
			this.textBox3.Location = new System.Drawing.Point(98, 15);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(100, 20);
			this.textBox3.TabIndex = 1;
			// 
			// label77
			// 
			this.label77.AutoSize = true;
			this.label77.Location = new System.Drawing.Point(13, 19);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(79, 13);
			this.label77.TabIndex = 0;
			this.label77.Text = "Serial Number :";
			// 
			// label78
			// 
			this.label78.BackColor = System.Drawing.Color.SteelBlue;
			this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
			this.label78.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.label78.Location = new System.Drawing.Point(185, 25);
			this.label78.Name = "label78";
			this.label78.Size = new System.Drawing.Size(662, 23);
			this.label78.TabIndex = 3;
			this.label78.Text = "SynchroDB Configuration";
			this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabPage7
			// 
			this.tabPage7.BackColor = System.Drawing.Color.SteelBlue;
			this.tabPage7.Controls.Add(this.panel31);
			this.tabPage7.ImageIndex = 2;
			this.tabPage7.Location = new System.Drawing.Point(4, 23);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(953, 575);
			this.tabPage7.TabIndex = 2;
			this.tabPage7.Text = "IP-Director";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// panel31
			// 
			this.panel31.BackColor = System.Drawing.Color.SteelBlue;
			this.panel31.Controls.Add(this.label79);
			this.panel31.Controls.Add(this.panel32);
			this.panel31.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel31.Location = new System.Drawing.Point(0, 0);
			this.panel31.Name = "panel31";
			this.panel31.Size = new System.Drawing.Size(953, 575);
			this.panel31.TabIndex = 1;
			// 
			// label79
			// 
			this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
			this.label79.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.label79.Location = new System.Drawing.Point(185, 25);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(662, 23);
			this.label79.TabIndex = 3;
			this.label79.Text = "IP-Director Configuration";
			this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel32
			// 
			this.panel32.BackColor = System.Drawing.SystemColors.Control;
			this.panel32.Controls.Add(this.groupBox31);
			this.panel32.Location = new System.Drawing.Point(82, 70);
			this.panel32.Name = "panel32";
			this.panel32.Size = new System.Drawing.Size(867, 509);
			this.panel32.TabIndex = 2;
			// 
			// groupBox31
			// 
			this.groupBox31.Controls.Add(this.dataGridView2);
			this.groupBox31.Location = new System.Drawing.Point(10, 6);
			this.groupBox31.Name = "groupBox31";
			this.groupBox31.Size = new System.Drawing.Size(846, 496);
			this.groupBox31.TabIndex = 2;
			this.groupBox31.TabStop = false;
			this.groupBox31.Text = "Channel Management";
			// 
			// dataGridView2
			// 
			this.dataGridView2.AllowUserToAddRows = false;
			dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle17;
			this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.dataGridViewCheckBoxColumn1,
									this.dataGridViewTextBoxColumn13,
									this.dataGridViewComboBoxColumn14});
			this.dataGridView2.Location = new System.Drawing.Point(7, 20);
			this.dataGridView2.MultiSelect = false;
			this.dataGridView2.Name = "dataGridView2";
			this.dataGridView2.RowHeadersVisible = false;
			this.dataGridView2.Size = new System.Drawing.Size(833, 470);
			this.dataGridView2.TabIndex = 0;
			// 
			// dataGridViewCheckBoxColumn1
			// 
			this.dataGridViewCheckBoxColumn1.HeaderText = "Linked";
			this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
			this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewCheckBoxColumn1.Width = 50;
			// 
			// dataGridViewTextBoxColumn13
			// 
			dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle18;
			this.dataGridViewTextBoxColumn13.HeaderText = "Channel";
			this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
			this.dataGridViewTextBoxColumn13.ReadOnly = true;
			this.dataGridViewTextBoxColumn13.Width = 350;
			// 
			// dataGridViewComboBoxColumn14
			// 
			this.dataGridViewComboBoxColumn14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewComboBoxColumn14.DefaultCellStyle = dataGridViewCellStyle19;
			this.dataGridViewComboBoxColumn14.HeaderText = "Video Display";
			this.dataGridViewComboBoxColumn14.Name = "dataGridViewComboBoxColumn14";
			this.dataGridViewComboBoxColumn14.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewComboBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// tabPage8
			// 
			this.tabPage8.BackColor = System.Drawing.Color.SteelBlue;
			this.tabPage8.Controls.Add(this.panel33);
			this.tabPage8.ImageIndex = 3;
			this.tabPage8.Location = new System.Drawing.Point(4, 23);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(953, 575);
			this.tabPage8.TabIndex = 3;
			this.tabPage8.Text = "IP-Scheduler";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// panel33
			// 
			this.panel33.BackColor = System.Drawing.Color.SteelBlue;
			this.panel33.Controls.Add(this.panel34);
			this.panel33.Controls.Add(this.label80);
			this.panel33.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel33.Location = new System.Drawing.Point(0, 0);
			this.panel33.Name = "panel33";
			this.panel33.Size = new System.Drawing.Size(953, 575);
			this.panel33.TabIndex = 1;
			// 
			// panel34
			// 
			this.panel34.BackColor = System.Drawing.SystemColors.Control;
			this.panel34.Controls.Add(this.groupBox32);
			this.panel34.Location = new System.Drawing.Point(107, 70);
			this.panel34.Name = "panel34";
			this.panel34.Size = new System.Drawing.Size(850, 509);
			this.panel34.TabIndex = 15;
			// 
			// groupBox32
			// 
			this.groupBox32.Controls.Add(this.panel35);
			this.groupBox32.Controls.Add(this.panel36);
			this.groupBox32.Location = new System.Drawing.Point(1, 23);
			this.groupBox32.Name = "groupBox32";
			this.groupBox32.Size = new System.Drawing.Size(839, 479);
			this.groupBox32.TabIndex = 9;
			this.groupBox32.TabStop = false;
			// 
			// panel35
			// 
			this.panel35.Controls.Add(this.dataGridView3);
			this.panel35.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel35.Location = new System.Drawing.Point(3, 16);
			this.panel35.Name = "panel35";
			this.panel35.Size = new System.Drawing.Size(833, 427);
			this.panel35.TabIndex = 16;
			// 
			// dataGridView3
			// 
			this.dataGridView3.AllowUserToAddRows = false;
			this.dataGridView3.AllowUserToDeleteRows = false;
			this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView3.Location = new System.Drawing.Point(0, 0);
			this.dataGridView3.MultiSelect = false;
			this.dataGridView3.Name = "dataGridView3";
			this.dataGridView3.Size = new System.Drawing.Size(833, 427);
			this.dataGridView3.TabIndex = 11;
			// 
			// panel36
			// 
			this.panel36.Controls.Add(this.button9);
			this.panel36.Controls.Add(this.button10);
			this.panel36.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel36.Location = new System.Drawing.Point(3, 443);
			this.panel36.Name = "panel36";
			this.panel36.Size = new System.Drawing.Size(833, 33);
			this.panel36.TabIndex = 18;
			// 
			// button9
			// 
			this.button9.Enabled = false;
			this.button9.Location = new System.Drawing.Point(456, 7);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(75, 23);
			this.button9.TabIndex = 10;
			this.button9.Text = "Delete";
			this.button9.UseVisualStyleBackColor = true;
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(303, 7);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(74, 23);
			this.button10.TabIndex = 9;
			this.button10.Text = "New";
			this.button10.UseVisualStyleBackColor = true;
			// 
			// label80
			// 
			this.label80.BackColor = System.Drawing.Color.SteelBlue;
			this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
			this.label80.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.label80.Location = new System.Drawing.Point(185, 25);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(662, 23);
			this.label80.TabIndex = 3;
			this.label80.Text = "IP-Scheduler Configuration";
			this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabPage9
			// 
			this.tabPage9.BackColor = System.Drawing.Color.SteelBlue;
			this.tabPage9.Controls.Add(this.label81);
			this.tabPage9.Controls.Add(this.panel37);
			this.tabPage9.Location = new System.Drawing.Point(4, 23);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(953, 575);
			this.tabPage9.TabIndex = 15;
			this.tabPage9.Text = "Services";
			// 
			// label81
			// 
			this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
			this.label81.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.label81.Location = new System.Drawing.Point(185, 25);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(662, 23);
			this.label81.TabIndex = 7;
			this.label81.Text = "Services Configuration";
			this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel37
			// 
			this.panel37.BackColor = System.Drawing.SystemColors.Control;
			this.panel37.Controls.Add(this.groupBox33);
			this.panel37.Location = new System.Drawing.Point(82, 70);
			this.panel37.Name = "panel37";
			this.panel37.Size = new System.Drawing.Size(867, 509);
			this.panel37.TabIndex = 6;
			// 
			// groupBox33
			// 
			this.groupBox33.Controls.Add(this.textBox4);
			this.groupBox33.Controls.Add(this.textBox5);
			this.groupBox33.Controls.Add(this.checkBox5);
			this.groupBox33.Controls.Add(this.label82);
			this.groupBox33.Controls.Add(this.label83);
			this.groupBox33.Location = new System.Drawing.Point(310, 165);
			this.groupBox33.Name = "groupBox33";
			this.groupBox33.Size = new System.Drawing.Size(247, 179);
			this.groupBox33.TabIndex = 0;
			this.groupBox33.TabStop = false;
			this.groupBox33.Text = "Services will be logged on as";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(101, 75);
			this.textBox4.Name = "textBox4";
			this.textBox4.PasswordChar = '*';
			this.textBox4.Size = new System.Drawing.Size(100, 20);
			this.textBox4.TabIndex = 1;
			this.textBox4.Text = "PASSWORD_PLACEHOLDER";
			// 
			// textBox5
			// 
			this.textBox5.Location = new System.Drawing.Point(101, 48);
			this.textBox5.Name = "textBox5";
			this.textBox5.Size = new System.Drawing.Size(100, 20);
			this.textBox5.TabIndex = 0;
			this.textBox5.Text = "dvb";
			// 
			// checkBox5
			// 
			this.checkBox5.AutoSize = true;
			this.checkBox5.Location = new System.Drawing.Point(83, 113);
			this.checkBox5.Name = "checkBox5";
			this.checkBox5.Size = new System.Drawing.Size(122, 17);
			this.checkBox5.TabIndex = 2;
			this.checkBox5.Text = "Auto create the user";
			this.checkBox5.UseVisualStyleBackColor = true;
			// 
			// label82
			// 
			this.label82.AutoSize = true;
			this.label82.Location = new System.Drawing.Point(42, 78);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(59, 13);
			this.label82.TabIndex = 0;
			this.label82.Text = "Password :";
			// 
			// label83
			// 
			this.label83.AutoSize = true;
			this.label83.Location = new System.Drawing.Point(42, 51);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(39, 13);
			this.label83.TabIndex = 0;
			this.label83.Text = "Login :";
			// 
			// tabPage10
			// 
			this.tabPage10.BackColor = System.Drawing.Color.SteelBlue;
			this.tabPage10.Controls.Add(this.label84);
			this.tabPage10.Controls.Add(this.panel38);
			this.tabPage10.ImageIndex = 4;
			this.tabPage10.Location = new System.Drawing.Point(4, 23);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Size = new System.Drawing.Size(953, 575);
			this.tabPage10.TabIndex = 4;
			this.tabPage10.Text = "Database";
			// 
			// label84
			// 
			this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
			this.label84.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.label84.Location = new System.Drawing.Point(185, 25);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(662, 23);
			this.label84.TabIndex = 5;
			this.label84.Text = "Database";
			this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel38
			// 
			this.panel38.BackColor = System.Drawing.SystemColors.Control;
			this.panel38.Controls.Add(this.groupBox34);
			this.panel38.Location = new System.Drawing.Point(82, 70);
			this.panel38.Name = "panel38";
			this.panel38.Size = new System.Drawing.Size(867, 509);
			this.panel38.TabIndex = 4;
			// 
			// groupBox34
			// 
			this.groupBox34.Controls.Add(this.maskedTextBox1);
			this.groupBox34.Controls.Add(this.textBox6);
			this.groupBox34.Controls.Add(this.label85);
			this.groupBox34.Controls.Add(this.textBox7);
			this.groupBox34.Controls.Add(this.textBox8);
			this.groupBox34.Controls.Add(this.label86);
			this.groupBox34.Controls.Add(this.label87);
			this.groupBox34.Controls.Add(this.label88);
			this.groupBox34.Location = new System.Drawing.Point(212, 148);
			this.groupBox34.Name = "groupBox34";
			this.groupBox34.Size = new System.Drawing.Size(442, 213);
			this.groupBox34.TabIndex = 5;
			this.groupBox34.TabStop = false;
			this.groupBox34.Text = "Database Information";
			// 
			// maskedTextBox1
			// 
			this.maskedTextBox1.Location = new System.Drawing.Point(175, 152);
			this.maskedTextBox1.Name = "maskedTextBox1";
			this.maskedTextBox1.PasswordChar = '*';
			this.maskedTextBox1.Size = new System.Drawing.Size(225, 20);
			this.maskedTextBox1.TabIndex = 3;
			// 
			// textBox6
			// 
			this.textBox6.Location = new System.Drawing.Point(175, 40);
			this.textBox6.Name = "textBox6";
			this.textBox6.Size = new System.Drawing.Size(225, 20);
			this.textBox6.TabIndex = 0;
			// 
			// label85
			// 
			this.label85.AutoSize = true;
			this.label85.Location = new System.Drawing.Point(42, 43);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(84, 13);
			this.label85.TabIndex = 4;
			this.label85.Text = "Database Name";
			this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox7
			// 
			this.textBox7.Location = new System.Drawing.Point(175, 126);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(225, 20);
			this.textBox7.TabIndex = 2;
			// 
			// textBox8
			// 
			this.textBox8.Location = new System.Drawing.Point(175, 66);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(225, 20);
			this.textBox8.TabIndex = 1;
			// 
			// label86
			// 
			this.label86.AutoSize = true;
			this.label86.Location = new System.Drawing.Point(42, 152);
			this.label86.Name = "label86";
			this.label86.Size = new System.Drawing.Size(53, 13);
			this.label86.TabIndex = 0;
			this.label86.Text = "Password";
			this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label87
			// 
			this.label87.AutoSize = true;
			this.label87.Location = new System.Drawing.Point(42, 129);
			this.label87.Name = "label87";
			this.label87.Size = new System.Drawing.Size(55, 13);
			this.label87.TabIndex = 0;
			this.label87.Text = "Username";
			this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label88
			// 
			this.label88.AutoSize = true;
			this.label88.Location = new System.Drawing.Point(42, 69);
			this.label88.Name = "label88";
			this.label88.Size = new System.Drawing.Size(38, 13);
			this.label88.TabIndex = 0;
			this.label88.Text = "Server";
			this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabPage11
			// 
			this.tabPage11.BackColor = System.Drawing.Color.SteelBlue;
			this.tabPage11.Controls.Add(this.label89);
			this.tabPage11.Controls.Add(this.panel39);
			this.tabPage11.ImageIndex = 4;
			this.tabPage11.Location = new System.Drawing.Point(4, 23);
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.Size = new System.Drawing.Size(953, 575);
			this.tabPage11.TabIndex = 5;
			this.tabPage11.Text = "General";
			// 
			// label89
			// 
			this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
			this.label89.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.label89.Location = new System.Drawing.Point(185, 25);
			this.label89.Name = "label89";
			this.label89.Size = new System.Drawing.Size(662, 23);
			this.label89.TabIndex = 5;
			this.label89.Text = "General Parameters";
			this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel39
			// 
			this.panel39.BackColor = System.Drawing.SystemColors.Control;
			this.panel39.Controls.Add(this.groupBox35);
			this.panel39.Controls.Add(this.groupBox36);
			this.panel39.Controls.Add(this.groupBox37);
			this.panel39.Location = new System.Drawing.Point(107, 70);
			this.panel39.Name = "panel39";
			this.panel39.Size = new System.Drawing.Size(850, 509);
			this.panel39.TabIndex = 4;
			// 
			// groupBox35
			// 
			this.groupBox35.Controls.Add(this.checkBox6);
			this.groupBox35.Controls.Add(this.checkBox7);
			this.groupBox35.Controls.Add(this.textBox9);
			this.groupBox35.Controls.Add(this.label90);
			this.groupBox35.Location = new System.Drawing.Point(13, 355);
			this.groupBox35.Name = "groupBox35";
			this.groupBox35.Size = new System.Drawing.Size(825, 76);
			this.groupBox35.TabIndex = 3;
			this.groupBox35.TabStop = false;
			this.groupBox35.Text = "Database Explorer";
			// 
			// checkBox6
			// 
			this.checkBox6.AutoSize = true;
			this.checkBox6.Location = new System.Drawing.Point(154, 42);
			this.checkBox6.Name = "checkBox6";
			this.checkBox6.Size = new System.Drawing.Size(145, 17);
			this.checkBox6.TabIndex = 6;
			this.checkBox6.Text = "Auto-refresh in filter mode";
			this.checkBox6.UseVisualStyleBackColor = true;
			// 
			// checkBox7
			// 
			this.checkBox7.AutoSize = true;
			this.checkBox7.Location = new System.Drawing.Point(154, 19);
			this.checkBox7.Name = "checkBox7";
			this.checkBox7.Size = new System.Drawing.Size(214, 17);
			this.checkBox7.TabIndex = 5;
			this.checkBox7.Text = "Auto-refresh mode of Database Explorer";
			this.checkBox7.UseVisualStyleBackColor = true;
			// 
			// textBox9
			// 
			this.textBox9.Location = new System.Drawing.Point(612, 20);
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new System.Drawing.Size(59, 20);
			this.textBox9.TabIndex = 4;
			this.textBox9.Text = "1000";
			this.textBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label90
			// 
			this.label90.Location = new System.Drawing.Point(429, 20);
			this.label90.Name = "label90";
			this.label90.Size = new System.Drawing.Size(163, 29);
			this.label90.TabIndex = 3;
			this.label90.Text = "Max number of items to display in browser (if activated)";
			// 
			// groupBox36
			// 
			this.groupBox36.Controls.Add(this.checkBox8);
			this.groupBox36.Controls.Add(this.checkBox9);
			this.groupBox36.Controls.Add(this.checkBox10);
			this.groupBox36.Controls.Add(this.checkBox11);
			this.groupBox36.Controls.Add(this.checkBox12);
			this.groupBox36.Location = new System.Drawing.Point(13, 434);
			this.groupBox36.Name = "groupBox36";
			this.groupBox36.Size = new System.Drawing.Size(825, 68);
			this.groupBox36.TabIndex = 1;
			this.groupBox36.TabStop = false;
			this.groupBox36.Text = "Associations";
			// 
			// checkBox8
			// 
			this.checkBox8.AutoSize = true;
			this.checkBox8.Location = new System.Drawing.Point(332, 42);
			this.checkBox8.Name = "checkBox8";
			this.checkBox8.Size = new System.Drawing.Size(186, 17);
			this.checkBox8.TabIndex = 0;
			this.checkBox8.Text = "Auto-associate level rating to clips";
			this.checkBox8.UseVisualStyleBackColor = true;
			// 
			// checkBox9
			// 
			this.checkBox9.AutoSize = true;
			this.checkBox9.Location = new System.Drawing.Point(332, 19);
			this.checkBox9.Name = "checkBox9";
			this.checkBox9.Size = new System.Drawing.Size(181, 17);
			this.checkBox9.TabIndex = 0;
			this.checkBox9.Text = "Auto-associate Keywords to clips";
			this.checkBox9.UseVisualStyleBackColor = true;
			// 
			// checkBox10
			// 
			this.checkBox10.AutoSize = true;
			this.checkBox10.Location = new System.Drawing.Point(106, 42);
			this.checkBox10.Name = "checkBox10";
			this.checkBox10.Size = new System.Drawing.Size(164, 17);
			this.checkBox10.TabIndex = 0;
			this.checkBox10.Text = "Auto-associate clip at startUp";
			this.checkBox10.UseVisualStyleBackColor = true;
			// 
			// checkBox11
			// 
			this.checkBox11.AutoSize = true;
			this.checkBox11.Location = new System.Drawing.Point(604, 19);
			this.checkBox11.Name = "checkBox11";
			this.checkBox11.Size = new System.Drawing.Size(115, 17);
			this.checkBox11.TabIndex = 0;
			this.checkBox11.Text = "Notify Associations";
			this.checkBox11.UseVisualStyleBackColor = true;
			// 
			// checkBox12
			// 
			this.checkBox12.AutoSize = true;
			this.checkBox12.Location = new System.Drawing.Point(106, 19);
			this.checkBox12.Name = "checkBox12";
			this.checkBox12.Size = new System.Drawing.Size(154, 17);
			this.checkBox12.TabIndex = 0;
			this.checkBox12.Text = "Auto-associate clips to logs";
			this.checkBox12.UseVisualStyleBackColor = true;
			// 
			// groupBox37
			// 
			this.groupBox37.Controls.Add(this.label91);
			this.groupBox37.Controls.Add(this.textBox10);
			this.groupBox37.Controls.Add(this.label92);
			this.groupBox37.Controls.Add(this.label93);
			this.groupBox37.Controls.Add(this.label94);
			this.groupBox37.Controls.Add(this.textBox11);
			this.groupBox37.Controls.Add(this.label95);
			this.groupBox37.Controls.Add(this.textBox12);
			this.groupBox37.Controls.Add(this.label96);
			this.groupBox37.Controls.Add(this.textBox13);
			this.groupBox37.Controls.Add(this.label97);
			this.groupBox37.Controls.Add(this.textBox14);
			this.groupBox37.Controls.Add(this.textBox15);
			this.groupBox37.Controls.Add(this.button11);
			this.groupBox37.Controls.Add(this.button12);
			this.groupBox37.Controls.Add(this.textBox16);
			this.groupBox37.Controls.Add(this.textBox17);
			this.groupBox37.Controls.Add(this.label98);
			this.groupBox37.Controls.Add(this.checkBox13);
			this.groupBox37.Controls.Add(this.comboBox2);
			this.groupBox37.Controls.Add(this.label99);
			this.groupBox37.Controls.Add(this.textBox18);
			this.groupBox37.Controls.Add(this.label100);
			this.groupBox37.Controls.Add(this.checkBox14);
			this.groupBox37.Controls.Add(this.label101);
			this.groupBox37.Controls.Add(this.checkBox15);
			this.groupBox37.Controls.Add(this.checkBox16);
			this.groupBox37.Location = new System.Drawing.Point(13, 3);
			this.groupBox37.Name = "groupBox37";
			this.groupBox37.Size = new System.Drawing.Size(825, 346);
			this.groupBox37.TabIndex = 0;
			this.groupBox37.TabStop = false;
			this.groupBox37.Text = "General";
			// 
			// label91
			// 
			this.label91.AutoSize = true;
			this.label91.Location = new System.Drawing.Point(15, 302);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(134, 13);
			this.label91.TabIndex = 18;
			this.label91.Text = "Purge Frequency (in hours)";
			this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBox10
			// 
			this.textBox10.Location = new System.Drawing.Point(175, 299);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new System.Drawing.Size(36, 20);
			this.textBox10.TabIndex = 17;
			this.textBox10.Text = "48";
			this.textBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label92
			// 
			this.label92.AutoSize = true;
			this.label92.Location = new System.Drawing.Point(488, 139);
			this.label92.Name = "label92";
			this.label92.Size = new System.Drawing.Size(143, 13);
			this.label92.TabIndex = 16;
			this.label92.Text = "Number of ping before failure";
			// 
			// label93
			// 
			this.label93.AutoSize = true;
			this.label93.Location = new System.Drawing.Point(488, 111);
			this.label93.Name = "label93";
			this.label93.Size = new System.Drawing.Size(141, 13);
			this.label93.TabIndex = 16;
			this.label93.Text = "Ping timeout (in milliseconds)";
			// 
			// label94
			// 
			this.label94.AutoSize = true;
			this.label94.Location = new System.Drawing.Point(488, 79);
			this.label94.Name = "label94";
			this.label94.Size = new System.Drawing.Size(206, 13);
			this.label94.TabIndex = 16;
			this.label94.Text = "Database connection timeout (in seconds)";
			// 
			// textBox11
			// 
			this.textBox11.Location = new System.Drawing.Point(697, 136);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(59, 20);
			this.textBox11.TabIndex = 15;
			this.textBox11.Text = "3";
			this.textBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label95
			// 
			this.label95.AutoSize = true;
			this.label95.Location = new System.Drawing.Point(15, 257);
			this.label95.Name = "label95";
			this.label95.Size = new System.Drawing.Size(121, 13);
			this.label95.TabIndex = 16;
			this.label95.Text = "XML File history in folder";
			// 
			// textBox12
			// 
			this.textBox12.Location = new System.Drawing.Point(697, 108);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(59, 20);
			this.textBox12.TabIndex = 15;
			this.textBox12.Text = "200";
			this.textBox12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label96
			// 
			this.label96.AutoSize = true;
			this.label96.Location = new System.Drawing.Point(488, 48);
			this.label96.Name = "label96";
			this.label96.Size = new System.Drawing.Size(126, 13);
			this.label96.TabIndex = 16;
			this.label96.Text = "Max number of IP Logger";
			// 
			// textBox13
			// 
			this.textBox13.Location = new System.Drawing.Point(697, 76);
			this.textBox13.Name = "textBox13";
			this.textBox13.Size = new System.Drawing.Size(59, 20);
			this.textBox13.TabIndex = 15;
			this.textBox13.Text = "5";
			this.textBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label97
			// 
			this.label97.AutoSize = true;
			this.label97.Location = new System.Drawing.Point(488, 19);
			this.label97.Name = "label97";
			this.label97.Size = new System.Drawing.Size(167, 13);
			this.label97.TabIndex = 16;
			this.label97.Text = "Max number of Database Explorer";
			// 
			// textBox14
			// 
			this.textBox14.Location = new System.Drawing.Point(697, 45);
			this.textBox14.Name = "textBox14";
			this.textBox14.Size = new System.Drawing.Size(59, 20);
			this.textBox14.TabIndex = 15;
			this.textBox14.Text = "2";
			this.textBox14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// textBox15
			// 
			this.textBox15.Location = new System.Drawing.Point(697, 16);
			this.textBox15.Name = "textBox15";
			this.textBox15.Size = new System.Drawing.Size(59, 20);
			this.textBox15.TabIndex = 15;
			this.textBox15.Text = "4";
			this.textBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// button11
			// 
			this.button11.Enabled = false;
			this.button11.Location = new System.Drawing.Point(383, 254);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(75, 20);
			this.button11.TabIndex = 14;
			this.button11.Text = "Browse";
			this.button11.UseVisualStyleBackColor = true;
			// 
			// button12
			// 
			this.button12.Enabled = false;
			this.button12.Location = new System.Drawing.Point(383, 221);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(75, 20);
			this.button12.TabIndex = 14;
			this.button12.Text = "Browse";
			this.button12.UseVisualStyleBackColor = true;
			// 
			// textBox16
			// 
			this.textBox16.Enabled = false;
			this.textBox16.Location = new System.Drawing.Point(142, 254);
			this.textBox16.Name = "textBox16";
			this.textBox16.Size = new System.Drawing.Size(235, 20);
			this.textBox16.TabIndex = 13;
			// 
			// textBox17
			// 
			this.textBox17.Enabled = false;
			this.textBox17.Location = new System.Drawing.Point(84, 222);
			this.textBox17.Name = "textBox17";
			this.textBox17.Size = new System.Drawing.Size(293, 20);
			this.textBox17.TabIndex = 13;
			// 
			// label98
			// 
			this.label98.Location = new System.Drawing.Point(33, 225);
			this.label98.Name = "label98";
			this.label98.Size = new System.Drawing.Size(178, 21);
			this.label98.TabIndex = 12;
			this.label98.Text = "in folder";
			// 
			// checkBox13
			// 
			this.checkBox13.AutoSize = true;
			this.checkBox13.Location = new System.Drawing.Point(18, 199);
			this.checkBox13.Name = "checkBox13";
			this.checkBox13.Size = new System.Drawing.Size(135, 17);
			this.checkBox13.TabIndex = 11;
			this.checkBox13.Text = "Activate Playlist LiveBit";
			this.checkBox13.UseVisualStyleBackColor = true;
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Items.AddRange(new object[] {
									"SEMICOLON",
									"COMMA",
									"TAB",
									"SPACE"});
			this.comboBox2.Location = new System.Drawing.Point(143, 156);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(140, 21);
			this.comboBox2.TabIndex = 10;
			// 
			// label99
			// 
			this.label99.Location = new System.Drawing.Point(33, 159);
			this.label99.Name = "label99";
			this.label99.Size = new System.Drawing.Size(124, 20);
			this.label99.TabIndex = 9;
			this.label99.Text = "CSV Delimiter";
			// 
			// textBox18
			// 
			this.textBox18.Location = new System.Drawing.Point(224, 118);
			this.textBox18.Name = "textBox18";
			this.textBox18.Size = new System.Drawing.Size(59, 20);
			this.textBox18.TabIndex = 6;
			this.textBox18.Text = "180";
			this.textBox18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label100
			// 
			this.label100.Location = new System.Drawing.Point(33, 118);
			this.label100.Name = "label100";
			this.label100.Size = new System.Drawing.Size(178, 21);
			this.label100.TabIndex = 5;
			this.label100.Text = "Auto Log-Off Time (in seconds)";
			// 
			// checkBox14
			// 
			this.checkBox14.AutoSize = true;
			this.checkBox14.Location = new System.Drawing.Point(18, 98);
			this.checkBox14.Name = "checkBox14";
			this.checkBox14.Size = new System.Drawing.Size(86, 17);
			this.checkBox14.TabIndex = 4;
			this.checkBox14.Text = "Auto Log-Off";
			this.checkBox14.UseVisualStyleBackColor = true;
			// 
			// label101
			// 
			this.label101.AutoSize = true;
			this.label101.Location = new System.Drawing.Point(39, 39);
			this.label101.Name = "label101";
			this.label101.Size = new System.Drawing.Size(417, 13);
			this.label101.TabIndex = 3;
			this.label101.Text = "* To remove the 64 characters keywords mode, you must restore or clean the databa" +
			"se";
			// 
			// checkBox15
			// 
			this.checkBox15.AutoSize = true;
			this.checkBox15.Location = new System.Drawing.Point(18, 19);
			this.checkBox15.Name = "checkBox15";
			this.checkBox15.Size = new System.Drawing.Size(187, 17);
			this.checkBox15.TabIndex = 0;
			this.checkBox15.Text = "Keywords based on 64 characters";
			this.checkBox15.UseVisualStyleBackColor = true;
			// 
			// checkBox16
			// 
			this.checkBox16.AutoSize = true;
			this.checkBox16.Location = new System.Drawing.Point(18, 57);
			this.checkBox16.Name = "checkBox16";
			this.checkBox16.Size = new System.Drawing.Size(193, 17);
			this.checkBox16.TabIndex = 0;
			this.checkBox16.Text = "Automatically archive protect media";
			this.checkBox16.UseVisualStyleBackColor = true;
			// 
			// tabPage12
			// 
			this.tabPage12.BackColor = System.Drawing.Color.SteelBlue;
			this.tabPage12.Controls.Add(this.label102);
			this.tabPage12.Controls.Add(this.panel40);
			this.tabPage12.Location = new System.Drawing.Point(4, 23);
			this.tabPage12.Name = "tabPage12";
			this.tabPage12.Size = new System.Drawing.Size(953, 575);
			this.tabPage12.TabIndex = 14;
			this.tabPage12.Text = "LAN and WAN";
			// 
			// label102
			// 
			this.label102.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
			this.label102.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.label102.Location = new System.Drawing.Point(185, 25);
			this.label102.Name = "label102";
			this.label102.Size = new System.Drawing.Size(662, 23);
			this.label102.TabIndex = 5;
			this.label102.Text = "LAN and WAN Configuration";
			this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel40
			// 
			this.panel40.BackColor = System.Drawing.SystemColors.Control;
			this.panel40.Controls.Add(this.groupBox38);
			this.panel40.Controls.Add(this.button13);
			this.panel40.Controls.Add(this.groupBox39);
			this.panel40.Controls.Add(this.groupBox40);
			this.panel40.Location = new System.Drawing.Point(107, 70);
			this.panel40.Name = "panel40";
			this.panel40.Size = new System.Drawing.Size(850, 509);
			this.panel40.TabIndex = 4;
			// 
			// groupBox38
			// 
			this.groupBox38.Controls.Add(this.dataGridView4);
			this.groupBox38.Location = new System.Drawing.Point(7, 3);
			this.groupBox38.Name = "groupBox38";
			this.groupBox38.Size = new System.Drawing.Size(836, 249);
			this.groupBox38.TabIndex = 5;
			this.groupBox38.TabStop = false;
			this.groupBox38.Text = "XT IP Addresses";
			// 
			// dataGridView4
			// 
			this.dataGridView4.AllowUserToAddRows = false;
			this.dataGridView4.AllowUserToDeleteRows = false;
			this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.dataGridViewTextBoxColumn14,
									this.dataGridViewTextBoxColumn15,
									this.dataGridViewTextBoxColumn16,
									this.ipdIpAddressColumn3,
									this.dataGridViewTextBoxColumn17,
									this.ipdIpAddressColumn4,
									this.dataGridViewTextBoxColumn18,
									this.dataGridViewTextBoxColumn19,
									this.dataGridViewTextBoxColumn20});
			this.dataGridView4.Location = new System.Drawing.Point(17, 15);
			this.dataGridView4.Name = "dataGridView4";
			this.dataGridView4.RowHeadersWidth = 25;
			this.dataGridView4.Size = new System.Drawing.Size(803, 228);
			this.dataGridView4.TabIndex = 4;
			// 
			// dataGridViewTextBoxColumn14
			// 
			this.dataGridViewTextBoxColumn14.HeaderText = "Serial Number";
			this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
			this.dataGridViewTextBoxColumn14.Width = 95;
			// 
			// dataGridViewTextBoxColumn15
			// 
			this.dataGridViewTextBoxColumn15.HeaderText = "User ID (LSM ID)";
			this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
			// 
			// dataGridViewTextBoxColumn16
			// 
			this.dataGridViewTextBoxColumn16.HeaderText = "Name";
			this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
			// 
			// ipdIpAddressColumn3
			// 
			this.ipdIpAddressColumn3.HeaderText = "IP Address 1";
			this.ipdIpAddressColumn3.Name = "ipdIpAddressColumn3";
			// 
			// dataGridViewTextBoxColumn17
			// 
			this.dataGridViewTextBoxColumn17.HeaderText = "Port 1";
			this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
			this.dataGridViewTextBoxColumn17.Width = 50;
			// 
			// ipdIpAddressColumn4
			// 
			this.ipdIpAddressColumn4.HeaderText = "IP Address 2";
			this.ipdIpAddressColumn4.Name = "ipdIpAddressColumn4";
			// 
			// dataGridViewTextBoxColumn18
			// 
			this.dataGridViewTextBoxColumn18.HeaderText = "Port 2";
			this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
			this.dataGridViewTextBoxColumn18.Width = 50;
			// 
			// dataGridViewTextBoxColumn19
			// 
			this.dataGridViewTextBoxColumn19.HeaderText = "Login";
			this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
			this.dataGridViewTextBoxColumn19.Width = 80;
			// 
			// dataGridViewTextBoxColumn20
			// 
			this.dataGridViewTextBoxColumn20.HeaderText = "Password";
			this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
			this.dataGridViewTextBoxColumn20.Width = 80;
			// 
			// button13
			// 
			this.button13.Location = new System.Drawing.Point(672, 476);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(171, 23);
			this.button13.TabIndex = 3;
			this.button13.Text = "Advanced Parameters";
			this.button13.UseVisualStyleBackColor = true;
			// 
			// groupBox39
			// 
			this.groupBox39.Controls.Add(this.dataGridView5);
			this.groupBox39.Location = new System.Drawing.Point(435, 258);
			this.groupBox39.Name = "groupBox39";
			this.groupBox39.Size = new System.Drawing.Size(408, 212);
			this.groupBox39.TabIndex = 2;
			this.groupBox39.TabStop = false;
			this.groupBox39.Text = "WAN - IP Addresses";
			// 
			// dataGridView5
			// 
			this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.ipdIpAddressColumn5,
									this.dataGridViewTextBoxColumn21});
			this.dataGridView5.Location = new System.Drawing.Point(20, 19);
			this.dataGridView5.Name = "dataGridView5";
			this.dataGridView5.Size = new System.Drawing.Size(372, 179);
			this.dataGridView5.TabIndex = 0;
			// 
			// ipdIpAddressColumn5
			// 
			this.ipdIpAddressColumn5.HeaderText = "Address";
			this.ipdIpAddressColumn5.Name = "ipdIpAddressColumn5";
			// 
			// dataGridViewTextBoxColumn21
			// 
			this.dataGridViewTextBoxColumn21.HeaderText = "Comment";
			this.dataGridViewTextBoxColumn21.MaxInputLength = 250;
			this.dataGridViewTextBoxColumn21.MinimumWidth = 100;
			this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
			this.dataGridViewTextBoxColumn21.Width = 228;
			// 
			// groupBox40
			// 
			this.groupBox40.Controls.Add(this.dataGridView6);
			this.groupBox40.Location = new System.Drawing.Point(7, 258);
			this.groupBox40.Name = "groupBox40";
			this.groupBox40.Size = new System.Drawing.Size(408, 212);
			this.groupBox40.TabIndex = 2;
			this.groupBox40.TabStop = false;
			this.groupBox40.Text = "LAN - IP Address Ranges";
			// 
			// dataGridView6
			// 
			this.dataGridView6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridView6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.ipdIpAddressColumn6,
									this.ipdIpAddressColumn7,
									this.dataGridViewTextBoxColumn22});
			this.dataGridView6.Location = new System.Drawing.Point(17, 19);
			this.dataGridView6.Name = "dataGridView6";
		}
		#endregion
	}
}
