using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Multi-Select ListBox
    /// </summary>
    public class ListBoxMultiSelect : ListBox
    {
        //-----------------------------------------------------------------
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Every generated container is a ListBoxItemMultiSelect, so the click rules below
            // apply to all rows.
            return new ListBoxItemMultiSelect();
        }

        //-----------------------------------------------------------------
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return (item is ListBoxItemMultiSelect);
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// Items Changed Event
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            // SelectedIndex is captured before base processing, which may clear or shift it. After
            // a removal the same index is selected again, so the item that moved into that slot is
            // selected. For example, with five items and index 2 removed, index 2 now holds the
            // former fourth item. If the index is past the end, nothing is restored.
            var focusedIndex = SelectedIndex;
            base.OnItemsChanged(e);

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Remove:
                    if (focusedIndex < Items.Count)
                    {
                        SelectedIndex = focusedIndex;
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Multi-Select ListBoxItem
    /// </summary>
    public class ListBoxItemMultiSelect : ListBoxItem
    {
        //-----------------------------------------------------------------
        /// <summary>
        /// MouseDown Event
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            /// If it is already selected, do not change the selection
            /// unless the Ctrl button is pressed
            if (IsSelected && (Keyboard.Modifiers & ModifierKeys.Control) == 0)
            {
                // Skipping base keeps an existing multi-selection intact while the button is held.
                // The selection change is applied on release instead.
                return;
            }

            base.OnMouseLeftButtonDown(e);
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// MouseUp Event
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            /// Execute base.OnMouseLeftButtonDown function
            /// when the Ctrl button is not pressed
            if ((Keyboard.Modifiers & ModifierKeys.Control) == 0)
            {
                // Applies the base press handling on release, so a plain click on an already
                // selected row narrows the selection to that row. Unselected rows get this
                // handling on both press and release.
                base.OnMouseLeftButtonDown(e);
            }

            base.OnMouseLeftButtonUp(e);
        }
    }
}
