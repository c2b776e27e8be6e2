/*
 * Provides the controls behind the configuration editor's pages, each working on configuration
 * objects handed to it and changing them in place. ucVtrTab offers ports from a port table shared
 * by every VTR tab and writes the edited values back into the entry it was given. SDTInetworkTree
 * and LoResMgmt build tree views from their public lists, skipping Deleted objects, and
 * SDTInetworkTree moves storages between networks by drag and drop. ucAccessRights keeps each
 * entry on its grid row so that Save copies the check boxes back into the same entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using RemoteProtocol;
using Remote_Installer.Channels;

namespace Remote_Installer
{
    // The controls of the configuration editor's pages (frmEditConfig): a VTR of the VTR engine, the SDTI
    // networks, the lo-res channels of the sources and players, and the access rights of a nearline storage.

    /// <summary>One VTR of the VTR engine: whether it is used, its name, the port it is on and the recorder channel it feeds.</summary>
    public class ucVtrTab : UserControl
    {
        /// <summary>The ports the VTRs can use (COMn, AVH-RS422-n) and whether a VTR already uses it.</summary>
        public static Dictionary<string, bool> ComAlreadyTaken = new Dictionary<string, bool>();

        /// <summary>
        /// The layout is fixed: each row sits 30 pixels below the one before, starting under the
        /// Active check box.
        /// </summary>
        private readonly CheckBox cbActive = new CheckBox { Text = "Active", Location = new Point(10, 10), AutoSize = true };
        private readonly TextBox tbName = new TextBox { Location = new Point(110, 40), Width = 200 };
        private readonly TextBox tbDescription = new TextBox { Location = new Point(110, 70), Width = 200 };
        private readonly ComboBox cbPort = new ComboBox { Location = new Point(110, 100), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cbRecorder = new ComboBox { Location = new Point(110, 130), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Holds the entry given to Initialize; GetConfig changes and returns this same object.
        /// </summary>
        private VtrEntryConfig m_Config = new VtrEntryConfig();

        public ucVtrTab()
        {
            Controls.Add(cbActive);
            AddRow("Name", tbName);
            AddRow("Description", tbDescription);
            AddRow("Port", cbPort);
            AddRow("Recorder", cbRecorder);
            // Unchecking Active disables every other control on the tab, labels included.
            cbActive.CheckedChanged += delegate { foreach (Control c in Controls) if (c != cbActive) c.Enabled = cbActive.Checked; };
        }

        private void AddRow(string _Label, Control _Control)
        {
            // The label is placed at the left margin, 3 pixels below the top of its control.
            Controls.Add(new Label { Text = _Label, Location = new Point(10, _Control.Top + 3), AutoSize = true });
            Controls.Add(_Control);
        }

        /// <summary>Shows a VTR entry; the ports offered are the free ones (AVH ones only with an AVH card) and its own.</summary>
        public void Initialize(VtrEntryConfig _Config, ChannelInformation[] _Recorders, bool _IsAvhPresent)
        {
            m_Config = _Config;
            tbName.Text = _Config.Name;
            tbDescription.Text = _Config.Description;
            cbPort.Items.Clear();
            // A port is offered when it is free or is this entry's own port, and AVH ports only
            // when _IsAvhPresent is true. For example, with COM1 free, COM2 taken by another tab
            // and AVH-RS422-1 free but no AVH card, the list holds COM1 plus this entry's own
            // port.
            foreach (KeyValuePair<string, bool> port in ComAlreadyTaken)
                if ((!port.Value || port.Key == _Config.ComPort) && (_IsAvhPresent || !port.Key.StartsWith("AVH")))
                    cbPort.Items.Add(port.Key);
            cbPort.SelectedItem = _Config.ComPort;
            // The entry's own port is marked taken in the shared table, so tabs initialized after
            // this one do not offer it.
            if (ComAlreadyTaken.ContainsKey(_Config.ComPort))
                ComAlreadyTaken[_Config.ComPort] = true;
            cbRecorder.Items.Clear();
            cbRecorder.Items.AddRange(_Recorders);
            foreach (ChannelInformation recorder in _Recorders)
                if (recorder.SerialNum == _Config.RecorderSerialNumber && recorder.Num == _Config.RecorderNumber)
                    cbRecorder.SelectedItem = recorder;
            // An entry with an empty port string shows as inactive.
            cbActive.Checked = _Config.ComPort != "";
        }

        /// <summary>
        /// True only when Active is checked and a port is selected.
        /// </summary>
        public bool IsVtrActive { get { return cbActive.Checked && cbPort.SelectedItem != null; } }

        /// <summary>The entry as edited (the serial settings are kept).</summary>
        public VtrEntryConfig GetConfig
        {
            get
            {
                m_Config.Name = tbName.Text.Trim();
                m_Config.Description = tbDescription.Text.Trim();
                m_Config.ComPort = (string)cbPort.SelectedItem ?? "";
                ChannelInformation recorder = cbRecorder.SelectedItem as ChannelInformation;
                // With no recorder selected, both the serial number and the number are written as
                // 0.
                m_Config.RecorderSerialNumber = recorder != null ? recorder.SerialNum : 0;
                m_Config.RecorderNumber = recorder != null ? recorder.Num : (byte)0;
                return m_Config;
            }
        }
    }

    /// <summary>The SDTI networks and the storages on each; a storage is moved to another network by dragging it.</summary>
    public class SDTInetworkTree : UserControl
    {
        /// <summary>A network whose ID changes (the save renumbers the NetworkStorage row).</summary>
        public class NetworkMove
        {
            public uint OldID;
            public uint NewID;
        }

        private readonly TreeView m_Tree = new TreeView { Dock = DockStyle.Fill, AllowDrop = true };
        private bool m_ReadOnly;

        public List<StorageNetwork> Networks = new List<StorageNetwork>();
        /// <summary>
        /// Not filled by anything shown in this class.
        /// </summary>
        public List<NetworkMove> StorageNetworkMoves = new List<NetworkMove>();

        public SDTInetworkTree()
        {
            Controls.Add(m_Tree);
            m_Tree.ItemDrag += delegate (object s, ItemDragEventArgs e)
            {
                // Only storage nodes can be dragged, and nothing can be dragged while ReadOnly is
                // set.
                if (!m_ReadOnly && ((TreeNode)e.Item).Tag is StorageItem)
                    DoDragDrop(e.Item, DragDropEffects.Move);
            };
            m_Tree.DragOver += delegate (object s, DragEventArgs e) { e.Effect = DragDropEffects.Move; };
            m_Tree.DragDrop += Tree_DragDrop;
        }

        public bool ReadOnly { get { return m_ReadOnly; } set { m_ReadOnly = value; } }

        public void RebuildTree()
        {
            // Deleted networks get no node, but they stay in Networks.
            m_Tree.Nodes.Clear();
            foreach (StorageNetwork network in Networks)
                if (network.Status != ObjectStatusInfo.ObjectStatus.Deleted)
                    AddStorageNetwork(network);
            m_Tree.ExpandAll();
        }

        public void AddStorageNetwork(StorageNetwork _Network)
        {
            TreeNode node = m_Tree.Nodes.Add(_Network.Name);
            node.Tag = _Network;
            node.ForeColor = _Network.Color;
            // A network node takes its colour from the network, and its children are its storages.
            foreach (StorageItem storage in _Network.StorageItems)
                node.Nodes.Add(new TreeNode(storage.Name) { Tag = storage });
        }

        /// <summary>The first network ID from _From on that no network uses.</summary>
        public uint GetNewNetworkID(uint _From)
        {
            // Counts up from _From past every ID in use. For example, with IDs 1, 2 and 4,
            // GetNewNetworkID(1) returns 3.
            uint id = _From;
            while (Networks.Exists(n => n.ID == id))
                id++;
            return id;
        }

        private void Tree_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode moved = (TreeNode)e.Data.GetData(typeof(TreeNode));
            TreeNode target = m_Tree.GetNodeAt(m_Tree.PointToClient(new Point(e.X, e.Y)));
            if (moved == null || target == null)
                return;
            // A drop on a storage node counts as a drop on that storage's network.
            if (target.Parent != null)
                target = target.Parent;
            StorageNetwork from = (StorageNetwork)moved.Parent.Tag;
            StorageNetwork to = (StorageNetwork)target.Tag;
            if (from == to)
                return;
            StorageItem storage = (StorageItem)moved.Tag;
            // The storage moves from one network's list to the other's and takes the new network's
            // ID.
            from.StorageItems.Remove(storage);
            to.StorageItems.Add(storage);
            storage.NetworkID = to.ID;
            // Only Unmodified networks are marked Modified, so any other status is left as it is.
            foreach (StorageNetwork network in new[] { from, to })
                if (network.Status == ObjectStatusInfo.ObjectStatus.Unmodified)
                    network.Status = ObjectStatusInfo.ObjectStatus.Modified;
            // The dragged node is moved to the target network in the tree, so the view matches the
            // lists without a rebuild.
            moved.Remove();
            target.Nodes.Add(moved);
        }
    }

    /// <summary>The sources and players of the recorders with their lo-res channels (the channels not associated to a hi-res one).</summary>
    public class LoResMgmt : UserControl
    {
        private readonly TreeView m_Tree = new TreeView { Dock = DockStyle.Fill };

        public List<Source> Sources = new List<Source>();
        public List<Player> Players = new List<Player>();
        public bool ReadOnly { get; set; }

        public LoResMgmt()
        {
            Controls.Add(m_Tree);
        }

        public void RebuildTree()
        {
            // Sources come first at the top level and players after them, each with its items as
            // children; Deleted sources and players are left out.
            m_Tree.Nodes.Clear();
            foreach (Source source in Sources)
            {
                if (source.Status == ObjectStatusInfo.ObjectStatus.Deleted)
                    continue;
                TreeNode node = m_Tree.Nodes.Add(source.Name);
                node.Tag = source;
                foreach (SourceItem item in source.SourceItems)
                    node.Nodes.Add(new TreeNode(item.Name) { Tag = item });
            }
            foreach (Player player in Players)
            {
                if (player.Status == ObjectStatusInfo.ObjectStatus.Deleted)
                    continue;
                TreeNode node = m_Tree.Nodes.Add(player.Name);
                node.Tag = player;
                foreach (PlayerItem item in player.PlayerItems)
                    node.Nodes.Add(new TreeNode(item.Name) { Tag = item });
            }
            m_Tree.ExpandAll();
        }

        /// <summary>A channel taken out of a hi-res association comes back here, under its source.</summary>
        public void AddSourceItem(object _SourceItem)
        {
            SourceItem item = _SourceItem as SourceItem;
            // Does nothing for an object that is not a SourceItem or has no source.
            if (item == null || item.Source == null)
                return;
            // Both checks avoid duplicates, so adding the same item twice leaves one copy. The
            // item's source is added to Sources if it is not there yet.
            if (!item.Source.SourceItems.Contains(item))
                item.Source.SourceItems.Add(item);
            if (!Sources.Contains(item.Source))
                Sources.Add(item.Source);
            RebuildTree();
        }

        /// <summary>A channel put in a hi-res association leaves the list.</summary>
        public void RemoveSourceItem(object _SourceItem)
        {
            SourceItem item = _SourceItem as SourceItem;
            if (item == null || item.Source == null)
                return;
            // The source stays in Sources even when this leaves it with no items.
            item.Source.SourceItems.Remove(item);
            RebuildTree();
        }
    }

    /// <summary>Read and write rights of the user groups on a nearline storage.</summary>
    public class ucAccessRights : UserControl
    {
        private readonly DataGridView m_Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false
        };
        /// <summary>
        /// Starts empty; the real rights are given through the NearLineAccessRights property.
        /// </summary>
        private NearLineAccessRights m_NearLineAccessRights = new NearLineAccessRights(-1);

        public ucAccessRights()
        {
            m_Grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Group", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            m_Grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Read", Width = 50 });
            m_Grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Write", Width = 50 });
            Controls.Add(m_Grid);
        }

        public NearLineAccessRights NearLineAccessRights
        {
            get { return m_NearLineAccessRights; }
            set
            {
                m_NearLineAccessRights = value;
                m_Grid.Rows.Clear();
                // Each row's Tag holds its entry, which is what lets Save write back without
                // looking entries up again.
                foreach (KeyValuePair<int, NearLineAccessRights.NearLineAccessRightsEntry> entry in value.Entries)
                    m_Grid.Rows[m_Grid.Rows.Add(entry.Value.GroupName, entry.Value.Read, entry.Value.Write)].Tag = entry.Value;
            }
        }

        /// <summary>Writes the grid's check boxes back into the entries.</summary>
        public void Save()
        {
            // EndEdit commits a check box that is still being edited, so its latest state is read.
            m_Grid.EndEdit();
            foreach (DataGridViewRow row in m_Grid.Rows)
            {
                NearLineAccessRights.NearLineAccessRightsEntry entry = (NearLineAccessRights.NearLineAccessRightsEntry)row.Tag;
                // A cell whose value is not exactly true, including null, gives false.
                entry.Read = true.Equals(row.Cells[1].Value);
                entry.Write = true.Equals(row.Cells[2].Value);
            }
        }

        public void ClearSelection()
        {
            m_Grid.ClearSelection();
        }
    }
}
