/*
 * Provides a dialog where the user picks which playlist columns to export, and in what order, by
 * moving column nodes between two tree views: tvAvailableFields holds unpicked columns and
 * tvTakenFields holds picked ones. Load fills the available list, with each node's Tag carrying an
 * IEPlaylistItem. If CsvProfileID was set beforehand, Load then replays a stored semicolon profile
 * that moves its columns across and sets the two export checkboxes. Arrow labels, double-clicks
 * and drag-and-drop move or reorder nodes, and each of them ends in SetMoveButton, which
 * recomputes which controls are enabled. After OK, the caller reads GetFields, ExportPLData and
 * ExportPLLogs; Save writes the current choice as a new CSVProfile row in the same format the
 * loader reads.
 */
using System;
using System.Windows.Forms;

using CLog = Log.CLog;
using LorviDor;
using CIpRemoteDb;
using System.Collections.Generic;
using ScreenManager;
using JallaDex;
using ErrorManager;
using RenlaNix;

namespace PlaylistControler
{
    /// <summary>
    /// Export-column chooser built on the IpdForm base, which also supplies the pnlControls
    /// container that InitializeComponent fills.
    /// </summary>
    public class frmChooseColumns : IpdForm
    {
        #region MEMBERS

        /// <summary>
        /// Passed as the first argument to every CLog call in this form, so all of its log entries
        /// carry the same category value.
        /// </summary>
        private int m_LogType = 38;

        /// <summary>
        /// Holds -1 for "no stored profile"; any other value makes Load fetch that CSVProfile row,
        /// so it has to be set through CsvProfileID before the form is shown.
        /// </summary>
        private int m_csvProfileID; //used for preprogrammed playlist export
        /// <summary>
        /// Reads the checkbox live, so it reports the user's final choice and, after a profile
        /// load, the stored value unless the user changed it.
        /// </summary>
        public bool ExportPLData { get { return cbExportPLData.Checked; } }
        public bool ExportPLLogs { get { return cbExportPLLogs.Checked; } }

        /// <summary>
        /// Database handle used to read a profile in LoadPlaylistCsvProfile and to insert one in
        /// bSave_Click; it is also handed to frmProfileName.
        /// </summary>
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb = null;
        /// <summary>
        /// Kept only to pass on to frmProfileName when saving a profile.
        /// </summary>
        private Control m_Parent;

        private IpdButton bOk;
        private IpdButton bCancel;
        /// <summary>
        /// The four arrow controls are plain Labels used as buttons: they show an image, react to
        /// Click, and get a 3D border on mouse hover.
        /// </summary>
        private Label bMoveRigth;
        private Label bMoveLeft;
        private Label bMoveUp;
        private Label bMoveDown;
        /// <summary>
        /// The order of nodes in tvTakenFields is the export order, because GetFields and
        /// bSave_Click both walk its Nodes from first to last.
        /// </summary>
        private IpdTreeView tvAvailableFields;
        private IpdTreeView tvTakenFields;
        private IpdButton bSave;
        private CheckBox cbExportPLData;
        private CheckBox cbExportPLLogs;
        private System.ComponentModel.IContainer components;
        private IpdPanel ipdPanel1;
        private IpdPanel ipdPanel2;

        /// <summary>
        /// Must be assigned before Load runs, since frmChooseColumns_Load is the only place that
        /// checks it.
        /// </summary>
        public int CsvProfileID
        {
            get { return m_csvProfileID; }
            set { m_csvProfileID = value; }
        }


        #endregion
        #region CONSTRUCTOR
        /// <summary>
        /// Sets the profile ID to -1 before InitializeComponent, assigns arrow images from the
        /// shared 16x16 image list, applies texts and colors, and finally turns on the highlight
        /// tracker.
        /// </summary>
        public frmChooseColumns(Control _Parent, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            try
            {
                m_IpRemoteDb = _IpRemoteDb;
                m_Parent = _Parent;
                m_csvProfileID = -1;
                InitializeComponent();

                bMoveDown.ImageList = IpdImages.ipdImage.ImageList16x16;
                bMoveDown.ImageIndex = 135;
                bMoveUp.ImageList = IpdImages.ipdImage.ImageList16x16;
                bMoveUp.ImageIndex = 136;
                bMoveLeft.ImageList = IpdImages.ipdImage.ImageList16x16;
                bMoveLeft.ImageIndex = 127;
                bMoveRigth.ImageList = IpdImages.ipdImage.ImageList16x16;
                bMoveRigth.ImageIndex = 126;

                ChangeLanguage();
                ChangeColor();

                // The designer sets UseHightLightTracker to false, so it is switched on here
                // afterwards; tvTakenFields_DragDrop reads DragDropOnNode and DragDropPosition
                // from this tracker.
                tvAvailableFields.UseHightLightTracker=true;
                tvTakenFields.UseHightLightTracker = true;

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }
        #endregion

        #region EVENTS
        /// <summary>
        /// Fills tvAvailableFields with one node per exportable column, using the localized
        /// resource text as both the node label and the IEPlaylistItem text. Every node needs an
        /// IEPlaylistItem Tag, because GetFields, the profile loader and bSave_Click all cast Tag
        /// to that type.
        /// </summary>
        private void frmChooseColumns_Load(object sender, EventArgs e)
        {
            try
            {
            	IpdTreeNode audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOEFFECT");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.VIDEOEFFECT,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	

            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOEFFECTDURATION");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.VIDEOEFFECTDURATION,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_STARTMODE");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.STARTMODE,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	

            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_STATUS");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.STATUS,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_TAGS");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.TAGS,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_NAME");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.NAME,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_TCTRACK_EXPORT");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.TCINTRACK,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_DURATION");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.DURATION,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCINPRIMARY");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.VIDEOTCINPRIM,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_VIDEOTCOUTPRIMARY");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.VIDEOTCOUTPRIM,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_LSMID");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.LSMID,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_SOURCE");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.SOURCENAME,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_SPEED");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.SPEED,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_SPLITAUDIO");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.SPLITAUDIO,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_AUDIOEFFECT");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.AUDIOEFFECT,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_AUDIOEFFECTDURATION");
            	audioEff.Tag=new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.AUDIOEFFECTDURATION,audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_KEYWORDS");
            	audioEff.Tag = new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.KEYWORDS, audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	audioEff=new IpdTreeNode();
            	audioEff.Text=JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_COLUMN_PARTICIPANTS");
                audioEff.Tag = new IEPlaylistItem(CIPRemoteConstants.PlaylistColumnsType.PARTICIPANTS, audioEff.Text);                           
            	tvAvailableFields.Nodes.Add(audioEff);
            	
            	// Runs the color initialisation again now that the column nodes exist.
            	ChangeColor();
                // The profile is replayed only after every node has been added, because the loader
                // finds columns by searching tvAvailableFields.
                if (CsvProfileID != -1)
                {
                    LoadPlaylistCsvProfile(); //Loads csv profile for preprogrammed playlists
                }

                // Brings the OK, Save and arrow states up to date with whatever the profile moved.
                SetMoveButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }
        /// <summary>
        /// Reads the Profile text for m_csvProfileID and replays it. The first two fields are the
        /// checkbox states and every further field is a numeric column type. Example:
        /// "True;False;5;2" checks Export Data, unchecks Export Logs, then moves the type 5 node
        /// and then the type 2 node to tvTakenFields, so the taken order follows the stored order.
        /// </summary>
        private void LoadPlaylistCsvProfile()
        {
            try
            {
                // When the database is not open, the method does nothing and logs nothing.
                if (m_IpRemoteDb.Status == 1) //if the database is opened
                {
                    string strQuery = "SELECT Profile FROM CSVProfile WHERE ID = @1";
                    object storedProfile = null;
                    if (m_IpRemoteDb.Scalar(ref storedProfile, strQuery, m_csvProfileID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (storedProfile != null) //if query was executed successfully
                        {
                            string strProfile = "";
                            // A stored value that is not a string leaves strProfile empty, which
                            // skips the whole replay.
                            try { strProfile = (string)storedProfile; }
                            catch { }
                            if (strProfile != "") //check for error
                            {
                                int c = 0;
                                bool ExportPLData = false;
                                bool ExportPLLogs = false;
                                string[] s = strProfile.Split(';'); //split fields by ';'
                                if (s != null && s.Length > 0) //check ifs tring split was successful
                                {
                                    // Convert.ToBoolean accepts the "True"/"False" text that
                                    // bool.ToString produces in bSave_Click, so both sides of the
                                    // format match.
                                    ExportPLData = Convert.ToBoolean((string)s[c]); //get profile ExportPLData checkbox status
                                    c++;
                                    ExportPLLogs = Convert.ToBoolean((string)s[c]); //get profile ExportPLLogs checkbox status
                                    c++;
                                    cbExportPLData.Checked = ExportPLData; //set frmchoosecolumns ExportPLData checkbox status
                                    cbExportPLLogs.Checked = ExportPLLogs; //set frmchoosecolumns ExportPLLogs checkbox status
                                    // Column fields start at index 2, after the two checkbox
                                    // flags.
                                    for (; c < s.Length; c++)
                                    {
                                        // A non-numeric field makes Convert.ToInt32 throw; the
                                        // outer catch logs it, and any columns already moved stay
                                        // in tvTakenFields.
                                        int plColType = Convert.ToInt32((string)s[c]); //gets pl col id

                                        for (int i = 0; i < tvAvailableFields.Nodes.Count; i++)
                                        {
                                            IpdTreeNode _Node = (IpdTreeNode)tvAvailableFields.Nodes[i]; 
                                            // Matches on the numeric column type, not on the node
                                            // text, so a profile still works after the language
                                            // changes.
                                            if ((int)((IEPlaylistItem)_Node.Tag).PlColType == (byte)plColType) //if available items corresponfds with item in profile
                                            {
                                                tvAvailableFields.Nodes.Remove(_Node); //remove it from available list
                                                tvTakenFields.Nodes.Add(_Node); //add it to selected list

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Logged when Scalar does not return OK; a successful query that finds no
                        // row simply leaves both lists untouched.
                        CLog.Log.AddError(m_LogType,"Failed to retrieve csvprofile");
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }

        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Public so the form's texts can be refreshed after a language change; it overrides the
        /// English defaults set in InitializeComponent.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                bOk.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                bCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");

                cbExportPLData.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_EXPORT_PLDATA");
                cbExportPLLogs.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_EXPORT_PLLOGS");

                this.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_EXPORT_CHOOSECOLUMNS");
                bSave.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_SAVE_PROFILE");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }

        /// <summary>
        /// Applies the shared system color scheme to the whole form.
        /// </summary>
        private void ChangeColor()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The MouseEnter and MouseLeave handlers give each arrow label button-like hover feedback
        /// by switching between a Fixed3D border and no border.
        /// </summary>
        private void bMoveRigth_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                bMoveRigth.BorderStyle = BorderStyle.None;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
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
                CLog.Log.AddException(m_LogType,ex);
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
                CLog.Log.AddException(m_LogType,ex);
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
                CLog.Log.AddException(m_LogType,ex);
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
                CLog.Log.AddException(m_LogType,ex);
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
                CLog.Log.AddException(m_LogType,ex);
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
                CLog.Log.AddException(m_LogType,ex);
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
                CLog.Log.AddException(m_LogType,ex);
            }
        }

        /// <summary>
        /// Moves each selected taken column up, then calls SetMoveButton so that bMoveUp is
        /// disabled as soon as any selected node has become first in the list.
        /// </summary>
        private void bMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < tvTakenFields.NodeselectedList.Count; i++)
                {
                    IpdTreeNode _node = tvTakenFields.NodeselectedList[i];
                    ((IpdTreeNode)_node.PrevNode).Move(_node, NodePositions.Before);
                }
                SetMoveButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }

        /// <summary>
        /// Walks the selection from its last entry to its first and moves each node down, then
        /// calls SetMoveButton so that bMoveDown is disabled once any selected node is last.
        /// </summary>
        private void bMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = tvTakenFields.NodeselectedList.Count - 1; i >  -1; i--)
                {
                    if (!bMoveDown.Enabled)
                    {
                        break;
                    }
                    IpdTreeNode _node = tvTakenFields.NodeselectedList[i];
                    ((IpdTreeNode)_node.NextNode).Move(_node, NodePositions.After);
                }
                SetMoveButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }

        /// <summary>
        /// The left arrow and a double-click on tvTakenFields share MoveToAvailableFields, so both
        /// return the selected columns to the available list.
        /// </summary>
        private void bMoveLeft_Click(object sender, EventArgs e)
        {
            try
            {
                MoveToAvailableFields();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }

        private void tvTakenFields_DoubleClick_1(object sender, EventArgs e)
        {
            try
            {
                MoveToAvailableFields();
                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }

        /// <summary>
        /// The right arrow and a double-click on tvAvailableFields share MoveToSelectedFields.
        /// </summary>
        private void bMoveRigth_Click(object sender, EventArgs e)
        {            
            try
            {
                MoveToSelectedFields();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }

        private void tvAvailableFields_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                MoveToSelectedFields();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }
        /// <summary>
        /// Moves every selected available node to the end of tvTakenFields, in selection-list
        /// order. Each pass takes entry 0 and removes it from NodeselectedList, which guarantees
        /// that the while loop ends. Example: with X and Y selected, X is appended first and Y
        /// after it.
        /// </summary>
        private void MoveToSelectedFields()
        {
            try
            {
                while (tvAvailableFields.NodeselectedList.Count != 0)
                {
                    IpdTreeNode _tempNode = tvAvailableFields.NodeselectedList[0];
                    tvAvailableFields.NodeselectedList.Remove(_tempNode);
                    tvAvailableFields.Nodes.Remove(_tempNode);
                    tvTakenFields.Nodes.Add(_tempNode);
                }
                SetMoveButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }
        /// <summary>
        /// Mirror of MoveToSelectedFields: each selected taken node is removed from the selection
        /// and from tvTakenFields, then appended to tvAvailableFields.
        /// </summary>
        private void MoveToAvailableFields()
        {
            try
            {
                while (tvTakenFields.NodeselectedList.Count != 0)
                {
                    IpdTreeNode _tempNode = tvTakenFields.NodeselectedList[0];
                    tvTakenFields.NodeselectedList.Remove(_tempNode);
                    tvTakenFields.Nodes.Remove(_tempNode);
                    tvAvailableFields.Nodes.Add(_tempNode);
                }
                SetMoveButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }


        #endregion PUBLIC METHODS

        #region DRAG DROP
        /// <summary>
        /// Both tree views use this handler. ItemDrag delivers the dragged selection as an
        /// IpdTreeNode array, and that array is the same data type that tvTakenFields_DragDrop asks
        /// for from e.Data.
        /// </summary>
        private void tvTakenFields_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                IpdTreeView _ListView = sender as IpdTreeView;
                IpdTreeNode[] _Node = e.Item as IpdTreeNode[];
                _ListView.DoDragDrop(_Node, DragDropEffects.Move);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }

        private void tvTakenFields_DragOver(object sender, DragEventArgs e)
        {

        }

        private void tvTakenFields_DragLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both tree views use this handler; the position comes from the tracker of the tree that
        /// received the drop. After moves the dragged nodes to the target's position, Before places
        /// them ahead of it, and Center appends them to the target's tree. When no target node is
        /// tracked, nothing moves, but the selection is still set to the dragged nodes.
        /// </summary>
        private void tvTakenFields_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                IpdTreeView _ListView = sender as IpdTreeView;
                IpdTreeNode[] items = (IpdTreeNode[])e.Data.GetData(typeof(IpdTreeNode[]));
                IpdTreeNode dragDropOnNode = _ListView.HighLightTracker.DragDropOnNode;
                DragDropPosition dragDropPosition = _ListView.HighLightTracker.DragDropPosition;

                if (dragDropOnNode != null)
                {
                    switch (dragDropPosition)
                    {
                        case DragDropPosition.After:
                            {
                                // insert the nodes after the dragDropOnNode
                                for (int i = 0; i < items.Length; i++)
                                {
                                    // Each node after the first is placed after the one moved
                                    // before it, so the group keeps its order: dragging A,B after
                                    // X gives X, A, B.
                                    items[i].Move(i == 0 ? dragDropOnNode : items[i - 1], NodePositions.After);
                                }
                            }
                            break;
                        case DragDropPosition.Before:
                            {
                                // insert the nodes before the dragDropOnNode
                                for (int i = 0; i < items.Length; i++)
                                {
                                    // The first node goes before the target and each later node
                                    // after the one placed just before it. Example: dragging A,B
                                    // before X gives A, then B placed after A, so the result
                                    // reads A, B, X.
                                    if (i == 0)
                                    {
                                        items[i].Move(dragDropOnNode, NodePositions.Before);
                                    }
                                    else
                                    {
                                        items[i].Move(items[i - 1], NodePositions.After);
                                    }
                                }
                            }
                            break;
                        case DragDropPosition.Center:
                            {
                                // add the nodes at the end of the tree of dragDropOnNode
                                for (int i = 0; i < items.Length; i++)
                                {
                                    // Removing each node from whichever tree it currently belongs
                                    // to and adding it to the target's tree is what lets a Center
                                    // drop carry columns from one list to the other.
                                    items[i].TreeView.Nodes.Remove(items[i]);
                                    dragDropOnNode.TreeView.Nodes.Add(items[i]);
                                }
                            }
                            break;
                    }
                }
                // Replaces the receiving tree's selection with the dropped nodes, so the arrow
                // buttons then act on what was just moved.
                _ListView.NodeselectedList.Clear();
                _ListView.NodeselectedList.AddRange(items);
                SetMoveButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        private bool CanDrop(IpdTreeNode sourceNode, IpdTreeNode destinationNode)
        {
            try
            {
                if ((sourceNode.TreeView != tvTakenFields && sourceNode.TreeView != tvAvailableFields)
                    || destinationNode == null || destinationNode == sourceNode.Parent || destinationNode == sourceNode)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }
        /// <summary>
        /// Returns the IEPlaylistItem tags of tvTakenFields in on-screen order, giving an empty
        /// list when nothing was picked; if a cast fails, the items collected up to that point are
        /// returned.
        /// </summary>
        public List<IEPlaylistItem> GetFields()
        {
            List<IEPlaylistItem> selection = new List<IEPlaylistItem>();
            try
            {
                if (tvTakenFields.Nodes.Count > 0)
                {
                    foreach (IpdTreeNode itNode in tvTakenFields.Nodes)
                    {
                        selection.Add((IEPlaylistItem)itNode.Tag);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
            return selection;
        }
       
        #endregion DRAG DROP


        #region MOVE

        /// <summary>
        /// bOk also has DialogResult OK in the designer; the result is set here as well before
        /// Close. SetMoveButton keeps bOk disabled while tvTakenFields is empty.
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
                CLog.Log.AddException(m_LogType,ex);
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
                CLog.Log.AddException(m_LogType,ex);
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
                CLog.Log.AddException(m_LogType,ex);
            }
        }
        /// <summary>
        /// Central enable/disable rule set, run after every change. OK and Save need at least one
        /// taken column, the right arrow needs a selection in the available list, and the left, up
        /// and down arrows need a selection in the taken list. Up is then cleared if any selected
        /// node is first, and down if any is last. Example: taken A,B,C with B and C selected gives
        /// left and up enabled and down disabled, because C has no NextNode.
        /// </summary>
        private void SetMoveButton()
        {
            try
            {
                if (tvTakenFields.Nodes.Count == 0)
                {
                    bOk.Enabled = false;
                    bSave.Enabled = false;
                }
                else
                {
                    bOk.Enabled = true;
                    bSave.Enabled = true;
                }
                if (tvAvailableFields.NodeselectedList.Count == 0)
                {
                    bMoveRigth.Enabled = false;
                }
                else
                {
                    bMoveRigth.Enabled = true;
                }
                if (tvTakenFields.NodeselectedList.Count == 0)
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
                    for (int i = 0; i < tvTakenFields.NodeselectedList.Count; i++)
                    {
                        IpdTreeNode _selectedNode = tvTakenFields.NodeselectedList[i];
                        if (_selectedNode.PrevNode == null)
                            bMoveUp.Enabled = false;
                        if (_selectedNode.NextNode == null)
                            bMoveDown.Enabled = false;
                        // Once both up and down are disabled, no later node can change the result,
                        // so the loop stops early.
                        if (!bMoveUp.Enabled && !bMoveDown.Enabled)
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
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
                CLog.Log.AddException(m_LogType,ex);
            }
        }
        /// <summary>
        /// Asks frmProfileName for a name and then stores the current choice as a new CSVProfile
        /// row. The profile text is the two checkbox states followed by each taken column type,
        /// joined with ';'. Example: Data checked, Logs unchecked, and columns of type 4 then 9
        /// give "True;False;4;9", which LoadPlaylistCsvProfile splits back the same way.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            frmProfileName NameForm = null;
            try
            {
                if (tvTakenFields.Nodes.Count > 0) //if at least one column was picked for profile
                {
                    NameForm = new frmProfileName(m_Parent, m_IpRemoteDb); //opens profile name
                    ScreenManager.ScreenManager.SetFormLocation(NameForm, this);
                    // Cancelling the name dialog saves nothing and shows no message.
                    if (NameForm.ShowDialog(this) == DialogResult.OK)
                    {
                        string strProfile = NameForm.ProfileName;
                        string strCsvProfile = "";

                        strCsvProfile = strCsvProfile + cbExportPLData.Checked.ToString() + ";"; //saves ExportPLData checkbox status
                        strCsvProfile = strCsvProfile + cbExportPLLogs.Checked.ToString(); //saves ExportPLLogs checkbox status

                        for (int i = 0; i < tvTakenFields.Nodes.Count; i++)
                        {
                            strCsvProfile = strCsvProfile + ";" + ((int)((IEPlaylistItem)((IpdTreeNode)tvTakenFields.Nodes[i]).Tag).PlColType).ToString();
                        }
                        if (m_IpRemoteDb.Status == 1)
                        {
                            int implPid = -1;
                            // Every profile saved from this form is stored with ApplyTo set to 3.
                            byte applyTo = 3;
                            // The outcome is reported to the user through ErrorManager in both
                            // cases; when the database is not open, nothing is inserted and no
                            // message is shown.
                            if (m_IpRemoteDb.Insert(out implPid, "INSERT INTO CSVProfile(Name,Profile,ApplyTo) VALUES(@1,@2,@3) ", strProfile, strCsvProfile, applyTo) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                CLog.Log.AddError(m_LogType, "Failed to insert profile");
                                ErrorManager.CErrorManager.ErrorManager.AddError(this, "LOGGING_ERROR_PROFILENOTSAVED");
                            }
                            else
                            {
                                ErrorManager.CErrorManager.ErrorManager.AddError(this, "LOGGING_ERROR_PROFILESAVED");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
            finally
            {
                // A form shown with ShowDialog is not disposed when it closes, so NameForm is
                // disposed here on every path, including after an exception.
                try
                {
                    if (NameForm != null)
                    {
                        NameForm.Dispose();
                        NameForm = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType,ex);
                }
            }
        }
        /// <summary>
        /// Wired to Enter, Leave and Click on both tree views, so the button states are refreshed
        /// whenever the user clicks into or leaves either list.
        /// </summary>
        private void frmChooseColumns_SetMoveButton(object sender, EventArgs e)
        {
            try
            {
                SetMoveButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
        }
        #endregion MOVE

        #region DESIGNER
        /// <summary>
        /// Disposes the designer component container before handing off to the base form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both tree views allow multi-select and drops and share the same
        /// ItemDrag, DragDrop and DragOver handlers, bOk and bCancel act as the form's Accept and
        /// Cancel buttons, and the highlight trackers start off until the constructor enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bMoveRigth = new System.Windows.Forms.Label();
            this.bMoveLeft = new System.Windows.Forms.Label();
            this.bOk = new LorviDor.IpdButton();
            this.bCancel = new LorviDor.IpdButton();
            this.bMoveUp = new System.Windows.Forms.Label();
            this.bMoveDown = new System.Windows.Forms.Label();
            this.tvAvailableFields = new LorviDor.IpdTreeView();
            this.tvTakenFields = new LorviDor.IpdTreeView();
            this.bSave = new LorviDor.IpdButton();
            this.cbExportPLData = new System.Windows.Forms.CheckBox();
            this.cbExportPLLogs = new System.Windows.Forms.CheckBox();
            this.ipdPanel1 = new LorviDor.IpdPanel();
            this.ipdPanel2 = new LorviDor.IpdPanel();
            this.pnlControls.SuspendLayout();
            this.ipdPanel1.SuspendLayout();
            this.ipdPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.ipdPanel2);
            this.pnlControls.Controls.Add(this.ipdPanel1);
            this.pnlControls.Controls.Add(this.cbExportPLLogs);
            this.pnlControls.Controls.Add(this.cbExportPLData);
            this.pnlControls.Controls.Add(this.bSave);
            this.pnlControls.Controls.Add(this.bMoveDown);
            this.pnlControls.Controls.Add(this.bMoveUp);
            this.pnlControls.Controls.Add(this.bCancel);
            this.pnlControls.Controls.Add(this.bOk);
            this.pnlControls.Controls.Add(this.bMoveLeft);
            this.pnlControls.Controls.Add(this.bMoveRigth);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(869, 532);
            // 
            // bMoveRigth
            // 
            this.bMoveRigth.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.bMoveRigth.Location = new System.Drawing.Point(397, 185);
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
            this.bMoveLeft.Location = new System.Drawing.Point(398, 252);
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
            this.bOk.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.bOk.EnabledColorFrom = System.Drawing.Color.Gray;
            this.bOk.EnabledColorTo = System.Drawing.Color.White;
            this.bOk.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bOk.ForeColorButton = System.Drawing.Color.Black;
            this.bOk.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.bOk.IndexImageChecked = -1;
            this.bOk.IndexImageDisable = -1;
            this.bOk.IndexImageEnable = -1;
            this.bOk.IndexImageMouseHover = -1;
            this.bOk.LinkSurroundToAutoCheck = false;
            this.bOk.Location = new System.Drawing.Point(732, 503);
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
            this.bOk.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.bOk.TabIndex = 3;
            this.bOk.TabStop = false;
            this.bOk.Text = "Ok";
            this.bOk.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.bOk.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.bOk.TextButton = "Ok";
            this.bOk.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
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
            this.bCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.bCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.bCancel.EnabledColorTo = System.Drawing.Color.White;
            this.bCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bCancel.ForeColorButton = System.Drawing.Color.Black;
            this.bCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.bCancel.IndexImageChecked = -1;
            this.bCancel.IndexImageDisable = -1;
            this.bCancel.IndexImageEnable = -1;
            this.bCancel.IndexImageMouseHover = -1;
            this.bCancel.LinkSurroundToAutoCheck = false;
            this.bCancel.Location = new System.Drawing.Point(798, 503);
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
            this.bCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.bCancel.TabIndex = 4;
            this.bCancel.TabStop = false;
            this.bCancel.Text = "Cancel";
            this.bCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.bCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.bCancel.TextButton = "Cancel";
            this.bCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            // 
            // bMoveUp
            // 
            this.bMoveUp.Location = new System.Drawing.Point(826, 185);
            this.bMoveUp.Name = "bMoveUp";
            this.bMoveUp.Size = new System.Drawing.Size(32, 32);
            this.bMoveUp.TabIndex = 9;
            this.bMoveUp.MouseLeave += new System.EventHandler(this.bMoveUp_MouseLeave);
            this.bMoveUp.Click += new System.EventHandler(this.bMoveUp_Click);
            this.bMoveUp.MouseEnter += new System.EventHandler(this.bMoveUp_MouseEnter);
            // 
            // bMoveDown
            // 
            this.bMoveDown.Location = new System.Drawing.Point(826, 241);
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
            this.tvAvailableFields.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tvAvailableFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvAvailableFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvAvailableFields.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.tvAvailableFields.HScrollPos = 0;
            this.tvAvailableFields.Indent = 19;
            this.tvAvailableFields.ItemHeight = 16;
            this.tvAvailableFields.Location = new System.Drawing.Point(0, 0);
            this.tvAvailableFields.MultiSelect = true;
            this.tvAvailableFields.Name = "tvAvailableFields";
            this.tvAvailableFields.ReadOnly = false;
            this.tvAvailableFields.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.tvAvailableFields.SelectOnCollapse = true;
            this.tvAvailableFields.SelectOnExpand = true;
            this.tvAvailableFields.SelectOnMouseDown = false;
            this.tvAvailableFields.SelectOnRightClick = true;
            this.tvAvailableFields.Size = new System.Drawing.Size(344, 444);
            this.tvAvailableFields.TabIndex = 11;
            this.tvAvailableFields.UseHightLightTracker = false;
            this.tvAvailableFields.VScrollPos = 0;
            this.tvAvailableFields.DragLeave += new System.EventHandler(this.tvTakenFields_DragLeave);
            this.tvAvailableFields.DoubleClick += new System.EventHandler(this.tvAvailableFields_DoubleClick);
            this.tvAvailableFields.Enter += new System.EventHandler(this.frmChooseColumns_SetMoveButton);
            this.tvAvailableFields.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvTakenFields_DragDrop);
            this.tvAvailableFields.Leave += new System.EventHandler(this.frmChooseColumns_SetMoveButton);
            this.tvAvailableFields.Click += new System.EventHandler(this.frmChooseColumns_SetMoveButton);
            this.tvAvailableFields.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvTakenFields_ItemDrag);
            this.tvAvailableFields.DragOver += new System.Windows.Forms.DragEventHandler(this.tvTakenFields_DragOver);
            // 
            // tvTakenFields
            // 
            this.tvTakenFields.ActivatedNode = null;
            this.tvTakenFields.AllowDrop = true;
            this.tvTakenFields.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tvTakenFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvTakenFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvTakenFields.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.tvTakenFields.HideSelection = false;
            this.tvTakenFields.HScrollPos = 0;
            this.tvTakenFields.Indent = 15;
            this.tvTakenFields.ItemHeight = 16;
            this.tvTakenFields.LineColor = System.Drawing.Color.White;
            this.tvTakenFields.Location = new System.Drawing.Point(0, 0);
            this.tvTakenFields.MultiSelect = true;
            this.tvTakenFields.Name = "tvTakenFields";
            this.tvTakenFields.ReadOnly = false;
            this.tvTakenFields.SelectedColor = System.Drawing.Color.LightSlateGray;
            this.tvTakenFields.SelectOnCollapse = true;
            this.tvTakenFields.SelectOnExpand = true;
            this.tvTakenFields.SelectOnMouseDown = false;
            this.tvTakenFields.SelectOnRightClick = true;
            this.tvTakenFields.Size = new System.Drawing.Size(350, 444);
            this.tvTakenFields.TabIndex = 12;
            this.tvTakenFields.UseHightLightTracker = false;
            this.tvTakenFields.VScrollPos = 0;
            this.tvTakenFields.DoubleClick += new System.EventHandler(this.tvTakenFields_DoubleClick_1);
            this.tvTakenFields.Enter += new System.EventHandler(this.frmChooseColumns_SetMoveButton);
            this.tvTakenFields.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvTakenFields_DragDrop);
            this.tvTakenFields.Leave += new System.EventHandler(this.frmChooseColumns_SetMoveButton);
            this.tvTakenFields.Click += new System.EventHandler(this.frmChooseColumns_SetMoveButton);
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
            this.bSave.CheckedState = LorviDor.IpdButton.enumCheckState.Unchecked;
            this.bSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.bSave.DisplayMode = LorviDor.IpdButton.DisplayModes.ImageAndText;
            this.bSave.EnabledColorFrom = System.Drawing.Color.Gray;
            this.bSave.EnabledColorTo = System.Drawing.Color.White;
            this.bSave.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSave.ForeColorButton = System.Drawing.Color.Black;
            this.bSave.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.bSave.IndexImageChecked = -1;
            this.bSave.IndexImageDisable = -1;
            this.bSave.IndexImageEnable = -1;
            this.bSave.IndexImageMouseHover = -1;
            this.bSave.LinkSurroundToAutoCheck = false;
            this.bSave.Location = new System.Drawing.Point(611, 503);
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
            this.bSave.SurroundType = LorviDor.IpdButton.enumSurroundType.Rectangle;
            this.bSave.TabIndex = 13;
            this.bSave.TabStop = false;
            this.bSave.Text = "Save export profile";
            this.bSave.TextAjust = LorviDor.IpdButton.enumTextAjust.Normal;
            this.bSave.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.bSave.TextButton = "Save export profile";
            this.bSave.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // cbExportPLData
            // 
            this.cbExportPLData.Location = new System.Drawing.Point(32, 474);
            this.cbExportPLData.Name = "cbExportPLData";
            this.cbExportPLData.Size = new System.Drawing.Size(344, 24);
            this.cbExportPLData.TabIndex = 14;
            this.cbExportPLData.Text = "Export Playlist header (Name, Description, Lsm ID,...)";
            // 
            // cbExportPLLogs
            // 
            this.cbExportPLLogs.Location = new System.Drawing.Point(32, 498);
            this.cbExportPLLogs.Name = "cbExportPLLogs";
            this.cbExportPLLogs.Size = new System.Drawing.Size(344, 24);
            this.cbExportPLLogs.TabIndex = 15;
            this.cbExportPLLogs.Text = "Export Logs";
            // 
            // ipdPanel1
            // 
            this.ipdPanel1.AutoPaintButton = true;
            this.ipdPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel1.BackGroundColorFrom = System.Drawing.Color.Gray;
            this.ipdPanel1.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel1.Controls.Add(this.tvAvailableFields);
            this.ipdPanel1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel1.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel1.IndexImage = -1;
            this.ipdPanel1.Location = new System.Drawing.Point(32, 24);
            this.ipdPanel1.MyImageList = null;
            this.ipdPanel1.Name = "ipdPanel1";
            this.ipdPanel1.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel1.Radius = 5F;
            this.ipdPanel1.Size = new System.Drawing.Size(344, 444);
            this.ipdPanel1.TabIndex = 16;
            this.ipdPanel1.Text = "ipdPanel1";
            this.ipdPanel1.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel1.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // ipdPanel2
            // 
            this.ipdPanel2.AutoPaintButton = true;
            this.ipdPanel2.BackColor = System.Drawing.Color.Transparent;
            this.ipdPanel2.BackGroundColorFrom = System.Drawing.Color.White;
            this.ipdPanel2.BackGroundColorTo = System.Drawing.Color.Gray;
            this.ipdPanel2.Controls.Add(this.tvTakenFields);
            this.ipdPanel2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdPanel2.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
            this.ipdPanel2.IndexImage = -1;
            this.ipdPanel2.Location = new System.Drawing.Point(457, 24);
            this.ipdPanel2.MyImageList = null;
            this.ipdPanel2.Name = "ipdPanel2";
            this.ipdPanel2.PanelForeColor = System.Drawing.Color.Black;
            this.ipdPanel2.Radius = 5F;
            this.ipdPanel2.Size = new System.Drawing.Size(350, 444);
            this.ipdPanel2.TabIndex = 17;
            this.ipdPanel2.Text = "ipdPanel2";
            this.ipdPanel2.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
            this.ipdPanel2.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
            // 
            // frmChooseColumns
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CanBeMaximized = true;
            this.CancelButton = this.bCancel;
            this.CanHideTitleBar = true;
            this.ClientSize = new System.Drawing.Size(874, 555);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChooseColumns";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose columns to export";
            this.Load += new System.EventHandler(this.frmChooseColumns_Load);
            this.pnlControls.ResumeLayout(false);
            this.ipdPanel1.ResumeLayout(false);
            this.ipdPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion DESIGNER
    }
}
