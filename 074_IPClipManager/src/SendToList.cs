/*
 * A checkbox tree view for choosing where items are sent. It is filled in one of three layouts
 * picked by ListTypeAffichage. The General layout shows the default bin and playlist, backup units
 * grouped by type, a default archive, the bin hierarchy and nearline directories. The Nearline
 * layout shows only the directories, and the XT layouts show storage machines from the database,
 * each with ten pages. Each destination node carries a TreeItem or XtDestination tag, and the
 * selection properties return the tags of checked nodes. Every rebuild reads the checked tags,
 * clears the tree, rebuilds it and checks the matching nodes again. User, default bin or playlist
 * and bin hierarchy events schedule a rebuild through DoBeginInvoke, and OnBeforeCheck works out
 * parent and child check states.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using ScreenManager;
using RenlaNix;
using CIpRemoteDb;
using LorviDor;
using static LorviDor.IpdImages;
using TorvoLinReturnCode.General;
using XFileManager;
using JalreDor;
using BinManager;
using UserManager;
using CIpDbParamManager;

using ErrorManager;

using IpdDataObject;

using System.Collections.Generic;
using JallaDex;
using static RenlaNix.CIPRemoteConstants;
#endregion

namespace IPClipManager
{
    public class SendToList : IpdTreeView
    {
        #region Attributs
        /// <summary>
        /// Static lock taken only in the constructor, so two controls built at the same time cannot
        /// both create the shared image list.
        /// </summary>
        static private object s_ObjLock = new object();
        /// <summary>
        /// Log category passed to every Log.AddException call in this class and to the database
        /// helper built in RefreshXTList.
        /// </summary>
        private int m_LogType = 18;
        /// <summary>
        /// Created only outside design mode and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Chooses which builder RefreshList(bool) runs. The constructor sets General. A value
        /// outside the four known ones reaches the default case, and the tree is left as it was.
        /// </summary>
        public ListType ListTypeAffichage;
        /// <summary>
        /// Shared by every SendToList in the process, built once and never rebuilt. Dispose only
        /// detaches it from the instance, so the other controls keep using it.
        /// </summary>
        private static ImageList s_ImageList;
        /// <summary>
        /// Marker ID returned by SelectedNodes in place of the default bin's real ID.
        /// SetRecursiveSelectedItems checks the default bin node when an item has this ID or the
        /// FullPath "$DEFAULT BIN$".
        /// </summary>
        public const int cDEFAULT_BIN = -2;
        /// <summary>
        /// Marker ID for the default playlist, handled the same way as cDEFAULT_BIN but matched
        /// against the FullPath "$DEFAULT PLAYLIST$".
        /// </summary>
        public const int cDEFAULT_PLAYLIST = -3;

        /// <summary>
        /// Each value is used directly as an index into s_ImageList, so member n must be the nth
        /// image added in the constructor, counting from zero. There are twelve members and twelve
        /// images, and a new member needs an image added at the same position.
        /// </summary>
        private enum EnumImages
        {
            SendToTarget,
            SendToArchive,
            SendToDefaultBin,
            SendToBin,
            SendToBraveren,
            SendToDefaultPlaylist,
            SendToCE,
            BinTree,
            XT,
            SendToFcp,
            SendToNearline,
            SendToTargetGroup,
        }

        /// <summary>
        /// Gigabit and Xts both call RefreshXTList; the only difference is that Gigabit keeps only
        /// storages that have an IP address.
        /// </summary>
        public enum ListType
        {
            General = 0,
            Nearline = 1,
            Gigabit = 2,
            Xts = 3,
        }

        /// <summary>
        /// Several names share one value: Sync is Target (2), SyncAll is TargetGroup (10), ARCHIVE
        /// and TYPE_EXPORT are DefaultArchive (5). A comparison cannot tell these names apart. No
        /// node built in this class gets a type from 13 to 19.
        /// </summary>
        public enum TreeItemType
        {
            Bin = 0,
            Playlist = 1,
            Target = 2,
            CleanEdit = 3,
            Braveren = 4,
            DefaultArchive = 5,
            XT = 6,
            Nearline = 7,
            FCP = 8,
            XmlReferencing = 9,
            TargetGroup = 10,
            SyncPkgItem = 11, SyncPkgList = 12, Sync = Target, SyncAll = TargetGroup, BIN = Bin, NearLine = Nearline, ARCHIVE = DefaultArchive,
            // the names a bin's post-process rule stores for its send-to targets ("name#ID"; 007 BinManager)
            TYPE_EXPORT = DefaultArchive, TYPE_INDIVIDUAL_XMLUNIT = XmlReferencing, TYPE_INDIVIDUAL_TRANSFERUNIT_FOR_TIMELINE = 13, TYPE_INDIVIDUAL_TRANSFERUNIT_FOR_TIMELINE_CUSTOM1 = 14,
            TYPE_INDIVIDUAL_TRANSFERUNIT_FOR_TIMELINE_CUSTOM2 = 15, TYPE_INDIVIDUAL_TRANSFERUNIT_FOR_TIMELINE_CUSTOM3 = 16, TYPE_INDIVIDUAL_TRANSFERUNIT_FOR_TIMELINE_CUSTOM4 = 17, TYPE_INDIVIDUAL_TRANSFERUNIT_FOR_CLIP = 18, TYPE_MACHINE = 19
        }

        /// <summary>
        /// Tag put on each destination node. Its Equals decides which nodes
        /// SetRecursiveSelectedItems checks when it restores a selection.
        /// </summary>
        public class TreeItem
        {
            public TreeItemType Type;
            public Int32 ID;
            public bool IsDefault;
            /// <summary>
            /// The shorter constructors pass on to the four-argument one with ID -1, IsDefault
            /// false and an empty FullPath wherever an argument is left out.
            /// </summary>
            public TreeItem(TreeItemType _Type)
                : this(_Type, -1, false, "")
            { }
            public TreeItem(TreeItemType _Type, Int32 _ID)
                : this(_Type, _ID, false, "")
            { }
            public TreeItem(TreeItemType _Type, Int32 _ID, bool _IsDefault)
                : this(_Type, _ID, _IsDefault, "")
            { }
            /// <summary>
            /// Built by the tree builders as the parent's SourceText, a slash and the node text,
            /// for example "$TARGET$/Studio". It plays no part in Equals, but the default bin and
            /// playlist matching in SetRecursiveSelectedItems compares it.
            /// </summary>
            public string FullPath = string.Empty;
            public TreeItem(TreeItemType _Type, Int32 _ID, bool _IsDefault, string _fullPath)
            {
                Type = _Type;
                ID = _ID;
                IsDefault = _IsDefault;
                FullPath = _fullPath;
            }

            /// <summary>
            /// Two items are equal when Type, IsDefault and ID all match, whatever their FullPath.
            /// A renamed destination is therefore still matched after a refresh. The default bin
            /// tag (Bin, 12, true) never equals the tree node for the same bin (Bin, 12, false).
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is TreeItem)
                {
                    return (((TreeItem)obj).Type == Type && ((TreeItem)obj).IsDefault == IsDefault && ((TreeItem)obj).ID == ID);
                }
                else
                {
                    // With an argument that is not a TreeItem, this uses object.Equals, which
                    // compares references, so the result is false, including for null.
                    return base.Equals(obj);
                }
            }
        }

        /// <summary>
        /// Tag for nodes built by RefreshXTList. As a struct it uses field-by-field ValueType
        /// equality, so List.Contains finds a page only when serial number, page, bank and the
        /// remaining fields all match. The builder leaves FullLsmIDProvided, LsmID and Camera at
        /// their defaults.
        /// </summary>
        public struct XtDestination
        {
            public int LsmSerialNum;
            public int Page;
            public int Bank;
            public bool FullLsmIDProvided;
            public short LsmID;
            public char Camera;
        }

        #region Getter / Setter

        //Automatic update of nodes ?
        bool m_AutoRefresh = true;
        /// <summary>
        /// Read only by Event_IpClientBinNotify. User, default bin and default playlist changes
        /// rebuild the tree whatever this is set to.
        /// </summary>
        public bool AutoRefresh
        {
            get { return m_AutoRefresh; }
            set { m_AutoRefresh = value; }
        }

        bool m_DisplayTarget = true;
        public bool DisplayTarget
        {
            // The display flags are read only by RefreshGeneralList, so changing one has no effect
            // until the next refresh.
            get { return m_DisplayTarget; }
            set { m_DisplayTarget = value; }
        }

        bool m_DisplayTargetBraveren = true;
        public bool DisplayTargetBraveren
        {
            // The Braveren group and its units are built inside the DisplayTarget block, so they
            // appear only when DisplayTarget is also true. The same holds for DisplayXT,
            // DisplayXmlReferencing and DisplayTargetGroup.
            get { return m_DisplayTargetBraveren; }
            set { m_DisplayTargetBraveren = value; }
        }

        bool m_DisplayXmlReferencing = true;
        public bool DisplayXmlReferencing
        {
            get { return m_DisplayXmlReferencing; }
            set { m_DisplayXmlReferencing = value; }
        }

        bool m_DisplayBin = true;
        public bool DisplayBin
        {
            // Controls both the default bin node and the "$BIN$" bin hierarchy group.
            get { return m_DisplayBin; }
            set { m_DisplayBin = value; }
        }

        bool m_DisplayXT = true;
        public bool DisplayXT
        {
            get { return m_DisplayXT; }
            set { m_DisplayXT = value; }
        }

        bool m_DisplayPlaylist = true;
        public bool DisplayPlaylist
        {
            // Controls only the default playlist node; no other playlists are listed.
            get { return m_DisplayPlaylist; }
            set { m_DisplayPlaylist = value; }
        }

        bool m_DisplayArchive = true;
        public bool DisplayArchive
        {
            // Controls a single "$DEFAULT ARCHIVE$" node whose tag has ID -1.
            get { return m_DisplayArchive; }
            set { m_DisplayArchive = value; }
        }

        bool m_DisplayNearline = true;
        public bool DisplayNearline
        {
            // Controls the nearline directories. Whether they get a "$NEARLINE$" parent depends on
            // how many display flags are set.
            get { return m_DisplayNearline; }
            set { m_DisplayNearline = value; }
        }

        bool m_DisplayTargetGroup = false;
        public bool DisplayTargetGroup
        {
            // The only display flag that starts false, so BigBackup units are left out unless a
            // caller turns it on.
            get { return m_DisplayTargetGroup; }
            set { m_DisplayTargetGroup = value; }
        }

        /// <summary>
        /// When false, OnAfterCheck unchecks every other tagged node each time one is checked, so
        /// only one selection stays. The value is also copied into MultiCheckedBox of nearline
        /// directory nodes, while the other nodes take MultiCheckedBox from MultiSelect.
        /// </summary>
        private bool m_multipleCheckBox = true;

        /// <summary>
        /// Permet de sélectionner plusieurs élements avec le méchanisme de checkBox
        /// </summary>
        public bool TreeMultipleSelect
        {
            get { return m_multipleCheckBox; }
            set { m_multipleCheckBox = value; }
        }

        private bool m_recursivCheck = false;

        /// <summary>
        /// Permet de checker les parents et les enfants
        /// </summary>
        public bool RecursivCheck
        {
            // Copied into RecursiveCheck of each node while it is built, so a change affects only
            // nodes built afterwards. OnAfterCheck also sets RecursiveCheck to false on a node
            // after each check.
            get { return m_recursivCheck; }
            set { m_recursivCheck = value; }
        }

        public SendToList.XtDestination[] SelectedXTItems
        {
            get
            {
                // Returns the XtDestination tags of checked nodes. An exception thrown here is
                // logged and an empty array is returned; errors during the walk itself are caught
                // inside the walker, which returns what it had already collected.
                try
                {
                    return GetRecursiveSelectedXTNodes(this.Nodes);
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
                return new XtDestination[0];
            }
            set
            {
                // A null value makes AddRange throw. The exception is logged here and the checks
                // stay as they were.
                try
                {
                    List<XtDestination> _selectedItems = new List<XtDestination>();
                    _selectedItems.AddRange(value);

                    SetRecursiveSelectedXTNodes(this.Nodes, _selectedItems);
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
        }

        /// <summary>
        /// Walks the tree depth-first and lists each node before its children. An IpdTreeNode
        /// counts only when its CheckState is Checked, so Indeterminate nodes are skipped, while a
        /// plain TreeNode is judged by Checked. If only page 3 of a machine is checked, the result
        /// is the single entry {serial, Page 3, Bank -1}.
        /// </summary>
        private XtDestination[] GetRecursiveSelectedXTNodes(TreeNodeCollection _Nodes)
        {

            List<XtDestination> selectedRoundRobinItems = new List<XtDestination>();
            try
            {
                for (int i = 0; i < _Nodes.Count; i++)
                {
                    //recherche de la checkbox et du tag correct
                    if (_Nodes[i] is IpdTreeNode)
                    {
                        if (((IpdTreeNode)_Nodes[i]).CheckState == System.Windows.Forms.CheckState.Checked
                            && _Nodes[i].Tag != null && _Nodes[i].Tag is XtDestination)
                        {
                            selectedRoundRobinItems.Add((XtDestination)_Nodes[i].Tag);
                        }
                    }
                    else if (_Nodes[i].Checked && _Nodes[i].Tag != null && _Nodes[i].Tag is XtDestination)
                    {
                        selectedRoundRobinItems.Add((XtDestination)_Nodes[i].Tag);
                    }

                    // Children are searched whatever the parent's state, so checked pages under an
                    // unchecked machine are still found.
                    if (_Nodes[i].Nodes.Count > 0)
                    {
                        selectedRoundRobinItems.AddRange(GetRecursiveSelectedXTNodes(_Nodes[i].Nodes));
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the walk at that node; items already found are still
                // returned.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return selectedRoundRobinItems.ToArray();
        }

        /// <summary>
        /// Every node tagged with an XtDestination is set checked when the list holds an equal
        /// struct and unchecked otherwise. Nodes with other tags are not touched. Each node checked
        /// here passes its change up to its ancestors.
        /// </summary>
        private void SetRecursiveSelectedXTNodes(TreeNodeCollection _Nodes, List<XtDestination> _SelectedItems)
        {
            try
            {
                for (int i = 0; i < _Nodes.Count; i++)
                {
                    //recherche de la checkbox et du tag correct
                    if (_Nodes[i].Tag != null && _Nodes[i].Tag is XtDestination)
                    {
                        if (_SelectedItems.Contains((XtDestination)_Nodes[i].Tag))
                        {
                            if (_Nodes[i] is IpdTreeNode)
                            {
                                ((IpdTreeNode)_Nodes[i]).CheckState = System.Windows.Forms.CheckState.Checked;
                                // Both CheckState and Checked are set, because the selection
                                // walkers read CheckState for IpdTreeNode and Checked for plain
                                // nodes.
                                _Nodes[i].Checked = true;
                                // Works out the ancestors' state again, so a machine with a
                                // restored page ends up Indeterminate.
                                CheckParentNodes((IpdTreeNode)_Nodes[i]);
                            }
                            else
                            {
                                _Nodes[i].Checked = true;
                                CheckParentNodes((IpdTreeNode)_Nodes[i]);
                            }
                        }
                        else
                        {
                            if (_Nodes[i] is IpdTreeNode)
                                ((IpdTreeNode)_Nodes[i]).CheckState = System.Windows.Forms.CheckState.Unchecked;
                            else
                                _Nodes[i].Checked = false;
                        }
                    }

                    // Children come after their parent. A machine that is not in the list is first
                    // set unchecked, then a checked page under it calls CheckParentNodes and turns
                    // it Indeterminate.
                    if (_Nodes[i].Nodes.Count > 0)
                    {
                        SetRecursiveSelectedXTNodes(_Nodes[i].Nodes, _SelectedItems);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Liste des items sélectionnés
        /// </summary>
        public TreeItem[] SelectedItems
        {
            // Returns the tag objects themselves, not copies. The default bin and playlist keep
            // their real IDs with IsDefault true. Compare SelectedNodes, which swaps in the marker
            // IDs.
            get
            {
                try
                {
                    return GetRecursiveSelectedItems(this.Nodes);
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
                return new TreeItem[0];
            }
            // Replaces the whole selection: tagged nodes not in the value are unchecked. A null
            // value is logged and changes nothing.
            set
            {
                try
                {
                    List<TreeItem> _selectedItems = new List<TreeItem>();
                    _selectedItems.AddRange(value);

                    SetRecursiveSelectedItems(this.Nodes, _selectedItems);
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
        }

        /// <summary>
        /// Liste des items sélectionnés dans les bins et les playlists
        /// </summary>
        public TreeItem[] SelectedNodes
        {
            // Same walk as SelectedItems, but the top-level default bin and playlist come back as
            // copies whose ID is cDEFAULT_BIN or cDEFAULT_PLAYLIST.
            get
            {
                try
                {
                    return GetRecursiveSelectedNodes(this.Nodes);
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
                return new TreeItem[0];
            }
            // Works exactly like the SelectedItems setter. Marker IDs and real default tags are
            // both accepted, because SetRecursiveSelectedItems matches default nodes by marker ID
            // or by FullPath.
            set
            {
                try
                {
                    List<TreeItem> _selectedItems = new List<TreeItem>();
                    _selectedItems.AddRange(value);

                    SetRecursiveSelectedItems(this.Nodes, _selectedItems);
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }
        }
        #endregion

        #endregion

        #region Constructeur/Dèstructeur
        /// <summary>
        /// When DesignMode reports true, the control gets no image list, no event handlers and no
        /// components container. Dispose still runs its unsubscribe calls, and removing a handler
        /// that was never added does nothing.
        /// </summary>
        public SendToList()
        {
            try
            {
                //Pour IpDesigner ou Visual Studio
                if (DesignMode == false)
                {
                    //Torbetor Components
                    components = new System.ComponentModel.Container();

                    // Thread-Safe
                    lock (s_ObjLock)
                    {
                        //Création de la base d'image
                        if (s_ImageList == null)
                        {
                            // Each image is a clone taken from the library's 16x16 list, so this
                            // list holds its own bitmaps. The numbered comments give the
                            // EnumImages position each added image fills.
                            s_ImageList = new ImageList();
                            s_ImageList.ImageSize = new Size(16, 16);
                            s_ImageList.ColorDepth = ColorDepth.Depth32Bit;
                            //0
                            s_ImageList.Images.Add((Bitmap)ipdImage.ImageList16x16.Images[19].Clone());
                            //1
                            s_ImageList.Images.Add((Bitmap)ipdImage.ImageList16x16.Images[298].Clone());
                            //2
                            s_ImageList.Images.Add((Bitmap)ipdImage.ImageList16x16.Images[228].Clone());
                            //3   
                            s_ImageList.Images.Add((Bitmap)ipdImage.ImageList16x16.Images[228].Clone());
                            //4
                            s_ImageList.Images.Add((Bitmap)ipdImage.ImageList16x16.Images[280].Clone());
                            //5
                            s_ImageList.Images.Add((Bitmap)ipdImage.ImageList16x16.Images[294].Clone());
                            //6
                            s_ImageList.Images.Add((Bitmap)ipdImage.ImageList16x16.Images[282].Clone());
                            //7                         
                            s_ImageList.Images.Add((Bitmap)ipdImage.ImageList16x16.Images[226].Clone());
                            //8
                            s_ImageList.Images.Add((Bitmap)ipdImage.ImageList16x16.Images[290].Clone());
                            //9
                            s_ImageList.Images.Add((Bitmap)ipdImage.ImageList16x16.Images[281].Clone());
                            //10
                            s_ImageList.Images.Add((Bitmap)ipdImage.ImageList16x16.Images[19].Clone());
                            //11
                            s_ImageList.Images.Add((Bitmap)ipdImage.ImageList16x16.Images[173].Clone());
                        }//fin if
                    }

                    // Every instance points at the same static list, which is why Dispose only
                    // sets the reference to null.
                    this.ImageList = s_ImageList;

                    //Bordure à none
                    BorderStyle = System.Windows.Forms.BorderStyle.None;
                    //Permet de gèrer le retour de ligne dans un treeview
                    Indent = 15;
                    //Force la scrollbar
                    Scrollable = true;

                    // General is the layout used until a caller changes it; RefreshList reads it
                    // on each call.
                    ListTypeAffichage = ListType.General;

                    // These events are static, so they keep a reference to this control until
                    // Dispose removes the handlers.
                    UserManager.CUserManager.UserManager.DefaultBinChanged +=
                            new UserManager.CUserManager.DefaultBinChangedHandler(UserManager_DefaultBinChanged);
                    UserManager.CUserManager.UserManager.DefaultPlaylistChanged +=
                            new UserManager.CUserManager.DefaultPlaylistChangedHandler(UserManager_DefaultPlaylistChanged);

                    UserManager.CUserManager.UserManager.UserHasChanged +=
                            new UserManager.CUserManager.UserHasChangedHandler(UserManager_UserHasChanged);

                    //L'arbre est mis à jour associé à la gestion des bins d'ipClient
                    BinManager.BinManager.Instance.BinHierarchieRefreshed +=
                            new BinManager.BinManager.BinHierarchieRefreshedEventHandler(Event_IpClientBinNotify);

                    this.NodeMouseClick += new TreeNodeMouseClickEventHandler(SendToList_NodeMouseClick);

                }//fin if
            }//fin try
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }//fin catch

        }//fin constructeur

        void SendToList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Exceptions from the base handler or from VisibleChanged subscribers are logged instead
        /// of being passed on to the caller.
        /// </summary>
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


        #endregion

        #region Méthodes CheckBoxs

        /// <summary>
        /// In single-selection mode, a node that has just been checked keeps its check and every
        /// other checked node with a different tag is cleared. The cast assumes an IpdTreeNode,
        /// which is the only node type the builders here add.
        /// </summary>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            //Pour rajouter la possibilité de faire un radioBouton ou des checkBox
            //si TreeMultipleSelect = false le node inséré est le seul sélectionné, sinon on ne le garde pas
            if (!m_multipleCheckBox && e.Node.Checked)
            {
                UncheckSelectedNodes(this.Nodes, e.Node);
            }
            ((IpdTreeNode)e.Node).RecursiveCheck = false;

            // Runs last, so AfterCheck subscribers see the tree after the single-selection
            // clearing.
            base.OnAfterCheck(e);
        }

        /// <summary>
        /// Méthode que pour la destination(target ou archive)
        /// </summary>
        /// <param name="e">Le node concerné par l'evenement</param>
        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            // Top-level group headers are matched by SourceText. While unchecked they refuse to be
            // checked: the event is cancelled and the state forced to Unchecked. The default bin,
            // playlist and archive nodes, and the target group header, whose SourceText is a
            // resource key, are not in this list and can be checked.
            try
            {
                //Gestion du premier niveau de l'arbre seulement
                if (e.Node.Parent == null)
                {
                    if (((IpdTreeNode)e.Node).SourceText == "$TARGET$" ||
                        ((IpdTreeNode)e.Node).SourceText == "$XML REFERENCING$" ||
                        ((IpdTreeNode)e.Node).SourceText == "$CLEAN EDIT$" ||
                        ((IpdTreeNode)e.Node).SourceText == "$XT$" ||
                        ((IpdTreeNode)e.Node).SourceText == "$BRAVEREN$" ||
                        ((IpdTreeNode)e.Node).SourceText == "$FCP$" ||
                        ((IpdTreeNode)e.Node).SourceText == "$BIN$" ||
                        ((IpdTreeNode)e.Node).SourceText == "$NEARLINE$")
                    {
                        // Only the unchecked-to-checked change is blocked. The method carries on
                        // after e.Cancel, so the child and parent handling below still runs for a
                        // cancelled header.
                        if (!e.Node.Checked)
                        {
                            e.Cancel = true;
                            ((IpdTreeNode)e.Node).CheckState = System.Windows.Forms.CheckState.Unchecked;
                        }
                    }
                }

                // A node that is unchecked or Indeterminate passes its children to CheckChildNodes
                // before the check changes.
                if (((IpdTreeNode)e.Node).CheckState != System.Windows.Forms.CheckState.Checked)
                {
                    //Permet de cocher les enfants du node sélectionné
                    if (e.Node.Nodes.Count > 0)
                    {
                        CheckChildNodes((IpdTreeNode)e.Node);
                    }//fin if
                }
                else
                {
                    // A node whose CheckState is already Checked while Checked is still false is
                    // only cancelled inside the bin tree, and only when it has sub-bins.
                    if (!e.Node.Checked)
                    {
                        if (e.Node.Nodes.Count > 0)
                        {
                            //Required to find if the node is in the Bin for behaviour
                            TreeNode _tmpNode = e.Node.Parent;

                            // Climbs from the parent to the top-level ancestor. For
                            // "$BIN$/News/Sport", it starts at News, moves to "$BIN$", sees that
                            // it has no parent and stops. A node that is itself top-level leaves
                            // _tmpNode null, so the test below is skipped.
                            while (_tmpNode != null)
                            {
                                if (_tmpNode.Parent == null)
                                {
                                    break;
                                }

                                _tmpNode = _tmpNode.Parent;
                            }

                            // Only the "$BIN$" tree cancels here; a node with the same state
                            // elsewhere is allowed to change.
                            if (_tmpNode != null && ((IpdTreeNode)_tmpNode).SourceText == "$BIN$")
                            {
                                e.Cancel = true;
                                ((IpdTreeNode)e.Node).CheckState = System.Windows.Forms.CheckState.Unchecked;
                            }
                        }
                    }
                }

                //Permet de modifier que le etat des parents
                if (e.Node.Parent != null && ((IpdTreeNode)e.Node.Parent).CheckState != System.Windows.Forms.CheckState.Checked)
                {
                    //Appelle la procédure qui décoche ou coche certains noeuds parents
                    //en fonction de la check box sélectionnée
                    CheckParentNodes((IpdTreeNode)e.Node);
                }
            }//fin try
            catch (Exception _e)
            {
                // After the try block, ancestors are worked out again through CheckParentNodes
                // whenever the direct parent is not fully checked. An exception anywhere in these
                // steps is only logged.
                Log.CLog.Log.AddException(m_LogType, _e);
            }//fin catch

            // Called even after a logged exception, so BeforeCheck subscribers still receive the
            // event and can read or change its Cancel flag.
            base.OnBeforeCheck(e);

        }

        /// <summary>
        /// Never sets any node to Checked. If the node's Checked is true, only the node is updated:
        /// Unchecked, or Indeterminate when any child is not Unchecked. Otherwise every descendant
        /// is cleared and the node itself is left alone.
        /// </summary>
        private void CheckChildNodes(IpdTreeNode ipdTreeNode)
        {
            try
            {
                if (((TreeNode)ipdTreeNode).Checked)
                {
                    ipdTreeNode.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    // The foreach casts every child to IpdTreeNode, so a plain TreeNode child
                    // would throw and be logged here.
                    foreach (IpdTreeNode childNode in ((TreeNode)ipdTreeNode).Nodes)
                    {
                        if (childNode.CheckState != System.Windows.Forms.CheckState.Unchecked)
                        {
                            // For children {A unchecked, B checked}, the loop stops at B and the
                            // node becomes Indeterminate.
                            ipdTreeNode.CheckState = System.Windows.Forms.CheckState.Indeterminate;
                            break;
                        }
                    }
                }
                else
                {
                    //INH DE LA BASE
                    foreach (IpdTreeNode childNode in ((TreeNode)ipdTreeNode).Nodes)
                    {
                        // Each child is cleared before the method goes down into it, so the whole
                        // subtree ends up Unchecked.
                        childNode.CheckState = System.Windows.Forms.CheckState.Unchecked;
                        if (((TreeNode)childNode).Nodes.Count > 0)
                        {
                            CheckChildNodes(childNode);
                        }
                    }//fin foreach
                }
            }//fin try
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }//fin catch

        }

        /// <summary>
        /// Works out the parent's state from its children, unless the parent is already checked by
        /// CheckState or Checked, then moves up. It produces only Unchecked or Indeterminate, never
        /// Checked, even when every child is checked.
        /// </summary>
        private void CheckParentNodes(IpdTreeNode ipdTreeNode)
        {
            try
            {
                IpdTreeNode parentNode = (IpdTreeNode)((TreeNode)ipdTreeNode).Parent;
                if (parentNode == null)
                    return;
                if ((parentNode).CheckState != System.Windows.Forms.CheckState.Checked && !((TreeNode)parentNode).Checked)
                {
                    System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
                    // The first child that is Checked or Indeterminate makes the state
                    // Indeterminate and ends the loop. For {Unchecked, Checked, Unchecked}, the
                    // loop stops at the second child. With no children, the state stays Unchecked.
                    foreach (IpdTreeNode childNode in ((TreeNode)parentNode).Nodes)
                    {
                        switch (childNode.CheckState)
                        {
                            case System.Windows.Forms.CheckState.Unchecked:
                                if (state != System.Windows.Forms.CheckState.Unchecked)
                                    state = System.Windows.Forms.CheckState.Indeterminate;
                                break;
                            case System.Windows.Forms.CheckState.Indeterminate:
                                state = System.Windows.Forms.CheckState.Indeterminate;
                                break;
                            case System.Windows.Forms.CheckState.Checked:
                                state = System.Windows.Forms.CheckState.Indeterminate;
                                break;
                        }//fin case

                        //on sort de la boucle pour ne pas tout parcourir
                        if (state == System.Windows.Forms.CheckState.Indeterminate)
                            break;

                    }//fin foreach  

                    parentNode.CheckState = state;
                }//fin if CheckState.Checked

                //Permet la récursivité jusqu'au parent de niveau 1
                if (((TreeNode)parentNode).Parent != null)
                {
                    // The climb goes on even when this parent was skipped because it was already
                    // checked. It stops at a top-level parent, which has no Parent.
                    CheckParentNodes(parentNode);
                }

            }//fin try
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }
        #endregion

        #region Méthodes généraux

        /// <summary>
        /// The delegate type takes a bool, so RefreshList here means RefreshList(bool), and true
        /// asks for a rebuild that keeps the current checks.
        /// </summary>
        public void RefreshList()
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new m_DoRefreshList(RefreshList), true);
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Builds the XT layout: one top-level node per started Xt storage in default mode, ordered
        /// by serial number, each with ten page children. When the user lacks OP_XT_CLONE_MODE, the
        /// tree is left empty and no selection is restored.
        /// </summary>
        public void RefreshXTList(bool _KeepSelectedItems, Boolean _Gigabit)
        {
            CIpRemoteDb.CIpRemoteDb m_IpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader m_SqlReader = null;
            String _query = string.Empty;
            try
            {
                // The database helper is created before the IsDisposed test and destroyed in
                // finally on every path.
                m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("RefreshXTList", m_LogType);
                if (this.IsDisposed == false)
                {
                    List<XtDestination> selectedRoundRobinItems = new List<XtDestination>();

                    // The checks are read before Clear, because they come from the nodes that
                    // Clear removes.
                    if (_KeepSelectedItems)
                        selectedRoundRobinItems.AddRange(GetRecursiveSelectedXTNodes(this.Nodes));
                    this.Nodes.Clear();

                    IpdTreeNode xtListNode = new IpdTreeNode();
                    xtListNode.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_SEND_TO_XT");
                    xtListNode.SourceText = "$XT$";
                    xtListNode.ImageIndex = (int)EnumImages.XT;
                    xtListNode.SelectedImageIndex = xtListNode.ImageIndex;
                    xtListNode.RecursiveCheck = m_recursivCheck;

                    xtListNode.CheckBoxMode = true;
                    if (CUserManager.UserManager.CanI(XTOPERATION.OP_XT_CLONE_MODE))
                    {
                        // Select fills @1, @2 and @3 from its trailing arguments: Xt type, Started
                        // state, Default mode. The reader reads columns by position, 0 for
                        // SerialNumber and 1 for Name, so the column order has to stay as it is.
                        _query = "select SerialNumber, Name, Type, State, IpAddress from Storage " +
                        "where Type = @1 and State = @2 and Mode = @3 ";
                        if (_Gigabit)
                        {
                            _query += "and IpAddress is not null ";
                        }
                        _query += "order by SerialNumber";
                        // When Select does not return OK, no machine is added, but the selection
                        // walk below still runs over the empty tree.
                        if (m_IpRemoteDb.Select(
                            ref m_SqlReader, _query,
                            StorageType.Xt, RenlaNix.CIPRemoteConstants.StorageState.Started, Mode.Default)
                            == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            while (m_SqlReader.Read())
                            {
                                IpdTreeNode xt = new IpdTreeNode();
                                xt.ImageIndices = new ImageIndiceList();
                                xt.ImageIndicesAdvanded = true;
                                xt.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.XT);

                                xt.ImageIndex = (int)EnumImages.XT;
                                // If a row has a NULL Name, GetString throws. The catch logs it,
                                // the tree keeps the machines added so far, and the selection is
                                // not restored.
                                xt.Text = m_SqlReader.GetString(1);
                                XtDestination xtInternalStruct = new XtDestination();
                                xtInternalStruct.LsmSerialNum = m_SqlReader.GetInt32(0);
                                // The machine node's tag has Page and Bank -1, so checking the
                                // machine itself gives a destination {serial, -1, -1} separate
                                // from its pages.
                                xtInternalStruct.Bank = -1;
                                xtInternalStruct.Page = -1;
                                xt.Tag = xtInternalStruct;
                                xt.SelectedImageIndex = xt.ImageIndex;
                                // Whether the machine can be used depends on one general
                                // permission checked with -1, not on its serial number.
                                xt.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.OP_LSM_CLONE_MODE, -1);
                                xt.CheckBoxMode = true;
                                xt.RecursiveCheck = m_recursivCheck;
                                this.Nodes.Add(xt);

                                // The loop gives pages 1 to 9 their own number. The tenth node is
                                // labelled with the "PAGE" resource followed by 10, but its tag
                                // holds Page 0.
                                for (int i = 1; i <= 10; i++)
                                {
                                    IpdTreeNode page = new IpdTreeNode();
                                    page.RecursiveCheck = m_recursivCheck;
                                    page.Text = JallaDex.JallaDex.RsxMgr.GetString("PAGE") + i.ToString();
                                    XtDestination pageInternalStruct = new XtDestination();
                                    pageInternalStruct.LsmSerialNum = m_SqlReader.GetInt32(0);
                                    pageInternalStruct.Page = (i == 10) ? 0 : i; // Page 10 is page 0
                                    pageInternalStruct.Bank = -1;
                                    page.Tag = pageInternalStruct;
                                    page.ImageIndicesAdvanded = true;
                                    page.ImageIndices = new ImageIndiceList();
                                    page.CheckBoxMode = true;
                                    page.ImageIndices.Add(ImageIndiceType.Unchecked, (int)EnumImages.BinTree);
                                    xt.Nodes.Add(page);
                                }
                            }
                        }
                        // Runs only inside the permission branch and after every machine and page
                        // exists, so page checks can pass up to their machines.
                        SetRecursiveSelectedXTNodes(this.Nodes, selectedRoundRobinItems);
                    }
                }//fin if
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // The reader is closed before the helper is destroyed. If Close throws, the
                // exception is logged and Destroy is skipped.
                try
                {
                    if (m_SqlReader != null)
                    {
                        m_SqlReader.Close();
                        m_SqlReader = null;
                    }
                    if (m_IpRemoteDb != null)
                    {
                        m_IpRemoteDb.Destroy();
                        m_IpRemoteDb = null;
                    }
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }

            }
        }

        /// <summary>
        /// The whole tree is the nearline directory hierarchy, placed straight at the top level
        /// with no group node. When the directory root is null, the tree is left empty and the
        /// selection walk has nothing to check.
        /// </summary>
        public void RefreshNearlineList(bool _KeepSelectedItems)
        {

            try
            {
                if (IsDisposed == false)
                {
                    List<TreeItem> selectedItems = new List<TreeItem>();
                    if (_KeepSelectedItems)
                        selectedItems.AddRange(GetRecursiveSelectedItems(this.Nodes));
                    this.Nodes.Clear();

                    IpdDataObject.Directory directory = SdtiNetworkClient.Instance.DirectoryTree.Root;
                    if (directory != null)
                    {
                        // The top-level directories get SourceText "$NEARLINE$/name" even though
                        // no "$NEARLINE$" node exists in this layout.
                        RecursivAddDirectory(this.Nodes, null, directory);
                    }

                    SetRecursiveSelectedItems(this.Nodes, selectedItems);
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Met a jour la liste des target
        /// </summary>
        public void RefreshGeneralList(bool _KeepSelectedItems)
        {
            // The count of enabled display flags decides further down whether nearline directories
            // get their own "$NEARLINE$" parent (more than one flag set) or are placed directly at
            // the top level (exactly one). DisplayTargetBraveren and DisplayXmlReferencing are not
            // counted.
            int _displayCount = 0;
            // Groups are added in a fixed order: default bin, default playlist, destination groups
            // built from backup units, default archive, bin tree and nearline. The selection is
            // restored once at the end.
            try
            {
                // A disposed control returns at once, before the tree is cleared.
                if (IsDisposed)
                    return;

                if (m_DisplayTarget) _displayCount++;
                if (m_DisplayBin) _displayCount++;
                if (m_DisplayXT) _displayCount++;
                if (m_DisplayPlaylist) _displayCount++;
                if (m_DisplayArchive) _displayCount++;
                if (m_DisplayNearline) _displayCount++;
                if (m_DisplayTargetGroup) _displayCount++;

                List<TreeItem> selectedItems = new List<TreeItem>();
                // The checks are read from the old nodes before Clear, then applied to the new
                // ones at the end.
                if (_KeepSelectedItems)
                    selectedItems.AddRange(GetRecursiveSelectedItems(this.Nodes));
                this.Nodes.Clear();

                #region Ajout des Bins

                //Ajout de l'icone de Bin par défaut
                IpdTreeNode defaultBinTreeNode;
                // The default bin is fetched only when bins are displayed. A user with no default
                // bin gets no node.
                Bin userDefaultBin = m_DisplayBin ? UserManager.CUserManager.UserManager.DefaultBin : null;
                if (m_DisplayBin && userDefaultBin != null)
                {

                    defaultBinTreeNode = new IpdTreeNode();
                    defaultBinTreeNode.ImageIndicesAdvanded = true;
                    defaultBinTreeNode.ImageIndices = new ImageIndiceList();
                    // The label combines the localized text with the bin name, for example
                    // "<label> (News)".
                    defaultBinTreeNode.Text = JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_MENU_DEFBIN") + " (" + (string)userDefaultBin.Name + ")";
                    defaultBinTreeNode.SourceText = "$DEFAULT BIN$";
                    defaultBinTreeNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToDefaultBin);
                    defaultBinTreeNode.SelectedImageIndex = defaultBinTreeNode.ImageIndex;
                    // The real bin ID is stored with IsDefault true, so this node never equals the
                    // same bin in the "$BIN$" tree. SelectedNodes later swaps the ID for
                    // cDEFAULT_BIN.
                    defaultBinTreeNode.Tag = new TreeItem(TreeItemType.Bin, (int)userDefaultBin.ID, true, defaultBinTreeNode.SourceText);
                    // Enabled only when the user may send to this particular bin ID.
                    defaultBinTreeNode.Enabled = CUserManager.UserManager.CanI(BIN.CLI_SEND_TO_FOLDER, (int)userDefaultBin.ID);
                    defaultBinTreeNode.CheckBoxMode = true;
                    defaultBinTreeNode.RecursiveCheck = m_recursivCheck;
                    this.Nodes.Add(defaultBinTreeNode);
                }
                #endregion

                #region Ajout de la playlist par défaut

                //Ajout de l'icone de playlist par défaut
                PlaylistItem userDefaultPlaylist = m_DisplayPlaylist ? UserManager.CUserManager.UserManager.DefaultPlayList : null;
                if (m_DisplayPlaylist && userDefaultPlaylist != null)
                {

                    // The same variable is reused for the default playlist node, built the same
                    // way with the playlist's ID and permission.
                    defaultBinTreeNode = new IpdTreeNode();
                    defaultBinTreeNode.ImageIndices = new ImageIndiceList();
                    defaultBinTreeNode.ImageIndicesAdvanded = true;
                    defaultBinTreeNode.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIP_DEFAULT_PL") + " (" + (string)userDefaultPlaylist.Name + ")";
                    defaultBinTreeNode.SourceText = "$DEFAULT PLAYLIST$";
                    defaultBinTreeNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToDefaultPlaylist);
                    defaultBinTreeNode.SelectedImageIndex = defaultBinTreeNode.ImageIndex;
                    defaultBinTreeNode.Tag = new TreeItem(TreeItemType.Playlist, (int)userDefaultPlaylist.ID, true, defaultBinTreeNode.SourceText);
                    defaultBinTreeNode.Enabled = CUserManager.UserManager.CanI(PLAYLIST.CLI_SEND_TO_PLAYLIST, (int)userDefaultPlaylist.ID);
                    defaultBinTreeNode.CheckBoxMode = true;
                    defaultBinTreeNode.RecursiveCheck = m_recursivCheck;
                    this.Nodes.Add(defaultBinTreeNode);
                }

                #endregion

                #region Ajout des destinations dites classiques (target, clean edit, braveren, etc)

                // The group objects are created even when hidden, so the unit switch and the
                // removal pass below can refer to them without null checks.
                if (m_DisplayTarget)
                {
                    IpdTreeNode parentTarget = new IpdTreeNode();
                    // Target nodes take MultiCheckedBox from MultiSelect, not from
                    // TreeMultipleSelect.
                    parentTarget.MultiCheckedBox = MultiSelect;
                    parentTarget.ImageIndices = new ImageIndiceList();
                    parentTarget.ImageIndicesAdvanded = true;
                    parentTarget.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_TARGET");
                    parentTarget.SourceText = "$TARGET$";
                    parentTarget.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToTarget);
                    parentTarget.SelectedImageIndex = parentTarget.ImageIndex;
                    parentTarget.RecursiveCheck = m_recursivCheck;
                    parentTarget.CheckBoxMode = true;
                    this.Nodes.Add(parentTarget);

                    // Clean Edit and FCP are always added inside this block; XT, Braveren, XML and
                    // target group are added only when their flag is set.
                    IpdTreeNode cleanEditNode = new IpdTreeNode();
                    cleanEditNode.ImageIndices = new ImageIndiceList();
                    cleanEditNode.ImageIndicesAdvanded = true;
                    cleanEditNode.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_SEND_TO_CLEAN_EDIT");
                    cleanEditNode.SourceText = "$CLEAN EDIT$";
                    cleanEditNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToCE);
                    cleanEditNode.SelectedImageIndex = cleanEditNode.ImageIndex;
                    cleanEditNode.RecursiveCheck = m_recursivCheck;
                    cleanEditNode.CheckBoxMode = true;
                    this.Nodes.Add(cleanEditNode);

                    IpdTreeNode xtListNode = new IpdTreeNode();
                    if (m_DisplayXT)
                    {
                        xtListNode.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_SEND_TO_XTS");
                        xtListNode.SourceText = "$XT$";
                        xtListNode.ImageIndices = new ImageIndiceList();
                        xtListNode.ImageIndicesAdvanded = true;
                        xtListNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.XT);
                        xtListNode.ImageIndex = (int)EnumImages.XT;
                        xtListNode.SelectedImageIndex = xtListNode.ImageIndex;
                        xtListNode.RecursiveCheck = m_recursivCheck;
                        xtListNode.CheckBoxMode = true;
                        this.Nodes.Add(xtListNode);
                    }

                    IpdTreeNode braverenListNode = new IpdTreeNode();
                    if (m_DisplayTargetBraveren)
                    {
                        braverenListNode.ImageIndices = new ImageIndiceList();
                        braverenListNode.ImageIndicesAdvanded = true;
                        braverenListNode.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_SEND_TO_BRAVEREN");
                        braverenListNode.SourceText = "$BRAVEREN$";
                        braverenListNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToBraveren);
                        braverenListNode.SelectedImageIndex = braverenListNode.ImageIndex;
                        braverenListNode.RecursiveCheck = m_recursivCheck;
                        braverenListNode.CheckBoxMode = true;
                        this.Nodes.Add(braverenListNode);
                    }

                    IpdTreeNode fcpListNode = new IpdTreeNode();
                    fcpListNode.ImageIndices = new ImageIndiceList();
                    fcpListNode.ImageIndicesAdvanded = true;
                    fcpListNode.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_SEND_TO_FCP");
                    fcpListNode.SourceText = "$FCP$";
                    fcpListNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToFcp);
                    fcpListNode.SelectedImageIndex = fcpListNode.ImageIndex;
                    fcpListNode.RecursiveCheck = m_recursivCheck;
                    fcpListNode.CheckBoxMode = true;
                    this.Nodes.Add(fcpListNode);

                    IpdTreeNode XmlReferencingListNode = new IpdTreeNode();
                    if (m_DisplayXmlReferencing)
                    {
                        XmlReferencingListNode.ImageIndices = new ImageIndiceList();
                        XmlReferencingListNode.ImageIndicesAdvanded = true;
                        XmlReferencingListNode.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_SEND_TO_XML_REFERENCING");
                        XmlReferencingListNode.SourceText = "$XML REFERENCING$";
                        XmlReferencingListNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToTarget);
                        XmlReferencingListNode.SelectedImageIndex = cleanEditNode.ImageIndex;
                        XmlReferencingListNode.RecursiveCheck = m_recursivCheck;
                        XmlReferencingListNode.CheckBoxMode = true;
                        this.Nodes.Add(XmlReferencingListNode);
                    }

                    IpdTreeNode TargetGroupListNode = new IpdTreeNode();
                    if (m_DisplayTargetGroup)
                    {
                        TargetGroupListNode.ImageIndices = new ImageIndiceList();
                        TargetGroupListNode.ImageIndicesAdvanded = true;
                        TargetGroupListNode.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_SEND_TO_TARGET_GROUP");
                        // The SourceText here is the resource key, not a "$...$" marker.
                        // OnBeforeCheck therefore does not block checking this header, and its
                        // units get FullPaths that start with the key.
                        TargetGroupListNode.SourceText = "IPCLIPMANAGER_SEND_TO_TARGET_GROUP";
                        TargetGroupListNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToTargetGroup);
                        TargetGroupListNode.SelectedImageIndex = TargetGroupListNode.ImageIndex;
                        TargetGroupListNode.RecursiveCheck = m_recursivCheck;
                        TargetGroupListNode.CheckBoxMode = true;
                        this.Nodes.Add(TargetGroupListNode);
                    }

                    // Each backup unit goes under the group for its Type. For a Target unit named
                    // "Studio", the tag is (Target, unit ID, false, "$TARGET$/Studio"). Units of
                    // other types reach the default case and are not shown.
                    XFileManager.CBackupUnit[] BacKupUnits = XFileManager.CXFileManager.XFileManager.GetBackupUnits();
                    for (int i = 0; i < BacKupUnits.Length; i++)
                    {
                        // A new node is made for each unit, reusing the variable that held the
                        // default bin node.
                        defaultBinTreeNode = new IpdTreeNode();
                        defaultBinTreeNode.ImageIndices = new ImageIndiceList();
                        defaultBinTreeNode.ImageIndicesAdvanded = true;
                        defaultBinTreeNode.Text = BacKupUnits[i].Name;
                        defaultBinTreeNode.RecursiveCheck = m_recursivCheck;

                        switch (BacKupUnits[i].Type)
                        {
                            //BRAVEREN
                            case XFileBackupType.Braveren:
                                // "continue" here skips to the next backup unit, leaving the node
                                // just created unused. When Braveren, XT or XML display is off, those
                                // units are never added.
                                if (!m_DisplayTargetBraveren) continue;
                                defaultBinTreeNode.Tag = new TreeItem(TreeItemType.Braveren, (int)BacKupUnits[i].ID, false,
                                    braverenListNode.SourceText + "/" + defaultBinTreeNode.Text);
                                defaultBinTreeNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToBraveren);
                                defaultBinTreeNode.SelectedImageIndex = defaultBinTreeNode.ImageIndex;
                                // Every unit is enabled by one general permission checked with -1,
                                // not by the unit's own ID.
                                defaultBinTreeNode.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.OP_LSM_CLONE_MODE, -1);
                                defaultBinTreeNode.CheckBoxMode = true;
                                defaultBinTreeNode.RecursiveCheck = m_recursivCheck;
                                braverenListNode.Nodes.Add(defaultBinTreeNode);
                                break;

                            //GIG
                            case XFileBackupType.Gigabit:
                                // Gigabit units are listed under the XT group with TreeItem type
                                // XT. Their tags are TreeItems, so they show up in SelectedItems,
                                // not SelectedXTItems.
                                if (!m_DisplayXT) continue;
                                defaultBinTreeNode.Tag = new TreeItem(TreeItemType.XT, (int)BacKupUnits[i].ID, false,
                                    xtListNode.SourceText + "/" + defaultBinTreeNode.Text);
                                defaultBinTreeNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.XT);
                                // Only this case also sets ImageIndex, so it is the only one whose
                                // SelectedImageIndex copies a value set here.
                                defaultBinTreeNode.ImageIndex = (int)EnumImages.XT;
                                defaultBinTreeNode.SelectedImageIndex = defaultBinTreeNode.ImageIndex;
                                defaultBinTreeNode.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.OP_LSM_CLONE_MODE, -1);
                                defaultBinTreeNode.CheckBoxMode = true;
                                defaultBinTreeNode.RecursiveCheck = m_recursivCheck;
                                xtListNode.Nodes.Add(defaultBinTreeNode);
                                break;

                            //CleanEdit
                            case XFileBackupType.CleanEdit:
                                defaultBinTreeNode.Tag = new TreeItem(TreeItemType.CleanEdit, (int)BacKupUnits[i].ID, false,
                                    cleanEditNode.SourceText + "/" + defaultBinTreeNode.Text);
                                defaultBinTreeNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToCE);
                                defaultBinTreeNode.SelectedImageIndex = defaultBinTreeNode.ImageIndex;
                                defaultBinTreeNode.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.OP_LSM_CLONE_MODE, -1);
                                defaultBinTreeNode.CheckBoxMode = true;
                                defaultBinTreeNode.RecursiveCheck = m_recursivCheck;
                                cleanEditNode.Nodes.Add(defaultBinTreeNode);
                                break;

                            //Target
                            case XFileBackupType.Target:
                                defaultBinTreeNode.Tag = new TreeItem(TreeItemType.Target, (int)BacKupUnits[i].ID, false,
                                    parentTarget.SourceText + "/" + defaultBinTreeNode.Text);
                                defaultBinTreeNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToTarget);
                                defaultBinTreeNode.SelectedImageIndex = defaultBinTreeNode.ImageIndex;
                                defaultBinTreeNode.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.OP_LSM_CLONE_MODE, -1);
                                defaultBinTreeNode.CheckBoxMode = true;
                                // Only Target units copy MultiSelect into MultiCheckedBox,
                                // matching their group header.
                                defaultBinTreeNode.MultiCheckedBox = MultiSelect;
                                defaultBinTreeNode.RecursiveCheck = m_recursivCheck;
                                parentTarget.Nodes.Add(defaultBinTreeNode);
                                break;

                            case XFileBackupType.FCP:
                                defaultBinTreeNode.Tag = new TreeItem(TreeItemType.FCP, (int)BacKupUnits[i].ID, false,
                                    fcpListNode.SourceText + "/" + defaultBinTreeNode.Text);
                                defaultBinTreeNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToFcp);
                                defaultBinTreeNode.SelectedImageIndex = defaultBinTreeNode.ImageIndex;
                                defaultBinTreeNode.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.OP_LSM_CLONE_MODE, -1);
                                defaultBinTreeNode.CheckBoxMode = true;
                                defaultBinTreeNode.RecursiveCheck = m_recursivCheck;
                                fcpListNode.Nodes.Add(defaultBinTreeNode);
                                break;

                            case XFileBackupType.Xml:
                                if (!m_DisplayXmlReferencing) continue;
                                defaultBinTreeNode.Tag = new TreeItem(TreeItemType.XmlReferencing, (int)BacKupUnits[i].ID, false,
                                    XmlReferencingListNode.SourceText + "/" + defaultBinTreeNode.Text);
                                defaultBinTreeNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToTarget);
                                defaultBinTreeNode.SelectedImageIndex = defaultBinTreeNode.ImageIndex;
                                defaultBinTreeNode.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.OP_LSM_CLONE_MODE, -1);
                                defaultBinTreeNode.CheckBoxMode = true;
                                defaultBinTreeNode.RecursiveCheck = m_recursivCheck;
                                XmlReferencingListNode.Nodes.Add(defaultBinTreeNode);
                                break;

                            case XFileBackupType.BigBackup:
                                // When the flag is off, the node is built but never attached,
                                // which has the same effect as the continue used by the other
                                // hidden types.
                                if (m_DisplayTargetGroup)
                                {
                                    defaultBinTreeNode.Tag = new TreeItem(TreeItemType.TargetGroup, (int)BacKupUnits[i].ID, false,
                                    TargetGroupListNode.SourceText + "/" + defaultBinTreeNode.Text);
                                    defaultBinTreeNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToTargetGroup);
                                    defaultBinTreeNode.SelectedImageIndex = defaultBinTreeNode.ImageIndex;
                                    defaultBinTreeNode.Enabled = CUserManager.UserManager.CanI(ASSET_ITEM.OP_LSM_CLONE_MODE, -1);
                                    defaultBinTreeNode.CheckBoxMode = true;
                                    defaultBinTreeNode.RecursiveCheck = m_recursivCheck;
                                    TargetGroupListNode.Nodes.Add(defaultBinTreeNode);
                                }
                                break;

                            default:
                                break;
                        }

                    }


                    // Groups that ended up with no destinations are removed, so the user never
                    // sees an empty parent. Removing a node that was never added, such as a hidden
                    // Braveren group, leaves the collection unchanged.
                    if (braverenListNode.Nodes.Count == 0)
                    {
                        // The node is disabled before Remove; a node that was never added leaves
                        // the collection unchanged.
                        braverenListNode.Enabled = false;
                        this.Nodes.Remove(braverenListNode);
                    }
                    if (cleanEditNode.Nodes.Count == 0)
                    {
                        cleanEditNode.Enabled = false;
                        this.Nodes.Remove(cleanEditNode);
                    }
                    if (xtListNode.Nodes.Count == 0)
                    {
                        xtListNode.Enabled = false;
                        this.Nodes.Remove(xtListNode);
                    }
                    if (parentTarget.Nodes.Count == 0)
                    {
                        parentTarget.Enabled = false;
                        this.Nodes.Remove(parentTarget);
                    }
                    if (fcpListNode.Nodes.Count == 0)
                    {
                        fcpListNode.Enabled = false;
                        this.Nodes.Remove(fcpListNode);
                    }
                    if (XmlReferencingListNode.Nodes.Count == 0)
                    {
                        XmlReferencingListNode.Enabled = false;
                        this.Nodes.Remove(XmlReferencingListNode);
                    }
                    if (TargetGroupListNode.Nodes.Count == 0)
                    {
                        TargetGroupListNode.Enabled = false;
                        this.Nodes.Remove(TargetGroupListNode);
                    }
                }

                #endregion

                #region Add Archive item

                // A single archive entry with ID -1, at the top level and not inside any group.
                // Its SourceText is not in OnBeforeCheck's list, so it can be checked.
                if (m_DisplayArchive)
                {
                    defaultBinTreeNode = new IpdTreeNode();
                    defaultBinTreeNode.ImageIndicesAdvanded = true;
                    defaultBinTreeNode.ImageIndices = new ImageIndiceList();
                    defaultBinTreeNode.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_DEFAULT_ARCHIVE");
                    defaultBinTreeNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToArchive);
                    defaultBinTreeNode.SelectedImageIndex = defaultBinTreeNode.ImageIndex;
                    defaultBinTreeNode.SourceText = "$DEFAULT ARCHIVE$";
                    defaultBinTreeNode.Tag = new TreeItem(TreeItemType.DefaultArchive, -1, false, defaultBinTreeNode.SourceText);
                    defaultBinTreeNode.CheckBoxMode = true;
                    defaultBinTreeNode.RecursiveCheck = m_recursivCheck;
                    this.Nodes.Add(defaultBinTreeNode);

                }

                #endregion

                #region Ajout de la BinTree

                // The bin hierarchy group header. Its "$BIN$" SourceText is also what
                // OnBeforeCheck looks for when it climbs from a bin.
                if (m_DisplayBin)
                {
                    IpdTreeNode intpdMultilanguageManagerTreeNode = new IpdTreeNode();
                    intpdMultilanguageManagerTreeNode.MultiCheckedBox = MultiSelect;
                    intpdMultilanguageManagerTreeNode.ImageIndices = new ImageIndiceList();
                    intpdMultilanguageManagerTreeNode.ImageIndicesAdvanded = true;
                    intpdMultilanguageManagerTreeNode.Text = JallaDex.JallaDex.RsxMgr.GetString("SCHEDULER_BIN");
                    intpdMultilanguageManagerTreeNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.BinTree);
                    intpdMultilanguageManagerTreeNode.RecursiveCheck = m_recursivCheck;
                    intpdMultilanguageManagerTreeNode.SourceText = "$BIN$";
                    intpdMultilanguageManagerTreeNode.CheckBoxMode = true;
                    intpdMultilanguageManagerTreeNode.SelectedImageIndex = intpdMultilanguageManagerTreeNode.ImageIndex;
                    intpdMultilanguageManagerTreeNode.CheckBoxMode = true;
                    intpdMultilanguageManagerTreeNode.RecursiveCheck = m_recursivCheck;


                    this.Nodes.Add(intpdMultilanguageManagerTreeNode);

                    // The root bin is not shown itself; its children become the first level under
                    // the "$BIN$" header.
                    Bin binTreeNode = BinManager.BinManager.Instance.RootNode;

                    if (binTreeNode != null)
                    {
                        RecursiveAddBins(intpdMultilanguageManagerTreeNode, binTreeNode);
                    }

                    // Removed when nothing was added under it, for example when the root is null
                    // or has no children.
                    if (intpdMultilanguageManagerTreeNode.Nodes.Count == 0)
                        this.Nodes.Remove(intpdMultilanguageManagerTreeNode);
                }

                #endregion

                #region Ajout de la liste NearLine

                if (m_DisplayNearline)
                {
                    IpdTreeNode NearNode = new IpdTreeNode();
                    // The nearline header is created only when more than one counted flag is set.
                    // With the default flags, six are set and the header is used. With only
                    // DisplayNearline set, the count is 1 and the directories go straight to the
                    // top level.
                    if (_displayCount > 1)
                    {
                        NearNode.MultiCheckedBox = MultiSelect;
                        NearNode.ImageIndices = new ImageIndiceList();
                        NearNode.ImageIndicesAdvanded = true;
                        NearNode.Text = JallaDex.JallaDex.RsxMgr.GetString("IPCLIPMANAGER_SEND_TO_NEARLINE");
                        NearNode.SourceText = "$NEARLINE$";
                        NearNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToTarget);
                        NearNode.SelectedImageIndex = NearNode.ImageIndex;
                        NearNode.CheckBoxMode = true;
                        NearNode.RecursiveCheck = m_recursivCheck;
                        this.Nodes.Add(NearNode);
                    }

                    IpdDataObject.Directory directoryTreeNode = SdtiNetworkClient.Instance.DirectoryTree.Root;
                    if (directoryTreeNode != null)
                    {
                        // In both branches, a top-level directory's FullPath is "$NEARLINE$/name",
                        // so a saved selection matches whichever layout is shown.
                        if (_displayCount == 1)
                        {
                            RecursivAddDirectory(this.Nodes, null, directoryTreeNode);
                        }
                        else
                        {
                            RecursivAddDirectory(null, NearNode, directoryTreeNode);
                        }
                    }

                    // In the single-flag case NearNode was never added and has no children, so
                    // this Remove changes nothing.
                    if (NearNode.Nodes.Count == 0)
                        this.Nodes.Remove(NearNode);
                }

                #endregion

                // Runs last, so every group exists and checked destinations can pass their state
                // up to their headers.
                SetRecursiveSelectedItems(this.Nodes, selectedItems);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        public void RefreshList(bool _KeepSelectedItems)
        {
            //Evite le scintillement
            try
            {
                // BeginUpdate and EndUpdate bracket the rebuild. EndUpdate is in finally, so
                // drawing resumes even when a builder throws.
                this.BeginUpdate();

                // Gigabit and Xts share RefreshXTList; only the IP address filter differs.
                switch (ListTypeAffichage)
                {
                    case ListType.General:
                        RefreshGeneralList(_KeepSelectedItems);
                        break;

                    case ListType.Gigabit:
                        RefreshXTList(_KeepSelectedItems, true);
                        break;

                    case ListType.Nearline:
                        RefreshNearlineList(_KeepSelectedItems);
                        break;

                    case ListType.Xts:
                        RefreshXTList(_KeepSelectedItems, false);
                        break;

                    default:
                        break;
                }
            }//fin try
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }//fin catch
            finally
            {
                try
                {
                    this.EndUpdate();
                }
                catch (Exception _e)
                {
                    Log.CLog.Log.AddException(m_LogType, _e);
                }
            }

            //A cause du bug de l'IPDesigner
            try
            {
                // Switching Scrollable off and on runs after every refresh, whatever the layout
                // and even when the rebuild failed.
                this.Scrollable = false;
                this.Scrollable = true;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        #endregion

        #region Méthodes xfileBackup

        /// <summary>
        /// Méthode récursive pour ajouter les directory
        /// </summary>
        /// <param name="_nodeCollection">Bin ou Node</param>
        /// <param name="_curNode">Node courant</param>
        /// <param name="_DirectoryTreeNode">Directory enfant</param>
        private void RecursivAddDirectory(
            TreeNodeCollection _nodeCollection,
            IpdTreeNode _curNode,
            IpdDataObject.Directory _DirectoryTreeNode)
        {
            // Works in two modes. With a collection, each directory goes into it with SourceText
            // "$NEARLINE$/name" and an icon. With a null collection, each directory goes under
            // _curNode with the parent's path as prefix. A child "B" of "A" gets "$NEARLINE$/A/B".
            // Deeper levels always use the second mode.
            try
            {
                for (int i = 0; i < _DirectoryTreeNode.ChildrenSorted.Count; i++)
                {
                    IpdTreeNode tmpNode = new IpdTreeNode();

                    tmpNode = new IpdTreeNode();
                    tmpNode.Text = _DirectoryTreeNode.ChildrenSorted[i].Name.Value;

                    if (_nodeCollection != null)
                    {
                        tmpNode.SourceText = "$NEARLINE$/" + _DirectoryTreeNode.ChildrenSorted[i].Name.Value;
                        tmpNode.ImageIndicesAdvanded = true;
                        tmpNode.ImageIndices = new ImageIndiceList();
                        tmpNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToTarget);
                    }
                    else
                    {
                        // In this mode _curNode must be non-null, because its SourceText is the
                        // prefix.
                        tmpNode.SourceText = _curNode.SourceText + "/" + _DirectoryTreeNode.ChildrenSorted[i].Name.Value;
                    }

                    // The tag holds the directory ID, so directories are matched by ID across
                    // refreshes even when their path text changes.
                    tmpNode.Tag =
                        new TreeItem(TreeItemType.Nearline,
                            _DirectoryTreeNode.ChildrenSorted[i].ID.Value,
                            false,
                            tmpNode.SourceText);

                    tmpNode.CheckBoxMode = true;
                    tmpNode.MultiCheckedBox = m_multipleCheckBox;
                    tmpNode.RecursiveCheck = m_recursivCheck;

                    // && binds tighter than ||. A node is disabled when Writeable is set and
                    // false, or when Writeable is null and the user lacks write permission on that
                    // directory. When Writeable is true, the node stays enabled without any
                    // permission check.
                    if (_DirectoryTreeNode.ChildrenSorted[i].Writeable.IsNull == false
                            && _DirectoryTreeNode.ChildrenSorted[i].Writeable.Value == false ||
                            (_DirectoryTreeNode.ChildrenSorted[i].Writeable.IsNull == true &&
                            !CUserManager.UserManager.CanI(DIRECTORYOp.OP_DIRCTORY_WRITE,
                                            _DirectoryTreeNode.ChildrenSorted[i].ID.Value)))
                    {
                        tmpNode.Enabled = false;
                        // The result is not written back into the shared directory object, so
                        // Writeable keeps its original value and each refresh asks the user
                        // manager again.
                    }

                    // A disabled directory is still added, and its children are still listed under
                    // it.
                    if (_nodeCollection != null)
                    {
                        _nodeCollection.Add(tmpNode);
                    }
                    else
                    {
                        _curNode.Nodes.Add(tmpNode);
                    }

                    // Goes down only when the directory has children, building each subtree before
                    // moving to the next sibling.
                    if (_DirectoryTreeNode.ChildrenSorted[i].ChildrenSorted.Count > 0)
                    {
                        RecursivAddDirectory(null, tmpNode, _DirectoryTreeNode.ChildrenSorted[i]);
                    }
                }//fin for
            }//fin try
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }//fin catch

        }

        #endregion

        #region Méthodes Privées

        /// <summary>
        /// Méthode qui décoche les items sélectionnés afin de respecter la règle d'une seule sélection
        /// </summary>
        /// <param name="_Nodes">Nodes de l'arbre</param>
        /// <param name="_selNode">Node qui ne doit pas être décoché</param>
        private void UncheckSelectedNodes(TreeNodeCollection _Nodes, TreeNode _selNode)
        {
            //Boucle récursive
            try
            {
                // Clears every checked node except the one just checked, at all depths. Group
                // headers with null tags are never touched, so a header stays checked.
                for (int i = 0; i < _Nodes.Count; i++)
                {
                    if (_Nodes[i] is IpdTreeNode)
                    {
                        // Tags are compared as objects, so by reference and not by
                        // TreeItem.Equals. Another node whose tag is a different object equal in
                        // value is still unchecked.
                        if (_Nodes[i].Tag != null && _Nodes[i].Tag != _selNode.Tag &&
                            (((IpdTreeNode)_Nodes[i]).CheckState == System.Windows.Forms.CheckState.Checked
                                || ((IpdTreeNode)_Nodes[i]).Checked))
                        {
                            ((IpdTreeNode)_Nodes[i]).CheckState = System.Windows.Forms.CheckState.Unchecked;
                            ((IpdTreeNode)_Nodes[i]).Checked = false;
                        }
                    }
                    else if (_Nodes[i] != _selNode && _Nodes[i].Checked)
                    {
                        // A plain TreeNode is compared by node identity rather than by tag.
                        _Nodes[i].Checked = false;
                    }
                    if (_Nodes[i].Nodes.Count > 0)
                    {
                        UncheckSelectedNodes(_Nodes[i].Nodes, _selNode);
                    }
                }
            }//fin try
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }//fin catch
        }

        /// <summary>
        /// Lists the checked nodes' tags in parent-before-child order, returning the node's own
        /// TreeItem objects. Changing a returned item changes the node's tag. Indeterminate nodes
        /// and nodes with no TreeItem tag are skipped.
        /// </summary>
        private TreeItem[] GetRecursiveSelectedItems(TreeNodeCollection _Nodes)
        {
            //Boucle récursive
            List<TreeItem> selectedItems = new List<TreeItem>();
            try
            {
                for (int i = 0; i < _Nodes.Count; i++)
                {
                    //recherche de la checkbox et du tag correct
                    if (_Nodes[i] is IpdTreeNode)
                    {
                        if (((IpdTreeNode)_Nodes[i]).CheckState == System.Windows.Forms.CheckState.Checked
                            && _Nodes[i].Tag != null && _Nodes[i].Tag is TreeItem)
                        {
                            selectedItems.Add((TreeItem)_Nodes[i].Tag);
                        }
                    }
                    else if (_Nodes[i].Checked && _Nodes[i].Tag != null && _Nodes[i].Tag is TreeItem)
                    {
                        selectedItems.Add((TreeItem)_Nodes[i].Tag);
                    }

                    if (_Nodes[i].Nodes.Count > 0)
                    {
                        selectedItems.AddRange(GetRecursiveSelectedItems(_Nodes[i].Nodes));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return selectedItems.ToArray();
        }

        /// <summary>
        /// Like GetRecursiveSelectedItems, but checked nodes at this level come back as new
        /// TreeItem copies. The default bin and playlist copies carry the marker IDs while the tags
        /// keep the real IDs.
        /// </summary>
        private TreeItem[] GetRecursiveSelectedNodes(TreeNodeCollection _Nodes)
        {
            //Boucle récursive
            List<TreeItem> selectedItems = new List<TreeItem>();
            try
            {
                for (int i = 0; i < _Nodes.Count; i++)
                {
                    //recherche de la checkbox et du tag correct
                    if (_Nodes[i] is IpdTreeNode)
                    {
                        if (((IpdTreeNode)_Nodes[i]).CheckState == System.Windows.Forms.CheckState.Checked
                            && _Nodes[i].Tag != null && _Nodes[i].Tag is TreeItem)
                        {
                            TreeItem tagItem = (TreeItem)_Nodes[i].Tag;
                            TreeItem newItem = new TreeItem(tagItem.Type, tagItem.ID, tagItem.IsDefault, tagItem.FullPath);
                            // A copy of the tag is returned, so the default bin or playlist node's
                            // own TreeItem keeps its real ID; only the returned item carries
                            // cDEFAULT_BIN or cDEFAULT_PLAYLIST.
                            if (((IpdTreeNode)_Nodes[i]).SourceText == "$DEFAULT BIN$")
                            {
                                newItem.ID = cDEFAULT_BIN;
                            }
                            else if (((IpdTreeNode)_Nodes[i]).SourceText == "$DEFAULT PLAYLIST$")
                            {
                                newItem.ID = cDEFAULT_PLAYLIST;
                            }
                            selectedItems.Add(newItem);
                        }
                    }
                    else if (_Nodes[i].Checked && _Nodes[i].Tag != null && _Nodes[i].Tag is TreeItem)
                    {
                        selectedItems.Add((TreeItem)_Nodes[i].Tag);
                    }

                    // Children are collected with GetRecursiveSelectedItems, so below the top
                    // level the tags are returned as they are. The default bin and playlist nodes
                    // are top-level and always go through the substitution above.
                    if (_Nodes[i].Nodes.Count > 0)
                    {
                        selectedItems.AddRange(GetRecursiveSelectedItems(_Nodes[i].Nodes));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return selectedItems.ToArray();
        }

        /// <summary>
        /// Méthode récursive pour ajouter les bins
        /// </summary>
        /// <param name="_curNode">Node courant</param>
        /// <param name="binTreeNode">Bin enfant</param>
        private void RecursiveAddBins(TreeNode _curNode, Bin binTreeNode)
        {
            // Adds a node for each child bin in ChildrenSorted order, with SourceText built from
            // the parent's, for example "$BIN$/News/Sport". The cast requires _curNode to be an
            // IpdTreeNode. Normal and RoundRobin bins get an icon entry; other types are added
            // without one.
            try
            {
                for (int i = 0; i < binTreeNode.ChildrenSorted.Count; i++)
                {
                    IpdTreeNode tmpNode = new IpdTreeNode();
                    tmpNode.MultiCheckedBox = MultiSelect;
                    tmpNode.ImageIndices = new ImageIndiceList();
                    tmpNode.ImageIndicesAdvanded = true;
                    tmpNode.Text = binTreeNode.ChildrenSorted[i].Name.Value;
                    tmpNode.SourceText = ((IpdTreeNode)_curNode).SourceText + "/" + tmpNode.Text;

                    switch (binTreeNode.ChildrenSorted[i].Type.Value)
                    {
                        case BinType.Normal:
                            tmpNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.SendToBin);
                            break;
                        case BinType.RoundRobin:
                            tmpNode.ImageIndices.Add(ImageIndiceType.Checked, (int)EnumImages.BinTree);
                            break;
                        default:
                            break;
                    }

                    tmpNode.SelectedImageIndex = tmpNode.ImageIndex;
                    // The tag has IsDefault false, so even the user's default bin here is a
                    // different item from the default bin node.
                    tmpNode.Tag = new TreeItem(TreeItemType.Bin, binTreeNode.ChildrenSorted[i].ID.Value, false, tmpNode.SourceText);
                    tmpNode.CheckBoxMode = true;
                    tmpNode.RecursiveCheck = m_recursivCheck;
                    // A bin the user may not send to is disabled but still added, and its sub-bins
                    // are still listed under it.
                    if (!CUserManager.UserManager.CanI(BIN.CLI_SEND_TO_FOLDER,
                        binTreeNode.ChildrenSorted[i].ID.Value))
                    {
                        tmpNode.Enabled = false;
                    }
                    _curNode.Nodes.Add(tmpNode);

                    if (binTreeNode.ChildrenSorted[i].ChildrenSorted.Count > 0)
                    {
                        RecursiveAddBins(tmpNode, binTreeNode.ChildrenSorted[i]);
                    }//fin if

                }//fin for
            }//fin try
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }//fin catch

        }

        #endregion

        #region Méthodes Publiques

        /// <summary>
        /// Clears every check by rebuilding the tree without restoring the selection. When
        /// FormMatrix needs an invoke, the rebuild is handed to DoBeginInvoke and this method may
        /// return before it is done. Otherwise it runs at once.
        /// </summary>
        public void CleanSelectedItems()
        {
            try
            {
                if (RenlaNix.StaticMatrixFunction.FormMatrix.InvokeRequired)
                {
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(new m_DoRefreshList(RefreshList), false);
                }
                else
                {
                    RefreshList(false);
                }
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // SendToList
            //
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Permet de sélectionner les items spécifiés
        /// </summary>
        /// <param name="_SelectedItems">Items à sélectionner</param>
        public void SetSelectedNode(List<TreeItem> _SelectedItems)
        {
            try
            {
                // Replaces the selection: tagged nodes not in the list are unchecked, and the tree
                // is not rebuilt.
                SetRecursiveSelectedItems(this.Nodes, _SelectedItems);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// permet de sélectionner certaines checkBoxs en fonctions du tableau en paramétre
        /// </summary>
        /// <param name="_Nodes">Nodes de l'arbre</param>
        /// <param name="_SelectedItems">Liste d'items à sélectionner</param>
        private void SetRecursiveSelectedItems(TreeNodeCollection _Nodes, List<TreeItem> _SelectedItems)
        {
            // Sets each tagged node checked or unchecked. The default bin and playlist nodes are
            // matched by marker ID or FullPath; all other nodes are matched through List.Contains,
            // which uses TreeItem.Equals. For example, (Bin, 12) checks bin 12 in the tree but not
            // the default bin node, even when the default bin is 12.
            try
            {
                for (int i = 0; i < _Nodes.Count; i++)
                {
                    //Condition en fonction du tag du node
                    if (_Nodes[i].Tag != null && _Nodes[i].Tag is TreeItem)
                    {
                        //Special case Bin default
                        if (((TreeItem)_Nodes[i].Tag).Type == TreeItemType.Bin && ((TreeItem)_Nodes[i].Tag).IsDefault == true)
                        {
                            // The default node is cleared first and then checked only when a
                            // matching item is found, so a missing marker leaves it unchecked.
                            if (_Nodes[i] is IpdTreeNode)
                                ((IpdTreeNode)_Nodes[i]).CheckState = System.Windows.Forms.CheckState.Unchecked;
                            else
                                _Nodes[i].Checked = false;
                            for (int j = 0; j < _SelectedItems.Count; j++)
                            {
                                // A SelectedNodes result matches through the marker ID, and a
                                // SelectedItems result matches through the "$DEFAULT BIN$"
                                // FullPath.
                                if (_SelectedItems[j].ID == cDEFAULT_BIN
                                    || _SelectedItems[j].FullPath == "$DEFAULT BIN$")
                                {
                                    // A default node that is not an IpdTreeNode stays unchecked
                                    // even when a marker matches.
                                    if (!(_Nodes[i] is IpdTreeNode))
                                    {
                                        break;
                                    }

                                    ((IpdTreeNode)_Nodes[i]).CheckState = System.Windows.Forms.CheckState.Checked;
                                    // No parent update follows, since the default nodes are built
                                    // at the top level.
                                    _Nodes[i].Checked = true;
                                    break;
                                }
                            }
                        }
                            //Special case Playlist default
                        else if (((TreeItem)_Nodes[i].Tag).Type == TreeItemType.Playlist && ((TreeItem)_Nodes[i].Tag).IsDefault == true)
                        {
                            if (_Nodes[i] is IpdTreeNode)
                                ((IpdTreeNode)_Nodes[i]).CheckState = System.Windows.Forms.CheckState.Unchecked;
                            else
                                _Nodes[i].Checked = false;
                            for (int j = 0; j < _SelectedItems.Count; j++)
                            {
                                if (_SelectedItems[j].ID == cDEFAULT_PLAYLIST
                                    || _SelectedItems[j].FullPath == "$DEFAULT PLAYLIST$")
                                {
                                    if (!(_Nodes[i] is IpdTreeNode))
                                    {
                                        break;
                                    }

                                    ((IpdTreeNode)_Nodes[i]).CheckState = System.Windows.Forms.CheckState.Checked;
                                    _Nodes[i].Checked = true;
                                    break;
                                }
                            }
                        }
                        else if (_SelectedItems.Contains((TreeItem)_Nodes[i].Tag))
                        {
                            if (_Nodes[i] is IpdTreeNode)
                            {
                                ((IpdTreeNode)_Nodes[i]).CheckState = System.Windows.Forms.CheckState.Checked;
                                _Nodes[i].Checked = true;
                                // Passes the new check up so group headers become Indeterminate.
                                CheckParentNodes((IpdTreeNode)_Nodes[i]);
                            }
                            else
                            {
                                _Nodes[i].Checked = true;
                                CheckParentNodes((IpdTreeNode)_Nodes[i]);
                            }
                        }
                        else
                        {
                            // Every tagged node that is not listed is cleared, so the list
                            // replaces the previous selection instead of adding to it.
                            if (_Nodes[i] is IpdTreeNode)
                                ((IpdTreeNode)_Nodes[i]).CheckState = System.Windows.Forms.CheckState.Unchecked;
                            else
                                _Nodes[i].Checked = false;
                        }
                    }

                    // Children are handled after their parent, so their checks pass upward after
                    // the parent was reset.
                    if (_Nodes[i].Nodes.Count > 0)
                    {
                        SetRecursiveSelectedItems(_Nodes[i].Nodes, _SelectedItems);
                    }
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        #endregion

        #region Méthodes IDisposable

        /// <summary>
        /// The handlers are removed with new delegates; removal works because delegates for the
        /// same method and instance are equal. This runs whether disposing is true or false. The
        /// nodes are cleared and the shared image list is detached without being disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                //Réelle destruction
                if (disposing && components != null)
                {
                    components.Dispose();
                }

                //Désabonnement
                CUserManager.UserManager.DefaultBinChanged -=
                        new CUserManager.DefaultBinChangedHandler(UserManager_DefaultBinChanged);
                CUserManager.UserManager.DefaultPlaylistChanged -=
                        new CUserManager.DefaultPlaylistChangedHandler(UserManager_DefaultPlaylistChanged);

                //Désabonnement
                CUserManager.UserManager.UserHasChanged -=
                    new CUserManager.UserHasChangedHandler(UserManager_UserHasChanged);
                //Désabonnement
                BinManager.BinManager.Instance.BinHierarchieRefreshed -=
                        new BinManager.BinManager.BinHierarchieRefreshedEventHandler(Event_IpClientBinNotify);

                this.Nodes.Clear();
                if (this.ImageList != null)
                {
                    this.ImageList = null;
                }
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }

            // Called even when the cleanup above threw, after the exception was logged.
            base.Dispose(disposing);
        }

        #endregion

        #region Méthodes abonnées aux evenements

        /// <summary>
        /// Change l'arbre à chaque changement de user
        /// </summary>
        /// <param name="_NewUserID">User nouvellement logué</param>
        private void UserManager_UserHasChanged(int _NewUserID)
        {
            try
            {
                // A hidden control is not rebuilt, so it shows the previous user's tree until
                // RefreshList is called.
                if (Visible == true)
                {
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(new m_DoRefreshList(RefreshList), true);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void UserManager_DefaultPlaylistChanged(PlaylistItem _Playlist)
        {
            try
            {
                if (Visible == true)
                {
                    // Same behaviour as the user change: only a visible control schedules a
                    // rebuild that keeps its checks.
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(new m_DoRefreshList(RefreshList), true);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void UserManager_DefaultBinChanged(Bin _Bin)
        {
            try
            {
                if (Visible == true)
                {
                    // A new default bin changes the default node's label, ID and permission, so
                    // the tree is rebuilt while keeping the current checks.
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(new m_DoRefreshList(RefreshList), true);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void Event_IpClientBinNotify(BinManager.BinManager _BinManager)
        {
            try
            {
                // Unlike the user events, this one also respects AutoRefresh, so a caller can stop
                // bin hierarchy changes from rebuilding the tree.
                if (Visible == true && m_AutoRefresh == true)
                {
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(new m_DoRefreshList(RefreshList), true);
                }//fin if
            }//fin try
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }//fin catch
        }

        #endregion

        // Declaration delegates
        private delegate void m_DoRefreshList(bool _KeepSelectedItems);

    }
}
