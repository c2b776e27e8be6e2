/*
 * A ToggleButton that flags its TreeViewSelection ancestor while the left mouse button is held on
 * it: pressing sets AvoidBringIntoView to true on the nearest such ancestor, and releasing sets it
 * back to false.
 */
using System;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows;
using System.Windows.Media;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    class TreeViewToggleButton : ToggleButton
    {
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            DependencyObject Parent = null;
            try
            {
                Parent = this;
                // Stops at the first TreeViewSelection found; if there is none, Parent ends up
                // null and nothing is set.
                while (Parent != null)
                {
                    Parent = VisualTreeHelper.GetParent(Parent);

                    //Search for the TreeViewSelection control
                    if (Parent is TreeViewSelection)
                    {
                        break;
                    }
                }
                if (Parent != null)
                {
                    TreeViewSelection Tvs = Parent as TreeViewSelection;
                    Tvs.AvoidBringIntoView = true;
                }
            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException("TreeViewToggleButton", Ex);
            }
            // The base handler runs after the try block, so the toggle still reacts even if the
            // lookup threw.
            base.OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            DependencyObject Parent = null;
            try
            {
                Parent = this;

                // Unlike the press handler, this loop doesn't stop early, so every
                // TreeViewSelection ancestor up to the root is reset, including nested trees.
                while (Parent != null)
                {
                    Parent = VisualTreeHelper.GetParent(Parent);
                    if (Parent is TreeViewSelection)
                    {
                        TreeViewSelection Tvs = Parent as TreeViewSelection;
                        Tvs.AvoidBringIntoView = false;
                    }
                }

            }
            catch (Exception Ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException("TreeViewToggleButton", Ex);
            }
            base.OnMouseLeftButtonUp(e);
        }
    }
}
