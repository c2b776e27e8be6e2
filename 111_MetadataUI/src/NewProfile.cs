/*
 * Runs a dialog for creating or editing a metadata profile: a name, a description and an ordered
 * list of user fields linked to it. Load decides between edit and create from the Profile's ID,
 * then fills two grids, with the profile's own fields on the right and the remaining non-deleted
 * field definitions on the left, kept apart by the m_SelectedUF name list. Fields move between the
 * grids by arrow buttons, double clicks or drag and drop, and these moves only change the
 * in-memory Profile until Save writes it and relinks every field. Adding a brand-new field to a
 * new profile first stores the profile in an in-creation state, which cancelling later deletes.
 * Deleting a field definition, after confirmations, clears its column data, bin rules and links
 * and then flags it as to be deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IpdDataObject;
using CIpRemoteDb;
using JallaDex;
using LorviDor;
using MetadataII;
using ErrorManager;
using ScreenManager;
using RenlaNix;
using DragDropManager;
using BinManager;
using System.Linq;
using Log;
using UserManager;

namespace MetadataUI
{
    using MetadataManager = MetadataII.MetadataManager; // the class, not the older namespace MetadataManager (110)
    public partial class NewProfile : IpdForm
    {
        /// <summary>
        /// Lets the caller hand in a profile before showing the dialog and read it back afterwards.
        /// If it is null or has a null or non-positive ID when the form loads, Load replaces it
        /// with a fresh Profile and the dialog works in create mode.
        /// </summary>
        public Profile Profile
        {
            get
            {
                return m_MyProfile;
            }
            set
            {
                m_MyProfile = value;
            }
        }

        /// <summary>
        /// Passed to every exception log call and to each CIpRemoteDb connection opened here.
        /// </summary>
        int m_LogType = 101;
        /// <summary>
        /// Set only in NewProfile_Load, when no existing profile was supplied. Save and cancel
        /// branch on it.
        /// </summary>
        bool m_IsNew;
        /// <summary>
        /// Becomes true once btnAddNew_Click has written the new profile to the database in its
        /// in-creation state. DoCancel and btnCancel_Click use it to delete that interim row, and
        /// it stops a second interim save.
        /// </summary>
        bool m_NewProfileHasBeenCreated;
        /// <summary>
        /// Built around dgvSelectedUF in the constructor and dropped in Destroy.
        /// </summary>
        HightLightTracker m_HightLightTracker;
        /// <summary>
        /// The filter used for the query cached in m_ListAvailableUF. RefreshAvailableUFList
        /// compares against it to decide whether to query again.
        /// </summary>
        string m_LastFilterOfListAvailableUF = "";

        /// <summary>
        /// Cached query result of non-deleted definitions matching the last filter. Rows of the
        /// left grid are built from it, and each row's Tag points at one of its items.
        /// </summary>
        List<UFProfileDefinition> m_ListAvailableUF;
        /// <summary>
        /// Field names currently linked to the profile. RefreshSelectedUFList rebuilds it from
        /// Profile.ProfileUFs, and RefreshAvailableUFList hides any definition whose name is in it,
        /// so the two grids never show the same name.
        /// </summary>
        List<string> m_SelectedUF;
        /// <summary>
        /// Point where the left button went down on dgvSelectedUF. MouseUp resets it to (0,0), and
        /// MouseMove starts a drag only while X is above zero.
        /// </summary>
        Point m_PositionCursor = new Point();

        Profile m_MyProfile;

        /// <summary>
        /// Constructor
        /// </summary>
        public NewProfile()
        {
            // InitializeComponent must run first, because the tracker, colors and texts below all
            // use the controls it creates. Any exception here is only logged, so the form can
            // still open partly set up.
            try
            {
                InitializeComponent();

                // HightLight
                m_HightLightTracker = new HightLightTracker(dgvSelectedUF);

                // Colors
                ChangeColors();

                // Language
                ChangeLanguage();

                // The arrow buttons have empty designer text, so the image picked from the shared
                // 16x16 list is their only content.
                btnToLeft.MyImageList = IpdImages.ipdImage.ImageList16x16;
                btnToLeft.IndexImageEnable = 127;
                btnToRight.MyImageList = IpdImages.ipdImage.ImageList16x16;
                btnToRight.IndexImageEnable = 126;

                // Created last. Load and every refresh rely on this list not being null.
                m_SelectedUF = new List<string>();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change the colors of the controls
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                // Applies the shared color scheme to this form and its controls in one call.
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Change the language of the dialog
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Each visible text is replaced by its resource string. Both grids hide their
                // column headers, so the header texts only matter if headers are turned on. The
                // caption set here is overwritten again in NewProfile_Load.
                gbSelectedUF.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_SELECTED_UF");
                Edit.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_EDIT");
                btnAddNew.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_ADD_NEW_UF");
                gbAvailableUF.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_AVAIL_UF");
                btnDelete.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_DELETE_SEL_UF");
                lblFilter.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_FILTER");
                gbGeneral.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_GENERAL");
                lblDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_DESCRIPTION");
                lblName.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_NAME");
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                btnSave.Text = JallaDex.JallaDex.RsxMgr.GetString("SAVE");
                UFName2.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_COLHEADER_NAME");
                UFType2.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_COLHEADER_TYPE");
                UFName.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_COLHEADER_NAME");
                UFType.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_COLHEADER_TYPE");
                dataGridViewTextBoxColumn1.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_COLHEADER_NAME");
                dataGridViewTextBoxColumn2.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_COLHEADER_TYPE");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_CAPTION");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Event Handlers

        /// <summary>
        /// Called when the dialog is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewProfile_Load(object sender, EventArgs e)
        {
            try
            {
                // Edit mode needs a supplied profile with a non-null ID above zero; any other
                // case, including null, falls into create mode.
                if (m_MyProfile != null && !m_MyProfile.ID.IsNull && m_MyProfile.ID.Value > 0)
                {
                    // We are editing a existing profile
                    //
                    this.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_PROF_NAME_CAPTION").Replace("%1", m_MyProfile.Name.Value);
                    // The caption's "%1" placeholder is replaced with the profile name, for
                    // example a caption template of "Profile %1" and a name "News" give "Profile
                    // News".
                    this.txtName.Text = m_MyProfile.Name.Value;
                    this.txtDescription.Text = m_MyProfile.Description.Value;

                    // The field links are loaded lazily, only when the caller has not already
                    // filled them. A null result becomes an empty list, so later Count and Add
                    // calls work.
                    if (m_MyProfile.ProfileUFs == null)
                    {
                        m_MyProfile.ProfileUFs = MetadataManager.GetUserFieldsForProfile(m_MyProfile.ID.Value);
                        if (m_MyProfile.ProfileUFs == null)
                            m_MyProfile.ProfileUFs = new List<ProfileUFs>();
                    }
                }
                else
                {
                    // We are creating a new profile
                    // 
                    m_IsNew = true;
                    // A new, unsaved profile starts with an empty field list; it gets a database
                    // ID only on Save or on the interim save in btnAddNew_Click.
                    m_MyProfile = new Profile();
                    m_MyProfile.ProfileUFs = new List<ProfileUFs>();
                    // The right grid has to be filled first, because it rebuilds m_SelectedUF,
                    // which the left grid then uses to hide fields already in the profile. The
                    // left grid is loaded with no filter, and since m_ListAvailableUF is still
                    // null, the query always runs on this first call.
                    this.Text = JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_CAPTION");
                }

                // Fill the grid
                //
                RefreshSelectedUFList();

                // Refresh the available controls
                //
                RefreshAvailableUFList("", false);

                // Select txtName
                //
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_SelecttxtName));
            }
            catch (Exception ex)
            {
                // The focus call is passed to StaticMatrixFunction.DoBeginInvoke instead of being
                // made directly inside the Load handler.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Parameterless delegate used to hand I_SelecttxtName to DoBeginInvoke.
        /// </summary>
        private delegate void DelegateVoidVoid();
        /// <summary>
        /// Moves focus to the name box and selects it, so typing starts there.
        /// </summary>
        public void I_SelecttxtName()
        {
            try
            {
                txtName.Focus();
                txtName.Select();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called when the filter text is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke refreshes the left grid. A changed filter differs from
            // m_LastFilterOfListAvailableUF, so each change runs a new database query.
            try
            {
                RefreshAvailableUFList(txtFilter.Text, false);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called when the available Uf selection is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAvailableUF_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The delete button is enabled only while at least one available definition is
                // selected.
                if (dgvAvailableUF.SelectedRows != null && dgvAvailableUF.SelectedRows.Count > 0)
                    btnDelete.Enabled = true;
                else
                    btnDelete.Enabled = false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called when the available Uf cell is double clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAvailableUF_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Adds every selected available field to the profile, the same as the right arrow.
            MoveSelectionToRight();
        }

        /// <summary>
        /// Called when the available Uf cell mouse is moved
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAvailableUF_MouseMove(object sender, MouseEventArgs e)
        {
            // Builds a drag payload of definition IDs from the selected rows of the left grid.
            int l_SelCount;
            CExchangeObject eo;
            CExchangeObjects eos;

            ExchangeObjectType l_ExchangeObjectType = ExchangeObjectType.NONE;
            try
            {
                // Unlike the right grid, no start position or movement is checked: any left-button
                // move with a selection starts a drag.
                if (e.Button == MouseButtons.Left)
                {
                    l_SelCount = dgvAvailableUF.SelectedRows.Count;
                    if (l_SelCount > 0)
                    {
                        // Dragging UserFields
                        l_ExchangeObjectType = ExchangeObjectType.UF_PROFILE;

                        // The payload records dgvAvailableUF as its source, which is what
                        // IsUFDragFrom later compares against.
                        eos = new CExchangeObjects(dgvAvailableUF);
                        for (int i = 0; i < l_SelCount; i++)
                        {
                            eo = new CExchangeObject();
                            eo.Type = l_ExchangeObjectType;
                            // Each row's Tag is the UFProfileDefinition placed there by
                            // RefreshAvailableUFList, so the key is the definition ID.
                            eo.PrimaryKey = ((UFProfileDefinition)dgvAvailableUF.SelectedRows[i].Tag).ID.Value;
                            eos.Add(eo);
                        }

                        // Start Drag&Drop
                        DragDropManager.CDragDropManager.Instance.DoDragDrop(this, DragDropComponent.APPLICATION, eos, DragDropEffects.Move);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called when the available Uf cell key is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAvailableUF_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The Delete key triggers the same definition deletion as the delete button, and
                // only when rows are selected.
                if (e.KeyCode == Keys.Delete && dgvAvailableUF.SelectedRows.Count > 0)
                    DeleteSelectedUF();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called when the selected Uf cell is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSelectedUF_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the field editor when the Edit button column of a selected-field row is
            // clicked.
            NewUF l_NewUF = null;
            ProfileUFs l_ProfUF = null;

            try
            {
                // Column 2 is the Edit button column. The Tag holds the ProfileUFs link placed
                // there by RefreshSelectedUFList.
                if (e.ColumnIndex == 2 && dgvSelectedUF.Rows[e.RowIndex].Tag != null)
                {
                    l_ProfUF = (ProfileUFs)dgvSelectedUF.Rows[e.RowIndex].Tag;
                    if (l_ProfUF != null)
                    {
                        // The editor works on the profile's own link object, so changes made in it
                        // land directly in Profile.ProfileUFs.
                        l_NewUF = new NewUF(l_ProfUF, NewUF.Mode.EDIT);
                        ScreenManager.ScreenManager.SetFormLocation(l_NewUF, this);
                        // The grids are rebuilt only when the editor returns OK; otherwise the
                        // rows are left as they were.
                        if (l_NewUF.ShowDialog(this) == DialogResult.OK)
                        {
                            // Refresh the lists
                            RefreshSelectedUFList();
                            RefreshAvailableUFList(txtFilter.Text, false);
                        }
                    }
                    // select same row
                    dgvSelectedUF.Rows[e.RowIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged and the click does nothing further.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called when the selected Uf cell mouse is down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSelectedUF_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Records where the press happened, so MouseMove can tell a real drag from a plain
                // click.
                m_PositionCursor.X = e.X;
                m_PositionCursor.Y = e.Y;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called when the selected Uf cell mouse is up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSelectedUF_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Resetting X to zero blocks any drag until the next MouseDown.
                m_PositionCursor.X = 0;
                m_PositionCursor.Y = 0;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called when the selected Uf cell is double clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSelectedUF_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Removes every selected field from the profile, the same as the left arrow, including
            // the bin-rule warning.
            MoveSelectionToLeft();
        }

        /// <summary>
        /// Called when the selected Uf cell is move
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSelectedUF_MouseMove(object sender, MouseEventArgs e)
        {
            // Builds a drag payload from the selected rows of the right grid.
            int l_SelCount;
            CExchangeObject l_ExchangeObject;
            CExchangeObjects l_ExchangeObjects;

            ExchangeObjectType l_ExchangeObjectType = ExchangeObjectType.NONE;
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    l_SelCount = dgvSelectedUF.SelectedRows.Count;
                    // A drag needs a selection, a recorded press with X above zero, and a cursor
                    // that has moved from the press point. A press exactly at X = 0 never starts a
                    // drag.
                    if (l_SelCount > 0 && m_PositionCursor.X > 0)
                    {
                        if (m_PositionCursor.X != e.X || m_PositionCursor.Y != e.Y)
                        {
                            // Dragging UserFields
                            l_ExchangeObjectType = ExchangeObjectType.UF_PROFILE;

                            l_ExchangeObjects = new CExchangeObjects(dgvSelectedUF);
                            for (int i = 0; i < l_SelCount; i++)
                            {
                                l_ExchangeObject = new CExchangeObject();
                                l_ExchangeObject.Type = l_ExchangeObjectType;
                                // The key is the link's definition ID, the same kind of key the
                                // left grid sends, so both payloads carry definition IDs.
                                l_ExchangeObject.PrimaryKey = ((ProfileUFs)dgvSelectedUF.SelectedRows[i].Tag).UFProfileDefinitionID.Value;
                                l_ExchangeObjects.Add(l_ExchangeObject);
                            }

                            // Start Drag&Drop
                            DragDropManager.CDragDropManager.Instance.DoDragDrop(this, DragDropComponent.APPLICATION, l_ExchangeObjects, DragDropEffects.Move);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fields dragged from the other grid of this form may be dropped; anything else is refused.
        /// </summary>
        private void dgvSelectedUF_DragOver(object sender, DragEventArgs e)
        {
            // Only drags from the left grid may be dropped here; the effect becomes Move,
            // otherwise None.
            e.Effect = IsUFDragFrom(dgvAvailableUF, e, false) ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>Dropping available fields on the profile grid adds them, as the right arrow does.</summary>
        private void dgvSelectedUF_DragDrop(object sender, DragEventArgs e)
        {
            // The drop itself acts on the left grid's current selection through
            // MoveSelectionToRight, not on the keys carried in the payload.
            if (IsUFDragFrom(dgvAvailableUF, e, true))
                MoveSelectionToRight();
        }

        /// <summary>
        /// Mirrors dgvSelectedUF_DragOver: only drags that started in the right grid are accepted.
        /// </summary>
        private void dgvAvailableUF_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = IsUFDragFrom(dgvSelectedUF, e, false) ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>Dropping profile fields on the available grid removes them, as the left arrow does.</summary>
        private void dgvAvailableUF_DragDrop(object sender, DragEventArgs e)
        {
            // Like the drop on the right grid, this uses the current selection of the source grid.
            if (IsUFDragFrom(dgvSelectedUF, e, true))
                MoveSelectionToLeft();
        }

        /// <summary>
        /// True when the drag in progress carries user fields (UF_PROFILE) started from _Source.
        /// </summary>
        private bool IsUFDragFrom(Control _Source, DragEventArgs e, bool _FromDragDrop)
        {
            // Any exception from reading the drag data is logged, and the method then returns
            // false.
            try
            {
                CExchangeObjects l_Data;
                // The checks short-circuit in order: the data must be readable, come from the
                // expected grid, hold at least one item, and the first item must be of type
                // UF_PROFILE. Only the first item's type is checked.
                return CDragDropManager.Instance.GetData(e, out l_Data, _FromDragDrop) && l_Data.SourceControl == _Source
                    && l_Data.Count > 0 && l_Data[0].Type == ExchangeObjectType.UF_PROFILE;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        #endregion Event Handlers

        #region Protected controls Event Handlers

        /// <summary>
        /// Called to select the previous infos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToRight_Click(object sender, EventArgs e)
        {
            // Same action as a double click on the left grid or a drop on the right grid.
            MoveSelectionToRight();
        }

        /// <summary>
        /// Called to remove from the selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToLeft_Click(object sender, EventArgs e)
        {
            // Same action as a double click on the right grid or a drop on the left grid.
            MoveSelectionToLeft();
        }

        /// <summary>
        /// Called to create a new profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            // Creates a brand-new user field and links it to the profile.
            NewUF l_NewUF = null;
            // Despite its name, true here means that the dialog may go ahead; it becomes false
            // when the name is taken or the interim save fails.
            bool l_IssueFound = true;
            try
            {
                // A new profile needs a database ID before a field can be linked to it, so the
                // first time through it is saved in an in-creation state. After that,
                // m_NewProfileHasBeenCreated skips this block.
                if (m_IsNew && !m_NewProfileHasBeenCreated)
                {
                    // First create the profile in DB
                    //
                    if (m_MyProfile.Name.Value == txtName.Text || !MetadataManager.CheckIfProfileNameExists(txtName.Text))
                    {
                        // Name and description are copied from the text boxes, but Save copies
                        // them again, so edits made after this point still count.
                        m_MyProfile.Name.Value = txtName.Text;
                        m_MyProfile.Description.Value = txtDescription.Text;

                        // Create the profile with a special state means that the profile
                        // is in creation. Normally a newly created profile will never have any problem.
                        // It allows the MM to know that this profile is still useless wihtout providing
                        // a check of each profile when someone ask for the available ones.
                        //
                        m_MyProfile.CreationDate.Value = DateTime.Now;
                        // The in-creation state is replaced by FALSE in btnSave_Click, and the row
                        // is deleted again by DoCancel or btnCancel_Click if the dialog is
                        // cancelled.
                        m_MyProfile.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.IN_CREATION;

                        if (m_MyProfile.SaveIntoDB(false))
                            m_NewProfileHasBeenCreated = true;
                        else
                            l_IssueFound = false;
                    }
                    else
                    {
                        // The name is already used by another profile, so an error is shown and no
                        // field dialog opens.
                        ErrorManager.CErrorManager.ErrorManager.AddError(this, "METADATA_ERROR_PROFILENAMEEXISTS");
                        l_IssueFound = false;
                    }
                    
                }

                if (l_IssueFound)
                {
                    // New UF dialog
                    //
                    l_NewUF = new NewUF(new ProfileUFs(), NewUF.Mode.ADD);
                    // The new link gets the profile's ID. For a new profile that is the ID set by
                    // the interim save above.
                    l_NewUF.ProfUF.ProfileID.Value = m_MyProfile.ID.Value;
                    ScreenManager.ScreenManager.SetFormLocation(l_NewUF, this);
                    if (l_NewUF.ShowDialog(this) == DialogResult.OK)
                    {
                        // The link is added to the list before NextDisplayOrder runs, so the order
                        // is computed over the whole list including the new entry.
                        m_MyProfile.ProfileUFs.Add(l_NewUF.ProfUF);
                        // DisplayOrder is one more than the highest order already in the list.
                        // Convert.ToByte throws past 255 fields, and the exception is only logged.
                        l_NewUF.ProfUF.DisplayOrder.Value = NextDisplayOrder();
                        // Registering the name here hides it from the left grid immediately.
                        // RefreshSelectedUFList then rebuilds the same list from the profile.
                        m_SelectedUF.Add(l_NewUF.ProfUF.UFProfileDefinition.FieldName.Value);
                        
                        // Refresh the lists
                        RefreshSelectedUFList();
                        // The left grid is refreshed with the current filter. A new definition
                        // only appears in a fresh query, but it is hidden anyway because its name
                        // is now in m_SelectedUF.
                        RefreshAvailableUFList(txtFilter.Text, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // A thrown exception is only logged; the finally block still disposes the editor.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (l_NewUF != null)
                {
                    // The editor is disposed whichever branch ran, including when ShowDialog
                    // returned something other than OK.
                    l_NewUF.Dispose();
                    l_NewUF = null;
                }
            }
        }

        /// <summary>
        /// Called to delete the selcted UF profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Shares DeleteSelectedUF with the Delete key handler.
            DeleteSelectedUF();
        }

        /// <summary>
        /// Called to save
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Reused for the combo values and then for the field links.
            ListDataObjectBase l_List = null;

            try
            {
                // Checks run in order: a blank name after trimming, then a name clash, then an
                // empty field list. Each failure shows one error and leaves the dialog open.
                if (txtName.Text.Trim() == "")
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(this, "METADATA_ERROR_PROFILEWITHNONAME");
                }
                else if (m_MyProfile.Name.Value == txtName.Text || !MetadataManager.CheckIfProfileNameExists(txtName.Text))
                {
                    // A profile must contain at least one field before it can be saved.
                    if (m_MyProfile.ProfileUFs.Count > 0)
                    {
                        m_MyProfile.Name.Value = txtName.Text;
                        m_MyProfile.Description.Value = txtDescription.Text;
                        // Switching ToBeDeleted to FALSE replaces the in-creation state that
                        // btnAddNew_Click may have stored.
                        if (m_IsNew)
                        {
                            m_MyProfile.CreationDate.Value = DateTime.Now;
                            m_MyProfile.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.FALSE;
                        }

                        // If SaveIntoDB returns false, nothing else is written and the dialog
                        // stays open without a message.
                        if (m_MyProfile.SaveIntoDB(false))
                        {
                            // For a new profile, every link still carries the ID it had before the
                            // save, so each one is given the saved profile's ID here.
                            if (m_IsNew)
                            {
                                // Refresh the ProfileID for the ProfileUF
                                //
                                for (int i = 0; i < m_MyProfile.ProfileUFs.Count; i++)
                                {
                                    m_MyProfile.ProfileUFs[i].ProfileID.Value = m_MyProfile.ID.Value;

                                    // Only links with specific field values and at least one such
                                    // value get their value list rewritten. Old values for this
                                    // profile and definition are cleared before the current ones
                                    // are inserted.
                                    if ((bool)m_MyProfile.ProfileUFs[i].UseSpecificFieldValues && m_MyProfile.ProfileUFs[i].UFComboFieldValueList.Count > 0)
                                    {
                                        // Remove the previous ones (if any)
                                        MetadataManager.ClearAllPossibleValues(m_MyProfile.ID.Value, m_MyProfile.ProfileUFs[i].UFProfileDefinitionID.Value);

                                        // Save the new ones
                                        //
                                        l_List = new ListDataObjectBase();
                                        foreach (UFComboFieldValue cmbValue in m_MyProfile.ProfileUFs[i].UFComboFieldValueList)
                                        {
                                            // Each value is stamped with the profile ID before the
                                            // batch insert.
                                            cmbValue.ProfileID.Value = m_MyProfile.ID.Value;
                                            l_List.Add(cmbValue);
                                        }
                                        // For an existing profile this branch does not run; only
                                        // the field links are rewritten below.
                                        l_List.InsertAll();
                                    }
                                }
                            }
                            else
                            {
                                // Delete them all and re-insert them all
                                MetadataManager.DeleteAllUFOfProfile(m_MyProfile.ID.Value);
                            }

                            // Insert them
                            l_List = new ListDataObjectBase();
                            // After the delete above, or for a new profile, every link in the
                            // in-memory list is inserted in one batch, so the database ends up
                            // holding the same links as the list.
                            l_List.AddRange(m_MyProfile.ProfileUFs.ToArray());
                            l_List.InsertAll();

                            // Setting DialogResult to OK before Close means NewProfile_FormClosing
                            // skips DoCancel.
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                    else
                    {
                        ErrorManager.CErrorManager.ErrorManager.AddError(this, "METADATA_ERROR_PROFILEWITHNOUF");
                    }
                }
                else
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(this, "METADATA_ERROR_PROFILENAMEEXISTS");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Do the cancel action
        /// </summary>
        private void DoCancel()
        {
            // Undoes the interim database work done for a new profile and reloads the field links.
            int l_Err = -1;
            CIpRemoteDb.CIpRemoteDb l_Database = null;
            try
            {
                // Opens a database connection here; the finally block destroys it.
                l_Database = new CIpRemoteDb.CIpRemoteDb("btnCancel_Click", m_LogType);
                // Only a new profile that btnAddNew_Click already stored has anything in the
                // database to delete. The value rows that refer to the profile are deleted first,
                // then the profile row itself.
                if (m_IsNew && m_NewProfileHasBeenCreated)
                {
                    // Delete all possible values of the UFComboFieldValue now
                    //
                    l_Database.Delete(out l_Err, "DELETE FROM UFComboFieldValue WHERE ProfileID=@1", m_MyProfile.ID.Value);

                    // First delete them
                    m_MyProfile.DeleteFromDB(l_Database, out l_Err);
                }

                // Re-load the oriignal
                m_MyProfile.ProfileUFs = MetadataManager.GetUserFieldsForProfile(m_MyProfile.ID.Value);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Destroying the connection has its own try block, so a failure there is logged
                // and not thrown.
                try
                {
                    if (l_Database != null)
                    {
                        l_Database.Destroy();
                        l_Database = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }


        /// <summary>
        /// Called to cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Carries out the same undo steps as DoCancel, then closes with Cancel.
            int l_Err = -1;
            CIpRemoteDb.CIpRemoteDb l_Database = null;

            try
            {
                l_Database = new CIpRemoteDb.CIpRemoteDb("btnCancel_Click", m_LogType);
                if (m_IsNew && m_NewProfileHasBeenCreated)
                {
                    // Delete all possible values of the UFComboFieldValue now
                    //
                    l_Database.Delete(out l_Err, "DELETE FROM UFComboFieldValue WHERE ProfileID=@1", m_MyProfile.ID.Value);

                    // First delete them
                    m_MyProfile.DeleteFromDB(l_Database, out l_Err);
                }

                // Re-load the oriignal
                m_MyProfile.ProfileUFs = MetadataManager.GetUserFieldsForProfile(m_MyProfile.ID.Value);

                // Because DialogResult is Cancel when Close runs, NewProfile_FormClosing then
                // calls DoCancel as well.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_Database != null)
                    {
                        l_Database.Destroy();
                        l_Database = null;
                    }
                }
                catch (Exception ex)
                {
                    // Failures while destroying the connection are only logged.
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion Protected controls Event Handlers

        #region Private


        /// <summary>
        /// Turns each selected left-grid definition into a new ProfileUFs link on the in-memory
        /// profile; nothing is written until Save.
        /// </summary>
        private void MoveSelectionToRight()
        {
            int l_SelCount = 0;
            ProfileUFs l_ProUF = null;

            try
            {
                l_SelCount = dgvAvailableUF.SelectedRows.Count;
                if (l_SelCount > 0)
                {
                    for (int i = 0; i < l_SelCount; i++)
                    {
                        l_ProUF = new ProfileUFs();
                        // The Tag is the UFProfileDefinition set by RefreshAvailableUFList, and
                        // its ID becomes the link's definition ID.
                        l_ProUF.UFProfileDefinition = (UFProfileDefinition)dgvAvailableUF.SelectedRows[i].Tag;
                        l_ProUF.UFProfileDefinitionID.Value = l_ProUF.UFProfileDefinition.ID.Value;
                        // For a new profile the ID may not be set yet; btnSave_Click sets it on
                        // every link after saving the profile.
                        l_ProUF.ProfileID.Value = m_MyProfile.ID.Value;
                        m_MyProfile.ProfileUFs.Add(l_ProUF);
                        // DisplayOrder is one more than the highest order in the list, e.g.
                        // adding 2 fields to orders 1 to 3 gives 4 and 5.
                        l_ProUF.DisplayOrder.Value = NextDisplayOrder();
                        // The name is recorded so the definition disappears from the left grid.
                        m_SelectedUF.Add(l_ProUF.UFProfileDefinition.FieldName.Value);
                    }
                }
                // Both grids are rebuilt even when nothing was selected. The right grid must come
                // first so m_SelectedUF is current when the left grid is filtered.
                RefreshSelectedUFList();
                RefreshAvailableUFList(txtFilter.Text, false);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Removes the selected links from the in-memory profile, first asking once if any of them
        /// is already stored in the database and its profile is reported as used by
        /// checkProfileUsed.
        /// </summary>
        private void MoveSelectionToLeft()
        {
            int _SelCount = 0;
            bool l_AskUser = false;
            try
            {
                _SelCount = dgvSelectedUF.SelectedRows.Count;
                if (_SelCount > 0)
                {
                    // Verify if the profile is used in a BinRule
                    //
                    for (int i = 0; i < _SelCount; i++)
                    {
                        // Links not yet stored in the database are never checked. The loop stops
                        // at the first one found in use, so the user is asked at most once for the
                        // whole selection.
                        if (((ProfileUFs)dgvSelectedUF.SelectedRows[i].Tag).IsInProfileInDB &&
                            MetadataManager.checkProfileUsed(((ProfileUFs)dgvSelectedUF.SelectedRows[i].Tag).ProfileID.Value))
                        {
                            l_AskUser = true;
                            break;
                        }
                    }

                    // Removal goes ahead with no question when nothing was found, or when the user
                    // answers Yes.
                    if (!l_AskUser ||
                        TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(this,
                        JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_DEL_UF_WARNING"),
                        JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_DEL_UF_WARNING_CAPTION"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        // The grid is not rebuilt until after this loop, so SelectedRows stays the
                        // same while items are removed from the list.
                        for (int i = 0; i < _SelCount; i++)
                        {
                            m_SelectedUF.Remove(((ProfileUFs)dgvSelectedUF.SelectedRows[i].Tag).UFProfileDefinition.FieldName.Value);
                            m_MyProfile.ProfileUFs.Remove((ProfileUFs)dgvSelectedUF.SelectedRows[i].Tag);
                        }
                        // Passing true forces a new query for the left grid, so the removed
                        // definitions come back even if the filter has not changed.
                        RefreshSelectedUFList();
                        RefreshAvailableUFList(txtFilter.Text, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Deletes the selected left-grid definitions from the database after warnings about bins
        /// and other profiles that use them.
        /// </summary>
        private void DeleteSelectedUF()
        {
            int l_Err = 0;
            int l_SelCount = 0;
            string l_WhereClause = "";
            string l_SqlStatement = "";
            // Decides whether the current definition is deleted. It is reset to true after each
            // definition that was skipped, so one refusal does not stop the later ones.
            bool l_Ask = true;

            List<Bin> l_ListOfBin = null;
            List<Profile> l_ProfilesForUF = null;
            ProfileUFs l_ProfUF = null;
            ColumnSaved l_ColSave = null;
            UFProfileDefinition l_Def = null;

            CIpRemoteDb.CIpRemoteDb l_Database = null;
            try
            {
                l_SelCount = dgvAvailableUF.SelectedRows.Count;
                if (l_SelCount > 0)
                {
                    l_Database = new CIpRemoteDb.CIpRemoteDb("DeleteSelectedUF", m_LogType);
                    for (int i = 0; i < l_SelCount; i++)
                    {
                        // Each selected definition is handled in turn, with its own confirmations.
                        l_Def = (UFProfileDefinition)dgvAvailableUF.SelectedRows[i].Tag;
                        l_ListOfBin = BinManager.BinManager.Instance.GetBinsUsedUF(l_Def.ID.Value);
                        // When bins use the definition, a warning naming up to three of them is
                        // built and the user is asked whether to go on.
                        if (l_ListOfBin != null && l_ListOfBin.Count > 0)
                        {
                            StringBuilder l_TextError = new StringBuilder();
                            // The resource text has "%1" replaced by the field name.
                            l_TextError.Append(JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_UF_IN_BINRULES").Replace("%1", l_Def.FieldName.Value));
                            // At most three names are listed. With three or fewer, the trailing
                            // ", " is turned into ". "; with more than three, "..." follows the last
                            // comma.
                            for (int b = 0; b < l_ListOfBin.Count && b < 3; b++)
                            {
                                l_TextError.Append(l_ListOfBin[b].Name.Value + ", ");
                            }
                            // With exactly three bins, no name was left out, so no "..." is
                            // appended.
                            if (l_ListOfBin.Count > 3)
                            {
                                l_TextError.Append("...");
                            }
                            else
                            {
                                // Example with two bins A and B: the text ends "A, B, ", and
                                // replacing only the last two characters gives "A, B. ".
                                l_TextError = l_TextError.Replace(", ", ". ", l_TextError.Length - 2, 2);
                            }
                            // The second resource sentence is added after a space, also with the
                            // field name in place of "%1".
                            l_TextError.Append(" " + JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_DEL_UF_DEL_BINRULES").Replace("%1", l_Def.FieldName.Value));
                            if (TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(this, l_TextError.ToString(),
                                                JallaDex.JallaDex.RsxMgr.GetString("WARNING"), 
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                            {
                                // A No answer skips this definition; its bins and data stay
                                // untouched.
                                l_Ask = false;
                            }
                        }
                        // Checked only if the bin question did not already stop the deletion.
                        if (l_Ask && MetadataManager.CheckIfUFUsedInProfile(l_Def.ID.Value))
                        {
                            l_ProfilesForUF = MetadataManager.GetProfilesForUserField(l_Def.ID.Value);
                            StringBuilder l_TextError = new StringBuilder();
                            for (int p = 0; p < l_ProfilesForUF.Count; p++)
                            {
                                // A profile whose only field is this one would be left with no
                                // fields, so an error is shown for it and deletion is blocked.
                                if (MetadataManager.GetNumberOfUserFieldsForProfile(l_ProfilesForUF[p].ID.Value) == 1)
                                {
                                    l_TextError.Append(JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_DEL_LAST_UF").Replace(
                                                "%1", l_Def.FieldName.Value).Replace("%2", l_ProfilesForUF[p].Name.Value));
                                    TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(this, l_TextError.ToString(),
                                                JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    l_Ask = false;
                                }
                            }
                            if (l_Ask)
                            {
                                // The profile being edited here is left out of the list shown to
                                // the user.
                                Profile[] l_ListOfProf = l_ProfilesForUF.Where(p => p.ID.Value != m_MyProfile.ID.Value).ToArray();
                                if (l_ListOfProf.Length > 0)
                                {
                                    // The profile names are built in the same three-name form as
                                    // the bin names above.
                                    l_TextError.Append(JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_UF_IN_PROFILES").Replace("%1", l_Def.FieldName.Value) + " ");
                                    for (int b = 0; b < l_ListOfProf.Length && b < 3; b++)
                                    {
                                        l_TextError.Append(l_ListOfProf[b].Name.Value + ", ");
                                    }
                                    if (l_ListOfProf.Length > 3)
                                    {
                                        l_TextError.Append("...");
                                    }
                                    else
                                    {
                                        // Example with one profile P: "P, " becomes "P. " before
                                        // the closing question is added.
                                        l_TextError = l_TextError.Replace(", ", ". ", l_TextError.Length - 2, 2);
                                    }
                                    l_TextError.Append(JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_ELEM_REF_ASK_DELETE"));
                                    if (TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow(this, l_TextError.ToString(),
                                                JallaDex.JallaDex.RsxMgr.GetString("WARNING"),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                                    {
                                        // A No answer skips this definition.
                                        l_Ask = false;
                                    }
                                }
                            }
                        }
                        
                        // Deletion of this definition goes ahead only if every question so far was
                        // answered Yes.
                        if (l_Ask)
                        {
                            // Remove the column values
                            //
                            l_WhereClause = "UPDATE @@1 SET " + l_Def.ColumnName.Value + " = NULL; ";
                            l_SqlStatement = l_WhereClause.Replace("@@1", l_Def.AssetTableName.Value);
                            l_SqlStatement += l_WhereClause.Replace("@@1", l_Def.LogsheetTableName.Value);
                            l_SqlStatement += l_WhereClause.Replace("@@1", l_Def.LogTableName.Value);
                            l_SqlStatement += l_WhereClause.Replace("@@1", l_Def.PlaylistTableName.Value);
                            l_SqlStatement += l_WhereClause.Replace("@@1", l_Def.TimeLineTableName.Value);
                            l_SqlStatement += l_WhereClause.Replace("@@1", l_Def.EditTableName.Value);
                            l_SqlStatement += l_WhereClause.Replace("@@1", l_Def.DC_ProductionTableName.Value);
                            // The whole batch runs on the connection opened for this method.
                            l_Database.Delete(out l_Err, l_SqlStatement);

                            // Delete Bine Rule if Necessary
                            if (l_ListOfBin != null && l_ListOfBin.Count > 0)
                            {
                                // Every bin found earlier has its rules removed, not only the
                                // three named in the warning.
                                for (int b = 0; b < l_ListOfBin.Count; b++)
                                {
                                    BinManager.BinManager.Instance.DeleteBinRules(l_ListOfBin[b].ID.Value);
                                }
                            }

                            // First delete from ProfileUFs
                            //
                            l_ProfUF = new ProfileUFs();
                            // A link object holding only the definition ID is used to delete its
                            // links.
                            l_ProfUF.UFProfileDefinitionID.Value = l_Def.ID.Value;
                            l_ProfUF.DeleteFromDB(out l_Err);

                            // Delete it in the DataGridColumnsSaved
                            l_ColSave = new ColumnSaved();
                            // The saved column settings are found by USERFIELD type and the
                            // definition ID.
                            l_ColSave.Type.Value = CIPRemoteConstants.ColumnSavedType.USERFIELD;
                            l_ColSave.TypeID.Value = l_Def.ID.Value;
                            l_ColSave.DeleteFromDB(out l_Err);

                            // Change the UFProfileDefinition
                            l_Def.ToBeDeleted.Value = CIPRemoteConstants.ProfileTOBEDELETED.TRUE;
                            l_Def.UpdateInDB(false);
                        }
                        else
                        {
                            // Resets the flag so the next selected definition starts with no
                            // refusal.
                            l_Ask = true;
                        }
                    }
                    // A forced query is needed because the cached list would still hold the
                    // definitions just flagged.
                    RefreshAvailableUFList(txtFilter.Text, true);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_Database != null)
                    {
                        l_Database.Destroy();
                        l_Database = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }


        /// <summary>
        /// Rebuilds the left grid from the cached definition list, querying again only when needed,
        /// and hides names already in the profile.
        /// </summary>
        private void RefreshAvailableUFList(string _Filter, bool _Force)
        {
            string l_SqlStatement = "";

            int l_ScrollPos;
            UFProfileDefinition l_Def = null;

            try
            {
                // Keep the current position for the grid
                l_ScrollPos = dgvAvailableUF.FirstDisplayedScrollingRowIndex;

                // Clear the grid
                dgvAvailableUF.Rows.Clear();

                // first need a list of avaialble UF
                if (m_ListAvailableUF == null || m_LastFilterOfListAvailableUF != _Filter || _Force)
                {
                    m_LastFilterOfListAvailableUF = _Filter;

                    l_Def = new UFProfileDefinition();
                    // Only definitions with ToBeDeleted = 0 are read, sorted by field name. The
                    // filter matches anywhere in the name, for example "at" finds "Date" and
                    // "Status".
                    l_SqlStatement = "SELECT DISTINCT * FROM UFProfileDefinition WHERE ToBeDeleted = @1 AND FieldName LIKE @2 ORDER BY FieldName; ";

                    // Values go in as parameters @1 and @2, and the rows fill m_ListAvailableUF.
                    l_Def.SelectFromDB(l_SqlStatement, new object[] { (byte)0, "%" + _Filter + "%" }, false, out m_ListAvailableUF);
                }

                if (m_ListAvailableUF != null && m_ListAvailableUF.Count > 0)
                {
                    int l_Max = m_ListAvailableUF.Count;
                    for (int i = 0; i < l_Max; i++)
                    {
                        // Is it already in the selected list ?
                        if (!m_SelectedUF.Contains(m_ListAvailableUF[i].FieldName.Value))
                        {

                            dgvAvailableUF.Rows.Add(new object[]{                        
                            m_ListAvailableUF[i].FieldName.Value, 
                            MetadataManager.GetDescriptionForType(m_ListAvailableUF[i].FieldType.Value)
                        });
                            // The row just added is always the last one, and its Tag holds the
                            // definition, which drag, move and delete read back.
                            dgvAvailableUF.Rows[dgvAvailableUF.RowCount - 1].Tag = m_ListAvailableUF[i];
                        }
                    }
                }

                // Set the position
                dgvAvailableUF.FirstDisplayedScrollingRowIndex = l_ScrollPos;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Rebuilds the right grid and m_SelectedUF from Profile.ProfileUFs in list order.
        /// </summary>
        private void RefreshSelectedUFList()
        {
            try
            {
                // Both are cleared, so names added elsewhere are replaced by what the profile
                // actually holds.
                m_SelectedUF.Clear();
                dgvSelectedUF.Rows.Clear();
                if (m_MyProfile.ProfileUFs != null && m_MyProfile.ProfileUFs.Count > 0)
                {
                    int l_Max = m_MyProfile.ProfileUFs.Count;
                    for (int i = 0; i < l_Max; i++)
                    {
                        m_SelectedUF.Add(m_MyProfile.ProfileUFs[i].UFProfileDefinition.FieldName.Value);
                        // The third cell shows the resource text for the Edit button column that
                        // dgvSelectedUF_CellClick reacts to.
                        dgvSelectedUF.Rows.Add(new object[]{                        
                        m_MyProfile.ProfileUFs[i].UFProfileDefinition.FieldName.Value, 
                        MetadataManager.GetDescriptionForType(m_MyProfile.ProfileUFs[i].UFProfileDefinition.FieldType.Value),
                        JallaDex.JallaDex.RsxMgr.GetString("METADATA_NEWPROFILE_EDIT")
                    });
                        // After the clear, row i matches list item i, so the index can be used
                        // directly for the Tag.
                        dgvSelectedUF.Rows[i].Tag = m_MyProfile.ProfileUFs[i];
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns one more than the highest non-null DisplayOrder in the profile's links. An empty
        /// list, or one with only null orders, gives 1.
        /// </summary>
        private byte NextDisplayOrder()
        {
            int l_Max = 0;
            foreach (ProfileUFs l_UF in m_MyProfile.ProfileUFs)
            {
                if (!l_UF.DisplayOrder.IsNull && l_UF.DisplayOrder.Value > l_Max)
                    l_Max = l_UF.DisplayOrder.Value;
            }
            return Convert.ToByte(l_Max + 1);
        }

        /// <summary>
        /// Called from Dispose, where it drops the reference to the highlight tracker.
        /// </summary>
        private void Destroy()
        {
            try
            {
                if (m_HightLightTracker != null)
                    m_HightLightTracker = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Private

        /// <summary>
        /// Runs DoCancel whenever the form closes with DialogResult Cancel, for example through the
        /// Cancel button or the form's cancel key, so the interim profile is removed.
        /// </summary>
        private void NewProfile_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    DoCancel();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }
    }
}
