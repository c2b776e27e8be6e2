using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Weak event manager of one event of TSource: a derived manager says how to attach to and
    /// detach from the event, and listeners get it through IWeakEventListener.ReceiveWeakEvent.
    /// </summary>
    public abstract class WeakEventManagerBase<TManager, TSource> : WeakEventManager
        where TManager : WeakEventManagerBase<TManager, TSource>, new()
        where TSource : class
    {
        public static void AddListener(TSource _source, IWeakEventListener _listener)
        {
            CurrentManager.ProtectedAddListener(_source, _listener);
        }

        public static void RemoveListener(TSource _source, IWeakEventListener _listener)
        {
            CurrentManager.ProtectedRemoveListener(_source, _listener);
        }

        protected static TManager CurrentManager
        {
            get
            {
                TManager l_manager = GetCurrentManager(typeof(TManager)) as TManager;
                if (l_manager == null)
                {
                    l_manager = new TManager();
                    SetCurrentManager(typeof(TManager), l_manager);
                }
                return l_manager;
            }
        }

        protected sealed override void StartListening(object _source)
        {
            StartListeningTo((TSource)_source);
        }

        protected sealed override void StopListening(object _source)
        {
            StopListeningTo((TSource)_source);
        }

        protected abstract void StartListeningTo(TSource _source);
        protected abstract void StopListeningTo(TSource _source);
    }

    /// <summary>
    /// DataGrid that tells its scroll position in rows and pixels, and can be scrolled through an
    /// outside scroll bar (custom vertical scroll mode).
    /// </summary>
    public class ClickableDataGrid : DataGrid
    {
        public bool CustomVerticalScrollMode { get; set; }
        public ScrollBar CustomVerticalScrollbar { get; set; }

        private ScrollViewer ScrollViewer
        {
            get { return UIChildFinder.FindChild<ScrollViewer>(this); }
        }

        /// <summary>
        /// First visible row index (the grid scrolls by rows).
        /// </summary>
        public double VerticalScrollOffset
        {
            get { return ScrollViewer == null ? 0 : ScrollViewer.VerticalOffset; }
        }

        public double ScrollHorizontalOffset
        {
            get { return ScrollViewer == null ? 0 : ScrollViewer.HorizontalOffset; }
        }

        /// <summary>
        /// Height of the horizontal scroll bar when it is shown, else 0.
        /// </summary>
        public double HorizontalScrollHeight
        {
            get
            {
                ScrollViewer l_viewer = ScrollViewer;
                return l_viewer != null && l_viewer.ComputedHorizontalScrollBarVisibility == Visibility.Visible ? SystemParameters.HorizontalScrollBarHeight : 0;
            }
        }

        /// <summary>
        /// Height of a displayed row; RowHeight (or MinRowHeight) while no row is displayed.
        /// </summary>
        public double GetRealRowHeight()
        {
            DataGridRow l_row = UIChildFinder.FindChild<DataGridRow>(this);
            if (l_row != null && l_row.ActualHeight > 0)
            {
                return l_row.ActualHeight;
            }
            return double.IsNaN(RowHeight) ? MinRowHeight : RowHeight;
        }

        /// <summary>
        /// Moves the rows to the value of the custom scroll bar.
        /// </summary>
        public void ScrollCustomVerticalScroll()
        {
            ScrollViewer l_viewer = ScrollViewer;
            if (l_viewer != null && CustomVerticalScrollbar != null)
            {
                l_viewer.ScrollToVerticalOffset(CustomVerticalScrollbar.Value);
            }
        }
    }

    /// <summary>
    /// The block of rows that a CustomDataGridAdorner covers.
    /// </summary>
    public class CustomDataGridAdornerInfo : GfxViewModelBase
    {
        private int m_RowStartIndex;
        private int m_RowCount;

        public int RowStartIndex
        {
            get { return m_RowStartIndex; }
            set
            {
                if (m_RowStartIndex != value)
                {
                    m_RowStartIndex = value;
                    OnPropertyChanged("RowStartIndex");
                }
            }
        }

        public int RowCount
        {
            get { return m_RowCount; }
            set
            {
                if (m_RowCount != value)
                {
                    m_RowCount = value;
                    OnPropertyChanged("RowCount");
                }
            }
        }

        protected override void Dispose(bool _explicit)
        {
        }
    }
}

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// View model of a jog bar; drag and drop is refused over it.
    /// </summary>
    public class WPFJogBarVM : GfxViewModelBase
    {
        protected override void Dispose(bool _explicit)
        {
        }
    }
}
