/*
 * Modal dialog listing each licence option with its code, description and a localised status text.
 * The constructor keeps the option array and localises the caption, label, column headers and
 * button. The Load handler then fills the list through Refresh, and the OK button closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LorviDor;
using RenlaNix;
using JallaDex;
using X_Secure;

namespace LicenceMgr.CLicencePanel
{
	public class FrmDisplayStatus : IpdForm
	{
		private System.Windows.Forms.Label label1;
		private IpdButton btnOk;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        /// <summary>
        /// The zero-width first column takes each ListViewItem's own text, which Refresh leaves
        /// empty, so the added sub-items land in the Code, Description and Status columns, indexes
        /// 1 to 3.
        /// </summary>
        private System.Windows.Forms.ListView lstStatus;
		/// <summary>
		/// Same array the manager holds, so the list shows the current state of each option object.
		/// </summary>
		private CLicenceOption[]	m_aLicenceOption;
		private int					m_LogType = 25;

		/// <summary>
		/// Constructeur
		/// </summary>
		public FrmDisplayStatus(CLicenceOption[]	_aLicenceOption)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			m_aLicenceOption = _aLicenceOption;
			Text = JallaDex.JallaDex.RsxMgr.GetString("LICENCEMGR_DISPLAYSTATUS_CAPTION");
			label1.Text = JallaDex.JallaDex.RsxMgr.GetString("LICENCEMGR_DISPLAYSTATUS_LABEL");
			lstStatus.Columns[1].Text = JallaDex.JallaDex.RsxMgr.GetString("LICENCEMGR_DISPLAYSTATUS_COLUMN_CODE");
			lstStatus.Columns[2].Text = JallaDex.JallaDex.RsxMgr.GetString("LICENCEMGR_DISPLAYSTATUS_COLUMN_DESCRIPTION");
			lstStatus.Columns[3].Text = JallaDex.JallaDex.RsxMgr.GetString("LICENCEMGR_DISPLAYSTATUS_COLUMN_STATUS");
			btnOk.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
		}
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lstStatus = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.btnOk = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnOk);
			this.pnlControls.Controls.Add(this.lstStatus);
			this.pnlControls.Controls.Add(this.label1);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(531, 358);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(512, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "You will find below the licence status of your applications.";
			// 
			// lstStatus
			// 
            this.lstStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
			this.lstStatus.Location = new System.Drawing.Point(10, 28);
			this.lstStatus.Name = "lstStatus";
			this.lstStatus.Size = new System.Drawing.Size(512, 295);
			this.lstStatus.TabIndex = 1;
			this.lstStatus.UseCompatibleStateImageBehavior = false;
			this.lstStatus.View = System.Windows.Forms.View.Details;

            this.columnHeader4.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Code";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 80;

			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Description";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader2.Width = 150;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Status";
			this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader3.Width = 278;
			// 
			// btnOk
			// 
			this.btnOk.AutoCheck = false;
			this.btnOk.AutoPaintButton = true;
			this.btnOk.BackColor = System.Drawing.Color.Transparent;
			this.btnOk.ButtonColorFrom = System.Drawing.Color.White;
			this.btnOk.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnOk.Checked = false;
			this.btnOk.CheckedState = LorviDor.IpdButton.enumCheckState.NoCheck;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOk.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
			this.btnOk.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnOk.EnabledColorTo = System.Drawing.Color.White;
			this.btnOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOk.ForeColorButton = System.Drawing.Color.Black;
			this.btnOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.ImageBehindText;
			this.btnOk.IndexImageChecked = -1;
			this.btnOk.IndexImageDisable = -1;
			this.btnOk.IndexImageEnable = -1;
			this.btnOk.IndexImageMouseHover = -1;
			this.btnOk.LinkSurroundToAutoCheck = false;
			this.btnOk.Location = new System.Drawing.Point(462, 329);
			this.btnOk.MyImageList = null;
			this.btnOk.Name = "btnOk";
			this.btnOk.NextControlToFocus = null;
			this.btnOk.PreviousControlToFocus = null;
			this.btnOk.RadiusButton = 2F;
			this.btnOk.ResizeSurroundedButton = 4;
			this.btnOk.ShowFocus = true;
			this.btnOk.Size = new System.Drawing.Size(60, 20);
			this.btnOk.SpaceSeparator = false;
			this.btnOk.Surround = false;
			this.btnOk.SurroundAllow = false;
			this.btnOk.SurroundColor = System.Drawing.Color.Empty;
			this.btnOk.SurroundType = LorviDor.IpdButton.enumSurroundType.FullSurround;
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Ok";
			this.btnOk.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
			this.btnOk.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnOk.TextButton = "Ok";
			this.btnOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextBeforeImage;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// FrmDisplayStatus
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(536, 381);
			this.Name = "FrmDisplayStatus";
			this.Text = "LICENCE";
			this.Load += new System.EventHandler(this.FrmDisplayStatus_Load);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Rebuilds the list from scratch. Dated statuses show the EndDate in place of %1,
		/// LicenceError shows it as an unregistered-since date, and Notset or any other status
		/// shows an empty cell.
		/// </summary>
		private void Refresh()
		{
			try
			{
				lstStatus.Items.Clear();
				ListViewItem Item;
				foreach(CLicenceOption	LicenceOption in m_aLicenceOption)
				{
					Item = new ListViewItem();
					Item.SubItems.Add(LicenceOption.Code.ToString());
					Item.SubItems.Add(LicenceOption.Description);
					switch(LicenceOption.Status)
					{
						case CIPRemoteConstants.LicenceStatus.TemporaryLicence:
						case CIPRemoteConstants.LicenceStatus.DayLastLicence:
						case CIPRemoteConstants.LicenceStatus.TimeSynchronisationLost:
							Item.SubItems.Add(JallaDex.JallaDex.RsxMgr.GetString("LICENCEMGR_DISPLAYSTATUS_REGISTER_UNTIL").Replace("%1", LicenceOption.EndDate.ToShortDateString()));
							break;
						case CIPRemoteConstants.LicenceStatus.LicenceError:
							Item.SubItems.Add(JallaDex.JallaDex.RsxMgr.GetString("LICENCEMGR_DISPLAYSTATUS_UNREGISTER_SINCE").Replace("%1", LicenceOption.EndDate.ToShortDateString()));
							break;
						case CIPRemoteConstants.LicenceStatus.OK:
							Item.SubItems.Add(JallaDex.JallaDex.RsxMgr.GetString("LICENCEMGR_DISPLAYSTATUS_REGISTER"));
							break;
						case CIPRemoteConstants.LicenceStatus.NoLicence:
							Item.SubItems.Add(JallaDex.JallaDex.RsxMgr.GetString("LICENCEMGR_DISPLAYSTATUS_UNREGISTER"));
							break;
						default:
							Item.SubItems.Add("");
							break;
					}
					lstStatus.Items.Add(Item);
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				Close();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Filling the list on Load means the rows reflect the option objects at the moment the
		/// form first loads.
		/// </summary>
		private void FrmDisplayStatus_Load(object sender, System.EventArgs e)
		{
			try
			{
				Refresh();
			}
			catch(Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
	}
}
