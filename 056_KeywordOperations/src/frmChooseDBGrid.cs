/*
 * Dialog that lists keyword grid rows from the KeyWordGrid table and lets the user pick one.
 * FillKWGridList builds a query from the search text and the two sort combo boxes, then refills
 * listBox1 with ListItem entries. Typing in the search box, clearing it with the X button, or
 * changing either combo box runs it again. When the form closes, the selected entry is copied to
 * Output and the database object is destroyed. Calling ChangeTitleToDelete before a fill limits
 * the list to grids the user may delete.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace KeywordOperations
{
	/// <summary>
	/// Summary description for frmChooseDBGrid.
	/// </summary>
	public class frmChooseDBGrid : LorviDor.IpdForm
	{
	    #region Members

		/// <summary>
		/// The chosen record, which callers read through Output and GridID. It is set by a double
		/// click, by OK and by the Closing handler.
		/// </summary>
		private ListItem m_Output;
		/// <summary>
		/// When true, FillKWGridList keeps only rows the user may delete. It is set by
		/// ChangeTitleToDelete.
		/// </summary>
		private bool m_IsDelete;
		private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
		/// <summary>
		/// Result of the last Select, checked before the reader is used.
		/// </summary>
		TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode  rc;
		/// <summary>
		/// Log category passed to every exception log call on this form.
		/// </summary>
		private int m_LogType = 14;

		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Label lblGridName;
		private LorviDor.IpdButton btnSearchCancel;
		private System.Windows.Forms.Label lOrderBy;
		private System.Windows.Forms.ComboBox cbOrderBy;
		private System.Windows.Forms.ComboBox cbAscDesc;
		private LorviDor.IpdButton buttonOK;
		private LorviDor.IpdButton buttonCancel;
		private System.ComponentModel.Container components = null;

	    #endregion

	    #region Publics

		public ListItem Output
		{
			get
			{
				return m_Output;
			}
		}

		/// <summary>
		/// Returns -1 when nothing was chosen, so callers can test for a selection without checking
		/// Output for null.
		/// </summary>
		public int GridID
		{
			get
			{
				if (m_Output==null)
				{
					return -1;
				} 
				else
				{
					return m_Output.GridID;
				}
			}
		}

		#endregion

	    #region Constructors

		public frmChooseDBGrid()
		{
			InitializeComponent();

			try
			{
				ChangeColors();
				ChangeLanguage();

				m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("",false,m_LogType);

				// This item order must match EnumOrderBy (Name, Date, Description), and the next
				// two must match EnumAscDesc (Asc, Desc). FillKWGridList maps SelectedIndex
				// straight onto those enum values.
				cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_NAME"));
				cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_DATE"));
				cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_DESCRIPTION"));

				cbAscDesc.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_ASC"));
				cbAscDesc.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_DESC"));

				// Index 1 is Date and index 0 is Asc, so the list starts sorted by date,
				// ascending.
				cbOrderBy.SelectedIndex = 1;
				cbAscDesc.SelectedIndex = 0;

				// The handlers are attached only after the initial indexes are set, so those two
				// assignments do not run a query.
				cbOrderBy.SelectedIndexChanged+=new EventHandler(cbOrderBy_SelectedIndexChanged);
				cbAscDesc.SelectedIndexChanged+=new EventHandler(cbAscDesc_SelectedIndexChanged);
			}
			catch (System.Exception e)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, e);
				#endregion Log Exception.
			}
		}

	    #endregion

         #region Protected and Privates

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if( components != null )
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (System.Exception e)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, e);
				#endregion Log Exception.
			}
		}

		public void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch (System.Exception e)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, e);
				#endregion Log Exception.
			}
		}

		public void ChangeLanguage()
		{
			try
			{
				lblGridName.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_KWGRID_NAME");

				Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_CHOOSEFROMDB");
				lOrderBy.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_ORDERBY");
				buttonCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				buttonOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
			}
			catch (System.Exception e)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, e);
				#endregion Log Exception.
			}
		}

		/// <summary>
		/// Switches the dialog to delete mode. Call it before the list is filled, since m_IsDelete
		/// is read only while rows are added.
		/// </summary>
		public void ChangeTitleToDelete()
		{
			try
			{
				m_IsDelete = true;
				Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_DELETEKWGRID");
			}
			catch (System.Exception e)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, e);
				#endregion Log Exception.
			}
		}

		private void InitializeComponent()
		{
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblGridName = new System.Windows.Forms.Label();
            this.btnSearchCancel = new LorviDor.IpdButton();
            this.lOrderBy = new System.Windows.Forms.Label();
            this.cbOrderBy = new System.Windows.Forms.ComboBox();
            this.cbAscDesc = new System.Windows.Forms.ComboBox();
            this.buttonOK = new LorviDor.IpdButton();
            this.buttonCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.buttonCancel);
            this.pnlControls.Controls.Add(this.buttonOK);
            this.pnlControls.Controls.Add(this.cbOrderBy);
            this.pnlControls.Controls.Add(this.lOrderBy);
            this.pnlControls.Controls.Add(this.btnSearchCancel);
            this.pnlControls.Controls.Add(this.lblGridName);
            this.pnlControls.Controls.Add(this.txtSearch);
            this.pnlControls.Controls.Add(this.listBox1);
            this.pnlControls.Controls.Add(this.cbAscDesc);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(605, 366);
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
            // lblGridName
            // 
            this.lblGridName.Location = new System.Drawing.Point(24, 16);
            this.lblGridName.Name = "lblGridName";
            this.lblGridName.Size = new System.Drawing.Size(296, 16);
            this.lblGridName.TabIndex = 3;
            this.lblGridName.Text = "Keyword grid name";
            // 
            // btnSearchCancel
            // 
            this.btnSearchCancel.AutoCheck = false;
            this.btnSearchCancel.AutoPaintButton = true;
            this.btnSearchCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.btnSearchCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.btnSearchCancel.Checked = false;
            this.btnSearchCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CS_CheckOnClickButton;
            this.btnSearchCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearchCancel.Enabled = false;
            this.btnSearchCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchCancel.ForeColor = System.Drawing.Color.Red;
            this.btnSearchCancel.ForeColorButton = System.Drawing.Color.Black;
            this.btnSearchCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.Fit;
            this.btnSearchCancel.IndexImageChecked = -1;
            this.btnSearchCancel.IndexImageDisable = -1;
            this.btnSearchCancel.IndexImageEnable = -1;
            this.btnSearchCancel.IndexImageMouseHover = -1;
            this.btnSearchCancel.LinkSurroundToAutoCheck = false;
            this.btnSearchCancel.Location = new System.Drawing.Point(544, 32);
            this.btnSearchCancel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnSearchCancel.MyImageList = null;
            this.btnSearchCancel.Name = "btnSearchCancel";
            this.btnSearchCancel.RadiusButton = 2F;
            this.btnSearchCancel.ResizeSurroundedButton = 4;
            this.btnSearchCancel.ShowFocus = true;
            this.btnSearchCancel.Size = new System.Drawing.Size(40, 20);
            this.btnSearchCancel.SpaceSeparator = false;
            this.btnSearchCancel.Surround = false;
            this.btnSearchCancel.SurroundAllow = false;
            this.btnSearchCancel.SurroundColor = System.Drawing.Color.Empty;
            this.btnSearchCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Square;
            this.btnSearchCancel.TabIndex = 4;
            this.btnSearchCancel.Text = "X";
            this.btnSearchCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.CenterCenter;
            this.btnSearchCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.Fit;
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
            // 
            // cbAscDesc
            // 
            this.cbAscDesc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAscDesc.Location = new System.Drawing.Point(472, 32);
            this.cbAscDesc.Name = "cbAscDesc";
            this.cbAscDesc.Size = new System.Drawing.Size(64, 21);
            this.cbAscDesc.TabIndex = 6;
            // 
            // buttonOK
            // 
            this.buttonOK.AutoCheck = false;
            this.buttonOK.AutoPaintButton = true;
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.ButtonColorFrom = System.Drawing.Color.White;
            this.buttonOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttonOK.Checked = false;
            this.buttonOK.CheckedState = LorviDor.IpdButton.enumCheckState.CS_CheckOnClickButton;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.ForeColorButton = System.Drawing.Color.Black;
            this.buttonOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.Fit;
            this.buttonOK.IndexImageChecked = -1;
            this.buttonOK.IndexImageDisable = -1;
            this.buttonOK.IndexImageEnable = -1;
            this.buttonOK.IndexImageMouseHover = -1;
            this.buttonOK.LinkSurroundToAutoCheck = false;
            this.buttonOK.Location = new System.Drawing.Point(470, 337);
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
            this.buttonOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Square;
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.TextAjust = LorviDor.IpdButton.enumTextAjust.CenterCenter;
            this.buttonOK.TextAlign = LorviDor.IpdButton.enumTextAlign.Fit;
            this.buttonOK.TextButton = "OK";
            this.buttonOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoCheck = false;
            this.buttonCancel.AutoPaintButton = true;
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.buttonCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.buttonCancel.Checked = false;
            this.buttonCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CS_CheckOnClickButton;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColorButton = System.Drawing.Color.Black;
            this.buttonCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.Fit;
            this.buttonCancel.IndexImageChecked = -1;
            this.buttonCancel.IndexImageDisable = -1;
            this.buttonCancel.IndexImageEnable = -1;
            this.buttonCancel.IndexImageMouseHover = -1;
            this.buttonCancel.LinkSurroundToAutoCheck = false;
            this.buttonCancel.Location = new System.Drawing.Point(536, 337);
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
            this.buttonCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Square;
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.CenterCenter;
            this.buttonCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.Fit;
            this.buttonCancel.TextButton = "Cancel";
            this.buttonCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // frmChooseDBGrid
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(610, 389);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChooseDBGrid";
            this.ShowInTaskbar = false;
            this.Text = "Choose grid from DB";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmChooseDBGrid_Closing);
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Clears the list, then runs one of two SELECTs against KeyWordGrid. Both are limited by
		/// the user manager's keyword grid clause and ordered by the chosen column and direction,
		/// followed by two fixed tie-break columns. Errors are logged, not thrown, and the reader
		/// is closed on both the normal and the failing path.
		/// </summary>
		internal void FillKWGridList(string _search)
		{
			try
			{
				System.Data.SqlClient.SqlDataReader dr=null;
				try
				{
					string searchText=_search.Trim();
                    string SqlCommand = "";
                    listBox1.Items.Clear();

					// An empty or whitespace-only search lists every row the clause allows and
					// binds no parameters.
					if (searchText.Length==0)
					{

						SqlCommand+="SELECT ID, Name, Description, Date FROM KeyWordGrid WHERE "+UserManager.CUserManager.UserManager.KeywordGridClause+ " ORDER BY ";

						switch (cbOrderBy.SelectedIndex)
						{
							case (int)EnumOrderBy.Date:	
								SqlCommand+= "Date ";
								switch	(cbAscDesc.SelectedIndex)
								{
									case (int)EnumAscDesc.Asc:
										SqlCommand+= "ASC ";
										break;
									case (int)EnumAscDesc.Desc:
										SqlCommand+= "DESC ";
										break;
								}
								// Ties on date fall back to Name ascending, then Description
								// descending. The chosen direction applies only to the first
								// column.
								SqlCommand+= " ,Name,Description desc ";
								break;

							case (int)EnumOrderBy.Description:
								SqlCommand+= "Description ";
								switch	(cbAscDesc.SelectedIndex)
								{
									case (int)EnumAscDesc.Asc:
										SqlCommand+= "ASC ";
										break;
									case (int)EnumAscDesc.Desc:
										SqlCommand+= "DESC ";
										break;
								}
								SqlCommand+= " ,Date,Name ";
								break;

							case (int)EnumOrderBy.Name:	
								SqlCommand+= "Name ";
								switch	(cbAscDesc.SelectedIndex)
								{
									case (int)EnumAscDesc.Asc:
										SqlCommand+= "ASC ";
										break;
									case (int)EnumAscDesc.Desc:
										SqlCommand+= "DESC ";
										break;
								}
								SqlCommand+= " ,Date,Description desc ";
								break;
						}

						rc=m_IpRemoteDb.Select(ref dr, SqlCommand, new object[0]);

					}
					else
					{
						char[] separator = new char[] {' '};
						// Empty entries from repeated spaces are dropped, so no word becomes
						// "%%", which would match every row.
						string[] words=searchText.ToUpper().Split(separator, StringSplitOptions.RemoveEmptyEntries);
					    
						// Each word is matched against Name or Description, case-insensitively
						// because both sides are uppercased, and a row is listed if any word
						// matches. For "red  box" the words become "%RED%" and "%BOX%", bound to
						// @1 and @2, which gives four OR'd LIKE tests.
						SqlCommand+="SELECT ID, Name, Description, Date FROM KeyWordGrid WHERE "+UserManager.CUserManager.UserManager.KeywordGridClause+" AND (UPPER(Name) LIKE @1 OR UPPER(Description) LIKE @1 ";
						// words has at least one entry here, because the text was trimmed and
						// found non-empty before splitting.
						words[0]="%"+words[0]+"%";

						for (int i=1;i<words.Length;i++)
						{
							SqlCommand+="OR UPPER(Name) LIKE @"+(i+1)+" OR UPPER(Description) LIKE @"+(i+1)+" ";
							words[i]="%"+words[i]+"%";
						}

						SqlCommand+=") ORDER BY ";
						switch (cbOrderBy.SelectedIndex)
						{
							case (int)EnumOrderBy.Date:	
								SqlCommand+= "Date ";
								switch	(cbAscDesc.SelectedIndex)
								{
									case (int)EnumAscDesc.Asc:
										SqlCommand+= "ASC ";
										break;
									case (int)EnumAscDesc.Desc:
										SqlCommand+= "DESC ";
										break;
								}
								SqlCommand+= " ,Name,Description desc ";
								break;

							case (int)EnumOrderBy.Description:
								SqlCommand+= "Description ";
								switch	(cbAscDesc.SelectedIndex)
								{
									case (int)EnumAscDesc.Asc:
										SqlCommand+= "ASC ";
										break;
									case (int)EnumAscDesc.Desc:
										SqlCommand+= "DESC ";
										break;
								}
								SqlCommand+= " ,Date,Name ";
								break;

							case (int)EnumOrderBy.Name:	
								SqlCommand+= "Name ";
								switch	(cbAscDesc.SelectedIndex)
								{
									case (int)EnumAscDesc.Asc:
										SqlCommand+= "ASC ";
										break;
									case (int)EnumAscDesc.Desc:
										SqlCommand+= "DESC ";
										break;
								}
								SqlCommand+= " ,Date,Description desc ";
								break;
						}

						rc=m_IpRemoteDb.Select(ref dr, SqlCommand, words);
					}

					// Rows are read only when Select reports OK; otherwise the list stays empty.
					if (rc==TorvoLinReturnCode.General.Default.OK)
					{
						while (dr.Read())
						{
							string strDesc=Convert.ToString(dr.GetValue(2));
							// Line breaks in descriptions become spaces, so each entry stays on
							// one list line.
							strDesc = strDesc.Replace('\r',' ');
							strDesc = strDesc.Replace('\n',' ');

							if (m_IsDelete)
							{
								// Permission is checked per row ID, so in delete mode the list can
								// be shorter than the query result.
								int tempid=Convert.ToInt32(dr.GetValue(0));
								if (UserManager.CUserManager.UserManager.CanI(UserManager.KEYWORDGRID.KEYWORDGRID_DELETEGRID,tempid))
								{
									listBox1.Items.Add(new ListItem(tempid, Convert.ToString(dr.GetValue(1)),strDesc,Convert.ToDateTime(dr.GetValue(3))));
								}
							}
							else
							{
								listBox1.Items.Add(new ListItem(Convert.ToInt32(dr.GetValue(0)), Convert.ToString(dr.GetValue(1)),strDesc,Convert.ToDateTime(dr.GetValue(3))));
							}
						}
						dr.Close();
						dr=null;
					}
				}
				catch (System.Exception e)
				{
					#region Log Exception.
					Log.CLog.Log.AddException(m_LogType, e);
					#endregion Log Exception.
				}
				// A reader is still open here only when an exception interrupted the read; the
				// success path has already closed it and set it to null.
				if (dr!=null)
				{
					dr.Close();
					dr = null;
				}

			}
			catch (System.Exception e)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, e);
				#endregion Log Exception.
			}
		}

        private enum EnumOrderBy 
        { 
            Name, 
            Date, 
            Description
        }

        private enum EnumAscDesc 
        { 
            Asc, 
            Desc
        }

		#endregion

		/// <summary>
		/// Runs on every close, whatever the DialogResult, so Output holds the selected row even
		/// after Cancel. Callers should check DialogResult before using it.
		/// </summary>
		private void frmChooseDBGrid_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (listBox1.SelectedItem!=null && listBox1.SelectedIndex!=-1)
				{
					m_Output=(ListItem) listBox1.SelectedItem;
				}
				else
				{
					m_Output=null;
				}

				m_IpRemoteDb.Destroy(); 
			}
			catch (System.Exception ex)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, ex);
				#endregion Log Exception.
			}
		}

        public bool IsActivated
        {
            get
            {
                return false;
            }
        }

		public void AutoConnect()
		{ }

		public void DeActivate()
		{ }

		public void Leave(Control _newFocus)
		{ }

		/// <summary>
		/// A double click accepts the clicked entry and closes the dialog at once with OK.
		/// </summary>
		private void listBox1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (listBox1.SelectedIndex!=-1)
				{
					m_Output=(ListItem) listBox1.SelectedItem;
					DialogResult=DialogResult.OK;
					Close();
				}
			}
			catch (System.Exception ex)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, ex);
				#endregion Log Exception.
			}
		}

		/// <summary>
		/// Resets to the unfiltered list and disables the X button until text is typed again.
		/// </summary>
		private void btnSearchCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				FillKWGridList("");
				txtSearch.Text="";
				btnSearchCancel.Enabled=false;
			}
			catch (System.Exception ex)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, ex);
				#endregion Log Exception.
			}
		}

		private void txtSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// Every text change runs the query again. The X button is enabled only while the trimmed
		/// text is non-empty.
		/// </summary>
		private void txtSearch_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				string searchText=txtSearch.Text;
				searchText=searchText.Trim();
				if (searchText.Length>0)
				{
					btnSearchCancel.Enabled=true;
					FillKWGridList(searchText);
				}
				else
				{
					FillKWGridList("");
					btnSearchCancel.Enabled=false;
				}
			} 
			catch (Exception ex)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, ex);
				#endregion Log Exception.
			}
		}

		/// <summary>
		/// Clearing AcceptButton while the search box has focus keeps Enter from closing the dialog
		/// through OK. Leave restores it.
		/// </summary>
		private void txtSearch_Enter(object sender, System.EventArgs e)
		{
			try
			{
				AcceptButton=null;
			} 
			catch (Exception ex)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, ex);
				#endregion Log Exception.
			}
		}

		private void txtSearch_Leave(object sender, System.EventArgs e)
		{
			try
			{
				AcceptButton=buttonOK;
			} 
			catch (Exception ex)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, ex);
				#endregion Log Exception.
			}
		}

		/// <summary>
		/// Passes the untrimmed text, because FillKWGridList trims it itself.
		/// </summary>
		private void cbOrderBy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				FillKWGridList(txtSearch.Text);
			}
			catch (Exception ex)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, ex);
				#endregion Log Exception.
			}
		}

		private void cbAscDesc_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				FillKWGridList(txtSearch.Text);
				
			}
			catch (Exception ex)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, ex);
				#endregion Log Exception.
			}
		}

		/// <summary>
		/// With nothing selected, the dialog closes with Ignore and a null Output, overriding the
		/// button's OK result.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (listBox1.SelectedIndex != -1)
				{
					m_Output=(ListItem) listBox1.SelectedItem;
					DialogResult = DialogResult.OK;
				}
				else
				{
					m_Output=null;
					DialogResult = DialogResult.Ignore;
				}
				Close();
			}
			catch (System.Exception ex)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, ex);
				#endregion Log Exception.
			}
		}

		/// <summary>
		/// Output is left to the Closing handler, which still records any selected row.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
			catch (System.Exception ex)
			{
				#region Log Exception.
				Log.CLog.Log.AddException(m_LogType, ex);
				#endregion Log Exception.
			}
		}
	}
}
