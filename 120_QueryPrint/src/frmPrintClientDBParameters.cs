/*
 * A dialog that edits one PrintParameters object's layout, margin, font-size and orientation
 * settings, and lets the user choose between printing and previewing. Before showing it, the
 * caller may assign PrintParameters and ListColumn, which fills the column combo box. The Load
 * handler copies the parameters into the controls. Print or Preview copies them back through
 * GetPrintParameters, records printType and closes with DialogResult.OK. A constructor flag hides
 * the log-sheet-only controls. Most methods catch exceptions and log them through CLog with
 * m_LogType instead of letting them reach the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ScreenManager;
using CLog = Log.CLog;
using CIpRemoteDb;
using LanlaVo;
using System.Collections.Generic;
using IpdDataGridControl;

namespace QueryPrint
{
    public class frmPrintClientDBParameters : LorviDor.IpdForm
    {
        /// <summary>
        /// Passed as the first argument of every CLog call in this form, so everything it logs
        /// shares this one value.
        /// </summary>
        private int m_LogType = 144;
        /// <summary>
        /// Starts as Print and is changed only by the Print and Preview handlers. After a Cancel,
        /// printType still reports Print or whatever the last accepted button stored.
        /// </summary>
        private PrintType m_printType = PrintType.Print;
        private LorviDor.IpdButton btnPreview;
        private LorviDor.IpdButton btnCancel;
        /// <summary>
        /// Kept from the constructor, which also hands the same control to SetFormLocation to place
        /// the form.
        /// </summary>
        private System.Windows.Forms.Control m_Parent;
        /// <summary>
        /// Created eagerly so the constructor can store a default font in it and Load can read it
        /// even when the caller never assigns PrintParameters. GetPrintParameters writes into this
        /// same instance, so a caller that supplied its own object sees the edits in place.
        /// </summary>
        private PrintParameters m_PrintParameters = new PrintParameters();

        private System.Windows.Forms.GroupBox gbLayoutProperties;
        private System.Windows.Forms.CheckBox cbHeaderEveryPage;
        private System.Windows.Forms.CheckBox cbPrintGrid;
        private System.Windows.Forms.CheckBox cbColHeaderEveryPage;
        private System.Windows.Forms.GroupBox gbPrintProperties;
        private System.Windows.Forms.Label lbCommentLine;
        private System.Windows.Forms.NumericUpDown numCommentLine;
        private System.Windows.Forms.Label lbFontSize;
        private System.Windows.Forms.NumericUpDown numFontSize;
        private LorviDor.IpdButton btnPrint;
        private System.Windows.Forms.GroupBox gbMargins;
        private System.Windows.Forms.Label lbTop;
        private System.Windows.Forms.NumericUpDown numTop;
        private System.Windows.Forms.Label lbRight;
        private System.Windows.Forms.NumericUpDown numRight;
        private System.Windows.Forms.Label lbLeft;
        private System.Windows.Forms.NumericUpDown numLeft;
        private System.Windows.Forms.GroupBox gbOrientation;
        private System.Windows.Forms.RadioButton rdbLandscape;
        private System.Windows.Forms.RadioButton rdbPortrait;
        private System.Windows.Forms.Label lbBottom;
        private System.Windows.Forms.NumericUpDown numBottom;
        /// <summary>
        /// Data source of cbFieldSeparator; it is bound only when assigned through the ListColumn
        /// property.
        /// </summary>
        private ListColumn m_ListColumn = null;
        private List<GridManagedData> m_Data = null;

        public PrintParameters PrintParameters
        {
            get
            {
                return m_PrintParameters;
            }

            set
            {
                m_PrintParameters = value;
            }
        }
        public ListColumn ListColumn
        {
            get { return m_ListColumn; }
            // Assigning rebinds cbFieldSeparator at once. Binding a non-empty list normally
            // selects its first item, which raises cbFieldSeparator_SelectedIndexChanged and sets
            // FieldColumName to that column's Name.
            set
            {
                m_ListColumn = value;
                AddFieldSeparator();
            }
        }
        public List<GridManagedData> Data
        {
            get
            {
                return m_Data;
            }

            set
            {
                m_Data = value;
            }
        }
        /// <summary>
        /// Read by the caller after the dialog closes to tell whether Print or Preview was pressed.
        /// </summary>
        public PrintType printType
        {
            get { return m_printType; }
        }
        private System.Windows.Forms.RadioButton rbLSFieldsOnce;
        private System.Windows.Forms.RadioButton rbRepeatLSFields;
        /// <summary>
        /// Both radio buttons share gbLayoutProperties, so checking one in the setter clears the
        /// other. The getter therefore returns false whenever rbLSFieldsOnce is the checked one.
        /// </summary>
        public bool RepeatLSFields
        {
            get { return rbRepeatLSFields.Checked; }

            set {
                if (value)
                    rbRepeatLSFields.Checked = true;
                else
                    rbLSFieldsOnce.Checked = true; 
            }
        }
        public bool NewPageForEach
        {
            get { return cbNewPageForEach.Checked; }
        }
        public bool GroupBY
        {
            get { return cbNewPageForEach.Checked; }
        }
        private System.Windows.Forms.ComboBox cbFieldSeparator;
        private System.Windows.Forms.CheckBox cbNewPageForEach;

        /// <summary>
        /// Chains to the three-argument constructor with a null font, so PrintParameters keeps
        /// whatever Font it was created with.
        /// </summary>
        public frmPrintClientDBParameters(System.Windows.Forms.Control _Parent,
                                          bool PluginLogSheet)
            : this(_Parent, PluginLogSheet, null)
        {

        }

        /// <summary>
        /// InitializeComponent must run first because every later step touches controls it creates.
        /// ChangeLanguage runs afterwards so its texts replace the designer's English defaults.
        /// </summary>
        public frmPrintClientDBParameters(System.Windows.Forms.Control _Parent, 
                                          bool PluginLogSheet, 
                                          System.Drawing.Font _defaultFont)
        {
            try
            {
                m_Parent = _Parent;
                InitializeComponent();
                if (_defaultFont != null)
                {
                    if (m_PrintParameters != null)
                    {
                        m_PrintParameters.Font = _defaultFont;
                    }
                }
                // Outside log-sheet mode the log-sheet controls are hidden, and the three
                // remaining checkboxes move up from y 81, 112 and 142 to 32, 82 and 128 to close
                // the gaps. The hidden controls still exist, so GetPrintParameters keeps reading
                // their Checked state.
                if (!PluginLogSheet)
                {
                    cbNewPageForEach.Visible = false;
                    rbRepeatLSFields.Visible = false;
                    rbLSFieldsOnce.Visible = false;
                    cbFieldSeparator.Visible = false;
                    cbHeaderEveryPage.Location = new Point(12, 32);
                    cbColHeaderEveryPage.Location = new Point(12, 82);
                    cbPrintGrid.Location = new Point(12, 128);
                }
                ChangeColors();
                ChangeLanguage();
                ScreenManager.ScreenManager.SetFormLocation(this, _Parent);
            }
            catch (System.Exception e)
            {
                // A failure is logged and the constructor returns normally, so the caller receives
                // a possibly partly initialised form rather than an exception.
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Runs before the form is first displayed, so the controls start from the PrintParameters
        /// assigned before showing. An assignment made after that point does not reach the
        /// controls.
        /// </summary>
        private void frmPrintParameters_Load(object sender, EventArgs e)
        {
            SqlDataReader _DataReader = null;
            try
            {
                if (m_PrintParameters != null)
                {
                    // The opposite radio button is cleared explicitly as well, so the pair always
                    // ends matching LSFieldsRepeated.
                    if (m_PrintParameters.LSFieldsRepeated)
                    {
                        if (rbRepeatLSFields != null)
                        {
                            rbRepeatLSFields.Checked = true;
                        }
                        if (rbLSFieldsOnce != null)
                        {
                            rbLSFieldsOnce.Checked = false;
                        }
                    }
                    else
                    {
                        if (rbLSFieldsOnce != null)
                        {
                            rbLSFieldsOnce.Checked = true;
                        }
                        if (rbRepeatLSFields != null)
                        {
                            rbRepeatLSFields.Checked = false;
                        }
                    }
                    cbHeaderEveryPage.Checked = m_PrintParameters.HeaderOnEachPage;
                    cbColHeaderEveryPage.Checked = m_PrintParameters.ColumnHeadersOnEachPage;
                    cbPrintGrid.Checked = m_PrintParameters.PrintGrid;
                    if (cbNewPageForEach != null)
                    {
                        cbNewPageForEach.Checked = m_PrintParameters.NewPageForLogDateOrAK;
                    }
                    // NumericUpDown.Value throws when a value lies outside Minimum..Maximum, and
                    // these controls keep the default range 0 to 100. For example, a FontSize of
                    // 120 throws at the font-size line; the catch logs it and the orientation
                    // lines never run, leaving Portrait selected.
                    numLeft.Value = m_PrintParameters.LeftMargin;
                    numRight.Value = m_PrintParameters.RightMargin;
                    numTop.Value = m_PrintParameters.TopMargin;
                    numBottom.Value = m_PrintParameters.BottomMargin;
                    numCommentLine.Value = m_PrintParameters.CommentLines;
                    numFontSize.Value = m_PrintParameters.FontSize ;
                    if (m_PrintParameters.PrintLandscape)
                    {
                        rdbLandscape.Checked = true;
                        rdbPortrait.Checked = false;
                    }
                    else
                    {
                        rdbPortrait.Checked = true;
                        rdbLandscape.Checked = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            if (_DataReader != null)
            {
                CLog.Log.AddError(m_LogType, "_DataReader was still opened!! It has been closed.");
                _DataReader.Close();
                _DataReader = null;
            }
        }
        /// <summary>
        /// Items colors management.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                // Hands the whole form to InitializeColor; any failure is only logged, so
                // construction continues.
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// The reverse of the Load handler: it copies every control back into m_PrintParameters.
        /// The Print and Preview handlers call it before closing, so the object reflects the form
        /// only after one of those buttons is pressed.
        /// </summary>
        public void GetPrintParameters()
        {
            try
            {
                // If neither radio button is checked, LSFieldsRepeated keeps its previous value.
                if (rbRepeatLSFields != null && rbRepeatLSFields.Checked)
                {
                    m_PrintParameters.LSFieldsRepeated = true;
                }
                else if (rbLSFieldsOnce != null && rbLSFieldsOnce.Checked)
                {
                    m_PrintParameters.LSFieldsRepeated = false;
                }
                m_PrintParameters.HeaderOnEachPage = cbHeaderEveryPage.Checked;
                m_PrintParameters.ColumnHeadersOnEachPage = cbColHeaderEveryPage.Checked;
                m_PrintParameters.PrintGrid = cbPrintGrid.Checked;
                if (cbNewPageForEach != null)
                {
                    m_PrintParameters.NewPageForLogDateOrAK = cbNewPageForEach.Checked;
                }
                // The margins, comment lines and font size are copied as the controls' decimal
                // values.
                m_PrintParameters.LeftMargin = numLeft.Value;
                m_PrintParameters.RightMargin =  numRight.Value;
                m_PrintParameters.TopMargin = numTop.Value;
                m_PrintParameters.BottomMargin = numBottom.Value;
                m_PrintParameters.CommentLines = numCommentLine.Value;
                m_PrintParameters.FontSize = numFontSize.Value;
                // Only the Landscape button is read, so any state in which it is unchecked is
                // stored as portrait.
                m_PrintParameters.PrintLandscape = rdbLandscape.Checked;
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Each text is looked up in RsxMgr by key. An exception on one key skips all later
        /// assignments, leaving those controls with their designer text.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                btnPrint.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_PRINT"); 
                btnPreview.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_PREVIEW");
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                if (rbRepeatLSFields != null)
                {
                    rbRepeatLSFields.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LS_FIELDS_EVERY_LOG");
                }
                if (rbLSFieldsOnce != null)
                {
                    rbLSFieldsOnce.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LS_FIELDS_HEADER");
                }
                Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_LOG_SHEET");
                lbBottom.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_MARGIN_BOTTOM");
                lbCommentLine.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_COMMENT_LINE");
                lbFontSize.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_FONT_SIZE");
                lbLeft.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_MARGIN_LEFT");
                lbTop.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_MARGIN_TOP");
                lbRight.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_MARGIN_RIGHT");
                cbColHeaderEveryPage.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_COL_HEADER_EVERY_PAGE");
                cbHeaderEveryPage.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_HEADER_EVERY_PAGE");
                if (cbNewPageForEach != null)
                {
                    cbNewPageForEach.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_NEW_PAGE_FOR");
                }
                cbPrintGrid.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_GRID");
                gbLayoutProperties.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_LAYOUT_PROPERTIES");
                gbMargins.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_MARGINS_PROPERTY");
                gbOrientation.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_ORIENTATION");
                gbPrintProperties.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_PRINT_PROPERTIES"); 
                rdbLandscape.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_LANDSCAPE");
                rdbPortrait.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_PORTRAIT");
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same steps as Print but stores Preview. Setting DialogResult before Close makes
        /// ShowDialog return OK to the caller.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                GetPrintParameters();
                m_printType = PrintType.Preview;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Also reached when Enter is pressed, because the designer makes btnPrint the form's
        /// AcceptButton.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                GetPrintParameters();
                m_printType = PrintType.Print;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbSeparateFile_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbFieldSeparator control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbFieldSeparator_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected, for instance after an empty list
                // is bound; FieldColumName then keeps its previous value.
                if (cbFieldSeparator.SelectedIndex >= 0)
                {
                    // The cast expects every item of ListColumn to be a Column. Any other item
                    // throws, the exception is logged, and FieldColumName is left unchanged.
                    m_PrintParameters.FieldColumName = ((Column)cbFieldSeparator.SelectedItem).Name;
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Adds the field separator.
        /// </summary>
        private bool AddFieldSeparator()
        {
            try
            {
                // Setting DataSource replaces the combo's items with the list's entries, and
                // DisplayMember shows each entry's DisplayedName property.
                cbFieldSeparator.DataSource = m_ListColumn;
                cbFieldSeparator.DisplayMember = "DisplayedName";
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Enables the column choice only while the box is checked. Unchecking does not reset
        /// NewPageForLogDateOrAK here; GetPrintParameters later copies the checkbox state, false
        /// included. The designer checks the box before attaching this handler, so the handler
        /// first runs when Load assigns a different value.
        /// </summary>
        private void cbNewPageForEach_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbNewPageForEach.Checked)
                {
                    cbFieldSeparator.Enabled = true;
                    m_PrintParameters.NewPageForLogDateOrAK = true;
                }
                else
                {
                    cbFieldSeparator.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer components that need disposal; Dispose releases them only when called
        /// with disposing true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPreview = new LorviDor.IpdButton();
            this.btnCancel = new LorviDor.IpdButton();
            this.gbLayoutProperties = new System.Windows.Forms.GroupBox();
            this.rbLSFieldsOnce = new System.Windows.Forms.RadioButton();
            this.rbRepeatLSFields = new System.Windows.Forms.RadioButton();
            this.cbFieldSeparator = new System.Windows.Forms.ComboBox();
            this.cbNewPageForEach = new System.Windows.Forms.CheckBox();
            this.cbPrintGrid = new System.Windows.Forms.CheckBox();
            this.cbColHeaderEveryPage = new System.Windows.Forms.CheckBox();
            this.cbHeaderEveryPage = new System.Windows.Forms.CheckBox();
            this.gbPrintProperties = new System.Windows.Forms.GroupBox();
            this.gbOrientation = new System.Windows.Forms.GroupBox();
            this.rdbLandscape = new System.Windows.Forms.RadioButton();
            this.rdbPortrait = new System.Windows.Forms.RadioButton();
            this.gbMargins = new System.Windows.Forms.GroupBox();
            this.lbBottom = new System.Windows.Forms.Label();
            this.numBottom = new System.Windows.Forms.NumericUpDown();
            this.lbTop = new System.Windows.Forms.Label();
            this.numTop = new System.Windows.Forms.NumericUpDown();
            this.lbRight = new System.Windows.Forms.Label();
            this.numRight = new System.Windows.Forms.NumericUpDown();
            this.lbLeft = new System.Windows.Forms.Label();
            this.numLeft = new System.Windows.Forms.NumericUpDown();
            this.lbCommentLine = new System.Windows.Forms.Label();
            this.numCommentLine = new System.Windows.Forms.NumericUpDown();
            this.lbFontSize = new System.Windows.Forms.Label();
            this.numFontSize = new System.Windows.Forms.NumericUpDown();
            this.btnPrint = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.gbLayoutProperties.SuspendLayout();
            this.gbPrintProperties.SuspendLayout();
            this.gbOrientation.SuspendLayout();
            this.gbMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCommentLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnPrint);
            this.pnlControls.Controls.Add(this.gbPrintProperties);
            this.pnlControls.Controls.Add(this.gbLayoutProperties);
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnPreview);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(851, 301);
            // 
            // btnPreview
            // 
            this.btnPreview.AutoCheck = false;
            this.btnPreview.AutoPaintButton = true;
            this.btnPreview.BackColor = System.Drawing.Color.Transparent;
            this.btnPreview.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPreview.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPreview.Checked = false;
            this.btnPreview.CheckedState = LorviDor.IpdButton.enumCheckState.ChangeOnClick;
            this.btnPreview.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnPreview.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageOnly;
            this.btnPreview.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnPreview.EnabledColorTo = System.Drawing.Color.White;
            this.btnPreview.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreview.ForeColorButton = System.Drawing.Color.Black;
            this.btnPreview.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnPreview.IndexImageChecked = -1;
            this.btnPreview.IndexImageDisable = -1;
            this.btnPreview.IndexImageEnable = -1;
            this.btnPreview.IndexImageMouseHover = -1;
            this.btnPreview.LinkSurroundToAutoCheck = false;
            this.btnPreview.Location = new System.Drawing.Point(652, 267);
            this.btnPreview.MyImageList = null;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.NextControlToFocus = null;
            this.btnPreview.PreviousControlToFocus = null;
            this.btnPreview.RadiusButton = 2F;
            this.btnPreview.ResizeSurroundedButton = 4;
            this.btnPreview.ShowFocus = true;
            this.btnPreview.Size = new System.Drawing.Size(60, 20);
            this.btnPreview.SpaceSeparator = false;
            this.btnPreview.Surround = false;
            this.btnPreview.SurroundAllow = false;
            this.btnPreview.SurroundColor = System.Drawing.Color.Empty;
            this.btnPreview.SurroundType = LorviDor.IpdButton.enumSurroundType.Square;
            this.btnPreview.TabIndex = 1;
            this.btnPreview.TabStop = false;
            this.btnPreview.Text = "Preview";
            this.btnPreview.TextAjust = LorviDor.IpdButton.enumTextAjust.Stretch;
            this.btnPreview.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnPreview.TextButton = "Preview";
            this.btnPreview.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoCheck = false;
            this.btnCancel.AutoPaintButton = true;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.ChangeOnClick;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageOnly;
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
            this.btnCancel.Location = new System.Drawing.Point(784, 267);
            this.btnCancel.MyImageList = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NextControlToFocus = null;
            this.btnCancel.PreviousControlToFocus = null;
            this.btnCancel.RadiusButton = 2F;
            this.btnCancel.ResizeSurroundedButton = 4;
            this.btnCancel.ShowFocus = true;
            this.btnCancel.Size = new System.Drawing.Size(60, 20);
            this.btnCancel.SpaceSeparator = false;
            this.btnCancel.Surround = false;
            this.btnCancel.SurroundAllow = false;
            this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Square;
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Stretch;
            this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnCancel.TextButton = "Cancel";
            this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // gbLayoutProperties
            // 
            this.gbLayoutProperties.Controls.Add(this.rbLSFieldsOnce);
            this.gbLayoutProperties.Controls.Add(this.rbRepeatLSFields);
            this.gbLayoutProperties.Controls.Add(this.cbFieldSeparator);
            this.gbLayoutProperties.Controls.Add(this.cbNewPageForEach);
            this.gbLayoutProperties.Controls.Add(this.cbPrintGrid);
            this.gbLayoutProperties.Controls.Add(this.cbColHeaderEveryPage);
            this.gbLayoutProperties.Controls.Add(this.cbHeaderEveryPage);
            this.gbLayoutProperties.Location = new System.Drawing.Point(32, 30);
            this.gbLayoutProperties.Name = "gbLayoutProperties";
            this.gbLayoutProperties.Size = new System.Drawing.Size(395, 211);
            this.gbLayoutProperties.TabIndex = 16;
            this.gbLayoutProperties.TabStop = false;
            this.gbLayoutProperties.Text = "Layout Properties";
            // 
            // rbLSFieldsOnce
            // 
            this.rbLSFieldsOnce.AutoSize = true;
            this.rbLSFieldsOnce.Location = new System.Drawing.Point(12, 48);
            this.rbLSFieldsOnce.Name = "rbLSFieldsOnce";
            this.rbLSFieldsOnce.Size = new System.Drawing.Size(286, 17);
            this.rbLSFieldsOnce.TabIndex = 7;
            this.rbLSFieldsOnce.TabStop = true;
            this.rbLSFieldsOnce.Text = "Log Sheet fields only appears in the header of the page";
            this.rbLSFieldsOnce.UseVisualStyleBackColor = true;
            // 
            // rbRepeatLSFields
            // 
            this.rbRepeatLSFields.AutoSize = true;
            this.rbRepeatLSFields.Location = new System.Drawing.Point(12, 20);
            this.rbRepeatLSFields.Name = "rbRepeatLSFields";
            this.rbRepeatLSFields.Size = new System.Drawing.Size(211, 17);
            this.rbRepeatLSFields.TabIndex = 6;
            this.rbRepeatLSFields.TabStop = true;
            this.rbRepeatLSFields.Text = "Log Sheet fields repeated for every Log";
            this.rbRepeatLSFields.UseVisualStyleBackColor = true;
            // 
            // cbFieldSeparator
            // 
            this.cbFieldSeparator.FormattingEnabled = true;
            this.cbFieldSeparator.Location = new System.Drawing.Point(165, 171);
            this.cbFieldSeparator.Name = "cbFieldSeparator";
            this.cbFieldSeparator.Size = new System.Drawing.Size(121, 21);
            this.cbFieldSeparator.TabIndex = 5;
            this.cbFieldSeparator.SelectedIndexChanged += new System.EventHandler(this.cbFieldSeparator_SelectedIndexChanged);
            // 
            // cbNewPageForEach
            // 
            this.cbNewPageForEach.Checked = true;
            this.cbNewPageForEach.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNewPageForEach.Location = new System.Drawing.Point(12, 172);
            this.cbNewPageForEach.Name = "cbNewPageForEach";
            this.cbNewPageForEach.Size = new System.Drawing.Size(158, 24);
            this.cbNewPageForEach.TabIndex = 4;
            this.cbNewPageForEach.Text = "Print new page for each...";
            this.cbNewPageForEach.CheckedChanged += new System.EventHandler(this.cbNewPageForEach_CheckedChanged);
            // 
            // cbPrintGrid
            // 
            this.cbPrintGrid.Checked = true;
            this.cbPrintGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrintGrid.Location = new System.Drawing.Point(12, 142);
            this.cbPrintGrid.Name = "cbPrintGrid";
            this.cbPrintGrid.Size = new System.Drawing.Size(363, 24);
            this.cbPrintGrid.TabIndex = 4;
            this.cbPrintGrid.Text = "Print grid";
            // 
            // cbColHeaderEveryPage
            // 
            this.cbColHeaderEveryPage.Checked = true;
            this.cbColHeaderEveryPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbColHeaderEveryPage.Location = new System.Drawing.Point(12, 112);
            this.cbColHeaderEveryPage.Name = "cbColHeaderEveryPage";
            this.cbColHeaderEveryPage.Size = new System.Drawing.Size(363, 24);
            this.cbColHeaderEveryPage.TabIndex = 3;
            this.cbColHeaderEveryPage.Text = "Print column header on every page";
            // 
            // cbHeaderEveryPage
            // 
            this.cbHeaderEveryPage.Location = new System.Drawing.Point(12, 81);
            this.cbHeaderEveryPage.Name = "cbHeaderEveryPage";
            this.cbHeaderEveryPage.Size = new System.Drawing.Size(363, 24);
            this.cbHeaderEveryPage.TabIndex = 2;
            this.cbHeaderEveryPage.Text = "Print header on every page";
            // 
            // gbPrintProperties
            // 
            this.gbPrintProperties.Controls.Add(this.gbOrientation);
            this.gbPrintProperties.Controls.Add(this.gbMargins);
            this.gbPrintProperties.Controls.Add(this.lbCommentLine);
            this.gbPrintProperties.Controls.Add(this.numCommentLine);
            this.gbPrintProperties.Controls.Add(this.lbFontSize);
            this.gbPrintProperties.Controls.Add(this.numFontSize);
            this.gbPrintProperties.Location = new System.Drawing.Point(472, 30);
            this.gbPrintProperties.Name = "gbPrintProperties";
            this.gbPrintProperties.Size = new System.Drawing.Size(349, 211);
            this.gbPrintProperties.TabIndex = 0;
            this.gbPrintProperties.TabStop = false;
            this.gbPrintProperties.Text = "Print Properties";
            // 
            // gbOrientation
            // 
            this.gbOrientation.Controls.Add(this.rdbLandscape);
            this.gbOrientation.Controls.Add(this.rdbPortrait);
            this.gbOrientation.Location = new System.Drawing.Point(209, 121);
            this.gbOrientation.Name = "gbOrientation";
            this.gbOrientation.Size = new System.Drawing.Size(129, 67);
            this.gbOrientation.TabIndex = 22;
            this.gbOrientation.TabStop = false;
            this.gbOrientation.Text = "Orientation";
            // 
            // rdbLandscape
            // 
            this.rdbLandscape.Location = new System.Drawing.Point(8, 40);
            this.rdbLandscape.Name = "rdbLandscape";
            this.rdbLandscape.Size = new System.Drawing.Size(108, 17);
            this.rdbLandscape.TabIndex = 1;
            this.rdbLandscape.Text = "Landscape";
            this.rdbLandscape.UseVisualStyleBackColor = true;
            // 
            // rdbPortrait
            // 
            this.rdbPortrait.Checked = true;
            this.rdbPortrait.Location = new System.Drawing.Point(8, 16);
            this.rdbPortrait.Name = "rdbPortrait";
            this.rdbPortrait.Size = new System.Drawing.Size(108, 17);
            this.rdbPortrait.TabIndex = 0;
            this.rdbPortrait.TabStop = true;
            this.rdbPortrait.Text = "Portrait";
            this.rdbPortrait.UseVisualStyleBackColor = true;
            // 
            // gbMargins
            // 
            this.gbMargins.Controls.Add(this.lbBottom);
            this.gbMargins.Controls.Add(this.numBottom);
            this.gbMargins.Controls.Add(this.lbTop);
            this.gbMargins.Controls.Add(this.numTop);
            this.gbMargins.Controls.Add(this.lbRight);
            this.gbMargins.Controls.Add(this.numRight);
            this.gbMargins.Controls.Add(this.lbLeft);
            this.gbMargins.Controls.Add(this.numLeft);
            this.gbMargins.Location = new System.Drawing.Point(12, 16);
            this.gbMargins.Name = "gbMargins";
            this.gbMargins.Size = new System.Drawing.Size(326, 99);
            this.gbMargins.TabIndex = 21;
            this.gbMargins.TabStop = false;
            this.gbMargins.Text = "Margins";
            // 
            // lbBottom
            // 
            this.lbBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbBottom.Location = new System.Drawing.Point(52, 71);
            this.lbBottom.Name = "lbBottom";
            this.lbBottom.Size = new System.Drawing.Size(73, 13);
            this.lbBottom.TabIndex = 22;
            this.lbBottom.Text = "Bottom";
            this.lbBottom.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numBottom
            // 
            this.numBottom.Location = new System.Drawing.Point(131, 68);
            this.numBottom.Name = "numBottom";
            this.numBottom.Size = new System.Drawing.Size(48, 20);
            this.numBottom.TabIndex = 3;
            // 
            // lbTop
            // 
            this.lbTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTop.Location = new System.Drawing.Point(52, 16);
            this.lbTop.Name = "lbTop";
            this.lbTop.Size = new System.Drawing.Size(73, 13);
            this.lbTop.TabIndex = 20;
            this.lbTop.Text = "Top";
            this.lbTop.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numTop
            // 
            this.numTop.Location = new System.Drawing.Point(131, 13);
            this.numTop.Name = "numTop";
            this.numTop.Size = new System.Drawing.Size(48, 20);
            this.numTop.TabIndex = 0;
            // 
            // lbRight
            // 
            this.lbRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbRight.Location = new System.Drawing.Point(214, 43);
            this.lbRight.Name = "lbRight";
            this.lbRight.Size = new System.Drawing.Size(73, 13);
            this.lbRight.TabIndex = 18;
            this.lbRight.Text = "Right ";
            // 
            // numRight
            // 
            this.numRight.Location = new System.Drawing.Point(160, 40);
            this.numRight.Name = "numRight";
            this.numRight.Size = new System.Drawing.Size(48, 20);
            this.numRight.TabIndex = 2;
            // 
            // lbLeft
            // 
            this.lbLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLeft.Location = new System.Drawing.Point(12, 43);
            this.lbLeft.Name = "lbLeft";
            this.lbLeft.Size = new System.Drawing.Size(73, 13);
            this.lbLeft.TabIndex = 16;
            this.lbLeft.Text = "Left";
            this.lbLeft.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numLeft
            // 
            this.numLeft.Location = new System.Drawing.Point(91, 40);
            this.numLeft.Name = "numLeft";
            this.numLeft.Size = new System.Drawing.Size(48, 20);
            this.numLeft.TabIndex = 1;
            // 
            // lbCommentLine
            // 
            this.lbCommentLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCommentLine.Location = new System.Drawing.Point(12, 134);
            this.lbCommentLine.Name = "lbCommentLine";
            this.lbCommentLine.Size = new System.Drawing.Size(128, 13);
            this.lbCommentLine.TabIndex = 20;
            this.lbCommentLine.Text = "Comment Line :";
            this.lbCommentLine.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numCommentLine
            // 
            this.numCommentLine.Location = new System.Drawing.Point(146, 132);
            this.numCommentLine.Name = "numCommentLine";
            this.numCommentLine.Size = new System.Drawing.Size(48, 20);
            this.numCommentLine.TabIndex = 0;
            // 
            // lbFontSize
            // 
            this.lbFontSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFontSize.Location = new System.Drawing.Point(9, 164);
            this.lbFontSize.Name = "lbFontSize";
            this.lbFontSize.Size = new System.Drawing.Size(131, 13);
            this.lbFontSize.TabIndex = 18;
            this.lbFontSize.Text = "Font Size :";
            this.lbFontSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numFontSize
            // 
            this.numFontSize.DecimalPlaces = 2;
            this.numFontSize.Location = new System.Drawing.Point(146, 162);
            this.numFontSize.Name = "numFontSize";
            this.numFontSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numFontSize.Size = new System.Drawing.Size(48, 20);
            this.numFontSize.TabIndex = 1;
            this.numFontSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // btnPrint
            // 
            this.btnPrint.AutoCheck = false;
            this.btnPrint.AutoPaintButton = true;
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.ButtonColorFrom = System.Drawing.Color.White;
            this.btnPrint.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnPrint.Checked = false;
            this.btnPrint.CheckedState = LorviDor.IpdButton.enumCheckState.ChangeOnClick;
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnPrint.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageOnly;
            this.btnPrint.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnPrint.EnabledColorTo = System.Drawing.Color.White;
            this.btnPrint.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.ForeColorButton = System.Drawing.Color.Black;
            this.btnPrint.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnPrint.IndexImageChecked = -1;
            this.btnPrint.IndexImageDisable = -1;
            this.btnPrint.IndexImageEnable = -1;
            this.btnPrint.IndexImageMouseHover = -1;
            this.btnPrint.LinkSurroundToAutoCheck = false;
            this.btnPrint.Location = new System.Drawing.Point(718, 267);
            this.btnPrint.MyImageList = null;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.NextControlToFocus = null;
            this.btnPrint.PreviousControlToFocus = null;
            this.btnPrint.RadiusButton = 2F;
            this.btnPrint.ResizeSurroundedButton = 4;
            this.btnPrint.ShowFocus = true;
            this.btnPrint.Size = new System.Drawing.Size(60, 20);
            this.btnPrint.SpaceSeparator = false;
            this.btnPrint.Surround = false;
            this.btnPrint.SurroundAllow = false;
            this.btnPrint.SurroundColor = System.Drawing.Color.Empty;
            this.btnPrint.SurroundType = LorviDor.IpdButton.enumSurroundType.Square;
            this.btnPrint.TabIndex = 2;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "Print";
            this.btnPrint.TextAjust = LorviDor.IpdButton.enumTextAjust.Stretch;
            this.btnPrint.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnPrint.TextButton = "Print";
            this.btnPrint.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // frmPrintClientDBParameters
            // 
            this.AcceptButton = this.btnPrint;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(856, 324);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintClientDBParameters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Log Sheet";
            this.Load += new System.EventHandler(this.frmPrintParameters_Load);
            this.pnlControls.ResumeLayout(false);
            this.gbLayoutProperties.ResumeLayout(false);
            this.gbLayoutProperties.PerformLayout();
            this.gbPrintProperties.ResumeLayout(false);
            this.gbOrientation.ResumeLayout(false);
            this.gbMargins.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCommentLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
