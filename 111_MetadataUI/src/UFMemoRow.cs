/*
 * Edits a free-form user field in a multi-line text box limited to 512 characters. GetValue and
 * SetValue pass the text through unchanged, and the control is docked in column 1 of the base
 * row's layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using Log;

namespace MetadataUI
{
	public class UFMemoRow : UFAbstractRow
	{
		private System.ComponentModel.IContainer components;

		public System.Windows.Forms.TextBox txtValue;

		public UFMemoRow(ProfileUFs _ProfileUFs)
			: base(_ProfileUFs)
		{
			try
			{
				this.InitializeComponent();
				this.txtValue.Tag = _ProfileUFs;
				this.txtValue.Name = _ProfileUFs.UFProfileDefinition.FieldName;
				this.tableLayoutPanel1.Controls.Add(this.txtValue, 1, 0);
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
			}
		}

		protected override string GetValue()
		{
			string result = "";
			try
			{
				result = this.txtValue.Text;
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
				this.txtValue.Text = _Value;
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

		/// <summary>
		/// The row height is set to 55 so the 45-pixel box fits, while the width inherited from the
		/// base row is kept.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.txtValue = new System.Windows.Forms.TextBox();
			base.SuspendLayout();
			this.txtValue.Multiline = true;
			this.txtValue.Location = new System.Drawing.Point(0, 3);
			this.txtValue.Size = new System.Drawing.Size(191, 45);
			this.txtValue.MaxLength = 512;
			this.txtValue.Enter += new System.EventHandler(this.Value_Enter);
			this.txtValue.Leave += new System.EventHandler(this.Value_Leave);
			this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Value_KeyPress);
			this.txtValue.Click += new System.EventHandler(this.Control_Click);
			this.txtValue.DoubleClick += new System.EventHandler(this.Control_DoubleClick);
			this.txtValue.TextChanged += new System.EventHandler(this.Value_TextChanged);
			base.Name = "UFMemoRow";
			base.Size = new System.Drawing.Size(base.Size.Width, 55);
			base.ResumeLayout(false);
		}
	}
}
