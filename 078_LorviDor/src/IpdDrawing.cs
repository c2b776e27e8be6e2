using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>
    /// Painting shared by IpdLabel and IpdChannelControl: the rounded, vertically graded background
    /// of IpdPanel and IpdButton, and an image and a line of text placed in it. Alignments are the
    /// nine positions TopLeft .. BottomRight in that order, as in the controls' own enums.
    /// </summary>
    internal static class IpdDrawing
    {
        private static readonly ContentAlignment[] s_Alignments = new ContentAlignment[]
        {
            ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight,
            ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight,
            ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight
        };

        public static ContentAlignment ToContentAlignment(int _position)
        {
            return (_position >= 0 && _position < s_Alignments.Length) ? s_Alignments[_position] : ContentAlignment.MiddleCenter;
        }

        /// <summary>Fills the rounded rectangle with the gradient from colorFrom (top) to colorTo (bottom).</summary>
        public static void FillBackground(Graphics _g, Rectangle _rect, Color _colorFrom, Color _colorTo, float _radius)
        {
            if (_rect.Width <= 0 || _rect.Height <= 0)
            {
                return;
            }
            _g.SmoothingMode = SmoothingMode.AntiAlias;
            RoundedRectangle shape = new RoundedRectangle(_rect, RoundedCorner.All, _radius);
            using (LinearGradientBrush brush = new LinearGradientBrush(shape.ToRectangle(), _colorFrom, _colorTo, LinearGradientMode.Vertical))
            using (GraphicsPath path = shape.ToGraphicsPath())
            {
                Blend blend = new Blend();
                blend.Factors = new float[] { 0.0f, 0.1f, 0.2f, 0.3f, 0.4f, 1.0f };
                blend.Positions = new float[] { 0.0f, 0.20f, 0.49f, 0.65f, 0.98f, 1.0f };
                brush.Blend = blend;
                _g.FillPath(brush, path);
            }
        }

        /// <summary>Top left corner of a box of the given size placed at the alignment inside rect.</summary>
        public static Point Place(Rectangle _rect, Size _size, ContentAlignment _align)
        {
            int x = _rect.X, y = _rect.Y;
            if ((_align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                x += (_rect.Width - _size.Width) / 2;
            else if ((_align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                x = _rect.Right - _size.Width;
            if ((_align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                y += (_rect.Height - _size.Height) / 2;
            else if ((_align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                y = _rect.Bottom - _size.Height;
            return new Point(x, y);
        }

        /// <summary>
        /// Draws the image and the text inside rect. With imageBeforeText or textBeforeImage the image
        /// takes its own column at the left or right and the text is aligned in the rest; otherwise
        /// both are aligned over the whole rectangle. Text too wide for its room ends with "...".
        /// </summary>
        public static void DrawContent(Graphics _g, Rectangle _rect, Image _image, ContentAlignment _imageAlign,
            string _text, Font _font, Color _textColor, ContentAlignment _textAlign, bool _imageBeforeText, bool _textBeforeImage)
        {
            Rectangle textRect = _rect;
            if (_image != null)
            {
                Point imagePos;
                if (_imageBeforeText || _textBeforeImage)
                {
                    Rectangle column = new Rectangle(_imageBeforeText ? _rect.X : _rect.Right - _image.Width, _rect.Y, _image.Width, _rect.Height);
                    imagePos = Place(column, _image.Size, ContentAlignment.MiddleCenter);
                    textRect = new Rectangle(_imageBeforeText ? column.Right + 2 : _rect.X, _rect.Y, _rect.Width - _image.Width - 2, _rect.Height);
                }
                else
                {
                    imagePos = Place(_rect, _image.Size, _imageAlign);
                }
                _g.DrawImage(_image, imagePos.X, imagePos.Y, _image.Width, _image.Height);
            }
            if (!string.IsNullOrEmpty(_text) && _font != null)
            {
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
                if ((_textAlign & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                    flags |= TextFormatFlags.HorizontalCenter;
                else if ((_textAlign & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                    flags |= TextFormatFlags.Right;
                if ((_textAlign & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                    flags |= TextFormatFlags.VerticalCenter;
                else if ((_textAlign & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                    flags |= TextFormatFlags.Bottom;
                TextRenderer.DrawText(_g, _text, _font, textRect, _textColor, flags);
            }
        }

        /// <summary>The image at index in the list, or null when there is none.</summary>
        public static Image GetImage(ImageList _list, int _index)
        {
            return (_list != null && _index >= 0 && _index < _list.Images.Count) ? _list.Images[_index] : null;
        }
    }
}
