/*
 * Edits a timecode user field in a masked text box whose mask follows the current video format.
 * The format comes from the status-polling client, and setting VideoFormat rebuilds the mask at
 * once. The stored value is the timecode's database form: SetValue turns it into masked text with
 * TimeCode.FromDB, and GetValue parses the text back and returns ToDB as a string.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using RenlaNix;
using IpdDataObject;
using LorviDor.TimeCodeEdit;
using CLog = Log.CLog;
using StatusPollingII;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetadataUI {
	public class UFTCRow : UFAbstractRow	{
		private System.ComponentModel.IContainer components;
		private TCMaskedTextBox tcValue;

		/// <summary>
		/// These hold the non-drop-frame defaults; UpdateMaskForTC overwrites all three whenever
		/// the format changes.
		/// </summary>
		private string m_Mask = "00:00:00:00&";
		private string m_EmptyValue = "--:--:--:--.";
		private string m_SpaceValue = "  :  :  :   ";

		public CIPRemoteConstants.LSM_Video VideoFormat {
			get {
				return this.m_VideoFormat;
			}

			set {
				this.m_VideoFormat = value;
				this.UpdateMaskForTC();
			}
		}
		/// <summary>
		/// A field initializer runs before the constructor body, so InitializeComponent can already
		/// use this format.
		/// </summary>
		private RenlaNix.CIPRemoteConstants.LSM_Video m_VideoFormat = StatusPollingII.StatusPollingClient.GetSDTITcIn().VideoFormat;

		public UFTCRow(ProfileUFs _ProfileUFs)
			: base(_ProfileUFs)
		{
			try {
				ProfileUFs cloneProfile = (ProfileUFs)_ProfileUFs.Clone();

				this.InitializeComponent();
				this.tcValue.Tag = _ProfileUFs;
				this.tcValue.Name = _ProfileUFs.UFProfileDefinition.FieldName;
				// The initial text comes from the value of a clone of the profile field.
				this.SetValue(cloneProfile.Value);
				this.tableLayoutPanel1.Controls.Add(this.tcValue, 1, 0);
				//Video Format up date an initialize
				if ((TimeCode)StatusPollingClient.GetSDTITcIn() != null) {
					this.m_VideoFormat = StatusPollingClient.GetSDTITcIn().VideoFormat;
				}
				this.UpdateMaskForTC();
			} catch (Exception ex) {
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		private void UpdateMaskForTC() {
			try
			{
				// The control takes the format as the byte value of the enum.
				this.tcValue.VideoFormat = ((byte)(this.m_VideoFormat));
				// Drop-frame formats use a semicolon before the frames; any other format uses a
				// colon.
				switch (this.m_VideoFormat)
				{
					case CIPRemoteConstants.LSM_Video.DF_59_94:
					case CIPRemoteConstants.LSM_Video.DF_29_97:
						this.m_Mask = "00:00:00;00&";
						this.m_EmptyValue = "--:--:--;--.";
						this.m_SpaceValue = "  :  :  ;   ";
						this.tcValue.Mask = this.m_Mask;
						break;
					case CIPRemoteConstants.LSM_Video.NDF_60:
					default:
						this.m_Mask = "00:00:00:00&";
						this.m_EmptyValue = "--:--:--:--.";
						this.m_SpaceValue = "  :  :  :   ";
						this.tcValue.Mask = this.m_Mask;
						break;
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(this.m_LogType, e);
			}
		}

		protected override string GetValue() {
			string result = "";
			try {
				TimeCode tc = new TimeCode();
				// The text is parsed with the control's own format. Only a successful parse
				// attaches the fixed date before ToDB; a failed parse serializes the fresh
				// TimeCode as it is.
				tc.SetVideoFormat(this.tcValue.VideoFormat);
				if (tc.hhmmssff2tc(this.tcValue.Text)) {
					tc.SetDate(new System.DateTime(1970, 1, 2));
				}
				result = tc.ToDB().ToString();
			}
			catch (System.Exception e) {
				CLog.Log.AddException(this.m_LogType, e);
			}
			return result;
		}

		protected override void SetValue(string _Value) {
			TimeCode tc = null;
			try	{
				if (_Value != null && _Value != ""){
					tc = new TimeCode();
					// The stored value must parse as an unsigned 64-bit number; anything else
					// throws, is logged and leaves the text as it was.
					tc.FromDB(System.Convert.ToUInt64(_Value));
					this.tcValue.Text = tc.ToStringMask();
				}
				else{
					this.tcValue.Text = "";
				}
			}
			catch (System.Exception e) {
				CLog.Log.AddException(this.m_LogType, e);
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Overwrite mode makes typed digits replace the mask positions instead of shifting them.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.tcValue = new LorviDor.TimeCodeEdit.TCMaskedTextBox();
			this.SuspendLayout();
			// 
			// tcValue
			// 
			this.tcValue.Location = new System.Drawing.Point(0, 3);
			this.tcValue.Size = new System.Drawing.Size(191, 25);
			this.tcValue.VideoFormat = ((byte)(this.m_VideoFormat));
			this.tcValue.Enter += new System.EventHandler(this.Value_Enter);
			this.tcValue.Leave += new System.EventHandler(this.Value_Leave);
			this.tcValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Value_KeyPress);
			this.tcValue.Click += new System.EventHandler(this.Control_Click);
			this.tcValue.DoubleClick += new System.EventHandler(this.Control_DoubleClick);
			this.tcValue.TextChanged += new System.EventHandler(this.Value_TextChanged);
			this.tcValue.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.tcValue.Mask = this.m_Mask;
			// 
			// UFTCRow
			// 
			this.Name = "UFTCRow";
			this.ResumeLayout(false);

		}
	}
}
