/*
 * A WPF TreeView that selects a node from a path given either as child indices (SelectNode,
 * SelectNodeOnlyVisible) or as header texts (SelectNodeString), and publishes the header path of
 * the item being selected. The path is walked one level at a time. The current container is
 * expanded and templated, its items panel is found, and the child for the next step is realized.
 * The walk then repeats from that child until the path is used up, and that child is selected. If
 * a panel or its items are not there yet, a one-shot timer retries with doubling delays on the UI
 * dispatcher. A request made before Loaded is stored in shared fields and replayed when the
 * control loads.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Threading;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    public class TreeViewSelection : System.Windows.Controls.TreeView, IDisposable
    {
        //padding beetween each try to select an element in the tree
        private const int SELECT_NODE_TIMER_INITIAL_DELAY = 10;
        //max retries to select an element in the tree
        private const int SELECT_NODE_MAX_RETRIES = 7;
        private static string m_LogType = "TreeViewSelection";
        /// <summary>
        /// Set by Dispose; once true, no new retry timers are scheduled and pending timer callbacks
        /// do nothing.
        /// </summary>
        private bool m_Disposing = false;
        /// <summary>
        /// Retry counter shared by the index walk and the header-text walk; it sets the next delay
        /// and is reset to 0 whenever a level's items are found.
        /// </summary>
        private int m_DelayedSelectElementAttempts;
        /// <summary>
        /// Most recently scheduled retry timer, kept so Dispose can cancel it; a callback clears it
        /// only if it still points at that callback's own timer.
        /// </summary>
        private System.Threading.Timer m_Timer;
        private bool m_AvoidBringIntoView;
        /// <summary>
        /// Container and index path stored while the control is not loaded; set and cleared under
        /// m_LockSelectElementInTree and replayed by CheckSelectElementInTree.
        /// </summary>
        private ItemsControl m_Container;
        private List<int> m_PositionPath;
        /// <summary>
        /// String-path counterpart of m_PositionPath; only the header-text walk sets it, and
        /// CheckSelectElementInTree replays it only when no index path is stored.
        /// </summary>
        private List<string> m_PositionPathString;
        /// <summary>
        /// Set under the lock when CheckSelectElementInTree claims a stored request; the select
        /// methods reset it to false when they start.
        /// </summary>
        private bool m_SelectElementInTreeStarted;

        /// <summary>
        /// Raised by TreeViewToggleButton while a toggle button inside this tree is held down, and
        /// lowered again on release.
        /// </summary>
        public bool AvoidBringIntoView
        {
            get
            {
                return m_AvoidBringIntoView;
            }
            set
            {
                if (m_AvoidBringIntoView != value)
                {
                    m_AvoidBringIntoView = value;
                }
            }
        }

        #region Select Node

        /// <summary>
        /// Signature used to run SelectElementInTree through Dispatcher.Invoke when a stored index
        /// request is replayed.
        /// </summary>
        private delegate bool DelegateSelectElementInTree(ItemsControl _Container, List<int> _positionPath);

        /// <summary>
        /// WPF calls SelectNodeChanged only when the value changes, so assigning the same list
        /// instance again does nothing; to select again, assign a new list. Each entry picks a
        /// child by position at one level, starting at the top level.
        /// </summary>
        public static readonly DependencyProperty SelectNodeProperty = DependencyProperty.Register("SelectNode", typeof(List<int>), typeof(TreeViewSelection), new PropertyMetadata(null, SelectNodeChanged));

        public List<int> SelectNode
        {
            get
            {
                return (List<int>)GetValue(SelectNodeProperty);
            }
            set
            {
                SetValue(SelectNodeProperty, value);
            }
        }

        public static void SelectNodeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TreeViewSelection)
            {
                ((TreeViewSelection)d).SelectNodeChanged((List<int>)e.NewValue);
            }
        }
        /// <summary>
        /// A null value is ignored; anything else starts the walk at the TreeView itself. Example:
        /// [2, 0] expands the third top-level item and selects its first child.
        /// </summary>
        private void SelectNodeChanged(List<int> _NewSelectedNode)
        {
            try
            {
                if (_NewSelectedNode != null)
                {
                    SelectElementInTree(this, _NewSelectedNode);
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        #endregion Select Node

        #region Select Node String

        /// <summary>
        /// Signatures for posting the two Step2 methods through Dispatcher.BeginInvoke from the
        /// timer callbacks.
        /// </summary>
        private delegate bool DelegateSelectElementInTreeStep2(List<int> _positionPath, ItemsControl _Container);
        private delegate bool DelegateSelectElementInTreeStringStep2(List<string> _string, ItemsControl _Container, int i);

        public static readonly DependencyProperty SelectNodeStringProperty = DependencyProperty.Register("SelectNodeString", typeof(List<string>), typeof(TreeViewSelection), new PropertyMetadata(null, SelectNodeStringChanged));

        public List<string> SelectNodeString
        {
            get
            {
                return (List<string>)GetValue(SelectNodeStringProperty);
            }
            set
            {
                SetValue(SelectNodeStringProperty, value);
            }
        }

        public static void SelectNodeStringChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TreeViewSelection)
            {
                ((TreeViewSelection)d).SelectNodeStringChanged((List<string>)e.NewValue);
            }
        }
        /// <summary>
        /// Starts the header-text walk at the TreeView with index 0; a null value is ignored.
        /// Example: ["A", "B"] selects the child headed B under the top-level item headed A.
        /// </summary>
        private void SelectNodeStringChanged(List<string> _NewSelectedNode)
        {
            try
            {
                if (_NewSelectedNode != null)
                {
                    SelectElementInTreeString(this, _NewSelectedNode, 0);
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        #endregion Select Node String

        #region Select Node only visible

        /// <summary>
        /// Takes the same kind of index path as SelectNode, but its handler passes the value on
        /// without checking for null.
        /// </summary>
        public static readonly DependencyProperty SelectNodeOnlyVisibleProperty = DependencyProperty.Register("SelectNodeOnlyVisible", typeof(List<int>), typeof(TreeViewSelection), new PropertyMetadata(null, SelectNodeOnlyVisibleChanged));

        public List<int> SelectNodeOnlyVisible
        {
            get
            {
                return (List<int>)GetValue(SelectNodeOnlyVisibleProperty);
            }
            set
            {
                SetValue(SelectNodeOnlyVisibleProperty, value);
            }
        }

        public static void SelectNodeOnlyVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TreeViewSelection)
            {
                ((TreeViewSelection)d).SelectNodeOnlyVisibleChanged((List<int>)e.NewValue);
            }
        }
        /// <summary>
        /// A null value is passed on. Copying it in SelectElementInTree throws, and that method
        /// logs the exception before any stored request is touched.
        /// </summary>
        private void SelectNodeOnlyVisibleChanged(List<int> _NewSelectedNode)
        {
            try
            {
                SelectElementInTree(this, _NewSelectedNode);
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        #endregion Select Node only visible

        #region Fire selected event

        /// <summary>
        /// When true, the Loaded handler raises TreeViewItem.SelectedEvent for the first top-level
        /// container, so TreeSelectedStringPath is filled in at load; the value defaults to false.
        /// </summary>
        public static readonly DependencyProperty FireSelectedEventOnLoadProperty = DependencyProperty.Register("FireSelectedEventOnLoad", typeof(bool), typeof(TreeViewSelection), new PropertyMetadata());

        public bool FireSelectedEventOnLoad
        {
            get
            {
                return (bool)GetValue(FireSelectedEventOnLoadProperty);
            }
            set
            {
                SetValue(FireSelectedEventOnLoadProperty, value);
            }
        }

        #endregion

        #region Selected Full Path

        /// <summary>
        /// Backslash-joined header path of the last item whose Selected event reached this control;
        /// SelectedItemChanged writes it.
        /// </summary>
        public string TreeSelectedStringPath
        {
            get { return (string)GetValue(TreeSelectedStringPathProperty); }
            set { SetValue(TreeSelectedStringPathProperty, value); }
        }

        public static readonly DependencyProperty TreeSelectedStringPathProperty =
            DependencyProperty.Register("TreeSelectedStringPath", typeof(string), typeof(TreeViewSelection), new PropertyMetadata(null, TreeSelectedStringPathChanged));

        public static void TreeSelectedStringPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TreeViewSelection)
            {
                ((TreeViewSelection)d).TreeSelectedStringPathChanged((string)e.NewValue);
            }
        }
        private void TreeSelectedStringPathChanged(string _NewTreeSelectedStringPath)
        {

        }

        public List<string> TreeSelectedStringPath2
        {
            get { return (List<string>)GetValue(TreeSelectedStringPath2Property); }
            set { SetValue(TreeSelectedStringPath2Property, value); }
        }

        public static readonly DependencyProperty TreeSelectedStringPath2Property =
            DependencyProperty.Register("TreeSelectedStringPath2", typeof(List<string>), typeof(TreeViewSelection), new PropertyMetadata(null, TreeSelectedStringPath2Changed));

        public static void TreeSelectedStringPath2Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TreeViewSelection)
            {
                ((TreeViewSelection)d).TreeSelectedStringPath2Changed((List<string>)e.NewValue);
            }
        }
        private void TreeSelectedStringPath2Changed(List<string> _NewTreeSelectedStringPath)
        {
        }
        #endregion

        //LOCK SELECT ELEMENT IN TREE
        private Object m_LockSelectElementInTree = new Object();

        #region Constructor

        /// <summary>
        /// Loaded replays stored selections and Unloaded disposes. The Selected handler is added to
        /// the tree itself, so it receives Selected as it bubbles up from every TreeViewItem
        /// inside.
        /// </summary>
        public TreeViewSelection()
        {
            Unloaded += TreeViewSelection_Unloaded;
            Loaded += TreeViewSelection_Loaded;
            AddHandler(TreeViewItem.SelectedEvent, new RoutedEventHandler(SelectedItemChanged));
            m_AvoidBringIntoView = false;

        }

        /// <summary>
        /// Only events whose OriginalSource is a TreeViewItem update the path. Exceptions are
        /// logged rather than thrown back into event routing.
        /// </summary>
        private void SelectedItemChanged(object sender, RoutedEventArgs _args)
        {
            TreeViewItem Tvi = null;
            try
            {
                if (_args != null && _args.OriginalSource != null)
                {
                    Tvi = _args.OriginalSource as TreeViewItem;
                    if (Tvi != null)
                    {
                        //Get Full path from selected iterm to root
                        TreeSelectedStringPath = GetFullPathFromTreeViewItem(Tvi);
                    }
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// The item's own header comes first. Then every visual ancestor up to the root is visited,
        /// and only TreeViewItemSelection ancestors are prepended, so other element types in
        /// between are skipped. Example: C under B under A gives A\B\C. A null item yields an empty
        /// string.
        /// </summary>
        private string GetFullPathFromTreeViewItem(TreeViewItem _Item)
        {
            string Path = string.Empty;
            DependencyObject ParentItem = null;
            try
            {
                if (_Item != null)
                {
                    Path = GetHeaderText(_Item);
                    ParentItem = _Item;
                    while (ParentItem != null)
                    {
                        ParentItem = System.Windows.Media.VisualTreeHelper.GetParent(ParentItem);
                        //Prepend the header of each parent TreeViewItemSelection
                        if (ParentItem is TreeViewItemSelection)
                        {
                            Path = GetHeaderText((TreeViewItem)ParentItem) + '\\' + Path;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return Path;
        }

        /// <summary>
        /// Returns a TextBlock header's Text, or otherwise the header's ToString(), trimmed; a null
        /// item or header gives a single space. The header-text walk compares path entries with
        /// this value, so entries must match the trimmed text exactly, case included.
        /// </summary>
        private string GetHeaderText(TreeViewItem _Item)
        {
            string MyHeader = string.Empty;
            try
            {
                //Gets the header of a TreeViewItem warapping the content of it in TextBlock or other control
                if (_Item != null && _Item.Header != null)
                {
                    if (_Item.Header is TextBlock)
                    {
                        MyHeader = ((TextBlock)_Item.Header).Text.Trim();
                    }
                    else
                    {
                        MyHeader = _Item.Header.ToString().Trim();
                    }
                }
                else
                {
                    MyHeader = " ";
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return MyHeader;
        }

        /// <summary>
        /// Collapses each top-level item and every descendant whose container exists. Items without
        /// a generated container come back null, and their subtrees are skipped.
        /// </summary>
        public void CollapseAll()
        {
            try
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    CollapseAllTreeViewItems((TreeViewItem)this.ItemContainerGenerator.ContainerFromIndex(i));
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        private void CollapseAllTreeViewItems(TreeViewItem rootTreeViewItem)
        {
            //Stack avoids recursion
            Stack<TreeViewItem> myStack = new Stack<TreeViewItem>();
            myStack.Push(rootTreeViewItem);
            while (myStack.Count != 0)
            {
                TreeViewItem myItem = myStack.Pop();
                // A null entry comes from a child whose container is not generated; it is popped
                // and ignored, and so are its descendants.
                if (myItem != null)
                {
                    //Collapse the current item
                    myItem.IsExpanded = false;
                    //check if there have child items
                    for (int i = 0; i < myItem.Items.Count; i++)
                    {
                        myStack.Push(myItem.ItemContainerGenerator.ContainerFromIndex(i) as TreeViewItem);
                    }
                }
            }
        }

        #endregion Constructor

        #region Select Node

        /// <summary>
        /// Runs on Loaded. It replays a position or string path saved while the control was
        /// unloaded, and does so synchronously on the UI dispatcher.
        /// </summary>
        private void CheckSelectElementInTree()
        {
            try
            {
                //check variables to call select in tree after treeview is loaded
                bool RetValue = true;
                bool ReplayString = false;
                // Claiming the request under the lock lets only one caller replay it. An index
                // path is preferred over a string path when both are stored.
                lock (m_LockSelectElementInTree)
                {
                    if (m_SelectElementInTreeStarted == false)
                    {
                        if (m_Container != null && m_PositionPath != null)
                        {
                            m_SelectElementInTreeStarted = true;
                            RetValue = false;
                        }
                        else if (m_Container != null && m_PositionPathString != null)
                        {
                            m_SelectElementInTreeStarted = true;
                            ReplayString = true;
                        }
                    }
                }
                // RetValue false means an index path was claimed. The replayed call finds IsLoaded
                // true, clears the stored fields and walks the tree normally.
                if (RetValue == false)
                {
                    Application.Current.Dispatcher.Invoke(new DelegateSelectElementInTree(SelectElementInTree), m_Container, m_PositionPath);
                }
                else if (ReplayString)
                {
                    Application.Current.Dispatcher.Invoke(new Func<ItemsControl, List<string>, int, bool>(SelectElementInTreeString), m_Container, m_PositionPathString, 0);
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Handles one level of the index walk. It stores the request if the control isn't loaded,
        /// selects the container when the path is empty, and otherwise passes the path to
        /// SelectElementInTreeStep2, which calls back here with the child. It returns true only
        /// when the empty-path case is reached directly; a call that goes deeper returns false
        /// whatever the outcome.
        /// </summary>
        private bool SelectElementInTree(ItemsControl _Container, List<int> _positionPath)
        {
            bool RetValue = false;
            // SelectElementInTreeStep2 removes the first index from the list it receives, so
            // working on a copy leaves the caller's list, such as the SelectNode value, unchanged.
            List<int> positionPath = null;
            try
            {
                //make a copy
                positionPath = new List<int>(_positionPath);

                bool Wait = false;
                // Any earlier stored request is dropped first, so only the latest request made
                // before Loaded survives.
                lock (m_LockSelectElementInTree)
                {
                    m_SelectElementInTreeStarted = false;
                    m_Container = null;
                    m_PositionPath = null;
                    if (this.IsLoaded == false)
                    {
                        //trick to wait until containter have item generated
                        Wait = true;
                        m_Container = _Container;
                        m_PositionPath = positionPath;
                    }
                }
                if (Wait == false)
                {
                    if (positionPath != null && _Container != null)
                    {
                        // An empty path means the container is the target. The TreeView itself is
                        // not a TreeViewItem, so an empty top-level path selects nothing but still
                        // returns true.
                        if (positionPath.Count == 0)
                        {
                            //select last element
                            if (_Container is TreeViewItem && ((TreeViewItem)_Container).IsSelected == false)
                            {
                                _Container.SetValue(TreeViewItem.IsSelectedProperty, true);
                            }
                            RetValue = true;
                        }
                        else
                        {
                            SelectElementInTreeStep2(positionPath, _Container);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return RetValue;
        }

        /// <summary>
        /// Header-text variant, where i is the index of the next entry to match under _Container.
        /// Example for ["A", "B"]: i = 0 matches A under the tree, i = 1 matches B under A, and i =
        /// 2 equals Count, so B is selected. Nothing removes entries from the list, so it is not
        /// copied.
        /// </summary>
        private bool SelectElementInTreeString(ItemsControl _Container, List<string> _stringPath, int i)
        {
            bool RetValue = false;
            try
            {
                m_SelectElementInTreeStarted = false;
                bool Wait = false;
                // Clears every stored request, index or string, before storing this one when the
                // control is not loaded.
                lock (m_LockSelectElementInTree)
                {
                    m_Container = null;
                    m_PositionPath = null;
                    m_PositionPathString = null;
                    if (this.IsLoaded == false)
                    {
                        //trick to wait until containter have item generated
                        Wait = true;
                        m_Container = _Container;
                        m_PositionPathString = _stringPath;
                    }
                }
                if (Wait == false)
                {
                    if (_stringPath != null)
                    {
                        if (i < _stringPath.Count) 
                        {
                            if (_Container != null)
                            {
                                RetValue = SelectElementInTreeStringStep2(_stringPath, _Container, i);
                            }
                            else
                            {
                                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed to select element in tree: _Coutainer not found");
                            }
                        }
                        else
                        {
                            //select last element
                            if (_Container is TreeViewItem && ((TreeViewItem)_Container).IsSelected == false)
                            {
                                // On the final node the item is collapsed before it is selected;
                                // the index walk only selects.
                                _Container.SetValue(TreeViewItem.IsExpandedProperty, false);
                                _Container.SetValue(TreeViewItem.IsSelectedProperty, true);
                            }
                            RetValue = true;
                        }
                        // When matching fails at this level, because no header matched or the
                        // retries ran out, this container is selected instead. That container is
                        // the deepest one matched, so a partly wrong path selects the last
                        // matching ancestor.
                        if (!RetValue)
                        {
                            _Container.SetValue(TreeViewItem.IsSelectedProperty, true);
                            TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed to select last step element in tree: Path not correct");
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return RetValue;
        }

        /// <summary>
        /// Schedules one retry of SelectElementInTreeStep2 after 2^n × 10 ms, where n is the number
        /// of attempts so far: 10, 20, 40, 80, 160, 320 and 640 ms. After these seven retries (1270
        /// ms in all), the next call only logs. Returns true only when a retry was scheduled.
        /// </summary>
        private bool DelayedSelectElementInTreeStep2(List<int> _positionPath, ItemsControl _Container)
        {
            bool RetValue = false;
            try
            {
                if (!m_Disposing && m_DelayedSelectElementAttempts < SELECT_NODE_MAX_RETRIES)
                {
                    // calculate padding (2^n*SELECT_NODE_TIMER_INITIAL_DELAY)
                    int padding = (int)(Math.Pow(2, m_DelayedSelectElementAttempts) * SELECT_NODE_TIMER_INITIAL_DELAY);
                    m_DelayedSelectElementAttempts++;
                    object[] state = new object[] { _positionPath, _Container, null };
                    // The timer is created stopped and started only after the state array holds
                    // it, so the callback can find its own timer to dispose.
                    System.Threading.Timer timer = new System.Threading.Timer(SelectElementInTreeStep2TimerCallback, state, Timeout.Infinite, Timeout.Infinite);
                    state[2] = timer;
                    // Only the newest timer is tracked, and Dispose cancels that one.
                    m_Timer = timer;
                    timer.Change(padding, Timeout.Infinite);
                    RetValue = true;
                }
                else if (m_DelayedSelectElementAttempts >= SELECT_NODE_MAX_RETRIES)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed to select element in tree: max retries reached");
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return RetValue;
        }
        //STRING
        private bool DelayedSelectElementInTreeStringStep2(List<string> _stringPath, ItemsControl _Container, int i)
        {
            bool RetValue = false;
            try
            {
                if (!m_Disposing && m_DelayedSelectElementAttempts < SELECT_NODE_MAX_RETRIES)
                {
                    // calculate padding (2^n*SELECT_NODE_TIMER_INITIAL_DELAY)
                    int padding = (int)(Math.Pow(2, m_DelayedSelectElementAttempts) * SELECT_NODE_TIMER_INITIAL_DELAY);
                    m_DelayedSelectElementAttempts++;
                    object[] state = new object[] { _stringPath, _Container, i, null };
                    System.Threading.Timer timer = new System.Threading.Timer(SelectElementInTreeStringStep2TimerCallback, state, Timeout.Infinite, Timeout.Infinite);
                    state[3] = timer;
                    m_Timer = timer;
                    timer.Change(padding, Timeout.Infinite);
                    RetValue = true;
                }
                else if (m_DelayedSelectElementAttempts >= SELECT_NODE_MAX_RETRIES)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed to select element in tree: max retries reached");
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return RetValue;
        }

        /// <summary>
        /// Runs on a thread-pool thread. It disposes its one-shot timer and clears m_Timer only if
        /// no newer timer has replaced it. It then posts Step2 to the UI dispatcher, because the
        /// walk touches WPF elements.
        /// </summary>
        private void SelectElementInTreeStep2TimerCallback(object _obj)
        {
            try
            {
                if (!m_Disposing)
                {
                    System.Threading.Timer timer = (System.Threading.Timer)((object[])_obj)[2];
                    if (timer != null)
                    {
                        timer.Dispose();
                        Interlocked.CompareExchange(ref m_Timer, null, timer);
                    }
                    object[] objs = (object[])_obj;
                    List<int> positionPath = (List<int>)objs[0];
                    ItemsControl container = (ItemsControl)objs[1];

                    //Call a BeginInvoke to let object children to be generated
                    Application.Current.Dispatcher.BeginInvoke(new DelegateSelectElementInTreeStep2(SelectElementInTreeStep2), positionPath, container);
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// String counterpart of SelectElementInTreeStep2TimerCallback; the state array holds the
        /// path index at position 2 and the timer at position 3.
        /// </summary>
        private void SelectElementInTreeStringStep2TimerCallback(object _obj)
        {
            try
            {
                if (!m_Disposing)
                {
                    System.Threading.Timer timer = (System.Threading.Timer)((object[])_obj)[3];
                    if (timer != null)
                    {
                        timer.Dispose();
                        Interlocked.CompareExchange(ref m_Timer, null, timer);
                    }
                    object[] objs = (object[])_obj;
                    List<string> stringPath = (List<string>)objs[0];
                    ItemsControl container = (ItemsControl)objs[1];
                    int i = (int)objs[2];

                    //Call a BeginInvoke to let object children to be generated
                    Application.Current.Dispatcher.BeginInvoke(new DelegateSelectElementInTreeStringStep2(SelectElementInTreeStringStep2), stringPath, container, i);
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Realizes the children of _Container and resolves the first index. A collapsed
        /// TreeViewItem is expanded and the template applied. The items presenter is found by the
        /// template part named ItemsHost, or else by searching the visual tree, with a forced
        /// layout pass as a last try. If the presenter, its panel or the indexed item is missing, a
        /// delayed retry is scheduled with the path unchanged. Example: path [5] on a container
        /// with 3 items retries until the limit is logged.
        /// </summary>
        private bool SelectElementInTreeStep2(List<int> _positionPath, ItemsControl _Container)
        {
            bool RetValue = false;
            try
            {
                //unvirtualise main container items
                Panel mainPanel = null;
                // Expanding is what makes a TreeViewItem generate its child containers.
                if (_Container is TreeViewItem && ((TreeViewItem)_Container).IsExpanded == false)
                {
                    TreeViewItem localCont = _Container as TreeViewItem;
                    localCont.SetValue(TreeViewItem.IsExpandedProperty, true);
                }
                _Container.ApplyTemplate();
                ItemsPresenter itemsPresenter = (ItemsPresenter)_Container.Template.FindName("ItemsHost", _Container);
                if (itemsPresenter != null)
                {
                    itemsPresenter.ApplyTemplate();
                }
                else
                {
                    itemsPresenter = FindVisualChild<ItemsPresenter>(_Container);

                    if (itemsPresenter == null)
                    {
                        _Container.UpdateLayout();

                        itemsPresenter = FindVisualChild<ItemsPresenter>(_Container);
                    }
                }
                if (itemsPresenter == null)
                {
                    //not ready... try later
                    RetValue = DelayedSelectElementInTreeStep2(_positionPath, _Container);
                }
                else
                {
                    // The items panel is the presenter's first visual child.
                    mainPanel = (Panel)VisualTreeHelper.GetChild(itemsPresenter, 0);
                    if (mainPanel == null)
                    {
                        //not ready... try later
                        RetValue = DelayedSelectElementInTreeStep2(_positionPath, _Container);   
                    }
                    else
                    {
                        try
                        {
                            UIElementCollection elements = mainPanel.Children;
                        }
                        catch (Exception ex)
                        {
                            TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                        }
                        // An index at or beyond Items.Count is treated as items not loaded yet,
                        // not as an error, so it is retried.
                        if (mainPanel == null || _positionPath[0] >= _Container.Items.Count)
                        {
                            //not ready... try later
                            RetValue = DelayedSelectElementInTreeStep2(_positionPath, _Container);
                        }
                        else
                        {
                            // Finding the level resets the shared retry counter, so each level
                            // gets the full set of retries.
                            m_DelayedSelectElementAttempts = 0;
                            MyVirtualizingStackPanel myStack = mainPanel as MyVirtualizingStackPanel;
                            
                            //make element visible to get container item visible
                            int positionPathFirst = _positionPath[0];
                            //remove firt element from element to select list
                            _positionPath.RemoveAt(0);
                            TreeViewItem Cont;
                            // With a virtualizing panel an item may have no container until it is
                            // scrolled to, so the panel's BringIntoView(index) runs before the
                            // container lookup. With any other panel, an existing container is
                            // simply scrolled into view.
                            if (myStack != null)
                            {
                                myStack.BringIntoView(positionPathFirst);
                                Cont = (TreeViewItem)_Container.ItemContainerGenerator.ContainerFromIndex(positionPathFirst);
                            }
                            else
                            {
                                Cont = (TreeViewItem)_Container.ItemContainerGenerator.ContainerFromIndex(positionPathFirst);
                                if (Cont != null)
                                {
                                    Cont.BringIntoView();
                                }
                                else
                                {
                                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Trying to Select an element in a treeview wich is not currently visible, but the items' panel isn't a MyVirtualizingStackPanel!");
                                }
                            }

                            // The remaining path goes to SelectElementInTree with the child as the
                            // container; that call copies the path and continues one level down,
                            // and its result becomes this method's result.
                            if (Cont != null)
                            {
                                RetValue = SelectElementInTree(Cont, _positionPath);
                            }
                            else
                            {
                                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, "Failed to select element in tree: subContainer not found");
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return RetValue;
        }
        /// <summary>
        /// Uses the same realization steps as SelectElementInTreeStep2, but scans the children in
        /// order for the first whose header text equals entry i. The match is expanded and the walk
        /// continues from it with i + 1. An empty Items collection triggers a delayed retry. If no
        /// child matches, the container is collapsed and false is returned.
        /// </summary>
        private bool SelectElementInTreeStringStep2(List<string> _stringPath, ItemsControl _Container, int i)
        {
            bool RetValue = false;
            try
            {
                //unvirtualise main container items
                if (_Container is TreeViewItem && ((TreeViewItem)_Container).IsExpanded == false)
                {
                    _Container.SetValue(TreeViewItem.IsExpandedProperty, true);
                }
                _Container.ApplyTemplate();

                ItemsPresenter itemsPresenter = (ItemsPresenter)_Container.Template.FindName("ItemsHost", _Container);
                if (itemsPresenter != null)
                {
                    itemsPresenter.ApplyTemplate();
                }
                else
                {
                    itemsPresenter = FindVisualChild<ItemsPresenter>(_Container);

                    if (itemsPresenter == null)
                    {
                        _Container.UpdateLayout();

                        itemsPresenter = FindVisualChild<ItemsPresenter>(_Container);
                    }
                }

                Panel stackPanel = (Panel)VisualTreeHelper.GetChild(itemsPresenter, 0);
                try
                {
                    UIElementCollection elements = stackPanel.Children;
                }
                catch (Exception ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }

                MyVirtualizingStackPanel myStack = stackPanel as MyVirtualizingStackPanel;
                int count = _Container.Items.Count;

                // Only an empty Items collection causes a retry; once items exist, a header with
                // no match is a failure and is not retried.
                if (count == 0)
                {
                    RetValue = DelayedSelectElementInTreeStringStep2(_stringPath, _Container, i);
                }
                else
                {
                    m_DelayedSelectElementAttempts = 0;
                    // Each child is brought into view before its header is read, so a virtualized
                    // item has a container. The first match wins, so duplicate headers resolve to
                    // the earliest child.
                    for (int iteratorChild = 0; iteratorChild < count; iteratorChild++)
                    {
                        TreeViewItem Cont;
                        if (myStack != null)
                        {
                            myStack.BringIntoView(iteratorChild);
                            Cont = (TreeViewItem)_Container.ItemContainerGenerator.ContainerFromIndex(iteratorChild);
                        }
                        else
                        {
                            Cont = (TreeViewItem)_Container.ItemContainerGenerator.ContainerFromIndex(iteratorChild);
                            if (Cont != null)
                            {
                                Cont.BringIntoView();
                            }
                            else
                            {
                                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Trying to Select an element in a treeview wich is not currently visible, but the items' panel isn't a MyVirtualizingStackPanel!");
                            }
                        }
                        
                        //Look for the sub-node selected        
                        if (_stringPath[i] == GetHeaderText(Cont))
                        {
                            Cont.IsExpanded = true;
                            // The result of the recursive call is not used; finding a match counts
                            // as success at this level.
                            SelectElementInTreeString(Cont, _stringPath, ++i);
                            RetValue = true;
                            break; //for
                        }
                    }
                    //Not found
                    if (!RetValue)
                    {
                        _Container.SetValue(TreeViewItem.IsExpandedProperty, false);
                    }
                 }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return RetValue;
        }

        /// <summary>
        /// Depth-first, pre-order search of the visual tree. Each child is tested before its
        /// descendants, and the first match in that order is returned, or null if there is none.
        /// </summary>
        private T FindVisualChild<T>(Visual visual) where T : Visual
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(visual); i++)
            {
                Visual child = (Visual)VisualTreeHelper.GetChild(visual, i);
                if (child != null)
                {
                    T correctlyTyped = child as T;
                    if (correctlyTyped != null)
                    {
                        return correctlyTyped;
                    }

                    T descendent = FindVisualChild<T>(child);
                    if (descendent != null)
                    {
                        return descendent;
                    }
                }
            }

            return null;
        }

        #endregion

        #region TreeviewSelection Event Handlers

        /// <summary>
        /// Replays any stored request first. Then, if FireSelectedEventOnLoad is set, it raises
        /// Selected with the first top-level container as the source, so SelectedItemChanged
        /// records its path without changing IsSelected.
        /// </summary>
        private void TreeViewSelection_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckSelectElementInTree();
                if (FireSelectedEventOnLoad && this.ItemContainerGenerator != null)
                {
                    // Index 0 is the first top-level item; if its container isn't generated yet,
                    // no event is raised.
                    object TextBlockItem = this.ItemContainerGenerator.ContainerFromIndex(0);
                    if (TextBlockItem != null)
                        this.RaiseEvent(new System.Windows.RoutedEventArgs(TreeViewItem.SelectedEvent, TextBlockItem));
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Both handlers are removed before Dispose, so if the control is shown again after an
        /// unload, it no longer replays stored paths or fires the load event.
        /// </summary>
        private void TreeViewSelection_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Unloaded -= TreeViewSelection_Unloaded;
                Loaded -= TreeViewSelection_Loaded;
                Dispose();
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets m_Disposing before anything else, so an in-flight retry neither schedules another
        /// timer nor posts work. RemoveHandler removes the handler added in the constructor because
        /// delegates to the same method on the same instance compare equal.
        /// </summary>
        public void Dispose()
        {
            try
            {
                m_Disposing = true;
                if (m_Timer != null)
                {
                    m_Timer.Dispose();
                    m_Timer = null;
                }
                // Assigning a new list fires SelectNodeStringChanged, which replaces any stored
                // request with this empty path; an empty path started on the TreeView selects
                // nothing.
                SelectNodeString = new List<string>();
                ItemsSource = null;
                try 
                {
                    RemoveHandler(TreeViewItem.SelectedEvent, new RoutedEventHandler(SelectedItemChanged));
                    Unloaded -= TreeViewSelection_Unloaded;
                    Loaded -= TreeViewSelection_Loaded;
                }
                catch (Exception Ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }
        #endregion

        /// <summary>
        /// Wraps the base call so an exception thrown by a SelectedItemChanged subscriber is logged
        /// rather than propagated.
        /// </summary>
        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                base.OnSelectedItemChanged(e);
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
        }
    }
}
