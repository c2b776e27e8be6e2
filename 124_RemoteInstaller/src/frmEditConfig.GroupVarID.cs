using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Remote_Installer
{
    // The VarID groups page: the groups (table GroupVarID) with the XTs (storages) in each, the storages without
    // a group at the root. Save (frmEditConfig.Save.cs) writes m_NewGroupVarIDList, m_OldGroupVarIDList,
    // m_GroupVarIDListToDelete and each storage's GroupVarID.
    public partial class frmEditConfig
    {
        /// <summary>Node images of m_imlstTree: a group, a storage.</summary>
        private const int GroupImage = 0, StorageImage = 1;

        private void LoadGroupVarIDTree()
        {
            treeviewGroup.ImageList = m_imlstTree;
            treeviewGroup.Nodes.Clear();
            foreach (GroupVarID group in m_OldGroupVarIDList)
                AddGroupNode(group);
            foreach (StorageNetwork network in m_lStorageNetwork)
            {
                foreach (StorageItem storage in network.StorageItems)
                {
                    TreeNode groupNode = storage.GroupVarID == null || storage.GroupVarID.Name == "" ? null : FindGroupNode(storage.GroupVarID.Name);
                    (groupNode != null ? groupNode.Nodes : treeviewGroup.Nodes).Add(new LorviDor.IpdTreeNode(storage.Name) { ImageIndex = StorageImage, SelectedImageIndex = StorageImage, Tag = storage });
                }
            }
            treeviewGroup.ExpandAll();
        }

        private TreeNode AddGroupNode(GroupVarID _Group)
        {
            TreeNode node = new LorviDor.IpdTreeNode(_Group.Name) { ImageIndex = GroupImage, SelectedImageIndex = GroupImage, Tag = _Group };
            treeviewGroup.Nodes.Add(node);
            return node;
        }

        private TreeNode FindGroupNode(string _Name)
        {
            foreach (TreeNode node in treeviewGroup.Nodes)
                if (node.Tag is GroupVarID && ((GroupVarID)node.Tag).Name == _Name)
                    return node;
            return null;
        }

        /// <summary>A new group, named "Group n" with the first n free; it is written by the next save.</summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            int n = 1;
            while (FindGroupNode("Group " + n) != null)
                n++;
            GroupVarID group = new GroupVarID(0, "Group " + n);
            m_NewGroupVarIDList.Add(group);
            treeviewGroup.SelectedNode = AddGroupNode(group);
        }

        /// <summary>Rename, remove group and remove XT are offered on the kind of node under the mouse.</summary>
        private void contextMenuTreeView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TreeNode node = treeviewGroup.SelectedNode;
            bool isGroup = node != null && node.Tag is GroupVarID;
            tmiRenameGroup.Enabled = tmiRemoveGroup.Enabled = isGroup && !m_ReadOnly;
            tmiRemoveXTFromGroup.Enabled = node != null && node.Tag is StorageItem && node.Parent != null && !m_ReadOnly;
        }

        private void tmiRenameGroup_Click(object sender, EventArgs e)
        {
            TreeNode node = treeviewGroup.SelectedNode;
            frmChooseWorkGroupName ask = new frmChooseWorkGroupName { Text = "Group name", WorkGroupName = node.Text, StartPosition = FormStartPosition.CenterParent };
            if (ask.ShowDialog(this) != DialogResult.OK || ask.WorkGroupName == "" || FindGroupNode(ask.WorkGroupName) != null)
                return;
            ((GroupVarID)node.Tag).Name = ask.WorkGroupName;
            node.Text = ask.WorkGroupName;
            foreach (TreeNode child in node.Nodes)
                ((StorageItem)child.Tag).GroupVarID = (GroupVarID)node.Tag;
        }

        /// <summary>The group goes (deleted by the next save if it was stored) and its XTs are left without a group.</summary>
        private void tmiRemoveGroup_Click(object sender, EventArgs e)
        {
            TreeNode node = treeviewGroup.SelectedNode;
            GroupVarID group = (GroupVarID)node.Tag;
            foreach (TreeNode child in new List<TreeNode>(ToList(node.Nodes)))
                MoveStorageNode(child, null);
            if (m_OldGroupVarIDList.Remove(group))
                m_GroupVarIDListToDelete.Add(group);
            m_NewGroupVarIDList.Remove(group);
            node.Remove();
        }

        private void tmiRemoveXTFromGroup_Click(object sender, EventArgs e)
        {
            MoveStorageNode(treeviewGroup.SelectedNode, null);
        }

        /// <summary>Puts a storage in a group (null: in none).</summary>
        private void MoveStorageNode(TreeNode _Storage, TreeNode _Group)
        {
            _Storage.Remove();
            (_Group != null ? _Group.Nodes : treeviewGroup.Nodes).Add(_Storage);
            ((StorageItem)_Storage.Tag).GroupVarID = _Group != null ? (GroupVarID)_Group.Tag : new GroupVarID(0, "");
        }

        private static IEnumerable<TreeNode> ToList(TreeNodeCollection _Nodes)
        {
            foreach (TreeNode node in _Nodes)
                yield return node;
        }

        /// <summary>A storage dragged with the left button is moved into the group (or to the root) it is dropped on.</summary>
        private void treeviewGroup_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || m_ReadOnly)
                return;
            TreeNode node = treeviewGroup.GetNodeAt(e.Location);
            if (node != null && node.Tag is StorageItem)
                treeviewGroup.DoDragDrop(node, DragDropEffects.Move);
        }

        private void treeviewGroup_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void treeviewGroup_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode storage = (TreeNode)e.Data.GetData(typeof(TreeNode));
            TreeNode target = treeviewGroup.GetNodeAt(treeviewGroup.PointToClient(new System.Drawing.Point(e.X, e.Y)));
            while (target != null && !(target.Tag is GroupVarID))
                target = target.Parent;
            if (storage != null && storage.Parent != target)
                MoveStorageNode(storage, target);
        }
    }
}
