/*
 * Edits a numeric user field with a NumericUpDown whose range covers every decimal value. Values
 * travel as strings: GetValue formats the decimal and SetValue parses it, with empty input treated
 * as zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using Log;

namespace MetadataUI
{
	public class UFNumberRow : UFAbstractRow
	{
		private System.ComponentModel.IContainer components;

		public System.Windows.Forms.NumericUpDown nudValue;

		public UFNumberRow(ProfileUFs _ProfileUFs)
			: base(_ProfileUFs)
		{
			try
			{
				this.InitializeComponent();
				this.nudValue.Tag = _ProfileUFs;
				this.nudValue.Name = _ProfileUFs.UFProfileDefinition.FieldName;
				this.tableLayoutPanel1.Controls.Add(this.nudValue, 1, 0);
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
			}
		}

		/// <summary>
		/// Both TextChanged and ValueChanged are routed here. If the user deletes all the digits,
		/// the value is forced to 0 before the base handler runs.
		/// </summary>
		protected override void Value_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.nudValue.Text == string.Empty)
				{
					this.nudValue.Value = new decimal(0);
				}
				base.Value_TextChanged(sender, e);
			}
			catch (System.Exception e2)
			{
				Log.CLog.Log.AddException(this.m_LogType, e2);
			}
		}

		protected override string GetValue()
		{
			string result = "";
			try
			{
				// Formats with the current culture, so the decimal separator follows the system
				// settings.
				result = this.nudValue.Value.ToString();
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
				if (_Value != null && _Value != "")
				{
					// Convert.ToDecimal also uses the current culture; on text that is not numeric
					// it throws, the error is logged and the previous value stays.
					this.nudValue.Value = System.Convert.ToDecimal(_Value);
				}
				else
				{
					this.nudValue.Value = new decimal(0);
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
			this.nudValue = new System.Windows.Forms.NumericUpDown();
			base.SuspendLayout();
			this.nudValue.Location = new System.Drawing.Point(0, 3);
			this.nudValue.Name = "nudValue";
			this.nudValue.Size = new System.Drawing.Size(191, 25);
			this.nudValue.Maximum = new decimal(-1, -1, -1, false, 0);
			this.nudValue.Minimum = new decimal(-1, -1, -1, true, 0);
			this.nudValue.BackColor = System.Drawing.Color.LightGray;
			this.nudValue.Enter += new System.EventHandler(this.Value_Enter);
			this.nudValue.Leave += new System.EventHandler(this.Value_Leave);
			this.nudValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Value_KeyPress);
			this.nudValue.Click += new System.EventHandler(this.Control_Click);
			this.nudValue.DoubleClick += new System.EventHandler(this.Control_DoubleClick);
			this.nudValue.ValueChanged += new System.EventHandler(this.Value_TextChanged);
			this.nudValue.TextChanged += new System.EventHandler(this.Value_TextChanged);
			base.Name = "UFNumberRow";
			base.ResumeLayout(false);
		}
	}
}
