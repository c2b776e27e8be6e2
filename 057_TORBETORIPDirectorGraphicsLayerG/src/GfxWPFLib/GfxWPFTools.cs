using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib
{
    /// <summary>
    /// Where the drag and drop highlight is drawn over a target item.
    /// </summary>
    [Flags]
    public enum HighLightTrackerMode
    {
        None = 0,
        OnItem = 1,
        BeforeAndAfter = 2
    }

    /// <summary>
    /// Runs a clean-up method for a control when the window that holds it closes.
    /// </summary>
    public static class UICloseManager
    {
        public delegate void DelegateWindowClose(FrameworkElement _control);

        /// <summary>
        /// A control not yet in a window is followed until it is loaded into one.
        /// </summary>
        public static void CallOnParentWindowClose(FrameworkElement _control, DelegateWindowClose _callBack)
        {
            if (_control == null || _callBack == null)
            {
                return;
            }
            Window l_window = Window.GetWindow(_control);
            if (l_window != null)
            {
                l_window.Closed += delegate { _callBack(_control); };
                return;
            }
            RoutedEventHandler l_loaded = null;
            l_loaded = delegate
            {
                _control.Loaded -= l_loaded;
                CallOnParentWindowClose(_control, _callBack);
            };
            _control.Loaded += l_loaded;
        }
    }

    /// <summary>
    /// Searches the visual tree.
    /// </summary>
    public static class UIChildFinder
    {
        /// <summary>
        /// The nearest parent of type T, or null.
        /// </summary>
        public static T FindAncestor<T>(DependencyObject _child) where T : DependencyObject
        {
            DependencyObject l_parent = _child == null ? null : VisualTreeHelper.GetParent(_child);
            while (l_parent != null && !(l_parent is T))
            {
                l_parent = VisualTreeHelper.GetParent(l_parent);
            }
            return l_parent as T;
        }

        /// <summary>
        /// The first descendant of type T, depth first, or null.
        /// </summary>
        public static T FindChild<T>(DependencyObject _parent) where T : DependencyObject
        {
            if (_parent == null)
            {
                return null;
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(_parent); i++)
            {
                DependencyObject l_child = VisualTreeHelper.GetChild(_parent, i);
                T l_found = l_child as T ?? FindChild<T>(l_child);
                if (l_found != null)
                {
                    return l_found;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Workspace state shared by the windows, and window placement.
    /// </summary>
    public static class ScreenManager
    {
        /// <summary>
        /// A frozen workspace refuses moves, resizes and closes from the title bar.
        /// </summary>
        public static bool IsWorkspaceFreezed { get; set; }

        /// <summary>
        /// Whether the main window may be moved and resized.
        /// </summary>
        public static bool S_Resizable { get; set; }

        static ScreenManager()
        {
            S_Resizable = true;
        }

        public static void CenterFormOnFirstScreen(Window _window)
        {
            Rect l_area = SystemParameters.WorkArea;
            _window.Left = l_area.Left + (l_area.Width - _window.Width) / 2;
            _window.Top = l_area.Top + (l_area.Height - _window.Height) / 2;
        }

        /// <summary>
        /// Centres the window on the screen that holds its expected (not yet shown) location.
        /// </summary>
        public static void CenterFormOnFirstScreenFromExpectedLocation(Window _window)
        {
            if (_window == null)
            {
                return;
            }
            System.Drawing.Rectangle l_area = System.Windows.Forms.Screen.FromPoint(new System.Drawing.Point((int)_window.Left, (int)_window.Top)).WorkingArea;
            _window.Left = l_area.Left + (l_area.Width - _window.Width) / 2;
            _window.Top = l_area.Top + (l_area.Height - _window.Height) / 2;
        }

        public static void CenterFormOnParentForm(Window _window, Window _parent)
        {
            _window.Left = _parent.Left + (_parent.ActualWidth - _window.Width) / 2;
            _window.Top = _parent.Top + (_parent.ActualHeight - _window.Height) / 2;
        }
    }

    /// <summary>
    /// Translates a resource key into the current language.
    /// </summary>
    public class GfxWPFMultilingueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string l_key = value as string;
            return string.IsNullOrEmpty(l_key) ? value : InfraStaticPublic.Instance.RessourceStringManagement.GetString(l_key);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>
    /// Thumbnails shared by the images that name them through ImageExt.ThumbnailsCacheKey; each
    /// entry is bound through its Image property.
    /// </summary>
    public class ThumbnailsCache
    {
        private static readonly ThumbnailsCache s_Instance = new ThumbnailsCache();

        public static ThumbnailsCache Instance
        {
            get { return s_Instance; }
        }

        public Dictionary<string, object> ThumbnailDictionary { get; private set; }

        private ThumbnailsCache()
        {
            ThumbnailDictionary = new Dictionary<string, object>();
        }
    }
}
