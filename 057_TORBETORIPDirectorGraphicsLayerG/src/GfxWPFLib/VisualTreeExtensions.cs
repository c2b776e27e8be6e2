using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib
{
    /// <summary>
    /// Visual tree searches and item lookups used by drag and drop and the dialogs.
    /// </summary>
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// The nearest visual parent of type T (the element itself not included), or null.
        /// </summary>
        public static T GetVisualAncestor<T>(this DependencyObject _element) where T : DependencyObject
        {
            return UIChildFinder.FindAncestor<T>(_element);
        }

        public static DependencyObject GetVisualAncestor(this DependencyObject _element, Type _type)
        {
            DependencyObject l_parent = _element == null ? null : VisualTreeHelper.GetParent(_element);
            while (l_parent != null && !_type.IsInstanceOfType(l_parent))
            {
                l_parent = VisualTreeHelper.GetParent(l_parent);
            }
            return l_parent;
        }

        public static T FindAncestor<T>(this DependencyObject _element) where T : DependencyObject
        {
            return UIChildFinder.FindAncestor<T>(_element);
        }

        /// <summary>
        /// The first visual descendant of type T, depth first, or null.
        /// </summary>
        public static T GetVisualDescendent<T>(this DependencyObject _element) where T : DependencyObject
        {
            return UIChildFinder.FindChild<T>(_element);
        }

        /// <summary>
        /// Every visual descendant of type T, depth first.
        /// </summary>
        public static IEnumerable<T> GetVisualDescendents<T>(this DependencyObject _element) where T : DependencyObject
        {
            int l_count = _element == null ? 0 : VisualTreeHelper.GetChildrenCount(_element);
            for (int i = 0; i < l_count; i++)
            {
                DependencyObject l_child = VisualTreeHelper.GetChild(_element, i);
                if (l_child is T)
                {
                    yield return (T)l_child;
                }
                foreach (T l_descendent in GetVisualDescendents<T>(l_child))
                {
                    yield return l_descendent;
                }
            }
        }

        /// <summary>
        /// The item container under the point (in the items control's coordinates), or null.
        /// </summary>
        public static UIElement GetItemContainerAt(this ItemsControl _itemsControl, Point _position)
        {
            DependencyObject l_hit = _itemsControl.InputHitTest(_position) as DependencyObject;
            return l_hit == null ? null : ItemsControl.ContainerFromElement(_itemsControl, l_hit) as UIElement;
        }

        /// <summary>
        /// The item container whose extent along the panel orientation holds the point (so a point
        /// beside the items still finds the row or column), or null.
        /// </summary>
        public static UIElement GetItemContainerAt(this ItemsControl _itemsControl, Point _position, Orientation _orientation)
        {
            for (int i = 0; i < _itemsControl.Items.Count; i++)
            {
                UIElement l_container = _itemsControl.ItemContainerGenerator.ContainerFromIndex(i) as UIElement;
                if (l_container == null || !l_container.IsVisible)
                {
                    continue;
                }
                Rect l_bounds = new Rect(l_container.TranslatePoint(new Point(), _itemsControl), l_container.RenderSize);
                bool l_inside = _orientation == Orientation.Vertical
                    ? _position.Y >= l_bounds.Top && _position.Y <= l_bounds.Bottom
                    : _position.X >= l_bounds.Left && _position.X <= l_bounds.Right;
                if (l_inside)
                {
                    return l_container;
                }
            }
            return null;
        }

        /// <summary>
        /// Orientation of the panel that lays out the items; Vertical when the panel has none.
        /// </summary>
        public static Orientation GetItemsPanelOrientation(this ItemsControl _itemsControl)
        {
            ItemsPresenter l_presenter = GetVisualDescendent<ItemsPresenter>(_itemsControl);
            DependencyObject l_panel = l_presenter != null && VisualTreeHelper.GetChildrenCount(l_presenter) > 0 ? VisualTreeHelper.GetChild(l_presenter, 0) : null;
            PropertyInfo l_orientation = l_panel == null ? null : l_panel.GetType().GetProperty("Orientation", typeof(Orientation));
            return l_orientation == null ? Orientation.Vertical : (Orientation)l_orientation.GetValue(l_panel, null);
        }
    }
}
