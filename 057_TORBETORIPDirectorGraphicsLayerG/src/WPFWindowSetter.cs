/*
 * Attached brush properties that can be set on any element inside a GfxWPFWindow to give that
 * window its title brushes for the focused and unfocused states. Each change callback finds the
 * enclosing window from the element with GfxWPFWindow.FindGfxWPFWindow and copies the new value
 * onto the window's property of the same name. The value also stays stored on the element itself.
 * Both properties bind two-way by default, so a binding without an explicit mode can also write
 * values back to its source.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// WPF Window Setter
    /// </summary>
    public class WPFWindowSetter : DependencyObject
    {
        //-----------------------------------------------------------------
        protected static String m_LogType = "GfxWPFWindow";

        //-----------------------------------------------------------------
        #region FocusTitleBrush

        //-----------------------------------------------------------------
        /// <summary>
        /// Attached Focus Background Brush Dependency Property
        /// </summary>
        public static readonly DependencyProperty FocusTitleBrushProperty =
            DependencyProperty.RegisterAttached("FocusTitleBrush", typeof(Brush), typeof(WPFWindowSetter),
            new FrameworkPropertyMetadata { PropertyChangedCallback = FocusTitleBrushChanged, BindsTwoWayByDefault = true });


        /// <summary>
        /// Attached Focus Background Brush Getter
        /// </summary>
        /// <param name="obj">Wanted the attached dependecy property from</param>
        /// <returns>Attached Focus Background Brush</returns>
        public static Brush GetFocusTitleBrush(DependencyObject obj) { return (Brush)obj.GetValue(FocusTitleBrushProperty); }
        
        //-----------------------------------------------------------------
        /// <summary>
        /// Attached Focus Background Brush Setter
        /// </summary>
        /// <param name="obj">Want to cross the attached focus background brush into</param>
        /// <param name="value">Attached Focus Background Brush</param>
        public static void SetFocusTitleBrush(DependencyObject obj, Brush value) { obj.SetValue(FocusTitleBrushProperty, value); }
        
        //-----------------------------------------------------------------
        private static void FocusTitleBrushChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                // Only framework elements are handled, since the window is searched for from the
                // element; on other objects the value is stored with no effect.
                var elem = s as FrameworkElement;
                if (elem != null)
                {
                    // The window is looked up when the value changes; if the element is not inside
                    // a window yet, nothing is copied, and the callback does not run again later
                    // unless the value changes.
                    GfxWPFWindow window = GfxWPFWindow.FindGfxWPFWindow(elem);
                    if (window != null)
                    {
                        // A value that is not a Brush becomes null through the as cast, and
                        // clearing the attached property also passes null on to the window.
                        window.FocusTitleBrush = args.NewValue as Brush;
                    }
                }

            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }

        //-----------------------------------------------------------------
        #endregion FocusTitleBrush

        //-----------------------------------------------------------------
        #region UnFocusTitleBrush

        //-----------------------------------------------------------------
        /// <summary>
        /// Attached UnFocusTitleBrush Dependency Property
        /// </summary>
        public static readonly DependencyProperty UnFocusTitleBrushProperty =
            DependencyProperty.RegisterAttached("UnFocusTitleBrush", typeof(Brush), typeof(WPFWindowSetter),
            new FrameworkPropertyMetadata { PropertyChangedCallback = UnFocusTitleBrushChanged, BindsTwoWayByDefault = true });

        //-----------------------------------------------------------------
        /// <summary>
        /// Title Brush When Window is Unfocused Getter
        /// </summary>
        public static Brush GetUnFocusTitleBrush(DependencyObject obj) { return (Brush)obj.GetValue(UnFocusTitleBrushProperty); }

        //-----------------------------------------------------------------
        /// <summary>
        /// Title Brush When Window is Unfocused Setter
        /// </summary>
        public static void SetUnFocusTitleBrush(DependencyObject obj, Brush value) { obj.SetValue(UnFocusTitleBrushProperty, value); }

        //-----------------------------------------------------------------
        private static void UnFocusTitleBrushChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var elem = s as FrameworkElement;
                if (elem != null)
                {
                    // The same lookup as for the focused brush; the two properties are handled
                    // separately, so changing one leaves the window's other brush as it was.
                    GfxWPFWindow window = GfxWPFWindow.FindGfxWPFWindow(elem);
                    if (window != null)
                    {
                        // As with the focused brush, null is passed to the window unchanged.
                        window.UnFocusTitleBrush = args.NewValue as Brush;
                    }
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }

        //-----------------------------------------------------------------
        #endregion UnFocusTitleBrush
    }
}
