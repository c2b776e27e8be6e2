/*
 * A modal dialog that lets the user choose and order the columns of a logsheet export, in CSV or
 * MXF form, and save or reload that choice as a named profile. On Load it reads user-field
 * profiles from the database and fills the left tree with fixed logsheet and log fields plus a
 * meta-profile, profile and field hierarchy. If CsvProfileID was set after construction, it then
 * moves the stored columns into the right tree. Arrow labels, double-clicks and drag-and-drop move
 * nodes between the trees, and SetMoveButton recomputes every button state after each change. Node
 * tags carry the shape that every reader relies on: a FieldItem for a column, "@" plus a name for
 * a meta-profile node, and "#" plus an ID for a profile node.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using static IpdDataObject.Logsheet;
using static RenlaNix.TorvoLinSystemColors;
using JallaDex;
using IpdDataObject;
using LorviDor;
using CIpRemoteDb;
using TorvoLinReturnCode.General;
using ErrorManager;
using ScreenManager;
using System.Data.SqlClient;

namespace LoggingManager
{
    internal class frmChooseColumns : IpdForm
    {
        /// <summary>
        /// One row of the user-field query. ID is the user-field definition ID, ProfileID and
        /// ProfileName identify the owning profile, MetaProfileName is the grouping meta-profile,
        /// and Name is the field name shown in the tree. Load groups consecutive rows into tree
        /// nodes, so it relies on the list keeping the query's ordering.
        /// </summary>
        protected class sUFProfile
        {
            public int ID;
            public int ProfileID;
            public string MetaProfileName;
            public string ProfileName;
            public string Name;
            public bool Visible;
            public enumType Type;

            /// <summary>
            /// Short form with no meta-profile name and type None; Load would treat such an entry
            /// as a log user field, since only UF becomes a logsheet field.
            /// </summary>
            public sUFProfile(int _ID, int _ProfileID, string _ProfileName, string _Name, bool _Visible)
                : this(_ID, _ProfileID, "", _ProfileName, _Name, _Visible, enumType.None)
            {
            }
            public sUFProfile(int _ID, int _ProfileID, string _MetaProfileName, string _ProfileName, string _Name, bool _Visible, enumType _Type)
            {
                ID = _ID;
                ProfileID = _ProfileID;
                ProfileName = _ProfileName;
                Name = _Name;
                Visible = _Visible;
                MetaProfileName = _MetaProfileName;
                Type = _Type;
            }

            /// <summary>
            /// Marks which profile of a meta-profile a row came from: UF for the logsheet-profile
            /// branch of the query, AK for the AK-profile branch. Load turns UF into
            /// FieldTypes.LogsheetUF and anything else into FieldTypes.LogUF.
            /// </summary>
            public enum enumType
            {
                None = 0,
                AK = 1,
                UF = 2
            }
        }
        #region Variables

        private System.ComponentModel.IContainer components;
        private LorviDor.IpdButton bOk;
        private LorviDor.IpdButton bCancel;
        private System.Windows.Forms.RadioButton rbRepeatLSFields;
        private System.Windows.Forms.Label bMoveRigth;
        private System.Windows.Forms.Label bMoveLeft;
        private System.Windows.Forms.Label bMoveUp;
        private System.Windows.Forms.Label bMoveDown;
        private LorviDor.IpdTreeView tvAvailableFields;
        private LorviDor.IpdTreeView tvTakenFields;
        private System.Windows.Forms.Control m_Parent;
        private LorviDor.IpdButton bSave;
        private System.Windows.Forms.RadioButton rbLSFieldsOnce;
        private System.Windows.Forms.CheckBox cbSeparateFile;
        private System.Windows.Forms.ComboBox cbFieldSeparator;

        /// <summary>
        /// ID of a CSVProfile row to preload; -1 means start with no columns chosen. Load only
        /// calls LoadCsvProfile when this is not -1.
        /// </summary>
        int m_csvProfileID = -1;
        /// <summary>
        /// Log category passed to every exception log and to each CIpRemoteDb instance this form
        /// creates.
        /// </summary>
        int m_LogType = 29;
        /// <summary>
        /// Logsheet being exported; a value above zero restricts InitUserFieldListLog to that
        /// logsheet's own profiles.
        /// </summary>
        int m_logsheetID = -1;
        string m_LogsheetProfileName = "";
        /// <summary>
        /// Filled by InitUserFieldListLog in query order (meta-profile name, then type, then
        /// display order) and read once by Load to build the user-field nodes. It stays empty when
        /// the select does not report OK.
        /// </summary>
        List<sUFProfile> m_ListUFProfile = new List<sUFProfile>();
        #endregion
        
        #region Accesseurs et Mutateurs

        public bool RepeatLSFields
        {
            get
            {
                return rbRepeatLSFields.Checked;
            }
            set
            {
                // The two radio buttons share a container, so checking one clears the other. False
                // is therefore expressed by checking the header-only option, not by unchecking
                // this one, which could leave neither option checked.
                if (value == true)
                {
                    rbRepeatLSFields.Checked = true;
                }
                else
                {
                    rbLSFieldsOnce.Checked = true;
                }
            }
        }
        /// <summary>
        /// The constructor resets the backing field to -1. This must therefore be set after
        /// construction and before the form loads for the stored profile to be applied.
        /// </summary>
        public int CsvProfileID
        {
            get
            {
                return m_csvProfileID;
            }
            set
            {
                m_csvProfileID = value;
            }
        }

        /// <summary>
        /// Read straight from the checkbox, which SetMoveButton unchecks and disables whenever the
        /// taken tree is empty or no separator field is available.
        /// </summary>
        public bool SeparateFiles
        {
            get
            {
                return cbSeparateFile.Checked;
            }
        }
        /// <summary>
        /// Gives the ColonneName of the selected separator field, or an empty string when nothing
        /// is selected; items of the combo are read as FieldItem objects.
        /// </summary>
        public string FieldSeparator
        {
            get
            {
                if (cbFieldSeparator.SelectedItem != null)
                {
                    return ((FieldItem)cbFieldSeparator.SelectedItem).ColonneName;
                }
                return "";
            }
        }
        #endregion
        /// <summary>
        /// Chosen export format. It sets which caption key the checkbox uses in ChangeLanguage,
        /// forces repeated logsheet fields for MXF, and is copied into the result of GetFormat.
        /// </summary>
        CSVFormat.ExportType m_exportType;

        /// <summary>
        /// Stores the parent and the export settings before the controls are built, since
        /// InitLanguage and the MXF branch read m_exportType. No data is loaded here; the trees are
        /// filled in the Load handler.
        /// </summary>
        public frmChooseColumns(Control _Parent, CSVFormat.ExportType _exportType, int _logsheetID)
        {
            try
            {
                m_Parent = _Parent;

                // Starts with no stored profile; a caller that wants one sets CsvProfileID after
                // this constructor returns.
                m_csvProfileID = -1;
                m_exportType = _exportType;
                m_logsheetID = _logsheetID;
                InitializeComponent();
                
                InitLanguage();

                // Both trees allow several selected nodes, which the move methods process through
                // NodeselectedList.
                tvAvailableFields.MultiSelect = true;
                tvTakenFields.MultiSelect = true;
                // The separator list becomes usable only once the separate-file checkbox is
                // checked, through cbSeparateFile_CheckedChanged or LoadCsvProfile.
                cbFieldSeparator.Enabled = false;
                // For MXF the user cannot choose where logsheet fields go: both options are
                // cleared and disabled, and the next block then checks the repeat option so
                // RepeatLSFields reads true.
                if (m_exportType == CSVFormat.ExportType.MXF)
                {
                    rbRepeatLSFields.Checked = false;
                    rbRepeatLSFields.Enabled = false;
                    rbLSFieldsOnce.Checked = false;
                    rbLSFieldsOnce.Enabled = false;
                }
                // Runs after the options are disabled. A disabled radio button can still be
                // checked from code, so MXF exports with repeated logsheet fields regardless of
                // user input.
                if (m_exportType == CSVFormat.ExportType.MXF)
                {
                    rbRepeatLSFields.Checked = true;
                }

                // Colours and captions are applied after the MXF adjustments; ChangeLanguage runs
                // here a second time, having already run through InitLanguage.
                ChangeColors();
                ChangeLanguage();
            }
            catch (Exception ex)
            {
                // As in every method of this form, the exception is only logged under m_LogType. A
                // failure part way through leaves the form in whatever state had been reached.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #region Destructor

        /// <summary>
        /// Destructor
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Applies the colour scheme to the whole form; Load repeats the same colour call once the
        /// trees are filled.
        /// </summary>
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
        /// Designer layout. The four arrow controls are image Labels acting as buttons, and bOk and
        /// bCancel are also the form's Accept and Cancel buttons. Both trees share the ItemDrag,
        /// DragOver, DragDrop, MouseDown and Enter/Leave handlers, so each of them refreshes the
        /// button states through SetMoveButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChooseColumns));
            this.bMoveRigth = new System.Windows.Forms.Label();
            this.bMoveLeft = new System.Windows.Forms.Label();
            this.bOk = new LorviDor.IpdButton();
            this.bCancel = new LorviDor.IpdButton();
            this.rbRepeatLSFields = new System.Windows.Forms.RadioButton();
            this.rbLSFieldsOnce = new System.Windows.Forms.RadioButton();
            this.bMoveUp = new System.Windows.Forms.Label();
            this.bMoveDown = new System.Windows.Forms.Label();
            this.tvAvailableFields = new LorviDor.IpdTreeView();
            this.tvTakenFields = new LorviDor.IpdTreeView();
            this.bSave = new LorviDor.IpdButton();
            this.cbSeparateFile = new System.Windows.Forms.CheckBox();
            this.cbFieldSeparator = new System.Windows.Forms.ComboBox();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.cbFieldSeparator);
            this.pnlControls.Controls.Add(this.cbSeparateFile);
            this.pnlControls.Controls.Add(this.bSave);
            this.pnlControls.Controls.Add(this.tvTakenFields);
            this.pnlControls.Controls.Add(this.tvAvailableFields);
            this.pnlControls.Controls.Add(this.bMoveDown);
            this.pnlControls.Controls.Add(this.bMoveUp);
            this.pnlControls.Controls.Add(this.rbLSFieldsOnce);
            this.pnlControls.Controls.Add(this.rbRepeatLSFields);
            this.pnlControls.Controls.Add(this.bCancel);
            this.pnlControls.Controls.Add(this.bOk);
            this.pnlControls.Controls.Add(this.bMoveLeft);
            this.pnlControls.Controls.Add(this.bMoveRigth);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(869, 701);
            // 
            // bMoveRigth
            // 
            this.bMoveRigth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.bMoveRigth.Image = ((System.Drawing.Image)(resources.GetObject("bMoveRigth.Image")));
            this.bMoveRigth.Location = new System.Drawing.Point(408, 248);
            this.bMoveRigth.Name = "bMoveRigth";
            this.bMoveRigth.Size = new System.Drawing.Size(32, 32);
            this.bMoveRigth.TabIndex = 1;
            this.bMoveRigth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bMoveRigth.MouseLeave += new System.EventHandler(this.bMoveRigth_MouseLeave);
            this.bMoveRigth.Click += new System.EventHandler(this.bMoveRigth_Click);
            this.bMoveRigth.MouseEnter += new System.EventHandler(this.bMoveRigth_MouseEnter);
            // 
            // bMoveLeft
            // 
            this.bMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("bMoveLeft.Image")));
            this.bMoveLeft.Location = new System.Drawing.Point(408, 304);
            this.bMoveLeft.Name = "bMoveLeft";
            this.bMoveLeft.Size = new System.Drawing.Size(32, 32);
            this.bMoveLeft.TabIndex = 2;
            this.bMoveLeft.MouseLeave += new System.EventHandler(this.bMoveLeft_MouseLeave);
            this.bMoveLeft.Click += new System.EventHandler(this.bMoveLeft_Click);
            this.bMoveLeft.MouseEnter += new System.EventHandler(this.bMoveLeft_MouseEnter);
            // 
            // bOk
            // 
            this.bOk.AutoCheck = false;
            this.bOk.AutoPaintButton = true;
            this.bOk.BackColor = System.Drawing.Color.Transparent;
            this.bOk.ButtonColorFrom = System.Drawing.Color.White;
            this.bOk.ButtonColorTo = System.Drawing.Color.Gray;
            this.bOk.Checked = false;
            this.bOk.CheckedState = LorviDor.IpdButton.enumCheckState.SAME;
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.DisplayMode = LorviDor.IpdButton.DisplayModes.DISPLAY_MODE_BLENDED;
            this.bOk.EnabledColorFrom = System.Drawing.Color.Gray;
            this.bOk.EnabledColorTo = System.Drawing.Color.White;
            this.bOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bOk.ForeColorButton = System.Drawing.Color.Black;
            this.bOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.RGN;
            this.bOk.IndexImageChecked = -1;
            this.bOk.IndexImageDisable = -1;
            this.bOk.IndexImageEnable = -1;
            this.bOk.IndexImageMouseHover = -1;
            this.bOk.LinkSurroundToAutoCheck = false;
            this.bOk.Location = new System.Drawing.Point(734, 668);
            this.bOk.MyImageList = null;
            this.bOk.Name = "bOk";
            this.bOk.NextControlToFocus = null;
            this.bOk.PreviousControlToFocus = null;
            this.bOk.RadiusButton = 2F;
            this.bOk.ResizeSurroundedButton = 4;
            this.bOk.ShowFocus = true;
            this.bOk.Size = new System.Drawing.Size(60, 20);
            this.bOk.SpaceSeparator = false;
            this.bOk.Surround = false;
            this.bOk.SurroundAllow = false;
            this.bOk.SurroundColor = System.Drawing.Color.Empty;
            this.bOk.SurroundType = LorviDor.IpdButton.enumSurroundType.NONE;
            this.bOk.TabIndex = 3;
            this.bOk.TabStop = false;
            this.bOk.Text = "Ok";
            this.bOk.TextAjust = LorviDor.IpdButton.enumTextAjust.Ellastic;
            this.bOk.TextAlign = LorviDor.IpdButton.enumTextAlign.BMA;
            this.bOk.TextButton = "Ok";
            this.bOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Default;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.AutoCheck = false;
            this.bCancel.AutoPaintButton = true;
            this.bCancel.BackColor = System.Drawing.Color.Transparent;
            this.bCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.bCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.bCancel.Checked = false;
            this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.SAME;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.DISPLAY_MODE_BLENDED;
            this.bCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.bCancel.EnabledColorTo = System.Drawing.Color.White;
            this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCancel.ForeColorButton = System.Drawing.Color.Black;
            this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.RGN;
            this.bCancel.IndexImageChecked = -1;
            this.bCancel.IndexImageDisable = -1;
            this.bCancel.IndexImageEnable = -1;
            this.bCancel.IndexImageMouseHover = -1;
            this.bCancel.LinkSurroundToAutoCheck = false;
            this.bCancel.Location = new System.Drawing.Point(800, 668);
            this.bCancel.MyImageList = null;
            this.bCancel.Name = "bCancel";
            this.bCancel.NextControlToFocus = null;
            this.bCancel.PreviousControlToFocus = null;
            this.bCancel.RadiusButton = 2F;
            this.bCancel.ResizeSurroundedButton = 4;
            this.bCancel.ShowFocus = true;
            this.bCancel.Size = new System.Drawing.Size(60, 20);
            this.bCancel.SpaceSeparator = false;
            this.bCancel.Surround = false;
            this.bCancel.SurroundAllow = false;
            this.bCancel.SurroundColor = System.Drawing.Color.Empty;
            this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.NONE;
            this.bCancel.TabIndex = 4;
            this.bCancel.TabStop = false;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Ellastic;
            this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.BMA;
            this.bCancel.TextButton = "Cancel";
            this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Default;
            // 
            // rbRepeatLSFields
            // 
            this.rbRepeatLSFields.Checked = true;
            this.rbRepeatLSFields.Location = new System.Drawing.Point(56, 592);
            this.rbRepeatLSFields.Name = "rbRepeatLSFields";
            this.rbRepeatLSFields.Size = new System.Drawing.Size(359, 24);
            this.rbRepeatLSFields.TabIndex = 5;
            this.rbRepeatLSFields.TabStop = true;
            this.rbRepeatLSFields.Text = "log sheet fields repeated for every log";
            // 
            // rbLSFieldsOnce
            // 
            this.rbLSFieldsOnce.Location = new System.Drawing.Point(56, 624);
            this.rbLSFieldsOnce.Name = "rbLSFieldsOnce";
            this.rbLSFieldsOnce.Size = new System.Drawing.Size(359, 24);
            this.rbLSFieldsOnce.TabIndex = 6;
            this.rbLSFieldsOnce.Text = "log sheet fields only appears in the header of the file";
            // 
            // bMoveUp
            // 
            this.bMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("bMoveUp.Image")));
            this.bMoveUp.Location = new System.Drawing.Point(832, 256);
            this.bMoveUp.Name = "bMoveUp";
            this.bMoveUp.Size = new System.Drawing.Size(32, 32);
            this.bMoveUp.TabIndex = 9;
            this.bMoveUp.MouseLeave += new System.EventHandler(this.bMoveUp_MouseLeave);
            this.bMoveUp.Click += new System.EventHandler(this.bMoveUp_Click);
            this.bMoveUp.MouseEnter += new System.EventHandler(this.bMoveUp_MouseEnter);
            // 
            // bMoveDown
            // 
            this.bMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("bMoveDown.Image")));
            this.bMoveDown.Location = new System.Drawing.Point(832, 312);
            this.bMoveDown.Name = "bMoveDown";
            this.bMoveDown.Size = new System.Drawing.Size(32, 32);
            this.bMoveDown.TabIndex = 10;
            this.bMoveDown.MouseLeave += new System.EventHandler(this.bMoveDown_MouseLeave);
            this.bMoveDown.Click += new System.EventHandler(this.bMoveDown_Click);
            this.bMoveDown.MouseEnter += new System.EventHandler(this.bMoveDown_MouseEnter);
            // 
            // tvAvailableFields
            // 
            this.tvAvailableFields.ActivatedNode = null;
            this.tvAvailableFields.AllowDrop = true;
            this.tvAvailableFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvAvailableFields.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.tvAvailableFields.FullRowSelect = true;
            this.tvAvailableFields.HideSelection = false;
            this.tvAvailableFields.HScrollPos = 0;
            this.tvAvailableFields.Indent = 15;
            this.tvAvailableFields.ItemHeight = 17;
            this.tvAvailableFields.LineColor = System.Drawing.Color.White;
            this.tvAvailableFields.Location = new System.Drawing.Point(32, 24);
            this.tvAvailableFields.Margin = new System.Windows.Forms.Padding(0);
            this.tvAvailableFields.MultiSelect = true;
            this.tvAvailableFields.Name = "tvAvailableFields";
            this.tvAvailableFields.ReadOnly = false;
            this.tvAvailableFields.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.tvAvailableFields.SelectNodesManagamentDoneByClient = false;
            this.tvAvailableFields.SelectOnCollapse = true;
            this.tvAvailableFields.SelectOnExpand = true;
            this.tvAvailableFields.SelectOnMouseDown = true;
            this.tvAvailableFields.SelectOnRightClick = true;
            this.tvAvailableFields.Size = new System.Drawing.Size(344, 536);
            this.tvAvailableFields.TabIndex = 11;
            this.tvAvailableFields.UnsyncActiveAndSelectedNodes = false;
            this.tvAvailableFields.UseHightLightTracker = false;
            this.tvAvailableFields.VScrollPos = 0;
            this.tvAvailableFields.DragLeave += new System.EventHandler(this.tvTakenFields_DragLeave);
            this.tvAvailableFields.DoubleClick += new System.EventHandler(this.tvAvailableFields_DoubleClick);
            this.tvAvailableFields.Enter += new System.EventHandler(this.frmChooseColumns_SetMoveButton);
            this.tvAvailableFields.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvTakenFields_DragDrop);
            this.tvAvailableFields.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAvailableFields_AfterSelect);
            this.tvAvailableFields.Leave += new System.EventHandler(this.frmChooseColumns_SetMoveButton);
            this.tvAvailableFields.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_MouseDown);
            this.tvAvailableFields.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvTakenFields_ItemDrag);
            this.tvAvailableFields.DragOver += new System.Windows.Forms.DragEventHandler(this.tvTakenFields_DragOver);
            // 
            // tvTakenFields
            // 
            this.tvTakenFields.ActivatedNode = null;
            this.tvTakenFields.AllowDrop = true;
            this.tvTakenFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvTakenFields.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.tvTakenFields.FullRowSelect = true;
            this.tvTakenFields.HideSelection = false;
            this.tvTakenFields.HScrollPos = 0;
            this.tvTakenFields.Indent = 15;
            this.tvTakenFields.ItemHeight = 17;
            this.tvTakenFields.LineColor = System.Drawing.Color.White;
            this.tvTakenFields.Location = new System.Drawing.Point(472, 24);
            this.tvTakenFields.MultiSelect = true;
            this.tvTakenFields.Name = "tvTakenFields";
            this.tvTakenFields.ReadOnly = false;
            this.tvTakenFields.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.tvTakenFields.SelectNodesManagamentDoneByClient = false;
            this.tvTakenFields.SelectOnCollapse = true;
            this.tvTakenFields.SelectOnExpand = true;
            this.tvTakenFields.SelectOnMouseDown = true;
            this.tvTakenFields.SelectOnRightClick = true;
            this.tvTakenFields.ShowLines = false;
            this.tvTakenFields.ShowPlusMinus = false;
            this.tvTakenFields.ShowRootLines = false;
            this.tvTakenFields.Size = new System.Drawing.Size(344, 536);
            this.tvTakenFields.TabIndex = 12;
            this.tvTakenFields.UnsyncActiveAndSelectedNodes = false;
            this.tvTakenFields.UseHightLightTracker = false;
            this.tvTakenFields.VScrollPos = 0;
            this.tvTakenFields.DoubleClick += new System.EventHandler(this.tvTakenFields_DoubleClick_1);
            this.tvTakenFields.Enter += new System.EventHandler(this.frmChooseColumns_SetMoveButton);
            this.tvTakenFields.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvTakenFields_DragDrop);
            this.tvTakenFields.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTakenFields_AfterSelect);
            this.tvTakenFields.Leave += new System.EventHandler(this.frmChooseColumns_SetMoveButton);
            this.tvTakenFields.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_MouseDown);
            this.tvTakenFields.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvTakenFields_ItemDrag);
            this.tvTakenFields.DragOver += new System.Windows.Forms.DragEventHandler(this.tvTakenFields_DragOver);
            // 
            // bSave
            // 
            this.bSave.AutoCheck = false;
            this.bSave.AutoPaintButton = true;
            this.bSave.BackColor = System.Drawing.Color.Transparent;
            this.bSave.ButtonColorFrom = System.Drawing.Color.White;
            this.bSave.ButtonColorTo = System.Drawing.Color.Gray;
            this.bSave.Checked = false;
            this.bSave.CheckedState = LorviDor.IpdButton.enumCheckState.SAME;
            this.bSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.bSave.DisplayMode = LorviDor.IpdButton.DisplayModes.DISPLAY_MODE_BLENDED;
            this.bSave.EnabledColorFrom = System.Drawing.Color.Gray;
            this.bSave.EnabledColorTo = System.Drawing.Color.White;
            this.bSave.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSave.ForeColorButton = System.Drawing.Color.Black;
            this.bSave.ImageAlign = LorviDor.IpdButton.enumImageAlign.RGN;
            this.bSave.IndexImageChecked = -1;
            this.bSave.IndexImageDisable = -1;
            this.bSave.IndexImageEnable = -1;
            this.bSave.IndexImageMouseHover = -1;
            this.bSave.LinkSurroundToAutoCheck = false;
            this.bSave.Location = new System.Drawing.Point(370, 668);
            this.bSave.MyImageList = null;
            this.bSave.Name = "bSave";
            this.bSave.NextControlToFocus = null;
            this.bSave.PreviousControlToFocus = null;
            this.bSave.RadiusButton = 2F;
            this.bSave.ResizeSurroundedButton = 4;
            this.bSave.ShowFocus = true;
            this.bSave.Size = new System.Drawing.Size(115, 20);
            this.bSave.SpaceSeparator = false;
            this.bSave.Surround = false;
            this.bSave.SurroundAllow = false;
            this.bSave.SurroundColor = System.Drawing.Color.Empty;
            this.bSave.SurroundType = LorviDor.IpdButton.enumSurroundType.NONE;
            this.bSave.TabIndex = 13;
            this.bSave.TabStop = false;
            this.bSave.Text = "Save export profile";
            this.bSave.TextAjust = LorviDor.IpdButton.enumTextAjust.Ellastic;
            this.bSave.TextAlign = LorviDor.IpdButton.enumTextAlign.BMA;
            this.bSave.TextButton = "Save export profile";
            this.bSave.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Default;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // cbSeparateFile
            // 
            this.cbSeparateFile.Location = new System.Drawing.Point(472, 592);
            this.cbSeparateFile.Name = "cbSeparateFile";
            this.cbSeparateFile.Size = new System.Drawing.Size(138, 56);
            this.cbSeparateFile.TabIndex = 14;
            this.cbSeparateFile.Text = "New file for each ...";
            this.cbSeparateFile.CheckedChanged += new System.EventHandler(this.cbSeparateFile_CheckedChanged);
            // 
            // cbFieldSeparator
            // 
            this.cbFieldSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFieldSeparator.Location = new System.Drawing.Point(616, 610);
            this.cbFieldSeparator.Name = "cbFieldSeparator";
            this.cbFieldSeparator.Size = new System.Drawing.Size(208, 21);
            this.cbFieldSeparator.Sorted = true;
            this.cbFieldSeparator.TabIndex = 15;
            this.cbFieldSeparator.SelectedIndexChanged += new System.EventHandler(this.cbFieldSeparator_SelectedIndexChanged);
            // 
            // frmChooseColumns
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CanBeMinimized = true;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(874, 724);
            this.MaximizeBox = false;
            this.Minimize = true;
            this.MinimizeBox = false;
            this.Name = "frmChooseColumns";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose columns to export";
            this.Load += new System.EventHandler(this.frmChooseColumns_Load);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Reads the user-field rows first, adds the fixed logsheet and log fields, then adds the
        /// user-field hierarchy. Only after that does it apply a stored profile, because
        /// LoadCsvProfile works by finding and moving nodes that must already exist in the
        /// available tree.
        /// </summary>
        private void frmChooseColumns_Load(object sender, EventArgs e)
        {
            try
            {
                InitUserFieldListLog();
                // Five fixed logsheet-level fields. Each node shows a localized caption from the
                // resource manager, while its FieldItem tag carries the field type and the names
                // used by the export and by saved profiles.
                IpdTreeNode eventName = new IpdTreeNode();
                eventName.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_EVENTNAME");
                eventName.Tag = new FieldItem(FieldTypes.LogsheetFields, "Logsheet Name", "Name");
                tvAvailableFields.Nodes.Add(eventName);
                IpdTreeNode description = new IpdTreeNode();
                description.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_LSDESCRIPTION"); ;
                description.Tag = new FieldItem(FieldTypes.LogsheetFields, "Logsheet Description", "Event Description");
                tvAvailableFields.Nodes.Add(description);
                IpdTreeNode logsheetDate = new IpdTreeNode();
                logsheetDate.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_LSDATE");
                logsheetDate.Tag = new FieldItem(FieldTypes.LogsheetFields, "Logsheet Date", "Event Date");
                tvAvailableFields.Nodes.Add(logsheetDate);
                IpdTreeNode lsKeywords = new IpdTreeNode();
                lsKeywords.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_LSKW");
                lsKeywords.Tag = new FieldItem(FieldTypes.LogsheetFields, "Logsheet Keywords", "Event Keywords");
                tvAvailableFields.Nodes.Add(lsKeywords);
                IpdTreeNode lsRelevantRec = new IpdTreeNode();
                lsRelevantRec.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_LSRELEVANTREC");
                lsRelevantRec.Tag = new FieldItem(FieldTypes.LogsheetFields, "Logsheet RelevantRecorders", "Event Relevant Recorders");
                tvAvailableFields.Nodes.Add(lsRelevantRec);


                // Ten fixed per-log fields, tagged FieldTypes.LogFields, follow the logsheet
                // fields in the available tree.
                IpdTreeNode logDate = new IpdTreeNode();
                logDate.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_LOGDATE");
                logDate.Tag = new FieldItem(FieldTypes.LogFields, "Log Date", "Log Date");
                tvAvailableFields.Nodes.Add(logDate);
                IpdTreeNode logTc = new IpdTreeNode();
                logTc.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_TC");
                logTc.Tag = new FieldItem(FieldTypes.LogFields, "Log TimeCode", "Log T/C");
                tvAvailableFields.Nodes.Add(logTc);
                IpdTreeNode logTcOut = new IpdTreeNode();
                logTcOut.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_TCOUT");
                logTcOut.Tag = new FieldItem(FieldTypes.LogFields, "Log TCOut", "Log T/C OUT");
                tvAvailableFields.Nodes.Add(logTcOut);
                IpdTreeNode logDuration = new IpdTreeNode();
                logDuration.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_DURATION");
                logDuration.Tag = new FieldItem(FieldTypes.LogFields, "Log Duration", "Log Duration");
                tvAvailableFields.Nodes.Add(logDuration);
                IpdTreeNode logDescription = new IpdTreeNode();
                logDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_LOGDESCRIPTION"); ;
                logDescription.Tag = new FieldItem(FieldTypes.LogFields, "Log Description", "Log Description");
                tvAvailableFields.Nodes.Add(logDescription);
                IpdTreeNode logInterestLevel = new IpdTreeNode();
                logInterestLevel.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_INTEREST");
                logInterestLevel.Tag = new FieldItem(FieldTypes.LogFields, "Log Interest Level", "Interest Level");
                tvAvailableFields.Nodes.Add(logInterestLevel);
                IpdTreeNode logManualKw = new IpdTreeNode();
                logManualKw.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_MANUALKW");
                logManualKw.Tag = new FieldItem(FieldTypes.LogFields, "Log Manual Keyword", "Manual Keywords");
                tvAvailableFields.Nodes.Add(logManualKw);
                IpdTreeNode logParticipantKw = new IpdTreeNode();
                logParticipantKw.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_PARTICIPANTKW");
                logParticipantKw.Tag = new FieldItem(FieldTypes.LogFields, "Log Participant Keyword", "Participant Keywords");
                tvAvailableFields.Nodes.Add(logParticipantKw);
                IpdTreeNode logTapeId = new IpdTreeNode();
                logTapeId.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_TAPEID");
                logTapeId.Tag = new FieldItem(FieldTypes.LogFields, "Log Tape ID", "Tape ID");
                tvAvailableFields.Nodes.Add(logTapeId);
                IpdTreeNode logAssociatedClip = new IpdTreeNode();
                logAssociatedClip.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_ASSOCIATEDCLIPS");
                logAssociatedClip.Tag = new FieldItem(FieldTypes.LogFields, "Log Associated Clip", "Associated clips");
                tvAvailableFields.Nodes.Add(logAssociatedClip);

                // Turns the ordered rows into three levels: a meta-profile node for each change of
                // MetaProfileName, a profile node for each change of ProfileID under it, and a
                // leaf for each field. Example: rows (M1,P5,a), (M1,P5,b), (M1,P7,c), (M2,P5,d)
                // give M1 with P5 holding a,b and P7 holding c, then M2 with P5 holding d.
                if (m_ListUFProfile != null && m_ListUFProfile.Count > 0)
                {
                    IpdTreeNode ndMetaProfile = null;
                    IpdTreeNode ndProfile = null;
                    IpdTreeNode ndUFName;

                    // Tracks the last meta-profile name and profile ID seen, so a new group node
                    // is created only when the value differs from the previous row.
                    int iIDProfil = -1;
                    string sMetaProfileName = "";
                    foreach (sUFProfile UFProfil in m_ListUFProfile)
                    {
                        if (UFProfil.Visible == true)
                        {
                            if (UFProfil.MetaProfileName != sMetaProfileName)
                            {
                                ndMetaProfile = new IpdTreeNode();
                                ndMetaProfile.Text = UFProfil.MetaProfileName;

                                if (m_logsheetID > 0)
                                {
                                    m_LogsheetProfileName = UFProfil.MetaProfileName;
                                }

                                // The "@" prefix marks a meta-profile node. GetFields, bSave_Click
                                // and LoadCsvProfile recognise such a root by this prefix and look
                                // two levels down for its fields.
                                ndMetaProfile.Tag = "@" + ndMetaProfile.Text;
                                sMetaProfileName = UFProfil.MetaProfileName;
                                this.tvAvailableFields.Nodes.Add(ndMetaProfile);
                                iIDProfil = -1;
                            }
                            // The profile ID is reset for each new meta node, so every meta node
                            // gets its own profile child even when profile IDs repeat.
                            if (UFProfil.ProfileID != iIDProfil)
                            {
                                ndProfile = new IpdTreeNode();
                                ndProfile.Text = UFProfil.ProfileName;
                                // The "#" prefix marks a profile node whose children are the
                                // fields; readers of a tree look one level down for these.
                                ndProfile.Tag = "#" + UFProfil.ProfileID.ToString();
                                if (ndMetaProfile != null)
                                {
                                    ndMetaProfile.Nodes.Add(ndProfile);
                                }
                                else
                                {
                                    this.tvAvailableFields.Nodes.Add(ndProfile);
                                }
                                iIDProfil = UFProfil.ProfileID;
                            }

                            // Leaf node: the field name supplies the caption and both name
                            // arguments of its FieldItem, and the user-field definition ID is
                            // passed along with them.
                            ndUFName = new IpdTreeNode();
                            ndUFName.Text = UFProfil.Name;
                            // Fields from the logsheet-profile branch become LogsheetUF, and AK
                            // rows become LogUF.
                            FieldTypes type = FieldTypes.LogUF;
                            if (UFProfil.Type == sUFProfile.enumType.UF)
                            {
                                type = FieldTypes.LogsheetUF;
                            }
                            ndUFName.Tag = new FieldItem(type, UFProfil.Name, UFProfil.Name, UFProfil.ID);
                            ndProfile.Nodes.Add(ndUFName);
                        }
                    }
                }

                tvAvailableFields.EndUpdate();
                tvTakenFields.EndUpdate();

                TorvoLinSystemColor.InitializeColor(this); 
                // A stored profile can only be applied now, once every node it may refer to is in
                // the available tree.
                if (CsvProfileID != -1)
                {
                    LoadCsvProfile();
                }

                // Sets the initial button states. With an empty taken tree, Ok and Save start
                // disabled.
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Loads the user fields of meta-profiles into m_ListUFProfile. The query is a UNION of two
        /// branches: one joins each meta-profile's logsheet profile and the other its AK profile.
        /// The placeholder conditions 1=1 and 2=2 let later string replacements switch each branch
        /// off or narrow it to one profile.
        /// </summary>
        private void InitUserFieldListLog()
        {
            string sSQL = "";
            CIpRemoteDb.CIpRemoteDb m_db = null;
            SqlDataReader dr = null;
            try
            {
                // Column order matters: the reader below takes 0 meta-profile name, 1 type, 2
                // profile ID, 3 profile name, 4 field definition ID and 5 field name. Sorting by
                // meta-profile name, then type (AK before UF), then display order is what lets
                // Load group consecutive rows.
                sSQL = "SELECT LogsheetMetaProfile.Name AS MetaProfileName, 'UF' AS Type, Profile.ID AS ProfileID, Profile.Name AS ProfileName"
                    + ", ProfileUFs.UFProfileDefinitionID AS UFID, UFProfileDefinition.FieldName AS UFName, ProfileUFs.DisplayOrder "

                    + " FROM LogsheetMetaProfile, Profile, ProfileUFs, UFProfileDefinition "
                    + " WHERE Profile.ID = LogsheetMetaProfile.LogsheetProfileID "
                    + " AND ProfileUFs.ProfileID = LogsheetMetaProfile.LogsheetProfileID "
                    + " AND UFProfileDefinition.ID = ProfileUFs.UFProfileDefinitionID "
                    + " AND 1=1 "
                    + " UNION SELECT LogsheetMetaProfile.Name AS MetaProfileName, 'AK' AS Type, Profile.ID AS ProfileID, Profile.Name AS ProfileName"
                    + ", ProfileUFs.UFProfileDefinitionID AS UFID, UFProfileDefinition.FieldName AS UFName, ProfileUFs.DisplayOrder "

                    + " FROM LogsheetMetaProfile, Profile, ProfileUFs, UFProfileDefinition "
                    + " WHERE Profile.ID = LogsheetMetaProfile.AKProfileID "
                    + " AND ProfileUFs.ProfileID = LogsheetMetaProfile.AKProfileID "
                    + " AND UFProfileDefinition.ID = ProfileUFs.UFProfileDefinitionID "
                    + " AND 2=2 "

                    + " ORDER BY MetaProfileName, Type ASC, ProfileUFs.DisplayOrder "
                    ;
                // For a specific logsheet, both branches are first disabled with 1=0 and 2=0. Each
                // is re-enabled only as a filter on that logsheet's own profile. If the logsheet
                // cannot be loaded, both branches stay disabled and the list comes back empty.
                if (m_logsheetID > 0)
                {
                    IpdDataObject.Logsheet ls = new IpdDataObject.Logsheet();
                    ls.ID.Value = m_logsheetID;
                    sSQL = sSQL.Replace("1=1", "1=0").Replace("2=2", "2=0");
                    if (ls.LoadFromDB(false) == true)
                    {
                        if (ls.Type.Value == RenlaNix.CIPRemoteConstants.EventType.EVENT_TYPE_LOGSHEET)
                        {
                            m_LogsheetProfileName = ls.Name.Value;
                            // A null or non-positive ID leaves its branch at 1=0 or 2=0, so that
                            // branch returns no rows. Example: ProfileID 12 with a null
                            // AKProfileID gives AND Profile.ID = 12 in the first branch and an
                            // always-false condition in the second.
                            if ((!ls.ProfileID.IsNull && ls.ProfileID.Value > 0) || (!ls.AKProfileID.IsNull && ls.AKProfileID.Value > 0))
                            {
                                if (!ls.ProfileID.IsNull && ls.ProfileID.Value > 0)
                                {
                                    sSQL = sSQL.Replace("1=0", "Profile.ID = " + ls.ProfileID.Value);
                                }
                                if (!ls.AKProfileID.IsNull && ls.AKProfileID.Value > 0)
                                {
                                    sSQL = sSQL.Replace("2=0", "Profile.ID = " + ls.AKProfileID.Value);
                                }
                            }
                        }
                        else
                        {
                            // A record of another event type does not restrict anything: the
                            // placeholders are restored and the fields of every meta-profile are
                            // listed.
                            sSQL = sSQL.Replace("1=0", "1=1").Replace("2=0", "2=2");
                        }
                    }
                }

                // A fresh connection wrapper for this call; the finally block closes the reader
                // and calls Destroy on the wrapper whatever happens.
                m_db = new CIpRemoteDb.CIpRemoteDb("InitUserFieldList", m_LogType);
                if (m_db.Select(ref dr, sSQL) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                {
                    // The list is replaced only when the select reports OK; otherwise the earlier
                    // empty list is kept and Load shows no user fields.
                    m_ListUFProfile = new List<sUFProfile>();
                    while (dr.Read() == true)
                    {
                        // Every row is added as visible; the type column holds the literal 'UF' or
                        // 'AK' written by the query branch that produced it.
                        m_ListUFProfile.Add(new sUFProfile(dr.GetInt32(4), dr.GetInt32(2), dr.GetString(0), dr.GetString(3), dr.GetString(5), true, (dr.GetString(1) == "UF" ? sUFProfile.enumType.UF : sUFProfile.enumType.AK)));
                    }
                    dr.Close();
                    dr = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup runs in its own try, so a failure while closing the reader or destroying
                // the connection is logged instead of escaping.
                try
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (m_db != null)
                    {
                        m_db.Destroy();
                        m_db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        
        /// <summary>
        /// Applies a saved CSVProfile row. It reads the semicolon-separated Profile text, restores
        /// the separate-file, separator and repeat options, then moves each stored column into the
        /// taken tree in stored order.
        /// </summary>
        private void LoadCsvProfile()
        {
            CIpRemoteDb.CIpRemoteDb m_db = null;
            try
            {
                m_db = new CIpRemoteDb.CIpRemoteDb("LoadCsvProfile", m_LogType);
                // The profile ID is passed as parameter @1 rather than concatenated into the SQL.
                string sSQL = "SELECT Profile FROM CSVProfile WHERE ID = @1";
                object oScalar = null;
                if (m_db.Scalar(ref oScalar, sSQL, CsvProfileID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                {
                    if (oScalar != null)
                    {
                        string sProfile = "";
                        // A non-string value leaves sProfile empty, and the profile is then
                        // ignored without any log entry.
                        try
                        {
                            sProfile = (string)oScalar;
                        }
                        catch
                        { }
                        if (sProfile != "")
                        {
                            int i = 0, j;
                            string field;
                            bool bSeparateFile = false;
                            string sSeparator = "";
                            TreeNode ndChild;
                            // Uses the layout written by bSave_Click: the separate-file flag, the
                            // separator column only when that flag is True, the repeat flag, then
                            // the column names. Example: "True;X;False;A;B" turns separate files
                            // on with separator X, places logsheet fields in the header only, and
                            // takes columns A then B; "False;True;A" has no separator entry.
                            string[] arProfile = sProfile.Split(';');
                            if (arProfile != null && arProfile.Length > 0)
                            {
                                // Convert.ToBoolean accepts the "True"/"False" text that
                                // bool.ToString wrote. Anything else throws, the outer catch logs
                                // it, and the remaining entries are not applied.
                                bSeparateFile = Convert.ToBoolean(arProfile[i]);
                                cbSeparateFile.Checked = bSeparateFile;
                                cbFieldSeparator.Enabled = bSeparateFile;
                                i++;
                                // The separator entry exists only when the flag is True, so the
                                // index advances conditionally to stay aligned with the layout.
                                if (bSeparateFile)
                                {
                                    sSeparator = arProfile[i];
                                    i++;
                                }
                                // Goes through the property so that False checks the header-only
                                // option; for MXF the value is overridden after parsing.
                                RepeatLSFields = Convert.ToBoolean(arProfile[i]);
                                i++;
                                // The remaining entries are column names; a name that matches no
                                // node is skipped without notice.
                                for (; i < arProfile.Length; i++)
                                {
                                    field = arProfile[i];
                                    // Searches the root nodes of the available tree. A FieldItem
                                    // root is compared directly, while a group root is searched
                                    // through its children or grandchildren according to its tag
                                    // prefix.
                                    for (j = 0; j < this.tvAvailableFields.Nodes.Count; j++)
                                    {
                                        ndChild = tvAvailableFields.Nodes[j];
                                        if (ndChild.Tag is FieldItem)
                                        {
                                            if (((FieldItem)ndChild.Tag).ColonneName == field)
                                            {
                                                //Remplir taken fields
                                                this.tvAvailableFields.Nodes.Remove(ndChild);
                                                this.tvTakenFields.Nodes.Add(ndChild);
                                                if (AddFieldSeparator((FieldItem)ndChild.Tag) && bSeparateFile)
                                                {
                                                    if (sSeparator == field)
                                                    {
                                                        cbFieldSeparator.SelectedItem = ndChild.Tag;
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                        else if (ndChild.Tag.ToString().StartsWith("@"))
                                        {
                                            // A meta-profile root: its fields sit two levels down,
                                            // under each of its profile nodes.
                                            if (ndChild.Nodes != null && ndChild.Nodes.Count != 0)
                                            {
                                                foreach (TreeNode profile in ndChild.Nodes)
                                                {
                                                    if (profile.Nodes != null && profile.Nodes.Count != 0)
                                                    {
                                                        foreach (TreeNode ufname in profile.Nodes)
                                                        {
                                                            if (((FieldItem)ufname.Tag).ColonneName == field)
                                                            {
                                                                //Remplir taken fields
                                                                this.tvAvailableFields.Nodes.Remove(ufname);
                                                                this.tvTakenFields.Nodes.Add(ufname);
                                                                if (AddFieldSeparator((FieldItem)ufname.Tag) && bSeparateFile)
                                                                {
                                                                    if (sSeparator == field)
                                                                    {
                                                                        cbFieldSeparator.SelectedItem = ufname.Tag;
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (ndChild.Tag.ToString().StartsWith("#"))
                                        {
                                            // A profile root with no meta-profile above it: its
                                            // fields are its direct children.
                                            if (ndChild.Nodes != null && ndChild.Nodes.Count != 0)
                                            {
                                                foreach (TreeNode ufname in ndChild.Nodes)
                                                {
                                                    if (((FieldItem)ufname.Tag).ColonneName == field)
                                                    {
                                                        //Remplir taken fields
                                                        this.tvAvailableFields.Nodes.Remove(ufname);
                                                        this.tvTakenFields.Nodes.Add(ufname);
                                                        if (AddFieldSeparator((FieldItem)ufname.Tag) && bSeparateFile)
                                                        {
                                                            if (sSeparator == field)
                                                            {
                                                                cbFieldSeparator.SelectedItem = ufname.Tag;
                                                            }
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Reached only when Scalar does not return OK; an absent or non-string value
                    // is not treated as a failure and logs nothing.
                    Log.CLog.Log.AddError(m_LogType, "Failed to retreive csvprofile");
                }
                // Re-applies the MXF rule after the stored repeat flag may have selected the
                // header-only option.
                if (m_exportType == CSVFormat.ExportType.MXF)
                {
                    rbRepeatLSFields.Checked = true;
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
                    if (m_db != null)
                    {
                        m_db.Destroy();
                        m_db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        #region Langues

        /// <summary>
        /// Appel de la fonction de changement de langue
        /// </summary>
        private void InitLanguage()
        {
            // The constructor sets captions through this wrapper; ChangeLanguage itself is public
            // so it can be called again later.
            ChangeLanguage();
        }

        /// <summary>
        /// Application du changement de langue aux élements de la
        /// form
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Captions come from resource keys. The separate-file checkbox uses one key for
                // CSV and another for MXF, and any other export type keeps the designer text.
                bOk.Text = (JallaDex.JallaDex.RsxMgr.GetString("OK"));
                bCancel.Text = (JallaDex.JallaDex.RsxMgr.GetString("NOT_OK"));

                rbRepeatLSFields.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_LSFIELDSREPEATED");
                rbLSFieldsOnce.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_LSFIELDSNOTREPEATED");
                Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_CHOOSECOLUMNS");
                if (m_exportType == CSVFormat.ExportType.CSV)
                {
                    cbSeparateFile.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_NEWFILEFOREACH");
                }
                else if (m_exportType == CSVFormat.ExportType.MXF)
                {
                    cbSeparateFile.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_GROUPFIELD");
                }
                bSave.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EXPORT_SAVE");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        /// <summary>
        /// Hover feedback for the image labels used as arrow buttons: entering gives a 3D border
        /// and leaving removes it. The same pattern repeats for all four arrows.
        /// </summary>
        private void bMoveRigth_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                bMoveRigth.BorderStyle = BorderStyle.None;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bMoveLeft_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                bMoveLeft.BorderStyle = BorderStyle.None;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bMoveLeft_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                bMoveLeft.BorderStyle = BorderStyle.Fixed3D;

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bMoveRigth_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                bMoveRigth.BorderStyle = BorderStyle.Fixed3D;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bMoveUp_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                bMoveUp.BorderStyle = BorderStyle.None;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void bMoveDown_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                bMoveDown.BorderStyle = BorderStyle.None;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bMoveDown_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                bMoveDown.BorderStyle = BorderStyle.Fixed3D;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bMoveUp_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                bMoveUp.BorderStyle = BorderStyle.Fixed3D;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Moves each selected taken node up one slot by removing it and reinserting it at index -
        /// 1; a node already at index 0 stays in place. Example: order A,B,C with B then C in the
        /// selection becomes B,A,C after B and B,C,A after C, keeping the selected block together.
        /// </summary>
        private void bMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                IpdTreeNode ndNode;
                int iIndex = -1;

                for (int i = 0; i < tvTakenFields.NodeselectedList.Count; i++)
                {
                    ndNode = tvTakenFields.NodeselectedList[i];
                    iIndex = ndNode.Index;
                    if (iIndex > 0)
                    {
                        this.tvTakenFields.Nodes.Remove(ndNode);
                        this.tvTakenFields.Nodes.Insert(iIndex - 1, ndNode);
                    }
                }
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Mirror of bMoveUp_Click that walks the selection from its end, so the lower node moves
        /// first and does not jump over the node above it. Example: A,B,C with A and B selected
        /// gives A,C,B after moving B, then C,A,B after moving A.
        /// </summary>
        private void bMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                IpdTreeNode ndNode;
                int iIndex = -1;

                for (int i = tvTakenFields.NodeselectedList.Count - 1; i > -1; i--)
                {
                    // SetMoveButton disables bMoveDown when any selected node is already last, so
                    // in that case the whole move is abandoned rather than shifting only part of
                    // the selection.
                    if (!bMoveDown.Enabled)
                    {
                        break;
                    }
                    ndNode = tvTakenFields.NodeselectedList[i];
                    iIndex = ndNode.Index;
                    if (iIndex < (this.tvTakenFields.Nodes.Count - 1))
                    {
                        this.tvTakenFields.Nodes.Remove(ndNode);
                        this.tvTakenFields.Nodes.Insert(iIndex + 1, ndNode);
                    }
                }
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The left arrow and a double-click in the taken tree both return the selection to the
        /// available tree; the right arrow and a double-click in the available tree do the reverse.
        /// </summary>
        private void bMoveLeft_Click(object sender, EventArgs e)
        {
            try
            {
                MoveToAvailableFields();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tvTakenFields_DoubleClick_1(object sender, System.EventArgs e)
        {
            try
            {
                MoveToAvailableFields();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bMoveRigth_Click(object sender, EventArgs e)
        {
            try
            {
                MoveToSelectedFields();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tvAvailableFields_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                MoveToSelectedFields();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Moves the nodes selected in the available tree to the end of the taken tree. Each pass
        /// takes the first selected node and drops it from the selection, so the loop runs until
        /// the selection is empty and the taken order follows the selection order. A group node
        /// moves with its children, which GetFields later flattens.
        /// </summary>
        private void MoveToSelectedFields()
        {
            try
            {
                IpdTreeNode ndChild;
                List<IpdTreeNode> ndSelectedNodes = this.tvAvailableFields.NodeselectedList;
                while (ndSelectedNodes.Count != 0)
                {
                    ndChild = (IpdTreeNode)this.tvAvailableFields.NodeselectedList[0];
                    this.tvAvailableFields.NodeselectedList.Remove(ndChild);
                    this.tvAvailableFields.Nodes.Remove(ndChild);
                    this.tvTakenFields.Nodes.Add(ndChild);
                }
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Counterpart of MoveToSelectedFields: selected taken nodes are appended to the end of the
        /// available tree, so a returned field does not regain its original position.
        /// </summary>
        private void MoveToAvailableFields()
        {
            try
            {
                IpdTreeNode ndChild;
                List<IpdTreeNode> ndSelectedNodes = this.tvTakenFields.NodeselectedList;
                while (ndSelectedNodes.Count != 0)
                {
                    ndChild = (IpdTreeNode)this.tvTakenFields.NodeselectedList[0];
                    this.tvTakenFields.NodeselectedList.Remove(ndChild);
                    this.tvTakenFields.Nodes.Remove(ndChild);
                    this.tvAvailableFields.Nodes.Add(ndChild);
                }
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Starts a move drag that carries the dragged nodes as an IpdTreeNode array, the only data
        /// format DragOver accepts.
        /// </summary>
        private void tvTakenFields_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            try
            {
                IpdTreeView treeView = sender as IpdTreeView;
                IpdTreeNode[] nodes = e.Item as IpdTreeNode[];
                treeView.DoDragDrop(nodes, DragDropEffects.Move);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Decides the drop effect while the pointer moves over either tree.
        /// </summary>
        private void tvTakenFields_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                bool bCanDrop = true;
                IpdTreeNode dropNode = null;
                IpdTreeView treeView = sender as IpdTreeView;

                // Drag coordinates are screen-based, so they are converted to the tree's client
                // space before looking up the node under the pointer.
                System.Drawing.Point target = treeView.PointToClient(new System.Drawing.Point(e.X, e.Y));

                // The drop is allowed only if every dragged node passes CanDrop against the node
                // under the pointer; a single failure refuses the whole set.
                if (e.Data.GetDataPresent(typeof(IpdTreeNode[])))
                {

                    dropNode = (IpdTreeNode)treeView.GetNodeAt(target);
                    IpdTreeNode[] nodes = (IpdTreeNode[])e.Data.GetData(typeof(IpdTreeNode[]));

                    bCanDrop = true;
                    for (int i = 0; i < nodes.Length; i++)
                    {
                        if (!CanDrop(nodes[i], dropNode))
                        {
                            bCanDrop = false;
                            break;
                        }
                    }
                }
                else
                {
                    bCanDrop = false;
                }
                if (bCanDrop)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void tvTakenFields_DragLeave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// This handler does not relocate any nodes itself; it only refreshes the button states
        /// after a drop.
        /// </summary>
        private void tvTakenFields_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// A drop is allowed when the source belongs to one of this form's two trees and the target
        /// is an existing node other than the source or its parent. Dropping onto empty space is
        /// refused, and any exception gives false.
        /// </summary>
        private bool CanDrop(IpdTreeNode sourceNode, IpdTreeNode destinationNode)
        {
            try
            {

                if ((sourceNode.TreeView == this.tvTakenFields || sourceNode.TreeView == this.tvAvailableFields)
                    && destinationNode != null && destinationNode != sourceNode.Parent && destinationNode != sourceNode )
                {
                    return true;
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);            
            }
            return false;
        }

        /// <summary>
        /// Packages the dialog's choices into a new CSVFormat: the separate-file flag, the repeat
        /// flag, the flattened column list and the export type. If an exception occurs, the partly
        /// filled object is still returned.
        /// </summary>
        public CSVFormat GetFormat()
        {
            CSVFormat retVal = new CSVFormat();
            try
            {
                retVal.SeparateFiles = SeparateFiles;
                retVal.RepeatLSFields = RepeatLSFields;
                retVal.FieldList = GetFields();
                retVal.Format = m_exportType;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }
        /// <summary>
        /// Flattens the taken tree into FieldItems in tree order. A field root adds its item, a
        /// meta-profile root adds every field under each of its profiles, and a profile root adds
        /// all its children. Example: roots [D, #7 holding a and b] give D, a, b. The result is
        /// never null; an empty tree gives an empty array.
        /// </summary>
        public FieldItem[] GetFields()
        {
            FieldItem[] retVal = new FieldItem[0];
            try
            {
                if (this.tvTakenFields.Nodes.Count > 0)
                {
                    ArrayList listFields = new ArrayList();
                    foreach (TreeNode nd in this.tvTakenFields.Nodes)
                    {
                        if (nd.Tag is FieldItem)
                        {
                            listFields.Add(nd.Tag);
                        }
                        else if (nd.Tag.ToString().StartsWith("@"))
                        {
                            if (nd.Nodes != null && nd.Nodes.Count != 0)
                            {
                                foreach (TreeNode profile in nd.Nodes)
                                {
                                    if (profile.Nodes != null && profile.Nodes.Count != 0)
                                    {
                                        foreach (TreeNode node in profile.Nodes)
                                        {
                                            listFields.Add(node.Tag);
                                        }
                                    }
                                }
                            }
                        }
                        else if (nd.Tag.ToString().StartsWith("#"))
                        {
                            if (nd.Nodes != null && nd.Nodes.Count != 0)
                            {
                                foreach (TreeNode node in nd.Nodes)
                                {
                                    listFields.Add(node.Tag);
                                }
                            }
                        }
                    }
                    retVal = new FieldItem[listFields.Count];
                    for (int i = 0; i < listFields.Count; i++)
                    {
                        retVal[i] = (FieldItem)listFields[i];
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Sets OK explicitly and closes the form; the button's own DialogResult is also OK, so
        /// either path ends the dialog with OK.
        /// </summary>
        private void bOk_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void lvAvailableColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tvTakenFields_AfterSelect(object sender, EventArgs e)
        {
            try
            {
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Recomputes the enabled state of every control from the two trees, and is called after
        /// each move, selection, focus change, mouse press and drop. Ok and Save need at least one
        /// taken column, the right arrow needs a selection on the left, and the left, up and down
        /// arrows need a selection on the right.
        /// </summary>
        private void SetMoveButton()
        {
            try
            {
                // With no columns chosen there is nothing to split files on, so the separate-file
                // option is also cleared and locked.
                if (this.tvTakenFields.Nodes.Count == 0)
                {
                    bOk.Enabled = false;
                    bSave.Enabled = false;
                    cbSeparateFile.Checked = false;
                    cbSeparateFile.Enabled = false;
                }
                else
                {
                    bOk.Enabled = true;
                    bSave.Enabled = true;
                    cbSeparateFile.Enabled = true;
                    // Keeps the separator choice valid by selecting the first available field.
                    // When the list has none, the separate-file option is switched off because it
                    // cannot be used.
                    if (cbFieldSeparator.SelectedIndex == -1)
                    {
                        if (cbFieldSeparator.Items.Count > 0)
                        {
                            cbFieldSeparator.SelectedIndex = 0;
                        }
                        else
                        {
                            cbSeparateFile.Checked = false;
                            cbSeparateFile.Enabled = false;
                        }
                    }
                }
                // The right arrow is enabled only while something is selected on the left.
                if (this.tvAvailableFields.NodeselectedList.Count == 0)
                {
                    bMoveRigth.Enabled = false;
                }
                else
                {
                    bMoveRigth.Enabled = true;
                }
                if (this.tvTakenFields.NodeselectedList.Count == 0)
                {
                    bMoveDown.Enabled = false;
                    bMoveUp.Enabled = false;
                    bMoveLeft.Enabled = false;

                }
                else
                {
                    bMoveLeft.Enabled = true;
                    bMoveUp.Enabled = true;
                    bMoveDown.Enabled = true;
                    IpdTreeNode nd;
                    List<IpdTreeNode> ndSelectedNodes = this.tvTakenFields.NodeselectedList;
                    for(int i = 0; i < ndSelectedNodes.Count ; i++)
                    {
                        nd = ndSelectedNodes[i];
                        // Up is refused if any selected node is already first, and down if any is
                        // already last, which keeps a moved block together. The scan stops once
                        // both are off.
                        if (nd.PrevNode == null)
                        {
                            bMoveUp.Enabled = false;
                        }
                        if (nd.NextNode == null)
                        {
                            bMoveDown.Enabled = false;
                        }
                        if (bMoveUp.Enabled == false && bMoveDown.Enabled == false)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tvAvailableFields_AfterSelect(object sender, EventArgs e)
        {
            try
            {
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Saves the current choice as a new CSVProfile row under a name entered in frmProfileName.
        /// The Profile text is built in the layout LoadCsvProfile parses, with group nodes
        /// flattened into their fields the same way GetFields does.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is saved when no column is chosen; SetMoveButton also keeps Save
                // disabled in that state.
                if (this.tvTakenFields.Nodes.Count > 0)
                {
                    using (frmProfileName frmProfile = new frmProfileName(m_Parent))
                    {
                    // Positions the name dialog relative to the parent given to this form, not
                    // relative to this form.
                    ScreenManager.ScreenManager.SetFormLocation(frmProfile, m_Parent);
                    if (frmProfile.ShowDialog(this) == DialogResult.OK)
                    {
                        string sProfileName = frmProfile.ProfileName;
                        string sProfile = "";

                        sProfile += cbSeparateFile.Checked.ToString() + ";";
                        // The separator name is written only when separation is on, matching the
                        // conditional read in LoadCsvProfile. The repeat flag follows with no
                        // trailing semicolon, and each column then adds its own leading one.
                        if (cbSeparateFile.Checked)
                        {
                            sProfile += ((FieldItem)cbFieldSeparator.SelectedItem).ColonneName + ";";
                        }
                        sProfile +=  RepeatLSFields.ToString();
                        // Each taken root contributes its own column name, or for a group node the
                        // names of all fields beneath it, in tree order.
                        for (int i = 0; i < this.tvTakenFields.Nodes.Count; i++)
                        {
                            if (tvTakenFields.Nodes[i].Tag is FieldItem)
                            {
                                sProfile += ";" + ((FieldItem)tvTakenFields.Nodes[i].Tag).ColonneName;
                            }
                            else if (tvTakenFields.Nodes[i].Tag.ToString().StartsWith("@"))
                            {
                                if (tvTakenFields.Nodes[i].Nodes != null && tvTakenFields.Nodes[i].Nodes.Count != 0)
                                {
                                    foreach (TreeNode profile in tvTakenFields.Nodes[i].Nodes)
                                    {
                                        if (profile.Nodes != null && profile.Nodes.Count != 0)
                                        {
                                            foreach (TreeNode node in profile.Nodes)
                                            {
                                                sProfile += ";" + ((FieldItem)node.Tag).ColonneName;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (tvTakenFields.Nodes[i].Tag.ToString().StartsWith("#"))
                            {
                                if (tvTakenFields.Nodes[i].Nodes != null && tvTakenFields.Nodes[i].Nodes.Count != 0)
                                {
                                    foreach (TreeNode node in tvTakenFields.Nodes[i].Nodes)
                                    {
                                        sProfile += ";" + ((FieldItem)node.Tag).ColonneName;
                                    }
                                }
                            }
                        }
                        CIpRemoteDb.CIpRemoteDb m_db = null;
                        try
                        {
                            m_db = new CIpRemoteDb.CIpRemoteDb("bSave_Click", m_LogType);
                            int iID = -1;
                            byte bApplyTo = 1;
                            // Each save inserts a row with the given name, the built Profile text
                            // and ApplyTo written as the constant 1.
                            if (m_db.Insert(out iID, "INSERT INTO CSVProfile(Name,Profile,ApplyTo) VALUES(@1,@2,@3) ",
                                sProfileName, sProfile, bApplyTo) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                            {
                                Log.CLog.Log.AddError(m_LogType, "Failed to insert profile");
                                // Both outcomes are reported to the user through ErrorManager with
                                // a resource key, and a failure is also logged.
                                CErrorManager.ErrorManager.AddError(this, "LOGGING_ERROR_PROFILENOTSAVED");
                            }
                            else
                            {
                                CErrorManager.ErrorManager.AddError(this, "LOGGING_ERROR_PROFILESAVED");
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
                                if (m_db != null)
                                {
                                    m_db.Destroy();
                                    m_db = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, ex);
                            }
                        }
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
        /// The separator list is usable only while separate files are requested.
        /// </summary>
        private void cbSeparateFile_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                cbFieldSeparator.Enabled = cbSeparateFile.Checked;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Stops the separator list from being left with no selection while it still has entries.
        /// </summary>
        private void cbFieldSeparator_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbFieldSeparator.SelectedIndex == -1 && cbFieldSeparator.Items.Count != 0)
                {
                    cbFieldSeparator.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private bool AddFieldSeparator(FieldItem _Item)
        {
            try
            {
                for (int i = 0; i < cbFieldSeparator.Items.Count; i++)
                {
                    FieldItem drop = (FieldItem)cbFieldSeparator.Items[i];
                    if ((drop != null) && (drop.UFID == _Item.UFID) && (drop.Header == _Item.Header) && (drop.FieldType == _Item.FieldType))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Shared Enter/Leave handler for both trees, so the button states follow focus changes.
        /// </summary>
        private void frmChooseColumns_SetMoveButton(object sender, EventArgs e)
        {
            try
            {
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void tvAvailableFields_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tvTakenFields_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shared by both trees; refreshes the button states on each mouse press in either tree.
        /// </summary>
        private void tv_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                SetMoveButton();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
