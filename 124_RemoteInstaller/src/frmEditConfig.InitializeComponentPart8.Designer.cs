using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;
using System.Configuration;
using System.ComponentModel;
namespace Remote_Installer
{
    public partial class frmEditConfig : Form
    {
        private void InitializeComponentPart8()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEditConfig));
            button35.TabIndex = 0;
            button35.Text = "Auto Detect SDTI networks";
            button35.UseVisualStyleBackColor = true;
            // 
            // button36
            // 
            button36.Location = new System.Drawing.Point(275, 11);
            button36.Name = "button36";
            button36.Size = new System.Drawing.Size(96, 23);
            button36.TabIndex = 0;
            button36.Text = "Add network";
            button36.UseVisualStyleBackColor = true;
            // 
            // label136
            // 
            label136.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            label136.ForeColor = System.Drawing.SystemColors.ControlLight;
            label136.Location = new System.Drawing.Point(185, 25);
            label136.Name = "label136";
            label136.Size = new System.Drawing.Size(662, 23);
            label136.TabIndex = 16;
            label136.Text = "SDTI Network Configuration";
            label136.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage27
            // 
            tabPage27.BackColor = System.Drawing.Color.SteelBlue;
            tabPage27.Controls.Add(panel62);
            tabPage27.Controls.Add(button37);
            tabPage27.Controls.Add(label139);
            tabPage27.Controls.Add(button38);
            tabPage27.Controls.Add(panel63);
            tabPage27.Controls.Add(button46);
            tabPage27.Location = new System.Drawing.Point(4, 23);
            tabPage27.Name = "tabPage27";
            tabPage27.Padding = new System.Windows.Forms.Padding(3);
            tabPage27.Size = new System.Drawing.Size(953, 575);
            tabPage27.TabIndex = 22;
            tabPage27.Text = "Lo-Res Management";
            // 
            // panel62
            // 
            panel62.BackColor = System.Drawing.SystemColors.Control;
            panel62.Controls.Add(label137);
            panel62.Controls.Add(label138);
            panel62.Controls.Add(hiLoAssociation2);
            panel62.Controls.Add(loResMgmt2);
            panel62.Location = new System.Drawing.Point(107, 70);
            panel62.Name = "panel62";
            panel62.Size = new System.Drawing.Size(850, 509);
            panel62.TabIndex = 8;
            // 
            // label137
            // 
            label137.AutoSize = true;
            label137.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label137.Location = new System.Drawing.Point(547, 19);
            label137.Name = "label137";
            label137.Size = new System.Drawing.Size(98, 13);
            label137.TabIndex = 12;
            label137.Text = "LoRes channels";
            // 
            // label138
            // 
            label138.AutoSize = true;
            label138.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label138.Location = new System.Drawing.Point(25, 19);
            label138.Name = "label138";
            label138.Size = new System.Drawing.Size(119, 13);
            label138.TabIndex = 12;
            label138.Text = "Hi - Lo associations";
            // 
            // hiLoAssociation2
            // 
            hiLoAssociation2.Location = new System.Drawing.Point(25, 38);
            hiLoAssociation2.Name = "hiLoAssociation2";
            hiLoAssociation2.ReadOnly = false;
            hiLoAssociation2.Size = new System.Drawing.Size(502, 453);
            hiLoAssociation2.Sources = null;
            hiLoAssociation2.TabIndex = 11;
            // 
            // loResMgmt2
            // 
            loResMgmt2.Location = new System.Drawing.Point(550, 38);
            loResMgmt2.Name = "loResMgmt2";
            loResMgmt2.ReadOnly = false;
            loResMgmt2.Size = new System.Drawing.Size(288, 453); ;
            loResMgmt2.TabIndex = 0;
            // 
            // button37
            // 
            button37.Location = new System.Drawing.Point(3, 515);
            button37.Name = "button37";
            button37.Size = new System.Drawing.Size(98, 57);
            button37.TabIndex = 10;
            button37.Text = "Reset to default Recorder && Player";
            button37.UseVisualStyleBackColor = true;
            button37.Visible = false;
            // 
            // label139
            // 
            label139.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            label139.ForeColor = System.Drawing.SystemColors.ControlLight;
            label139.Location = new System.Drawing.Point(206, 18);
            label139.Name = "label139";
            label139.Size = new System.Drawing.Size(662, 23);
            label139.TabIndex = 11;
            label139.Text = "Configure Lo-Res management";
            label139.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button38
            // 
            button38.Location = new System.Drawing.Point(3, 261);
            button38.Name = "button38";
            button38.Size = new System.Drawing.Size(98, 34);
            button38.TabIndex = 9;
            button38.Text = "Configuration";
            button38.UseVisualStyleBackColor = true;
            button38.Visible = false;
            // 
            // panel63
            // 
            panel63.BackColor = System.Drawing.SystemColors.Control;
            panel63.Controls.Add(groupBox50);
            panel63.Controls.Add(groupBox51);
            panel63.Controls.Add(groupBox52);
            panel63.Location = new System.Drawing.Point(107, 70);
            panel63.Name = "panel63";
            panel63.Size = new System.Drawing.Size(850, 509);
            panel63.TabIndex = 9;
            panel63.Visible = false;
            // 
            // groupBox50
            // 
            groupBox50.Controls.Add(label140);
            groupBox50.Controls.Add(button39);
            groupBox50.Controls.Add(radioButton7);
            groupBox50.Controls.Add(textBox34);
            groupBox50.Controls.Add(radioButton8);
            groupBox50.Controls.Add(radioButton9);
            groupBox50.Controls.Add(comboBox5);
            groupBox50.Location = new System.Drawing.Point(13, 274);
            groupBox50.Name = "groupBox50";
            groupBox50.Size = new System.Drawing.Size(820, 122);
            groupBox50.TabIndex = 5;
            groupBox50.TabStop = false;
            groupBox50.Text = "Automatic LoRes generation";
            // 
            // label140
            // 
            label140.AutoSize = true;
            label140.Enabled = false;
            label140.Location = new System.Drawing.Point(464, 77);
            label140.Name = "label140";
            label140.Size = new System.Drawing.Size(66, 13);
            label140.TabIndex = 1;
            label140.Text = "Using Profile";
            // 
            // button39
            // 
            button39.Enabled = false;
            button39.Location = new System.Drawing.Point(408, 72);
            button39.Name = "button39";
            button39.Size = new System.Drawing.Size(24, 23);
            button39.TabIndex = 23;
            button39.Text = "...";
            button39.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            radioButton7.AutoSize = true;
            radioButton7.Location = new System.Drawing.Point(12, 75);
            radioButton7.Name = "radioButton7";
            radioButton7.Size = new System.Drawing.Size(134, 17);
            radioButton7.TabIndex = 0;
            radioButton7.TabStop = true;
            radioButton7.Tag = "3";
            radioButton7.Text = "At clip creation, to path";
            radioButton7.UseVisualStyleBackColor = true;
            // 
            // textBox34
            // 
            textBox34.Enabled = false;
            textBox34.Location = new System.Drawing.Point(152, 74);
            textBox34.Name = "textBox34";
            textBox34.Size = new System.Drawing.Size(247, 20);
            textBox34.TabIndex = 22;
            // 
            // radioButton8
            // 
            radioButton8.AutoSize = true;
            radioButton8.Location = new System.Drawing.Point(12, 52);
            radioButton8.Name = "radioButton8";
            radioButton8.Size = new System.Drawing.Size(203, 17);
            radioButton8.TabIndex = 0;
            radioButton8.TabStop = true;
            radioButton8.Tag = "2";
            radioButton8.Text = "At clip creation (using default settings)";
            radioButton8.UseVisualStyleBackColor = true;
            // 
            // radioButton9
            // 
            radioButton9.AutoSize = true;
            radioButton9.Location = new System.Drawing.Point(12, 29);
            radioButton9.Name = "radioButton9";
            radioButton9.Size = new System.Drawing.Size(51, 17);
            radioButton9.TabIndex = 0;
            radioButton9.TabStop = true;
            radioButton9.Tag = "1";
            radioButton9.Text = "None";
            radioButton9.UseVisualStyleBackColor = true;
            // 
            // comboBox5
            // 
            comboBox5.DisplayMember = "Name";
            comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox5.Enabled = false;
            comboBox5.FormattingEnabled = true;
            comboBox5.Location = new System.Drawing.Point(536, 74);
            comboBox5.Name = "comboBox5";
            comboBox5.Size = new System.Drawing.Size(273, 21);
            comboBox5.TabIndex = 1;
            comboBox5.ValueMember = "ID";
            // 
            // groupBox51
            // 
            groupBox51.Controls.Add(label141);
            groupBox51.Controls.Add(button40);
            groupBox51.Controls.Add(textBox35);
            groupBox51.Controls.Add(label142);
            groupBox51.Controls.Add(label143);
            groupBox51.Controls.Add(comboBox6);
            groupBox51.Location = new System.Drawing.Point(12, 126);
            groupBox51.Name = "groupBox51";
            groupBox51.Size = new System.Drawing.Size(825, 142);
            groupBox51.TabIndex = 4;
            groupBox51.TabStop = false;
            groupBox51.Text = "Default LoRes settings";
            // 
            // label141
            // 
            label141.AutoSize = true;
            label141.Location = new System.Drawing.Point(9, 32);
            label141.Name = "label141";
            label141.Size = new System.Drawing.Size(476, 13);
            label141.TabIndex = 26;
            label141.Text = "These settings will be used for automatic LoRes generation or the manual \"generate LoRes\" option.";
            // 
            // button40
            // 
            button40.Location = new System.Drawing.Point(508, 66);
            button40.Name = "button40";
            button40.Size = new System.Drawing.Size(24, 23);
            button40.TabIndex = 23;
            button40.Text = "...";
            button40.UseVisualStyleBackColor = true;
            // 
            // textBox35
            // 
            textBox35.Location = new System.Drawing.Point(108, 66);
            textBox35.Name = "textBox35";
            textBox35.Size = new System.Drawing.Size(386, 20);
            textBox35.TabIndex = 22;
            // 
            // label142
            // 
            label142.AutoSize = true;
            label142.Location = new System.Drawing.Point(9, 100);
            label142.Name = "label142";
            label142.Size = new System.Drawing.Size(36, 13);
            label142.TabIndex = 0;
            label142.Text = "Profile";
            // 
            // label143
            // 
            label143.AutoSize = true;
            label143.Location = new System.Drawing.Point(9, 66);
            label143.Name = "label143";
            label143.Size = new System.Drawing.Size(29, 13);
            label143.TabIndex = 0;
            label143.Text = "Path";
            // 
            // comboBox6
            // 
            comboBox6.DisplayMember = "Name";
            comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox6.FormattingEnabled = true;
            comboBox6.Location = new System.Drawing.Point(108, 97);
            comboBox6.Name = "comboBox6";
            comboBox6.Size = new System.Drawing.Size(253, 21);
            comboBox6.TabIndex = 1;
            comboBox6.ValueMember = "ID";
            // 
            // groupBox52
            // 
            groupBox52.BackColor = System.Drawing.Color.Transparent;
            groupBox52.Controls.Add(label144);
            groupBox52.Controls.Add(label145);
            groupBox52.Controls.Add(button41);
            groupBox52.Controls.Add(button42);
            groupBox52.Controls.Add(button43);
            groupBox52.Controls.Add(button44);
            groupBox52.Controls.Add(button45);
            groupBox52.Controls.Add(comboBox7);
            groupBox52.Location = new System.Drawing.Point(13, 13);
            groupBox52.Name = "groupBox52";
            groupBox52.Size = new System.Drawing.Size(823, 107);
            groupBox52.TabIndex = 1;
            groupBox52.TabStop = false;
            groupBox52.Text = "LoRes Profiles";
            // 
            // label144
            // 
            label144.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label144.Location = new System.Drawing.Point(408, 37);
            label144.Name = "label144";
            label144.Size = new System.Drawing.Size(328, 54);
            label144.TabIndex = 12;
            // 
            // label145
            // 
            label145.AutoSize = true;
            label145.Location = new System.Drawing.Point(405, 16);
            label145.Name = "label145";
            label145.Size = new System.Drawing.Size(60, 13);
            label145.TabIndex = 10;
            label145.Text = "Description";
            // 
            // button41
            // 
            button41.Location = new System.Drawing.Point(745, 68);
            button41.Name = "button41";
            button41.Size = new System.Drawing.Size(75, 23);
            button41.TabIndex = 6;
            button41.Text = "Export";
            button41.UseVisualStyleBackColor = true;
            // 
            // button42
            // 
            button42.Location = new System.Drawing.Point(745, 37);
            button42.Name = "button42";
            button42.Size = new System.Drawing.Size(75, 23);
            button42.TabIndex = 5;
            button42.Text = "Import";
            button42.UseVisualStyleBackColor = true;
            // 
            // button43
            // 
            button43.Location = new System.Drawing.Point(190, 68);
            button43.Name = "button43";
            button43.Size = new System.Drawing.Size(75, 23);
            button43.TabIndex = 4;
            button43.Text = "Delete";
            button43.UseVisualStyleBackColor = true;
            // 
            // button44
            // 
            button44.Location = new System.Drawing.Point(97, 68);
            button44.Name = "button44";
            button44.Size = new System.Drawing.Size(75, 23);
            button44.TabIndex = 3;
            button44.Text = "Edit";
            button44.UseVisualStyleBackColor = true;
            // 
            // button45
            // 
            button45.Location = new System.Drawing.Point(12, 68);
            button45.Name = "button45";
            button45.Size = new System.Drawing.Size(75, 23);
            button45.TabIndex = 2;
            button45.Text = "New";
            button45.UseVisualStyleBackColor = true;
            // 
            // comboBox7
            // 
            comboBox7.DisplayMember = "Name";
            comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox7.FormattingEnabled = true;
            comboBox7.Location = new System.Drawing.Point(12, 37);
            comboBox7.Name = "comboBox7";
            comboBox7.Size = new System.Drawing.Size(253, 21);
            comboBox7.TabIndex = 1;
            comboBox7.ValueMember = "ID";
            // 
            // button46
            // 
            button46.Location = new System.Drawing.Point(6, 120);
            button46.Name = "button46";
            button46.Size = new System.Drawing.Size(98, 34);
            button46.TabIndex = 10;
            button46.Text = "Hi-Lo channel\r\nassociations";
            button46.UseVisualStyleBackColor = true;
            button46.Visible = false;
            // 
            // tabPage28
            // 
            tabPage28.BackColor = System.Drawing.Color.SteelBlue;
            tabPage28.Controls.Add(panel64);
            tabPage28.Controls.Add(label151);
            tabPage28.Location = new System.Drawing.Point(4, 23);
            tabPage28.Name = "tabPage28";
            tabPage28.Padding = new System.Windows.Forms.Padding(3);
            tabPage28.Size = new System.Drawing.Size(953, 575);
            tabPage28.TabIndex = 23;
            tabPage28.Text = "IP Drive";
            // 
            // panel64
            // 
            panel64.BackColor = System.Drawing.SystemColors.Control;
            panel64.Controls.Add(groupBox53);
            panel64.Controls.Add(groupBox54);
            panel64.Controls.Add(groupBox55);
            panel64.Location = new System.Drawing.Point(107, 70);
            panel64.Name = "panel64";
            panel64.Size = new System.Drawing.Size(850, 509);
            panel64.TabIndex = 12;
            // 
            // groupBox53
            // 
            groupBox53.Controls.Add(comboBox8);
            groupBox53.Controls.Add(label146);
            groupBox53.Controls.Add(comboBox9);
            groupBox53.Controls.Add(label147);
            groupBox53.Location = new System.Drawing.Point(421, 350);
            groupBox53.Name = "groupBox53";
            groupBox53.Size = new System.Drawing.Size(422, 126);
            groupBox53.TabIndex = 1;
            groupBox53.TabStop = false;
            groupBox53.Text = "Settings";
            // 
            // comboBox8
            // 
            comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox8.FormattingEnabled = true;
            comboBox8.Location = new System.Drawing.Point(101, 72);
            comboBox8.Name = "comboBox8";
            comboBox8.Size = new System.Drawing.Size(121, 21);
            comboBox8.TabIndex = 3;
            // 
            // label146
            // 
            label146.AutoSize = true;
            label146.Location = new System.Drawing.Point(6, 75);
            label146.Name = "label146";
            label146.Size = new System.Drawing.Size(51, 13);
            label146.TabIndex = 2;
            label146.Text = "XML Unit";
            // 
            // comboBox9
            // 
            comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox9.FormattingEnabled = true;
            comboBox9.Location = new System.Drawing.Point(101, 31);
            comboBox9.Name = "comboBox9";
            comboBox9.Size = new System.Drawing.Size(121, 21);
            comboBox9.TabIndex = 1;
            // 
            // label147
            // 
            label147.AutoSize = true;
            label147.Location = new System.Drawing.Point(6, 34);
            label147.Name = "label147";
            label147.Size = new System.Drawing.Size(89, 13);
            label147.TabIndex = 0;
            label147.Text = "Default file format";
            // 
            // groupBox54
            // 
            groupBox54.Controls.Add(ucAccessRights2);
            groupBox54.Controls.Add(button47);
            groupBox54.Location = new System.Drawing.Point(421, 17);
            groupBox54.Name = "groupBox54";
            groupBox54.Size = new System.Drawing.Size(422, 281);
            groupBox54.TabIndex = 0;
            groupBox54.TabStop = false;
            groupBox54.Text = "Access Rights";
            // 
            // ucAccessRights2
            // 
            ucAccessRights2.Location = new System.Drawing.Point(6, 19);
            ucAccessRights2.Name = "ucAccessRights2";
            ucAccessRights2.Size = new System.Drawing.Size(407, 225);
            ucAccessRights2.TabIndex = 0;
            // 
            // button47
            // 
            button47.Location = new System.Drawing.Point(314, 250);
            button47.Name = "button47";
            button47.Size = new System.Drawing.Size(99, 23);
            button47.TabIndex = 2;
            button47.Text = "Clear Selection";
            button47.UseVisualStyleBackColor = true;
            // 
            // groupBox55
            // 
            groupBox55.Controls.Add(button48);
            groupBox55.Controls.Add(button49);
            groupBox55.Controls.Add(listBox1);
            groupBox55.Controls.Add(listBox2);
            groupBox55.Controls.Add(label148);
            groupBox55.Controls.Add(label149);
            groupBox55.Controls.Add(label150);
            groupBox55.Location = new System.Drawing.Point(32, 17);
            groupBox55.Name = "groupBox55";
            groupBox55.Size = new System.Drawing.Size(362, 482);
            groupBox55.TabIndex = 0;
            groupBox55.TabStop = false;
            groupBox55.Text = "General";
            // 
            // button48
            // 
            button48.Location = new System.Drawing.Point(149, 297);
            button48.Name = "button48";
            button48.Size = new System.Drawing.Size(64, 66);
            button48.TabIndex = 4;
            button48.Text = "<";
            button48.UseVisualStyleBackColor = true;
            // 
            // button49
            // 
            button49.Location = new System.Drawing.Point(149, 215);
            button49.Name = "button49";
            button49.Size = new System.Drawing.Size(64, 66);
            button49.TabIndex = 4;
            button49.Text = ">";
            button49.UseVisualStyleBackColor = true;
            // 
            // listBox1
            // 
            listBox1.FormattingEnabled = true;
            listBox1.Location = new System.Drawing.Point(237, 104);
            listBox1.Name = "listBox1";
            listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            listBox1.Size = new System.Drawing.Size(106, 355);
            listBox1.TabIndex = 3;
            // 
            // listBox2
            // 
            listBox2.FormattingEnabled = true;
            listBox2.Location = new System.Drawing.Point(20, 104);
            listBox2.Name = "listBox2";
            listBox2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            listBox2.Size = new System.Drawing.Size(106, 355);
            listBox2.TabIndex = 3;
            // 
            // label148
            // 
            label148.AutoSize = true;
            label148.Location = new System.Drawing.Point(238, 88);
            label148.Name = "label148";
            label148.Size = new System.Drawing.Size(82, 13);
            label148.TabIndex = 2;
            label148.Text = "Excluded drives";
            // 
            // label149
            // 
            label149.AutoSize = true;
            label149.Location = new System.Drawing.Point(21, 88);
            label149.Name = "label149";
            label149.Size = new System.Drawing.Size(81, 13);
            label149.TabIndex = 1;
            label149.Text = "Available drives";
            // 
            // label150
            // 
            label150.Location = new System.Drawing.Point(21, 19);
            label150.Name = "label150";
            label150.Size = new System.Drawing.Size(299, 69);
            label150.TabIndex = 0;
            label150.Text = "Choose the drives to exclude from the automatic drive detection (system drives for exemple).\r\nPlease note that at run time, network drives and system drives will automatically excluded";
            // 
            // label151
            // 
            label151.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            label151.ForeColor = System.Drawing.SystemColors.ControlLight;
            label151.Location = new System.Drawing.Point(185, 25);
            label151.Name = "label151";
            label151.Size = new System.Drawing.Size(662, 23);
            label151.TabIndex = 14;
            label151.Text = "IP Drive Service Configuration";
            label151.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel66
            // 
            panel66.BackColor = System.Drawing.SystemColors.Control;
            panel66.Controls.Add(groupBox56);
            panel66.Location = new System.Drawing.Point(107, 70);
            panel66.Name = "panel66";
            panel66.Size = new System.Drawing.Size(850, 509);
            panel66.TabIndex = 16;
            // 
            // groupBox56
            // 
            groupBox56.Controls.Add(dataGridView13);
            groupBox56.Controls.Add(button51);
            groupBox56.Location = new System.Drawing.Point(223, 78);
            groupBox56.Name = "groupBox56";
            groupBox56.Size = new System.Drawing.Size(380, 355);
            groupBox56.TabIndex = 0;
            groupBox56.TabStop = false;
            groupBox56.Text = "Serial Communication Settings";
            // 
            // dataGridView13
            // 
            dataGridView13.AllowUserToAddRows = false;
            dataGridView13.AllowUserToDeleteRows = false;
            dataGridView13.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView13.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn30, dataGridViewComboBoxColumn18, dataGridViewButtonColumn3 });
            dataGridView13.Location = new System.Drawing.Point(10, 18);
            dataGridView13.Name = "dataGridView13";
            dataGridView13.RowHeadersVisible = false;
            dataGridView13.Size = new System.Drawing.Size(358, 301);
            dataGridView13.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn30
            // 
            dataGridViewTextBoxColumn30.HeaderText = "COM Port";
            dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            dataGridViewTextBoxColumn30.ReadOnly = true;
            dataGridViewTextBoxColumn30.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewTextBoxColumn30.Width = 120;
            // 
            // dataGridViewComboBoxColumn18
            // 
            dataGridViewComboBoxColumn18.HeaderText = "Application";
            dataGridViewComboBoxColumn18.Name = "dataGridViewComboBoxColumn18";
            dataGridViewComboBoxColumn18.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewComboBoxColumn18.Width = 119;
            // 
            // dataGridViewButtonColumn3
            // 
            dataGridViewButtonColumn3.HeaderText = "";
            dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            dataGridViewButtonColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewButtonColumn3.Width = 115;
            // 
            // button51
            // 
            button51.Location = new System.Drawing.Point(119, 325);
            button51.Name = "button51";
            button51.Size = new System.Drawing.Size(132, 23);
            button51.TabIndex = 5;
            button51.Text = "AVH Advanced Settings";
            button51.UseVisualStyleBackColor = true;
            // 
            // label153
            // 
            label153.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            label153.ForeColor = System.Drawing.SystemColors.ControlLight;
            label153.Location = new System.Drawing.Point(185, 25);
            label153.Name = "label153";
            label153.Size = new System.Drawing.Size(662, 23);
            label153.TabIndex = 15;
            label153.Text = "Serial Communication Configuration";
            label153.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel68
            // 
            panel68.BackColor = System.Drawing.SystemColors.Control;
            panel68.Controls.Add(label159);
            panel68.Controls.Add(label160);
            panel68.Controls.Add(hiLoAssociation3);
            panel68.Controls.Add(loResMgmt3);
            panel68.Location = new System.Drawing.Point(107, 70);
            panel68.Name = "panel68";
            panel68.Size = new System.Drawing.Size(850, 509);
            panel68.TabIndex = 8;
            // 
            // label159
            // 
            label159.AutoSize = true;
            label159.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label159.Location = new System.Drawing.Point(547, 19);
            label159.Name = "label159";
            label159.Size = new System.Drawing.Size(98, 13);
            label159.TabIndex = 12;
            label159.Text = "LoRes channels";
            // 
            // label160
            // 
            label160.AutoSize = true;
            label160.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label160.Location = new System.Drawing.Point(25, 19);
            label160.Name = "label160";
            label160.Size = new System.Drawing.Size(119, 13);
            label160.TabIndex = 12;
            label160.Text = "Hi - Lo associations";
            // 
            // hiLoAssociation3
            // 
            hiLoAssociation3.Location = new System.Drawing.Point(25, 38);
            hiLoAssociation3.Name = "hiLoAssociation3";
            hiLoAssociation3.ReadOnly = false;
            hiLoAssociation3.Size = new System.Drawing.Size(502, 453);
            hiLoAssociation3.Sources = null;
            hiLoAssociation3.TabIndex = 11;
            // 
            // loResMgmt3
            // 
            loResMgmt3.Location = new System.Drawing.Point(550, 38);
            loResMgmt3.Name = "loResMgmt3";
            loResMgmt3.ReadOnly = false;
            loResMgmt3.Size = new System.Drawing.Size(288, 453); ;
            loResMgmt3.TabIndex = 0;
            // 
            // button52
            // 
            button52.Location = new System.Drawing.Point(3, 515);
            button52.Name = "button52";
            button52.Size = new System.Drawing.Size(98, 57);
            button52.TabIndex = 10;
            button52.Text = "Reset to default Recorder && Player";
            button52.UseVisualStyleBackColor = true;
            button52.Visible = false;
            // 
            // label161
            // 
            label161.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            label161.ForeColor = System.Drawing.SystemColors.ControlLight;
            label161.Location = new System.Drawing.Point(206, 18);
            label161.Name = "label161";
            label161.Size = new System.Drawing.Size(662, 23);
            label161.TabIndex = 11;
            label161.Text = "Configure Lo-Res management";
            label161.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button53
            // 
            button53.Location = new System.Drawing.Point(3, 261);
            button53.Name = "button53";
            button53.Size = new System.Drawing.Size(98, 34);
            button53.TabIndex = 9;
            button53.Text = "Configuration";
            button53.UseVisualStyleBackColor = true;
            button53.Visible = false;
            // 
            // panel69
            // 
            panel69.BackColor = System.Drawing.SystemColors.Control;
            panel69.Controls.Add(groupBox59);
            panel69.Controls.Add(groupBox60);
            panel69.Controls.Add(groupBox61);
            panel69.Location = new System.Drawing.Point(107, 70);
            panel69.Name = "panel69";
            panel69.Size = new System.Drawing.Size(850, 509);
            panel69.TabIndex = 9;
            panel69.Visible = false;
            // 
            // groupBox59
            // 
            groupBox59.Controls.Add(label162);
            groupBox59.Controls.Add(button54);
            groupBox59.Controls.Add(radioButton10);
            groupBox59.Controls.Add(textBox36);
            groupBox59.Controls.Add(radioButton11);
            groupBox59.Controls.Add(radioButton12);
            groupBox59.Controls.Add(comboBox10);
            groupBox59.Location = new System.Drawing.Point(13, 274);
            groupBox59.Name = "groupBox59";
            groupBox59.Size = new System.Drawing.Size(820, 122);
            groupBox59.TabIndex = 5;
            groupBox59.TabStop = false;
            groupBox59.Text = "Automatic LoRes generation";
            // 
            // label162
            // 
            label162.AutoSize = true;
            label162.Enabled = false;
            label162.Location = new System.Drawing.Point(464, 77);
            label162.Name = "label162";
            label162.Size = new System.Drawing.Size(66, 13);
            label162.TabIndex = 1;
            label162.Text = "Using Profile";
            // 
            // button54
            // 
            button54.Enabled = false;
            button54.Location = new System.Drawing.Point(408, 72);
            button54.Name = "button54";
            button54.Size = new System.Drawing.Size(24, 23);
            button54.TabIndex = 23;
            button54.Text = "...";
            button54.UseVisualStyleBackColor = true;
            // 
            // radioButton10
            // 
            radioButton10.AutoSize = true;
            radioButton10.Location = new System.Drawing.Point(12, 75);
            radioButton10.Name = "radioButton10";
            radioButton10.Size = new System.Drawing.Size(134, 17);
            radioButton10.TabIndex = 0;
            radioButton10.TabStop = true;
            radioButton10.Tag = "3";
            radioButton10.Text = "At clip creation, to path";
            radioButton10.UseVisualStyleBackColor = true;
            // 
            // textBox36
            // 
            textBox36.Enabled = false;
            textBox36.Location = new System.Drawing.Point(152, 74);
            textBox36.Name = "textBox36";
            textBox36.Size = new System.Drawing.Size(247, 20);
            textBox36.TabIndex = 22;
            // 
            // radioButton11
            // 
            radioButton11.AutoSize = true;
            radioButton11.Location = new System.Drawing.Point(12, 52);
            radioButton11.Name = "radioButton11";
            radioButton11.Size = new System.Drawing.Size(203, 17);
            radioButton11.TabIndex = 0;
            radioButton11.TabStop = true;
            radioButton11.Tag = "2";
            radioButton11.Text = "At clip creation (using default settings)";
            radioButton11.UseVisualStyleBackColor = true;
            // 
            // radioButton12
            // 
            radioButton12.AutoSize = true;
            radioButton12.Location = new System.Drawing.Point(12, 29);
            radioButton12.Name = "radioButton12";
            radioButton12.Size = new System.Drawing.Size(51, 17);
            radioButton12.TabIndex = 0;
            radioButton12.TabStop = true;
            radioButton12.Tag = "1";
            radioButton12.Text = "None";
            radioButton12.UseVisualStyleBackColor = true;
            // 
            // comboBox10
            // 
            comboBox10.DisplayMember = "Name";
            comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox10.Enabled = false;
            comboBox10.FormattingEnabled = true;
            comboBox10.Location = new System.Drawing.Point(536, 74);
            comboBox10.Name = "comboBox10";
            comboBox10.Size = new System.Drawing.Size(273, 21);
            comboBox10.TabIndex = 1;
            comboBox10.ValueMember = "ID";
            // 
            // groupBox60
            // 
            groupBox60.Controls.Add(label163);
            groupBox60.Controls.Add(button55);
            groupBox60.Controls.Add(textBox37);
            groupBox60.Controls.Add(label164);
            groupBox60.Controls.Add(label165);
            groupBox60.Controls.Add(comboBox11);
            groupBox60.Location = new System.Drawing.Point(12, 126);
            groupBox60.Name = "groupBox60";
            groupBox60.Size = new System.Drawing.Size(825, 142);
            groupBox60.TabIndex = 4;
            groupBox60.TabStop = false;
            groupBox60.Text = "Default LoRes settings";
            // 
            // label163
            // 
            label163.AutoSize = true;
            label163.Location = new System.Drawing.Point(9, 32);
            label163.Name = "label163";
            label163.Size = new System.Drawing.Size(476, 13);
            label163.TabIndex = 26;
            label163.Text = "These settings will be used for automatic LoRes generation or the manual \"generate LoRes\" option.";
            // 
            // button55
            // 
            button55.Location = new System.Drawing.Point(508, 66);
            button55.Name = "button55";
            button55.Size = new System.Drawing.Size(24, 23);
            button55.TabIndex = 23;
            button55.Text = "...";
            button55.UseVisualStyleBackColor = true;
            // 
            // textBox37
            // 
            textBox37.Location = new System.Drawing.Point(108, 66);
            textBox37.Name = "textBox37";
            textBox37.Size = new System.Drawing.Size(386, 20);
            textBox37.TabIndex = 22;
            // 
            // label164
            // 
            label164.AutoSize = true;
            label164.Location = new System.Drawing.Point(9, 100);
            label164.Name = "label164";
            label164.Size = new System.Drawing.Size(36, 13);
            label164.TabIndex = 0;
            label164.Text = "Profile";
            // 
            // label165
            // 
            label165.AutoSize = true;
            label165.Location = new System.Drawing.Point(9, 66);
            label165.Name = "label165";
            label165.Size = new System.Drawing.Size(29, 13);
            label165.TabIndex = 0;
            label165.Text = "Path";
            // 
            // comboBox11
            // 
            comboBox11.DisplayMember = "Name";
            comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox11.FormattingEnabled = true;
            comboBox11.Location = new System.Drawing.Point(108, 97);
            comboBox11.Name = "comboBox11";
            comboBox11.Size = new System.Drawing.Size(253, 21);
            comboBox11.TabIndex = 1;
            comboBox11.ValueMember = "ID";
            // 
            // groupBox61
            // 
            groupBox61.BackColor = System.Drawing.Color.Transparent;
            groupBox61.Controls.Add(label166);
            groupBox61.Controls.Add(label167);
            groupBox61.Controls.Add(button56);
            groupBox61.Controls.Add(button57);
            groupBox61.Controls.Add(button58);
            groupBox61.Controls.Add(button59);
            groupBox61.Controls.Add(button60);
            groupBox61.Controls.Add(comboBox12);
            groupBox61.Location = new System.Drawing.Point(13, 13);
            groupBox61.Name = "groupBox61";
            groupBox61.Size = new System.Drawing.Size(823, 107);
            groupBox61.TabIndex = 1;
            groupBox61.TabStop = false;
            groupBox61.Text = "LoRes Profiles";
            // 
            // label166
            // 
            label166.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label166.Location = new System.Drawing.Point(408, 37);
            label166.Name = "label166";
            label166.Size = new System.Drawing.Size(328, 54);
            label166.TabIndex = 12;
            // 
            // label167
            // 
            label167.AutoSize = true;
            label167.Location = new System.Drawing.Point(405, 16);
            label167.Name = "label167";
            label167.Size = new System.Drawing.Size(60, 13);
            label167.TabIndex = 10;
            label167.Text = "Description";
            // 
            // button56
            // 
            button56.Location = new System.Drawing.Point(745, 68);
            button56.Name = "button56";
            button56.Size = new System.Drawing.Size(75, 23);
            button56.TabIndex = 6;
            button56.Text = "Export";
            button56.UseVisualStyleBackColor = true;
            // 
            // button57
            // 
            button57.Location = new System.Drawing.Point(745, 37);
            button57.Name = "button57";
            button57.Size = new System.Drawing.Size(75, 23);
            button57.TabIndex = 5;
            button57.Text = "Import";
            button57.UseVisualStyleBackColor = true;
            // 
            // button58
            // 
            button58.Location = new System.Drawing.Point(190, 68);
            button58.Name = "button58";
            button58.Size = new System.Drawing.Size(75, 23);
            button58.TabIndex = 4;
            button58.Text = "Delete";
            button58.UseVisualStyleBackColor = true;
            // 
            // button59
            // 
            button59.Location = new System.Drawing.Point(97, 68);
            button59.Name = "button59";
            button59.Size = new System.Drawing.Size(75, 23);
            button59.TabIndex = 3;
            button59.Text = "Edit";
            button59.UseVisualStyleBackColor = true;
            // 
            // button60
            // 
            button60.Location = new System.Drawing.Point(12, 68);
            button60.Name = "button60";
            button60.Size = new System.Drawing.Size(75, 23);
            button60.TabIndex = 2;
            button60.Text = "New";
            button60.UseVisualStyleBackColor = true;
            // 
            // comboBox12
            // 
            comboBox12.DisplayMember = "Name";
            comboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox12.FormattingEnabled = true;
            comboBox12.Location = new System.Drawing.Point(12, 37);
            comboBox12.Name = "comboBox12";
            comboBox12.Size = new System.Drawing.Size(253, 21);
            comboBox12.TabIndex = 1;
            comboBox12.ValueMember = "ID";
            // 
            // button61
            // 
            button61.Location = new System.Drawing.Point(6, 120);
            button61.Name = "button61";
            button61.Size = new System.Drawing.Size(98, 34);
            button61.TabIndex = 10;
            button61.Text = "Hi-Lo channel\r\nassociations";
            button61.UseVisualStyleBackColor = true;
            button61.Visible = false;

            //
            // button62
            //
            button62.Location = new System.Drawing.Point(847, 532);
            button62.Name = "button62";
            button62.Size = new System.Drawing.Size(75, 23);
            button62.TabIndex = 15;
            button62.Text = "Add Group";
            button62.UseVisualStyleBackColor = true;
            //
            // ipdTreeView1
            //
            ipdTreeView1.ActivatedNode = null;
            ipdTreeView1.ActiveNextControlOnEnter = true;
            ipdTreeView1.AllowDrop = true;
            ipdTreeView1.BorderStyle = BorderStyle.None;
            ipdTreeView1.ContextMenuStrip = contextMenuTreeView;
            ipdTreeView1.DrawMode = TreeViewDrawMode.OwnerDrawAll;
            ipdTreeView1.HScrollPos = 0;
            ipdTreeView1.Indent = 39;
            ipdTreeView1.ItemHeight = 17;
            ipdTreeView1.Location = new Point(426, 79);
            ipdTreeView1.MultiSelect = true;
            ipdTreeView1.Name = "ipdTreeView1";
            ipdTreeView1.NextControlToFocus = null;
            ipdTreeView1.PreviousControlToFocus = null;
            ipdTreeView1.ReadOnly = false;
            ipdTreeView1.SelectedColor = Color.LightSlateGray;
            ipdTreeView1.SelectNodesManagamentDoneByClient = false;
            ipdTreeView1.SelectOnCollapse = true;
            ipdTreeView1.SelectOnExpand = true;
            ipdTreeView1.SelectOnMouseDown = false;
            ipdTreeView1.SelectOnRightClick = true;
            ipdTreeView1.Size = new Size(496, 447);
            ipdTreeView1.TabIndex = 14;
            ipdTreeView1.UnsyncActiveAndSelectedNodes = false;
            ipdTreeView1.UseHightLightTracker = false;
            ipdTreeView1.VScrollPos = 0;
            //
            // label171
            //
            label171.AutoSize = true;
            label171.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label171.ForeColor = Color.White;
            label171.Location = new Point(26, 103);
            label171.Name = "label171";
            label171.Size = new Size(357, 252);
            label171.TabIndex = 13;
            label171.Text = resources.GetString("label171.Text");
            //
            // label172
            //
            label172.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Italic);
            label172.ForeColor = SystemColors.ControlLight;
            label172.Location = new Point(166, 34);
            label172.Name = "label172";
            label172.Size = new Size(662, 23);
            label172.TabIndex = 12;
            label172.Text = "Define varID groups\r\n";
            label172.TextAlign = ContentAlignment.MiddleCenter;

            groupBox62.Controls.Add(panel72);
            groupBox62.Controls.Add(panel75);
            groupBox62.Controls.Add(panel76);
            groupBox62.Controls.Add(panel77);
            groupBox62.Location = new System.Drawing.Point(1, 23);
            groupBox62.Name = "groupBox62";
            groupBox62.Size = new System.Drawing.Size(839, 479);
            groupBox62.TabIndex = 9;
            groupBox62.TabStop = false;
            // 
            // panel72 --> Datagrid
            // 
            panel72.Controls.Add(dataGridView14);
            panel72.Dock = System.Windows.Forms.DockStyle.Fill;
            panel72.Location = new System.Drawing.Point(3, 181);
            panel72.Name = "panel72";
            panel72.Size = new System.Drawing.Size(833, 262);
            panel72.TabIndex = 16;
            // 
            // dataGridView14
            // 
            dataGridView14.AllowUserToAddRows = false;
            dataGridView14.AllowUserToDeleteRows = false;
            dataGridView14.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView14.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView14.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            dataGridView14.Location = new System.Drawing.Point(0, 0);
            dataGridView14.MultiSelect = false;
            dataGridView14.Name = "dataGridView14";
            dataGridView14.Size = new Size(833, 262);
            dataGridView14.TabIndex = 11;
            // 
            // panel75 (search)
            // 
            panel75.Controls.Add(button63);
            panel75.Controls.Add(textBox38);
            panel75.Controls.Add(label195);
            panel75.Dock = System.Windows.Forms.DockStyle.Top;
            panel75.Location = new System.Drawing.Point(3, 141);
            panel75.Name = "panel75";
            panel75.Size = new System.Drawing.Size(833, 40);
            panel75.TabIndex = 14;
            // 
            // button63
            // 
            button63.Anchor = System.Windows.Forms.AnchorStyles.Left;
            button63.Location = new System.Drawing.Point(271, 9);
            button63.Name = "button63";
            button63.Size = new System.Drawing.Size(75, 23);
            button63.TabIndex = 15;
            button63.Text = "Show All";
            button63.UseVisualStyleBackColor = true;
            // 
            // textBox38
            // 
            textBox38.Anchor = System.Windows.Forms.AnchorStyles.Left;
            textBox38.Location = new System.Drawing.Point(60, 11);
            textBox38.Name = "textBox38";
            textBox38.Size = new System.Drawing.Size(202, 20);
            textBox38.TabIndex = 14;
            // 
            // label195
            // 
            label195.Anchor = System.Windows.Forms.AnchorStyles.Left;
            label195.AutoSize = true;
            label195.Location = new System.Drawing.Point(3, 14);
            label195.Name = "label195";
            label195.Size = new System.Drawing.Size(44, 13);
            label195.TabIndex = 13;
            label195.Text = "Search:";
            // 
            // panel76 --> Remarks
            // 
            panel76.Controls.Add(label196);
            panel76.Controls.Add(label197);
            panel76.Controls.Add(label198);
            panel76.Controls.Add(label199);
            panel76.Controls.Add(label200);
            panel76.Dock = System.Windows.Forms.DockStyle.Top;
            panel76.Location = new System.Drawing.Point(3, 16);
            panel76.Name = "panel76";
            panel76.Size = new System.Drawing.Size(833, 125);
            panel76.TabIndex = 12;
            panel76.Visible = false;
            // 
            // label196
            // 
            label196.AutoSize = true;
            label196.Location = new System.Drawing.Point(29, 99);
            label196.Name = "label196";
            label196.Size = new System.Drawing.Size(257, 13);
            label196.TabIndex = 0;
            label196.Text = "URI format: interplay://[workgroup]/Incoming Media/";
            // 
            // label197
            // 
            label197.AutoSize = true;
            label197.Location = new System.Drawing.Point(28, 48);
            label197.Name = "label197";
            label197.Size = new System.Drawing.Size(497, 13);
            label197.TabIndex = 0;
            label197.Text = "The same columns must contain Web services Host and Interplay URI when working with web services.";
            // 
            // label198
            // 
            label198.AutoSize = true;
            label198.Location = new System.Drawing.Point(29, 81);
            label198.Name = "label198";
            label198.Size = new System.Drawing.Size(285, 13);
            label198.TabIndex = 0;
            label198.Text = "Web services host format: http://[ip]:[port]/services/Assets";
            // 
            // label199
            // 
            label199.AutoSize = true;
            label199.Location = new System.Drawing.Point(28, 30);
            label199.Name = "label199";
            label199.Size = new System.Drawing.Size(482, 13);
            label199.TabIndex = 0;
            label199.Text = "Braveren Ingest device and Workspace name have to be filled in when working with a Transfer Manager.";
            // 
            // label200
            // 
            label200.AutoSize = true;
            label200.Location = new System.Drawing.Point(28, 13);
            label200.Name = "label200";
            label200.Size = new System.Drawing.Size(394, 13);
            label200.TabIndex = 0;
            label200.Text = "Please choose whether you are working with a Transfer Manager or web services.";
            // 
            // panel77 --> Group buttons
            // 
            panel77.Controls.Add(button64);
            panel77.Controls.Add(button65);
            panel77.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel77.Location = new System.Drawing.Point(3, 443);
            panel77.Name = "panel77";
            panel77.Size = new System.Drawing.Size(833, 33);
            panel77.TabIndex = 18;
            // 
            // button64
            // 
            button64.Location = new System.Drawing.Point(456, 7);
            button64.Name = "button64";
            button64.Size = new System.Drawing.Size(75, 23);
            button64.TabIndex = 10;
            button64.Text = "Delete";
            button64.UseVisualStyleBackColor = true;
            // 
            // button65
            // 
            button65.Location = new System.Drawing.Point(302, 7);
            button65.Name = "button65";
            button65.Size = new System.Drawing.Size(75, 23);
            button65.TabIndex = 9;
            button65.Text = "New";
            button65.UseVisualStyleBackColor = true;
            
            //search numericUpDownSearchrRetentionDays

            numericUpDownSearchrRetentionDays.Location = new System.Drawing.Point(612, 47);
            numericUpDownSearchrRetentionDays.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numericUpDownSearchrRetentionDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownSearchrRetentionDays.Name = "numericUpDownSearchrRetentionDays";
            numericUpDownSearchrRetentionDays.Size = new System.Drawing.Size(58, 20);
            numericUpDownSearchrRetentionDays.TabIndex = 7;
            numericUpDownSearchrRetentionDays.Value = new decimal(new int[] { 1, 0, 0, 0 });

            //label
            
            label207.AutoSize = true;
            label207.Location = new System.Drawing.Point(429, 49);
            label207.Name = "label207";
            label207.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            label207.Size = new System.Drawing.Size(0, 13);
            label207.TabIndex = 8;

            label209.AutoSize = true;
            label209.Location = new System.Drawing.Point(429, 49);
            label209.Name = "label209";
            label209.Size = new System.Drawing.Size(117, 13);
            label209.TabIndex = 9;
            label209.Text = "Search retention period";

            //this control
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(961, 643);
            Controls.Add(bClose);
            Controls.Add(bCancel);
            Controls.Add(bApply);
            Controls.Add(bSave);
            Controls.Add(tabControlConfig);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEditConfig";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "frmEditConfig";
            Load += frmEditConfig_Load;
            FormClosing += frmEditConfig_FormClosing;
        }
    }
}
