/*
 * Measures where a data grid row sits inside a container element and packs the result into a
 * read-only record of position, level, height and visibility. The extension method maps the row's
 * bounds into the container's coordinates. It then judges full visibility after shifting the top
 * down by the header block and the bottom down by the scroll height.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    public class WPFClickableDataGridRowDetails
    {
        public double Position { get { return m_Position; } }  
        public double Level { get { return m_Level; } }
        public double Height { get { return m_Height; } }
        public bool IsHeader { get { return m_IsHeader; } }
        public bool IsVisible { get { return m_IsVisible; } }
        public bool IsCompletelyVisible { get { return m_IsCompletelyVisible; } }
 
        private double m_Position = Double.NaN;
        private double m_Level = Double.NaN;
        private double m_Height = Double.NaN;
        private bool m_IsHeader = false;
        private bool m_IsVisible = false;
        private bool m_IsCompletelyVisible = false;

        public WPFClickableDataGridRowDetails(double _position, double _level, double _height, bool _isHeader, bool _isVisible, bool _isCompletelyVisible)
        {
            m_Position = _position;
            m_Level = _level;
            m_Height = _height;
            m_IsHeader = _isHeader;
            m_IsVisible = _isVisible;
            m_IsCompletelyVisible = _isCompletelyVisible;
        }
    }

    public static class WPFClickableDataGridRowDetailsStatic
    {
        public static WPFClickableDataGridRowDetails ToWPFClickableDataGridRowDetailsStatic(this DataGridRow _dataGridRow, double _listPosition, double _level, FrameworkElement _container, double _headerHeight, double _nbHeader, double _scrollHeight)
        {
            if (_dataGridRow != null && _container != null)
            {
                // Total space taken by headers: for example, a header height of 25 with 2 headers
                // gives 50.
                double headerSizeInList = _headerHeight * _nbHeader;

                // TransformToAncestor requires the container to be an ancestor of the row in the
                // visual tree.
                Rect bounds = _dataGridRow.TransformToAncestor(_container).TransformBounds(new Rect(0.0, 0.0, _dataGridRow.ActualWidth, _dataGridRow.ActualHeight));
                Rect rectContainer = new Rect(0, 0, _container.ActualWidth, _container.ActualHeight);

                // Only the vertical extent is tested, since both points use the container's own X.
                // Take a container 400 high and a row spanning 10 to 380, with 50 of headers and a
                // scroll height of 30: this gives points 60 and 410, so the row is not completely
                // visible. IsHeader is always false from here.
                return new WPFClickableDataGridRowDetails(_listPosition, _level, bounds.Height, false, _dataGridRow.IsVisible, (rectContainer.Contains(rectContainer.X, bounds.Top + headerSizeInList) && rectContainer.Contains(rectContainer.X, bounds.Bottom + _scrollHeight)));
            }
            // A null row or a null container gives null rather than a record.
            return null;
        }
    }
}
