/*
 * Shows a user field as a drop-down list of allowed values, with a "+" button that opens the
 * AddNewComboValue dialog to add more. The constructor fills the items from the list already held
 * in m_ProfileUFs, selects the stored value, then docks the combo-and-button panel in column 1 of
 * the base row's layout. LoadValues refreshes that list from the database, DisplayValues rebuilds
 * the items and SetValue selects one; ReloadValues chains all three and keeps the current
 * selection. A stored value that is not in the list is shown by briefly switching the combo to the
 * editable DropDown style. The next selection change or key press switches it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RenlaNix;
using IpdDataObject;
using Log;
using ScreenManager;

namespace MetadataUI
{
	public class UFComboRow : UFAbstractRow
	{
		/// <summary>
		/// Lets DisplayValues re-run itself on the combo's UI thread.
		/// </summary>
		private delegate void DisplayValuesDelegate();

		private System.ComponentModel.IContainer components;

		public System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

		public System.Windows.Forms.ComboBox cbValue;

		private System.Windows.Forms.Button btnAdd;

		private event MetadataUI.UFAbstractRow.UFEventHandler privateComboValueChanged;

		/// <summary>
		/// Raised only after the add dialog closes with OK; subscribers receive this row.
		/// </summary>
		public event MetadataUI.UFAbstractRow.UFEventHandler ComboValueChanged
		{
			add
			{
				this.privateComboValueChanged += value;
			}
			remove
			{
				this.privateComboValueChanged -= value;
			}
		}

		/// <summary>
		/// Any exception thrown by a subscriber is logged here and not passed on to the caller.
		/// </summary>
		protected void PerformComboValueChanged()
		{
			try
			{
				if (this.privateComboValueChanged != null)
				{
					this.privateComboValueChanged(this);
				}
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
			}
		}

		public bool ActiveAddButton
		{
			get
			{
				return this.btnAdd.Enabled;
			}
			set
			{
				this.btnAdd.Enabled = value;
			}
		}

		/// <summary>
		/// Gives the base row the combo as the control that holds this field's value.
		/// </summary>
		public override System.Windows.Forms.Control ValueControl
		{
			get
			{
				return this.cbValue;
			}
		}

		public UFComboRow(ProfileUFs _ProfileUFs)
			: base(_ProfileUFs)
		{
			try
			{
				this.InitializeComponent();
				this.cbValue.Tag = _ProfileUFs;
				this.cbValue.Name = _ProfileUFs.UFProfileDefinition.FieldName;
				// Uses the list already on the profile field; no database query happens here.
				this.DisplayValues();
				// Items must exist before this call, because assigning SelectedItem only selects
				// an entry already in Items.
				this.SetValue(_ProfileUFs.Value.Value);
				this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The Tag is set to m_ProfileUFs in DisplayValues, so this cast depends on
				// DisplayValues having run.
				ProfileUFs profileUFs = (ProfileUFs)((System.Windows.Forms.Button)sender).Tag;
				UFProfileDefinition definition = profileUFs.UFProfileDefinition;
				ProfileUFs profileUFs2 = new ProfileUFs();
				profileUFs2.ProfileID.Value = profileUFs.ProfileID.Value;
				profileUFs2.UFProfileDefinitionID.Value = profileUFs.UFProfileDefinitionID.Value;
				profileUFs2.LoadFromDB(false);
				profileUFs2.UFProfileDefinition = definition;
				Profile profile = new Profile();
				profile.ID.Value = profileUFs2.ProfileID.Value;
				profile.LoadFromDB(false);
				profileUFs2.Profile = profile;
				// The dialog gets this row's own profile field, and the using block disposes it
				// once it closes.
				using (AddNewComboValue addNewComboValue = new AddNewComboValue(profileUFs))
				{
					ScreenManager.ScreenManager.SetFormLocation(addNewComboValue, base.FindForm());
					// Only on OK: notify listeners, requery the list, then rebuild the items while
					// keeping the current selection.
					if (addNewComboValue.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						this.PerformComboValueChanged();
						this.LoadValues();
						this.DisplayValues();
					}
				}
			}
			catch (System.Exception e2)
			{
				Log.CLog.Log.AddException(this.m_LogType, e2);
			}
		}

		private void cbValue_SelectedValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				string value = this.GetValue();
				// A null stored value and an empty selection count as no change: the value becomes
				// "" and no events are raised.
				if (this.m_ProfileUFs.Value.IsNull && value == "")
				{
					this.m_ProfileUFs.Value.Value = value;
				}
				else if (this.m_ProfileUFs.Value.Value != value)
				{
					this.m_ProfileUFs.Value.Value = value;
					// In multi-edit mode the first real change colors the combo and sets
					// MultiEditChange; later changes see the color already set and skip this.
					if (this.m_IsMultiEdit && sender is System.Windows.Forms.Control && ((System.Windows.Forms.Control)sender).BackColor != IpdColors.Grid_MultiEdit)
					{
						((System.Windows.Forms.Control)sender).BackColor = IpdColors.Grid_MultiEdit;
						this.m_ProfileUFs.MultiEditChange = true;
					}
					// All four base notifications fire, in this order, only when the value
					// actually differs.
					this.PerformValueChanged();
					this.PerformValueChanging();
					this.PerformValueValidated();
					this.PerformValuesUserOperationChanged();
				}
				// Any selection leaves free-text mode, so an unlisted value shown as text is no
				// longer displayed.
				if (this.cbValue.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown)
				{
					this.cbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				}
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
				// With no selection, Text is used, which holds an unlisted value shown in DropDown
				// mode.
				if (this.cbValue.SelectedItem != null)
				{
					result = (string)this.cbValue.SelectedItem;
				}
				else
				{
					result = this.cbValue.Text;
				}
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
			}
			return result;
		}

		protected override void SetValue(string _Value)
		{
			object selectedItem = null;
			try
			{
				// Linear search that stops at the first list entry equal to _Value.
				for (int i = 0; i < this.m_ProfileUFs.UFComboFieldValueList.Count; i++)
				{
					if (this.m_ProfileUFs.UFComboFieldValueList[i].Value.Value == _Value)
					{
						selectedItem = this.m_ProfileUFs.UFComboFieldValueList[i].Value.Value;
						break;
					}
				}
				// DropDownList cannot show text that is not among its items, so an unlisted
				// non-null value switches to DropDown and is shown as plain text.
				if (selectedItem == null && _Value != null)
				{
					this.cbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
					this.cbValue.Text = _Value;
				}
				else
				{
					// A null _Value or a found entry returns to list mode; a null selectedItem
					// clears the selection.
					if (this.cbValue.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown)
					{
						this.cbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
					}
					this.cbValue.SelectedItem = selectedItem;
				}
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
			}
		}

		public void ReloadValues()
		{
			string value = string.Empty;
			try
			{
				// The value is captured first so SetValue can restore it after the rebuild, or
				// show it as text if it is no longer listed.
				value = this.GetValue();
				this.LoadValues();
				this.DisplayValues();
				this.SetValue(value);
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
			}
		}

		private void LoadValues()
		{
			List<UFComboFieldValue> list = null;
			UFComboFieldValue uFComboFieldValue = null;
			try
			{
				// Placeholders are positional. Values tied to this profile are read when
				// UseSpecificFieldValues is set, otherwise the shared values whose ProfileID is
				// null; both are sorted by the Order column.
				string sql = "SELECT * FROM UFComboFieldValue WHERE UFID = @1";
				object[] parameters = new object[]
				{
					this.m_ProfileUFs.UFProfileDefinitionID.Value
				};
				uFComboFieldValue = new UFComboFieldValue();
				if (this.m_ProfileUFs.UseSpecificFieldValues.Value)
				{
					sql += " AND ProfileID = @2";
					parameters = new object[]
					{
						this.m_ProfileUFs.UFProfileDefinitionID.Value,
						this.m_ProfileUFs.ProfileID.Value
					};
				}
				else
				{
					sql += " AND ProfileID IS NULL";
				}
				sql += " ORDER BY [Order];";
				list = new List<UFComboFieldValue>();
				uFComboFieldValue.SelectFromDB<UFComboFieldValue>(sql, parameters, false, out list);
				// This line is reached only if SelectFromDB does not throw, so a failed query
				// leaves the old list in place.
				this.m_ProfileUFs.UFComboFieldValueList = list;
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
			}
		}

		private void DisplayValues()
		{
			object selectedItem = null;
			try
			{
				if (this.cbValue.InvokeRequired)
				{
					// Invoke is synchronous, so the caller continues only after the rebuild has
					// finished on the UI thread.
					this.cbValue.Invoke(new MetadataUI.UFComboRow.DisplayValuesDelegate(this.DisplayValues));
				}
				else
				{
					// The selection is saved before Clear and assigned again once the items are
					// refilled.
					selectedItem = this.cbValue.SelectedItem;
					this.cbValue.Items.Clear();
					// The leading empty entry lets the user clear the field; GetValue then returns
					// "".
					this.cbValue.Items.Add("");
					foreach (UFComboFieldValue uFComboFieldValue in this.m_ProfileUFs.UFComboFieldValueList)
					{
						this.cbValue.Items.Add(uFComboFieldValue.Value.Value);
					}
					this.btnAdd.Tag = this.m_ProfileUFs;
					this.cbValue.SelectedItem = selectedItem;
				}
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(this.m_LogType, e);
			}
		}

		private void cbValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Typing while an unlisted value is shown returns the combo to list-only mode.
				if (this.cbValue.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown)
				{
					this.cbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				}
			}
			catch (System.Exception e2)
			{
				Log.CLog.Log.AddException(this.m_LogType, e2);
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
		/// The combo fills an auto-size column 0 and the button sits in a fixed 21-pixel column 1;
		/// selection and key handling are local, while the other events go to base-row handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cbValue = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.btnAdd = new System.Windows.Forms.Button();
			this.tableLayoutPanel2.SuspendLayout();
			base.SuspendLayout();
			this.cbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbValue.ItemHeight = 13;
			this.cbValue.Location = new System.Drawing.Point(0, 3);
			this.cbValue.Name = "cbValue";
			this.cbValue.Size = new System.Drawing.Size(160, 25);
			this.cbValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbValue.TabIndex = 0;
			this.cbValue.Enter += new System.EventHandler(this.Value_Enter);
			this.cbValue.Leave += new System.EventHandler(this.Value_Leave);
			this.cbValue.Click += new System.EventHandler(this.Control_Click);
			this.cbValue.DoubleClick += new System.EventHandler(this.Control_DoubleClick);
			this.cbValue.TextChanged += new System.EventHandler(this.Value_TextChanged);
			this.cbValue.SelectedValueChanged += new System.EventHandler(this.cbValue_SelectedValueChanged);
			this.cbValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbValue_KeyDown);
			this.btnAdd.Location = new System.Drawing.Point(159, 3);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(21, 21);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "+";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnAdd.TabStop = false;
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21f));
			this.tableLayoutPanel2.Controls.Add(this.cbValue, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.btnAdd, 1, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(192, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21f));
			this.tableLayoutPanel2.TabIndex = 0;
			this.tableLayoutPanel2.Size = new System.Drawing.Size(291, 25);
			base.Name = "UFComboRow";
			this.tableLayoutPanel2.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
