using System;
using System.Collections;
using System.Collections.Specialized;
using System.Threading;
using System.Windows;
using System.Windows.Controls;


namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    ///  DataGrid used in IPDirector
    /// </summary>
    public static class DataGridExtensions
    {
        /// <summary>
        ///  Register a DataGrid selectedItems as IList
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.RegisterAttached("SelectedItems", typeof(IList), typeof(DataGridExtensions),
                                 new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnSelectedItemsChanged)));

        /// <summary>
        ///  Get IList containing DataGrid selection
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static IList GetSelectedItems(DependencyObject d)
        {
            return (IList)d.GetValue(SelectedItemsProperty);
        }

        /// <summary>
        ///  Called when DataGrid selection has changed
        /// </summary>
        /// <param name="d"></param>
        /// <param name="value"></param>
        public static void SetSelectedItems(DependencyObject d, IList value)
        {
            d.SetValue(SelectedItemsProperty, value);
        }

        /// <summary>
        ///  Function called when DataGrid selection has changed
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnSelectedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (DataGrid)d;

            // The bound list is overwritten with the grid selection: the grid is the source here,
            // the list only receives.
            ReSetSelectedItems(grid);

            // A new handler is added each time the property value changes and none is removed, so
            // rebinding stacks handlers on the same grid.
            grid.SelectionChanged += (s, args) => ReSetSelectedItems(grid);
        }

        /// <summary>
        ///  Reset DataGrid Selected items
        /// </summary>
        /// <param name="grid"></param>
        private static void ReSetSelectedItems(DataGrid grid)
        {
            IList selectedItems = GetSelectedItems(grid);
            if (selectedItems != null)
            {
                // Clear then refill means listeners on the list see a Reset followed by one Add
                // per selected item.
                selectedItems.Clear();
                if (grid.SelectedItems != null)
                {
                    foreach (var item in grid.SelectedItems)
                    {
                        selectedItems.Add(item);
                    }
                }
            }
        }

        /// <summary>
        ///  Register a DipendencyObject containing a list of SelectedItems
        /// </summary>
        public static readonly DependencyProperty TwoWaySelectedItemsProperty = DependencyProperty.RegisterAttached("TwoWaySelectedItems", typeof(IList), typeof(DataGridExtensions),
                                 new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnTwoWaySelectedItemsChanged)));

        private static readonly DependencyProperty TwoWayCollectionHandlerProperty = DependencyProperty.RegisterAttached("TwoWayCollectionHandler", typeof(NotifyCollectionChangedEventHandler), typeof(DataGridExtensions));

        /// <summary>
        ///  Get the ist of selected chilg
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static IList GetTwoWaySelectedItems(DependencyObject d)
        {
            return (IList)d.GetValue(TwoWaySelectedItemsProperty);
        }

        /// <summary>
        ///  called when list of SelectedItems has changed
        /// </summary>
        /// <param name="d"></param>
        /// <param name="value"></param>
        public static void SetTwoWaySelectedItems(DependencyObject d, IList value)
        {
            d.SetValue(TwoWaySelectedItemsProperty, value);
        }

        /// <summary>
        ///  function called when SelectedItems has changed
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnTwoWaySelectedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (DataGrid)d;

            var oldCollection = e.OldValue as INotifyCollectionChanged;
            var oldHandler = (NotifyCollectionChangedEventHandler)grid.GetValue(TwoWayCollectionHandlerProperty);
            if (oldHandler != null)
            {
                if (oldCollection != null) oldCollection.CollectionChanged -= oldHandler;
                grid.ClearValue(TwoWayCollectionHandlerProperty);
            }

            IList selectedItems = GetTwoWaySelectedItems(grid);
            if (selectedItems != null)
            {
                // Only lists that raise CollectionChanged can push changes back to the grid; other
                // lists are copied once at bind time.
                if (selectedItems is INotifyCollectionChanged)
                {
                    var collection = selectedItems as INotifyCollectionChanged;
                    NotifyCollectionChangedEventHandler handler = (sender, collectionChangedArgs) => SelectedItemsToGrid(grid, selectedItems as INotifyCollectionChanged, collectionChangedArgs);
                    collection.CollectionChanged += handler;
                    grid.SetValue(TwoWayCollectionHandlerProperty, handler);
                }

                // Initial copy happens after subscribing to the list but before the grid handler
                // is added, so these adds are not written back.
                foreach (var item in selectedItems)
                {
                    grid.SelectedItems.Add(item);
                }
            }

            // Items flow both ways; the Contains checks on each side stop the echo from one
            // handler re-adding what the other just added.
            grid.SelectionChanged += (sender, args) => GridToSelectedItems(grid, args);
        }

        /// <summary>
        ///  Update SelectedItems with DataGrid current selection - need to be in same thread as DataGrid
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="collection"></param>
        /// <param name="args"></param>
        private static void SelectedItemsToGrid(DataGrid grid, INotifyCollectionChanged collection, NotifyCollectionChangedEventArgs args)
        {
            // need to change in right THREAD to be able to freeze DataGrid
            if (Thread.CurrentThread != grid.Dispatcher.Thread) grid.Dispatcher.Invoke(new Action(() => { InvokeSelectedItemsToGrid(grid, collection, args); }));
            else InvokeSelectedItemsToGrid(grid, collection, args);
        }

        /// <summary>
        ///  Used to call a function pointer
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="collection"></param>
        /// <param name="args"></param>
        private static void InvokeSelectedItemsToGrid(DataGrid grid, INotifyCollectionChanged collection, NotifyCollectionChangedEventArgs args)
        {
            // Replace and Move are not handled; only Add, Remove and Reset reach the grid.
            if (args.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in args.NewItems)
                {
                    if (!grid.SelectedItems.Contains(item)) grid.SelectedItems.Add(item);
                }
            }
            if (args.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in args.OldItems)
                {
                    if (grid.SelectedItems.Contains(item)) grid.SelectedItems.Remove(item);
                }
            }
            if (args.Action == NotifyCollectionChangedAction.Reset)
            {
                // Reset clears the grid selection even if the list still holds items after the
                // reset.
                grid.SelectedItems.Clear();
            }
        }

        /// <summary>
        ///  Update grid selected items
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="args"></param>
        private static void GridToSelectedItems(DataGrid grid, SelectionChangedEventArgs args)
        {
            IList selectedItems = GetTwoWaySelectedItems(grid);

            if (selectedItems != null && args != null)
            {
                if (args.AddedItems != null)
                {
                    foreach (var item in args.AddedItems)
                    {
                        // Contains keeps the list free of duplicates when the grid reports items
                        // already present.
                        if (!selectedItems.Contains(item)) selectedItems.Add(item);
                    }
                }
                if (args.RemovedItems != null)
                {
                    foreach (var item in args.RemovedItems)
                    {
                        if (selectedItems.Contains(item)) selectedItems.Remove(item);
                    }
                }
            }
        }
    }
}
