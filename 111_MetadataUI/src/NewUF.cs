/*
 * Edits one user-defined metadata field: its name, description and type and, for COMBO fields, an
 * ordered list of allowed values. The constructor fills the type list from the mode and from
 * whether the field is already in use, then loads the stored values into the grid. Event handlers
 * keep Save enabled or disabled, show the value controls only for COMBO, add, remove and
 * drag-reorder grid rows, and set m_Changed. SaveUF runs the checks and writes the definition, the
 * column change and the value list, and closes with OK only on success. FrmClosing can call SaveUF
 * through the Save button before the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MetadataII;
using static RenlaNix.CUtilities;
using JallaDex;
using IpdDataObject;
using TORVOLINMessageBox;
using LorviDor;
using static RenlaNix.TorvoLinSystemColors;

namespace MetadataUI
{
    using MetadataManager = MetadataII.MetadataManager; // the class, not the older namespace MetadataManager (110)
    public partial class NewUF : IpdForm
    {
        /// <summary>
        /// Sort-direction codes held in m_sortOrder.
        /// </summary>
        public static byte SORT_ASC = 1;
        public static byte SORT_DESC = 2;
        #region [ BLL ]
        /// <summary>
        /// EDIT starts from the definition passed in and fills the controls from it, while ADD
        /// starts with empty controls and no type selected.
        /// </summary>
        public enum Mode
        {
            EDIT = 0,
            ADD = 1,
        }
        /// <summary>
        /// The profile/field pair being edited; SaveUF writes the edited name, description, type
        /// and value list back into it, and callers read the result through ProfUF.
        /// </summary>
        private ProfileUFs m_ProfUF;
        public ProfileUFs ProfUF
        {
            get { return m_ProfUF; }
        }
        private Mode m_Mode;
        /// <summary>
        /// Passed as the log type to every Log call in this form.
        /// </summary>
        private int m_LogType = 101;
        private byte m_sortOrder = SORT_DESC;

        /// <summary>
        /// MIN_WIDTH cuts the form off before the value controls, which start near x=306 in the
        /// designer layout, and MAX_WIDTH shows them.
        /// </summary>
        private static int MIN_WIDTH = 300;
        private static int MAX_WIDTH = 530;

        /// <summary>
        /// Set by the constructor to record which types a field already in use may change to: ToAll
        /// keeps the full or fixed list, FromCombo allows TEXT, COMBO and MEMO, and FromText allows
        /// TEXT and MEMO.
        /// </summary>
        private bool m_CBTypeChangeToAll = true;
        private bool m_CBTypeChangeFromText = false;
        private bool m_CBTypeChangeFromCombo = false;

        /// <summary>
        /// Cleared only by the Cancel button, so FrmClosing does not ask about saving after an
        /// explicit cancel.
        /// </summary>
        private bool m_askForSave =true ;

        /// <summary>
        /// Set by every editing handler. Those handlers also fire while the constructor fills the
        /// controls, so FrmClosing compares name and type again before it asks.
        /// </summary>
        private bool m_Changed = false;

        private HightLightTracker m_HightLightTracker;
      
        #endregion [ BLL ]


        #region [ Functions ]
        /// <summary>
        /// Field values are read from _ProfUF directly, so in EDIT mode its UFProfileDefinition
        /// must already be loaded.
        /// </summary>
        public NewUF(ProfileUFs _ProfUF,Mode _Mode)
        {
            try
            {
                InitializeComponent();
                ChangeColors();
                ChangeLanguage();

                m_HightLightTracker = new HightLightTracker(dgValues);

                Minimize = false;
                CanHideTitleBar = false;
               

                m_Mode = _Mode;
                m_ProfUF = _ProfUF;
                // In ADD mode nothing is selected yet, so ChangeLookOnCombo hides the value
                // controls and Save stays disabled until a name and a type exist.
                if (m_Mode == Mode.ADD)
                {
                    this.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_ADD_CAPTION");
                    this.cbType.Items.Add(CBTypeItem.CBTEXT);
                    this.cbType.Items.Add(CBTypeItem.CBCOMBO);
                    this.cbType.Items.Add(CBTypeItem.CBMEMO);
                    this.cbType.Items.Add(CBTypeItem.CBTC);
                    this.cbType.Items.Add(CBTypeItem.CBDATE);
                    this.cbType.Items.Add(CBTypeItem.CBNUMBER);
                    ChangeLookOnCombo();
                    this.btnSave.Enabled = false;

                }
                else
                {
                    this.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_EDIT_CAPTION");
                    // A field already in use may only change to types whose data can be kept. A
                    // COMBO field keeps TEXT, COMBO and MEMO, a TEXT field keeps TEXT and MEMO,
                    // and any other type is fixed.
                    if (MetadataManager.CheckIfUFUsed(m_ProfUF.UFProfileDefinition))
                    {
                        cbType.Enabled = true;
                        if (m_ProfUF.UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.COMBO)
                        {
                            m_CBTypeChangeToAll = false;
                            m_CBTypeChangeFromCombo = true;
                            m_CBTypeChangeFromText = false;

                            cbType.Items.Clear();
                            cbType.Items.Add(CBTypeItem.CBTEXT);
                            cbType.Items.Add(CBTypeItem.CBCOMBO);
                            cbType.Items.Add(CBTypeItem.CBMEMO);

                            // Selecting COMBO fires cbType_SelectedIndexChanged, which shows the
                            // value controls and checks rbNotSpecific. The saved radio choice is
                            // therefore applied later, after this selection.
                            cbType.SelectedItem = CBTypeItem.CBCOMBO;

                        }
                        else if (m_ProfUF.UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.TEXT)
                        {
                            m_CBTypeChangeToAll = false;
                            m_CBTypeChangeFromCombo = false;
                            m_CBTypeChangeFromText = true;

                            cbType.Items.Clear();
                            cbType.Items.Add(CBTypeItem.CBTEXT);
                            cbType.Items.Add(CBTypeItem.CBMEMO);
                            cbType.SelectedItem = CBTypeItem.CBTEXT;
                        }
                        else
                        {
                            // The list is empty at this point, so Items[0] is the field's own
                            // type, and the combo is disabled so it cannot change.
                            cbType.Items.Add(CBTypeItem.GetCBItem(m_ProfUF.UFProfileDefinition.FieldType.Value));
                            cbType.SelectedItem = cbType.Items[0];
                            cbType.Enabled = false;
                        }
                    
                    }
                    else
                    {
                        this.cbType.Items.Add(CBTypeItem.CBTEXT);
                        this.cbType.Items.Add(CBTypeItem.CBCOMBO);
                        this.cbType.Items.Add(CBTypeItem.CBMEMO);
                        this.cbType.Items.Add(CBTypeItem.CBTC);
                        this.cbType.Items.Add(CBTypeItem.CBDATE);
                        this.cbType.Items.Add(CBTypeItem.CBNUMBER);
                        cbType.SelectedItem = CBTypeItem.GetCBItem(m_ProfUF.UFProfileDefinition.FieldType.Value);
                        cbType.Enabled = true; 
                    }
                    if (m_ProfUF.UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.TEXT ||
                        m_ProfUF.UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.DATE)
                    {
                        this.Width = MIN_WIDTH;
                    }

                    if (m_ProfUF.UFProfileDefinition != null)
                    {
                        this.txtName.Text = m_ProfUF.UFProfileDefinition.FieldName.Value;
                        this.txtDescription.Text = m_ProfUF.UFProfileDefinition.Description.Value;
                    }
                    // Only the full list needs this selection here, because the narrowed lists
                    // were given their selection above.
                    if (m_CBTypeChangeToAll)
                    {
                        this.cbType.SelectedItem = CBTypeItem.GetCBItem(m_ProfUF.UFProfileDefinition.FieldType.Value);
                    }
                    // This must run after the type selection above, since that selection resets
                    // the radios to rbNotSpecific. Checking a radio also fires its CheckedChanged
                    // handler, which reloads the grid before the explicit LoadValues call.
                    if (m_ProfUF.UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.COMBO)
                    {
                        if (m_ProfUF.UseSpecificFieldValues.IsNull == false && m_ProfUF.UseSpecificFieldValues.Value == true)
                        {
                            rbSpecific.Checked = true;
                            LoadValues(true);

                        }
                        else
                        {
                            rbNotSpecific.Checked = true;
                            LoadValues(false);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {

                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Replaces the designer's fixed texts with resource strings looked up by key, including
        /// the tooltips on the two radio buttons.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                lblName.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_NAME");
                lblType.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_TYPE");
                rbNotSpecific.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_USE_COMMON_PRED_VAL");
                rbSpecific.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_DEFINE_SPEC_VALUES");
                label3.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_PRED_VALUES");
                btnAdd.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_ADD");
                btnSave.Text = JallaDex.JallaDex.RsxMgr.GetString("SAVE");
                btnExit.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                lblDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_DESCRIPTION");

                toolTipradios.SetToolTip(rbNotSpecific, JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_USE_COMMON_PRED_VAL_TOOLTIP"));
                toolTipradios.SetToolTip(rbSpecific, JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_DEFINE_SPEC_VALUES_TOOLTIP"));
           
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                
            }
        }
        /// <summary>
        /// Clears the grid and refills it from the stored values. _FromProfile true asks for this
        /// profile's own set, and false passes -1, the profile ID that SaveUF uses when it writes
        /// the common set. A null list leaves the grid empty.
        /// </summary>
        private void LoadValues(bool _FromProfile)
        {
            int vallen = -1;
            List<string> m_PossibleValueList = null;
            try
            {
                dgValues.Rows.Clear();
               
                if (_FromProfile)
                {
                    m_PossibleValueList = MetadataManager.GetAllPossibleValues(m_ProfUF.ProfileID.Value, m_ProfUF.UFProfileDefinitionID.Value);
                
                }
                else
                {
                    m_PossibleValueList = MetadataManager.GetAllPossibleValues(-1, m_ProfUF.UFProfileDefinitionID.Value);
                
                }
                if (m_PossibleValueList != null)
                {
                    vallen = m_PossibleValueList.Count;
                    // Rows are added in list order, and that order becomes the saved Order when
                    // SaveUF runs.
                    for (int i = 0; i < vallen; i++)
                    {
                        dgValues.Rows.Add(new object[] { m_PossibleValueList[i] });
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion [ Functions ]

        #region [ Save and Cancel ]

        /// <summary>
        /// Saves in this order: the name check, the COMBO value check, the type change, the
        /// definition row, then the value list and a client notification. Any exception is logged
        /// and the dialog stays open.
        /// </summary>
        private void SaveUF()
        {
            bool ret = false;

            string m_columnName=string.Empty;
            string m_SqlType=string.Empty;
            RenlaNix.CIPRemoteConstants.UFType ufType;
            string ufName;
            bool typeChanged = false;
            try
            {
              ufType = m_ProfUF.UFProfileDefinition.FieldType.Value;
              ufName=m_ProfUF.UFProfileDefinition.FieldName.Value;

              // The flag decides below whether the duplicate-name check runs in EDIT mode, so
              // unchanged names are not reported as clashing with themselves.
              if (m_ProfUF.UFProfileDefinition.FieldName.Value != txtName.Text)
              {
                  m_ProfUF.UFProfileDefinition.FieldName.WasChanged = true;
              }
              else
              {
                  m_ProfUF.UFProfileDefinition.FieldName.WasChanged = false;
              }
              

              // A different type choice is noted here and applied after the checks below. That
              // step runs only when the user picked a different type.
              if (m_CBTypeChangeToAll || m_CBTypeChangeFromCombo || m_CBTypeChangeFromText)
              {
                  typeChanged = m_ProfUF.UFProfileDefinition.FieldType.Value != ((CBTypeItem)cbType.SelectedItem).Type;
                        

              }

              // On a clash the method returns before anything is written, DialogResult stays
              // unset, and FrmClosing then keeps the form open.
              if (this.m_Mode == Mode.ADD || (this.m_Mode == Mode.EDIT && m_ProfUF.UFProfileDefinition.FieldName.WasChanged == true))
              {
                  if (MetadataManager.CheckIfFieldExist(txtName.Text) > 0)
                  {
                      ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_NAME_EXISTS"), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK);

                      txtName.Focus();
                      return;
                  }
              }

              // A COMBO field with an empty grid is rejected for the same reason, before any type
              // change or write.
              if(((CBTypeItem)cbType.SelectedItem).Type == RenlaNix.CIPRemoteConstants.UFType.COMBO)
              {
                    if(dgValues == null || dgValues.Rows == null || dgValues.Rows.Count == 0)
                    {
                         ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_DEFINE_ATLEAST_ONE_VALUE"), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK);

                         txtName.Focus();
                         return;
                        
                    }


              }

              // The old type is kept in OldFieldType so ChangeColumnType can convert the existing
              // column.
              if (typeChanged)
              {
                  m_ProfUF.UFProfileDefinition.OldFieldType.Value = m_ProfUF.UFProfileDefinition.FieldType.Value;
                  m_ProfUF.UFProfileDefinition.FieldType.Value = ((CBTypeItem)cbType.SelectedItem).Type;
                  MetadataManager.ChangeColumnType(m_ProfUF.UFProfileDefinition, false);
              }

              m_ProfUF.UFProfileDefinition.FieldName.Value = txtName.Text;
              m_ProfUF.UFProfileDefinition.Description.Value = txtDescription.Text;

              
              if (this.m_Mode == Mode.ADD)
              {

                  // A new definition starts with empty column and table names and the current time
                  // as its creation date.
                  m_ProfUF.UFProfileDefinition.ColumnName.Value = "";
                  m_ProfUF.UFProfileDefinition.CreationDate.Value = DateTime.Now;
                  m_ProfUF.UFProfileDefinition.AssetTableName.Value = "";
                  m_ProfUF.UFProfileDefinition.LogsheetTableName.Value = "";
                  m_ProfUF.UFProfileDefinition.LogTableName.Value = "";
                  m_ProfUF.UFProfileDefinition.PlaylistTableName.Value = "";
                  m_ProfUF.UFProfileDefinition.TimeLineTableName.Value = "";
                  m_ProfUF.UFProfileDefinition.EditTableName.Value = "";
                  m_ProfUF.UFProfileDefinition.DC_ProductionTableName.Value = "";

                  // The definition row is saved first so that its new ID can be copied into the
                  // profile link. If AddColumn then fails, the row is deleted again and ret stays
                  // false, so the dialog stays open.
                  if (m_ProfUF.UFProfileDefinition.SaveIntoDB(false))
                  {
                      m_ProfUF.UFProfileDefinitionID.Value = m_ProfUF.UFProfileDefinition.ID.Value;
                      ret = MetadataManager.AddColumn(m_ProfUF.UFProfileDefinition);
                      if (!ret)
                      {
                          int err;
                          m_ProfUF.UFProfileDefinition.DeleteFromDB(out err);
                      }

                  }

              }
              else
              {
                 // In EDIT mode only the definition row is saved, and any column change has
                 // already been made by ChangeColumnType above.
                 ret = m_ProfUF.UFProfileDefinition.SaveIntoDB(false);
              }
              if (ret)
              {
                  if (m_ProfUF.UFProfileDefinition.FieldType.Value == RenlaNix.CIPRemoteConstants.UFType.COMBO)
                  {
                      
                          // The value list is rebuilt from the grid rather than patched. Order is
                          // 1-based row position, so rows "A", "B", "C" get orders 1, 2 and 3.
                          m_ProfUF.UFComboFieldValueList = new List<UFComboFieldValue>();
                  
                          m_ProfUF.UseSpecificFieldValues.Value = rbSpecific.Checked;
                          UFComboFieldValue comFV = null;
                       for (int i = 0; i < dgValues.Rows.Count; i++)
                       {
                            comFV = new UFComboFieldValue();
                            comFV.UFID.Value = m_ProfUF.UFProfileDefinitionID.Value;
                            comFV.Value.Value = dgValues.Rows[i].Cells[0].Value.ToString();
                            // ProfileID is set only for a profile-specific set, and values without
                            // it belong to the common set.
                            if (m_ProfUF.UseSpecificFieldValues.Value == true)
                            {
                                comFV.ProfileID.Value = m_ProfUF.ProfileID.Value;
                            }
                            m_ProfUF.UFComboFieldValueList.Add(comFV);
                            comFV.Order.Value = m_ProfUF.UFComboFieldValueList.Count;
                        }

                     // Each branch clears the stored set for the same profile key before
                     // inserting, so the grid replaces the old values. A specific set with
                     // ProfileID 0 or less writes nothing.
                     if (m_ProfUF.UseSpecificFieldValues.Value == true)
                     {
                            if (m_ProfUF.ProfileID.Value > 0)
                            {
                                MetadataManager.ClearAllPossibleValues(m_ProfUF.ProfileID.Value, m_ProfUF.UFProfileDefinitionID.Value);
                                ListDataObjectBase ufList = new ListDataObjectBase();
                                ufList.AddRange(m_ProfUF.UFComboFieldValueList.ToArray());
                                ufList.InsertAll();

                            }
                        }
                     else
                     {
                            MetadataManager.ClearAllPossibleValues(-1, m_ProfUF.UFProfileDefinitionID.Value);
                            ListDataObjectBase ufList = new ListDataObjectBase();
                            ufList.AddRange(m_ProfUF.UFComboFieldValueList.ToArray());
                            ufList.InsertAll();
                     }
                     // Tells clients which value set changed: -1 for the common set, or the
                     // profile ID for a specific one.
                     CAVSP.CAVSP cAVSP = new CAVSP.CAVSP();
                     if (m_ProfUF.UseSpecificFieldValues.Value == false)
                     {
                         cAVSP.IpClientMetadataNotify.BroadCastComboUpdated(m_ProfUF.UFProfileDefinitionID.Value, -1);
                     }
                     else
                     {
                         cAVSP.IpClientMetadataNotify.BroadCastComboUpdated(m_ProfUF.UFProfileDefinitionID.Value, m_ProfUF.ProfileID.Value);
                     }
                     cAVSP.Dispose();
                     cAVSP = null;
                  }

              }
              // Only a full success closes with OK. The Close triggers FrmClosing, which finds the
              // name and type now equal to the definition and does not prompt.
              if (ret)
              {
                  this.DialogResult = DialogResult.OK;
                  this.Close();
              }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Shows the value controls and uses the wide form only when the selected type is COMBO.
        /// Any other type, or no selection, hides them and uses MIN_WIDTH.
        /// </summary>
        private void ChangeLookOnCombo()
        {
            try
            {
                if (cbType.SelectedItem != null && (cbType.SelectedItem is CBTypeItem))
                {
                    if (((CBTypeItem)cbType.SelectedItem).Type == RenlaNix.CIPRemoteConstants.UFType.COMBO)
                    {

                        rbNotSpecific.Visible = true;
                        rbSpecific.Visible = true;
                        label3.Visible = true;
                        txtValue.Visible = true;
                        btnAdd.Visible = true;
                        btnAdd.Tag = m_ProfUF;

                        dgValues.Visible = true;

                        // Checking the common-values radio fires its handler, which loads the
                        // common set into the grid. Rows the user had typed in are therefore
                        // replaced.
                        rbNotSpecific.Checked = true;
                       
                       this.Width = MAX_WIDTH;

                    }
                    else 
                    {

                        rbNotSpecific.Visible = false;
                        rbSpecific.Visible = false;
                        label3.Visible = false;
                        txtValue.Visible = false;
                        btnAdd.Visible = false;
                        dgValues.Visible = false;
                        
                         this.Width = MIN_WIDTH;
                      

                    }
                }
                else 
                    {

                        rbNotSpecific.Visible = false;
                        rbSpecific.Visible = false;
                        label3.Visible = false;
                        txtValue.Visible = false;
                        btnAdd.Visible = false;
                        dgValues.Visible = false;

                        this.Width = MIN_WIDTH;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #region [ destroy ]
        /// <summary>
        /// Called from Dispose in the designer part.
        /// </summary>
        private void Destroy()
        {

            try
            {
                if (m_HightLightTracker != null)
                {
                    m_HightLightTracker = null;

                }
               

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);

            }

        }
        #endregion
        #region [ Events ]

        /// <summary>
        /// Re-runs the layout and marks the form changed on every type change, including selections
        /// made by the constructor.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtName.Text != "" && ((string)cbType.SelectedValue) != "")
                btnSave.Enabled = true;
            else
            {
                btnSave.Enabled = false;
            }
            ChangeLookOnCombo();
            m_Changed = true;
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveUF();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing this before Close stops FrmClosing from offering to save.
                m_askForSave = false;
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }


        /// <summary>
        /// CheckedChanged also fires on the button that loses its check. Each switch therefore
        /// reloads the grid and drops rows added but not yet saved.
        /// </summary>
        private void rbSpecific_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                LoadValues(true);
                m_Changed = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void rbNotSpecific_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                LoadValues(false);
                m_Changed = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Save is enabled only while the name is not empty and a type is selected.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtName.Text == "" || cbType.SelectedItem == null || cbType.SelectedItem.ToString() == "")
                {
                    btnSave.Enabled = false;
                }
                else
                {
                    btnSave.Enabled = true;
                }
                m_Changed = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Return in the name box runs the same save path as the Save button.
                if (e.KeyChar == '\r')
                    btnSave.PerformClick();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
      

        private void txtName_Validating(object sender, CancelEventArgs e)
        {
        }
     
        /// <summary>
        /// The value is trimmed, and text that is empty or only spaces is ignored. For example "
        /// Red " becomes "Red" and is rejected if "red" is already in the grid, since IsValueInRows
        /// ignores case.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string m_value=string.Empty;
            try
            {
                if(CUtil.StringIsNullOrEmptyOrSpaces(txtValue.Text)==false)
                {
                     m_value = txtValue.Text.Trim();
                    if (IsValueInRows(m_value))
                    {
                        ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_VALUE_EXISTS"), JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"), MessageBoxButtons.OK);
                       
                        Focus();
                        this.txtValue.Focus();
                    }
                    else
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Add value " + txtValue.Text);
                        dgValues.Rows.Add(new object[] { m_value });
                        txtValue.Clear();
                        
                         this.txtValue.Focus();
                    }
                }
                // This is set even when nothing was added.
                m_Changed = true;
  
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Uses an ordinal comparison that ignores case. Any exception is logged and the method
        /// returns false.
        /// </summary>
        private bool IsValueInRows(string _text)
        {
            bool ret = false;
            try
            {
                foreach (DataGridViewRow rw in dgValues.Rows)
                    if (rw.Cells[0].Value.ToString().Equals(_text, StringComparison.OrdinalIgnoreCase))
                    {
                        ret = true;
                        break;
                    }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return ret;

        }

        private void btnSort_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_sortOrder == SORT_ASC)
                {
                    dgValues.Sort(dgValues.Columns[0],System.ComponentModel.ListSortDirection.Descending);
                   m_sortOrder = SORT_DESC;
                }
                else
                {
                    dgValues.Sort(dgValues.Columns[0],System.ComponentModel.ListSortDirection.Ascending);
                  m_sortOrder= SORT_ASC;

                }
                m_Changed = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Return here adds the value. This works only because txtValue_Enter clears AcceptButton,
        /// so the key does not also trigger Save.
        /// </summary>
        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    btnAdd.PerformClick();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

     


        /// <summary>
        /// Restores Save as the form's Return target once focus leaves the value box.
        /// </summary>
        private void txtValue_Leave(object sender, EventArgs e)
        {
            try
            {
                this.AcceptButton = btnSave;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtValue_Enter(object sender, EventArgs e)
        {
            try
            {
                this.AcceptButton = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shared by the name, description, type, radio, grid and Save controls. Return saves, and
        /// Delete outside the name and description boxes removes the selected grid rows.
        /// </summary>
        private void general_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.btnSave.PerformClick();
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // The name and description boxes are excluded so that Delete still edits their
                    // text. The selected rows are copied into an array first because each Remove
                    // changes the live SelectedRows collection.
                    if (sender != txtName && sender != txtDescription && dgValues.Visible == true && dgValues.SelectedCells.Count > 0)
                    {
                        DataGridViewRow[] rwsa = new DataGridViewRow[dgValues.SelectedRows.Count];
                        dgValues.SelectedRows.CopyTo(rwsa, 0);
                        foreach (DataGridViewRow rw in rwsa)
                        {
                            dgValues.Rows.Remove(rw);
                        }
                    }

                }
             
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void dgValues_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// With the left button held over selected rows, each selected row is wrapped in an
        /// exchange object and a move drag starts. The drop handlers read the rows back from
        /// Params[0].
        /// </summary>
        private void dgValues_MouseMove(object sender, MouseEventArgs e)
        {
            int n = 0;
            RenlaNix.CExchangeObject exObj = null;
            RenlaNix.CExchangeObjects exObjs = null;
            RenlaNix.ExchangeObjectType exType = RenlaNix.ExchangeObjectType.NONE;
            try
            {

                if (e.Button == MouseButtons.Left)
                {
                    n = this.dgValues.SelectedRows.Count;
                    if (n > 0)
                    {
                       
                        exType = RenlaNix.ExchangeObjectType.PLAYLIST_METADATA_UF;
                        exObjs = new RenlaNix.CExchangeObjects(this.dgValues);
                        for (int i = 0; i < n; i++)
                        {
                            exObj = new RenlaNix.CExchangeObject();
                            exObj.Type = exType;
                            exObj.Params = new object[] { this.dgValues.SelectedRows[i] };

                            exObjs.Add(exObj);
                        }
                        DragDropManager.CDragDropManager.Instance.DoDragDrop(this, RenlaNix.DragDropComponent.PLAYLIST_METADATA, exObjs, DragDropEffects.Move);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Values dragged inside the value grid may be dropped on it to change their order.
        /// </summary>
        private void dgValues_DragOver(object sender, DragEventArgs e)
        {
            RenlaNix.CExchangeObjects exObjs;
            e.Effect = DragDropManager.CDragDropManager.Instance.GetData(e, out exObjs, false) && exObjs.SourceControl == this.dgValues
                ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// Moves the dragged rows, in their order, before the row under the pointer (at the end
        /// when dropped below the last row). The saved order of the values is the row order.
        /// </summary>
        private void dgValues_DragDrop(object sender, DragEventArgs e)
        {
            // Example: rows A B C D E, with B and D dragged onto E. Sorting gives [B, D], removing
            // them leaves A C E, E is now at index 2, and inserting gives A C B D E. Dropping onto
            // one of the dragged rows does nothing.
            RenlaNix.CExchangeObjects exObjs;
            try
            {
                if (!DragDropManager.CDragDropManager.Instance.GetData(e, out exObjs, true) || exObjs.SourceControl != this.dgValues)
                    return;
                System.Drawing.Point pt = this.dgValues.PointToClient(new System.Drawing.Point(e.X, e.Y));
                // HitTest returns -1 below the last row, so targetRow is null and the rows are
                // appended.
                int target = this.dgValues.HitTest(pt.X, pt.Y).RowIndex;
                DataGridViewRow targetRow = target >= 0 ? this.dgValues.Rows[target] : null;
                List<DataGridViewRow> moved = new List<DataGridViewRow>();
                foreach (RenlaNix.CExchangeObject exObj in exObjs)
                    moved.Add((DataGridViewRow)exObj.Params[0]);
                // Sorting by the old index keeps the dragged rows in their grid order whatever
                // order they were selected in, and it must happen before removal while the indexes
                // are still valid.
                moved.Sort((a, b) => a.Index.CompareTo(b.Index));
                if (moved.Contains(targetRow))
                    return;
                foreach (DataGridViewRow rw in moved)
                    this.dgValues.Rows.Remove(rw);
                int index = targetRow != null ? targetRow.Index : this.dgValues.Rows.Count;
                foreach (DataGridViewRow rw in moved)
                    this.dgValues.Rows.Insert(index++, rw);
                m_Changed = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The prompt appears only when the name or type differs from the definition. Yes saves and
        /// cancels the close if the save did not set OK, No closes without saving, and Cancel keeps
        /// the form open with focus on the name.
        /// </summary>
        private void FrmClosing(object sender, FormClosingEventArgs e)
        {
            try
            {

                if (m_askForSave && m_Changed)
                {
                    string oldfieldName = m_ProfUF.UFProfileDefinition.FieldName.Value;
                    RenlaNix.CIPRemoteConstants.UFType oldFieldType = m_ProfUF.UFProfileDefinition.FieldType.Value;
                    if (this.txtName.Text != oldfieldName || ((CBTypeItem)cbType.SelectedItem).Type != oldFieldType)
                    {
                        DialogResult dr = ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_SAVE_CHANGES"),
                        JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWUF_SAVE_CHANGES_CAPTION"), MessageBoxButtons.YesNoCancel);
                        if (dr == DialogResult.Yes)
                        {
                            this.btnSave.PerformClick();
                            if (this.DialogResult != DialogResult.OK)
                            {
                                this.txtName.Focus();
                                e.Cancel = true;
                            }
                        }
                        else if (dr != DialogResult.No)
                        {
                            this.txtName.Focus();
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

    }
}
