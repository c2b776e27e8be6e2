/*
 * A dialog that shows the log-parent entries of the logging manager's hierarchy as a tree and lets
 * the user pick one as a log sheet's parent. On load, the tree is built and one ID is preselected:
 * the constructor's ID, else the last saved parent, else 0. Clicking OK only sets a flag. The
 * Closing handler then calls SaveControls, which copies the selected node's Logsheet ID and name
 * into EventParentID and EventParentName, or cancels the close with an error. A context menu lets
 * permitted users create a directory under the selected node and rebuild the tree around it.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using JallaDex;
using static RenlaNix.TorvoLinSystemColors;
using RenlaNix;
using ErrorManager;
using LorviDor;
using IpdDataObject;
using CLog = Log.CLog;

namespace LoggingManager
{
	/// <summary>
	/// Dialog for selecting the parent directory of a log sheet.
	/// </summary>
	public class frmSelectEventParent : IpdForm
	{
		private IpdButton btnCancel;
		private IpdButton btnOK;
		private System.Windows.Forms.Label lblWizardHelp;
		private System.Windows.Forms.Panel panel1;
		private IpdTreeView treeEvents;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Set only by SaveControls. It is -1 when the selected node's tag is null or its ID is
		/// zero or below.
		/// </summary>
		private int m_EventParentID;
		private string m_EventParentName = "";
		public int EventParentID
		{
			get
			{
				return m_EventParentID;
			}
			set
			{
				m_EventParentID = value;
			}
		}

		public string EventParentName
		{
			get
			{
				return m_EventParentName;
			}
			set
			{
				m_EventParentName = value;
			}
		}

		/// <summary>
		/// Caller's ID to preselect. It is used only when greater than 0.
		/// </summary>
		private int m_logsheetParentID = -1;
		/// <summary>
		/// Static, so it is shared by every instance and lets the next dialog reopen at the last
		/// saved parent.
		/// </summary>
		private static int  LastParentID = -1;
		/// <summary>
		/// Set by OK and read by the Closing handler, which clears it again after a failed save.
		/// </summary>
		private bool m_OkClicked;

		/// <summary>
		/// Category passed with every logged exception.
		/// </summary>
		private	int		m_LogType = 150;

		public frmSelectEventParent(int _parentID)
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				m_logsheetParentID = _parentID;
				InitializeComponent();
				
				ChangeColors();
				ChangeLanguage();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		public void ChangeLanguage()
		{
			try
			{
				this.btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
				lblWizardHelp.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EVENTPARENT_WIZHELP");
				this.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EVENTPARENT_WIZHELP");

				tsmiNewDirectory.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_NEWDIR");
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		public void ChangeColors()
		{
			try
			{
				//Change color from systems colors
				TorvoLinSystemColor.InitializeColor(this);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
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
			this.lblWizardHelp = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.treeEvents = new LorviDor.IpdTreeView();
			this.tsEventParent = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiNewDirectory = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlControls.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tsEventParent.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.panel1);
			this.pnlControls.Controls.Add(this.lblWizardHelp);
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnOK);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(445, 478);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.EnableUnChecked;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(376, 448);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RadiusButton = 2F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(60, 20);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.SpaceFixed;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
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
			this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.EnableUnChecked;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOK.ForeColorButton = System.Drawing.Color.Black;
			this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
			this.btnOK.IndexImageChecked = -1;
			this.btnOK.IndexImageDisable = -1;
			this.btnOK.IndexImageEnable = -1;
			this.btnOK.IndexImageMouseHover = -1;
			this.btnOK.LinkSurroundToAutoCheck = false;
			this.btnOK.Location = new System.Drawing.Point(310, 448);
			this.btnOK.MyImageList = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.RadiusButton = 2F;
			this.btnOK.ResizeSurroundedButton = 4;
			this.btnOK.ShowFocus = true;
			this.btnOK.Size = new System.Drawing.Size(60, 20);
			this.btnOK.SpaceSeparator = false;
			this.btnOK.Surround = false;
			this.btnOK.SurroundAllow = false;
			this.btnOK.SurroundColor = System.Drawing.Color.Empty;
			this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.SpaceFixed;
			this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleRight;
			this.btnOK.TextButton = "&OK";
			this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblWizardHelp
			// 
			this.lblWizardHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblWizardHelp.Location = new System.Drawing.Point(16, 29);
			this.lblWizardHelp.Name = "lblWizardHelp";
			this.lblWizardHelp.Size = new System.Drawing.Size(424, 56);
			this.lblWizardHelp.TabIndex = 23;
			this.lblWizardHelp.Text = "Select the new log sheet parent directory";
			this.lblWizardHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.treeEvents);
			this.panel1.Location = new System.Drawing.Point(8, 96);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(432, 312);
			this.panel1.TabIndex = 24;
			// 
			// treeEvents
			// 
			this.treeEvents.ActivatedNode = null;
			this.treeEvents.AllowDrop = true;
			this.treeEvents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.treeEvents.ContextMenuStrip = this.tsEventParent;
			this.treeEvents.Dock = System.Windows.Forms.DockStyle.Fill;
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
			this.treeEvents.Size = new System.Drawing.Size(432, 312);
			this.treeEvents.TabIndex = 0;
			this.treeEvents.Text = "treeEvents";
			this.treeEvents.UseHightLightTracker = false;
			this.treeEvents.VScrollPos = 0;
			this.treeEvents.DoubleClick += new System.EventHandler(this.treeEvents_DoubleClick);
			this.treeEvents.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeEvents_AfterSelect);
			// 
			// tsEventParent
			// 
			this.tsEventParent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNewDirectory});
			this.tsEventParent.Name = "tsEventParent";
			this.tsEventParent.Size = new System.Drawing.Size(180, 26);
			this.tsEventParent.Opening += new System.ComponentModel.CancelEventHandler(this.tsEventParent_Opening);
			// 
			// tsmiNewDirectory
			// 
			this.tsmiNewDirectory.Name = "tsmiNewDirectory";
			this.tsmiNewDirectory.Size = new System.Drawing.Size(179, 22);
			this.tsmiNewDirectory.Text = "toolStripMenuItem1";
			this.tsmiNewDirectory.Click += new System.EventHandler(this.tsmiNewDirectory_Click);
			// 
			// frmSelectEventParent
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(450, 501);
			this.Name = "frmSelectEventParent";
			this.Text = "Select the new log sheet parent directory";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSelectEventParent_Closing);
			this.Load += new System.EventHandler(this.frmSelectEventParent_Load);
			this.pnlControls.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tsEventParent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The button's DialogResult closes the form, and validation and saving happen in the
		/// Closing handler.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_OkClicked = true;
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void frmSelectEventParent_Load(object sender, System.EventArgs e)
		{
			try
			{
				InitControls();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void frmSelectEventParent_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Saving runs only when the close came from OK and the session is not closing.
				if(m_OkClicked)
					if(!IsSessionClosing)
					{
						string _errItem;
						string _errMess;

						//Perform Save
						_errMess = SaveControls(out _errItem);
						if(_errMess != null)
						{
							CErrorManager.ErrorManager.AddError(this, _errMess, _errItem);
							// Cancelling keeps the dialog open. Clearing the flag means a later
							// close through Cancel or the title bar skips the save.
							e.Cancel = true;
							m_OkClicked = false;
						}
					}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#region Control Methods
		private void InitControls()
		{
			try
			{
				// The button stays disabled until AfterSelect sees a selected node. Preselection
				// in BuildEventTree may enable it straight away.
				btnOK.Enabled = false;
				// For example, with _parentID 0 and LastParentID 7, the tree opens at 7. With no
				// positive ID and LastParentID -1, 0 is used, so only a node whose ID is 0 gets
				// selected.
				if(m_logsheetParentID > 0)
				{
					BuildEventTree(m_logsheetParentID);
				}
				else if(LastParentID != -1)
				{
					BuildEventTree(LastParentID);
				}
				else
				{
					BuildEventTree(0);
				}
				ChangeColors();
				ChangeLanguage();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		private void BuildEventTree(int _selID)
		{
			try
			{   
				// The tree is cleared first because this also runs again after a new directory is
				// created.
				treeEvents.Nodes.Clear();

				IpdTreeNode _roomnode = new IpdTreeNode();
				_roomnode.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_EVENT_PARENT_ROOT_NODE");
				_roomnode.Expanded = true;
				// The root node carries the hierarchy root, so confirming the root still goes
				// through SaveControls.
				_roomnode.Tag = LoggingManager.Instance.LogHierarchy.Root;
				treeEvents.Nodes.Add(_roomnode);
				// Refreshes the manager's hierarchy, then blocks the UI thread for 500 ms before
				// its children are read.
				LoggingManager.Instance.RefreshHierarchy();
				Thread.Sleep(500);

				foreach(Logsheet child in LoggingManager.Instance.LogHierarchy.Root.ChildrenSorted)
				{
					if(child.Type.Value == CIPRemoteConstants.EventType.TYPE_LOG_PARENT)
					{
						BuildEventTree(child, _roomnode, _selID);
					}
				}

				// Expands every top-level node. The inner loop repeats this once for each level-0
				// node, with the same result.
				foreach(IpdTreeNode node in treeEvents.Nodes)
				{
					if(node.Level == 0)
					{
						foreach(IpdTreeNode mainNode in treeEvents.Nodes)
						{
							mainNode.Expand();
						}
					}
				}
				
				treeEvents.Refresh();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#region Build NewsTree
		private void BuildEventTree(Logsheet _logsheet, TreeNode ParentNode, int _selID)
		{
			try
			{
				// Only log-parent entries become nodes, so anything under another type is never
				// shown.
				if(_logsheet.Type.Value == CIPRemoteConstants.EventType.TYPE_LOG_PARENT)
				{
					IpdTreeNode _node = new IpdTreeNode();
					_node.Text = _logsheet.Name.Value;
					_node.Tag = _logsheet;
					ParentNode.Nodes.Add(_node);

					// A matching node is expanded, scrolled into view, selected and added to the
					// tree's own selection list.
					if(_logsheet.ID.Value == _selID)
					{
						_node.Expand();
						_node.EnsureVisible();
						treeEvents.SelectedNode = _node;

						treeEvents.NodeselectedList.Add(_node);
					}

					foreach(Logsheet _child in _logsheet.ChildrenSorted)
					{
						if(_child.Type.Value == CIPRemoteConstants.EventType.TYPE_LOG_PARENT)
						{
							BuildEventTree( _child, _node, _selID);
						}
					}
					
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		/// <summary>
		/// A depth-first search that casts each node's Tag to ClientDBNode and returns the first
		/// node whose ID matches, or null. A failed cast is logged and yields null.
		/// </summary>
		public TreeNode CheckNode(TreeNodeCollection _nodecoll, int _selID)
		{
			TreeNode _retNode = null;

			try
			{
				if(	_nodecoll != null &&
					_nodecoll.Count > 0)
				{
					foreach(TreeNode _node in _nodecoll)
					{
						if(((ClientDBNode)_node.Tag).ID == _selID)
						{
							_retNode = _node;
							return _retNode;
						}
						_retNode = CheckNode(_node.Nodes, _selID);
						if(_retNode != null)
						{
							return _retNode;
						}
					}
					return null;
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return null;
		}
	
		private string SaveControls(out string _errInfo)
		{
			string _retStr = null;
			_errInfo = "";

			try
			{
				TreeNode _selNode = treeEvents.SelectedNode;
				// The returned value is a resource key for the error, and _errInfo stays empty.
				if(_selNode == null)
				{
					_retStr = "LOGGING_ERROR_EVENTPARENTNOSELECTION";
					return _retStr;
				}

				Logsheet _logsheet = (Logsheet) _selNode.Tag;
				if(_logsheet == null || _logsheet.ID.Value <= 0)
				{
					EventParentID = -1;
					EventParentName = "";
				}
				else
				{
					EventParentID = _logsheet.ID.Value;
					EventParentName = _logsheet.Name.Value;
				}
				// Stored even when it is -1. In that case the next dialog opened without a
				// positive ID builds with 0.
				LastParentID = EventParentID;
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			// Null means success. An exception is logged and also returns null, so the close goes
			// ahead.
			return _retStr;
		}
		#endregion
	
		private void treeEvents_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// A double-click behaves like pressing OK, which closes the form and triggers the
				// save in the Closing handler.
				btnOK.PerformClick();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void treeEvents_AfterSelect(object sender, System.EventArgs e)
		{
			try
			{
				TreeNode _selNode = treeEvents.SelectedNode;
				bool _btnOkEnabled = false;
				if(_selNode != null)
				{
					_btnOkEnabled = true;
				}
				btnOK.Enabled = _btnOkEnabled;
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private System.Windows.Forms.ContextMenuStrip tsEventParent;
		private System.Windows.Forms.ToolStripMenuItem tsmiNewDirectory;

		private delegate void m_DelegateBarItemClick();
		private void tsmiNewDirectory_Click(object sender, System.EventArgs e)
		{
			try
			{	
				// Queues DoNewDirectory through DoBeginInvoke instead of calling it inside the
				// click handler.
				RenlaNix.StaticMatrixFunction.DoBeginInvoke(new m_DelegateBarItemClick(this.DoNewDirectory), new object[0]);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		private void DoNewDirectory()
		{
			try
			{
				// The selected node's logsheet ID is the new directory's parent. A positive return
				// is taken as the new ID, and the tree is rebuilt with that node selected.
				int _id = LoggingManager.Instance.DoCreateLogTree(((Logsheet)treeEvents.SelectedNode.Tag).ID.Value, this);
				if(_id > 0)
					BuildEventTree(_id);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		private delegate void m_DelegateEventParentMenuOpening(object sender, System.ComponentModel.CancelEventArgs e);
		private void tsEventParent_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// The check runs before Opening returns, so setting Cancel stops the menu from
				// showing.
				EventParentMenuOpening(sender, e);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}

		private void EventParentMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Without the CREATE_LOGSHEET right, checked with the ID array {-1}, the menu is
				// cancelled, so no directory can be created.
				if(!UserManager.CUserManager.UserManager.CanI(UserManager.EVENT.CREATE_LOGSHEET, new int[]{-1}))
				{
					e.Cancel = true;
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(this.m_LogType, ex);
			}
		}

	}
}
