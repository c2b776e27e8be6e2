/*
 * Adds multi-selection to a WPF TreeView through attached properties. A per-container IsSelected
 * flag records membership, while the tree holds a SelectedItems list, a SelectedItem that is the
 * list's last entry, and private anchor and start items used for range selection. Turning
 * EnableMultiSelect on hooks mouse-down, mouse-up and preview key-down on the tree; those handlers
 * find the target TreeViewItem and call MakeSingleSelection, MakeToggleSelection,
 * MakeAnchorSelection or the keyboard range walk, which set the per-container flag. Each change of
 * that flag runs RealSelectedChanged, which adds the item's data to the tree's list or removes it.
 * Going the other way, assigning SelectedItems, or changing it when it raises CollectionChanged,
 * marks the matching generated containers through UnSelect, and a static collection-to-tree map
 * lets the shared handler find the tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// All members are static. The properties attach either to a TreeView (EnableMultiSelect,
    /// SelectedItem, SelectedItems, AnchorItem, StartSelection) or to containers and elements
    /// inside it (IsSelected, InputBindings).
    /// </summary>
    public class TreeViewExtensions : DependencyObject
    {
        #region fields

        /// <summary>
        /// Category string passed to the infrastructure log with each caught exception.
        /// </summary>
        protected static string m_LogType = "GfxWPFControls";

        /// <summary>
        /// Turning this on attaches the mouse and keyboard handlers. Turning it off detaches them
        /// and shrinks SelectedItems back to the single SelectedItem. Binds two-way by default.
        /// </summary>
        public static readonly DependencyProperty EnableMultiSelectProperty =
            DependencyProperty.RegisterAttached("EnableMultiSelect",
                                                typeof(bool),
                                                typeof(TreeViewExtensions),
                                                new FrameworkPropertyMetadata(false)
                                                {
                                                    PropertyChangedCallback = EnableMultiSelectChanged,
                                                    BindsTwoWayByDefault = true,
                                                });

        /// <summary>
        /// Defaults to true. Its change callback has an empty body, so setting it triggers nothing
        /// in this class.
        /// </summary>
        public static readonly DependencyProperty EnableSelectProperty =
            DependencyProperty.RegisterAttached("EnableSelect",
                                                typeof(bool),
                                                typeof(TreeViewExtensions),
                                                new FrameworkPropertyMetadata(true)
                                                {
                                                    PropertyChangedCallback = EnableSelectChanged,
                                                    BindsTwoWayByDefault = true,
                                                });

        /// <summary>
        /// Written by RealSelectedChanged as the last entry of SelectedItems, or null when that
        /// list is empty. It has no callback, so setting it from a binding does not change which
        /// containers are marked.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.RegisterAttached("SelectedItem",
                                                typeof(object),
                                                typeof(TreeViewExtensions),
                                                new FrameworkPropertyMetadata((PropertyChangedCallback)null)
                                                {
                                                    BindsTwoWayByDefault = true,
                                                });

        /// <summary>
        /// Maps each observable SelectedItems collection to the tree it is bound to, because
        /// NotifyCollectionChanged_CollectionChanged is one static handler that receives only the
        /// collection as sender. Every access locks the dictionary itself, since the handler can be
        /// reached from a thread other than the tree's.
        /// </summary>
        private static Dictionary<INotifyCollectionChanged, TreeView> m_TreeByCollection = new Dictionary<INotifyCollectionChanged, TreeView>();

        /// <summary>
        /// The ArrayList given as the metadata default is a single instance shared by every tree
        /// that never sets the property. That is why EnableMultiSelectChanged replaces a default
        /// value with a fresh list. Each change runs SelectedItemsChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.RegisterAttached("SelectedItems",
                                                typeof(IList),
                                                typeof(TreeViewExtensions),
                                                new PropertyMetadata(new ArrayList(),
                                                                     SelectedItemsChanged));

        /// <summary>
        /// Range origin for Shift+click. It is set on single, toggle and plain right-click actions
        /// through UpdateAnchorAndActionItem and read by MakeAnchorSelection, which does not move
        /// it, so repeated Shift+clicks extend from the same item.
        /// </summary>
        private static readonly DependencyProperty AnchorItemProperty =
            DependencyProperty.RegisterAttached("AnchorItem",
                                                typeof(TreeViewItem),
                                                typeof(TreeViewExtensions),
                                                new PropertyMetadata(null));

        /// <summary>
        /// Per-container membership flag, kept apart from TreeViewItem.IsSelected because the
        /// native TreeView allows only one selected container at a time. Every change runs
        /// RealSelectedChanged, which mirrors it into the owning tree's SelectedItems list.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.RegisterAttached("IsSelected",
                                                typeof(bool),
                                                typeof(TreeViewExtensions),
                                                new FrameworkPropertyMetadata(false)
                                                {
                                                    PropertyChangedCallback = RealSelectedChanged,
                                                    BindsTwoWayByDefault = true,
                                                });

        /// <summary>
        /// Range origin for Shift plus arrow keys. It is set by Ctrl+click and by
        /// MakeSingleSelection, and cleared when multi-select is switched off or Unloaded runs.
        /// </summary>
        private static readonly DependencyProperty StartSelectionProperty =
            DependencyProperty.RegisterAttached("StartSelection",
                                                typeof(TreeViewItem),
                                                typeof(TreeViewExtensions),
                                                new PropertyMetadata((PropertyChangedCallback)null));

        /// <summary>
        /// Copies the given bindings onto the nearest TreeViewItem. As with SelectedItems, the
        /// default collection is one instance shared by all elements that never set it.
        /// </summary>
        public static readonly DependencyProperty InputBindingsProperty =
            DependencyProperty.RegisterAttached("InputBindings",
                                                typeof(InputBindingCollection),
                                                typeof(TreeViewExtensions),
                                                new PropertyMetadata(new InputBindingCollection(),
                                                                     InputBindingsPropertyChanged));

        #endregion fields

        // EnableMultiSelect
        public static bool GetEnableMultiSelect(DependencyObject obj) => (bool)obj.GetValue(EnableMultiSelectProperty);

        public static void SetEnableMultiSelect(DependencyObject obj,
                                                bool value) => obj.SetValue(EnableMultiSelectProperty,
                                                                            value);

        /// <summary>
        /// Runs the off branch for the old value, then the on branch for the new one. A change from
        /// false to true therefore only attaches, and a change from true to false only detaches and
        /// trims the list.
        /// </summary>
        private static void EnableMultiSelectChanged(DependencyObject s,
                                                     DependencyPropertyChangedEventArgs args)
        {
            try
            {
                // The property is meant for a TreeView; on any other element this cast throws and
                // the exception is logged.
                var tree = (TreeView)s;

                var oldE = (bool)args.OldValue;
                var newE = (bool)args.NewValue;


                if (oldE)
                {
                    // RemoveHandler matches delegates by method and target, so a freshly created
                    // delegate for the same static method removes the one added earlier.
                    tree.RemoveHandler(UIElement.MouseDownEvent,
                                       new MouseButtonEventHandler(ItemClickedDown));

                    tree.RemoveHandler(UIElement.MouseUpEvent,
                                       new MouseButtonEventHandler(ItemClickedUp));

                    tree.RemoveHandler(UIElement.PreviewKeyDownEvent,
                                       new KeyEventHandler(KeyDown));

                    tree.RemoveHandler(UIElement.PreviewKeyDownEvent,
                                       new KeyEventHandler(KeyDown));
                    SetStartSelection(tree,
                                      null);

                    var lstSel = GetSelectedItems(s);
                    var sel    = GetSelectedItem(s);
                    // Keeps only the tree's current SelectedItem: clearing and re-adding it drops
                    // every other entry while multi-select is off.
                    lstSel.Clear();

                    if (sel != null)
                        lstSel.Add(sel);
                }

                if (newE)
                {
                    // The true argument (handledEventsToo) makes the handler run even when an
                    // element inside the tree has already marked the mouse event handled.
                    tree.AddHandler(UIElement.MouseDownEvent,
                                    new MouseButtonEventHandler(ItemClickedDown),
                                    true);

                    tree.AddHandler(UIElement.MouseUpEvent,
                                    new MouseButtonEventHandler(ItemClickedUp),
                                    true);

                    // Preview phase: the handler sees keys before the TreeView's own navigation,
                    // and marking Up or Down handled stops that navigation.
                    tree.AddHandler(UIElement.PreviewKeyDownEvent,
                                    new KeyEventHandler(KeyDown));

                    // Only a default value is replaced; a list supplied by a binding or a local
                    // value is kept. The fresh ArrayList goes through SelectedItemsChanged like
                    // any other assignment.
                    if (DependencyPropertyHelper.GetValueSource(tree, SelectedItemsProperty).BaseValueSource == BaseValueSource.Default)
                        SetSelectedItems(tree,
                                         new ArrayList());

                    // Passes Unloaded to UICloseManager.CallOnParentWindowClose; Unloaded expects
                    // this tree back as its sender.
                    UICloseManager.CallOnParentWindowClose(tree,
                                                           Unloaded);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        // EnableSelect
        public static bool GetEnableSelect(DependencyObject obj) => (bool)obj.GetValue(EnableSelectProperty);

        public static void SetEnableSelect(DependencyObject obj,
                                           bool value) => obj.SetValue(EnableSelectProperty,
                                                                       value);

        private static void EnableSelectChanged(DependencyObject s,
                                                DependencyPropertyChangedEventArgs args)
        {
        }

        // SelectedItem
        public static object GetSelectedItem(DependencyObject obj) => obj.GetValue(SelectedItemProperty);

        public static void SetSelectedItem(DependencyObject obj,
                                           object value) => obj.SetValue(SelectedItemProperty,
                                                                         value);

        // SelectedItems
        public static IList GetSelectedItems(DependencyObject obj) => (IList)obj.GetValue(SelectedItemsProperty);

        public static void SetSelectedItems(DependencyObject obj,
                                            IList value) => obj.SetValue(SelectedItemsProperty,
                                                                          value);
        /// <summary>
        /// Re-marks containers from the new list, then moves the CollectionChanged subscription and
        /// the map entry from the old collection to the new one.
        /// </summary>
        private static void SelectedItemsChanged(DependencyObject dependencyObject,
                                                 DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var control = (TreeView)dependencyObject;

                var newList = args.NewValue as IList;
                // The new list is copied first because the clearing pass sets IsSelected to false,
                // and RealSelectedChanged then removes those items from this very list. Example:
                // assigning [A, B] while A's container is already marked: clearing drops A from
                // the list, the copy still holds A and B, and the second pass marks both, which
                // adds A back.
                var toSelect = newList == null ? null : new ArrayList(newList);
                // The first pass, with no lists, unmarks every generated container. The second
                // pass marks those whose data item is in the copy. A null new list makes both
                // passes clear.
                UnSelect(control);
                UnSelect(control,
                         null,
                         toSelect);

                // The old collection, if observable, is unhooked and its map entry removed, so it
                // no longer re-marks containers after being replaced.
                var notify = args.OldValue as INotifyCollectionChanged;
                if (notify != null)
                {
                    notify.CollectionChanged -= NotifyCollectionChanged_CollectionChanged;
                    lock (m_TreeByCollection)
                    {
                        if (m_TreeByCollection.ContainsKey(notify))
                            m_TreeByCollection.Remove(notify);
                    }
                }

                notify = args.NewValue as INotifyCollectionChanged;
                if (notify != null)
                {
                    notify.CollectionChanged += NotifyCollectionChanged_CollectionChanged;

                    if (control != null)
                    {
                        lock (m_TreeByCollection)
                        {
                            // Only the first tree bound to a given collection is recorded, so when
                            // one collection is shared by two trees, the map resolves its changes
                            // to the first tree.
                            if (!m_TreeByCollection.ContainsKey(notify))
                                m_TreeByCollection.Add(notify,
                                                       control);
                        }

                        // Registers SetSelectedItems_Unloaded with UICloseManager so this tree's
                        // map entries can be removed later.
                        UICloseManager.CallOnParentWindowClose(control,
                                                               SetSelectedItems_Unloaded);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        /// <summary>
        /// Removes every map entry that points at a TreeView among the sender's visual descendants.
        /// The collections stay subscribed, but with no entry the shared handler finds no tree and
        /// ignores their changes.
        /// </summary>
        private static void SetSelectedItems_Unloaded(FrameworkElement sender)
        {
            try
            {
                // on recherche tout les objets qui implémentaient cette collection comme source

                var ctrls = sender.GetVisualDescendents<TreeView>();

                lock (m_TreeByCollection)
                {
                    foreach (TreeView tree in ctrls)
                    {
                        // Matching entries are copied into a list before removal, because a
                        // Dictionary cannot be modified while it is being enumerated.
                        var lstKV = (from kv in m_TreeByCollection
                                     where (ReferenceEquals(kv.Value, tree))
                                     select kv).ToList();

                        foreach (var keyValuePair in lstKV)
                            m_TreeByCollection.Remove(keyValuePair.Key);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        /// <summary>
        /// Turns one collection edit into container marking: added items are marked, removed items
        /// unmarked, a replace does both, and a reset unmarks all. Move carries no membership
        /// change and matches no case.
        /// </summary>
        private static void RealNotifyCollectionChanged_CollectionChanged(TreeView tree,
                                                                          NotifyCollectionChangedEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    // RealSelectedChanged edits this same list, so those edits come back here. The
                    // containers already hold the matching IsSelected value, so WPF raises no
                    // further change and the cycle stops.
                    case NotifyCollectionChangedAction.Add:
                        UnSelect(tree,
                                 null,
                                 e.NewItems);
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        UnSelect(tree,
                                 e.OldItems,
                                 null);
                        break;
                    case NotifyCollectionChangedAction.Replace:
                        UnSelect(tree,
                                 e.OldItems,
                                 null);
                        UnSelect(tree,
                                 null,
                                 e.NewItems);
                        break;
                    case NotifyCollectionChangedAction.Reset:
                        // Reset carries no item lists (ObservableCollection raises it on Clear),
                        // so every generated container is unmarked.
                        UnSelect(tree);
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        /// <summary>
        /// Resolves the tree from the map under the lock, then runs the real handler on the tree's
        /// dispatcher thread.
        /// </summary>
        private static void NotifyCollectionChanged_CollectionChanged(object sender,
                                                                      NotifyCollectionChangedEventArgs e)
        {
            try
            {
                TreeView tree = null;
                var control = sender as INotifyCollectionChanged;
                if (control != null)
                {
                    lock (m_TreeByCollection)
                    {
                        m_TreeByCollection.TryGetValue(control,
                                                       out tree);
                    }


                    // A collection with no map entry, such as one whose tree was removed by
                    // SetSelectedItems_Unloaded, is ignored.
                    if (tree != null)
                    {
                        // Containers belong to the tree's dispatcher, so an edit made on another
                        // thread is marshalled with a synchronous Invoke. The calling thread waits
                        // until the marking is done.
                        if (!tree.Dispatcher.CheckAccess())
                        {
                            tree.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
                                                   new Action(() =>
                                                              {
                                                                  RealNotifyCollectionChanged_CollectionChanged(tree,
                                                                                                                e);
                                                              }));
                        }
                        else
                        {
                            RealNotifyCollectionChanged_CollectionChanged(tree,
                                                                          e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        /// <summary>
        /// Walks generated containers depth-first and matches the lists by data item (Items[i], not
        /// the container). With both lists null, every container is unmarked. An item present in
        /// both lists is unmarked and then marked, so it ends up selected.
        /// </summary>
        private static void UnSelect(ItemsControl itemControl,
                                     IList _toUnselect = null,
                                     IList _toSelect = null)
        {
            try
            {

                var generator = itemControl.ItemContainerGenerator;

                for (var i = 0; i < itemControl.Items.Count; i++)

                {
                    // ContainerFromIndex returns null for items without a generated container,
                    // such as those under a node never expanded; such items and their subtrees are
                    // skipped.
                    var treeViewItem = generator.ContainerFromIndex(i) as TreeViewItem;
                    if (treeViewItem != null)
                    {
                        if ((_toUnselect == null && _toSelect == null)
                            ||
                            (_toUnselect != null && _toUnselect.Contains(itemControl.Items[i])))
                        {
                            SetIsSelected(treeViewItem,
                                          false);
                            // SetIsSelected(false) leaves TreeViewItem.IsSelected alone, so the
                            // native flag is cleared here as well.
                            treeViewItem.IsSelected = false;
                        }
                        if (_toSelect != null && _toSelect.Contains(itemControl.Items[i]))
                        {
                            // SetIsSelected(true) also sets the native flag. The TreeView keeps
                            // one native selection, so after several marks only the last container
                            // is natively selected.
                            SetIsSelected(treeViewItem,
                                          true);
                        }
                        // Recurses with the container as the ItemsControl, so nested data items
                        // are matched against the same lists.
                        UnSelect(treeViewItem,
                                 _toUnselect,
                                 _toSelect);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        // AnchorItem
        private static TreeViewItem GetAnchorItem(DependencyObject obj) => (TreeViewItem)obj.GetValue(AnchorItemProperty);

        private static void SetAnchorItem(DependencyObject obj,
                                          TreeViewItem value) => obj.SetValue(AnchorItemProperty,
                                                                               value);

        //IsSelected
        public static bool GetIsSelected(DependencyObject obj) => (bool)obj.GetValue(IsSelectedProperty);

        /// <summary>
        /// Setting a new value, the IsSelected property of the treeviewitem being set only when requested
        /// </summary>

        public static void SetIsSelectedBis(DependencyObject obj,
                                            bool value,
                                            bool NotSetSelected)
        {
            // Same as SetIsSelected, except that the native TreeViewItem.IsSelected is set only
            // when NotSetSelected is true. The keyboard range walk passes true only for the newly
            // reached item, so the tree's native selection follows the arrow key.
            obj.SetValue(IsSelectedProperty,
                         value);

            if (NotSetSelected && obj is TreeViewItem)
            {
                if (value)
                    (obj as TreeViewItem).IsSelected = value;
            }
        }

        /// <summary>
        /// Sets the attached flag and, only for true, the native TreeViewItem.IsSelected. For false
        /// the native flag is untouched, so callers that must clear it, such as UnSelect and
        /// MakeAnchorSelection, set item.IsSelected = false themselves. Setting an unchanged value
        /// raises no callback.
        /// </summary>
        public static void SetIsSelected(DependencyObject obj,
                                         bool value)
        {
            obj.SetValue(IsSelectedProperty,
                         value);

            if (obj is TreeViewItem)
            {
                if (value)
                    (obj as TreeViewItem).IsSelected = value;
            }
        }

        /// <summary>
        /// Mirrors one container's flag into its tree's SelectedItems. The stored value is the
        /// Header, or the Header's DataContext when the Header is itself a FrameworkElement. If no
        /// TreeView is found among the visual parents, the list lookup fails, the exception is
        /// logged and nothing is recorded.
        /// </summary>
        private static void RealSelectedChanged(DependencyObject sender,
                                                DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var item = (TreeViewItem)sender;
                var tree = GetTree(item);
                var selected = GetSelectedItems(tree);

                // A tree whose SelectedItems was set to null, as Unloaded does, records nothing.
                if (selected != null)
                {
                    var value = GetIsSelected(item);

                    if (value)
                    {
                        try
                        {
                            // Skipping an entry that is already present keeps the list free of
                            // duplicates when several containers show the same data.
                            if (!selected.Contains(item.Header))
                            {
                                var lObject = item.Header as FrameworkElement;
                                if (lObject == null)
                                    selected.Add(item.Header);
                                else
                                    selected.Add(lObject.DataContext);

                            }
                        }
                        catch (ArgumentException err)
                        {
                            // An IList can reject Add with ArgumentException, for example a typed
                            // list given an object of another type. The error is logged, and
                            // SelectedItem is still updated below.
                            InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                              err);
                        }
                    }
                    else
                    {
                        var lObject = item.Header as FrameworkElement;
                        // Removing an absent entry does nothing for ArrayList and the standard
                        // collections, so unmarking a container that was never listed is harmless.
                        selected.Remove(lObject == null ? item.Header : lObject.DataContext);
                    }

                    // SelectedItem follows the most recently appended entry: with [A, B] it is B;
                    // unmarking B leaves [A] and makes it A; an empty list makes it null.
                    if (selected.Count > 0)
                    {
                        SetSelectedItem(tree,
                                        selected[selected.Count - 1]);
                    }
                    else
                    {
                        SetSelectedItem(tree,
                                        null);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        // _startSelection
        private static TreeViewItem GetStartSelection(DependencyObject obj) => (TreeViewItem)obj.GetValue(StartSelectionProperty);

        private static void SetStartSelection(DependencyObject obj,
                                              TreeViewItem value) => obj.SetValue(StartSelectionProperty,
                                                                                  value);

        // InputBindings
        public static InputBindingCollection GetInputBindings(UIElement element) => (InputBindingCollection)element.GetValue(InputBindingsProperty);

        public static void SetInputBindings(UIElement element,
                                            InputBindingCollection inputBindings) => element.SetValue(InputBindingsProperty,
                                                                                                      inputBindings);

        /// <summary>
        /// Copies the new bindings onto the TreeViewItem that hosts the element, or onto the
        /// element itself if it is one, so the gestures apply while focus is inside that item.
        /// Existing bindings on that item are cleared first, so the last assignment wins.
        /// </summary>
        private static void InputBindingsPropertyChanged(DependencyObject d,
                                                         DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var item = d as FrameworkElement;
                if (item == null)
                    return;

                // When no TreeViewItem is returned, nothing is copied.
                if (!(item is TreeViewItem))
                    item = item.FindAncestor<TreeViewItem>();

                if (item != null)
                {
                    item.InputBindings.Clear();
                    item.InputBindings.AddRange((InputBindingCollection)e.NewValue);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        /// <summary>
        /// Undoes the multi-select setup for one tree. Setting SelectedItems to null runs
        /// SelectedItemsChanged, which unmarks every generated container and unhooks the old
        /// collection; the handlers and start item are removed after that.
        /// </summary>
        private static void Unloaded(FrameworkElement sender)
        {
            try
            {
                var tree = sender as TreeView;

                if (tree != null)
                {
                    SetSelectedItems(tree,
                                     null);

                    tree.RemoveHandler(UIElement.MouseDownEvent,
                                       new MouseButtonEventHandler(ItemClickedDown));

                    tree.RemoveHandler(UIElement.MouseUpEvent,
                                       new MouseButtonEventHandler(ItemClickedUp));

                    tree.RemoveHandler(UIElement.PreviewKeyDownEvent,
                                       new KeyEventHandler(KeyDown));

                    tree.RemoveHandler(UIElement.KeyDownEvent,
                                       new KeyEventHandler(KeyDown));

                    SetStartSelection(tree,
                                      null);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }


        /// <summary>
        /// Handles Ctrl+A and the navigation keys. Only Up and Down pick a new item and mark the
        /// event handled. The other navigation keys matter only with Shift, where they re-mark the
        /// range between StartSelection and the tree's current item.
        /// </summary>
        private static void KeyDown(object sender,
                                    KeyEventArgs e)
        {
            try
            {
                var tree = (TreeView)sender;

                // Ctrl+A marks every container reachable through expanded nodes; children of
                // collapsed nodes keep their state.
                if (e.Key == Key.A && e.KeyboardDevice.Modifiers == ModifierKeys.Control)
                {
                    foreach (var item in GetExpandedTreeViewItems(tree))
                    {
                        SetIsSelected(item,
                                      true);
                    }
                    e.Handled = true;
                }
                else if (e.Key == Key.Down || e.Key == Key.Up || e.Key == Key.Left || e.Key == Key.Right
                         || e.Key == Key.Home || e.Key == Key.End || e.Key == Key.PageUp || e.Key == Key.PageDown)
                {
                    bool value;
                    // found turns true once the walk has passed StartSelection, and past once it
                    // has passed the target item. An item lies inside the range while exactly one
                    // of them is true.
                    var found = false;
                    var past = false;
                    var startSelection = GetStartSelection(tree);

                    TreeViewItem selection = null;

                    if (e.Key == Key.Up || e.Key == Key.Down)
                    {
                        TreeViewItem previous = null;

                        // Analyse the position of items to select, with
                        // According to the keyboard arrows hit

                        var items = GetExpandedTreeViewItems(tree).GetEnumerator();

                        while (items.MoveNext())
                        {
                            var item = items.Current;

                            // tree.SelectedItem is compared by reference with each Header.
                            // previous ends as the last visible container above the match, or the
                            // last visible container overall if no Header matches.
                            if (item.Header == tree.SelectedItem)
                            {
                                break;
                            }

                            if (item.IsVisible)
                            {
                                previous = item;
                            }
                        }

                        if (e.Key == Key.Down)
                        {
                            // The enumerator resumes just after the matched item, so only later
                            // containers are looked at. When none is visible, or nothing matched,
                            // selection stays null, yet the key is still marked handled.
                            var hasNext = items.MoveNext();
                            if (hasNext)
                            {
                                // On boucle afin de récupérer le premier élément visible et non l'élement du workspace déjà sélectionné,
                                // afin de pouvoir ensuite gérer le multiselect avec Ctrl et Shift en conjonction avec les touches de direction
                                // si c'est le même que celui déjà sélectionné

                                do
                                {
                                } while (!items.Current.IsVisible && (hasNext = items.MoveNext()));
                            }

                            selection = hasNext ? items.Current : null;
                            e.Handled = true;
                        }
                        else if (e.Key == Key.Up)
                        {
                            // Up reuses previous, which is null at the top of the tree; the key is
                            // still marked handled.
                            selection = previous;
                            e.Handled = true;
                        }
                    }

                    // If shift isn't setted -> select the new item

                    if ((Keyboard.Modifiers & ModifierKeys.Shift) != ModifierKeys.Shift)
                    {

                        // allow to select one item only if setted
                        if (selection != null)
                        {
                            // Without Shift, with or without Ctrl, the reached item becomes the
                            // only one marked.
                            MakeSingleSelection(tree,
                                                selection);
                        }
                    }
                    else // Select range
                    {
                        if (e.Key == Key.Up || e.Key == Key.Down) // by clicking arrows
                        {
                            var tempFound = false;

                            // One pass over all expanded containers; with no target item the
                            // sequence is empty and no marks change.
                            foreach (var item in selection == null ? Enumerable.Empty<TreeViewItem>() : GetExpandedTreeViewItems(tree))
                            {
                                tempFound = false;

                                if (found || past)
                                {
                                    value = !(found && past); // Both aren't true
                                }
                                else
                                {
                                    value = false;
                                }

                                // Endpoints are always inside. Example with containers A to E,
                                // StartSelection B and target D: A stays false, B is true as the
                                // start, C is true because only found is set, D is true as the
                                // target, and E is false because both flags are set. A target
                                // above the start gives the same result.
                                if (item.Header == selection.Header) // element visible
                                {
                                    past = true;
                                    value = true;
                                    tempFound = true;
                                }
                                if (item == startSelection)
                                {
                                    found = true;
                                    value = true;
                                }

                                // Hidden containers can be unmarked but are never marked, so a
                                // range skips containers that are not visible.
                                if (!value || item.IsVisible)
                                {
                                    // tempFound is true only for the target, so only the target
                                    // gets the native IsSelected and becomes the tree's
                                    // SelectedItem.
                                    SetIsSelectedBis(item,
                                                     value,
                                                     tempFound);
                                }
                            }
                        }
                        else // By hitting keyboard buttons
                        {
                            // Other keys under Shift run the same walk with the tree's current
                            // SelectedItem as the far end and without the visibility filter.
                            // Because this is a preview handler, that item is still the one
                            // selected before the TreeView moves.
                            foreach (var item in GetExpandedTreeViewItems(tree))
                            {
                                if (found || past)
                                {
                                    value = !(found && past); // Both aren't true
                                }
                                else
                                {
                                    value = false;
                                }

                                if (item.Header == tree.SelectedItem)
                                {
                                    past = true;
                                    value = true;
                                }
                                if (item == startSelection)
                                {
                                    found = true;
                                    value = true;
                                }

                                SetIsSelected(item,
                                              value);
                            }
                        }
                    }

                    // When the tree's SelectedItem is the StartSelection container itself, that
                    // container is marked again.
                    if (tree.SelectedItem == startSelection)
                    {
                        SetIsSelected(startSelection,
                                      true);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        /// <summary>
        /// Applies mouse-down selection to the container under the pointer. Ctrl toggles the item
        /// and sets StartSelection, Shift marks the anchor range, and a plain press single-selects
        /// only an unmarked item. Pressing a marked item leaves the multi-selection as it is until
        /// mouse-up, where ItemClickedUp collapses it.
        /// </summary>
        private static void ItemClickedDown(object sender,
                                            MouseButtonEventArgs e)
        {
            try
            {
                // Clicks that do not land inside a TreeViewItem are ignored.
                var item = FindTreeViewItem(e.OriginalSource);

                if (item == null)
                    return;

                var tree = (TreeView)sender;
                switch (e.ChangedButton)
                {
                    case MouseButton.Left:
                        {
                            // Ctrl+Shift is tested first because the Ctrl-only test below would
                            // also match it.
                            if ((Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) ==
                                        (ModifierKeys.Control | ModifierKeys.Shift))
                            {
                                // Ignore
                            }
                            else if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                            {
                                SetStartSelection(tree,
                                                  item);
                                MakeToggleSelection(tree,
                                                    item);
                            }
                            else if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
                            {
                                // clearCurrent is true, so containers outside the anchor range are
                                // unmarked.
                                MakeAnchorSelection(tree,
                                                    item,
                                                    true);
                            }
                            else
                            {
                                // Only clear selection if the new values are different to the old ones
                                if (!GetIsSelected(item))
                                    MakeSingleSelection(tree,
                                                        item);
                            }
                        }

                        break;
                    case MouseButton.Right:
                        {
                            // A right press with no modifiers on a marked item only moves the
                            // anchor and keeps the multi-selection; on an unmarked item, that item
                            // becomes the only selection. With Ctrl or Shift held, nothing
                            // changes.
                            if ((Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) == 0)
                            {
                                if (GetIsSelected(item))
                                {
                                    UpdateAnchorAndActionItem(tree,
                                                              item);
                                }
                                else
                                {
                                    MakeSingleSelection(tree,
                                                        item);
                                }
                            }
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        /// <summary>
        /// Completes a plain left click: if the released item is marked, it becomes the only
        /// selection. After a press on an unmarked item, MakeSingleSelection already ran on
        /// mouse-down, so this repeats it with the same result. Other buttons are not handled on
        /// release.
        /// </summary>
        private static void ItemClickedUp(object sender,
                                          MouseButtonEventArgs e)
        {
            try
            {
                var item = FindTreeViewItem(e.OriginalSource);

                if (item == null)
                    return;

                var tree = (TreeView)sender;
                switch (e.ChangedButton)
                {
                    case MouseButton.Left:
                        {
                            if ((Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) ==
                                        (ModifierKeys.Control | ModifierKeys.Shift))
                            {
                                // Ignore Because can cause problems in projects tree (because two handlers, when one press on a wipe it say NO and one desselects all
                            }
                            else if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
                            {
                                // Ignore Because can cause problems in projects tree (because two handlers, when one press on a wipe it say NO and one desselects all
                            }
                            else if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
                            {
                                // Ignore Because can cause problems in projects tree (because two handlers, when one press on a wipe it say NO and one desselects all
                            }
                            else
                            {
                                if (GetIsSelected(item))
                                {
                                    MakeSingleSelection(tree,
                                                        item);
                                }
                            }
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        /// <summary>
        /// Null-safe wrapper; VisualTreeHelper.GetParent throws on a null argument.
        /// </summary>
        private static DependencyObject GetParent(DependencyObject item)
        {
            return item == null ? null : VisualTreeHelper.GetParent(item);
        }

        /// <summary>
        /// Walks visual parents from the item until a TreeView is reached. Returns null when the
        /// chain ends first, for example for a container not yet in a visual tree.
        /// </summary>
        public static TreeView GetTree(TreeViewItem item)
        {
            FrameworkElement current = item;

            DependencyObject parent;
            while (!((parent = GetParent(current)) is TreeView) &&
                    parent != null)
            {
                current = (FrameworkElement)parent;
            }

            return (TreeView)parent;
        }

        /// <summary>
        /// Climbs the visual tree from a hit source to the nearest TreeViewItem by recursing
        /// through VisualTreeHelper.GetParent. A source that is neither a Visual nor a Visual3D, or
        /// a chain that ends without a TreeViewItem, gives null.
        /// </summary>
        private static TreeViewItem FindTreeViewItem(object obj)
        {
            try
            {
                if (obj is TreeViewItem)
                    return obj as TreeViewItem;

                DependencyObject current = obj as Visual;
                if (current == null)
                    current = obj as Visual3D;
                return current == null ? null : FindTreeViewItem(VisualTreeHelper.GetParent(current));
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
                return null;
            }
        }

        /// <summary>
        /// Display-order walk that does not descend into collapsed nodes; the keyboard and anchor
        /// ranges work over this set.
        /// </summary>
        private static IEnumerable<TreeViewItem> GetExpandedTreeViewItems(ItemsControl tree)
        {
            return GetGeneratedTreeViewItems(tree, true);
        }

        /// <summary>
        ///     recursively generate (yield return) all TreeViewItems in a TreeView
        /// </summary>
        private static IEnumerable<TreeViewItem> GetGeneratedTreeViewItems(ItemsControl tree,
                                                                           bool _onlyExpanded = false)
        {
            // Depth-first pre-order: each container is yielded before its children, which matches
            // top-to-bottom display order. The sequence is lazy and re-reads the generator each
            // time it is enumerated.
            for (var i = 0; i < tree.Items.Count; i++)

            {
                var item = (TreeViewItem)tree.ItemContainerGenerator.ContainerFromIndex(i);

                if (item != null)
                {
                    yield return item;

                    if (!_onlyExpanded || item.IsExpanded)
                    {
                        foreach (var subItem in GetGeneratedTreeViewItems(item, _onlyExpanded))
                            yield return subItem;
                    }
                }
            }
        }

        /// <summary>
        /// Marks the display-order range between the anchor and the clicked item and, with
        /// clearCurrent, unmarks everything outside it. Example with expanded containers A, B, C,
        /// D, anchor B and a click on D: A is unmarked, B turns inside on and is marked, C is
        /// inside, and D turns inside off but is marked as an endpoint.
        /// </summary>
        private static void MakeAnchorSelection(TreeView tree,
                                                TreeViewItem actionItem,
                                                bool clearCurrent)
        {
            try
            {
                // With no anchor yet, the last marked container in display order is used, or
                // failing that the expanded container at index 3. With fewer than four containers,
                // the method returns without changing anything.
                if (GetAnchorItem(tree) == null)
                {
                    var selectedItem = GetSelectedTreeViewItems(tree);
                    if (selectedItem.Count > 0)
                        SetAnchorItem(tree,
                                      selectedItem[selectedItem.Count - 1]);
                    else
                        SetAnchorItem(tree,
                                      GetExpandedTreeViewItems(tree).Skip(3).FirstOrDefault());
                    if (GetAnchorItem(tree) == null)
                        return;
                }

                var beginItem = GetAnchorItem(tree);

                var items = GetExpandedTreeViewItems(tree);
                var inside = false;
                foreach (var item in items)
                {
                    // Both ends toggle inside, so the range works whichever of the anchor and the
                    // clicked item comes first. When they are the same item, inside is not toggled
                    // and only that item is selected.
                    var isEndpoint = (item == beginItem || item == actionItem);
                    if (isEndpoint && beginItem != actionItem)
                        inside = !inside;

                    if (inside || isEndpoint)
                    {
                        // Range members whose Visibility is not Visible are skipped, neither
                        // marked nor unmarked.
                        if (item.Visibility == Visibility.Visible)
                            SetIsSelected(item,
                                          true);
                    }
                    else
                    {
                        // With clearCurrent false, the walk ends at the first container outside
                        // the range.
                        if (!clearCurrent)
                            break;

                        SetIsSelected(item,
                                      false);
                        // The native flag is cleared too, since SetIsSelected(false) leaves it.
                        item.IsSelected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        /// <summary>
        /// Marked containers among the expanded walk, in display order.
        /// </summary>
        private static List<TreeViewItem> GetSelectedTreeViewItems(TreeView tree)
        {
            return GetExpandedTreeViewItems(tree).Where(i => GetIsSelected(i)).ToList();
        }

        /// <summary>
        /// Makes one item the only selection. It empties SelectedItems, unmarks every generated
        /// container, marks those that are the item or share its Header, and adds their DataContext
        /// to the list. It then makes the item both the anchor and StartSelection.
        /// </summary>
        private static void MakeSingleSelection(TreeView tree,
                                                TreeViewItem item)
        {
            try
            {
                var lst = GetSelectedItems(tree);
                // If the list raises a Reset on Clear, as ObservableCollection does, the
                // collection handler first unmarks every generated container of a mapped tree.
                lst.Clear();

                // Walks all generated containers, including those under collapsed nodes, unlike
                // the expanded-only walks used elsewhere.
                foreach (var visItem in GetGeneratedTreeViewItems(tree))
                {
                    if (visItem != null)
                    {
                        // Matching by Header as well means that when two containers show the same
                        // data object, both end up marked.
                        if (visItem != item && visItem.Header != item.Header)
                        {
                            SetIsSelected(visItem,
                                          false);
                        }
                        else
                        {
                            SetIsSelected(visItem,
                                          true);
                            // RealSelectedChanged may already have added the entry when the flag
                            // was set; the Contains test avoids a second copy.
                            if (visItem.DataContext != null && !lst.Contains(visItem.DataContext))
                            {
                                lst.Add(visItem.DataContext);
                            }
                        }
                    }
                }

                UpdateAnchorAndActionItem(tree,
                                          item);
                SetStartSelection(tree,
                                  item);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        /// <summary>
        /// Flips the item's flag and moves the anchor to it. Unmarking leaves the native IsSelected
        /// as it was, because SetIsSelected(false) does not clear it.
        /// </summary>
        private static void MakeToggleSelection(TreeView tree,
                                                TreeViewItem item)
        {
            try
            {
                SetIsSelected(item, !GetIsSelected(item));

                UpdateAnchorAndActionItem(tree,
                                          item);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }

        /// <summary>
        /// Sets the anchor to the item; nothing else is stored.
        /// </summary>
        private static void UpdateAnchorAndActionItem(TreeView tree,
                                                      TreeViewItem item)
        {
            try
            {
                SetAnchorItem(tree,
                              item);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType,
                                                  ex);
            }
        }
    }
}
