/*
 * Supplies WPF tree-view parts: a converter that indents an element by how deeply it is nested, a
 * TreeViewItem subclass, and a virtualizing panel. The item subclass hands its own type out as the
 * container for each child level, so every nesting level behaves the same way. While a container
 * is unloaded it keeps its ItemsSource binding or value in two fields and clears the property. On
 * Loaded it puts that back, so an unload must come before the matching restore. It also cancels
 * bring-into-view requests when the owning TreeViewSelection asks for that, and selects a
 * neighbour when the selected child is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
  /// <summary>
  /// Walks visual parents, starting above the value, up to the first TreeView and counts the
  /// TreeViewItems passed on the way. The margin is that count times the integer parameter. For
  /// example, parameter "19" with two TreeViewItem ancestors gives Thickness(38,0,0,0). A value
  /// that is not a DependencyObject, or a parameter that is not a parseable integer, gives a zero
  /// margin.
  /// </summary>
  public class TreeViewItemDepthMarginConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter,
      System.Globalization.CultureInfo culture)
    {
      int n = 0;
      int m = 0;
      if (value is DependencyObject && 
        parameter is string &&
        int.TryParse(parameter as string, out m))
      {
        for (var item = VisualTreeHelper.GetParent(value as DependencyObject); 
          !(item is TreeView) && item != null; 
          item = VisualTreeHelper.GetParent(item))
        {
          if (item is TreeViewItem)
          {
            n++;
          }
        }
      }
      return new Thickness(n * m, 0, 0, 0);
    }
    public object ConvertBack(object value, Type targetType, object parameter,
      System.Globalization.CultureInfo culture)
    {
      // The converter works one way only.
      throw new NotSupportedException();
    }
  }

  public class TreeViewItemSelection : TreeViewItem
  {
    public static readonly DependencyProperty IsInactiveSelectedProperty =
      DependencyProperty.Register("IsInactiveSelected",
        typeof(bool),
        typeof(TreeViewItemSelection),
        new UIPropertyMetadata(false));

    public bool IsInactiveSelected 
    {
      get { return (bool)GetValue(IsInactiveSelectedProperty); }
      set { SetValue(IsInactiveSelectedProperty, value); }
    }

    /// <summary>
    /// Climbs from container to owning ItemsControl level by level and returns the first
    /// TreeViewSelection it meets. It returns null when the chain ends first, for example while the
    /// container is not attached to a tree.
    /// </summary>
    internal TreeViewSelection ParentTreeView
    {
      get
      {
        for (
          var parent = this.ParentItemsControl;
          parent != null;
          parent = ItemsControl.ItemsControlFromItemContainer(parent))
        {
          var treeView = parent as TreeViewSelection;
          if (treeView != null)
          {
            return treeView;
          }
        }
        return null;
      }
    } 

    internal ItemsControl ParentItemsControl
    {
      get
      {
        return ItemsControl.ItemsControlFromItemContainer(this);
      }
    }

    public TreeViewItemSelection()
      : base()
    {
      // Both handlers are removed again on Unloaded, and ItemsSource is cleared there as well;
      // Loaded adds them back and restores ItemsSource.
      this.Loaded += new RoutedEventHandler(TreeViewItemSelection_Loaded);
      this.Unloaded += new RoutedEventHandler(TreeViewItemSelection_Unloaded);
      this.RequestBringIntoView += new RequestBringIntoViewEventHandler(TreeViewItemSelection_RequestBringIntoView);
    }

    private BindingBase unloadedItemsSourceBinding;
    private System.Collections.IEnumerable unloadedItemsSource;

    private void TreeViewItemSelection_Loaded(object sender, RoutedEventArgs e)
    {
      // Removing before adding keeps each handler attached once, even if Loaded fires again
      // without an Unloaded in between. The Unloaded handler detaches itself, so this is also what
      // reattaches it.
      this.Unloaded -= TreeViewItemSelection_Unloaded;
      this.Unloaded += TreeViewItemSelection_Unloaded;
      this.RequestBringIntoView -= TreeViewItemSelection_RequestBringIntoView;
      this.RequestBringIntoView += TreeViewItemSelection_RequestBringIntoView;
      // A saved binding takes precedence over a saved plain value, so the binding itself comes
      // back rather than a snapshot of its result. Both fields are then cleared so a later Loaded
      // cannot reapply stale data.
      if (unloadedItemsSourceBinding != null)
      {
        this.SetBinding(ItemsSourceProperty, unloadedItemsSourceBinding);
      }
      else if (unloadedItemsSource != null)
      {
        this.ItemsSource = unloadedItemsSource;
      }
      unloadedItemsSourceBinding = null;
      unloadedItemsSource = null;
    }

    private void TreeViewItemSelection_Unloaded(object sender, RoutedEventArgs e)
    {
      this.Unloaded -= TreeViewItemSelection_Unloaded;
      this.RequestBringIntoView -= TreeViewItemSelection_RequestBringIntoView;
      // Both are captured before ItemsSource is nulled, because that assignment replaces the
      // binding with a local value.
      unloadedItemsSourceBinding = BindingOperations.GetBindingBase(this, ItemsSourceProperty);
      unloadedItemsSource = this.ItemsSource;
      this.ItemsSource = null;
    }

    private void TreeViewItemSelection_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
    {
      try
      {
        // Marking the event handled stops it from reaching the ScrollViewer, so nothing scrolls.
        // Exceptions are logged and not rethrown.
        if (this.ParentTreeView != null && this.ParentTreeView.AvoidBringIntoView)
        {
          // Handled = true is the catch to this routed event.
          e.Handled = true;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException("TreeViewItemSelection", ex);
      }
    }

    protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
      try
      {
        // Only Remove actions are examined, and only the first removed item is compared with the
        // tree's selection. If that item was selected, the container now at the same index is
        // selected, which is the next sibling shifted up. If there is none, the previous index is
        // selected. Example: removing selected index 2 selects the former index 3; if index 2 was
        // last, index 1 is selected. On the paths that select a replacement, base.OnItemsChanged
        // is not called.
        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
        {
          var tree = TreeViewExtensions.GetTree(this);
          if (tree != null)
          {
            if (tree.SelectedItem == e.OldItems[0])
            {
              var item = this.ItemContainerGenerator.ContainerFromIndex(e.OldStartingIndex) as
                TreeViewItemSelection;

              if (item != null)
              {
                item.IsSelected = true;
                // WPF_BUG when items are removed from Parent of in position tree.SelectedIndex, the item DOES NOT
                //  highlight dispite the IsSelected = true.
                // Set focus as well.
                GfxWPFWindow ePoint = null;
                // Finds the GfxWPFWindow hosting the item by walking up the visual tree.
                for (var parent = item as DependencyObject; parent != null; parent = VisualTreeHelper.GetParent(parent))
                {
                  ePoint = parent as GfxWPFWindow;
                  if (ePoint != null)
                  {
                    break;
                  }
                }

                // Focus is set only when that window is the active one, so removing an item in a
                // background window does not pull focus there. If SingleOrDefault throws, the
                // outer catch logs it.
                Window wnd = System.Windows.Application.Current.Windows.OfType<System.Windows.Window>().SingleOrDefault(x => x.IsActive);
                if (wnd == ePoint)
                {
                  item.Focus();
                }
              }
              else if (e.OldStartingIndex > 0)
              {
                item = this.ItemContainerGenerator.ContainerFromIndex(e.OldStartingIndex - 1) as
                  TreeViewItemSelection;

                if (item != null)
                {
                  item.IsSelected = true;
                }
                else
                {
                  base.OnItemsChanged(e);
                }
              }
              else
              {
                base.OnItemsChanged(e);
              }
            }
            else
            {
              base.OnItemsChanged(e);
            }
          }
          else
          {
            base.OnItemsChanged(e);
          }
        }
        else
        {
          base.OnItemsChanged(e);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException("TreeViewItemSelection", ex);
      }
    }

    /// <summary>
    /// Child containers are of this same type, so nested levels get the same unload, scrolling and
    /// selection handling.
    /// </summary>
    protected override DependencyObject GetContainerForItemOverride()
    {
      return new TreeViewItemSelection();
    }

    protected override bool IsItemItsOwnContainerOverride(object item)
    {
      return item is TreeViewItemSelection;
    }
  }

	public class MyVirtualizingStackPanel : VirtualizingStackPanel
	{
    public MyVirtualizingStackPanel()
      : base()
    {
    }

		/// <summary>
		/// Public wrapper, because BringIndexIntoView is protected on VirtualizingStackPanel.
		/// </summary>
		public void BringIntoView(int index)
		{
			this.BringIndexIntoView(index);
		}

    /// <summary>
    /// Raises the CleanUpVirtualizedItemEvent.
    /// Keep IsExpanded TreeViewItems from being recycled so that they keep their expanded state.
    /// </summary>
    /// <param name="e">Event arguments that contains the generator position
    /// of the virtualized item and its UIElement.</param>
    protected override void OnCleanUpVirtualizedItem(CleanUpVirtualizedItemEventArgs e)
    {
      var vMode = this.GetValue(System.Windows.Controls.VirtualizingStackPanel.VirtualizationModeProperty);
      // Cancelling only applies in Recycling mode. Collapsed items and containers that are not
      // TreeViewItems are left to be cleaned up.
      if ((VirtualizationMode)vMode == VirtualizationMode.Recycling)
      {
        var tree = e.UIElement as System.Windows.Controls.TreeViewItem;
        if (tree != null)
        {
          if (tree.IsExpanded)
          {
            // Do not recycle.. Let them stay in the tree view.
            e.Cancel = true;
          }
        }  
      }
    }
  }
}
