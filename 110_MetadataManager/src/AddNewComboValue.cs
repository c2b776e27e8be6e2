/*
 * Shows a small dialog that appends one typed value to the separator-terminated value list of the
 * user field passed in, then saves that list. The constructor keeps the field, applies the
 * colours, sets the prompt label and starts a worker thread whose only job is to put focus in the
 * text box. Pressing Enter in the text box clicks OK. btnOK_Click builds the new list and,
 * depending on UseSpecificFieldValues, stores it through SaveSpecificValues or SaveCommonValues.
 * Every method catches its own exceptions and logs them with m_LogType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetadataManager
{
	public class AddNewComboValue : LorviDor.IpdForm
	{
		#region declare

		private IpdDataObject.ProfileUFs m_uf = null;
		/// <summary>
		/// Log category passed to every AddException call in this form.
		/// </summary>
		private int m_LogType = 101;

		#endregion

		#region Constructor

		public AddNewComboValue(IpdDataObject.ProfileUFs _uf)
		{
			this.m_uf = _uf;

			InitializeComponent();
			ChangeColors();
			InitControl();
		}

		#endregion

		#region Functions

		private void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		private void thSelectTxtNewValue()
		{
			try
			{
				RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(I_SelectTxtNewValue));
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		public void I_SelectTxtNewValue()
		{
			try
			{
				this.TxtNewValue.Focus();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		private void InitControl()
		{
			try
			{
				if (this.m_uf != null)
				{
					// When no field was given, the label keeps its designer text, which is empty.
					this.lblNewValue.Text = "Enter a new value for " + this.m_uf.UFProfileDefinition.FieldName.Value + " group";
				}

				// The second argument is the thread's maximum stack size in bytes. The thread does
				// not call Focus itself; thSelectTxtNewValue hands I_SelectTxtNewValue to
				// DoBeginInvoke.
				System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(this.thSelectTxtNewValue), 1024);
				t.Start();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		#endregion

		#region Events
		
		private void TxtNewValue_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// '\r' is the character delivered for the Enter key, so Enter behaves like OK.
				if (e.KeyChar == '\r')
				{
					this.btnOK.PerformClick();
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(this.m_LogType, ex);
			}
		}
		
		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				string _value = "";
				// Picks the list to extend. When UseSpecificFieldValues is null, it uses the
				// field's own values, else the definition's, else "". When it is true, it uses
				// only the field's own values. When it is false, it uses the definition's.
				if (this.m_uf.UseSpecificFieldValues.IsNull)
				{
					if (!this.m_uf.FieldValues.IsNull)
					{
						_value = this.m_uf.FieldValues.Value;
					}
					else if (!this.m_uf.UFProfileDefinition.FieldValues.IsNull)
					{
						_value = this.m_uf.UFProfileDefinition.FieldValues.Value;
					}
					else
					{
						_value = "";
					}
				}
				else if (this.m_uf.UseSpecificFieldValues.Value)
				{
					_value = this.m_uf.FieldValues.IsNull ? "" : this.m_uf.FieldValues.Value;
				}
				else
				{
					_value = this.m_uf.UFProfileDefinition.FieldValues.Value;
				}

				// Guarantees a trailing separator, so an empty list becomes just the separator.
				// With separator S and list "a", the result is "aS", then "aSbS" once "b" is
				// typed.
				if (!_value.EndsWith(MetadataMgr.COMBOVALUES_SEPARATOR))
				{
					_value += MetadataMgr.COMBOVALUES_SEPARATOR;
				}
				// Blank or whitespace-only input adds nothing, but accepted text is appended
				// untrimmed.
				if (this.TxtNewValue.Text != null && this.TxtNewValue.Text.Trim() != "")
				{
					_value = _value + this.TxtNewValue.Text + MetadataMgr.COMBOVALUES_SEPARATOR;
				}

				// A null flag is treated like true, so the list is written to this field rather
				// than to the shared definition.
				if (this.m_uf.UseSpecificFieldValues.IsNull || this.m_uf.UseSpecificFieldValues.Value)
				{
					this.m_uf.FieldValues.Value = _value;
					this.SaveSpecificValues();
				}
				else
				{
					this.m_uf.UFProfileDefinition.FieldValues.Value = _value;
					this.SaveCommonValues();
				}

				// Reached only when nothing above threw; otherwise the dialog stays open with no
				// result set.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		private void SaveSpecificValues()
		{
			try
			{
				CIpRemoteDb.CIpRemoteDb _dbCommun = null;
				System.Data.SqlClient.SqlDataReader _readerCommun = null;
				try
				{
					// The string names the operation for the database helper; Destroy in finally
					// releases it.
					_dbCommun = new CIpRemoteDb.CIpRemoteDb("SaveSpecificValues", this.m_LogType);
					// Saves this field first, then copies its values to the rows the query below
					// selects. These are rows whose profile has GenericProfileID equal to this
					// ProfileID and whose definition has GenericDefinitionID equal to this
					// UFProfileDefinitionID.
					this.m_uf.SaveIntoDB(_dbCommun, false);

					int _selectCount = 0;
					string _strSelect = "" +
						"Update ProfileUFs " +
						"Set FieldValues = @3 " +
						"where ( (ProfileID in (select ID from Profile where GenericProfileID = @1))" +
						"and" +
						"(UFProfileDefinitionID in (Select ID from UFProfileDefinition where GenericDefinitionID = @2 )))";
					// The values follow the query in the order @1, @2, @3; the affected row count
					// goes to _selectCount.
					_dbCommun.Update(out _selectCount, _strSelect, this.m_uf.ProfileID.Value,this.m_uf.UFProfileDefinitionID.Value,this.m_uf.FieldValues.Value);
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(this.m_LogType, ex);
				}
				finally
				{
					try
					{
						if (_readerCommun != null)
						{
							_readerCommun.Close();
							_readerCommun = null;
						}
						if (_dbCommun != null)
						{
							_dbCommun.Destroy();
							_dbCommun = null;
						}
					}
					catch (Exception ex)
					{
						Log.CLog.Log.AddException(this.m_LogType, ex);
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		private void SaveCommonValues()
		{
			CIpRemoteDb.CIpRemoteDb _db = null;
			try
			{
				_db = new CIpRemoteDb.CIpRemoteDb("SaveCommonValues", this.m_LogType);
				// Saves the definition itself before copying its values to the definitions derived
				// from it.
				this.m_uf.UFProfileDefinition.SaveIntoDB(false);

				// Used as a query-by-example object; only GenericDefinitionID is set, so the
				// select returns definitions whose GenericDefinitionID is this definition's ID.
				IpdDataObject.UFProfileDefinition _ufDef = new IpdDataObject.UFProfileDefinition();
				_ufDef.GenericDefinitionID.Value = this.m_uf.UFProfileDefinition.ID.Value;

				List<IpdDataObject.UFProfileDefinition> _listUfDef = _ufDef.SelectFromDB<IpdDataObject.UFProfileDefinition>(_db, false);
				// Each derived definition gets the same list and is saved on its own; an empty
				// result saves nothing further.
				for (int _i = 0; _i < _listUfDef.Count; _i++)
				{
					_listUfDef[_i].FieldValues.Value = this.m_uf.UFProfileDefinition.FieldValues.Value;
					_listUfDef[_i].SaveIntoDB(false);
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(this.m_LogType, ex);
			}
			finally
			{
				try
				{
					if (_db != null)
					{
						_db.Destroy();
						_db = null;
					}
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(this.m_LogType, ex);
				}
			}
		}

		#endregion

		#region Initialize

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method designed
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblNewValue = new System.Windows.Forms.Label();
			this.TxtNewValue = new LorviDor.IpdTextBox.IpdTextBox(this.components);
			this.btnOK = new LorviDor.IpdButton();
			this.btnCancel = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnOK);
			this.pnlControls.Controls.Add(this.TxtNewValue);
			this.pnlControls.Controls.Add(this.lblNewValue);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(399, 119);
			// 
			// lblNewValue
			// 
			this.lblNewValue.BackColor = System.Drawing.Color.Transparent;
			this.lblNewValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNewValue.Location = new System.Drawing.Point(12, 12);
			this.lblNewValue.ForeColor = System.Drawing.Color.Black;
			this.lblNewValue.Name = "lblNewValue";
			this.lblNewValue.Size = new System.Drawing.Size(378, 20);
			this.lblNewValue.TabIndex = 0;
			// 
			// TxtNewValue
			// 
			this.TxtNewValue.AutoPaint = true;
			this.TxtNewValue.BackColor = System.Drawing.SystemColors.Window;
			this.TxtNewValue.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TxtNewValue.Location = new System.Drawing.Point(12, 50);
			this.TxtNewValue.MaxLength = 2147483647;
			this.TxtNewValue.Name = "TxtNewValue";
			this.TxtNewValue.NextControlToFocus = null;
			this.TxtNewValue.PreviousControlToFocus = null;
			this.TxtNewValue.Size = new System.Drawing.Size(378, 20);
			this.TxtNewValue.TabIndex = 0;
			this.TxtNewValue.TabStop = false;
			this.TxtNewValue.KeyPress += new KeyPressEventHandler(TxtNewValue_KeyPress);
			// 
			// btnOK
			// 
			this.btnOK.AutoCheck = false;
			this.btnOK.AutoPaintButton = true;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
			this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnOK.Checked = false;
			this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.Uncheck;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
			this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnOK.EnabledColorTo = System.Drawing.Color.White;
			this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.ForeColorButton = System.Drawing.Color.Black;
			this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnOK.IndexImageChecked = -1;
			this.btnOK.IndexImageDisable = -1;
			this.btnOK.IndexImageEnable = -1;
			this.btnOK.IndexImageMouseHover = -1;
			this.btnOK.LinkSurroundToAutoCheck = false;
			this.btnOK.Location = new System.Drawing.Point(205, 92);
			this.btnOK.MyImageList = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.NextControlToFocus = null;
			this.btnOK.PreviousControlToFocus = null;
			this.btnOK.RadiusButton = 2F;
			this.btnOK.ResizeSurroundedButton = 4;
			this.btnOK.ShowFocus = true;
			this.btnOK.Size = new System.Drawing.Size(80, 20);
			this.btnOK.SpaceSeparator = false;
			this.btnOK.Surround = false;
			this.btnOK.SurroundAllow = false;
			this.btnOK.SurroundColor = System.Drawing.Color.Empty;
			this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundedRectangle;
			this.btnOK.TabIndex = 0;
			this.btnOK.TabStop = false;
			this.btnOK.Text = "OK";
			this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.HardAjust;
			this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnOK.TextButton = "OK";
			this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Uncheck;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.TextOnly;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(310, 92);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NextControlToFocus = null;
			this.btnCancel.PreviousControlToFocus = null;
			this.btnCancel.RadiusButton = 2F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(80, 20);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundedRectangle;
			this.btnCancel.TabIndex = 1;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.HardAjust;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnCancel.Click += new EventHandler(btnCancel_Click);
			// 
			// AddNewComboValue
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(404, 142);
			this.Name = "AddNewComboValue";
			this.Text = "Enter a new value";
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblNewValue;
		private LorviDor.IpdTextBox.IpdTextBox TxtNewValue;
		private LorviDor.IpdButton btnOK;
		private LorviDor.IpdButton btnCancel;

		#endregion

	}
}
