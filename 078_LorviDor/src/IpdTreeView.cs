/*
 * A Windows Forms tree control that paints every row itself and keeps its own multi-selection in a
 * SelectedNodeList, separate from the single native SelectedNode. Mouse handlers and keyboard
 * moves (flagged in ProcessCmdKey, applied in OnBeforeSelect) all go through SelectNode, which
 * applies plain, Ctrl and Shift rules to that list, sets IsSelectedNode on each IpdTreeNode and
 * moves the active node. OnPaint then walks the visible nodes from the vertical scroll position
 * and draws selection bands, connector lines, expand glyphs, checkboxes, images and text from
 * those flags. Scroll position is read and changed through user32 calls, and focus movement is
 * handed to a FocusControl helper. Nearly every member catches its own exceptions and sends them
 * to the shared log with one log type value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;


namespace LorviDor
{
    /// <summary>
    /// Nodes are expected to be IpdTreeNode. Painting, GetListAllNode and double-click handling
    /// cast every node they reach, while the mouse, selection and enable helpers check the type
    /// first and skip other nodes.
    /// </summary>
    public class IpdTreeView : TreeView, IFocusControl
    {
        /// <summary>
        /// Returns the position of the scroll box on the bar chosen by nBar, SB_HORZ or SB_VERT
        /// here; HScrollPos and VScrollPos read the current position through it.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int GetScrollPos(int hWnd, int nBar);

        
        /// <summary>
        /// Only the two scroll setters call this, one message per scroll step, and they ignore the
        /// return value.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hWnd, Int32 wMsg, Int32 wParam, Int32 lParam);
        private const int WM_VSCROLL = 277; // Vertical scroll
        private const int WM_HSCROLL = 276; // Horizontal scroll
        private const int SB_HORZ = 0x0;
        private const int SB_VERT = 0x1;
        /// <summary>
        /// As the wParam of WM_VSCROLL or WM_HSCROLL, 1 asks for a one-line scroll toward the end
        /// and 0 for a one-line scroll toward the start. Each message therefore moves one line,
        /// which is why the setters send one message per unit of distance.
        /// </summary>
        private const int SB_BOTTOM = 1;
        private const int SB_TOP = 0;
        /// <summary>
        /// Log type passed with every exception this control logs; all catch blocks in the class
        /// use this one value.
        /// </summary>
        private int m_LogType = 75;
        /// <summary>
        /// Image list that rows index into through LeftImageIndices and RightImageIndices in
        /// OnPaint. The constructor sets it to 32-bit colour with a transparent colour, and the
        /// ImageList setter can replace it or set it to null, in which case no indexed images are
        /// drawn.
        /// </summary>
        private System.Windows.Forms.ImageList m_ImageList = new ImageList();

        private const Int32 WM_CONTEXTMENU = 0x007B;
        /// <summary>
        /// The control's own selection, in the order nodes were added. For a Shift range, index 0
        /// is the anchor and the last entry is the end that moved most recently. Each member should
        /// have IsSelectedNode set: SelectNode sets both together, and OnPaint restores the flag
        /// for any listed node that lost it.
        /// </summary>
        private SelectedNodeList m_nodeselectedList = new SelectedNodeList();
        /// <summary>
        /// Node whose checkbox line the mouse was last over. OnMouseMove keeps it so that, when the
        /// pointer moves to another line, the old box can be repainted out of its hot style.
        /// </summary>
        private TreeNode m_LastNode;
        /// <summary>
        /// True between a left press on a checkbox line and the next mouse up or mouse leave;
        /// OnPaint draws the box under the cursor in its pressed style while it is set.
        /// </summary>
        private bool m_MouseDownLeftButton;
        /// <summary>
        /// Side in pixels of the expand glyph square, drawn to the left of each node's Bounds.X.
        /// The mouse handlers use the same square as the glyph hit box, and half of it (10) and a
        /// quarter (5) place the connector lines.
        /// </summary>
        private int Glyphwidth = 20;
        private bool m_UseHightLightTracker = false;

        /// <summary>
        /// When true, SelectNode returns without doing anything, so clicks and arrow keys leave the
        /// IsSelectedNode flags and the selection list entirely to the caller.
        /// </summary>
        public bool SelectNodesManagamentDoneByClient
        {
            get { return m_SelectNodesManagamentDoneByClient; }
            set { m_SelectNodesManagamentDoneByClient = value; }	
        }

        //*******************************STYLE************************************************
        private Color m_SelectedColor = Color.LightSlateGray;
        /// <summary>
        /// When false, SelectNode treats Shift and Ctrl as not pressed, so every click or arrow
        /// move replaces the selection with one node.
        /// </summary>
        private bool m_MultiSelect = true;
        /// <summary>
        /// Together with SelectOnCollapse, decides whether a click on a node's +/- glyph also
        /// selects the node. The mouse handlers check these against the node's expanded state
        /// before calling SelectNode; a click anywhere else on the row selects regardless.
        /// </summary>
        private bool m_SelectOnExpand = true;
        private bool m_SelectOnCollapse = true;
        /// <summary>
        /// When true, a right click on a node that is not selected selects it. A right click on a
        /// node already in the list never changes the selection, so a multi-selection stays intact
        /// under a context click.
        /// </summary>
        private bool m_SelectOnRightClick = true;
        /// <summary>
        /// When true, selection happens on mouse down for every click; when false, it waits for
        /// mouse up, unless OnMouseDown sets the temporary flag below.
        /// </summary>
        private bool m_SelectOnMouseDown = false;
        /// <summary>
        /// One-shot flag set on a left press over a node not yet in the selection list. It makes
        /// OnMouseDown select that node at once, makes OnMouseUp skip its own selection, and is
        /// cleared at the end of OnMouseUp.
        /// </summary>
        private bool m_SelectOnMouseDownTemporaire = false;

        /// <summary>
        /// Helper that supplies the NextControlToFocus, PreviousControlToFocus and
        /// ActiveNextControlOnEnter behaviour; created in the constructor and disposed in Dispose.
        /// </summary>
        private FocusControl m_focusControl;
        //******************************METHODS***********************************************
        private bool m_ReadOnly;

        public bool ReadOnly
        {
            get { return m_ReadOnly; }
            set { m_ReadOnly = value; }
        }

        private bool m_Enabled = true;
        /// <summary>
        /// Stores the flag and pushes it to every IpdTreeNode now in the tree through
        /// SetRecursiveEnabled. Nodes added afterwards are not touched by this call.
        /// </summary>
        public void SetEnabled(bool _Enabled)
        {
            try
            {
                m_Enabled = _Enabled;
                SetRecursiveEnabled(this.Nodes, m_Enabled);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Created at the end of the constructor with a reference to this control, and painted last
        /// in OnPaint, so whatever it draws lies over the rows.
        /// </summary>
        private IpdTreeViewHightLightTracker m_IpdTreeViewHightLightTracker = null;
        
        public IpdTreeViewHightLightTracker HighLightTracker
        {
            get{return m_IpdTreeViewHightLightTracker;}
        }
        
        /// <summary>
        /// Forwards to the tracker and writes its flag only when the new value differs from the
        /// current one.
        /// </summary>
        public bool UseHightLightTracker
        {
            get { return m_IpdTreeViewHightLightTracker.UseHightLightTracker; }
            set
            {
                if (m_IpdTreeViewHightLightTracker.UseHightLightTracker != value)
                {
                    m_IpdTreeViewHightLightTracker.UseHightLightTracker = value;
                }
            }
        }

        /// <summary>
        /// Replacing the list moves the eRefreshTree subscription from the old list to the new one,
        /// so only the current list can trigger a repaint of this control. The getter returns the
        /// same object SelectNode, OnPaint and UnSelectAll work on.
        /// </summary>
        public SelectedNodeList NodeselectedList
        {
            get { return m_nodeselectedList; }
            set
            {
                if (m_nodeselectedList != null)
                {
                    m_nodeselectedList.eRefreshTree -= new SelectedNodeList.delegateRefreshTree(m_nodeselectedList_eRefreshTree);
                }
                m_nodeselectedList = value;
                if (m_nodeselectedList != null)
                {
                    m_nodeselectedList.eRefreshTree += new SelectedNodeList.delegateRefreshTree(m_nodeselectedList_eRefreshTree);
                }
            }
        }

        /// <summary>
        /// Setting a non-null list also sets the row height to the image height plus one: 16-pixel
        /// images give ItemHeight 17. That height then sizes the selection band, the glyph position
        /// and the text centring in OnPaint, and the glyph hit box in the mouse handlers.
        /// </summary>
        public System.Windows.Forms.ImageList ImageList
        {
            get { return m_ImageList; }
            set
            {
                try
                {
                    m_ImageList = value;

                    if (m_ImageList != null)
                    {
                        Size transIconSize = m_ImageList.ImageSize;
                        if (ItemHeight != m_ImageList.ImageSize.Height + 1)
                        {
                            ItemHeight = m_ImageList.ImageSize.Height + 1;
                        }
                    }
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }
            }
        }
        private IpdTreeNode m_ActivatedNode = null;
        /// <summary>
        /// The active node gets the dotted focus frame in OnPaint. Setting it clears IsActiveNode
        /// on the previous node and invalidates the control; setting null falls back to the most
        /// recently added selected node, or to no active node when the list is empty. OnPaint also
        /// clears it when no painted row carries the same text.
        /// </summary>
        public IpdTreeNode ActivatedNode
        {
            get { return m_ActivatedNode; }
            set
            {
                try
                {
                    if (m_ActivatedNode != null)
                    {
                        m_ActivatedNode.IsActiveNode = false;
                        this.Invalidate();
                    }

                    if (value != null)
                    {
                        m_ActivatedNode = value;
                    }
                    else
                    {
                        if (m_nodeselectedList.Count > 0)
                        {
                            m_ActivatedNode = m_nodeselectedList[m_nodeselectedList.Count - 1];
                        }
                        else
                        {
                            m_ActivatedNode = null;
                        }
                    }
                    if (m_ActivatedNode != null)
                    {
                        m_ActivatedNode.IsActiveNode = true;
                    }
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }
            }
        }
        
        /// <summary>
        /// When true, OnPaint draws the focus frame on the active node whether or not it is
        /// selected; when false, the node has to be both active and selected to get the frame.
        /// </summary>
        public bool UnsyncActiveAndSelectedNodes
        {
            get;
            set;
        }

        /// <summary>
        /// Fill colour of the full-width band OnPaint draws behind every selected row.
        /// </summary>
        public Color SelectedColor
        {
            get { return m_SelectedColor; }
            set { m_SelectedColor = value; }
        }

        public bool MultiSelect
        {
            get { return m_MultiSelect; }
            set { m_MultiSelect = value; }
        }

        public bool SelectOnExpand
        {
            get { return m_SelectOnExpand; }
            set { m_SelectOnExpand = value; }
        }

        public bool SelectOnCollapse
        {
            get { return m_SelectOnCollapse; }
            set { m_SelectOnCollapse = value; }
        }

        public bool SelectOnRightClick
        {
            get { return m_SelectOnRightClick; }
            set { m_SelectOnRightClick = value; }
        }

        public bool SelectOnMouseDown
        {
            get { return m_SelectOnMouseDown; }
            set { m_SelectOnMouseDown = value; }
        }
        //*******************************CONSTRUCTOR******************************************
        public IpdTreeView()
        {
            try
            {
                if (m_nodeselectedList != null)
                {
                    // Subscribes to the initial list so that its refresh requests repaint the
                    // tree; the NodeselectedList setter moves this subscription when the list is
                    // replaced.
                    this.m_nodeselectedList.eRefreshTree += new SelectedNodeList.delegateRefreshTree(m_nodeselectedList_eRefreshTree);
                }
                this.m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
                m_ImageList.TransparentColor = Color.Transparent;
                Application.EnableVisualStyles();

                //draw colors

                this.DrawMode = TreeViewDrawMode.OwnerDrawAll;
                // OwnerDrawAll together with UserPaint below hands the whole row drawing to
                // OnPaint, which clears the background and draws every visible node itself.
                this.DrawNode += IpdTreeView_DrawNode;
                // Widens each level's indent by 20 pixels, the same as Glyphwidth; the expand
                // glyph of every node is drawn in the 20 pixels left of its Bounds.X.
                this.Indent += 20;
                m_focusControl = new FocusControl(this);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                // Double buffering with AllPaintingInWmPaint paints into an off-screen buffer in
                // one pass, so the full repaint OnPaint does on each invalidate does not flicker.
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                base.BorderStyle = BorderStyle.None;
                // Created last, after the drawing styles are set; OnPaint checks it for null
                // before painting it.
                m_IpdTreeViewHightLightTracker =  new IpdTreeViewHightLightTracker(this);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        
        /// <summary>
        /// Repaints the whole control whenever the subscribed selection list raises eRefreshTree.
        /// </summary>
        private void m_nodeselectedList_eRefreshTree()
        {
            try
            {
                this.Invalidate();
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

        }


        private void IpdTreeView_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// Handlers for the Escape, Enter and Delete events raised from OnKeyDown, each given this
        /// control as sender; the keys still reach base TreeView handling afterwards.
        /// </summary>
        public delegate void ProcessEscapeHandler(object sender);
        public delegate void ProcessEnterHandler(object sender);
        public delegate void ProcessDeleteHandler(object sender);        

        public event ProcessEscapeHandler ProcessEscape;
        public event ProcessEnterHandler ProcessEnter;
        public event ProcessDeleteHandler ProcessDelete;

        public delegate void EventHandler(object sender);

        public event EventHandler CheckedStatusChanged;

        public delegate void DoubleClipOnNodeHandler(TreeNodeMouseClickEventArgs e);

        private event DoubleClipOnNodeHandler eDoubleClipOnNode;
        /// <summary>
        /// The add accessor compares the whole current invocation list with the new delegate, so it
        /// only refuses a handler identical to the single one already attached. Adding H and then H
        /// again keeps one copy, but adding H, then G, then H leaves H attached twice.
        /// </summary>
        public event DoubleClipOnNodeHandler DoubleClipOnNode
        {
            add
            {
                try
                {
                    if (this.eDoubleClipOnNode != value)
                    {
                        eDoubleClipOnNode += value;
                    }
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }
            }
            remove
            {
                try
                {
                    eDoubleClipOnNode -= value;
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }
            }
        }
        //*******************************************************EVENTS******************************************************
        /// <summary>
        /// Key pressed on the node
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Space goes only to the node in the native SelectedNode, not to every node in the
                // custom selection list.
                if (e.KeyCode == Keys.Space)
                {
                    if (this.SelectedNode != null && this.SelectedNode is IpdTreeNode)
                    {
                        ((IpdTreeNode)this.SelectedNode).SpaceBar();
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    if (ProcessEscape != null)
                    {
                        ProcessEscape(this);
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (ProcessEnter != null)
                    {
                        ProcessEnter(this);
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    if (ProcessDelete != null)
                    {
                        ProcessDelete(this);
                    }
                }
                // Runs for every key, including the four handled above, so the base key handling
                // and the public KeyDown event follow the custom events.
                base.OnKeyDown(e);

            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

        }

        /// <summary>
        /// Occurs just before a tree node is collapsed.
        /// </summary>
        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            bool findCheckBox = false;
            try
            {
                if (e.Node is IpdTreeNode)
                {
                    findCheckBox = ((IpdTreeNode)e.Node).IsMouseOnLine;
                }
                // The base call raises the public BeforeCollapse event, where a handler can cancel
                // the collapse through e.Cancel.
                base.OnBeforeCollapse(e);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        /// <summary>
        /// Occurs just before a tree node is expanded.
        /// </summary>
        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            try
            {
                bool findCheckBox = false;
                if (e.Node is IpdTreeNode)
                {
                    findCheckBox = ((IpdTreeNode)e.Node).IsMouseOnLine;
                }
                // The base call raises the public BeforeExpand event, where a handler can cancel
                // the expansion through e.Cancel.
                base.OnBeforeExpand(e);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Raises the AfterCollapse event.
        /// </summary>
        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Raises the AfterExpand.
        /// </summary>
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Raises the NodeMouseClick.
        /// </summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            try
            {
                base.OnNodeMouseClick(e);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Raises the BeforeSelect. Occurs before a tree node is selected.
        /// </summary>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            try
            {
                TreeNode _node = e.Node;   
                // Arrow and page keys set m_ArrowUpDownPressed in ProcessCmdKey, so a keyboard
                // move runs the custom selection rules on the node the tree is moving to.
                // _fromMouseDown is false here, so Ctrl with an arrow key never removes a node;
                // mouse selection is handled in OnMouseDown and OnMouseUp instead.
                if (m_ArrowUpDownPressed && _node != null && _node is IpdTreeNode)
                {
                    SelectNode((IpdTreeNode)_node, false);
                }
                base.OnBeforeSelect(e);    
                // If a BeforeSelect handler cancels the change, the whole custom selection is
                // dropped, including any node SelectNode just added above, and the control
                // repaints.
                if (e.Cancel)
                {
                    foreach (IpdTreeNode ipdTreeNode in m_nodeselectedList)
                    {
                        ipdTreeNode.IsSelectedNode = false;
                    }
                    m_nodeselectedList.Clear();
                    Invalidate();
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

        }

        

        /// <summary>
        /// Raises the AfterSelect.Occurs after a tree node is selected.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
        }

        private bool m_KeyCtrlPressed = false;
        /// <summary>
        /// Set by ProcessCmdKey for arrow and page keys and cleared in OnKeyUp for Up and Down;
        /// while it is set, OnBeforeSelect routes native selection changes through SelectNode.
        /// </summary>
        private bool m_ArrowUpDownPressed = false;
        private bool m_KeyShiftPressed = false;
        /// <summary>
        /// Direction of the last Shift extension: true when the range last grew upward from the
        /// anchor. SelectNode reads it to shrink the range back toward the anchor before growing it
        /// the other way.
        /// </summary>
        private bool m_SelectDirectionDownToUp = false;
        private bool m_SelectNodesManagamentDoneByClient = false;
        /// <summary>
        /// Raises Key pressed
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // These key flags are hints: SelectNode recomputes m_KeyShiftPressed and
                // m_KeyCtrlPressed from ModifierKeys whenever it applies a selection, so the flag
                // set here that matters downstream is m_ArrowUpDownPressed.
                if ((keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.PageDown || keyData == Keys.PageUp))
                {
                    m_ArrowUpDownPressed = true;
                }

                // A press of the Ctrl key on its own arrives as ControlKey combined with the
                // Control modifier; the Shift test below follows the same pattern.
                if (keyData == (Keys.Control | Keys.ControlKey))
                {
                    m_KeyCtrlPressed = true;
                }
                if (keyData == (Keys.Shift | Keys.ShiftKey))
                {
                    m_KeyShiftPressed = true;
                }
                if (keyData == (Keys.Shift | Keys.Down) || keyData == (Keys.Shift | Keys.Up))
                {
                    m_ArrowUpDownPressed = true;
                    m_KeyShiftPressed = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            // The override only records flags; the return value comes from the base, so this
            // method consumes no key by itself.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        
        /// <summary>
        /// Select a node in function to the style.
        /// </summary>
        private void SelectNode(IpdTreeNode _node, bool _fromMouseDown)
        {
            try
            {
                // Nothing happens when the client manages selection or the node is null. Modifier
                // state is read from ModifierKeys at the moment of the call, and both Shift and
                // Ctrl count as not pressed when MultiSelect is false.
                if (!m_SelectNodesManagamentDoneByClient && _node != null && _node != null)
                {
                    if ((ModifierKeys & Keys.Shift) == Keys.Shift && m_MultiSelect)
                    {
                        m_KeyShiftPressed = true;
                    }
                    else
                    {
                        m_KeyShiftPressed = false;
                    }

                    if ((ModifierKeys & Keys.Control) == Keys.Control && m_MultiSelect)
                    {
                        m_KeyCtrlPressed = true;
                    }
                    else
                    {
                        m_KeyCtrlPressed = false;
                    }

                    if (m_KeyCtrlPressed == false && m_KeyShiftPressed == false)
                    {
                        // Plain click or plain arrow move: the old selection is cleared unless the
                        // node is already the only selected one. Example: with A and B selected, a
                        // plain click on A clears both and A is added again below; with only A
                        // selected, a plain click on A changes nothing.
                        if (!_node.IsSelectedNode || m_nodeselectedList.Count > 1)
                        {
                            if (m_nodeselectedList.Count > 0)
                            {
                                foreach (IpdTreeNode ipdTreeNode in m_nodeselectedList)
                                {
                                    ipdTreeNode.IsSelectedNode = false;
                                    Invalidate(ipdTreeNode.SelectedRectangle);
                                }
                                m_nodeselectedList.Clear();
                            }
                        }
                    }

                    // Shift range. Index 0 is the anchor and the last entry the moving end;
                    // Bounds.Y, the row's top in client coordinates, tells whether the target lies
                    // below or above that end.
                    if (m_KeyShiftPressed == true && m_nodeselectedList.Count > 0)
                    {
                        if (_node.Bounds.Y > m_nodeselectedList[m_nodeselectedList.Count - 1].Bounds.Y)
                        {
                            // Growing downward after an upward run: entries are popped from the
                            // end while the target is still below them, and the anchor is never
                            // removed. Example: list [row 5 anchor, row 4, row 3] and a Shift
                            // target of row 7 pops rows 3 and 4, leaving [row 5].
                            if (m_nodeselectedList.Count > 1 && m_SelectDirectionDownToUp == true)
                            {
                                while (m_nodeselectedList.Count > 1 && _node.Bounds.Y > m_nodeselectedList[m_nodeselectedList.Count - 1].Bounds.Y)
                                {
                                    m_nodeselectedList[m_nodeselectedList.Count - 1].IsSelectedNode = false;
                                    Invalidate(m_nodeselectedList[m_nodeselectedList.Count - 1].SelectedRectangle);
                                    m_nodeselectedList.RemoveAt(m_nodeselectedList.Count - 1);
                                }

                            }
                            if (m_nodeselectedList.Count > 0 && !m_nodeselectedList.Contains(_node))
                            {
                                // Walks visible rows downward from the anchor until it reaches the
                                // target, adding rows not yet selected; the target itself is added
                                // by the block after this. Example continued: row 5 is skipped,
                                // row 6 is added, the walk stops at row 7, and row 7 is added
                                // below, giving [5, 6, 7]. The walk also ends if NextVisibleNode
                                // is null or not an IpdTreeNode.
                                for (IpdTreeNode _tempNode = (IpdTreeNode)(m_nodeselectedList[0]); _tempNode != null && _tempNode != _node; _tempNode = _tempNode.NextVisibleNode as IpdTreeNode)
                                {
                                    if (!_tempNode.IsSelectedNode)
                                    {
                                        _tempNode.IsSelectedNode = true;
                                        m_nodeselectedList.Add(_tempNode);
                                    }
                                }
                                m_SelectDirectionDownToUp = false;
                                
                                // Only the band covering the new range is invalidated. This uses
                                // this.Width as the width and ItemHeight times the list count as
                                // the height.
                                Invalidate(new Rectangle(m_nodeselectedList[0].SelectedRectangle.X, m_nodeselectedList[0].SelectedRectangle.Y, this.Width, ItemHeight * m_nodeselectedList.Count));
                            }
                        }
                        else
                        {
                            // Mirror of the downward case: after a downward run, entries are
                            // popped from the end while the target lies above them, keeping the
                            // anchor. Example: [2, 3, 4, 5] and a Shift target of row 1 pops rows
                            // 5, 4 and 3, leaving [2].
                            if (m_nodeselectedList.Count > 1 && m_SelectDirectionDownToUp == false)
                            {
                                while (m_nodeselectedList.Count > 1 && _node.Bounds.Y < m_nodeselectedList[m_nodeselectedList.Count - 1].Bounds.Y)
                                {
                                    m_nodeselectedList[m_nodeselectedList.Count - 1].IsSelectedNode = false;
                                    Invalidate(m_nodeselectedList[m_nodeselectedList.Count - 1].SelectedRectangle);
                                    m_nodeselectedList.RemoveAt(m_nodeselectedList.Count - 1);
                                }

                            }

                            if (m_nodeselectedList.Count > 0 && !m_nodeselectedList.Contains(_node))
                            {
                                // Walks upward from the anchor through PrevVisibleNode, so the
                                // list now grows from the anchor toward the top. Example
                                // continued: from row 2 the walk reaches row 1 at once, then row 1
                                // is added below, giving [2, 1] with row 1 as the moving end.
                                for (IpdTreeNode _tempNode = (IpdTreeNode)(m_nodeselectedList[0]); _tempNode != null && _tempNode != _node; _tempNode = _tempNode.PrevVisibleNode as IpdTreeNode)
                                {
                                    if (!_tempNode.IsSelectedNode)
                                    {
                                        _tempNode.IsSelectedNode = true;
                                        m_nodeselectedList.Add(_tempNode);
                                    }
                                }
                                m_SelectDirectionDownToUp = true;
                                // For an upward range the last entry is the topmost row, so the
                                // repaint band starts there and covers count rows of ItemHeight
                                // across the full width.
                                Invalidate(new Rectangle(m_nodeselectedList[m_nodeselectedList.Count - 1].SelectedRectangle.X, m_nodeselectedList[m_nodeselectedList.Count - 1].SelectedRectangle.Y, this.Width, ItemHeight * m_nodeselectedList.Count));
                                
                            }
                        }
                    }

                    // Adds the target once and makes it the active node, clearing IsActiveNode on
                    // the previous active node. This IsSelectedNode check, like the ones in both
                    // walks, keeps the list free of duplicates.
                    if (!_node.IsSelectedNode)
                    {
                        _node.IsSelectedNode = true;
                        m_nodeselectedList.Add(_node);
                        
                        if (m_nodeselectedList.Count > 0)
                        {
                            if (m_ActivatedNode == null || m_ActivatedNode != m_nodeselectedList[m_nodeselectedList.Count - 1])
                            {
                                if (m_ActivatedNode != null)
                                {
                                    m_ActivatedNode.IsActiveNode = false;
                                }
                                m_nodeselectedList[m_nodeselectedList.Count - 1].IsActiveNode = true;
                                m_ActivatedNode = m_nodeselectedList[m_nodeselectedList.Count - 1];
                            }
                        }
                        // Keeps the native SelectedNode, which OnKeyDown uses for Space, on the
                        // node just added.
                        this.SelectedNode = _node;
                    }
                    else
                    {
                        // Ctrl on an already selected node removes it, but only for mouse clicks;
                        // a Ctrl plus arrow move onto a selected node leaves it selected.
                        if (m_KeyCtrlPressed)
                        {
                            if (_fromMouseDown == true)
                            {
                                _node.IsSelectedNode = false;
                                m_nodeselectedList.Remove(_node);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        public void UnSelectAll()
        {
            try
            {
                // Clears each node's flag before emptying the list, so OnPaint, which paints bands
                // from IsSelectedNode, stops drawing them on the next repaint; the native
                // selection is cleared last.
                for(int i = 0;i<m_nodeselectedList.Count;i++)
                {
                    m_nodeselectedList[i].IsSelectedNode = false;   
                }
                m_nodeselectedList.Clear();
                SelectedNode = null;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        /// <summary>
        /// Raises Key pressed up
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            try
            {
                // Releasing Ctrl or Shift clears the flags set in ProcessCmdKey; releasing Up or
                // Down clears the arrow flag, so OnBeforeSelect stops running SelectNode until the
                // next such key.
                if (e.KeyData == Keys.ControlKey)
                {
                    m_KeyCtrlPressed = false;
                }
                if (e.KeyData == Keys.ShiftKey)
                {
                    m_KeyShiftPressed = false;
                }
                if (e.KeyData == Keys.Up || e.KeyData == Keys.Down)
                {
                    m_ArrowUpDownPressed = false;
                }
                base.OnKeyUp(e);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

        }
        /// <summary>
        /// Raises Mouse down. If it is a checkbox move the mode to pressed. If RMC Select node in function to the style parameter
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                // The base runs first and raises the public MouseDown event; the node under the
                // press is then looked up from e.Location.
                base.OnMouseDown(e);
                Point location = this.PointToClient(Cursor.Position);
                TreeNode _node = this.GetNodeAt(e.Location);
                if (_node != null && _node is IpdTreeNode)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // A left press on a checkbox line marks the box as pressed and repaints
                        // just that box; the check itself is applied through the node's Click in
                        // OnMouseUp.
                        if (((IpdTreeNode)_node).IsMouseOnLine && ((IpdTreeNode)_node).CheckBoxMode)
                        {
                            m_MouseDownLeftButton = true;
                            this.Invalidate(((IpdTreeNode)_node).BoxRectangle);
                        }
                        if (!m_nodeselectedList.Contains((IpdTreeNode)_node))
                        {
                            m_SelectOnMouseDownTemporaire = true;
                        }
                    }
                    // Selection runs on the press for right clicks, when SelectOnMouseDown is set,
                    // or for a left press on a node outside the selection; otherwise OnMouseUp
                    // does it.
                    if (e.Button == MouseButtons.Right || m_SelectOnMouseDown || m_SelectOnMouseDownTemporaire)
                    {
                        if (((e.Button == MouseButtons.Left) || 
                            (m_SelectOnRightClick && (e.Button == MouseButtons.Right) && !m_nodeselectedList.Contains((IpdTreeNode)_node))))
                        {
                            // The nested tests check whether the press fell inside the glyph
                            // square OnPaint draws, 20 by 20 with its top left at (Bounds.X - 20,
                            // Bounds.Y + ItemHeight/2 - 10). Example: Bounds (60, 34) and
                            // ItemHeight 17 give X 41 to 59 and Y 33 to 51, as all bounds are
                            // strict. Only inside that square do SelectOnCollapse (expanded node)
                            // and SelectOnExpand (collapsed node) decide; every other branch
                            // selects.
                            if (e.X > _node.Bounds.X - Glyphwidth)
                            {
                                if (e.X < _node.Bounds.X)
                                {
                                    if (e.Y > _node.Bounds.Y + ItemHeight / 2 - 10)
                                    {
                                        if (e.Y < _node.Bounds.Y + ItemHeight / 2 - 10 + Glyphwidth)
                                        {
                                            if ((_node.IsExpanded && m_SelectOnCollapse)
                                              || (!_node.IsExpanded && m_SelectOnExpand))
                                            {
                                                SelectNode((IpdTreeNode)_node, true);
                                            }
                                        }
                                        else
                                        {
                                            SelectNode((IpdTreeNode)_node, true);
                                        }
                                    }
                                    else
                                    {
                                        SelectNode((IpdTreeNode)_node, true);
                                    }
                                }
                                else
                                {
                                    SelectNode((IpdTreeNode)_node, true);
                                }
                            }
                            else
                            {
                                SelectNode((IpdTreeNode)_node, true);
                            }
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

        }


        /// <summary>
        /// Here we have the colapse and expande nodes
        /// </summary>
        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // The pointer is read from the cursor, not from e. Because && binds tighter than
                // ||, the node toggles when the pointer is right of the node's bounds, or both
                // left of Bounds.X - Indent + 10 and past X 20. Example: Bounds.X 60, width 50,
                // Indent 40: toggles for X over 110 or X from 21 to 29.
                Point location = this.PointToClient(Cursor.Position);
                if (location.X > ((IpdTreeNode)e.Node).Bounds.X + ((IpdTreeNode)e.Node).Bounds.Width || location.X < ((IpdTreeNode)e.Node).Bounds.X - Indent+( Glyphwidth / 2) && location.X  >  Glyphwidth)

                {
                    // Only nodes with children toggle; a leaf still raises DoubleClipOnNode below.
                    if (((IpdTreeNode)e.Node).Nodes != null && ((IpdTreeNode)e.Node).Nodes.Count > 0)
                    {
                        if (((IpdTreeNode)e.Node).IsExpanded == true)
                        {
                            ((IpdTreeNode)e.Node).Collapse();
                        }
                        else
                        {
                            ((IpdTreeNode)e.Node).Expand();
                        }
                    }
                }
                // Raised for every double click on an IpdTreeNode, whether or not the node
                // toggled. The base is not called, so the standard NodeMouseDoubleClick event is
                // not raised; a node of another type makes the cast above throw, which is only
                // logged, and no event follows.
                if (this.eDoubleClipOnNode != null)
                {
                    eDoubleClipOnNode(e);
                }

            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Raises Mouse up If it is checkbox move mode to normal
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                // Cleared first, so the next paint draws any checkbox under the cursor in its hot
                // or normal style again.
                m_MouseDownLeftButton = false;
                base.OnMouseUp(e);
                Point location = this.PointToClient(Cursor.Position);

                IpdTreeNode _node = this.GetNodeAt(e.Location) as IpdTreeNode;
                
                // A release over empty space does nothing further.
                if(_node == null)
                    return;
                
                // On a checkbox node, a release right of Bounds.X, read from the cursor, calls the
                // node's Click.
                if (_node.CheckBoxMode)
                {
                    if (location.X > _node.Bounds.X)
                    {
                        _node.Click();
                    }
                }
                // Runs only when the press did not already select. It tests the same glyph square
                // as OnMouseDown, but pairs a collapsed node with SelectOnCollapse and an expanded
                // one with SelectOnExpand, the reverse of the pairing on the press.
                if (!m_SelectOnMouseDown && !m_SelectOnMouseDownTemporaire)
                {
                    if (((e.Button == MouseButtons.Left) ||
                        (m_SelectOnRightClick && (e.Button == MouseButtons.Right) && !m_nodeselectedList.Contains((IpdTreeNode)_node))))
                    {
                        if (e.X > _node.Bounds.X - Glyphwidth)
                        {
                            if (e.X < _node.Bounds.X)
                            {
                                if (e.Y > _node.Bounds.Y + ItemHeight / 2 - 10)
                                {
                                    if (e.Y < _node.Bounds.Y + ItemHeight / 2 - 10 + Glyphwidth)
                                    {
                                        if ((!_node.IsExpanded && m_SelectOnCollapse)
                                          || (_node.IsExpanded && m_SelectOnExpand))
                                        {
                                            SelectNode((IpdTreeNode)_node, true);
                                        }
                                    }
                                    else
                                    {
                                        SelectNode((IpdTreeNode)_node, true);
                                    }
                                }
                                else
                                {
                                    SelectNode((IpdTreeNode)_node, true);
                                }
                            }
                            else
                            {
                                SelectNode((IpdTreeNode)_node, true);
                            }
                        }
                        else
                        {
                            SelectNode((IpdTreeNode)_node, true);
                        }
                    }
                }
                // Clears the one-shot flag set by OnMouseDown, so the next click is judged afresh.
                if (m_SelectOnMouseDownTemporaire)
                {
                    m_SelectOnMouseDownTemporaire = false;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        private void IpdTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
        }

        /// <summary>
        /// Raises the MouseLeave event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {
                base.OnMouseLeave(e);
                // Leaving the control forgets the hovered checkbox line and the pressed state
                // together, so a box cannot stay drawn as pressed.
                if (m_LastNode != null)
                {
                    m_LastNode = null;
                    m_MouseDownLeftButton = false;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Raises the MouseMove event. We use ths to paint the IpdHiglightTracker
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                base.OnMouseMove(e);
                TreeNode _node = this.GetNodeAt(e.Location);
                Point location = this.PointToClient(Cursor.Position);

                if (_node != null && _node is IpdTreeNode)
                {
                    // Only the strip from Bounds.X to Bounds.X plus the checkbox width counts, the
                    // area where the box is drawn. When the hovered line changes, the old and new
                    // boxes are both repainted so OnPaint can switch them between hot and normal.
                    if (location.X >= ((IpdTreeNode)_node).Bounds.X)
                    {
                        if (location.X <= ((IpdTreeNode)_node).Bounds.X + ((IpdTreeNode)_node).BoxRectangle.Width)
                        {
                            if (((IpdTreeNode)_node).IsMouseOnLine && ((IpdTreeNode)_node).Enabled)
                            {
                                if (m_LastNode != _node)
                                {
                                    if (((IpdTreeNode)_node).IsMouseOnLine)
                                    {
                                        if (m_LastNode != null)
                                        {
                                            if (((IpdTreeNode)m_LastNode).CheckBoxMode)
                                            {
                                                this.Invalidate(((IpdTreeNode)m_LastNode).BoxRectangle);
                                            }
                                        }
                                        if (((IpdTreeNode)_node).CheckBoxMode)
                                        {
                                            this.Invalidate(((IpdTreeNode)_node).BoxRectangle);
                                        }
                                        m_LastNode = _node;
                                    }
                                }
                            }
                            else
                            {
                                // Moving onto a line that is not under the mouse or is disabled
                                // forgets the last checkbox node when it has a box.
                                if (m_LastNode != null)
                                {
                                    if (((IpdTreeNode)m_LastNode).CheckBoxMode)
                                    {
                                        m_LastNode = null;
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Raises Drag over
        /// </summary>
        protected override void OnDragOver(System.Windows.Forms.DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);

            // Drag coordinates are in screen space, so they are converted before testing a
            // 10-pixel band at each edge. Example: ClientSize.Height 200 and a client Y of 195
            // gives 205 > 200, so the view scrolls one line down; a Y of 5 scrolls one line up.
            // Each DragOver call moves at most one line.
            Point point = new Point(drgevent.X, drgevent.Y);
            Point point2 = this.PointToClient(point);

            if ((point2.Y + 10) > this.ClientSize.Height)
            {
                VScrollPos += 1;
                Invalidate();
            }
            else
                if (point2.Y < 10)
                {
                    VScrollPos  -= 1;
                    Invalidate();
                }
        }

        public List<IpdTreeNode> GetSelectedNodes()
        {
            // Returns the control's own selection list, in the order SelectNode added the nodes,
            // anchor first for a Shift range.
            return m_nodeselectedList;
        }

        /// <summary>
        /// Raises Paint
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Mono draws its own tree before Paint; start from the background, as Windows does.
                e.Graphics.Clear(BackColor);
                // VisibleIndex counts visible rows from the top of the tree, including those
                // scrolled above the view, and is compared with VScrollPos as a row count.
                int VisibleIndex = 0;
                int x;
                VisualStyleRenderer visualStyleRenderer = null;
                Point point = this.PointToClient(Cursor.Position);
                bool ActivateNodeFound = false;

                // hashProblem holds, per tree level, the last node scrolled above the view; a
                // level is dropped once a painted row at that level follows. Whatever remains
                // after the loop is a sibling chain crossing the top edge whose connector is drawn
                // separately.
                Hashtable hashProblem = new Hashtable();

                

                if (Nodes.Count > 0)
                {
                    // Walks visible nodes from the first root in display order and stops once a
                    // row would start below the control. Example: VScrollPos 3, ItemHeight 17,
                    // Height 170: rows 0 to 2 only feed hashProblem, rows 3 to 13 are painted, and
                    // row 14 ends the loop since (14 - 3) * 17 = 187 > 170.
                    for (IpdTreeNode ipdTreeNode = (IpdTreeNode)Nodes[0];
                        ipdTreeNode != null && ((VisibleIndex - VScrollPos) * ItemHeight <= this.Height);
                        ipdTreeNode = (IpdTreeNode)ipdTreeNode.NextVisibleNode)
                    {

                        if (VisibleIndex >= VScrollPos)
                        {
                            x = 0;

                            Rectangle boxrect = ipdTreeNode.BoxRectangle;
                            Rectangle RectangleAfterText = ipdTreeNode.RectangleAfterText;
                            Rectangle RectangleBeforeText = ipdTreeNode.RectangleBeforeText;

                            // Branch pen: the control's LineColor unless the node's BranchColor
                            // has any non-zero channel; the node's dash style applies in both
                            // cases.
                            Pen pen = new Pen(this.LineColor);
                            if (ipdTreeNode.BranchColor.R != 0 || ipdTreeNode.BranchColor.B != 0 || ipdTreeNode.BranchColor.G != 0 || ipdTreeNode.BranchColor.A != 0)
                            {
                                if (pen != null)
                                {
                                    pen.Dispose();
                                    pen = null;
                                }
                                pen = new Pen(ipdTreeNode.BranchColor);
                            }
                            pen.DashStyle = ipdTreeNode.BranchDashStyle;

                            // The active node is matched by Text, not by reference, and only among
                            // painted rows; if no row matches, it is cleared after the loop.
                            if (m_ActivatedNode != null && !ActivateNodeFound && ipdTreeNode.Text == m_ActivatedNode.Text)
                            {
                                ActivateNodeFound = true;
                            }

                            // Brings the node flag back in step with the list before the band is
                            // decided.
                            if (m_nodeselectedList.Contains(ipdTreeNode) && !ipdTreeNode.IsSelectedNode)
                            {
                                ipdTreeNode.IsSelectedNode=true;
                            }
                            if (ipdTreeNode.IsSelectedNode)
                            {
                                // The selection band spans the full control width and one
                                // ItemHeight from the row's top.
                                RoundedRectangle rect = new RoundedRectangle(new Rectangle(0, ipdTreeNode.Bounds.Y, this.Size.Width, ItemHeight), RoundedCorner.All, 0.0f);
                                
                                using (SolidBrush selectedBrush = new SolidBrush(m_SelectedColor))
                                using (var selectedPath = rect.ToGraphicsPath())
                                {
                                    e.Graphics.FillPath(selectedBrush, selectedPath);
                                }
                            }
                            // The dotted light grey frame is 5 pixels narrower than the control
                            // and 2 shorter than the row; anti-aliasing is switched on only while
                            // it is drawn.
                            if ((UnsyncActiveAndSelectedNodes && ipdTreeNode.IsActiveNode) ||
                                            (!UnsyncActiveAndSelectedNodes && ipdTreeNode.IsSelectedNode && ipdTreeNode.IsActiveNode))
                            {
                                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias ;
                                Pen pen2 = new Pen(System.Drawing.Color.LightGray);
                                pen2.Width = 1;
                                pen2.DashCap = System.Drawing.Drawing2D.DashCap.Round;
                                pen2.DashPattern = new float[] { 1, 2, 1, 2 };
                                e.Graphics.DrawRectangle(pen2, new Rectangle(0, ipdTreeNode.Bounds.Y, this.Size.Width - 5, ItemHeight - 2));
                                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                                pen2.Dispose();
                                pen2 = null;
                            }

                            // Top-level rows: a 10-pixel horizontal stub ends at the node, and
                            // vertical segments at Bounds.X - 10 run up to the previous sibling's
                            // mid-line and down to the next sibling's. Example: Bounds (60, 34)
                            // and ItemHeight 17 give a stub from (50, 42) to (60, 42).
                            if (ipdTreeNode.Parent == null)
                            {
                                //we draw the line for the level 0 - but level 0 it is the childnodes
                                e.Graphics.DrawLine(pen,
                                                    new Point(ipdTreeNode.Bounds.X - (Glyphwidth / 2), ipdTreeNode.Bounds.Y + ItemHeight / 2),
                                                    new Point(ipdTreeNode.Bounds.X, ipdTreeNode.Bounds.Y + ItemHeight / 2));
                                if (ipdTreeNode.PrevNode != null)
                                {
                                    {
                                        e.Graphics.DrawLine(pen,
                                                            new Point(ipdTreeNode.Bounds.X - (Glyphwidth / 2), ipdTreeNode.Bounds.Y + ItemHeight / 2),
                                                            new Point(ipdTreeNode.Bounds.X - (Glyphwidth / 2), ipdTreeNode.PrevNode.Bounds.Y + ItemHeight / 2));

                                    }
                                }
                                if (ipdTreeNode.NextNode != null)
                                {

                                    e.Graphics.DrawLine(pen,
                                                        new Point(ipdTreeNode.Bounds.X - (Glyphwidth / 2), ipdTreeNode.Bounds.Y + ItemHeight / 2),
                                                        new Point(ipdTreeNode.Bounds.X - (Glyphwidth / 2), ipdTreeNode.NextNode.Bounds.Y + ItemHeight / 2));
                                }
                            }
                            else
                            {
                                //we draw the line for the rest of the levels - childnodes and grandnodeschild
                                e.Graphics.DrawLine(pen,
                                                    new Point(ipdTreeNode.Parent.Bounds.X + (Glyphwidth / 4), ipdTreeNode.Bounds.Y + ItemHeight / 2),
                                                    new Point(ipdTreeNode.Bounds.X, ipdTreeNode.Bounds.Y + ItemHeight / 2));
                                // Child rows hang from X = Parent.Bounds.X + 5, with a stub from
                                // there to the node. A first child, having no previous sibling,
                                // draws its vertical segment up to the bottom of the parent's row
                                // instead, joining it to the parent.
                                if (ipdTreeNode.PrevNode != null)
                                {
                                    {
                                        e.Graphics.DrawLine(pen,
                                                            new Point(ipdTreeNode.Parent.Bounds.X + (Glyphwidth / 4), ipdTreeNode.Bounds.Y + ItemHeight / 2),
                                                            new Point(ipdTreeNode.Parent.Bounds.X + (Glyphwidth / 4), ipdTreeNode.PrevNode.Bounds.Y + ItemHeight / 2));

                                    }
                                }
                                else 
                                {
                                    e.Graphics.DrawLine(pen,
                                                            new Point(ipdTreeNode.Parent.Bounds.X + (Glyphwidth / 4), ipdTreeNode.Bounds.Y + ItemHeight / 2),
                                                            new Point(ipdTreeNode.Parent.Bounds.X + (Glyphwidth / 4), ipdTreeNode.Parent.Bounds.Y + ItemHeight ));
                                }
                                if (ipdTreeNode.NextNode != null)
                                {

                                    e.Graphics.DrawLine(pen,
                                                        new Point(ipdTreeNode.Parent.Bounds.X + (Glyphwidth / 4), ipdTreeNode.Bounds.Y + ItemHeight / 2),
                                                        new Point(ipdTreeNode.Parent.Bounds.X + (Glyphwidth / 4), ipdTreeNode.NextNode.Bounds.Y + ItemHeight / 2));
                                }
                            }


                            // Nodes with children get the themed opened or closed glyph in the
                            // 20-pixel square left of Bounds.X, its top 10 pixels above the row's
                            // mid-line, the same square the mouse handlers test.
                            if (ipdTreeNode.Nodes != null && ipdTreeNode.Nodes.Count > 0)                            
                            {
                                //We draw the + / - for the nodes that they have childs
                                if (ipdTreeNode.IsExpanded)
                                {
                                    visualStyleRenderer = null;
                                    visualStyleRenderer = new VisualStyleRenderer(VisualStyleElement.TreeView.Glyph.Opened);
                                }
                                else
                                {
                                    visualStyleRenderer = null;
                                    visualStyleRenderer = new VisualStyleRenderer(VisualStyleElement.TreeView.Glyph.Closed);
                                }
                                if (visualStyleRenderer != null)
                                {
                                    visualStyleRenderer.DrawBackground(e.Graphics, new Rectangle(
                                        new Point(ipdTreeNode.Bounds.X - Glyphwidth, ipdTreeNode.Bounds.Y + ItemHeight / 2 - 10),
                                        new Size(Glyphwidth, Glyphwidth)));

                                }
                            }



                            // The vertical segment just drawn up to the previous sibling ends at
                            // that sibling's mid-line, which for top-level nodes is the centre of
                            // its glyph; drawing that glyph again puts it back over the line.
                            if (ipdTreeNode.PrevNode != null)
                            {
                                //We draw the + / - for the nodes in the higher level that they have childs
                                if (ipdTreeNode.PrevNode.Nodes != null && ipdTreeNode.PrevNode.Nodes.Count > 0)
                                {
                                    if (ipdTreeNode.PrevNode.IsExpanded)
                                    {
                                        visualStyleRenderer = null;
                                        visualStyleRenderer = new VisualStyleRenderer(VisualStyleElement.TreeView.Glyph.Opened);
                                    }
                                    else
                                    {
                                        visualStyleRenderer = null;
                                        visualStyleRenderer = new VisualStyleRenderer(VisualStyleElement.TreeView.Glyph.Closed);
                                    }
                                    if (visualStyleRenderer != null)
                                    {
                                        visualStyleRenderer.DrawBackground(e.Graphics, new Rectangle(
                                            new Point(ipdTreeNode.PrevNode.Bounds.X - Glyphwidth, ipdTreeNode.PrevNode.Bounds.Y + ItemHeight / 2 - 10),
                                            new Size(Glyphwidth, Glyphwidth)));
                                    }
                                }
                            }

                            if (ipdTreeNode != null)
                            {
                                // Enabled boxes pick Normal, Hot or Pressed per CheckState: Hot
                                // when the cursor is inside boxrect's width and the first 16
                                // pixels of its height, Pressed when m_MouseDownLeftButton is also
                                // set. Disabled nodes always get the Disabled style for their
                                // state.
                                if (ipdTreeNode.CheckBoxMode)
                                {
                                    if (ipdTreeNode.Enabled)
                                    { 
                                        switch (ipdTreeNode.CheckState)
                                        {
                                            case CheckState.Unchecked:                                                                                 
                                                if (point.X > boxrect.X && point.X < boxrect.X + boxrect.Width && point.Y > boxrect.Y &&
                                                    point.Y < (boxrect.Y + 16))
                                                {
                                                    if (m_MouseDownLeftButton)
                                                    {
                                                        visualStyleRenderer = null;
                                                        visualStyleRenderer =
                                                            new VisualStyleRenderer(
                                                                VisualStyleElement.Button.CheckBox.UncheckedPressed);
                                                    }
                                                    else
                                                    {
                                                        visualStyleRenderer = null;
                                                        visualStyleRenderer =
                                                            new VisualStyleRenderer(
                                                                VisualStyleElement.Button.CheckBox.UncheckedHot);
                                                    }
                                                }
                                                else
                                                {
                                                    visualStyleRenderer = null;
                                                    visualStyleRenderer =
                                                        new VisualStyleRenderer(
                                                            VisualStyleElement.Button.CheckBox.UncheckedNormal);
                                                }
                                                break;
                                            case CheckState.Indeterminate:
                                                if (point.X > boxrect.X && point.X < boxrect.X + boxrect.Width && point.Y > boxrect.Y &&
                                                    point.Y < (boxrect.Y + 16))
                                                {
                                                    if (m_MouseDownLeftButton)
                                                    {
                                                        visualStyleRenderer = null;
                                                        visualStyleRenderer =
                                                            new VisualStyleRenderer(
                                                                VisualStyleElement.Button.CheckBox.MixedPressed);
                                                    }
                                                    else
                                                    {
                                                        visualStyleRenderer = null;
                                                        visualStyleRenderer =
                                                            new VisualStyleRenderer(
                                                                VisualStyleElement.Button.CheckBox.MixedHot);
                                                    }
                                                }
                                                else
                                                {
                                                    visualStyleRenderer = null;
                                                    visualStyleRenderer = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.MixedNormal);
                                                }
                                                break;
                                            case CheckState.Checked:
                                                if (point.X > boxrect.X && point.X < boxrect.X + boxrect.Width && point.Y > boxrect.Y &&
                                                    point.Y < (boxrect.Y + 16))
                                                {
                                                    if (m_MouseDownLeftButton)
                                                    {
                                                        visualStyleRenderer = null;
                                                        visualStyleRenderer =
                                                            new VisualStyleRenderer(
                                                                VisualStyleElement.Button.CheckBox.CheckedPressed);
                                                    }
                                                    else
                                                    {
                                                        visualStyleRenderer = null;
                                                        visualStyleRenderer =
                                                            new VisualStyleRenderer(
                                                                VisualStyleElement.Button.CheckBox.CheckedHot);
                                                    }
                                                }
                                                else
                                                {
                                                    visualStyleRenderer = null;
                                                    visualStyleRenderer =
                                                        new VisualStyleRenderer(
                                                            VisualStyleElement.Button.CheckBox.CheckedNormal);
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (ipdTreeNode.CheckState)
                                        {
                                            case CheckState.Unchecked:
                                                visualStyleRenderer = null;
                                                visualStyleRenderer =
                                                    new VisualStyleRenderer(
                                                        VisualStyleElement.Button.CheckBox.UncheckedDisabled);
                                                break;
                                            case CheckState.Indeterminate:
                                                visualStyleRenderer = null;
                                                visualStyleRenderer = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.MixedDisabled);
                                                break;
                                            case CheckState.Checked:
                                                visualStyleRenderer = null;
                                                visualStyleRenderer =
                                                    new VisualStyleRenderer(
                                                        VisualStyleElement.Button.CheckBox.CheckedDisabled);
                                                break;
                                        }
                                    }

                                    if (visualStyleRenderer != null)
                                    {
                                        visualStyleRenderer.DrawBackground(e.Graphics, boxrect);
                                    }

                                    // x is the running offset from the row start for what follows:
                                    // box width plus a 5-pixel gap.
                                    x = x + ipdTreeNode.BoxRectangle.Width + 5;
                                }
                            }

                            // A node without its own font is given the control's font for good, so
                            // the MeasureString calls below always have a font.
                            if (ipdTreeNode.NodeFont == null)
                            {
                                ipdTreeNode.NodeFont = this.Font;
                            }

                            if (ipdTreeNode.ImageLeft != null)
                            {
                                // Scales the left image to the row height keeping its aspect
                                // ratio: Hmax always comes out as ItemHeight. Example: a 32 by 16
                                // image with ItemHeight 17 gives Percent 16/17, Hmax 17 and wmax
                                // 34, drawn at RectangleBeforeText.X + 37, and x grows by 37.
                                float Percent = (float)ipdTreeNode.ImageLeft.Height / (float)ItemHeight;
                                int Hmax = Convert.ToInt32((ipdTreeNode.ImageLeft.Height / Percent));
                                int wmax = Convert.ToInt32((ipdTreeNode.ImageLeft.Width / Percent));
                                e.Graphics.DrawImage(ipdTreeNode.ImageLeft,RectangleBeforeText.X + wmax+3,RectangleBeforeText.Y,wmax,Hmax);
                                x = x + wmax + 3;
                            }

                            if (m_ImageList != null)
                            {
                                if (ipdTreeNode.LeftImageIndices != null && ipdTreeNode.LeftImageIndices.Count > 0)
                                {
                                    // Indices outside the list or equal to -1 are skipped. The
                                    // first image is drawn at RectangleBeforeText's own X plus x;
                                    // X is then reset to Bounds.X, so later images sit at Bounds.X
                                    // plus the running x. Example: box width 13 gives x 18, and a
                                    // 16-pixel image makes x 37 for the next image or the text.
                                    foreach (int imageIndice in ipdTreeNode.LeftImageIndices)
                                    {
                                        if (imageIndice < m_ImageList.Images.Count && imageIndice != -1)
                                        {
                                            RectangleBeforeText.X += x;
                                            e.Graphics.DrawImage(m_ImageList.Images[imageIndice], RectangleBeforeText);
                                            x = x + m_ImageList.Images[imageIndice].Width + 3;

                                            RectangleBeforeText.X = ipdTreeNode.Bounds.X;
                                        }
                                    }
                                }
                                if (ipdTreeNode.RightImageIndices != null && ipdTreeNode.RightImageIndices.Count > 0)
                                {

                                    SizeF sizeText = e.Graphics.MeasureString(ipdTreeNode.Text, ipdTreeNode.NodeFont);
                                    // Right-hand images start after the measured text width plus
                                    // 10 pixels plus the left offset x, then advance by each
                                    // image's width plus 3.
                                    RectangleAfterText.X = RectangleAfterText.X + (int)sizeText.Width + 10 + x;
                                    foreach (int imageIndice in ipdTreeNode.RightImageIndices)
                                    {
                                        if (imageIndice < m_ImageList.Images.Count && imageIndice != -1)
                                        {

                                            e.Graphics.DrawImage(m_ImageList.Images[imageIndice], RectangleAfterText);
                                            RectangleAfterText.X = RectangleAfterText.X + m_ImageList.Images[imageIndice].Width + 3;
                                        }
                                    }
                                }
                            }

                            // Text is skipped for a node whose Bounds sits at the origin. Disabled
                            // nodes use LightGray instead of their TextColor.
                            if (ipdTreeNode.Bounds.X != 0 || ipdTreeNode.Bounds.Y != 0)
                            {
                                Color _Color = default(Color);
                                _Color = ipdTreeNode.TextColor;
                                if (!ipdTreeNode.Enabled)
                                {
                                    _Color = Color.LightGray;
                                }

                                SizeF TextSizef = e.Graphics.MeasureString(ipdTreeNode.Text, ipdTreeNode.NodeFont);
                                TextSizef.Width += 5;
                                // The text is centred on the row. Example: Bounds.Y 34, ItemHeight
                                // 17, text height 15: Y = (int)(34 + 8 - 7.5) = 34. The width gets
                                // 5 pixels of slack, and the rectangle is stored on the node at
                                // every paint.
                                ipdTreeNode.m_TextRectangle = new Rectangle(ipdTreeNode.Bounds.X + x, (int)(ipdTreeNode.Bounds.Y + ItemHeight / 2 - TextSizef.Height / 2), (int)TextSizef.Width, (int)TextSizef.Height);

                                using (SolidBrush textBrush = new SolidBrush(_Color))
                                {
                                    e.Graphics.DrawString(ipdTreeNode.Text, ipdTreeNode.NodeFont, textBrush,
                                                          ipdTreeNode.TextRectangle);
                                }
                            }
                            // Painting a row at this level closes any pending off-screen chain at
                            // the same level.
                            if (hashProblem.Contains(ipdTreeNode.Level))
                            {
                                hashProblem.Remove(ipdTreeNode.Level);
                            }

                            if (pen != null)
                            {
                                pen.Dispose();
                                pen = null;
                            }
                        }
                        else
                        {

                            // Rows above the view are not drawn; the latest such node at each
                            // level replaces any earlier one.
                            if (hashProblem.Contains(ipdTreeNode.Level))
                            {
                                hashProblem.Remove(ipdTreeNode.Level);
                            }                            
                            hashProblem.Add(ipdTreeNode.Level,ipdTreeNode);
                        }
                        VisibleIndex++;
                    }
                }

                // No painted row matched the active node's text, so the active node is dropped,
                // and with it the focus frame.
                if (!ActivateNodeFound)
                {
                    if (m_ActivatedNode != null)
                    {
                        m_ActivatedNode.IsActiveNode = false;
                    }
                    m_ActivatedNode = null;
                }

                if (hashProblem.Count > 0)
                {
                    // For each level still pending, draws the remembered node's vertical connector
                    // at Bounds.X - 10 from its own mid-line down to its next sibling's mid-line,
                    // using that node's branch colour and dash style.
                    foreach (DictionaryEntry de in hashProblem)
                    {
                        IpdTreeNode tempNode = (IpdTreeNode)de.Value;
                        Pen pen = new Pen(this.LineColor);
                        if (tempNode.BranchColor.R != 0 || tempNode.BranchColor.B != 0 || tempNode.BranchColor.G != 0 || tempNode.BranchColor.A != 0)
                        {
                            if (pen != null)
                            {
                                pen.Dispose();
                                pen = null;
                            }
                            pen = new Pen(tempNode.BranchColor);
                        }
                        pen.DashStyle = tempNode.BranchDashStyle;
                        if (tempNode.NextNode != null)
                        {
                            e.Graphics.DrawLine(pen, new Point(tempNode.Bounds.X - (Glyphwidth / 2), tempNode.Bounds.Y + ItemHeight / 2), new Point(tempNode.Bounds.X - (Glyphwidth / 2), tempNode.NextNode.Bounds.Y + ItemHeight / 2));
                        }
                        if (pen != null)
                        {
                            pen.Dispose();
                            pen = null;
                        }
                    }
                }
                
                if (m_IpdTreeViewHightLightTracker != null)
                {
                    // The tracker paints after all rows, so its drawing lies on top.
                    m_IpdTreeViewHightLightTracker.Paint(e);
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Appends expanded IpdTreeNodes depth-first, parent before children, descending only
        /// through expanded ones. Example: roots A (expanded, with expanded child B) and C
        /// (collapsed, with expanded child D) give [A, B]; D is skipped because C is collapsed.
        /// </summary>
        private void RecursiveGetExpandedNode(TreeNodeCollection treeNodeCollection, List<IpdTreeNode> nodeExpanded)
        {
            try
            {
                for (int i = 0; i < treeNodeCollection.Count; i++)
                {
                    if (treeNodeCollection[i].IsExpanded == true)
                    {
                        if (treeNodeCollection[i] is IpdTreeNode)
                        {
                            nodeExpanded.Add((IpdTreeNode)treeNodeCollection[i]);

                            if (treeNodeCollection[i].Nodes.Count > 0)
                            {
                                RecursiveGetExpandedNode(treeNodeCollection[i].Nodes, nodeExpanded);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

        }

        /// <summary>
        /// Reads the native horizontal scroll position; the setter moves to the new value one line
        /// message at a time. Example: from 5 to 2 sends three messages with wParam 0; from 2 to 5
        /// sends three with wParam 1.
        /// </summary>
        public int HScrollPos
        {
            get { return GetScrollPos((int)Handle, SB_HORZ); }
            set
            {
                try
                {
                    // The current position is read once, before any message is sent, and the step
                    // count is the difference from it.
                    int HScrollPos = this.HScrollPos;
                    if (value != HScrollPos)
                    {
                        if (HScrollPos > value)
                        {
                            int NbScroll = HScrollPos - value;
                            for (int i = 0; i < NbScroll; i++)
                            {
                                SendMessage(Handle, WM_HSCROLL, SB_TOP, 0);
                            }
                        }
                        else
                        {
                            int NbScroll = value - HScrollPos;
                            for (int i = 0; i < NbScroll; i++)
                            {
                                SendMessage(Handle, WM_HSCROLL, SB_BOTTOM, 0);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }
            }
        }

        /// <summary>
        /// Same scheme vertically. OnPaint compares this value with its row count to skip rows
        /// above the view, and OnDragOver changes it by one for edge scrolling.
        /// </summary>
        public int VScrollPos
        {
            get { return GetScrollPos((int)Handle, SB_VERT); }
            set
            {
                try
                {
                    int VScrollPos = this.VScrollPos;
                    if (value != VScrollPos)
                    {
                        if (VScrollPos > value)
                        {
                            int NbScroll = VScrollPos - value;
                            for (int i = 0; i < NbScroll; i++)
                            {
                                SendMessage(Handle, WM_VSCROLL, SB_TOP, 0);
                            }
                        }
                        else
                        {
                            int NbScroll = value - VScrollPos;
                            for (int i = 0; i < NbScroll; i++)
                            {
                                SendMessage(Handle, WM_VSCROLL, SB_BOTTOM, 0);
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }
            }
        }

        //*******************************************************FORDESTROY******************************************************
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Detaches the DrawNode handler and disposes the focus helper; base.Dispose
                // follows the try block, so it runs even when this cleanup throws and is logged.
                this.DrawNode -= new DrawTreeNodeEventHandler(IpdTreeView_DrawNode);
                if (m_LastNode != null)
                {
                    m_LastNode = null;
                }
                if (m_focusControl != null)
                {
                    m_focusControl.Dispose(true);
                    m_focusControl = null;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Flattens the whole tree depth-first, parent before children, whatever the expansion
        /// state. Example: roots A (children B, C) and D give [A, B, C, D]. A node of another type
        /// makes a cast throw; the exception is logged and the list built so far is returned.
        /// </summary>
        public List<IpdTreeNode> GetListAllNode()
        {
            List<IpdTreeNode> listNode = null;
            try
            {
                listNode = new List<IpdTreeNode>();
                for (int i = 0; i < Nodes.Count; i++)
                {
                    listNode.Add((IpdTreeNode)Nodes[i]);
                    if (Nodes[i].Nodes.Count > 0)
                    {
                        GetListAllNodeRecursiv((IpdTreeNode)Nodes[i], listNode);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return listNode;
        }

        /// <summary>
        /// Appends _Father's children in order, each followed by its own subtree; a null father or
        /// list adds nothing.
        /// </summary>
        private void GetListAllNodeRecursiv(IpdTreeNode _Father, List<IpdTreeNode> _List)
        {
            try
            {
                if (_Father != null && _List != null && _Father.Nodes.Count > 0)
                {
                    for (int i = 0; i < _Father.Nodes.Count; i++)
                    {
                        _List.Add((IpdTreeNode)_Father.Nodes[i]);
                        if (_Father.Nodes[i].Nodes.Count > 0)
                        {
                            GetListAllNodeRecursiv((IpdTreeNode)_Father.Nodes[i], _List);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // This value is defined in commctrl.h
                int TVS_NOTOOLTIPS = 0x0080;
                // Adding TVS_NOTOOLTIPS to the window style turns off the native tooltip the tree
                // shows for node text that does not fit.
                param.Style = param.Style | TVS_NOTOOLTIPS;
                return param;
            }
        }
        //****************************Interface FocusControl


        /// <summary>
        /// Get or set the control that recieve the focus when you press tab
        /// </summary>
        public Control NextControlToFocus
        {
            get { return m_focusControl.NextControlToFocus; }
            set { m_focusControl.NextControlToFocus = value; }
        }


        /// <summary>
        /// Get or set the control that recieve the focus when you press SHIFT+TAB key
        /// </summary>
        public Control PreviousControlToFocus
        {
            get { return m_focusControl.PreviousControlToFocus; }
            set { m_focusControl.PreviousControlToFocus = value; }
        }

        /// <summary>
        /// Forwards to the focus helper, like the two properties above.
        /// </summary>
        public bool ActiveNextControlOnEnter
        {
            get { return m_focusControl.ActiveNextControlOnEnter; }
            set { m_focusControl.ActiveNextControlOnEnter = value; }
        }

        /// <summary>
        /// Sets Enabled on every IpdTreeNode depth-first; a node of another type is skipped along
        /// with its whole subtree. Disabled nodes are painted with grey text and disabled
        /// checkboxes and are not tracked for checkbox hover in OnMouseMove.
        /// </summary>
        private void SetRecursiveEnabled(TreeNodeCollection _Nodes, bool _Enabled)
        {
            try
            {
                for (int i = 0; i < _Nodes.Count; i++)
                {
                    if (_Nodes[i] is IpdTreeNode)
                    {
                        ((IpdTreeNode)_Nodes[i]).Enabled = _Enabled;
                        if (_Nodes[i].Nodes.Count > 0)
                        {
                            SetRecursiveEnabled(_Nodes[i].Nodes  , _Enabled);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
            	Log.CLog.Log.AddException(m_LogType,exc);
            }
        }

    }
}
