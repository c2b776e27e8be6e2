/*
 * Shows the log sheet hierarchy as a tree and, beside it, a list of log sheets read from the
 * database. The list is filtered by the selected tree node and by words typed in the search box,
 * and sorted by the chosen column and direction. Load fills the sort combos from the caller's
 * search params, builds the tree, then hooks the combo and tree events, so later changes of text,
 * sort or tree selection rerun BuildListOfLogSheets with a SQL tail from GetSearchCriteria. OK
 * only sets a flag; the Closing handler then calls SaveControls, which stores the picked log sheet
 * and writes the filter back into the shared LogSheetSearchParams, or cancels the close when
 * nothing is picked. Most methods catch and log their own exceptions under the log-sheet event
 * type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RenlaNix;
using TorvoLinReturnCode;
using TorvoLinReturnCode.General;
using JallaDex;
using CLog = Log.CLog;
using ErrorManager;
using UserManager;
using LoggingManager;
using IpdDataObject;

namespace LoggingManager
{
    /// <summary>
    /// Dialog that lets the user pick a log sheet to open.
    /// </summary>
    public class frmLogSheetOpen : LorviDor.IpdForm
	{
		#region Private Variables
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Event type code passed to every CLog.Log.AddException call in this form; the enum is
		/// cast to byte and then widened to int.
		/// </summary>
		private int m_LogType = (byte)RenlaNix.CIPRemoteConstants.EventType.Logsheet;
		private LorviDor.IpdButton btnCancel;
		private LorviDor.IpdButton btnOK;
		private System.Windows.Forms.Label lblLogSheetOpenHelp;
		private System.Windows.Forms.Label lblListOfLogSheet;
		/// <summary>
		/// Set only by SaveControls during a validated OK close, so after a cancel it keeps
		/// whatever it held before, null on a fresh dialog.
		/// </summary>
		private IpdDataObject.Logsheet m_SelectedLogsheet;
		/// <summary>
		/// The constructor replaces this default instance with the caller's object, which may be
		/// null; SaveControls writes the final filter back into it so the caller can reuse it next
		/// time.
		/// </summary>
		private LogSheetSearchParams m_lsSearchParams = new LogSheetSearchParams();
		private System.Windows.Forms.Panel panelTree;
		private LorviDor.IpdTreeView treeEvents;
		private System.Windows.Forms.ListView lvLogSheets;
		private System.Windows.Forms.ColumnHeader lsDummy;
		private System.Windows.Forms.ColumnHeader lsName;
		private System.Windows.Forms.ColumnHeader lsDate;
		private System.Windows.Forms.ColumnHeader lsDescription;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ComboBox cbOrderBy;
		private System.Windows.Forms.Label lOrderBy;
		private LorviDor.IpdButton btnSearchCancel;
		private System.Windows.Forms.Label lblLogSheetName;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.ComboBox cbAscDesc;
		/// <summary>
		/// Set by btnOK_Click and read by the Closing handler; reset to false when validation fails
		/// so that a later Cancel closes without validating.
		/// </summary>
		private bool m_OkClicked = false;
		#endregion Private Variables
		/// <summary>
		/// Both enums are cast straight from combo SelectedIndex values, so their order must match
		/// the order in which InitControls adds the combo items.
		/// </summary>
		private enum EnumOrderBy { Name,Date,Description};
		private enum EnumAscDesc { Asc,Desc};
		#region Public Methodss

		public LogSheetSearchParams LsSearchParams
		{
			get
			{
				return m_lsSearchParams;
			}
			set
			{
				m_lsSearchParams = value;
			}
		}
		public IpdDataObject.Logsheet SelectedLogSheet
		{
			get
			{
				return m_SelectedLogsheet;
			}
		}
		/// <summary>
		/// _parms may be null; InitControls then falls back to default sort settings.
		/// </summary>
		public frmLogSheetOpen(LogSheetSearchParams _parms)
		{
			InitializeComponent();
			m_lsSearchParams = _parms;

			ChangeLanguage();
			ChangeColors();

		}
		public void ChangeLanguage()
		{
			try
			{
				btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
				lblLogSheetOpenHelp.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_SELECTSHTOOPEN");
				lblListOfLogSheet.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_LOGSHLIST");
				lsDummy.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_DUMMY");
				lsName.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_NAME");
				lsDate.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_DATE");
				lsDescription.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_DESCRIPTION");
				lblLogSheetName.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_NAME");
				lOrderBy.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_ORDERBY");
				this.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_OPENLOGSH");

			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException( m_LogType, ex);
			}

		}

		public void ChangeColors()
		{
			try
			{
				TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch (System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex );
			}
		}
		#endregion


		/// <summary>
		/// Builds the text appended after the WHERE conditions: an optional AND group of LIKE
		/// tests, then ORDER BY. Example: "ab_c it's" is uppercased and split into "AB_C" and
		/// "IT'S"; the first gives " AND (((UPPER(Logsheet.Name) LIKE '%AB?_C%' ESCAPE '?') OR
		/// (...Description...))", the second adds " OR " and the same test with "IT''S", and ") "
		/// closes the group. Returns whatever was built so far if an exception is logged.
		/// </summary>
		private string GetSearchCriteria()
		{
			string clause="";
			try
			{
				string txt = txtSearch.Text.Trim();
				if(txt.Length>0)
				{
					// Splitting on single spaces yields empty entries for runs of spaces, which
					// the loop skips.
					string[] terms = txt.ToUpper().Split(new Char[] {' '}); 
					for (int i = 0; i < terms.Length; i++)
					{
						terms[i] = terms[i].Trim();
						if(terms[i].Length == 0)
						{
							continue;
						}
			
						// '?' is the LIKE escape character, so it is doubled first; doing it after
						// the other replacements would double the escapes just added for '_' and
						// '%'.
						terms[i] = terms[i].Replace("?","??").Replace("_","?_").Replace("%","?%");

						if(clause.Length==0)
						{
							clause+=" AND (";
						}
						// " AND (" is exactly 6 characters, so OR is added only before the second
						// and later terms.
						if(clause.Length>6)
						{
							clause+=" OR ";
						}
						// Quote doubling comes after wildcard escaping so the term can sit inside
						// a SQL string literal.
						terms[i] = terms[i].Replace("'","''");
						clause += "((UPPER(Logsheet.Name) LIKE '%" + terms[i] + "%' ESCAPE '?') OR " +
							"(UPPER(Logsheet.Description) LIKE '%" + terms[i] + "%' ESCAPE '?'))";
					}
					if(clause.Length>0)
					{
						clause+=") ";
					}
				}

				// ORDER BY is appended even when there is no search text, so this tail must be the
				// last part of the query.
				clause+=" ORDER BY ";
				switch ((EnumOrderBy)cbOrderBy.SelectedIndex)
				{
					case EnumOrderBy.Date:
						clause +="Logsheet.[Date] ";
						switch ((EnumAscDesc)cbAscDesc.SelectedIndex)
						{
							case EnumAscDesc.Asc:
								clause +="ASC ";
								break;
							case EnumAscDesc.Desc:
								clause +="DESC ";
								break;
						}
						// Secondary columns break ties between rows with equal primary sort
						// values.
						clause+=" ,Logsheet.Name,Logsheet.Description ";
						break;
					case EnumOrderBy.Description:
						clause +="Logsheet.Description ";
						switch ((EnumAscDesc)cbAscDesc.SelectedIndex)
						{
							case EnumAscDesc.Asc:
								clause +="ASC ";
								break;
							case EnumAscDesc.Desc:
								clause +="DESC ";
								break;
						}
						clause+=" ,Logsheet.[Date],Logsheet.Name ";
						break;
					case EnumOrderBy.Name:
						clause +="Logsheet.Name ";
						switch ((EnumAscDesc)cbAscDesc.SelectedIndex)
						{
							case EnumAscDesc.Asc:
								clause +="ASC ";
								break;
							case EnumAscDesc.Desc:
								clause +="DESC ";
								break;
						}
						clause+=" ,Logsheet.[Date],Logsheet.Description ";
						break;
				}
			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex );
			}
			return clause;
		}
		/// <summary>
		/// Runs the query for the current tree node, search text and sort, and refills the list
		/// view with one row per log sheet.
		/// </summary>
		private void BuildListOfLogSheets()
		{
			try
			{
				int parentID = -1;
			
				TreeNode curr = treeEvents.SelectedNode;
				if(curr!=null)
				{
					IpdDataObject.Logsheet log =(IpdDataObject.Logsheet)curr.Tag;
					// A null tag, a null ID or a log sheet of another event type leaves parentID
					// at -1, which drops the parent filter and lists log sheets from every parent.
					if(log!=null && !log.ID.IsNull && log.Type.Value == CIPRemoteConstants.EventType.Logsheet)
					{
						parentID = log.ID.Value;
					}
				}

				// Cleared before querying, so a failed query leaves an empty list.
				lvLogSheets.Items.Clear();

				// GetSearchCriteria must come last because its text ends with the ORDER BY clause.
				string q  =	"SELECT Logsheet.* FROM Logsheet " +
					"  WHERE Type = 3" +
					" AND "+CUserManager.UserManager.LogsheetClause + 
					(parentID >= 0 ? " AND NParentID = "+parentID.ToString() : "") +
					GetSearchCriteria();


				IpdDataObject.Logsheet qLogsheet = new IpdDataObject.Logsheet();
				System.Collections.Generic.List<IpdDataObject.Logsheet> logsheets;
				// On any result other than Default.OK the list stays empty.
				if( qLogsheet.SelectFromDB(q,new object[0],false,out logsheets)==Default.OK)
				{
					System.Collections.Generic.List<ListViewItem> litems = new System.Collections.Generic.List<ListViewItem>();
					ListViewItem item;
					foreach(IpdDataObject.Logsheet ls in logsheets)
					{
						// The first column holds the ID in the zero-width dummy column; Name is
						// sub-item 1, which QTP_SelectLogSheet matches on.
						item = new ListViewItem(ls.ID.ToString());
						item.SubItems.Clear();
						item.Text = ls.ID.ToString();
						item.SubItems.Add(ls.Name.Value);
						item.SubItems.Add(ls.Date.ToString());
						item.SubItems.Add(ls.Description.Value);
						// SaveControls reads the selected log sheet back from this tag.
						item.Tag = ls;
						litems.Add(item);
					}
					lvLogSheets.Items.AddRange(litems.ToArray());
				}
			}
			catch (System.Exception e)
			{
				CLog.Log.AddException(m_LogType, e );
			}
		}


		
		/// <summary>
		/// Fills the combos in enum order, applies saved or default sort settings, builds the tree,
		/// then attaches handlers.
		/// </summary>
		private void InitControls()
		{
			try
			{
				cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_NAME"));
				cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_DATE"));
				cbOrderBy.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_DESCRIPTION"));
				
				cbAscDesc.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_ASC"));
				cbAscDesc.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("KEYWORDGRID_DESC"));

				if(m_lsSearchParams==null)
				{ // default...
					// Index 1 is Date and index 0 is ascending, per the item order above.
					cbOrderBy.SelectedIndex = 1;
					cbAscDesc.SelectedIndex = 0;
				}
				else
				{
					cbOrderBy.SelectedIndex = m_lsSearchParams.OrderByIndex;
					cbAscDesc.SelectedIndex = m_lsSearchParams.AscDescIndex;
					// Assigning the text fires the designer-wired TextChanged handler when the
					// text changes, which builds the list.
					txtSearch.Text = m_lsSearchParams.LogSheetName;
				}
				BuildLogsheetTree();

				// Handlers are attached only after the initial values are set, so those
				// assignments do not trigger extra queries.
				cbOrderBy.SelectedIndexChanged += new System.EventHandler(cbOrderBy_SelectedIndexChanged);
				cbAscDesc.SelectedIndexChanged += new System.EventHandler(cbAscDesc_SelectedIndexChanged);
				treeEvents.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(treeEvents_AfterSelect);
			}
			catch (System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// Rebuilds the tree from LoggingManager's log hierarchy under one expanded root node
		/// tagged with the hierarchy root.
		/// </summary>
		private void BuildLogsheetTree()
		{
			try
			{
				treeEvents.Nodes.Clear();

				LorviDor.IpdTreeNode Node = new LorviDor.IpdTreeNode();

				Node.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EVENT_PARENT_ROOT_NODE");
				Node.Expanded = true;
				Node.Tag = LoggingManager.Instance.LogHierarchy.Root;
			
				treeEvents.Nodes.Add(Node);

				foreach(IpdDataObject.Logsheet l in LoggingManager.Instance.LogHierarchy.Root.ChildrenSorted)
				{
					if(l.Type.Value==RenlaNix.CIPRemoteConstants.EventType.Logsheet)
					{
						BuildLogsheetTree(l,Node);
					}
				}

			}
			catch (System.Exception ex)
			{
				CLog.Log.AddException( m_LogType, ex);
			}
		}

		/// <summary>
		/// Adds a node for _logsheet under ParentNode and recurses depth-first into its children of
		/// the Logsheet event type, in ChildrenSorted order.
		/// </summary>
		private void BuildLogsheetTree(IpdDataObject.Logsheet _logsheet , TreeNode ParentNode) 
		{

			try
			{
				//new tree
				LorviDor.IpdTreeNode Node = new LorviDor.IpdTreeNode();

				Node.Text = _logsheet.Name.Value;
				Node.Tag = _logsheet;

				ParentNode.Nodes.Add(Node);

				foreach(IpdDataObject.Logsheet l in _logsheet.ChildrenSorted)
				{
					if(l.Type.Value==RenlaNix.CIPRemoteConstants.EventType.Logsheet)
					{
						BuildLogsheetTree(l,Node);
					}
				}

			}
			catch (System.Exception ex)
			{
				CLog.Log.AddException( m_LogType, ex);
			}

		}
		
		/// <summary>
		/// Returns a resource key for the error message when no row is selected, otherwise null
		/// after storing the selection and saving the filter state.
		/// </summary>
		private string SaveControls()
		{
			string ErrMsg=null;
			try
			{
				if(lvLogSheets.SelectedItems==null || lvLogSheets.SelectedItems.Count==0)
				{
					ErrMsg =  "LOGGING_ERROR_NOLOGSHEETSELECTED";
					return ErrMsg;
				}
				// MultiSelect is false, so the first selected index is the only one.
				int pos = lvLogSheets.SelectedIndices[0];

				m_SelectedLogsheet = (IpdDataObject.Logsheet)lvLogSheets.Items[pos].Tag;

				if(m_lsSearchParams!=null)
				{
					// LogTreePK stays -1 unless the selected tree node's tag is a ClientDBNode of
					// LOGTREE type.
					m_lsSearchParams.LogTreePK = -1;
					TreeNode node = treeEvents.SelectedNode;
					if(node!=null && node.Tag !=null && node.Tag is ClientDBNode)
					{
						ClientDBNode cnode = (ClientDBNode)node.Tag;
						if(cnode!=null && cnode.NodeType == enumNodeType.LOGTREE)
						{
							m_lsSearchParams.LogTreePK = cnode.ID;
						}
					}
					m_lsSearchParams.OrderByIndex   = cbOrderBy.SelectedIndex;
					m_lsSearchParams.AscDescIndex   = cbAscDesc.SelectedIndex;
					m_lsSearchParams.LogSheetName   = txtSearch.Text;
				}


			}
			catch (System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return ErrMsg;
		}

		/// <summary>
		/// QTP Hook. For activities currently taking place on this Form.
		/// </summary>
		public bool QTP_SelectLogSheet(string LogSheetName)
		{
			// Selects rows whose Name column equals LogSheetName exactly; returns true if any
			// matched and false on no match or on a logged exception.
			bool found=false;
			try
			{
				lvLogSheets.SelectedIndices.Clear();

				foreach (ListViewItem item in lvLogSheets.Items) 
				{
					if(item.SubItems[1].Text == LogSheetName)
					{
						lvLogSheets.Items[item.Index].Selected= true;
						lvLogSheets.SelectedIndices.Add(item.Index);
						found =true;
					}
					else
					{
						lvLogSheets.Items[item.Index].Selected= false;
					}
				}
			}
			catch (System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex );
				return false;
			}
			return found;
		}
		private void txtSearch_Enter(object sender, System.EventArgs e)
		{
			try
			{
				// Removing the accept button lets Enter in the search box avoid closing the dialog
				// via OK; txtSearch_Leave restores it.
				this.AcceptButton = null;

			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException( m_LogType, ex);
			}
		}

		private void txtSearch_Leave(object sender, System.EventArgs e)
		{
			try
			{
				this.AcceptButton = btnOK;

			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

		}

		private void txtSearch_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Runs on every keystroke; the clear button is enabled only for non-blank text,
				// and the list is rebuilt each time.
				string txt = txtSearch.Text;
				txt = txt.Trim();
				if(txt.Length>0)
				{
					btnSearchCancel.Enabled = true;
				}
				else
				{
					btnSearchCancel.Enabled = false;
				}
				BuildListOfLogSheets();

			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		private void frmLogSheetOpen_Load(object sender, System.EventArgs e)
		{
			try
			{
				InitControls();
			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void frmLogSheetOpen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Only an OK close is validated, and not while the session is closing; Cancel
				// closes without touching the selection or the search params.
				if(m_OkClicked)
				{
					if(!this.IsSessionClosing)
					{
						string ErrMsg = SaveControls();
						if(ErrMsg!=null)
						{
                            CErrorManager.ErrorManager.AddError(this, ErrMsg);
							// Keeps the dialog open so the user can pick a row after the error is
							// shown.
							e.Cancel = true;
							m_OkClicked = false;
						}
					}
				}


			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void cbOrderBy_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Skips the query while the form is not yet shown.
				if(this.Visible)
				{
					BuildListOfLogSheets();
				}
			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void cbAscDesc_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.Visible)
				{
					BuildListOfLogSheets();
				}
			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

		}

		private void btnSearchCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				txtSearch.Text ="";

				btnSearchCancel.Enabled = false;
				BuildListOfLogSheets();

			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void treeEvents_Click(object sender, System.EventArgs e)
		{
		}

		private void treeEvents_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			try
			{
				// Rebuilding the list drops the old selection, so OK is disabled until
				// lvLogSheets_SelectedIndexChanged sees a new one.
				btnOK.Enabled = false;
				BuildListOfLogSheets();

			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}

		}

		private void treeEvents_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// PerformClick goes through btnOK_Click and the button's DialogResult.OK, so
				// double-click follows the same validated close path as the button.
				if(btnOK.Enabled)
				{
					btnOK.PerformClick();
				}
			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void lvLogSheets_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(lvLogSheets.SelectedIndices==null || lvLogSheets.SelectedIndices.Count==0)
				{
					btnOK.Enabled = false;
				}
				else
				{
					btnOK.Enabled = true;
				}

			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void lvLogSheets_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(btnOK.Enabled)
				{
					btnOK.PerformClick();
				}
			}
			catch(System.Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// btnOK's DialogResult is OK, so this click also closes the form; the flag tells
				// the Closing handler to validate first.
				m_OkClicked = true;

			}
			catch(System.Exception ex)
			{ 
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnCancel = new LorviDor.IpdButton();
			this.btnOK = new LorviDor.IpdButton();
			this.lblLogSheetOpenHelp = new System.Windows.Forms.Label();
			this.lblListOfLogSheet = new System.Windows.Forms.Label();
			this.panelTree = new System.Windows.Forms.Panel();
			this.lvLogSheets = new System.Windows.Forms.ListView();
			this.lsDummy = new System.Windows.Forms.ColumnHeader();
			this.lsName = new System.Windows.Forms.ColumnHeader();
			this.lsDate = new System.Windows.Forms.ColumnHeader();
			this.lsDescription = new System.Windows.Forms.ColumnHeader();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.treeEvents = new LorviDor.IpdTreeView();
			this.cbOrderBy = new System.Windows.Forms.ComboBox();
			this.lOrderBy = new System.Windows.Forms.Label();
			this.btnSearchCancel = new LorviDor.IpdButton();
			this.lblLogSheetName = new System.Windows.Forms.Label();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.cbAscDesc = new System.Windows.Forms.ComboBox();
			this.pnlControls.SuspendLayout();
			this.panelTree.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.cbOrderBy);
			this.pnlControls.Controls.Add(this.lOrderBy);
			this.pnlControls.Controls.Add(this.btnSearchCancel);
			this.pnlControls.Controls.Add(this.lblLogSheetName);
			this.pnlControls.Controls.Add(this.txtSearch);
			this.pnlControls.Controls.Add(this.cbAscDesc);
			this.pnlControls.Controls.Add(this.panelTree);
			this.pnlControls.Controls.Add(this.lblListOfLogSheet);
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnOK);
			this.pnlControls.Controls.Add(this.lblLogSheetOpenHelp);
			this.pnlControls.Location = new System.Drawing.Point(0, 20);
			this.pnlControls.Size = new System.Drawing.Size(818, 507);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.NotChecked;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Both;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(746, 475);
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
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundedRect;
			this.btnCancel.TabIndex = 2;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.modeNormalAdjust;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "&Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// btnOK
			// 
			this.btnOK.AutoCheck = false;
			this.btnOK.AutoPaintButton = true;
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
			this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnOK.Checked = false;
			this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.NotChecked;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Both;
			this.btnOK.Enabled = false;
			this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnOK.EnabledColorTo = System.Drawing.Color.White;
			this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOK.ForeColorButton = System.Drawing.Color.Black;
			this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnOK.IndexImageChecked = -1;
			this.btnOK.IndexImageDisable = -1;
			this.btnOK.IndexImageEnable = -1;
			this.btnOK.IndexImageMouseHover = -1;
			this.btnOK.LinkSurroundToAutoCheck = false;
			this.btnOK.Location = new System.Drawing.Point(680, 475);
			this.btnOK.MyImageList = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.NextControlToFocus = null;
			this.btnOK.PreviousControlToFocus = null;
			this.btnOK.RadiusButton = 2F;
			this.btnOK.ResizeSurroundedButton = 4;
			this.btnOK.ShowFocus = true;
			this.btnOK.Size = new System.Drawing.Size(60, 20);
			this.btnOK.SpaceSeparator = false;
			this.btnOK.Surround = false;
			this.btnOK.SurroundAllow = false;
			this.btnOK.SurroundColor = System.Drawing.Color.Empty;
			this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundedRect;
			this.btnOK.TabIndex = 1;
			this.btnOK.TabStop = false;
			this.btnOK.Text = "&OK";
			this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.modeNormalAdjust;
			this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnOK.TextButton = "&OK";
			this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblLogSheetOpenHelp
			// 
			this.lblLogSheetOpenHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLogSheetOpenHelp.Location = new System.Drawing.Point(16, 14);
			this.lblLogSheetOpenHelp.Name = "lblLogSheetOpenHelp";
			this.lblLogSheetOpenHelp.Size = new System.Drawing.Size(790, 32);
			this.lblLogSheetOpenHelp.TabIndex = 20;
			this.lblLogSheetOpenHelp.Text = "Select the Log Sheet and click on OK to open it.";
			this.lblLogSheetOpenHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblListOfLogSheet
			// 
			this.lblListOfLogSheet.Location = new System.Drawing.Point(12, 65);
			this.lblListOfLogSheet.Name = "lblListOfLogSheet";
			this.lblListOfLogSheet.Size = new System.Drawing.Size(220, 18);
			this.lblListOfLogSheet.TabIndex = 23;
			this.lblListOfLogSheet.Text = "Log Sheet List";
			this.lblListOfLogSheet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelTree
			// 
			this.panelTree.Controls.Add(this.lvLogSheets);
			this.panelTree.Controls.Add(this.splitter1);
			this.panelTree.Controls.Add(this.treeEvents);
			this.panelTree.Location = new System.Drawing.Point(11, 89);
			this.panelTree.Name = "panelTree";
			this.panelTree.Size = new System.Drawing.Size(795, 347);
			this.panelTree.TabIndex = 26;
			// 
			// lvLogSheets
			// 
			this.lvLogSheets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lsDummy,
            this.lsName,
            this.lsDate,
            this.lsDescription});
			this.lvLogSheets.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvLogSheets.FullRowSelect = true;
			this.lvLogSheets.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvLogSheets.HideSelection = false;
			this.lvLogSheets.Location = new System.Drawing.Point(221, 0);
			this.lvLogSheets.MultiSelect = false;
			this.lvLogSheets.Name = "lvLogSheets";
			this.lvLogSheets.Size = new System.Drawing.Size(574, 347);
			this.lvLogSheets.TabIndex = 27;
			this.lvLogSheets.UseCompatibleStateImageBehavior = false;
			this.lvLogSheets.View = System.Windows.Forms.View.Details;
			this.lvLogSheets.SelectedIndexChanged += new System.EventHandler(this.lvLogSheets_SelectedIndexChanged);
			this.lvLogSheets.DoubleClick += new System.EventHandler(this.lvLogSheets_DoubleClick);
			// 
			// lsDummy
			// 
			this.lsDummy.Text = "Dummy";
			this.lsDummy.Width = 0;
			// 
			// lsName
			// 
			this.lsName.Text = "Name";
			this.lsName.Width = 150;
			// 
			// lsDate
			// 
			this.lsDate.Text = "Date";
			this.lsDate.Width = 80;
			// 
			// lsDescription
			// 
			this.lsDescription.Text = "Description";
			this.lsDescription.Width = 400;
			// 
			// splitter1
			// 
			this.splitter1.Enabled = false;
			this.splitter1.Location = new System.Drawing.Point(218, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 347);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// treeEvents
			// 
			this.treeEvents.ActivatedNode = null;
			this.treeEvents.AllowDrop = true;
			this.treeEvents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.treeEvents.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeEvents.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.treeEvents.HideSelection = false;
			this.treeEvents.HScrollPos = 0;
			this.treeEvents.Indent = 39;
			this.treeEvents.ItemHeight = 16;
			this.treeEvents.Location = new System.Drawing.Point(0, 0);
			this.treeEvents.MultiSelect = true;
			this.treeEvents.Name = "treeEvents";
			this.treeEvents.ReadOnly = false;
			this.treeEvents.SelectedColor = System.Drawing.Color.LightSlateGray;
			this.treeEvents.SelectOnCollapse = true;
			this.treeEvents.SelectOnExpand = true;
			this.treeEvents.SelectOnRightClick = true;
			this.treeEvents.Size = new System.Drawing.Size(218, 347);
			this.treeEvents.TabIndex = 1;
			this.treeEvents.Text = "treeEvents";
			this.treeEvents.UseHightLightTracker = false;
			this.treeEvents.VScrollPos = 0;
			this.treeEvents.DoubleClick += new System.EventHandler(this.treeEvents_DoubleClick);
			this.treeEvents.Click += new System.EventHandler(this.treeEvents_Click);
			// 
			// cbOrderBy
			// 
			this.cbOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOrderBy.Location = new System.Drawing.Point(554, 65);
			this.cbOrderBy.Name = "cbOrderBy";
			this.cbOrderBy.Size = new System.Drawing.Size(121, 21);
			this.cbOrderBy.TabIndex = 32;
			// 
			// lOrderBy
			// 
			this.lOrderBy.Location = new System.Drawing.Point(554, 49);
			this.lOrderBy.Name = "lOrderBy";
			this.lOrderBy.Size = new System.Drawing.Size(72, 23);
			this.lOrderBy.TabIndex = 30;
			this.lOrderBy.Text = "label1";
			// 
			// btnSearchCancel
			// 
			this.btnSearchCancel.AutoCheck = false;
			this.btnSearchCancel.AutoPaintButton = true;
			this.btnSearchCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnSearchCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnSearchCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnSearchCancel.Checked = false;
			this.btnSearchCancel.CheckedState = LorviDor.IpdButton.enumCheckState.NotChecked;
			this.btnSearchCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSearchCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Both;
			this.btnSearchCancel.Enabled = false;
			this.btnSearchCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnSearchCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnSearchCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSearchCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSearchCancel.ForeColor = System.Drawing.Color.Red;
			this.btnSearchCancel.ForeColorButton = System.Drawing.Color.Red;
			this.btnSearchCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnSearchCancel.IndexImageChecked = -1;
			this.btnSearchCancel.IndexImageDisable = -1;
			this.btnSearchCancel.IndexImageEnable = -1;
			this.btnSearchCancel.IndexImageMouseHover = -1;
			this.btnSearchCancel.LinkSurroundToAutoCheck = false;
			this.btnSearchCancel.Location = new System.Drawing.Point(754, 65);
			this.btnSearchCancel.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
			this.btnSearchCancel.MyImageList = null;
			this.btnSearchCancel.Name = "btnSearchCancel";
			this.btnSearchCancel.NextControlToFocus = null;
			this.btnSearchCancel.PreviousControlToFocus = null;
			this.btnSearchCancel.RadiusButton = 2F;
			this.btnSearchCancel.ResizeSurroundedButton = 4;
			this.btnSearchCancel.ShowFocus = false;
			this.btnSearchCancel.Size = new System.Drawing.Size(40, 23);
			this.btnSearchCancel.SpaceSeparator = false;
			this.btnSearchCancel.Surround = false;
			this.btnSearchCancel.SurroundAllow = false;
			this.btnSearchCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnSearchCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundedRect;
			this.btnSearchCancel.TabIndex = 29;
			this.btnSearchCancel.TabStop = false;
			this.btnSearchCancel.Text = "X";
			this.btnSearchCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.modeNormalAdjust;
			this.btnSearchCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnSearchCancel.TextButton = "X";
			this.btnSearchCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnSearchCancel.Click += new System.EventHandler(this.btnSearchCancel_Click);
			// 
			// lblLogSheetName
			// 
			this.lblLogSheetName.Location = new System.Drawing.Point(234, 49);
			this.lblLogSheetName.Name = "lblLogSheetName";
			this.lblLogSheetName.Size = new System.Drawing.Size(296, 16);
			this.lblLogSheetName.TabIndex = 28;
			this.lblLogSheetName.Text = "Log Sheet name";
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(234, 65);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(296, 20);
			this.txtSearch.TabIndex = 27;
			this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
			this.txtSearch.Leave += new System.EventHandler(this.txtSearch_Leave);
			this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
			// 
			// cbAscDesc
			// 
			this.cbAscDesc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAscDesc.Location = new System.Drawing.Point(682, 65);
			this.cbAscDesc.Name = "cbAscDesc";
			this.cbAscDesc.Size = new System.Drawing.Size(64, 21);
			this.cbAscDesc.TabIndex = 31;
			// 
			// frmLogSheetOpen
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CanBeMaximized = true;
			this.CanBeMinimized = true;
			this.CancelButton = this.btnCancel;
			this.CanHideTitleBar = true;
			this.ClientSize = new System.Drawing.Size(818, 527);
			this.Minimize = true;
			this.Name = "frmLogSheetOpen";
			this.Text = "Open a Log Sheet";
			this.Load += new System.EventHandler(this.frmLogSheetOpen_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmLogSheetOpen_Closing);
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.panelTree.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
