/*
 * Shows the KeyWordTree rows permitted by the user manager's dictionary clause in a list box and
 * lets the user pick one, optionally narrowing the list by search words and sorting it by name,
 * date or description. The constructor calls ChangeLanguage, which fills the sort combos, and then
 * loads the list. Typing in the search box, pressing Enter, changing either combo or clearing the
 * search all rebuild the list through FillDictionaryList. When the form closes, the selected row's
 * ID is stored for the caller in KeywordTreeIDToOpen. Errors are logged under m_LogType instead of
 * being thrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TorvoLinReturnCode;
using LorviDor;

namespace KeywordManager
{
	public class frmChooseDBTree : IpdForm
	{
        private int m_LogType = 24;
        /// <summary>
        /// Stays -1 unless a row is selected when the form closes; it is set in
        /// frmChooseDBTree_Closing.
        /// </summary>
        private int m_KeywordTreeIDToOpen = -1;
        /// <summary>
        /// ID passed to the constructor. A value above zero switches the title to the
        /// delete-dictionary text, and the row with this ID is preselected when the list loads.
        /// </summary>
        private int m_SelectedDicoID = -1;
        /// <summary>
        /// Result of the last Select call; rows are read only when it equals OK.
        /// </summary>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rc;
        private LorviDor.IpdButton buttonCancel;
        private LorviDor.IpdButton buttonOK;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblDictName;
        private LorviDor.IpdButton btnSearchCancel;
        private System.Windows.Forms.Label lOrderBy;
        private System.Windows.Forms.ComboBox cbOrderBy;
        private System.Windows.Forms.ComboBox cbAscDesc;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Values must match the order in which ChangeLanguage adds combo items: Name=0, Date=1,
        /// Description=2, and Asc=0, Desc=1. FillDictionaryList casts them to compare with
        /// SelectedIndex.
        /// </summary>
        private enum EnumOrderBy { Name, Date, Description };
        private enum EnumAscDesc { Asc, Desc };

        /// <summary>
        /// Meaningful only after the form has closed; -1 means nothing was selected.
        /// </summary>
        public int KeywordTreeIDToOpen
        {
		    get{ return m_KeywordTreeIDToOpen; } 
		}

		public frmChooseDBTree(int _dictID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			try
			{
                m_SelectedDicoID = _dictID;
                ChangeColors();
				ChangeLanguage();

				// The list may already have been filled from the combo handlers raised inside
				// ChangeLanguage; this call fills it again.
				FillDictionaryList("");
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}	
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		public void ChangeColors()
		{
			try
			{
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		public void ChangeLanguage()
		{		
			try
			{

				lblDictName.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_DICTIONARY_NAME");
				buttonCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				buttonOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                // The same chooser doubles as a delete dialog when a dictionary ID is supplied.
                if (m_SelectedDicoID > 0)
                {
                    this.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_DEL_DICTIONARY");
                }
                else
                {
                    this.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_CHOOSEFROMDB");
                }
                lOrderBy.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_ORDERBY");

                // On the first call the combo is empty, so sorting defaults to index 1 (Date). On
                // later calls, such as a language change, the user's current choice is kept across
                // the refill.
                int _prevItem = 1;
                if (cbOrderBy.Items.Count > 0)
                {
                    _prevItem = cbOrderBy.SelectedIndex;
                    cbOrderBy.Items.Clear();
                }

                cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_LBL_NAME"));
                cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_LBL_DATE"));
                cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_LBL_DESCRIPTION"));

                // Changing SelectedIndex raises cbOrderBy_SelectedIndexChanged, which reloads the
                // list. On the first call cbAscDesc is still empty at this point, so that load
                // adds no ASC or DESC keyword.
                cbOrderBy.SelectedIndex = _prevItem;

                // Direction defaults to index 0 (ascending) when the combo is first filled.
                _prevItem = 0;
                if (cbAscDesc.Items.Count > 0)
                {
                    _prevItem = cbAscDesc.SelectedIndex;
                    cbAscDesc.Items.Clear();
                }

                cbAscDesc.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_ASC"));
                cbAscDesc.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_DESC"));

                cbAscDesc.SelectedIndex = _prevItem;
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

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
            this.buttonCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Double;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonCancel.ForeColorButton = System.Drawing.Color.Black;
            this.buttonCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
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
            this.buttonCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Fill;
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
            this.buttonOK.CheckedState = LorviDor.IpdButton.enumCheckState.Double;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonOK.ForeColorButton = System.Drawing.Color.Black;
            this.buttonOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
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
            this.buttonOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.TextAjust = LorviDor.IpdButton.enumTextAjust.Fill;
            this.buttonOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.buttonOK.TextButton = "OK";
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
            this.btnSearchCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Double;
            this.btnSearchCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearchCancel.Enabled = false;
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
            this.btnSearchCancel.Margin = new System.Windows.Forms.Padding(6);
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
            this.btnSearchCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.btnSearchCancel.TabIndex = 4;
            this.btnSearchCancel.Text = "X";
            this.btnSearchCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Fill;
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

		/// <summary>
		/// Builds the SELECT from the search text and the two combos, runs it through a CIpRemoteDb
		/// instance created for this call, and adds one DictionaryItem per row. An empty or blank
		/// search lists every permitted row; otherwise a row matches when its Name or Description
		/// contains any of the words, ignoring case.
		/// </summary>
		private void FillDictionaryList(string _search)
		{
            CIpRemoteDb.CIpRemoteDb _cIpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader _dr = null;
						
			try
			{
                _cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("FillDictionaryList", m_LogType);

                string requestSearch = _search.Trim();
                string request = "";
                // The list is cleared before the query, so a failed query leaves it empty.
                listBox1.Items.Clear();
                if (requestSearch.Length == 0)
                {
                    request = "SELECT ID, Name, Description, Date FROM KeyWordTree WHERE " + UserManager.CUserManager.UserManager.DictionaryClause + " ORDER BY ";
                    
                    // Each sort column has fixed tie-breakers after it. Only the first key takes
                    // the ASC/DESC choice; a trailing "desc" applies only to Description.
                    switch(cbOrderBy.SelectedIndex)
                    {
                        case (int)EnumOrderBy.Date :
                            request += "Date ";
                            switch(cbAscDesc.SelectedIndex)
                            {
                                    case (int)EnumAscDesc.Asc :
                                        request += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc :
                                        request += "DESC ";
                                        break;//EnumAscDesc
                            }
                            // Example: Date with Desc gives "ORDER BY Date DESC  ,Name,Description
                            // desc ".
                            request += " ,Name,Description desc ";
                            break;//EnumOrderBy
                        case (int)EnumOrderBy.Description :
                            request += "Description ";
                            switch(cbAscDesc.SelectedIndex)
                            {
                                    case (int)EnumAscDesc.Asc :
                                        request += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc :
                                        request += "DESC ";
                                        break;//EnumAscDesc
                            }
                            request += " ,Date,Name ";
                            break;//EnumOrderBy	
                        case (int)EnumOrderBy.Name :
                            request += "Name ";
                            switch(cbAscDesc.SelectedIndex)
                            {
                                    case (int)EnumAscDesc.Asc :
                                        request += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc :
                                        request += "DESC ";
                                        break;//EnumAscDesc
                            }
                            request += " ,Date,Description desc ";
                            break;//EnumOrderBy
                    }    

                    rc = _cIpRemoteDb.Select(ref _dr, request);
                }

				else
				{
					// '?' is the escape character declared in ESCAPE '?'. Literal '?' must be
					// doubled first; otherwise the '?' inserted before '_' and '%' would be
					// doubled as well. Example: "a_b%" becomes "a?_b?%", so the wildcards match
					// literally.
					requestSearch=requestSearch.Replace("?","??");
					requestSearch=requestSearch.Replace("_","?_");
					requestSearch=requestSearch.Replace("%","?%");								
					// Each space-separated word becomes its own parameter; repeated spaces are
					// skipped so no empty word is produced.
					string[] _words = requestSearch.ToUpper().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
					request="SELECT ID, Name, Description, Date FROM KeyWordTree WHERE " + UserManager.CUserManager.UserManager.DictionaryClause + " AND ((UPPER(Name) LIKE @1 ESCAPE '?') OR (UPPER(Description) LIKE @1 ESCAPE '?') ";
					// The trimmed search is non-empty here, so there is at least one word.
					// Wrapping a word in '%' makes it a substring match, and the upper-casing
					// above pairs with UPPER() in the SQL.
					_words[0]="%"+_words[0]+"%";
					// Word i is referenced as parameter @(i+1), and each word adds an OR pair.
					// Example: "red car" gives @1='%RED%' and @2='%CAR%', so a row matches if
					// either word appears in Name or Description.
					for (int _i=1; _i<_words.Length;_i++)
					{
						request+="OR (UPPER(Name) LIKE @"+((_i+1).ToString())+" ESCAPE '?') OR (UPPER(Description) LIKE @"+((_i+1).ToString())+" ESCAPE '?') ";
						_words[_i]="%"+_words[_i]+"%";
					}	
                    
                    // Closes the parenthesis that groups all the OR terms, so the dictionary
                    // clause is ANDed with the whole search.
                    request+=") ORDER BY ";
                    switch(cbOrderBy.SelectedIndex)
                    {
                        case (int)EnumOrderBy.Date :
                            request += "Date ";
                            switch(cbAscDesc.SelectedIndex)
                            {
                                    case (int)EnumAscDesc.Asc :
                                        request += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc :
                                        request += "DESC ";
                                        break;//EnumAscDesc
                            }
                            request += " ,Name,Description desc ";
                            break;//EnumOrderBy
                        case (int)EnumOrderBy.Description :
                            request += "Description ";
                            switch(cbAscDesc.SelectedIndex)
                            {
                                    case (int)EnumAscDesc.Asc :
                                        request += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc :
                                        request += "DESC ";
                                        break;//EnumAscDesc
                            }
                            request += " ,Date,Name ";
                            break;//EnumOrderBy	
                        case (int)EnumOrderBy.Name :
                            request += "Name ";
                            switch(cbAscDesc.SelectedIndex)
                            {
                                    case (int)EnumAscDesc.Asc :
                                        request += "ASC ";
                                        break;
                                    case (int)EnumAscDesc.Desc :
                                        request += "DESC ";
                                        break;//EnumAscDesc
                            }
                            request += " ,Date,Description desc ";
                            break;//EnumOrderBy
                    }    
                    // The words array is passed as the values for @1, @2 and so on, in the same
                    // order.
                    rc = _cIpRemoteDb.Select(ref _dr, request,_words);
				}
                    
				if (rc == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
					{
                        int position = 0;
						while (_dr.Read())
						{
							string _descr;
							_descr = Convert.ToString(_dr.GetValue(2));
							// Line breaks in a description are replaced with spaces so each entry
							// stays on one list line.
							_descr = _descr.Replace('\r',' ');
							_descr = _descr.Replace('\n',' ');
							
                            listBox1.Items.Add(new DictionaryItem(Convert.ToInt32(_dr.GetValue(0)), Convert.ToString(_dr.GetValue(1)), _descr, Convert.ToDateTime(_dr.GetValue(3))));
						
                            // position equals the index of the item just added, so the row
                            // matching the constructor's ID becomes the selection.
                            if (m_SelectedDicoID == _dr.GetInt32(0))
                                listBox1.SelectedIndex = position;
                            
                            position ++;
						}
                        _dr.Close();
                        _dr = null;
					}
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
            finally
            {
                // Closes the reader if the read loop did not finish, for example after an
                // exception, and always releases the database helper. Its own errors are logged so
                // they do not escape the finally block.
                try
                {
                    if(_dr != null)
                    {
                        _dr.Close();
                        _dr = null;
                    }
                    if(_cIpRemoteDb != null)
                    {
                        _cIpRemoteDb.Destroy();
                        _cIpRemoteDb = null;
                    }
                }
                catch(Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
		}

		private void frmChooseDBTree_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                // Runs for OK and Cancel alike, so the ID is recorded from the selection whatever
                // the DialogResult is. Callers must check DialogResult as well.
                if (this.listBox1.SelectedItem != null && this.listBox1.SelectedIndex != -1)
				{
					this.m_KeywordTreeIDToOpen = ((DictionaryItem)this.listBox1.SelectedItem).ID;
				}
				else
				{
					this.m_KeywordTreeIDToOpen = -1;
				}
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		private void listBox1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// A double-click acts as OK only when a row is selected; otherwise it does
				// nothing.
				if ((this.listBox1.SelectedIndex != -1))
				{
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		private void btnSearchCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Setting Text to "" afterwards raises txtSearch_TextChanged, which loads the
				// unfiltered list again when the box was not already empty.
				FillDictionaryList("");
				txtSearch.Text = "";
				btnSearchCancel.Enabled=false;			
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		private void txtSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				String _search = txtSearch.Text;
				_search = _search.Trim();

				// Only Enter triggers a search here. Every edit already searches through
				// TextChanged, so this refreshes the list with the same text.
				if (e.KeyChar == '\r')
				{
					FillDictionaryList(_search);
				}
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		private void txtSearch_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				String _search = txtSearch.Text;
				_search = _search.Trim();
				// A blank or whitespace-only search counts as empty: the full list is shown and
				// the clear button is disabled.
				if (_search.Length>0)
				{
					btnSearchCancel.Enabled=true;
					FillDictionaryList(_search);
				}
				else
				{
					FillDictionaryList("");
					btnSearchCancel.Enabled=false;
				}	
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		private void txtSearch_Enter(object sender, System.EventArgs e)
		{
			try
			{
				// While the search box has focus, Enter must not press OK and close the dialog, so
				// the accept button is detached until txtSearch_Leave restores it.
				this.AcceptButton=null;
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		private void txtSearch_Leave(object sender, System.EventArgs e)
		{
			try
			{
				this.AcceptButton=buttonOK;
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}		
		}

        private void cbOrderBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Passes the raw text; FillDictionaryList trims it itself.
                FillDictionaryList(txtSearch.Text);
            }
            catch (Exception _e) { Log.CLog.Log.AddException(m_LogType, _e); }
        }

        private void cbAscDesc_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FillDictionaryList(txtSearch.Text);
            }
            catch (Exception _e) { Log.CLog.Log.AddException(m_LogType, _e); }
        }
	}

	/// <summary>
	/// Read-only holder for one KeyWordTree row. Its ToString supplies the text shown in the list
	/// box, and its ID is what the dialog returns.
	/// </summary>
	public class DictionaryItem
	{
		private string m_Name;
		private string m_Description;
		private int m_ID;
        private DateTime m_Date;

		public string Name
		{
			get{ return m_Name;	}
		}
		public string Description
		{
			get{ return m_Description;	}
		}
		public int ID
		{
			get{ return m_ID;	}
		}

        public DateTime Date
        {
            get { return m_Date; }
        }

        public DictionaryItem(int _id, string _name, string _desc, DateTime _date)
		{
			try
			{
				this.m_ID = _id;
				this.m_Name = _name;
				this.m_Description = _desc;
                this.m_Date = _date;
			}
			catch{}
		}

        /// <summary>
        /// Builds an item with only an ID, empty name and description, and the current time as its
        /// date.
        /// </summary>
        public DictionaryItem(int _id)
        {
            try
            {
                this.m_ID = _id;
                this.m_Name = "";
                this.m_Description = "";
                this.m_Date = DateTime.Now;
            }
            catch { }
        }
        
        /// <summary>
        /// Produces "[date]  name  (description)" using the date string from CUtil. It returns an
        /// empty string if formatting throws.
        /// </summary>
        public override string ToString()
		{
			try
			{
                return "[" + RenlaNix.CUtilities.CUtil.DateTimeToDateString(m_Date) + "]  " + this.m_Name + "  (" + this.m_Description + ")";
			}
			catch{}
            return "";
		}	
	}
}	
