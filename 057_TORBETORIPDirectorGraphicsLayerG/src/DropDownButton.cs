/*
 * A toggle button that opens a context menu below itself when clicked and shows as checked while
 * that menu is open. The constructor binds IsChecked to DropDown.IsOpen with the button itself as
 * the source, so the checked state follows the menu however the menu is closed. A click only opens
 * the menu and leaves the checked state to that binding. Outside design mode a style resource is
 * applied when no style is set, and construction errors go to the shared log.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Controls.Primitives;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Drop-Down Button
    /// </summary>
    public class DropDownButton : ToggleButton
    {
        /// <summary>
        /// Logging type
        /// </summary>
        protected readonly string m_LogType = "GfxWPFControls";

        /// <summary>
        /// Drop-Down Button
        /// </summary>
        public DropDownButton()
        {
            try
            {
                // The path runs through the DropDown property, so the binding follows whichever
                // menu is assigned later rather than one fixed menu.
                Binding binding = new Binding("DropDown.IsOpen");
                binding.Source = this;
                this.SetBinding(ToggleButton.IsCheckedProperty, binding);

                if (!TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPDebug.IsDesignMode())
                {
                    // TryFindResource gives null when no resource with that key is in reach, and
                    // then the default look stays; a style that is already set is never replaced.
                    var template = TryFindResource("ToggleButtonStyleBase");
                    if (template != null && this.Style == null)
                    {
                        this.Style = (Style)template;
                    }
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Drop-Down ContextMenu
        /// </summary>
        public ContextMenu DropDown
        {
            get { return (ContextMenu)GetValue(DropDownProperty); }
            set { SetValue(DropDownProperty, value); }
        }
        /// <summary>
        /// Drop-Down ContextMenu dependency property
        /// </summary>
        public static readonly DependencyProperty DropDownProperty =
            DependencyProperty.Register("DropDown", typeof(ContextMenu), typeof(DropDownButton), new UIPropertyMetadata(null));


        /// <summary>
        /// base.OnClick is not called, so there is no toggle, no Click event and no Command run
        /// here; IsChecked changes only through the binding to the menu's IsOpen.
        /// </summary>
        protected override void OnClick()
        {
            if (DropDown != null)
            {
                // Target and placement are set again on every click, so the menu opens directly
                // below this button even if it was last placed elsewhere.
                DropDown.PlacementTarget = this;
                DropDown.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                DropDown.IsOpen = true;
            }
        }
    }
}
