/*
 * Shows a modal dialog that lists dictionaries from the KeyWordTree table and returns the chosen
 * one's ID through the CDictionary passed in. The constructor stores the database object, applies
 * colors and localized texts, and loads the list. After that, every change to the search box or to
 * either ordering combo box reloads the list through FillDictionaryList, which builds the SQL,
 * runs it and fills the list box with DictionaryItem objects. When the form closes, the selected
 * item's ID, or -1, is written into that CDictionary. DictionaryItem holds one row and sets how
 * that row appears in the list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using static RenlaNix.TorvoLinSystemColors;
using Log.CLog;
using JallaDex;
using static RenlaNix.CUtilities;
using UserManager;
using CIpDbParamManager;
using LorviDor;
using TorvoLinReturnCode;



namespace KeywordOperations
{
	/// <summary>
	/// Dialog used to choose a dictionary from the database.
	/// </summary>
	public class frmChooseDBTree : IpdForm
	{
		#region Controls
        private IpdButton buttonCancel;
        private IpdButton buttonOK;
        private ListBox listBox1;
        private TextBox txtSearch;
        private Label lblDictName;
        private IpdButton btnSearchCancel;
        private Label lOrderBy;
        private ComboBox cbOrderBy;
        private ComboBox cbAscDesc;
        #endregion

       
        #region Private class
        /// <summary>
        /// Supplied by the caller and shared with it. The Closing handler writes the chosen ID into
        /// this object, which is how the result leaves the dialog.
        /// </summary>
        private CDictionary m_dict;
        /// <summary>
        /// Database object used by every list reload. It must be set before any combo box selection
        /// fires, because each selection queries through it.
        /// </summary>
        CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
        /// <summary>
        /// Values match the item order of cbAscDesc (0 ascending, 1 descending), so a SelectedIndex
        /// is compared directly against them.
        /// </summary>
        private enum EnumAscDesc { Asc, Desc };
        /// <summary>
        /// Values match the order in which ChangeLanguage adds the cbOrderBy items: 0 Name, 1 Date,
        /// 2 Description. Changing one order without the other makes the list sort by the wrong
        /// column.
        /// </summary>
        private enum EnumOrderBy { Name, Date, Description };
        /// <summary>
        /// Result of the latest Select. Rows are read only when it equals the OK code.
        /// </summary>
        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rc;
        #endregion
    
        /// <summary>
        /// Need for Log
        /// </summary>
        private int m_LogType = 24;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Initialize the object
        /// </summary>
        /// <param name="_dict"></param>
        /// <param name="_IpRemoteDb"></param>
        public frmChooseDBTree(CDictionary _dict,CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // The controls must exist before ChangeLanguage fills them. An exception later in the
            // constructor is logged and the dialog still opens, possibly with an empty list.
            InitializeComponent();
            try
            {
                // The fields are assigned before ChangeLanguage, so the selection events raised
                // there find the database object.
                m_dict = _dict;
                m_IpRemoteDb = _IpRemoteDb;
                ChangeColors();
                ChangeLanguage();
                // ChangeLanguage has already loaded the list twice through the combo box events:
                // once when cbOrderBy gets index 1 while cbAscDesc is still empty, and once when
                // cbAscDesc gets index 0. This call loads the list once more with an empty search.
                FillDictionaryList("");
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Change the background color
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }

        /// <summary>
        /// Change the language
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                lblDictName.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_DICTIONARY_NAME");
                buttonCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                buttonOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_CHOOSEFROMDB");
                lOrderBy.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_ORDERBY");
                // On the first call the combo box is empty, so ordering starts at index 1, Date.
                // On later calls the current choice is kept while the items are refilled with
                // translated text.
                int index = 1;
                if(cbOrderBy.Items.Count>0)
                {
                    index = cbOrderBy.SelectedIndex;
                    cbOrderBy.Items.Clear();
                }           
                cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_LBL_NAME"));
                cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_LBL_DATE"));
                cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_LBL_DESCRIPTION"));

                // This selection reloads the list; the constructor sets m_IpRemoteDb first.
                cbOrderBy.SelectedIndex =index;



                // The default direction is index 0, ascending. Setting SelectedIndex below raises
                // SelectedIndexChanged, which reloads the list again.
                index = 0;
                // s'il y a des elements dans la combobox, on sauvegarde la variable
                if(cbAscDesc.Items.Count>0)
                {
                    index = cbAscDesc.SelectedIndex;
                    cbAscDesc.Items.Clear();
                }           
                cbAscDesc.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_ASC"));
                cbAscDesc.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_DESC"));

                cbAscDesc.SelectedIndex=index;
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }

        #region Code généré par le Concepteur Windows Form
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
            this.buttonCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Circular;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonCancel.ForeColorButton = System.Drawing.Color.Black;
            this.buttonCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.buttonCancel.IndexImageChecked = -1;
            this.buttonCancel.IndexImageDisable = -1;
            this.buttonCancel.IndexImageEnable = -1;
            this.buttonCancel.IndexImageMouseHover = -1;
            this.buttonCancel.LinkSurroundToAutoCheck = false;
            this.buttonCancel.Location = new System.Drawing.Point(544, 336);
            this.buttonCancel.MyImageList = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.RadiusButton = 2F;
            this.buttonCancel.ResizeSurroundedButton = 4;
            this.buttonCancel.ShowFocus = true;
            this.buttonCancel.Size = new System.Drawing.Size(60, 20);
            this.buttonCancel.SpaceSeparator = false;
            this.buttonCancel.Surround = false;
            this.buttonCancel.SurroundAllow = false;
            this.buttonCancel.SurroundColor = System.Drawing.Color.Empty;
            this.buttonCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.LineAndTrame;
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustCenter;
            this.buttonCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.buttonCancel.TextButton = "Cancel";
            this.buttonCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextAboveImage;
            // 
            // buttonOK
            // 
            this.buttonOK.AutoCheck = false;
            this.buttonOK.AutoPaintButton = true;
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.ButtonColorFrom = System.Drawing.Color.White;
            this.buttonOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttonOK.Checked = false;
            this.buttonOK.CheckedState = LorviDor.IpdButton.enumCheckState.Circular;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonOK.ForeColorButton = System.Drawing.Color.Black;
            this.buttonOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.buttonOK.IndexImageChecked = -1;
            this.buttonOK.IndexImageDisable = -1;
            this.buttonOK.IndexImageEnable = -1;
            this.buttonOK.IndexImageMouseHover = -1;
            this.buttonOK.LinkSurroundToAutoCheck = false;
            this.buttonOK.Location = new System.Drawing.Point(478, 336);
            this.buttonOK.MyImageList = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.RadiusButton = 2F;
            this.buttonOK.ResizeSurroundedButton = 4;
            this.buttonOK.ShowFocus = true;
            this.buttonOK.Size = new System.Drawing.Size(60, 20);
            this.buttonOK.SpaceSeparator = false;
            this.buttonOK.Surround = false;
            this.buttonOK.SurroundAllow = false;
            this.buttonOK.SurroundColor = System.Drawing.Color.Empty;
            this.buttonOK.SurroundType = LorviDor.IpdButton.enumSurroundType.LineAndTrame;
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustCenter;
            this.buttonOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.buttonOK.TextButton = "OK";
            this.buttonOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextAboveImage;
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
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            this.txtSearch.Leave += new System.EventHandler(this.txtSearch_Leave);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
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
            this.btnSearchCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Circular;
            this.btnSearchCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearchCancel.Enabled = false;
            this.btnSearchCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSearchCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSearchCancel.ForeColor = System.Drawing.Color.Red;
            this.btnSearchCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnSearchCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.TopLeft;
            this.btnSearchCancel.IndexImageChecked = -1;
            this.btnSearchCancel.IndexImageDisable = -1;
            this.btnSearchCancel.IndexImageEnable = -1;
            this.btnSearchCancel.IndexImageMouseHover = -1;
            this.btnSearchCancel.LinkSurroundToAutoCheck = false;
            this.btnSearchCancel.Location = new System.Drawing.Point(544, 32);
            this.btnSearchCancel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnSearchCancel.MyImageList = null;
            this.btnSearchCancel.Name = "btnSearchCancel";
            this.btnSearchCancel.RadiusButton = 10F;
            this.btnSearchCancel.ResizeSurroundedButton = 4;
            this.btnSearchCancel.ShowFocus = true;
            this.btnSearchCancel.Size = new System.Drawing.Size(40, 23);
            this.btnSearchCancel.SpaceSeparator = false;
            this.btnSearchCancel.Surround = false;
            this.btnSearchCancel.SurroundAllow = false;
            this.btnSearchCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnSearchCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.LineAndTrame;
            this.btnSearchCancel.TabIndex = 4;
            this.btnSearchCancel.Text = "X";
            this.btnSearchCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.AjustCenter;
            this.btnSearchCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.btnSearchCancel.TextButton = "X";
            this.btnSearchCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextAboveImage;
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
            // frmChooseDBTree
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(610, 388);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChooseDBTree";
            this.ShowInTaskbar = false;
            this.Text = "Choose dictionary from DB";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmChooseDBTree_Closing);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        #region fill dictionary list
        /// <summary>
        /// Fill the dictionary list in memory
        /// </summary>
        private void FillDictionaryList(string _search)
        {
            try
            {
                System.Data.SqlClient.SqlDataReader reader = null;
                try
                {
                    // The text is trimmed here as well, because the combo box handlers pass the
                    // raw text. A search made only of spaces is treated as empty.
                    string strSearch = _search.Trim();
                    string query = "";

                    // The list is cleared before the query runs. On a non-OK code or an exception,
                    // it stays empty or holds only the rows read so far.
                    listBox1.Items.Clear();
                    if (strSearch.Length==0)
                    {
                        // With no search, every dictionary allowed by the user manager's clause is
                        // listed, and no parameters are passed.
                        query = "SELECT ID, Name, Description, Date FROM KeyWordTree WHERE "+UserManager.CUserManager.UserManager.DictionaryClause+" ORDER BY ";
                        // Worked example: Date (1) with Desc (1) gives "ORDER BY Date DESC
                        // ,Name,Description desc". Each main column is followed by fixed
                        // tie-breaker columns.
                        switch (cbOrderBy.SelectedIndex)
                        {
                            case (int)EnumOrderBy.Date:
                                query += "Date ";
                                switch (cbAscDesc.SelectedIndex)
                                {
                                    case (int)EnumAscDesc.Asc:
                                        query += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc:
                                        query += "DESC ";
                                        break;
                                }
                                query += " ,Name,Description desc ";
                                break;
                            case (int)EnumOrderBy.Description:
                                query += "Description ";
                                switch (cbAscDesc.SelectedIndex)
                                {
                                    case (int)EnumAscDesc.Asc:
                                        query += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc:
                                        query += "DESC ";
                                        break;
                                }
                                query += " ,Date,Name ";
                                break;
                            case (int)EnumOrderBy.Name:
                                query += "Name ";
                                switch (cbAscDesc.SelectedIndex)
                                {
                                    case (int)EnumAscDesc.Asc:
                                        query += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc:
                                        query += "DESC ";
                                        break;
                                }
                                query += " ,Date,Description desc ";
                                break;
                        }

                        rc = m_IpRemoteDb.Select(ref reader, query, new object[0]);
                    }
                    else
                    {
                        
                        // The search is split on spaces, empty words are dropped, and each word
                        // becomes one parameter. For example, "red  car" gives "RED" and "CAR".
                        string[] strArrayReplace = strSearch.ToUpper().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // Each word is matched as a substring of Name or Description. Both sides
                        // are compared in upper case, so the match ignores case. A row is listed
                        // if any word appears in either column.
                        query = "SELECT ID, Name, Description, Date FROM KeyWordTree WHERE "+UserManager.CUserManager.UserManager.DictionaryClause+" AND " +
                            "(UPPER(Name) LIKE @1 OR UPPER(Description) LIKE @1 ";
                        // Word i is wrapped in % and the query names its parameter @(i+1), so the
                        // array order follows the placeholder numbers. With "red car", @1 gets
                        // "%RED%" and @2 gets "%CAR%".
                        strArrayReplace[0] = "%" + strArrayReplace[0] + "%";
                        for (int index = 1; index < strArrayReplace.Length; index++)
                        {
                            query += "OR UPPER(Name) LIKE @" + (index + 1) +
                                " OR UPPER(Description) LIKE @"+
                                (index + 1) + " ";
                            strArrayReplace[index] = "%" + strArrayReplace[index] + "%";
                        }
                        query += ") ORDER BY ";

                        // Same ordering rules as the branch without a search.
                        switch (cbOrderBy.SelectedIndex)
                        {
                            case (int)EnumOrderBy.Date:
                                query += "Date ";
                                switch (cbAscDesc.SelectedIndex)
                                {
                                    case (int)EnumAscDesc.Asc:
                                        query += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc:
                                        query += "DESC ";
                                        break;
                                }
                                query += " ,Name,Description desc ";
                                break;
                            case (int)EnumOrderBy.Description:
                                query += "Description ";
                                switch (cbAscDesc.SelectedIndex)
                                {
                                    case (int)EnumAscDesc.Asc:
                                        query += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc:
                                        query += "DESC ";
                                        break;
                                }
                                query += " ,Date,Name ";
                                break;
                            case (int)EnumOrderBy.Name:
                                query += "Name ";
                                switch (cbAscDesc.SelectedIndex)
                                {
                                    case (int)EnumAscDesc.Asc:
                                        query += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc:
                                        query += "DESC ";
                                        break;
                                }
                                query += " ,Date,Description desc ";
                                break;
                        }
                        rc = m_IpRemoteDb.Select(ref reader, query, (object[])strArrayReplace);
                    }

                    // Any other return code leaves the list empty. If the reader is set, it is
                    // closed further down.
                    if (rc == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (reader.Read())
                        {
                            // Columns are read by position, in SELECT order: 0 ID, 1 Name, 2
                            // Description, 3 Date.
                            string strDescription = Convert.ToString(reader.GetValue(2));
                            // Line breaks become spaces so that a multi-line description stays on
                            // one list box line.
                            strDescription = strDescription.Replace('\r', ' ');
                            strDescription = strDescription.Replace('\n', ' ');
                            // If a row's Date cannot be converted, for example when it is null,
                            // this line throws. The loop stops, items already added stay, and the
                            // inner catch logs the exception.
                            listBox1.Items.Add(new DictionaryItem(
                                Convert.ToInt32(reader.GetValue(0)),
                                Convert.ToString(reader.GetValue(1)),
                                strDescription,
                                Convert.ToDateTime(reader.GetValue(3))));
                        }

                        // Setting the reader to null after closing it keeps the check below from
                        // closing it a second time.
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception except)
                {
                    Log.CLog.Log.AddException(m_LogType, except);
                }
                // Reached after an exception or a non-OK code, when the reader may still be open.
                if (reader != null)
                    reader.Close();

                reader = null;
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }
        #endregion
        #region Events
        private void frmChooseDBTree_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Runs on every close: OK, Cancel, double-click or the window's close box. So
                // m_dict.ID reflects the selection at that moment, whatever the DialogResult is.
                if (listBox1.SelectedItem != null && listBox1.SelectedIndex != -1)
                {
                    m_dict.ID = ((DictionaryItem)listBox1.SelectedItem).ID;
                }
                else
                {
                    // -1 tells the caller that nothing was chosen.
                    m_dict.ID = -1;
                }
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }


        private void listBox1_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // Double-clicking while no item is selected does nothing.
                if (listBox1.SelectedIndex != -1)
                {
                    this.DialogResult = DialogResult.OK;
                    // Close raises Closing, which records the selected ID.
                    this.Close();
                }
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }

        private void btnSearchCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The list is reloaded before the text is cleared. Clearing the text raises
                // TextChanged with an empty string, and that handler also reloads the full list.
                FillDictionaryList("");
                txtSearch.Text = "";
                btnSearchCancel.Enabled = false;
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }

        private void txtSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                String strSearch = txtSearch.Text;
                strSearch = strSearch.Trim();
                // Return repeats the search with the current text. Because txtSearch_Enter removed
                // the AcceptButton, this keypress does not also close the dialog.
                if (e.KeyChar == '\r')
                {
                    FillDictionaryList(strSearch);
                }
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }

        /// <summary>
        /// Runs on every change to the text, so each keystroke queries the database.
        /// </summary>
        private void txtSearch_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string strSearch = txtSearch.Text;
                strSearch = strSearch.Trim();

                // if not empty, search in the description or name to display correct items
                if (strSearch.Length > 0)
                {
                    // The X button is enabled only while there is search text.
                    btnSearchCancel.Enabled = true;
                    FillDictionaryList(strSearch);
                }
                else
                {
                    // Deleting the text by hand restores the full list.
                    btnSearchCancel.Enabled = false;
                    FillDictionaryList("");
                }
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }

        private void txtSearch_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // With no AcceptButton, pressing Return while typing a search does not trigger OK
                // and close the form.
                this.AcceptButton = null;
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }

        private void txtSearch_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Once focus leaves the search box, Return acts as OK again.
                this.AcceptButton = buttonOK;
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }
	
        /// <summary>
        /// Call when the order index change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbOrderBy_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The current search filter is kept while the sort column changes.
                FillDictionaryList(txtSearch.Text);
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }

        /// <summary>
        /// Call when the order restriction change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbAscDesc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The current search filter is kept while the sort direction changes.
                FillDictionaryList(txtSearch.Text);
            }
            catch (Exception except)
            {
                Log.CLog.Log.AddException(m_LogType, except);
            }
        }
        #endregion
    }

    /// <summary>
    /// Dictionary is the object that contains informations about a dictionary
    /// </summary>
    public class DictionaryItem
    {
        #region variable miembro
        /// <summary>
        /// These fields are set only in the constructors and the properties have no setters, so an
        /// item never changes after it is created.
        /// </summary>
        private string m_Name;
        private string m_Description;
        private int m_ID;
        private DateTime m_Date;
        #endregion

        #region Properties

        /// <summary>
        /// Return the name of the dictionary
        /// </summary>
        public string Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Return the description of the dictionary
        /// </summary>
        public string Description
        {
            get { return m_Description; }
        }

        /// <summary>
        /// Return the id of the dictionary
        /// </summary>
        public int ID
        {
            get { return m_ID; }
        }

        /// <summary>
        /// Return the creation date of the dictionary
        /// </summary>
        public DateTime Date
        {
            get { return m_Date; }
        }

        #endregion

        #region Builder
        /// <summary>
        /// Initialize the dictionary with the parameters
        /// </summary>
        /// <param name="_id">the id</param>
        /// <param name="_name">the name</param>
        /// <param name="_desc">the description</param>
        /// <param name="_date">the date</param>
        public DictionaryItem(int _id, string _name, string _desc, DateTime _date)
        {
            try
            {
                m_ID = _id;
                m_Name = _name;
                m_Description = _desc;
                m_Date = _date;
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Builds an item known only by its ID. The name and description are empty and the date is
        /// the moment of creation.
        /// </summary>
        public DictionaryItem(int _id)
        {
            try
            {
                m_ID = _id;
                m_Name = "";
                m_Description = "";
                m_Date = DateTime.Now;
            }
            catch 
            {
            }
        }
        #endregion

        /// <summary>
        /// Redefine the outlook function of items
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            try
            {
                // The list box shows items through this method. A dictionary named Cars with the
                // description Vehicles appears as "[date]  Cars  (Vehicles)", with the date text
                // from CUtil.DateTimeToDateString.
                return "[" + CUtil.DateTimeToDateString(m_Date) + "]  " + m_Name + "  (" + m_Description + ")";
            }
            catch
            {
            }

            // Reached only if formatting throws. The item then appears as an empty line.
            return "";
        }
    }
}
