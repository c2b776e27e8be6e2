using System;
using System.Drawing;
using System.Windows.Forms;

namespace Remote_Installer 
{
	public partial class frmEditConfig : System.Windows.Forms.Form
	{
	private void InitializeComponentPart3()
	{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtPurgeHistory.Size = new System.Drawing.Size(36, 20);
            this.txtPurgeHistory.TabIndex = 17;
            this.txtPurgeHistory.Text = "48";
            this.txtPurgeHistory.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNbPingBeforeFailure
            // 
            this.lblNbPingBeforeFailure.AutoSize = true;
            this.lblNbPingBeforeFailure.Location = new System.Drawing.Point(488, 139);
            this.lblNbPingBeforeFailure.Name = "lblNbPingBeforeFailure";
            this.lblNbPingBeforeFailure.Size = new System.Drawing.Size(143, 13);
            this.lblNbPingBeforeFailure.TabIndex = 16;
            this.lblNbPingBeforeFailure.Text = "Number of ping before failure";
            // 
            // lblPingTimeout
            // 
            this.lblPingTimeout.AutoSize = true;
            this.lblPingTimeout.Location = new System.Drawing.Point(488, 111);
            this.lblPingTimeout.Name = "lblPingTimeout";
            this.lblPingTimeout.Size = new System.Drawing.Size(141, 13);
            this.lblPingTimeout.TabIndex = 16;
            this.lblPingTimeout.Text = "Ping timeout (in milliseconds)";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(488, 79);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(206, 13);
            this.label30.TabIndex = 16;
            this.label30.Text = "Database connection timeout (in seconds)";
            // 
            // txtNbPingBeforeFailure
            // 
            this.txtNbPingBeforeFailure.Location = new System.Drawing.Point(697, 136);
            this.txtNbPingBeforeFailure.Name = "txtNbPingBeforeFailure";
            this.txtNbPingBeforeFailure.Size = new System.Drawing.Size(59, 20);
            this.txtNbPingBeforeFailure.TabIndex = 15;
            this.txtNbPingBeforeFailure.Text = "3";
            this.txtNbPingBeforeFailure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(15, 257);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(121, 13);
            this.label66.TabIndex = 16;
            this.label66.Text = "XML File history in folder";
            // 
            // txtPingTimeout
            // 
            this.txtPingTimeout.Location = new System.Drawing.Point(697, 108);
            this.txtPingTimeout.Name = "txtPingTimeout";
            this.txtPingTimeout.Size = new System.Drawing.Size(59, 20);
            this.txtPingTimeout.TabIndex = 15;
            this.txtPingTimeout.Text = "200";
            this.txtPingTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(488, 48);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(126, 13);
            this.label29.TabIndex = 16;
            this.label29.Text = "Max number of IP Logger";
            // 
            // txtDBConnectionTimeout
            // 
            this.txtDBConnectionTimeout.Location = new System.Drawing.Point(697, 76);
            this.txtDBConnectionTimeout.Name = "txtDBConnectionTimeout";
            this.txtDBConnectionTimeout.Size = new System.Drawing.Size(59, 20);
            this.txtDBConnectionTimeout.TabIndex = 15;
            this.txtDBConnectionTimeout.Text = "5";
            this.txtDBConnectionTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(488, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(167, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Max number of Database Explorer";
            // 
            // tbMaxNumberOfLogger
            // 
            this.tbMaxNumberOfLogger.Location = new System.Drawing.Point(697, 45);
            this.tbMaxNumberOfLogger.Name = "tbMaxNumberOfLogger";
            this.tbMaxNumberOfLogger.Size = new System.Drawing.Size(59, 20);
            this.tbMaxNumberOfLogger.TabIndex = 15;
            this.tbMaxNumberOfLogger.Text = "2";
            this.tbMaxNumberOfLogger.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbMaxNumberOfDBExplorer
            // 
            this.tbMaxNumberOfDBExplorer.Location = new System.Drawing.Point(697, 16);
            this.tbMaxNumberOfDBExplorer.Name = "tbMaxNumberOfDBExplorer";
            this.tbMaxNumberOfDBExplorer.Size = new System.Drawing.Size(59, 20);
            this.tbMaxNumberOfDBExplorer.TabIndex = 15;
            this.tbMaxNumberOfDBExplorer.Text = "4";
            this.tbMaxNumberOfDBExplorer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(383, 254);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 20);
            this.button3.TabIndex = 14;
            this.button3.Text = "Browse";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // buttonBrowseLiveBitFolder
            // 
            this.buttonBrowseLiveBitFolder.Enabled = false;
            this.buttonBrowseLiveBitFolder.Location = new System.Drawing.Point(383, 221);
            this.buttonBrowseLiveBitFolder.Name = "buttonBrowseLiveBitFolder";
            this.buttonBrowseLiveBitFolder.Size = new System.Drawing.Size(75, 20);
            this.buttonBrowseLiveBitFolder.TabIndex = 14;
            this.buttonBrowseLiveBitFolder.Text = "Browse";
            this.buttonBrowseLiveBitFolder.UseVisualStyleBackColor = true;
            this.buttonBrowseLiveBitFolder.Click += new System.EventHandler(this.buttonBrowseLiveBitFolder_Click);
            // 
            // txtXmlUnitHistoryFileFolder
            // 
            this.txtXmlUnitHistoryFileFolder.Enabled = false;
            this.txtXmlUnitHistoryFileFolder.Location = new System.Drawing.Point(142, 254);
            this.txtXmlUnitHistoryFileFolder.MaxLength = 1024;
            this.txtXmlUnitHistoryFileFolder.Name = "txtXmlUnitHistoryFileFolder";
            this.txtXmlUnitHistoryFileFolder.Size = new System.Drawing.Size(235, 20);
            this.txtXmlUnitHistoryFileFolder.TabIndex = 13;
            this.txtXmlUnitHistoryFileFolder.TextChanged += new System.EventHandler(this.txtXmlUnitHistoryFileFolder_TextChanged);
            // 
            // textBoxLiveBitFolder
            // 
            this.textBoxLiveBitFolder.Enabled = false;
            this.textBoxLiveBitFolder.Location = new System.Drawing.Point(84, 222);
            this.textBoxLiveBitFolder.MaxLength = 1024;
            this.textBoxLiveBitFolder.Name = "textBoxLiveBitFolder";
            this.textBoxLiveBitFolder.Size = new System.Drawing.Size(293, 20);
            this.textBoxLiveBitFolder.TabIndex = 13;
            this.textBoxLiveBitFolder.TextChanged += new System.EventHandler(this.textBoxLiveBitFolder_TextChanged);
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(33, 225);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(178, 21);
            this.label64.TabIndex = 12;
            this.label64.Text = "in folder";
            // 
            // checkBoxActivateLiveBit
            // 
            this.checkBoxActivateLiveBit.AutoSize = true;
            this.checkBoxActivateLiveBit.Location = new System.Drawing.Point(18, 199);
            this.checkBoxActivateLiveBit.Name = "checkBoxActivateLiveBit";
            this.checkBoxActivateLiveBit.Size = new System.Drawing.Size(135, 17);
            this.checkBoxActivateLiveBit.TabIndex = 11;
            this.checkBoxActivateLiveBit.Text = "Activate Playlist LiveBit";
            this.checkBoxActivateLiveBit.UseVisualStyleBackColor = true;
            this.checkBoxActivateLiveBit.Click += new System.EventHandler(this.checkBoxActivateLiveBit_Click);
            // 
            // cboCSVDelimiter
            // 
            this.cboCSVDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCSVDelimiter.FormattingEnabled = true;
            this.cboCSVDelimiter.Items.AddRange(new object[] {
            "SEMICOLON",
            "COMMA",
            "TAB",
            "SPACE"});
            this.cboCSVDelimiter.Location = new System.Drawing.Point(143, 156);
            this.cboCSVDelimiter.Name = "cboCSVDelimiter";
            this.cboCSVDelimiter.Size = new System.Drawing.Size(140, 21);
            this.cboCSVDelimiter.TabIndex = 10;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(33, 159);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(124, 20);
            this.label36.TabIndex = 9;
            this.label36.Text = "CSV Delimiter";
            // 
            // textBoxAutoDisconnectTime
            // 
            this.textBoxAutoDisconnectTime.Location = new System.Drawing.Point(224, 96);
            this.textBoxAutoDisconnectTime.Name = "textBoxAutoDisconnectTime";
            this.textBoxAutoDisconnectTime.Size = new System.Drawing.Size(59, 20);
            this.textBoxAutoDisconnectTime.TabIndex = 6;
            this.textBoxAutoDisconnectTime.Text = "180";
            this.textBoxAutoDisconnectTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbAutoDisconnect
            // 
            this.cbAutoDisconnect.AutoSize = true;
            this.cbAutoDisconnect.Location = new System.Drawing.Point(18, 98);
            this.cbAutoDisconnect.Name = "cbAutoDisconnect";
            this.cbAutoDisconnect.Size = new System.Drawing.Size(172, 17);
            this.cbAutoDisconnect.TabIndex = 4;
            this.cbAutoDisconnect.Text = "Auto Log-Off Time (in seconds)";
            this.cbAutoDisconnect.UseVisualStyleBackColor = true;
            this.cbAutoDisconnect.CheckedChanged += new System.EventHandler(this.cbAutoDisconnect_CheckedChanged);
            // 
            // lWarning
            // 
            this.lWarning.AutoSize = true;
            this.lWarning.Location = new System.Drawing.Point(39, 39);
            this.lWarning.Name = "lWarning";
            this.lWarning.Size = new System.Drawing.Size(417, 13);
            this.lWarning.TabIndex = 3;
            this.lWarning.Text = "* To remove the 64 characters keywords mode, you must restore or clean the databa" +
                "se";
            // 
            // cbKeyword64
            // 
            this.cbKeyword64.AutoSize = true;
            this.cbKeyword64.Location = new System.Drawing.Point(18, 19);
            this.cbKeyword64.Name = "cbKeyword64";
            this.cbKeyword64.Size = new System.Drawing.Size(187, 17);
            this.cbKeyword64.TabIndex = 0;
            this.cbKeyword64.Text = "Keywords based on 64 characters";
            this.cbKeyword64.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoArchiveProtectMedia
            // 
            this.checkBoxAutoArchiveProtectMedia.AutoSize = true;
            this.checkBoxAutoArchiveProtectMedia.Location = new System.Drawing.Point(18, 57);
            this.checkBoxAutoArchiveProtectMedia.Name = "checkBoxAutoArchiveProtectMedia";
            this.checkBoxAutoArchiveProtectMedia.Size = new System.Drawing.Size(193, 17);
            this.checkBoxAutoArchiveProtectMedia.TabIndex = 0;
            this.checkBoxAutoArchiveProtectMedia.Text = "Automatically archive protect media";
            this.checkBoxAutoArchiveProtectMedia.UseVisualStyleBackColor = true;
            // 
            // tabPageVPN
            // 
            this.tabPageVPN.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageVPN.Controls.Add(this.label37);
            this.tabPageVPN.Controls.Add(this.panel17);
            this.tabPageVPN.Location = new System.Drawing.Point(4, 23);
            this.tabPageVPN.Name = "tabPageVPN";
            this.tabPageVPN.Size = new System.Drawing.Size(953, 575);
            this.tabPageVPN.TabIndex = 14;
            this.tabPageVPN.Text = "LAN and WAN";
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label37.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label37.Location = new System.Drawing.Point(185, 25);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(662, 23);
            this.label37.TabIndex = 5;
            this.label37.Text = "LAN and WAN Configuration";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.SystemColors.Control;
            this.panel17.Controls.Add(this.gbIpAddress);
            this.panel17.Controls.Add(this.btnAdvanced);
            this.panel17.Controls.Add(this.gbVPNAddress);
            this.panel17.Controls.Add(this.gbLanRange);
            this.panel17.Location = new System.Drawing.Point(107, 70);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(850, 509);
            this.panel17.TabIndex = 4;
            // 
            // gbIpAddress
            // 
            this.gbIpAddress.Controls.Add(this.gridXTIPAdr);
            this.gbIpAddress.Location = new System.Drawing.Point(7, 3);
            this.gbIpAddress.Name = "gbIpAddress";
            this.gbIpAddress.Size = new System.Drawing.Size(836, 249);
            this.gbIpAddress.TabIndex = 5;
            this.gbIpAddress.TabStop = false;
            this.gbIpAddress.Text = "XT IP Addresses";
            // 
            // gridXTIPAdr
            // 
            this.gridXTIPAdr.AllowUserToAddRows = false;
            this.gridXTIPAdr.AllowUserToDeleteRows = false;
            this.gridXTIPAdr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridXTIPAdr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.ipdIpAddressColumn2,
            this.dataGridViewTextBoxColumn10,
            this.IpAdr2,
            this.Port2,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12});
            this.gridXTIPAdr.Location = new System.Drawing.Point(17, 15);
            this.gridXTIPAdr.Name = "gridXTIPAdr";
            this.gridXTIPAdr.RowHeadersWidth = 25;
            this.gridXTIPAdr.Size = new System.Drawing.Size(803, 228);
            this.gridXTIPAdr.TabIndex = 4;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Serial Number";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 95;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "User ID (LSM ID)";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Name";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // ipdIpAddressColumn2
            // 
            this.ipdIpAddressColumn2.HeaderText = "IP Address 1";
            this.ipdIpAddressColumn2.Name = "ipdIpAddressColumn2";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Port 1";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Width = 50;
            // 
            // IpAdr2
            // 
            this.IpAdr2.HeaderText = "IP Address 2";
            this.IpAdr2.Name = "IpAdr2";
            // 
            // Port2
            // 
            this.Port2.HeaderText = "Port 2";
            this.Port2.Name = "Port2";
            this.Port2.Width = 50;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Login";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.Width = 80;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "Password";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Width = 80;
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Location = new System.Drawing.Point(672, 476);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(171, 23);
            this.btnAdvanced.TabIndex = 3;
            this.btnAdvanced.Text = "Advanced Parameters";
            this.btnAdvanced.UseVisualStyleBackColor = true;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // gbVPNAddress
            // 
            this.gbVPNAddress.Controls.Add(this.dgvVpnAddress);
            this.gbVPNAddress.Location = new System.Drawing.Point(435, 258);
            this.gbVPNAddress.Name = "gbVPNAddress";
            this.gbVPNAddress.Size = new System.Drawing.Size(408, 212);
            this.gbVPNAddress.TabIndex = 2;
            this.gbVPNAddress.TabStop = false;
            this.gbVPNAddress.Text = "WAN - IP Addresses";
            // 
            // dgvVpnAddress
            // 
            this.dgvVpnAddress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvVpnAddress.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColVpnAddress,
            this.ColVPNRangeComment});
            this.dgvVpnAddress.Location = new System.Drawing.Point(20, 19);
            this.dgvVpnAddress.Name = "dgvVpnAddress";
            this.dgvVpnAddress.Size = new System.Drawing.Size(372, 179);
            this.dgvVpnAddress.TabIndex = 0;
            this.dgvVpnAddress.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvVpnAddress_CellValidating);
            this.dgvVpnAddress.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvVpnAddress_RowsAdded);
            // 
            // ColVpnAddress
            // 
            this.ColVpnAddress.HeaderText = "Address";
            this.ColVpnAddress.Name = "ColVpnAddress";
            // 
            // ColVPNRangeComment
            // 
            this.ColVPNRangeComment.HeaderText = "Comment";
            this.ColVPNRangeComment.MaxInputLength = 250;
            this.ColVPNRangeComment.MinimumWidth = 100;
            this.ColVPNRangeComment.Name = "ColVPNRangeComment";
            this.ColVPNRangeComment.Width = 228;
            // 
            // gbLanRange
            // 
            this.gbLanRange.Controls.Add(this.dgvLanRanges);
            this.gbLanRange.Location = new System.Drawing.Point(7, 258);
            this.gbLanRange.Name = "gbLanRange";
            this.gbLanRange.Size = new System.Drawing.Size(408, 212);
            this.gbLanRange.TabIndex = 2;
            this.gbLanRange.TabStop = false;
            this.gbLanRange.Text = "LAN - IP Address Ranges";
            // 
            // dgvLanRanges
            // 
            this.dgvLanRanges.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvLanRanges.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIpFrom,
            this.colIpTo,
            this.ColLANRangeComment});
            this.dgvLanRanges.Location = new System.Drawing.Point(17, 19);
            this.dgvLanRanges.Name = "dgvLanRanges";
            this.dgvLanRanges.Size = new System.Drawing.Size(370, 179);
            this.dgvLanRanges.TabIndex = 0;
            this.dgvLanRanges.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLanRanges_CellLeave);
            this.dgvLanRanges.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvLanRanges_CellValidating);
            this.dgvLanRanges.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvLanRanges_RowsAdded);
            // 
            // colIpFrom
            // 
            this.colIpFrom.HeaderText = "Start Address";
            this.colIpFrom.Name = "colIpFrom";
            // 
            // colIpTo
            // 
            this.colIpTo.HeaderText = "End Address";
            this.colIpTo.Name = "colIpTo";
            // 
            // ColLANRangeComment
            // 
            this.ColLANRangeComment.HeaderText = "Comment";
            this.ColLANRangeComment.MaxInputLength = 250;
            this.ColLANRangeComment.Name = "ColLANRangeComment";
            this.ColLANRangeComment.Width = 200;
            // 
            // tabPageLoadBalancing
            // 
            this.tabPageLoadBalancing.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageLoadBalancing.Controls.Add(this.label18);
            this.tabPageLoadBalancing.Controls.Add(this.panel9);
            this.tabPageLoadBalancing.ImageIndex = 1;
            this.tabPageLoadBalancing.Location = new System.Drawing.Point(4, 23);
            this.tabPageLoadBalancing.Name = "tabPageLoadBalancing";
            this.tabPageLoadBalancing.Size = new System.Drawing.Size(953, 575);
            this.tabPageLoadBalancing.TabIndex = 6;
            this.tabPageLoadBalancing.Text = "SynchroDB";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label18.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label18.Location = new System.Drawing.Point(185, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(662, 23);
            this.label18.TabIndex = 7;
            this.label18.Text = "SynchroDB Network Configuration";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.SystemColors.Control;
            this.panel9.Controls.Add(this.cbUseDefaultParameters);
            this.panel9.Controls.Add(this.gbParameters);
            this.panel9.Controls.Add(this.groupBox9);
            this.panel9.Location = new System.Drawing.Point(82, 70);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(882, 509);
            this.panel9.TabIndex = 6;
            // 
            // cbUseDefaultParameters
            // 
            this.cbUseDefaultParameters.AutoSize = true;
            this.cbUseDefaultParameters.Checked = true;
            this.cbUseDefaultParameters.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseDefaultParameters.Location = new System.Drawing.Point(177, 273);
            this.cbUseDefaultParameters.Name = "cbUseDefaultParameters";
            this.cbUseDefaultParameters.Size = new System.Drawing.Size(138, 17);
            this.cbUseDefaultParameters.TabIndex = 1;
            this.cbUseDefaultParameters.Text = "Use Default Parameters";
            this.cbUseDefaultParameters.UseVisualStyleBackColor = true;
            this.cbUseDefaultParameters.CheckedChanged += new System.EventHandler(this.cbUseDefaultParameters_CheckedChanged);
            // 
            // gbParameters
            // 
            this.gbParameters.Controls.Add(this.tbOptiNonSDTI);
            this.gbParameters.Controls.Add(this.label27);
            this.gbParameters.Controls.Add(this.tbMaxSDTI);
            this.gbParameters.Controls.Add(this.label26);
            this.gbParameters.Controls.Add(this.tbMaxNonSDTI);
            this.gbParameters.Controls.Add(this.label25);
            this.gbParameters.Enabled = false;
            this.gbParameters.Location = new System.Drawing.Point(157, 273);
            this.gbParameters.Name = "gbParameters";
            this.gbParameters.Size = new System.Drawing.Size(568, 152);
            this.gbParameters.TabIndex = 2;
            this.gbParameters.TabStop = false;
            // 
            // tbOptiNonSDTI
            // 
            this.tbOptiNonSDTI.Location = new System.Drawing.Point(301, 92);
            this.tbOptiNonSDTI.Name = "tbOptiNonSDTI";
            this.tbOptiNonSDTI.Size = new System.Drawing.Size(76, 20);
            this.tbOptiNonSDTI.TabIndex = 3;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(191, 95);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(99, 13);
            this.label27.TabIndex = 2;
            this.label27.Text = "Optimum Non SDTI";
            // 
            // tbMaxSDTI
            // 
            this.tbMaxSDTI.Location = new System.Drawing.Point(301, 66);
            this.tbMaxSDTI.Name = "tbMaxSDTI";
            this.tbMaxSDTI.Size = new System.Drawing.Size(76, 20);
            this.tbMaxSDTI.TabIndex = 3;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(191, 69);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(55, 13);
            this.label26.TabIndex = 2;
            this.label26.Text = "Max SDTI";
            // 
            // tbMaxNonSDTI
            // 
            this.tbMaxNonSDTI.Location = new System.Drawing.Point(301, 40);
            this.tbMaxNonSDTI.Name = "tbMaxNonSDTI";
            this.tbMaxNonSDTI.Size = new System.Drawing.Size(76, 20);
            this.tbMaxNonSDTI.TabIndex = 3;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(191, 43);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(78, 13);
            this.label25.TabIndex = 2;
            this.label25.Text = "Max Non SDTI";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.cbNbXT);
            this.groupBox9.Controls.Add(this.label24);
            this.groupBox9.Controls.Add(this.cbnbClientIP);
            this.groupBox9.Controls.Add(this.label23);
            this.groupBox9.Location = new System.Drawing.Point(157, 83);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(568, 81);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Network";
            // 
            // cbNbXT
            // 
            this.cbNbXT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNbXT.FormattingEnabled = true;
            this.cbNbXT.Items.AddRange(new object[] {
            "1-5",
            "6-15",
            "16-?"});
            this.cbNbXT.Location = new System.Drawing.Point(394, 30);
            this.cbNbXT.Name = "cbNbXT";
            this.cbNbXT.Size = new System.Drawing.Size(121, 21);
            this.cbNbXT.TabIndex = 1;
            this.cbNbXT.SelectedIndexChanged += new System.EventHandler(this.cbNbXT_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(315, 33);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(73, 13);
            this.label24.TabIndex = 0;
            this.label24.Text = "Number of XT";
            // 
            // cbnbClientIP
            // 
            this.cbnbClientIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbnbClientIP.FormattingEnabled = true;
            this.cbnbClientIP.Items.AddRange(new object[] {
            "1-10",
            "11-25",
            "26-?"});
            this.cbnbClientIP.Location = new System.Drawing.Point(157, 30);
            this.cbnbClientIP.Name = "cbnbClientIP";
            this.cbnbClientIP.Size = new System.Drawing.Size(121, 21);
            this.cbnbClientIP.TabIndex = 1;
            this.cbnbClientIP.SelectedIndexChanged += new System.EventHandler(this.cbnbClientIP_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(54, 33);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(98, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Number of IP Client";
            // 
            // tabPageSynchroDBStatusPooling
            // 
            this.tabPageSynchroDBStatusPooling.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageSynchroDBStatusPooling.Controls.Add(this.label33);
            this.tabPageSynchroDBStatusPooling.Controls.Add(this.panel15);
            this.tabPageSynchroDBStatusPooling.ImageIndex = 1;
            this.tabPageSynchroDBStatusPooling.Location = new System.Drawing.Point(4, 23);
            this.tabPageSynchroDBStatusPooling.Name = "tabPageSynchroDBStatusPooling";
            this.tabPageSynchroDBStatusPooling.Size = new System.Drawing.Size(953, 575);
            this.tabPageSynchroDBStatusPooling.TabIndex = 12;
            this.tabPageSynchroDBStatusPooling.Text = "Status Pooling";
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label33.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label33.Location = new System.Drawing.Point(185, 25);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(662, 23);
            this.label33.TabIndex = 5;
            this.label33.Text = "Status Pooling Configuration";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.SystemColors.Control;
            this.panel15.Controls.Add(this.bStatusPoolingDefaultBigSetup);
            this.panel15.Controls.Add(this.bStatusPoolingDefaultSmallSetup);
            this.panel15.Controls.Add(this.gbSynchro2Multicam);
            this.panel15.Location = new System.Drawing.Point(82, 70);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(871, 505);
            this.panel15.TabIndex = 4;
            // 
            // bStatusPoolingDefaultBigSetup
            // 
            this.bStatusPoolingDefaultBigSetup.Location = new System.Drawing.Point(444, 439);
            this.bStatusPoolingDefaultBigSetup.Name = "bStatusPoolingDefaultBigSetup";
            this.bStatusPoolingDefaultBigSetup.Size = new System.Drawing.Size(137, 23);
            this.bStatusPoolingDefaultBigSetup.TabIndex = 401;
            this.bStatusPoolingDefaultBigSetup.Text = "Default Big Setup";
            this.bStatusPoolingDefaultBigSetup.UseVisualStyleBackColor = true;
            this.bStatusPoolingDefaultBigSetup.Click += new System.EventHandler(this.bStatusPoolingDefaultBigSetup_Click);
            // 
            // bStatusPoolingDefaultSmallSetup
            // 
            this.bStatusPoolingDefaultSmallSetup.Location = new System.Drawing.Point(301, 439);
            this.bStatusPoolingDefaultSmallSetup.Name = "bStatusPoolingDefaultSmallSetup";
            this.bStatusPoolingDefaultSmallSetup.Size = new System.Drawing.Size(137, 23);
            this.bStatusPoolingDefaultSmallSetup.TabIndex = 1;
            this.bStatusPoolingDefaultSmallSetup.Text = "Default Small Setup";
            this.bStatusPoolingDefaultSmallSetup.UseVisualStyleBackColor = true;
            this.bStatusPoolingDefaultSmallSetup.Click += new System.EventHandler(this.bStatusPoolingDefault_Click);
            // 
            // gbSynchro2Multicam
            // 
            this.gbSynchro2Multicam.Controls.Add(this.lTempoBinRules);
            this.gbSynchro2Multicam.Controls.Add(this.tbTempoBinRules);
            this.gbSynchro2Multicam.Controls.Add(this.lTempoRefreshDB);
            this.gbSynchro2Multicam.Controls.Add(this.tbTempoRefreshDB);
            this.gbSynchro2Multicam.Controls.Add(this.label68);
            this.gbSynchro2Multicam.Controls.Add(this.tbMultiplicatorXtMonitoringSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.label67);
            this.gbSynchro2Multicam.Controls.Add(this.tbMultiplicatorChannelInfoSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.tbMultiplicatorGpiInSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.lMultiplicatorConfigSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.tbMultiplicatorPlaySynchro);
            this.gbSynchro2Multicam.Controls.Add(this.lTimePeriodSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.tbMultiplicatorTcInSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.lMultiplicatorPlaySynchro);
            this.gbSynchro2Multicam.Controls.Add(this.tbMultiplicatorRecSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.lMultiplicatorCleaningSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.tbMultiplicatorTimeLineSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.lMultiplicatorCapacitySynchro);
            this.gbSynchro2Multicam.Controls.Add(this.tbMultiplicatorGpiOutSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.lMultiplicatorRecSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.tbMultiplicatorCapacitySynchro);
            this.gbSynchro2Multicam.Controls.Add(this.lMultiplicatorTimeLineSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.tbTimePeriodSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.lMultiplicatorTcInSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.tbMultiplicatorConfigSynchro);
            this.gbSynchro2Multicam.Controls.Add(this.lMultiplicatorInfoDBSynchro);
            this.gbSynchro2Multicam.Location = new System.Drawing.Point(50, 62);
            this.gbSynchro2Multicam.Name = "gbSynchro2Multicam";
            this.gbSynchro2Multicam.Size = new System.Drawing.Size(777, 301);
            this.gbSynchro2Multicam.TabIndex = 400;
            this.gbSynchro2Multicam.TabStop = false;
            this.gbSynchro2Multicam.Text = "User\'s Parameters";
            // 
            // lTempoBinRules
            // 
            this.lTempoBinRules.AutoSize = true;
            this.lTempoBinRules.Location = new System.Drawing.Point(421, 247);
            this.lTempoBinRules.Name = "lTempoBinRules";
            this.lTempoBinRules.Size = new System.Drawing.Size(91, 13);
            this.lTempoBinRules.TabIndex = 124;
            this.lTempoBinRules.Text = "Tempo Bin Rules:";
            // 
            // tbTempoBinRules
            // 
            this.tbTempoBinRules.Location = new System.Drawing.Point(576, 243);
            this.tbTempoBinRules.Name = "tbTempoBinRules";
            this.tbTempoBinRules.Size = new System.Drawing.Size(100, 20);
            this.tbTempoBinRules.TabIndex = 125;
            // 
            // lTempoRefreshDB
            // 
            this.lTempoRefreshDB.AutoSize = true;
            this.lTempoRefreshDB.Location = new System.Drawing.Point(100, 247);
            this.lTempoRefreshDB.Name = "lTempoRefreshDB";
            this.lTempoRefreshDB.Size = new System.Drawing.Size(101, 13);
            this.lTempoRefreshDB.TabIndex = 122;
            this.lTempoRefreshDB.Text = "Tempo Refresh DB:";
            // 
            // tbTempoRefreshDB
            // 
            this.tbTempoRefreshDB.Location = new System.Drawing.Point(240, 243);
            this.tbTempoRefreshDB.Name = "tbTempoRefreshDB";
            this.tbTempoRefreshDB.Size = new System.Drawing.Size(100, 20);
            this.tbTempoRefreshDB.TabIndex = 123;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(421, 220);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(135, 13);
            this.label68.TabIndex = 120;
            this.label68.Text = "Multiplicator XT Monitoring:";
            // 
            // tbMultiplicatorXtMonitoringSynchro
            // 
            this.tbMultiplicatorXtMonitoringSynchro.Location = new System.Drawing.Point(576, 216);
            this.tbMultiplicatorXtMonitoringSynchro.Name = "tbMultiplicatorXtMonitoringSynchro";
            this.tbMultiplicatorXtMonitoringSynchro.Size = new System.Drawing.Size(100, 20);
            this.tbMultiplicatorXtMonitoringSynchro.TabIndex = 121;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(421, 193);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(132, 13);
            this.label67.TabIndex = 118;
            this.label67.Text = "Multiplicator Channel Info :";
            // 
            // tbMultiplicatorChannelInfoSynchro
            // 
            this.tbMultiplicatorChannelInfoSynchro.Location = new System.Drawing.Point(576, 189);
            this.tbMultiplicatorChannelInfoSynchro.Name = "tbMultiplicatorChannelInfoSynchro";
            this.tbMultiplicatorChannelInfoSynchro.Size = new System.Drawing.Size(100, 20);
            this.tbMultiplicatorChannelInfoSynchro.TabIndex = 119;
            // 
            // tbMultiplicatorGpiInSynchro
            // 
            this.tbMultiplicatorGpiInSynchro.Location = new System.Drawing.Point(576, 135);
            this.tbMultiplicatorGpiInSynchro.Name = "tbMultiplicatorGpiInSynchro";
            this.tbMultiplicatorGpiInSynchro.Size = new System.Drawing.Size(100, 20);
            this.tbMultiplicatorGpiInSynchro.TabIndex = 117;
            // 
            // lMultiplicatorConfigSynchro
            // 
            this.lMultiplicatorConfigSynchro.AutoSize = true;
            this.lMultiplicatorConfigSynchro.Location = new System.Drawing.Point(421, 112);
            this.lMultiplicatorConfigSynchro.Name = "lMultiplicatorConfigSynchro";
            this.lMultiplicatorConfigSynchro.Size = new System.Drawing.Size(99, 13);
            this.lMultiplicatorConfigSynchro.TabIndex = 0;
            this.lMultiplicatorConfigSynchro.Text = "Multiplicator Config:";
            // 
            // tbMultiplicatorPlaySynchro
            // 
            this.tbMultiplicatorPlaySynchro.Location = new System.Drawing.Point(240, 135);
            this.tbMultiplicatorPlaySynchro.Name = "tbMultiplicatorPlaySynchro";
            this.tbMultiplicatorPlaySynchro.Size = new System.Drawing.Size(100, 20);
            this.tbMultiplicatorPlaySynchro.TabIndex = 113;
            // 
            // lTimePeriodSynchro
            // 
            this.lTimePeriodSynchro.AutoSize = true;
            this.lTimePeriodSynchro.Location = new System.Drawing.Point(275, 67);
            this.lTimePeriodSynchro.Name = "lTimePeriodSynchro";
            this.lTimePeriodSynchro.Size = new System.Drawing.Size(66, 13);
            this.lTimePeriodSynchro.TabIndex = 0;
            this.lTimePeriodSynchro.Text = "Time Period:";
            // 
            // tbMultiplicatorTcInSynchro
            // 
            this.tbMultiplicatorTcInSynchro.Location = new System.Drawing.Point(240, 189);
            this.tbMultiplicatorTcInSynchro.Name = "tbMultiplicatorTcInSynchro";
            this.tbMultiplicatorTcInSynchro.Size = new System.Drawing.Size(100, 20);
            this.tbMultiplicatorTcInSynchro.TabIndex = 116;
            // 
            // lMultiplicatorPlaySynchro
            // 
            this.lMultiplicatorPlaySynchro.AutoSize = true;
            this.lMultiplicatorPlaySynchro.Location = new System.Drawing.Point(100, 139);
            this.lMultiplicatorPlaySynchro.Name = "lMultiplicatorPlaySynchro";
            this.lMultiplicatorPlaySynchro.Size = new System.Drawing.Size(89, 13);
            this.lMultiplicatorPlaySynchro.TabIndex = 0;
            this.lMultiplicatorPlaySynchro.Text = "Multiplicator Play:";
            // 
            // tbMultiplicatorRecSynchro
            // 
            this.tbMultiplicatorRecSynchro.Location = new System.Drawing.Point(240, 108);
            this.tbMultiplicatorRecSynchro.Name = "tbMultiplicatorRecSynchro";
            this.tbMultiplicatorRecSynchro.Size = new System.Drawing.Size(100, 20);
            this.tbMultiplicatorRecSynchro.TabIndex = 112;
            // 
            // lMultiplicatorCleaningSynchro
            // 
            this.lMultiplicatorCleaningSynchro.AutoSize = true;
            this.lMultiplicatorCleaningSynchro.Location = new System.Drawing.Point(421, 166);
            this.lMultiplicatorCleaningSynchro.Name = "lMultiplicatorCleaningSynchro";
            this.lMultiplicatorCleaningSynchro.Size = new System.Drawing.Size(107, 13);
            this.lMultiplicatorCleaningSynchro.TabIndex = 0;
            this.lMultiplicatorCleaningSynchro.Text = "Multiplicator GPI Out:";
            // 
            // tbMultiplicatorTimeLineSynchro
            // 
            this.tbMultiplicatorTimeLineSynchro.Location = new System.Drawing.Point(240, 162);
            this.tbMultiplicatorTimeLineSynchro.Name = "tbMultiplicatorTimeLineSynchro";
            this.tbMultiplicatorTimeLineSynchro.Size = new System.Drawing.Size(100, 20);
            this.tbMultiplicatorTimeLineSynchro.TabIndex = 115;
            // 
            // lMultiplicatorCapacitySynchro
            // 
            this.lMultiplicatorCapacitySynchro.AutoSize = true;
            this.lMultiplicatorCapacitySynchro.Location = new System.Drawing.Point(100, 220);
            this.lMultiplicatorCapacitySynchro.Name = "lMultiplicatorCapacitySynchro";
            this.lMultiplicatorCapacitySynchro.Size = new System.Drawing.Size(110, 13);
            this.lMultiplicatorCapacitySynchro.TabIndex = 0;
            this.lMultiplicatorCapacitySynchro.Text = "Multiplicator Capacity:";
            // 
            // tbMultiplicatorGpiOutSynchro
            // 
            this.tbMultiplicatorGpiOutSynchro.Location = new System.Drawing.Point(576, 162);
            this.tbMultiplicatorGpiOutSynchro.Name = "tbMultiplicatorGpiOutSynchro";
            this.tbMultiplicatorGpiOutSynchro.Size = new System.Drawing.Size(100, 20);
            this.tbMultiplicatorGpiOutSynchro.TabIndex = 111;
            // 
            // lMultiplicatorRecSynchro
            // 
            this.lMultiplicatorRecSynchro.AutoSize = true;
            this.lMultiplicatorRecSynchro.Location = new System.Drawing.Point(100, 112);
            this.lMultiplicatorRecSynchro.Name = "lMultiplicatorRecSynchro";
            this.lMultiplicatorRecSynchro.Size = new System.Drawing.Size(89, 13);
            this.lMultiplicatorRecSynchro.TabIndex = 0;
            this.lMultiplicatorRecSynchro.Text = "Multiplicator Rec:";
            // 
            // tbMultiplicatorCapacitySynchro
            // 
            this.tbMultiplicatorCapacitySynchro.Location = new System.Drawing.Point(240, 216);
            this.tbMultiplicatorCapacitySynchro.Name = "tbMultiplicatorCapacitySynchro";
            this.tbMultiplicatorCapacitySynchro.Size = new System.Drawing.Size(100, 20);
            this.tbMultiplicatorCapacitySynchro.TabIndex = 114;
            // 
            // lMultiplicatorTimeLineSynchro
            // 
            this.lMultiplicatorTimeLineSynchro.AutoSize = true;
            this.lMultiplicatorTimeLineSynchro.Location = new System.Drawing.Point(100, 166);
            this.lMultiplicatorTimeLineSynchro.Name = "lMultiplicatorTimeLineSynchro";
            this.lMultiplicatorTimeLineSynchro.Size = new System.Drawing.Size(112, 13);
            this.lMultiplicatorTimeLineSynchro.TabIndex = 0;
            this.lMultiplicatorTimeLineSynchro.Text = "Multiplicator TimeLine:";
            // 
            // tbTimePeriodSynchro
            // 
            this.tbTimePeriodSynchro.Location = new System.Drawing.Point(401, 64);
            this.tbTimePeriodSynchro.Name = "tbTimePeriodSynchro";
            this.tbTimePeriodSynchro.Size = new System.Drawing.Size(100, 20);
            this.tbTimePeriodSynchro.TabIndex = 109;
            // 
            // lMultiplicatorTcInSynchro
            // 
            this.lMultiplicatorTcInSynchro.AutoSize = true;
            this.lMultiplicatorTcInSynchro.Location = new System.Drawing.Point(100, 193);
            this.lMultiplicatorTcInSynchro.Name = "lMultiplicatorTcInSynchro";
            this.lMultiplicatorTcInSynchro.Size = new System.Drawing.Size(91, 13);
            this.lMultiplicatorTcInSynchro.TabIndex = 0;
            this.lMultiplicatorTcInSynchro.Text = "Multiplicator TcIn:";
            // 
            // tbMultiplicatorConfigSynchro
            // 
            this.tbMultiplicatorConfigSynchro.Location = new System.Drawing.Point(576, 108);
            this.tbMultiplicatorConfigSynchro.Name = "tbMultiplicatorConfigSynchro";
            this.tbMultiplicatorConfigSynchro.Size = new System.Drawing.Size(100, 20);
            this.tbMultiplicatorConfigSynchro.TabIndex = 110;
            // 
            // lMultiplicatorInfoDBSynchro
            // 
            this.lMultiplicatorInfoDBSynchro.AutoSize = true;
            this.lMultiplicatorInfoDBSynchro.Location = new System.Drawing.Point(421, 139);
            this.lMultiplicatorInfoDBSynchro.Name = "lMultiplicatorInfoDBSynchro";
            this.lMultiplicatorInfoDBSynchro.Size = new System.Drawing.Size(99, 13);
            this.lMultiplicatorInfoDBSynchro.TabIndex = 0;
            this.lMultiplicatorInfoDBSynchro.Text = "Multiplicator GPI In:";
            // 
            // tabPageThumbnails
            // 
            this.tabPageThumbnails.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageThumbnails.Controls.Add(this.label19);
            this.tabPageThumbnails.Controls.Add(this.panel10);
            this.tabPageThumbnails.ImageIndex = 6;
            this.tabPageThumbnails.Location = new System.Drawing.Point(4, 23);
            this.tabPageThumbnails.Name = "tabPageThumbnails";
            this.tabPageThumbnails.Size = new System.Drawing.Size(953, 575);
            this.tabPageThumbnails.TabIndex = 7;
            this.tabPageThumbnails.Text = "Thumbnails";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label19.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label19.Location = new System.Drawing.Point(185, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(662, 23);
            this.label19.TabIndex = 7;
            this.label19.Text = "Thumbnails Configuration";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.SystemColors.Control;
            this.panel10.Controls.Add(this.groupBox7);
            this.panel10.Location = new System.Drawing.Point(107, 70);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(850, 509);
            this.panel10.TabIndex = 6;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.gridThumbnails);
            this.groupBox7.Controls.Add(this.pThumbnailsButtons);
            this.groupBox7.Location = new System.Drawing.Point(1, 23);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(839, 479);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            // 
            // gridThumbnails
            // 
            this.gridThumbnails.AllowUserToAddRows = false;
            this.gridThumbnails.AllowUserToDeleteRows = false;
            this.gridThumbnails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridThumbnails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridThumbnails.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridThumbnails.Location = new System.Drawing.Point(3, 16);
            this.gridThumbnails.MultiSelect = false;
            this.gridThumbnails.Name = "gridThumbnails";
            this.gridThumbnails.Size = new System.Drawing.Size(833, 427);
            this.gridThumbnails.TabIndex = 3;
            this.gridThumbnails.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridThumbnails_CellValueChanged);
            this.gridThumbnails.Enter += new System.EventHandler(this.gridThumbnails_Enter);
            this.gridThumbnails.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridThumbnails_CellValidated);
            this.gridThumbnails.Leave += new System.EventHandler(this.gridThumbnails_Leave);
            this.gridThumbnails.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridThumbnails_CellValidating);
            this.gridThumbnails.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridThumbnails_RowsAdded);
            this.gridThumbnails.CurrentCellChanged += new System.EventHandler(this.gridThumbnails_CurrentCellChanged);
            this.gridThumbnails.SelectionChanged += new System.EventHandler(this.gridThumbnails_SelectionChanged);
            // 
            // pThumbnailsButtons
            // 
            this.pThumbnailsButtons.Controls.Add(this.btnThumbnailsDelete);
            this.pThumbnailsButtons.Controls.Add(this.btnThumbnailsAdd);
            this.pThumbnailsButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pThumbnailsButtons.Location = new System.Drawing.Point(3, 443);
            this.pThumbnailsButtons.Name = "pThumbnailsButtons";
            this.pThumbnailsButtons.Size = new System.Drawing.Size(833, 33);
            this.pThumbnailsButtons.TabIndex = 7;
            // 
            // btnThumbnailsDelete
            // 
            this.btnThumbnailsDelete.Location = new System.Drawing.Point(456, 7);
            this.btnThumbnailsDelete.Name = "btnThumbnailsDelete";
            this.btnThumbnailsDelete.Size = new System.Drawing.Size(75, 23);
            this.btnThumbnailsDelete.TabIndex = 6;
            this.btnThumbnailsDelete.Text = "Delete";
            this.btnThumbnailsDelete.UseVisualStyleBackColor = true;
            this.btnThumbnailsDelete.Click += new System.EventHandler(this.btnThumbnailDel_Click);
            // 
            // btnThumbnailsAdd
            // 
            this.btnThumbnailsAdd.Location = new System.Drawing.Point(302, 7);
            this.btnThumbnailsAdd.Name = "btnThumbnailsAdd";
            this.btnThumbnailsAdd.Size = new System.Drawing.Size(75, 23);
            this.btnThumbnailsAdd.TabIndex = 6;
            this.btnThumbnailsAdd.Text = "New";
            this.btnThumbnailsAdd.UseVisualStyleBackColor = true;
            this.btnThumbnailsAdd.Click += new System.EventHandler(this.btnThumbnailAdd_Click);
            // 
            // tabPageBackupUnit
            // 
            this.tabPageBackupUnit.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageBackupUnit.Controls.Add(this.label20);
            this.tabPageBackupUnit.Controls.Add(this.panel11);
            this.tabPageBackupUnit.ImageIndex = 5;
            this.tabPageBackupUnit.Location = new System.Drawing.Point(4, 23);
            this.tabPageBackupUnit.Name = "tabPageBackupUnit";
            this.tabPageBackupUnit.Size = new System.Drawing.Size(953, 575);
            this.tabPageBackupUnit.TabIndex = 8;
            this.tabPageBackupUnit.Text = "XML Unit";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.label20.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label20.Location = new System.Drawing.Point(185, 25);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(662, 23);
            this.label20.TabIndex = 7;
            this.label20.Text = "XML Unit Configuration";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.SystemColors.Control;
            this.panel11.Controls.Add(this.groupBox16);
            this.panel11.Controls.Add(this.groupBox8);
            this.panel11.Location = new System.Drawing.Point(82, 70);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(875, 505);
            this.panel11.TabIndex = 6;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.panel22);
            this.groupBox16.Controls.Add(this.panel14);
            this.groupBox16.Location = new System.Drawing.Point(3, 3);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(856, 100);
            this.groupBox16.TabIndex = 12;
            this.groupBox16.TabStop = false;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.label56);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel22.Location = new System.Drawing.Point(3, 36);
            this.panel22.Name = "panel22";
            this.panel22.Padding = new System.Windows.Forms.Padding(250, 0, 0, 0);
            this.panel22.Size = new System.Drawing.Size(850, 61);
            this.panel22.TabIndex = 15;
            // 
            // label56
            // 
            this.label56.Dock = System.Windows.Forms.DockStyle.Left;
            this.label56.Location = new System.Drawing.Point(250, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(325, 61);
            this.label56.TabIndex = 0;
            this.label56.Text = "The xml unit path is the root folder of xml scanning as defined in:\n- the config " +
                "session, XML tab of the XFile\n- the New XML scan dialog box of XT Access.";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label35);
            this.panel14.Controls.Add(this.updSendToInterval);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(3, 16);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(850, 20);
            this.panel14.TabIndex = 13;
            // 
            // label35
            // 
            this.label35.Dock = System.Windows.Forms.DockStyle.Right;
            this.label35.Location = new System.Drawing.Point(498, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(232, 20);
            this.label35.TabIndex = 12;
            this.label35.Text = "Delay between two XML File sent (in seconds) :";
            // 
            // updSendToInterval
            // 
            this.updSendToInterval.Dock = System.Windows.Forms.DockStyle.Right;
            this.updSendToInterval.Location = new System.Drawing.Point(730, 0);
            this.updSendToInterval.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.updSendToInterval.Name = "updSendToInterval";
            this.updSendToInterval.Size = new System.Drawing.Size(120, 20);
            this.updSendToInterval.TabIndex = 14;
            this.updSendToInterval.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.gridXFile);
            this.groupBox8.Controls.Add(this.btnXMLUnitDelete);
            this.groupBox8.Controls.Add(this.btnXMLUnitAdd);
            this.groupBox8.Location = new System.Drawing.Point(3, 109);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(856, 393);
            this.groupBox8.TabIndex = 9;
            this.groupBox8.TabStop = false;
            // 
            // gridXFile
            // 
            this.gridXFile.AllowUserToAddRows = false;
            this.gridXFile.AllowUserToDeleteRows = false;
            this.gridXFile.ColumnHeadersHeight = 21;
            this.gridXFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridXFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridXFileColumnName,
            this.gridXFileColumnXMLUnitPath,
            this.gridXFileColumnDefault,
            this.gridXFileColumnUnitType,
            this.gridXFileColumnFallBackXMLUnit,
            this.XMLFilePrefix,
            this.gridXFileColumnViewConfig,
            this.gridXFileColumnFunctClipBackup,
            this.gridXFileColumnFunctGrab,
            this.gridXFileColumnFunctPlaylistBackup,
            this.gridXFileColumnFunctStream,
            this.gridXFileColumnFunctXTGateway,
            this.gridXFileColumnDirectoryType,
            this.gridXFileColumnStatus});
            this.gridXFile.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridXFile.Location = new System.Drawing.Point(5, 19);
            this.gridXFile.MultiSelect = false;
            this.gridXFile.Name = "gridXFile";
            this.gridXFile.Size = new System.Drawing.Size(845, 339);
            this.gridXFile.TabIndex = 9;
            this.gridXFile.Enter += new System.EventHandler(this.gridXFile_Enter);
            this.gridXFile.Leave += new System.EventHandler(this.gridXFile_Leave);
            this.gridXFile.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridXFile_CurrentCellValidating);
            this.gridXFile.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridXFile_CellClick);
            this.gridXFile.CurrentCellChanged += new System.EventHandler(this.gridXFile_CellsChanging);
            this.gridXFile.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridXFile_CurrentCellDirtyStateChanged);
            this.gridXFile.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridXFile_DataError);
            this.gridXFile.SelectionChanged += new System.EventHandler(this.gridXFile_SelectionChanged);
            // 
            // gridXFileColumnName
            // 
            this.gridXFileColumnName.HeaderText = "Name";
            this.gridXFileColumnName.Name = "gridXFileColumnName";
            this.gridXFileColumnName.Width = 170;
            // 
            // gridXFileColumnXMLUnitPath
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.gridXFileColumnXMLUnitPath.DefaultCellStyle = dataGridViewCellStyle6;
            this.gridXFileColumnXMLUnitPath.HeaderText = "Path";
            this.gridXFileColumnXMLUnitPath.Name = "gridXFileColumnXMLUnitPath";
            this.gridXFileColumnXMLUnitPath.Width = 200;
            // 
            // gridXFileColumnDefault
            // 
            this.gridXFileColumnDefault.HeaderText = "Default";
            this.gridXFileColumnDefault.Name = "gridXFileColumnDefault";
            this.gridXFileColumnDefault.Width = 50;
            // 
            // gridXFileColumnUnitType
            // 
            this.gridXFileColumnUnitType.HeaderText = "Type";
            this.gridXFileColumnUnitType.Name = "gridXFileColumnUnitType";
            this.gridXFileColumnUnitType.Width = 70;
            // 
            // gridXFileColumnFallBackXMLUnit
            // 
            this.gridXFileColumnFallBackXMLUnit.HeaderText = "Fallback";
            this.gridXFileColumnFallBackXMLUnit.Name = "gridXFileColumnFallBackXMLUnit";
            this.gridXFileColumnFallBackXMLUnit.Width = 120;
            // 
            // XMLFilePrefix
            // 
            this.XMLFilePrefix.HeaderText = "XML File Prefix";
            this.XMLFilePrefix.Name = "XMLFilePrefix";
            // 
            // gridXFileColumnViewConfig
            // 
            this.gridXFileColumnViewConfig.HeaderText = "View config";
            this.gridXFileColumnViewConfig.Name = "gridXFileColumnViewConfig";
            this.gridXFileColumnViewConfig.Text = "View config";
            this.gridXFileColumnViewConfig.Width = 70;
            // 
            // gridXFileColumnFunctClipBackup
            // 
            this.gridXFileColumnFunctClipBackup.HeaderText = "Clip Backup";
            this.gridXFileColumnFunctClipBackup.Name = "gridXFileColumnFunctClipBackup";
            this.gridXFileColumnFunctClipBackup.Visible = false;
            // 
            // gridXFileColumnFunctGrab
            // 
            this.gridXFileColumnFunctGrab.HeaderText = "Grab";
            this.gridXFileColumnFunctGrab.Name = "gridXFileColumnFunctGrab";
            this.gridXFileColumnFunctGrab.Visible = false;
            // 
            // gridXFileColumnFunctPlaylistBackup
            // 
            this.gridXFileColumnFunctPlaylistBackup.HeaderText = "Playlist Backup";
            this.gridXFileColumnFunctPlaylistBackup.Name = "gridXFileColumnFunctPlaylistBackup";
            this.gridXFileColumnFunctPlaylistBackup.Visible = false;
            // 
            // gridXFileColumnFunctStream
            // 
            this.gridXFileColumnFunctStream.HeaderText = "Stream";
            this.gridXFileColumnFunctStream.Name = "gridXFileColumnFunctStream";
            this.gridXFileColumnFunctStream.Visible = false;
            // 
            // gridXFileColumnFunctXTGateway
            // 
            this.gridXFileColumnFunctXTGateway.HeaderText = "XT Gateway";
            this.gridXFileColumnFunctXTGateway.Name = "gridXFileColumnFunctXTGateway";
            this.gridXFileColumnFunctXTGateway.Visible = false;
            // 
            // gridXFileColumnDirectoryType
            // 
            this.gridXFileColumnDirectoryType.HeaderText = "DirectoryType";
            this.gridXFileColumnDirectoryType.Name = "gridXFileColumnDirectoryType";
            this.gridXFileColumnDirectoryType.Visible = false;
            // 
            // gridXFileColumnStatus
            // 
            this.gridXFileColumnStatus.HeaderText = "Online";
            this.gridXFileColumnStatus.Name = "gridXFileColumnStatus";
            this.gridXFileColumnStatus.Visible = false;
            // 
            // btnXMLUnitDelete
            // 
            this.btnXMLUnitDelete.Location = new System.Drawing.Point(492, 364);
            this.btnXMLUnitDelete.Name = "btnXMLUnitDelete";
            this.btnXMLUnitDelete.Size = new System.Drawing.Size(75, 23);
            this.btnXMLUnitDelete.TabIndex = 8;
            this.btnXMLUnitDelete.Text = "Delete";
            this.btnXMLUnitDelete.UseVisualStyleBackColor = true;
            this.btnXMLUnitDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // btnXMLUnitAdd
            // 
            this.btnXMLUnitAdd.Location = new System.Drawing.Point(295, 364);
            this.btnXMLUnitAdd.Name = "btnXMLUnitAdd";
            this.btnXMLUnitAdd.Size = new System.Drawing.Size(75, 23);
            this.btnXMLUnitAdd.TabIndex = 7;
            this.btnXMLUnitAdd.Text = "New";
            this.btnXMLUnitAdd.UseVisualStyleBackColor = true;
            this.btnXMLUnitAdd.Click += new System.EventHandler(this.bNew_Click);
            // 
            // tabPageTargets
            // 
            this.tabPageTargets.BackColor = System.Drawing.Color.SteelBlue;
            this.tabPageTargets.Controls.Add(this.lblTargetGroup);
            this.tabPageTargets.Controls.Add(this.lblReferenceAV);
            this.tabPageTargets.Controls.Add(this.lblSendAV);
            this.tabPageTargets.Controls.Add(this.lblTargetsConfiguration);
            this.tabPageTargets.Controls.Add(this.panel19);
            this.tabPageTargets.Controls.Add(this.btnSendToGroup);
            this.tabPageTargets.Controls.Add(this.btnSendToXMLFile);
            this.tabPageTargets.Controls.Add(this.btnSendToAnotherXT);
            this.tabPageTargets.Controls.Add(this.btnSendToCleanEdit);
            this.tabPageTargets.Controls.Add(this.btnSendToFinalCut);
            this.tabPageTargets.Controls.Add(this.btnSendToBraveren);
            this.tabPageTargets.Controls.Add(this.btnSendToSharedDrive);
            this.tabPageTargets.Controls.Add(this.btnShowAllTargets);
            this.tabPageTargets.Location = new System.Drawing.Point(4, 23);
            this.tabPageTargets.Name = "tabPageTargets";
            this.tabPageTargets.Size = new System.Drawing.Size(953, 575);
            this.tabPageTargets.TabIndex = 19;
            this.tabPageTargets.Text = "Targets";
            // 
            // lblTargetGroup
            // 
            this.lblTargetGroup.AutoSize = true;
            this.lblTargetGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetGroup.ForeColor = System.Drawing.Color.White;
            this.lblTargetGroup.Location = new System.Drawing.Point(5, 437);
            this.lblTargetGroup.Name = "lblTargetGroup";
            this.lblTargetGroup.Size = new System.Drawing.Size(96, 16);
            this.lblTargetGroup.TabIndex = 15;
            this.lblTargetGroup.Text = "Target groups:";
            // 
            // lblReferenceAV
            // 
            this.lblReferenceAV.AutoSize = true;
            this.lblReferenceAV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReferenceAV.ForeColor = System.Drawing.Color.White;
            this.lblReferenceAV.Location = new System.Drawing.Point(3, 363);
            this.lblReferenceAV.Name = "lblReferenceAV";
            this.lblReferenceAV.Size = new System.Drawing.Size(99, 16);
            this.lblReferenceAV.TabIndex = 15;
            this.lblReferenceAV.Text = "Reference A/V:";
            // 
            // lblSendAV
            // 
            this.lblSendAV.AutoSize = true;
            this.lblSendAV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSendAV.ForeColor = System.Drawing.Color.White;
            this.lblSendAV.Location = new System.Drawing.Point(0, 126);
            this.lblSendAV.Name = "lblSendAV";
            this.lblSendAV.Size = new System.Drawing.Size(82, 16);
            this.lblSendAV.TabIndex = 15;
            this.lblSendAV.Text = "Send A/V to:";
            // 
            // lblTargetsConfiguration
            // 
            this.lblTargetsConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic);
            this.lblTargetsConfiguration.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblTargetsConfiguration.Location = new System.Drawing.Point(185, 25);
            this.lblTargetsConfiguration.Name = "lblTargetsConfiguration";
            this.lblTargetsConfiguration.Size = new System.Drawing.Size(662, 23);
            this.lblTargetsConfiguration.TabIndex = 13;
            this.lblTargetsConfiguration.Text = "Targets Configuration";
            this.lblTargetsConfiguration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.SystemColors.Control;
            this.panel19.Controls.Add(this.groupBox22);
            this.panel19.Location = new System.Drawing.Point(107, 70);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(850, 509);
            this.panel19.TabIndex = 12;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.pTargetsGrid);
            this.groupBox22.Controls.Add(this.pTargetsFilter);
            this.groupBox22.Controls.Add(this.pTargetBraverenComment);
            this.groupBox22.Controls.Add(this.pTargetsButtons);
            this.groupBox22.Location = new System.Drawing.Point(1, 23);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(839, 479);
            this.groupBox22.TabIndex = 9;
            this.groupBox22.TabStop = false;
            // 
            // pTargetsGrid
            // 
            this.pTargetsGrid.Controls.Add(this.gridTargets);
            this.pTargetsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTargetsGrid.Location = new System.Drawing.Point(3, 181);
            this.pTargetsGrid.Name = "pTargetsGrid";
            this.pTargetsGrid.Size = new System.Drawing.Size(833, 262);
            this.pTargetsGrid.TabIndex = 16;
            // 
            // gridTargets
            // 
            this.gridTargets.AllowUserToAddRows = false;
            this.gridTargets.AllowUserToDeleteRows = false;
            this.gridTargets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridTargets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTargets.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridTargets.Location = new System.Drawing.Point(0, 0);
            this.gridTargets.MultiSelect = false;
            this.gridTargets.Name = "gridTargets";
            this.gridTargets.Size = new System.Drawing.Size(833, 262);
            this.gridTargets.TabIndex = 11;
            this.gridTargets.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTargets_CellValidated);
            this.gridTargets.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.gridTargets_RowPostPaint);
            this.gridTargets.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridTargets_CellValidating);
            this.gridTargets.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridTargets_RowsAdded);
            this.gridTargets.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTargets_CellClick);
            this.gridTargets.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridTargets_EditingControlShowing);
            this.gridTargets.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridTargets_DataError);
            this.gridTargets.SelectionChanged += new System.EventHandler(this.gridTargets_SelectionChanged);
            // 
            // pTargetsFilter
            // 
            this.pTargetsFilter.Controls.Add(this.btnShowAll);
            this.pTargetsFilter.Controls.Add(this.txtSearch);
            this.pTargetsFilter.Controls.Add(this.lblSearch);
            this.pTargetsFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTargetsFilter.Location = new System.Drawing.Point(3, 141);
            this.pTargetsFilter.Name = "pTargetsFilter";
            this.pTargetsFilter.Size = new System.Drawing.Size(833, 40);
            this.pTargetsFilter.TabIndex = 14;
            // 
            // btnShowAll
            // 
            this.btnShowAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnShowAll.Location = new System.Drawing.Point(271, 9);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new System.Drawing.Size(75, 23);
            this.btnShowAll.TabIndex = 15;
            this.btnShowAll.Text = "Show All";
            this.btnShowAll.UseVisualStyleBackColor = true;
            this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSearch.Location = new System.Drawing.Point(60, 11);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(202, 20);
            this.txtSearch.TabIndex = 14;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(3, 14);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(44, 13);
            this.lblSearch.TabIndex = 13;
            this.lblSearch.Text = "Search:";
            // 
            // pTargetBraverenComment
            // 
            this.pTargetBraverenComment.Controls.Add(this.label188);
            this.pTargetBraverenComment.Controls.Add(this.label186);
            this.pTargetBraverenComment.Controls.Add(this.label187);
            this.pTargetBraverenComment.Controls.Add(this.label185);
            this.pTargetBraverenComment.Controls.Add(this.label184);
            this.pTargetBraverenComment.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTargetBraverenComment.Location = new System.Drawing.Point(3, 16);
            this.pTargetBraverenComment.Name = "pTargetBraverenComment";
            this.pTargetBraverenComment.Size = new System.Drawing.Size(833, 125);
            this.pTargetBraverenComment.TabIndex = 12;
            this.pTargetBraverenComment.Visible = false;
            // 
            // label188
            // 
            this.label188.AutoSize = true;
            this.label188.Location = new System.Drawing.Point(29, 99);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(257, 13);
            this.label188.TabIndex = 0;
            this.label188.Text = "URI format: interplay://[workgroup]/Incoming Media/";
            // 
            // label186
            // 
            this.label186.AutoSize = true;
            this.label186.Location = new System.Drawing.Point(28, 48);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(497, 13);
            this.label186.TabIndex = 0;
            this.label186.Text = "The same columns must contain Web services Host and Interplay URI when working wi" +
                "th web services.";
            // 
            // label187
            // 
            this.label187.AutoSize = true;
            this.label187.Location = new System.Drawing.Point(29, 81);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(285, 13);
            this.label187.TabIndex = 0;
            this.label187.Text = "Web services host format: http://[ip]:[port]/services/Assets";
            // 
            // label185
            // 
            this.label185.AutoSize = true;
            this.label185.Location = new System.Drawing.Point(28, 30);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(482, 13);
            this.label185.TabIndex = 0;
        }
	}
}
