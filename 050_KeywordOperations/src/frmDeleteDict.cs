/*
 * Shows a dialog that lists the dictionaries in the KeyWordTree table that the current user may
 * delete, lets the user narrow and sort that list, and passes the chosen dictionary's ID back
 * through the CDictionary given to the constructor. The constructor stores the dictionary and
 * database objects, applies colors and localized texts, then fills the list. FillDictionaryList
 * builds the SQL from the search text and the two combo boxes, and the search, sort and clear
 * handlers each call it again. Each fill preselects the row whose ID equals m_dict.ID. When the
 * form closes, the Closing handler writes the selected row's ID, or -1, back into that same
 * object, which is how the caller gets the choice.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LorviDor;
using Log;
using TorvoLinReturnCode;
using CIpDbParamManager;

using CIpRemoteDb;
using System.Data;
using System.Data.SqlClient;
using UserManager;

namespace KeywordOperations
{
	/// <summary>
    /// This class is the Delete dictionary form.
	/// </summary>
	public class frmDeleteDict : LorviDor.IpdForm
	{
        


		#region Attributes
        /// <summary>
        /// Shared with the caller in both directions: its ID picks the row to preselect on each
        /// fill, and the Closing handler writes the chosen ID, or -1, back into it.
        /// </summary>
        CDictionary m_dict;
		CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
		/// <summary>
		/// Return code of the most recent Select in FillDictionaryList; rows are read only when it
		/// equals the general OK code.
		/// </summary>
		TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rc;
        /// <summary>
        /// Log category passed to the shared logger with every caught exception in this form.
        /// </summary>
        private int m_LogType = 24;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private LorviDor.IpdButton buttonCancel;
		private LorviDor.IpdButton buttonOK;
		/// <summary>
		/// Holds DictionaryItem objects only, which lets the Closing handler cast the selection
		/// back to that type.
		/// </summary>
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Label lblDictName;
		private LorviDor.IpdButton btnSearchCancel;
        private Label lOrderBy;
		/// <summary>
		/// The values must stay in the same order as the items ChangeLanguage adds to cbOrderBy,
		/// because FillDictionaryList compares SelectedIndex against these casts.
		/// </summary>
		private enum EnumOrderBy
		{
			Name, Date , Description
		}

		/// <summary>
		/// The same rule applies to cbAscDesc: Asc is item 0 and Desc is item 1.
		/// </summary>
		private enum EnumAscDesc
		{
			Asc, Desc
		}
        private System.Windows.Forms.ComboBox cbOrderBy;
        private System.Windows.Forms.ComboBox cbAscDesc;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		#endregion Attributes

		#region Constructor
        /// <summary>
        /// InitializeComponent runs outside the try, so its errors reach the caller; errors in the
        /// later setup steps are only logged, and construction still completes.
        /// </summary>
        public frmDeleteDict(CDictionary _dict, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            InitializeComponent();
            try
            {
				// Attribuate dictionary object and database object given in parameter
				// to the local objects 
				m_dict = _dict;
				// Both fields are assigned before ChangeLanguage because setting the combo
				// selections there raises their SelectedIndexChanged handlers, which already call
				// FillDictionaryList and use m_dict and m_IpRemoteDb.
				m_IpRemoteDb = _IpRemoteDb;
				// Initialize the form with the colors and the culture choosen by the user
                ChangeColors();
				// This call already fills the list through the combo events; the explicit fill
				// that follows runs with both combos set, by default Date and Asc.
				ChangeLanguage();
				
				// Fill the form element
				FillDictionaryList("");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
		#endregion Constructor

		#region Destructor
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not from a finalizer,
			// while the base form is disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
            base.Dispose(disposing);
		}
		#endregion Destructor

        #region ChangeColors
        /// <summary>
        /// Public, so it can be called again after construction; any failure is only logged.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                // Change the background and all its global elements (Panel, Picture, Buttons, ...)
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region ChangeLanguage
        public void ChangeLanguage()
        {

            try
            {
                //	Changes the language of the texts of the controls given the culture infos 

                lblDictName.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_DICTIONARY_NAME");
                buttonCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                buttonOK.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_DEL_BUTTON");


                //	Changes the title of the window 
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_DEL_DICTIONARY");

                // Current selection
                lOrderBy.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_ORDERBY");

                // Rebuilding the items keeps the user's choice: the old SelectedIndex is saved
                // before Clear and restored after the texts are re-added, so a later language
                // change does not reset the sort. On the first call the lists are empty and the
                // defaults apply: index 1 (Date) for the column and index 0 (Asc) for the
                // direction.
                int iSelIndex = 1;
                if (cbOrderBy.Items.Count > 0)
                {
                    iSelIndex = cbOrderBy.SelectedIndex;
                    cbOrderBy.Items.Clear();
                }
                cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_LBL_NAME"));
                cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_LBL_DATE"));
                cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_LBL_DESCRIPTION"));
                // Setting the index raises SelectedIndexChanged, which refills the list with the
                // current search text.
                cbOrderBy.SelectedIndex = iSelIndex;

                iSelIndex = 0;
                if (cbAscDesc.Items.Count > 0)
                {
                    iSelIndex = cbAscDesc.SelectedIndex;
                    cbAscDesc.Items.Clear();
                }
                cbAscDesc.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_ASC"));
                cbAscDesc.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_DESC"));
                cbAscDesc.SelectedIndex = iSelIndex;

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonCancel = new LorviDor.IpdButton();
			this.buttonOK = new LorviDor.IpdButton();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.lblDictName = new System.Windows.Forms.Label();
			this.btnSearchCancel = new LorviDor.IpdButton();
            this.lOrderBy = new System.Windows.Forms.Label();
            this.cbOrderBy = new System.Windows.Forms.ComboBox();
            this.cbAscDesc = new System.Windows.Forms.ComboBox();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.cbOrderBy);
            this.pnlControls.Controls.Add(this.lOrderBy);
            this.pnlControls.Controls.Add(this.btnSearchCancel);
            this.pnlControls.Controls.Add(this.lblDictName);
            this.pnlControls.Controls.Add(this.txtSearch);
            this.pnlControls.Controls.Add(this.listBox1);
            this.pnlControls.Controls.Add(this.buttonCancel);
            this.pnlControls.Controls.Add(this.buttonOK);
            this.pnlControls.Controls.Add(this.cbAscDesc);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(605, 365);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoCheck = false;
            this.buttonCancel.AutoPaintButton = true;
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.buttonCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttonCancel.Checked = false;
            this.buttonCancel.CheckedState = LorviDor.IpdButton.enumCheckState.ClickFromButton;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.AutomaticParameter;
            this.buttonCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.buttonCancel.EnabledColorTo = System.Drawing.Color.White;
            this.buttonCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonCancel.ForeColorButton = System.Drawing.Color.Black;
            this.buttonCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.buttonCancel.IndexImageChecked = -1;
            this.buttonCancel.IndexImageDisable = -1;
            this.buttonCancel.IndexImageEnable = -1;
            this.buttonCancel.IndexImageMouseHover = -1;
            this.buttonCancel.LinkSurroundToAutoCheck = false;
            this.buttonCancel.Location = new System.Drawing.Point(536, 336);
            this.buttonCancel.MyImageList = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NextControlToFocus = null;
            this.buttonCancel.PreviousControlToFocus = null;
            this.buttonCancel.RadiusButton = 2.0F;
            this.buttonCancel.ResizeSurroundedButton = 4;
            this.buttonCancel.ShowFocus = true;
            this.buttonCancel.Size = new System.Drawing.Size(60, 20);
            this.buttonCancel.SpaceSeparator = false;
            this.buttonCancel.Surround = false;
            this.buttonCancel.SurroundAllow = false;
            this.buttonCancel.SurroundColor = System.Drawing.Color.Empty;
            this.buttonCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.ResizeOfButton;
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.HorizAndVertWordWrap;
            this.buttonCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.buttonCancel.TextButton = "Cancel";
            this.buttonCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // buttonOK
            // 
            this.buttonOK.AutoCheck = false;
            this.buttonOK.AutoPaintButton = true;
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.ButtonColorFrom = System.Drawing.Color.White;
            this.buttonOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttonOK.Checked = false;
            this.buttonOK.CheckedState = LorviDor.IpdButton.enumCheckState.ClickFromButton;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.DisplayMode = LorviDor.IpdButton.DisplayModes.AutomaticParameter;
            this.buttonOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.buttonOK.EnabledColorTo = System.Drawing.Color.White;
            this.buttonOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonOK.ForeColorButton = System.Drawing.Color.Black;
            this.buttonOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.buttonOK.IndexImageChecked = -1;
            this.buttonOK.IndexImageDisable = -1;
            this.buttonOK.IndexImageEnable = -1;
            this.buttonOK.IndexImageMouseHover = -1;
            this.buttonOK.LinkSurroundToAutoCheck = false;
            this.buttonOK.Location = new System.Drawing.Point(470, 336);
            this.buttonOK.MyImageList = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.NextControlToFocus = null;
            this.buttonOK.PreviousControlToFocus = null;
            this.buttonOK.RadiusButton = 2.0F;
            this.buttonOK.ResizeSurroundedButton = 4;
            this.buttonOK.ShowFocus = true;
            this.buttonOK.Size = new System.Drawing.Size(60, 20);
            this.buttonOK.SpaceSeparator = false;
            this.buttonOK.Surround = false;
            this.buttonOK.SurroundAllow = false;
            this.buttonOK.SurroundColor = System.Drawing.Color.Empty;
            this.buttonOK.SurroundType = LorviDor.IpdButton.enumSurroundType.ResizeOfButton;
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "Delete";
            this.buttonOK.TextAjust = LorviDor.IpdButton.enumTextAjust.HorizAndVertWordWrap;
            this.buttonOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.buttonOK.TextButton = "Delete";
            this.buttonOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // listBox1
            // 
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new System.Drawing.Point(24, 80);
            this.listBox1.Name = "listBox1";
            this.listBox1.ScrollAlwaysVisible = true;
            this.listBox1.Size = new System.Drawing.Size(560, 225);
            this.listBox1.TabIndex = 1;
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(24, 32);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(296, 20);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.Leave += new System.EventHandler(this.txtSearch_Leave);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            // 
            // lblDictName
            // 
            this.lblDictName.Location = new System.Drawing.Point(24, 16);
            this.lblDictName.Name = "lblDictName";
            this.lblDictName.Size = new System.Drawing.Size(296, 16);
            this.lblDictName.TabIndex = 3;
            this.lblDictName.Text = "Dictionary name";
            // 
            // btnSearchCancel
            // 
            this.btnSearchCancel.AutoCheck = false;
            this.btnSearchCancel.AutoPaintButton = true;
            this.btnSearchCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSearchCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSearchCancel.Checked = false;
            this.btnSearchCancel.CheckedState = LorviDor.IpdButton.enumCheckState.ClickFromButton;
            this.btnSearchCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearchCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.AutomaticParameter;
            this.btnSearchCancel.Enabled = false;
            this.btnSearchCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnSearchCancel.EnabledColorTo = System.Drawing.Color.White;
            this.btnSearchCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSearchCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSearchCancel.ForeColor = System.Drawing.Color.Red;
            this.btnSearchCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnSearchCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.btnSearchCancel.IndexImageChecked = -1;
            this.btnSearchCancel.IndexImageDisable = -1;
            this.btnSearchCancel.IndexImageEnable = -1;
            this.btnSearchCancel.IndexImageMouseHover = -1;
            this.btnSearchCancel.LinkSurroundToAutoCheck = false;
            this.btnSearchCancel.Location = new System.Drawing.Point(544, 32);
            this.btnSearchCancel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnSearchCancel.MyImageList = null;
            this.btnSearchCancel.Name = "btnSearchCancel";
            this.btnSearchCancel.NextControlToFocus = null;
            this.btnSearchCancel.PreviousControlToFocus = null;
            this.btnSearchCancel.RadiusButton = 10F;
            this.btnSearchCancel.ResizeSurroundedButton = 4;
            this.btnSearchCancel.ShowFocus = true;
            this.btnSearchCancel.Size = new System.Drawing.Size(40, 23);
            this.btnSearchCancel.SpaceSeparator = false;
            this.btnSearchCancel.Surround = false;
            this.btnSearchCancel.SurroundAllow = false;
            this.btnSearchCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnSearchCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.ResizeOfButton;
            this.btnSearchCancel.TabIndex = 4;
            this.btnSearchCancel.Text = "X";
            this.btnSearchCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.HorizAndVertWordWrap;
            this.btnSearchCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnSearchCancel.TextButton = "X";
            this.btnSearchCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.btnSearchCancel.Click += new System.EventHandler(this.btnSearchCancel_Click);
            // 
            // lOrderBy
            // 
            this.lOrderBy.Location = new System.Drawing.Point(344, 16);
            this.lOrderBy.Name = "lOrderBy";
            this.lOrderBy.Size = new System.Drawing.Size(72, 23);
            this.lOrderBy.TabIndex = 5;
            this.lOrderBy.Text = "label1";
            // 
            // cbOrderBy
            // 
            this.cbOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrderBy.Location = new System.Drawing.Point(344, 32);
            this.cbOrderBy.Name = "cbOrderBy";
            this.cbOrderBy.Size = new System.Drawing.Size(121, 21);
            this.cbOrderBy.TabIndex = 6;
            this.cbOrderBy.SelectedIndexChanged += new System.EventHandler(this.cbOrderBy_SelectedIndexChanged);
            // 
            // cbAscDesc
            // 
            this.cbAscDesc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAscDesc.Location = new System.Drawing.Point(472, 32);
            this.cbAscDesc.Name = "cbAscDesc";
            this.cbAscDesc.Size = new System.Drawing.Size(64, 21);
            this.cbAscDesc.TabIndex = 6;
            this.cbAscDesc.SelectedIndexChanged += new System.EventHandler(this.cbAscDesc_SelectedIndexChanged);
            // 
            // frmDeleteDict
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(610, 388);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteDict";
            this.Text = "Delete a dictionary from DB";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDeleteDict_Closing);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

		}
        #endregion
        #region FillDictionaryList
        /// <summary>
        /// Method "FillDictionaryList"
        /// </summary>
        private void FillDictionaryList(string _search)
        {
            // Clears listBox1 and reloads it with ID, Name, Description and Date rows from
            // KeyWordTree, limited by the user's delete-right clause, filtered by _search and
            // sorted by the two combos. Any error in the query or the reading is logged, and the
            // rows already added stay in the list.
            try
            {
                SqlDataReader nsdrResult = null;
                try
                {
                    // A null argument throws here and is only logged. Trimming makes a search of
                    // only spaces behave like no search.
                    _search = _search.Trim();

                    string sSelect = "";

                    // The list is cleared before the query, so a failed query leaves it empty.
                    listBox1.Items.Clear();

                  

                    if (_search.Length == 0)
                    {
                        sSelect = "SELECT ID, Name, Description, Date FROM KeyWordTree WHERE " + CUserManager.UserManager.DictionaryClauseWithDeleteRight + " ORDER BY ";

                        // The chosen column and direction come first, followed by fixed
                        // tie-breaker columns. For example, Date with Desc yields "ORDER BY Date
                        // DESC  ,Name,Description desc ". If cbAscDesc has no selection (-1), no
                        // direction is added and SQL's default ascending order applies.
                        switch (this.cbOrderBy.SelectedIndex)
                        {
                            case (int)EnumOrderBy.Date:
                                sSelect += "Date ";
                                switch (this.cbAscDesc.SelectedIndex)
                                {
                                    case (int)EnumAscDesc.Asc:
                                        sSelect += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc:
                                        sSelect += "DESC ";
                                        break;
                                }
                                sSelect += " ,Name,Description desc ";
                                break;
                            case (int)EnumOrderBy.Description:
                                sSelect += "Description ";
                                switch (this.cbAscDesc.SelectedIndex)
                                {
                                    case (int)EnumAscDesc.Asc:
                                        sSelect += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc:
                                        sSelect += "DESC ";
                                        break;
                                }
                                sSelect += " ,Date,Name ";
                                break;
                            case (int)EnumOrderBy.Name:
                                sSelect += "Name ";
                                switch (this.cbAscDesc.SelectedIndex)
                                {
                                    case (int)EnumAscDesc.Asc:
                                        sSelect += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc:
                                        sSelect += "DESC ";
                                        break;
                                }
                                sSelect += " ,Date,Description desc ";
                                break;
                        }

                      


                        rc = m_IpRemoteDb.Select(ref nsdrResult, sSelect);
                  
                    }
                    else
                    {
                         // The search words are upper-cased and split on spaces, and empty entries
                         // are dropped. Because _search is trimmed and non-empty, at least one
                         // word remains, so WhereClause[0] exists.
                         string[] WhereClause = _search.ToUpper().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                        // The first word is bound as @1 and tested against both Name and
                        // Description. Both sides are upper-cased, so the match ignores case.
                        sSelect = "SELECT ID, Name, Description, Date FROM KeyWordTree" +
                            " WHERE " + CUserManager.UserManager.DictionaryClauseWithDeleteRight +
                            " AND (UPPER(Name) LIKE @1 OR UPPER(Description) LIKE @1 ";

                        WhereClause[0] = "%" + WhereClause[0] + "%";

                        // Each further word adds an OR pair with parameter @(i+1), so a row
                        // matches if any word occurs in either column. Example: "red car" gives @1
                        // = "%RED%" and @2 = "%CAR%". The words go in as parameters and are never
                        // concatenated into the SQL text.
                        for(int i=1 ;i< WhereClause.Length ;i++)
                        {
                            sSelect += "OR UPPER(Name) LIKE @" + (i + 1) +
                                " OR UPPER(Description) LIKE @" + (i + 1) + " ";

                            WhereClause[i] = "%" + WhereClause[i] + "%";
                        }
                        // This ORDER BY logic repeats the unfiltered branch and must be kept in
                        // step with it.
                        sSelect += ") ORDER BY ";
                        switch (this.cbOrderBy.SelectedIndex)
                        {
                            case (int)EnumOrderBy.Date:
                                sSelect += "Date ";
                                switch (this.cbAscDesc.SelectedIndex)
                                {
                                    case (int)EnumAscDesc.Asc:
                                        sSelect += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc:
                                        sSelect += "DESC ";
                                        break;
                                }
                                sSelect += " ,Name,Description desc ";
                                break;
                            case (int)EnumOrderBy.Description:
                                sSelect += "Description ";
                                switch (this.cbAscDesc.SelectedIndex)
                                {
                                    case (int)EnumAscDesc.Asc:
                                        sSelect += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc:
                                        sSelect += "DESC ";
                                        break;
                                }
                                sSelect += " ,Date,Name ";
                                break;
                            case (int)EnumOrderBy.Name:
                                sSelect += "Name ";
                                switch (this.cbAscDesc.SelectedIndex)
                                {
                                    case (int)EnumAscDesc.Asc:
                                        sSelect += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc:
                                        sSelect += "DESC ";
                                        break;
                                }
                                sSelect += " ,Date,Description desc ";
                                break;
                        }
                        // The array order matches the parameter numbering: entry i stands for
                        // @(i+1).
                        rc = m_IpRemoteDb.Select(ref nsdrResult, sSelect, WhereClause);

                    }
                    
                    // Rows are read only when Select reports OK and returns a reader; otherwise
                    // the list stays empty.
                    if (rc == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (nsdrResult != null)
                        {
                            int iSelDict = -1;

                            while (nsdrResult.Read())
                            {

                                // Columns are read by position, so this depends on the SELECT
                                // order ID, Name, Description, Date.
                                int val = System.Convert.ToInt32(nsdrResult.GetValue(0));
                                string descriptioString = System.Convert.ToString(nsdrResult.GetValue(2));
                                // Carriage returns and line feeds in the description become
                                // spaces, so the text stored in the list item has no line breaks.
                                descriptioString = descriptioString.Replace('\r', ' ');
                                descriptioString = descriptioString.Replace('\n', ' ');

                                // A null Date makes ToDateTime throw; the catch below logs it, and
                                // the rows added so far stay in the list.
                                int iIndex = listBox1.Items.Add(new DictionaryItem(
                                    val,
                                    System.Convert.ToString(nsdrResult.GetValue(1)),
                                    descriptioString,
                                    System.Convert.ToDateTime(nsdrResult.GetValue(3))));

                                // Remembers the row of the dictionary passed in, so it is selected
                                // and scrolled to the top after loading. If the filter excludes
                                // it, nothing is selected.
                                if (m_dict.ID == val)
                                {
                                    iSelDict = iIndex;
                                }
                            }
                            if (iSelDict >= 0)
                            {
                                listBox1.SelectedIndex = iSelDict;
                                listBox1.TopIndex = iSelDict;
                            }

                            nsdrResult.Close();
                            nsdrResult = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }

                // Closes the reader when an exception skipped the close above.
                if (nsdrResult != null)
                {
                    nsdrResult.Close();
                    nsdrResult = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region frmDeleteDict_Closing
        /// <summary>
        /// Runs on every close, including Cancel and the window's close box. It sets m_dict.ID to
        /// the selected row's ID, or to -1 when no row is selected.
        /// </summary>
        private void frmDeleteDict_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (listBox1.SelectedItem != null && listBox1.SelectedIndex != -1)
                {
                    m_dict.ID = ((DictionaryItem)listBox1.SelectedItem).ID;
                }
                else
                {
                    m_dict.ID = -1;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region listBox1_DoubleClick
        private void listBox1_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // A double-click confirms like the Delete button: OK is set, and closing runs the
                // Closing handler that stores the ID. With no selection it does nothing.
                if (listBox1.SelectedIndex != -1)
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
        #region btnSearchCancel_Click
        private void btnSearchCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                FillDictionaryList("");
                // Clearing the text raises TextChanged with an empty value, which also reloads
                // the full list.
                txtSearch.Text = "";
                // Leaves the clear button disabled until new search text is typed.
                this.btnSearchCancel.Enabled = false;
               
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region btnSearch_Click
        private void txtSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                string val = txtSearch.Text;
                val = val.Trim();
                // Only the Enter key (code 13) requeries. TextChanged has already filtered on each
                // edit, so this reruns the same search on demand.
                if (e.KeyChar == (char)13)
                {
                    FillDictionaryList(val);

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region txtSearch_TextChanged
        /// <summary>
        /// Every non-empty edit requeries. Emptying the box restores the full list.
        /// </summary>
        private void txtSearch_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string val = txtSearch.Text;
                val = val.Trim();

                // Text of only spaces counts as empty: the clear button is disabled and the full
                // list comes back.
                if (val.Length > 0)
                {
                    this.btnSearchCancel.Enabled = true;
                    FillDictionaryList(val);

                }
                else
                {
                   this.btnSearchCancel.Enabled=false;   
                   FillDictionaryList("");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region txtSearch_Enter
        private void txtSearch_Enter(object sender, EventArgs e)
        {
            try
            {
                // While the search box has focus, the Delete button is not the accept button, so
                // pressing Enter searches instead of closing the dialog with OK.
                this.AcceptButton = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region txtSearch_Leave
        private void txtSearch_Leave(object sender, EventArgs e)
        {
            try
            {
                // Makes Delete the accept button again once focus leaves the search box.
                this.AcceptButton = buttonOK;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region cbOrderBy_SelectedIndexChanged
        private void cbOrderBy_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Requeries with the raw search text; FillDictionaryList trims it itself.
                FillDictionaryList(txtSearch.Text);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region cbAscDesc_SelectedIndexChanged
        private void cbAscDesc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Refills the list in the same way when the sort direction changes.
                FillDictionaryList(txtSearch.Text);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }//class
}//namespace
