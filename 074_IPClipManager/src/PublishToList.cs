/*
 * A tree view of check-box nodes, one per group of visibility from the user manager, whose checked
 * group IDs are read and written through SelectedItems. RefreshList rebuilds the nodes from the
 * user manager and can keep the IDs that were checked before. The parameterless overload hands the
 * bool overload with true to StaticMatrixFunction.DoBeginInvoke, while CleanSelectedItems calls it
 * with false, through DoInvoke when FormMatrix needs an invoke. Each node keeps its group ID as an
 * int in its Tag, and the recursive get and set helpers match on that Tag, ignoring nodes whose
 * Tag is not an int. Exceptions are logged under log type 18 rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IpdDataObject;
using RenlaNix;
using UserManager;

namespace IPClipManager
{
	public class PublishToList : LorviDor.IpdTreeView
	{
        #region Members
        
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Properties

        /// <summary>
        /// Selected Items
        /// </summary>
        public int[] SelectedItems
        {
            get
            {
                try
                {
                    // Returns the checked IDs in tree order; on failure an empty array is returned
                    // rather than null.
                    return GetRecursiveSelectedNodes(this.Nodes);
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
                return new int[0];
            }
            set
            {
                try
                {
                    // Copied into a List because SetRecursiveSelectedNodes takes a List<int>; a
                    // null value throws in AddRange, which is caught and logged, leaving the
                    // checks unchanged.
                    List<int> _List = new List<int>();
                    _List.AddRange(value);
                    // Any node whose int Tag is not in the list is unchecked, so setting replaces
                    // the whole selection instead of adding to it.
                    SetRecursiveSelectedNodes(this.Nodes, _List);
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
        }        

        #endregion

        #region Global

        private int m_LogType = 18;

        #endregion

		#region Management

		/// <summary>
		/// Constructor
		/// </summary>
		public PublishToList()
		{
            try
            {
                // Required for Designer support
                InitializeComponent();
                this.BorderStyle = BorderStyle.None;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
		}

        /// <summary>
        /// Handle On Visible Changes
        /// </summary>
        /// <param name="e">parameters</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            try
            {
                base.OnVisibleChanged(e);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Refresh the list
        /// </summary>
        public void RefreshList()
        {
            try
            {
                // The delegate signature takes a bool, so it binds to RefreshList(bool), and true
                // keeps the current checks.
                m_DoRefreshList _DoRefreshList = new m_DoRefreshList(this.RefreshList);
                StaticMatrixFunction.DoBeginInvoke(_DoRefreshList, new object[] { true });
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Refresh the list
        /// </summary>
        /// <param name="_KeepSelectedItems">Keep Or Not selected Items</param>
        public void RefreshList(bool _KeepSelectedItems)
        {
            try
            {
                // Guards against a call that reaches the control after it has been disposed, for
                // example one passed through the invoke helpers.
                if (this.IsDisposed)
                {
                    return;
                }

                // Save Selected Nodes
                List<int> _SelNodes = new List<int>();
                // The checked IDs must be captured before Nodes.Clear, which discards the nodes
                // holding them.
                if (_KeepSelectedItems)
                {
                    _SelNodes.AddRange(GetRecursiveSelectedNodes(this.Nodes));
                }

                // Reset Nodes Information
                if (this.Nodes != null)
                {
                    this.Nodes.Clear();
                }

                // Create a list of Group Of Visibility
                LorviDor.IpdTreeNode _Node;
                // A null result leaves the tree empty after the clear.
                CGroupOfVisibility[] _AllGroupsOfVisibility = CUserManager.UserManager.GetGroupsOfVisibility();
                if (_AllGroupsOfVisibility != null)
                {
                    for (int _y = 0; _y < _AllGroupsOfVisibility.Length; _y++)
                    {
                        // For groups with IDs 3 and 7 and saved IDs {7}, two nodes are added and
                        // only the one tagged 7 is checked.
                        _Node = new LorviDor.IpdTreeNode();
                        _Node.Text = _AllGroupsOfVisibility[_y].Name;
                        ((TreeNode)_Node).Tag = _AllGroupsOfVisibility[_y].ID;
                        _Node.CheckBoxMode = true;
                        if (_SelNodes.Contains(_AllGroupsOfVisibility[_y].ID))
                        {
                            ((TreeNode)_Node).Checked = true;
                        }
                        this.Nodes.Add((TreeNode)_Node);
                    }
                }

                // Applies the saved IDs again through CheckState for IpdTreeNode entries; with
                // _KeepSelectedItems false the list is empty, so every int-tagged node ends up
                // unchecked.
                SetRecursiveSelectedNodes(this.Nodes, _SelNodes);
                this.Refresh();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Recurcive search for selected nodes
        /// </summary>
        /// <param name="_Nodes">Nodes Collection</param>
        /// <returns>List Of Node ID</returns>
        private int[] GetRecursiveSelectedNodes(TreeNodeCollection _Nodes)
        {
            List<int> _Ids = new List<int>();
            try
            {
                for (int _i = 0; _i < _Nodes.Count; _i++)
                {
                    // IpdTreeNode entries are read through CheckState and are not descended into;
                    // only plain TreeNode entries are read through Checked and searched
                    // recursively.
                    if (_Nodes[_i] is LorviDor.IpdTreeNode)
                    {
                        // The Tag must hold an int, as RefreshList stores the group ID; nodes with
                        // any other Tag are skipped.
                        if (((LorviDor.IpdTreeNode)_Nodes[_i]).CheckState == CheckState.Checked && _Nodes[_i].Tag != null && _Nodes[_i].Tag is int)
                        {
                            _Ids.Add((int)_Nodes[_i].Tag);
                        }
                    }
                    else
                    {
                        if (_Nodes[_i].Checked && _Nodes[_i].Tag != null && _Nodes[_i].Tag is int)
                        {
                            _Ids.Add((int)_Nodes[_i].Tag);
                        }

                        if (_Nodes[_i].Nodes.Count > 0)
                        {
                            _Ids.AddRange(GetRecursiveSelectedNodes(_Nodes[_i].Nodes));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            // If an exception stops the loop, the IDs collected up to that point are still
            // returned.
            return _Ids.ToArray();
        }

        /// <summary>
        /// Recursive update of selected nodes
        /// </summary>
        /// <param name="_Nodes">Nodes Collection</param>
        /// <param name="_SelectedItems">List Of Node ID to select</param>
        private void SetRecursiveSelectedNodes(TreeNodeCollection _Nodes, List<int> _SelectedItems)
        {
            try
            {
                for (int _i = 0; _i < _Nodes.Count; _i++)
                {
                    // Nodes without an int Tag keep their current check state, but their children
                    // are still visited below.
                    if (_Nodes[_i].Tag != null && _Nodes[_i].Tag is int)
                    {
                        if (_SelectedItems.Contains((int)_Nodes[_i].Tag))
                        {
                            if (_Nodes[_i] is LorviDor.IpdTreeNode)
                            {
                                ((LorviDor.IpdTreeNode)_Nodes[_i]).CheckState = CheckState.Checked;
                            }
                            else
                            {
                                _Nodes[_i].Checked = true;
                            }
                        }
                        else
                        {
                            if (_Nodes[_i] is LorviDor.IpdTreeNode)
                            {
                                ((LorviDor.IpdTreeNode)_Nodes[_i]).CheckState = CheckState.Unchecked;
                            }
                            else
                            {
                                _Nodes[_i].Checked = false;
                            }
                        }
                    }

                    // Unlike the getter, this recursion enters the children of every node,
                    // IpdTreeNode included.
                    if (_Nodes[_i].Nodes.Count > 0)
                    {
                        SetRecursiveSelectedNodes(_Nodes[_i].Nodes, _SelectedItems);
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Clean the selected items
        /// </summary>
        public void CleanSelectedItems()
        {
            try
            {
                // Either way RefreshList runs with false, which rebuilds the tree and leaves all
                // group nodes unchecked; DoInvoke is used when FormMatrix reports that an invoke
                // is required.
                if (StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    m_DoRefreshList _DoRefreshList = new m_DoRefreshList(this.RefreshList);
                    StaticMatrixFunction.DoInvoke(_DoRefreshList, new object[] { false });
                }
                else
                {
                    RefreshList(false);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing )
		{
			// When disposing is false, only the base class cleanup runs.
			if(disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

	    #endregion

        #region Events

        /// <summary>
        /// Inner Delegate for refreshing List
        /// </summary>
        /// <param name="_KeepSelectedItems"></param>
        private delegate void m_DoRefreshList(bool _KeepSelectedItems);

        #endregion
    }
}
