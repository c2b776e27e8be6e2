/*
 * Shows a dialog that lists, grouped by storage, the media items belonging to a given set of
 * logsheet-relevant media, each with a check box, and returns the checked ones through
 * SelectedMedias. The public constructor stores the input list and calls InitTreeview.
 * InitTreeview picks a query by the user's clip mode and builds one parent node per storage with a
 * child node per media. VerifySelectedMedias then rebuilds the selection from the checked child
 * nodes, and it runs again after every check change. Exceptions in each method are logged under
 * m_LogType and swallowed, so a failing query leaves an empty or partial tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;
using JallaDex;
using static RenlaNix.TorvoLinSystemColors;
using CIpDbParamManager;
using RenlaNix;
using UserManager;

namespace LoggingManager
{
	public class frmChooseRecorder : IpdForm
	{
		#region Member
		/// <summary>
		/// Input list from the constructor. It supplies the MediaID filter for the query and is the
		/// pool that checked nodes are mapped back to.
		/// </summary>
		private List<LogsheetRelevantMedia> m_LogsheetRelevantMedia;
		/// <summary>
		/// The same instance is cleared and refilled on every recompute, so a caller holding
		/// SelectedMedias sees the state at the moment it reads it.
		/// </summary>
		private List<LogsheetRelevantMedia> m_SelectedMedias = new List<LogsheetRelevantMedia>();
		public List<LogsheetRelevantMedia> SelectedMedias
		{
			get { return m_SelectedMedias; }
		}

		/// <summary>
		/// Cache of Media objects keyed by MediaID, so each media is loaded from the database at
		/// most once per InitTreeview; the cached objects become node Tags.
		/// </summary>
		private Dictionary<int, Media> m_OnlineMedias;

		/// <summary>
		/// Category passed with every exception this form logs.
		/// </summary>
		private static int m_LogType = 29;
		#endregion

		#region Constructor & Destructor

		/// <summary>
		/// Shared setup. The public constructor chains here first, so the controls exist before
		/// InitTreeview fills them.
		/// </summary>
		private frmChooseRecorder()
		{
			InitializeComponent();

			ChangeColors();
			ChangeLanguage();
		}

		/// <summary>
		/// Replaces the designer captions with resource strings. If a lookup throws, the remaining
		/// captions keep their designer text.
		/// </summary>
		public void ChangeLanguage()
		{
			try
			{
				Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_CHOOSE_RELREC_CAPTION");
				btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
				btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
				lbExplanation.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_CHOOSE_RELREC_HELP");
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

		#endregion

		#region Construktor
		/// <summary>
		/// Order matters: the list must be stored before InitTreeview reads it.
		/// </summary>
		public frmChooseRecorder(List<LogsheetRelevantMedia> _medias) : this()
		{
			m_LogsheetRelevantMedia = _medias;
			InitTreeview();
		}
		#endregion

		#region Overrides

		#region private

		private void InitTreeview()
		{
			try
			{
				string sql = "";

				// Builds the IN list. For MediaIDs 5 and 8 the loop yields "(5,8," and the
				// Substring call drops the trailing comma to give "(5,8)".
				string ids = "(";
				foreach (LogsheetRelevantMedia media in m_LogsheetRelevantMedia)
				{
					ids += media.MediaID.Value + ",";
				}
				ids = ids.Substring(0, ids.Length - 1) + ")";

				ipdTreeViewRecorders.Nodes.Clear();
				m_OnlineMedias = new Dictionary<int, Media>();

				IpdTreeNode treeNodeOffline;
				MediaItem item = new MediaItem();
				List<MediaItem> mediaitems = new List<MediaItem>();

				// Each query keeps online items on storages not in the offline state. Auto and the
				// default case take items on Clip-mode storages for media with an online Clip
				// item, or fall back to Auto-mode storages for media without one. Pref takes only
				// Clip storages. Manual adds, in both branches, a check for an online Auto item
				// with a Train asset. The ORDER BY keeps rows of one storage together, and the
				// grouping loop below relies on that.
				switch (CUserManager.UserManager.ClipMode)
				{
					case CIPRemoteConstants.Mode.Auto:
					default:
						sql = "( SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser FROM MediaItem AS miSource JOIN Storage ON StorageID = Storage.ID " +
							 " JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 " +
							 " JOIN Media ON miSource.MediaID = Media.ID WHERE (miSource.Online = @1) AND (Storage.State != @2) AND (Storage.Mode = @4) " +
							 " AND (miSource.MediaID IN " + ids + ") " +
							 " AND EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @4 AND Online = @1 AND MediaID = miSource.MediaID ) AND " + CUserManager.UserManager.AssetItemClause + " ) " +

							 " UNION ( SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser " +
							 " FROM MediaItem AS miSource JOIN Storage ON StorageID = Storage.ID " +
							 " JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 " +
							 " JOIN Media ON miSource.MediaID = Media.ID WHERE (miSource.Online = @1) AND (Storage.State != @2) AND (Storage.Mode = @3) " +
							 " AND (miSource.MediaID IN " + ids + ") " +
							 " AND NOT EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @4 AND Online = @1 AND MediaID = miSource.MediaID ) " +
							 " AND EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @3 AND Online = @1 AND MediaID = miSource.MediaID ) " +
							 " AND " + CUserManager.UserManager.AssetItemClause + " ) " +
							 " ORDER BY Storage.Type,Storage.NumUser, Storage.Name, miSource.Camera ";
						// Values bind positionally to @1..@4; here @3 is Auto and @4 is Clip, so
						// @4 marks the preferred branch.
						item.SelectFromDB(sql, new object[] { CIPRemoteConstants.OnlineStatus.StateOnline, (byte)CIPRemoteConstants.StorageState.OFFLINE, (byte)CIPRemoteConstants.Mode.Auto, (byte)CIPRemoteConstants.Mode.Clip }, false, out mediaitems);
						break;
					case CIPRemoteConstants.Mode.Pref:
						sql = "( SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser FROM MediaItem AS miSource JOIN Storage ON StorageID = Storage.ID " +
							 " JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 " +
							 " JOIN Media ON miSource.MediaID = Media.ID WHERE (miSource.Online = @1) AND (Storage.State != @2) AND (Storage.Mode = @3) " +
							 " AND (miSource.MediaID IN " + ids + ") " +
							 " AND EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @3 AND Online = @1 AND MediaID = miSource.MediaID ) AND " + CUserManager.UserManager.AssetItemClause + " )" +
							 " ORDER BY Storage.Type,Storage.NumUser, Storage.Name, miSource.Camera ";
						// Pref uses only three parameters, so @3 here means Clip, not Auto.
						item.SelectFromDB(sql, new object[] { CIPRemoteConstants.OnlineStatus.StateOnline, (byte)CIPRemoteConstants.StorageState.OFFLINE, (byte)CIPRemoteConstants.Mode.Clip }, false, out mediaitems);
						break;
					case CIPRemoteConstants.Mode.Manual:
						sql = "( SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser FROM MediaItem AS miSource JOIN Storage ON StorageID = Storage.ID " +
							" JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 " +
							" JOIN Media ON miSource.MediaID = Media.ID WHERE (miSource.Online = @1) AND (Storage.State != @2) AND (Storage.Mode = @4) " +
							" AND (miSource.MediaID IN " + ids + ") " +
							" AND EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @4 AND Online = @1 AND MediaID = miSource.MediaID ) AND " +
							" EXISTS(SELECT 0 FROM MediaItem, AssetItem WHERE AssetItem.MediaItemID = MediaItem.ID " +
							" AND AssetItem.LsmID = 0 AND AssetItem.Type = @5 AND MediaItem.Mode = @3 AND MediaItem.Online = @1 AND " +
							" MediaID = miSource.MediaID AND " + CUserManager.UserManager.AssetItemClause + " ) " +
							" )" +
							" UNION ( SELECT DISTINCT miSource.*, miSource.Name, Storage.Type, Storage.Name, Media.Name, Storage.NumUser " +
							" FROM MediaItem AS miSource JOIN Storage ON StorageID = Storage.ID " +
							" JOIN AssetItem ON AssetItem.MediaItemID = miSource.ID and AssetItem.IsTrain = 1 AND AssetItem.LsmID = 0 " +
							" JOIN Media ON miSource.MediaID = Media.ID WHERE (miSource.Online = @1) AND (Storage.State != @2) AND (Storage.Mode = @3) " +
							" AND (miSource.MediaID IN " + ids + ") " +
							" AND NOT EXISTS(SELECT 0 FROM MediaItem WHERE Mode = @4 AND Online = @1 AND MediaID = miSource.MediaID ) " +
							" AND EXISTS(SELECT 0 FROM MediaItem, AssetItem WHERE AssetItem.MediaItemID = MediaItem.ID " +
							" AND AssetItem.LsmID = 0 AND AssetItem.Type = @5 AND MediaItem.Mode = @3 AND MediaItem.Online = @1 AND " +
							" MediaID = miSource.MediaID AND " + CUserManager.UserManager.AssetItemClause + " ) " +
							" AND " + CUserManager.UserManager.AssetItemClause + " ) " +
							 " ORDER BY Storage.Type,Storage.NumUser, Storage.Name, miSource.Camera ";
						// @5 is the Train asset item type used by both EXISTS subqueries.
						item.SelectFromDB(sql, new object[] { CIPRemoteConstants.OnlineStatus.StateOnline, (byte)CIPRemoteConstants.StorageState.OFFLINE, (byte)CIPRemoteConstants.Mode.Auto, (byte)CIPRemoteConstants.Mode.Clip, (byte)CIPRemoteConstants.AssetItemType.Train }, false, out mediaitems);
						break;
				}

				// Current parent node. Children are attached to whichever storage node was added
				// most recently.
				treeNodeOffline = new IpdTreeNode();
				Storage oldStorage = new Storage();
				List<int> usedMediaIDs = new List<int>();
				foreach (MediaItem mediaItem in mediaitems)
				{
					// Rows whose own item mode is Auto are never shown, whatever storage they came
					// from.
					if (mediaItem.Mode.Value == CIPRemoteConstants.Mode.Auto)
						continue;

					IpdTreeNode treeNodeMediaItem = null;
					// Only the first row per MediaID becomes a node, so each media appears once,
					// under the storage of its earliest row in sort order.
					if (!usedMediaIDs.Contains(mediaItem.MediaID.Value))
					{
						// The storage is loaded only when the StorageID changes from the previous
						// row, which works because the sort groups rows by storage.
						if (oldStorage.ID.Value != mediaItem.StorageID.Value)
						{
							Storage currStorage = new Storage();
							currStorage.ID.Value = mediaItem.StorageID.Value;
							currStorage.LoadFromDB(false);
							// Consecutive storages with the same name share one parent node rather
							// than getting a new one.
							if (treeNodeOffline.Text != currStorage.Name.Value)
							{
								treeNodeMediaItem = new IpdTreeNode();
								treeNodeMediaItem.CheckBoxMode = true;
								// Every node starts checked, so initially all listed media are
								// selected.
								treeNodeMediaItem.CheckState = CheckState.Checked;
								treeNodeMediaItem.Text = currStorage.Name.Value;
								ipdTreeViewRecorders.Nodes.Add(treeNodeMediaItem);
								treeNodeOffline = treeNodeMediaItem;
							}
							oldStorage = currStorage;
						}
						treeNodeMediaItem = new IpdTreeNode();
						treeNodeMediaItem.CheckBoxMode = true;
						treeNodeMediaItem.CheckState = CheckState.Checked;
						Media mediaOnline = null;
						if (m_OnlineMedias.ContainsKey(mediaItem.MediaID.Value))
						{
							mediaOnline = m_OnlineMedias[mediaItem.MediaID.Value];
						}
						else
						{
							mediaOnline = new Media();
							mediaOnline.ID.Value = mediaItem.MediaID.Value;
							mediaOnline.LoadFromDB(false);
							m_OnlineMedias.Add(mediaItem.MediaID.Value, mediaOnline);
						}
						usedMediaIDs.Add(mediaItem.MediaID.Value);
						treeNodeMediaItem.Text = mediaItem.Name.Value;
						// The Tag carries the Media so VerifySelectedMedias can match the node
						// back to the input list by ID.
						treeNodeMediaItem.Tag = mediaOnline;
						treeNodeOffline.Nodes.Add(treeNodeMediaItem);
					}
				}
				ipdTreeViewRecorders.ExpandAll();
				ipdTreeViewRecorders.VScrollPos = 0;
				// Sets the initial selection and the OK button state from the freshly built,
				// all-checked tree.
				VerifySelectedMedias();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Walks only storage nodes and their direct children. A storage node's own check state is
		/// ignored; only checked children count. Each child maps to the first input entry with the
		/// same MediaID, and Contains keeps any entry from being added twice.
		/// </summary>
		private void VerifySelectedMedias()
		{
			try
			{
				m_SelectedMedias.Clear();

				foreach (TreeNode treeNodeStorage in ipdTreeViewRecorders.Nodes)
				{
					foreach (TreeNode treenode in treeNodeStorage.Nodes)
					{
						if (((IpdTreeNode)treenode).CheckState == CheckState.Checked)
						{
							Media curMedia = (Media)treenode.Tag;
							LogsheetRelevantMedia lrm = m_LogsheetRelevantMedia.Find(
								delegate(LogsheetRelevantMedia l)
								{
									return l.MediaID.Value == curMedia.ID.Value;
								});
							if (lrm != null && !m_SelectedMedias.Contains(lrm)) m_SelectedMedias.Add(lrm);
						}
					}
				}
				// With nothing checked, OK is disabled, so the dialog can close with
				// DialogResult.OK only when at least one media is selected.
				if (m_SelectedMedias.Count > 0) btnOK.Enabled = true;
				else btnOK.Enabled = false;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#endregion

		#region Events
		/// <summary>
		/// Recomputes after every check toggle so SelectedMedias and the OK button stay in step
		/// with the tree.
		/// </summary>
		private void ipdTreeViewRecorders_AfterCheck(object sender, TreeViewEventArgs e)
		{
			try
			{
				VerifySelectedMedias();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region Designer Code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lbExplanation;
		private LorviDor.IpdTreeView ipdTreeViewRecorders;
		private LorviDor.IpdButton btnCancel;
		private LorviDor.IpdButton btnOK;
	
	
		/// <summary>
		/// Designer layout. The controls go into pnlControls from the base form; OK and Cancel are
		/// the accept and cancel buttons and set the matching DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lbExplanation = new System.Windows.Forms.Label();
			this.ipdTreeViewRecorders = new LorviDor.IpdTreeView();
			this.btnOK = new LorviDor.IpdButton();
			this.btnCancel = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.btnOK);
			this.pnlControls.Controls.Add(this.ipdTreeViewRecorders);
			this.pnlControls.Controls.Add(this.lbExplanation);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(283, 374);
			// 
			// lbExplanation
			// 
			this.lbExplanation.Location = new System.Drawing.Point(10, 14);
			this.lbExplanation.Name = "lbExplanation";
			this.lbExplanation.Size = new System.Drawing.Size(264, 36);
			this.lbExplanation.TabIndex = 0;
			this.lbExplanation.Text = "Choose the relevant recorders on which you want to create your protect media";
			this.lbExplanation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ipdTreeViewRecorders
			// 
			this.ipdTreeViewRecorders.ActivatedNode = null;
			this.ipdTreeViewRecorders.AllowDrop = true;
			this.ipdTreeViewRecorders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ipdTreeViewRecorders.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.ipdTreeViewRecorders.HideSelection = false;
			this.ipdTreeViewRecorders.HScrollPos = 0;
			this.ipdTreeViewRecorders.Indent = 20;
			this.ipdTreeViewRecorders.ItemHeight = 16;
			this.ipdTreeViewRecorders.Location = new System.Drawing.Point(10, 53);
			this.ipdTreeViewRecorders.MultiSelect = true;
			this.ipdTreeViewRecorders.Name = "ipdTreeViewRecorders";
			this.ipdTreeViewRecorders.ReadOnly = false;
			this.ipdTreeViewRecorders.SelectedColor = System.Drawing.Color.Transparent;
			this.ipdTreeViewRecorders.SelectOnCollapse = false;
			this.ipdTreeViewRecorders.SelectOnExpand = false;
			this.ipdTreeViewRecorders.Size = new System.Drawing.Size(264, 271);
			this.ipdTreeViewRecorders.TabIndex = 0;
			this.ipdTreeViewRecorders.UseHightLightTracker = false;
			this.ipdTreeViewRecorders.VScrollPos = 1;
			this.ipdTreeViewRecorders.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.ipdTreeViewRecorders_AfterCheck);
			// 
			// btnOK
			// 
			this.btnOK.AutoCheck = false;
			this.btnOK.AutoPaintButton = true;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
			this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnOK.Checked = false;
			this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.STATE1;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnOK.EnabledColorTo = System.Drawing.Color.White;
			this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.ForeColorButton = System.Drawing.Color.Black;
			this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnOK.IndexImageChecked = -1;
			this.btnOK.IndexImageDisable = -1;
			this.btnOK.IndexImageEnable = -1;
			this.btnOK.IndexImageMouseHover = -1;
			this.btnOK.LinkSurroundToAutoCheck = false;
			this.btnOK.Location = new System.Drawing.Point(131, 345);
			this.btnOK.MyImageList = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.NextControlToFocus = null;
			this.btnOK.PreviousControlToFocus = null;
			this.btnOK.RadiusButton = 2F;
			this.btnOK.ResizeSurroundedButton = 4;
			this.btnOK.ShowFocus = true;
			this.btnOK.Size = new System.Drawing.Size(66, 20);
			this.btnOK.SpaceSeparator = false;
			this.btnOK.Surround = false;
			this.btnOK.SurroundAllow = false;
			this.btnOK.SurroundColor = System.Drawing.Color.Empty;
			this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.ROUNDED;
			this.btnOK.TabIndex = 0;
			this.btnOK.TabStop = false;
			this.btnOK.Text = "OK";
			this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.NONE;
			this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnOK.TextButton = "OK";
			this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.STATE1;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
			this.btnCancel.Location = new System.Drawing.Point(203, 345);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NextControlToFocus = null;
			this.btnCancel.PreviousControlToFocus = null;
			this.btnCancel.RadiusButton = 2F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(71, 20);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.ROUNDED;
			this.btnCancel.TabIndex = 0;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.NONE;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Cancel";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
			// 
			// frmChooseRecorder
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(288, 397);
			this.Name = "frmChooseRecorder";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Choose Relevant Recorders";
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
