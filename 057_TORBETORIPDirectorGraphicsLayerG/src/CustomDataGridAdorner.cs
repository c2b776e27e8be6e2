/*
 * Overlays a supplied element on a ClickableDataGrid so that it covers the block of rows described
 * by a CustomDataGridAdornerInfo (RowStartIndex and RowCount). The constructor, or later
 * RefreshAdorner, adds the adorner to the adorner layer of the given ScrollContentPresenter and
 * hosts the element as its single logical and visual child. RefreshData works out Left, Top and
 * Height from the grid's row height, column header height and scroll offsets, and it runs again
 * whenever the info object raises PropertyChanged. During layout the desired size is Width by
 * Height, the child is arranged at Left and Top, and GetLayoutClip trims it to the band between
 * the column header and the horizontal scroll bar. When no layer is found, MustRefreshAdorner is
 * raised so that the owner can retry through RefreshAdorner; Detatch removes the adorner and
 * unsubscribes from the info object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    internal class CustomDataGridAdorner : Adorner
    {
        #region Variables
        private static string m_LogType = "GfxWPFControls"; // Log type

        /// <summary>
        /// Set only once an adorner layer has been found, so it stays null if the constructor found
        /// none, and ArrangeOverride then arranges nothing.
        /// </summary>
        private FrameworkElement m_Child; // The child to add to the CustomDataGridAdorner
        /// <summary>
        /// Null until the adorner is attached; RefreshAdorner and Detatch remove this adorner from
        /// it before clearing it.
        /// </summary>
        private AdornerLayer m_AdornerLayer; // the adorner layer of the DataGrid
        private ClickableDataGrid m_DataGrid; // the dataGrid

        /// <summary>
        ///  Use to indicate the macro/roundList Adorner start and End
        /// </summary>
        private CustomDataGridAdornerInfo m_CustomDataGridAdornerInfo;
        #endregion Variables

        #region Properties
        /// <summary>
        /// Position of the child inside the adorner, written by RefreshData and read by
        /// ArrangeOverride and GetLayoutClip; these are plain properties, so setting them does not
        /// invalidate layout on its own.
        /// </summary>
        public double Left { get; set; }
        public double Top { get; set; }

        /// <summary>
        /// Raised when the constructor finds no adorner layer; RefreshAdorner lowers it once a
        /// layer is found.
        /// </summary>
        private bool m_mustRefreshAdorner;
        public bool MustRefreshAdorner
        {
            get
            {
                return m_mustRefreshAdorner;
            }
            set
            {
                m_mustRefreshAdorner = value;
            }
        }
        #endregion Properties

        #region Constructor
        /// <summary>
        ///  Default constructor
        /// </summary>
        /// <param name="_dataGrid"></param>
        /// <param name="_scrollContentPresenter"></param>
        /// <param name="_adornerInstance"></param>
        /// <param name="_customDataGridAdornerInfo"></param>
        public CustomDataGridAdorner(ClickableDataGrid _dataGrid, ScrollContentPresenter _scrollContentPresenter, FrameworkElement _adornerInstance, CustomDataGridAdornerInfo _customDataGridAdornerInfo) : base(_dataGrid)
        {
            try
            {
                InfraStaticPublic.Instance.Log.AddLog("Adorner", "Constructeur CustomDataGridAdorner");
                m_CustomDataGridAdornerInfo = _customDataGridAdornerInfo;
                m_CustomDataGridAdornerInfo.PropertyChanged += this.m_CustomDataGridAdornerInfo_PropertyChanged;
                m_DataGrid = _dataGrid;
                // The layer is looked up from the scroll content presenter, not from the grid, and
                // can be null when no adorner layer exists above that presenter.
                m_AdornerLayer = AdornerLayer.GetAdornerLayer(_scrollContentPresenter);
                if (m_AdornerLayer != null)
                {
                    InfraStaticPublic.Instance.Log.AddLog("Adorner", "Constructeur m_AdornerLayer.Add");
                    m_AdornerLayer.Add(this);

                    // Hit testing is off so that clicks pass through to the grid rows underneath;
                    // the 100 by 20 size at 10,0 is a default that RefreshData replaces at once,
                    // apart from Width, which it sets to 100 again.
                    this.IsHitTestVisible = false;
                    this.Width = 100.0;
                    this.Height = 20.0;
                    Left = 10;
                    Top = 0;

                    // The position is computed before the child is attached; the child is only
                    // used later, when layout arranges it.
                    RefreshData(true);

                    m_Child = _adornerInstance;
                    // The element is registered as both a logical and a visual child, and
                    // LogicalChildren and GetVisualChild return this same element.
                    AddLogicalChild(_adornerInstance);
                    AddVisualChild(_adornerInstance);
                }
                else
                {
                    // Without a layer the adorner is not shown; the flag tells the owner to call
                    // RefreshAdorner later.
                    m_mustRefreshAdorner = true;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Constructor

        #region Override
        protected override System.Windows.Size MeasureOverride(System.Windows.Size constraint)
        {
            Size mySize = constraint;
            try
            {
                // The desired size is the adorner's own Width and Height, whatever the constraint;
                // the constraint is returned only if this throws.
                mySize = new Size(Width, Height);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return mySize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            try
            {
                if (m_Child != null)
                {
                    // The child gets the rectangle at Left and Top with the adorner's size, and
                    // finalSize is returned unchanged.
                    m_Child.Arrange(new Rect(Left, Top, Width, Height));
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return finalSize;
        }

        protected override IEnumerator LogicalChildren
        {
            get
            {
                IEnumerator myEnumerator = null;
                try
                {
                    ArrayList list = new ArrayList() { m_Child };
                    myEnumerator = list.GetEnumerator();
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return myEnumerator;
            }
        }

        protected override int VisualChildrenCount
        {
            // A single visual child is always reported, so GetVisualChild returns m_Child for any
            // index.
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return m_Child;
        }

        protected override Geometry GetLayoutClip(Size layoutSlotSize)
        {
            // Set clip in order to hide it when datagrid row is clipped
            double rowClippedHeight = double.IsNaN(m_DataGrid.ColumnHeaderHeight) ? 28 : m_DataGrid.ColumnHeaderHeight;
            // The lower limit is the grid height minus the horizontal scroll bar, and the upper
            // limit is the header height, with the same 28 fallback that RefreshData uses.
            double rowClippedHeight2 = m_DataGrid.ActualHeight - m_DataGrid.HorizontalScrollHeight;

            double classTopPos = Top;

            double classHeight = Height;
            double classWidth = Width;
            double outX = Left;

            // Example: header 28, Top 10 and Height 60 give a clip starting at 28 with Height
            // 60+10-28=42, which hides the part under the header.
            if (classTopPos < rowClippedHeight)
            {
                classHeight += classTopPos - rowClippedHeight;
                classTopPos = rowClippedHeight;
            }
            // Example: ActualHeight 300 and a scroll bar of 17 give a limit of 283, so Top 250
            // with Height 60 is cut to Height 33.
            if ((classTopPos + classHeight) > rowClippedHeight2)
            {
                classHeight = rowClippedHeight2 - classTopPos;
            }

            // Rows entirely outside the band leave a negative height, and it is clamped to 0
            // because Rect rejects negative sizes; the clip then hides the child completely.
            if (classHeight < 0)
            {
                classHeight = 0;
            }

            // Horizontal scrolling can push Left below 0, and the clip then starts at 0 with the
            // hidden width removed: Left -30 with Width 100 gives a 70-wide clip at 0. The right
            // edge is not clipped.
            if (outX < 0)
            {
                classWidth += outX;
                outX = 0;
            }

            if (classWidth < 0)
            {
                classWidth = 0;
            }
            return new RectangleGeometry(new Rect(outX, classTopPos, classWidth, classHeight));
        }
        #endregion Override

        #region Functions
        /// <summary>
        /// Moves the adorner onto the layer of a possibly different presenter with a new element.
        /// The old child and the old layer membership are dropped first, so the old element is
        /// released before the constructor's setup is repeated.
        /// </summary>
        public void RefreshAdorner(ScrollContentPresenter _scrollContentPresenter, FrameworkElement _adornerInstance)
        {
            try
            {
                //Detach Current Adorner
                if (m_AdornerLayer != null)
                {
                    InfraStaticPublic.Instance.Log.AddLog("Adorner", "Constructeur DisconnectChild");
                    DisconnectChild();
                    m_AdornerLayer.Remove(this);
                    m_AdornerLayer = null;
                }
                //Attach new Adorner
                m_AdornerLayer = AdornerLayer.GetAdornerLayer(_scrollContentPresenter);
                if (m_AdornerLayer != null)
                {
                    try
                    {
                        InfraStaticPublic.Instance.Log.AddLog("Adorner", "Add Adorner");
                        m_AdornerLayer.Add(this);
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                        m_mustRefreshAdorner = false;
                    }

                    this.IsHitTestVisible = false;
                    this.Width = 100.0;
                    this.Height = 20.0;
                    Left = 10;
                    Top = 0;

                    RefreshData(true);

                    m_Child = _adornerInstance;
                    AddLogicalChild(_adornerInstance);
                    AddVisualChild(_adornerInstance);

                    // The flag is lowered only when a layer was found; otherwise it keeps its
                    // value and m_AdornerLayer stays null.
                    m_mustRefreshAdorner = false;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        ///  Refresh Location and Size of this adorner according to DataGrid current state
        /// </summary>
        /// <param name="_firstOne"></param>
        public void RefreshData(bool _firstOne = false)
        {
            try
            {
                InfraStaticPublic.Instance.Log.AddLog("Adorner", "RefreshData");
                // Horizontally, the child starts at 5, or at 20 when row headers are visible,
                // minus the horizontal scroll offset; for example, row headers with an offset of
                // 15 give Left 5.
                double rowHeight = m_DataGrid.GetRealRowHeight();
                Width = 100.0;
                // XAxis
                double start = 5.0;
                if ((m_DataGrid.HeadersVisibility & DataGridHeadersVisibility.Row) == DataGridHeadersVisibility.Row)
                {
                    start = 20.0;
                }
                start = start - m_DataGrid.ScrollHorizontalOffset;                
                Left = start;

                // YAxis
                Top = (m_CustomDataGridAdornerInfo.RowStartIndex - m_DataGrid.VerticalScrollOffset) * rowHeight + (double.IsNaN(m_DataGrid.ColumnHeaderHeight) ? 28 : m_DataGrid.ColumnHeaderHeight);
                //Add two because of the dataGrid row borders to avoid hiding them
                Top += 2;

                // Example: RowStartIndex 4, VerticalScrollOffset 1, row height 20 and header 28
                // give Top (4-1)*20+28+2=90, and RowCount 3 gives Height 60.
                Height = m_CustomDataGridAdornerInfo.RowCount * rowHeight;

                // Invalidating measure makes layout run MeasureOverride and ArrangeOverride again
                // with the new Left, Top and Height.
                InvalidateVisual();
                InvalidateMeasure();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        ///  Use to animate the size of the adorner
        /// </summary>
        /// <param name="_Value"></param>
        public void SetHeight(double _Value)
        {
            try
            {
                // With the default fill behavior, the animated value stays in effect after the 100
                // ms and takes precedence over Height values set directly, including those from
                // RefreshData.
                DoubleAnimation animationHeight = new DoubleAnimation(_Value, new Duration(TimeSpan.FromMilliseconds(100))); // constant #100ms
                BeginAnimation(HeightProperty, animationHeight);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        ///  Detatch child of the adorner
        /// </summary>
        private void DisconnectChild()
        {
            try
            {
                // The element is removed from both the logical tree and the visual tree, so that
                // it can be given a parent again.
                RemoveLogicalChild(m_Child);
                RemoveVisualChild(m_Child);
                m_Child = null;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        ///  Detatch this adorner
        /// </summary>
        public void Detatch()
        {
            try
            {
                InfraStaticPublic.Instance.Log.AddLog("Adorner", "Detatch");
                // The child is removed first, then the layer, then the subscription, so that later
                // PropertyChanged events no longer call RefreshData on a detached adorner.
                DisconnectChild();
                if (m_AdornerLayer != null)
                {
                    m_AdornerLayer.Remove(this);
                    m_AdornerLayer = null;
                }
                if (m_CustomDataGridAdornerInfo != null)
                {
                    m_CustomDataGridAdornerInfo.PropertyChanged -= this.m_CustomDataGridAdornerInfo_PropertyChanged;
                    m_CustomDataGridAdornerInfo = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Functions

        #region Private Functions
        /// <summary>
        ///  Update the adorner when channel infos changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CustomDataGridAdornerInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change, whatever its name, recomputes the position and size from the
            // info object.
            try
            {
                // update class
                RefreshData();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Private Functions
    }
}
