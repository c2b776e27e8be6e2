/*
 * Edits a date user field with a DateTimePicker in a fixed custom display format. GetValue and
 * SetValue convert between the picker's DateTime and a date string through the CUtil helpers. In
 * multi-edit mode every text change marks the field as changed and colors the picker before the
 * base row handles it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenlaNix;
using IpdDataObject;
using Log;

namespace MetadataUI
{
	public class UFDateRow : UFAbstractRow
	{
		/// <summary>
		/// Two-digit day, abbreviated month name and four-digit year, separated by dashes.
		/// </summary>
		public static readonly string DATE_DISPLAYFORMAT = "dd-MMM-yyyy";

		private System.ComponentModel.IContainer components;

		protected System.Windows.Forms.DateTimePicker dtpValue;

		public UFDateRow(ProfileUFs _ProfileUFs)
			: base(_ProfileUFs)
		{
			try
			{
				this.InitializeComponent();
				this.dtpValue.Tag = _ProfileUFs;
				this.dtpValue.Name = _ProfileUFs.UFProfileDefinition.FieldName;
				this.tableLayoutPanel1.Controls.Add(this.dtpValue, 1, 0);
				// A fixed default date is set before a stored value is applied, since SetValue
				// leaves the picker untouched when given no value.
				this.dtpValue.Value = new System.DateTime(1970, 1, 1);
				this.dtpValue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
				this.dtpValue.CustomFormat = MetadataUI.UFDateRow.DATE_DISPLAYFORMAT;
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
			}
		}

		protected override void Value_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The picker's Tag holds its ProfileUFs, set in the constructor, which is why the
				// flag can be set through the sender.
				if (this.m_IsMultiEdit)
				{
					((ProfileUFs)((System.Windows.Forms.Control)sender).Tag).MultiEditChange = true;
					((System.Windows.Forms.Control)sender).BackColor = IpdColors.Grid_MultiEdit;
				}
				base.Value_TextChanged(sender, e);
			}
			catch (System.Exception e2)
			{
				Log.CLog.Log.AddException(this.m_LogType, e2);
			}
		}

		/// <summary>
		/// The picker's Validated event is passed on as the base row's validated notification.
		/// </summary>
		private void dtpValue_Validated(object sender, System.EventArgs e)
		{
			base.PerformValueValidated();
		}

		protected override string GetValue()
		{
			string result = "";
			try
			{
				// The result always comes from the picker's current date, so it is empty only if
				// the conversion throws.
				result = CUtilities.CUtil.DateTimeToDateString(this.dtpValue.Value);
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
			}
			return result;
		}

		protected override void SetValue(string _Value)
		{
			try
			{
				// The format is set again on every call so the display stays in the custom
				// pattern.
				this.dtpValue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
				this.dtpValue.CustomFormat = MetadataUI.UFDateRow.DATE_DISPLAYFORMAT;
				// A null or empty string keeps the current date, and so does an unparseable
				// string, which is logged as an error.
				if (_Value != null && _Value != "")
				{
					System.DateTime value = new System.DateTime(1970, 1, 1);
					if (!CUtilities.CUtil.DateStringToDateTime(_Value, out value))
					{
						Log.CLog.Log.AddError(this.m_LogType, "Error in date format: " + _Value);
					}
					else
					{
						this.dtpValue.Value = value;
					}
				}
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dtpValue = new System.Windows.Forms.DateTimePicker();
			base.SuspendLayout();
			this.dtpValue.Location = new System.Drawing.Point(0, 3);
			this.dtpValue.Size = new System.Drawing.Size(191, 25);
			this.dtpValue.Click += new System.EventHandler(this.Control_Click);
			this.dtpValue.DoubleClick += new System.EventHandler(this.Control_DoubleClick);
			this.dtpValue.TextChanged += new System.EventHandler(this.Value_TextChanged);
			this.dtpValue.Validated += new System.EventHandler(this.dtpValue_Validated);
			this.dtpValue.Enter += new System.EventHandler(this.Value_Enter);
			this.dtpValue.Leave += new System.EventHandler(this.Value_Leave);
			base.Name = "UFDateRow";
			base.ResumeLayout(false);
		}
	}
}
