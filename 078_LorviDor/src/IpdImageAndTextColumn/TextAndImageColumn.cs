/*
 * Draws an image to the left of a grid cell's text. The column stores a default image and installs
 * TextAndImageCell as its template; each cell returns its own image or else its column's, and
 * after the normal text painting it draws that image over the left of the cell. Both Clone
 * overrides copy the image reference, since the grid makes columns and cells by cloning.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LorviDor.IpdImageAndTextColumn
{
    /// <summary>Grid column of cells that draw an image before their text; Image is the default image of its cells.</summary>
    public class TextAndImageColumn : DataGridViewTextBoxColumn
    {
        private Image m_Image;

        public TextAndImageColumn()
        {
            // Each new row's cell in this column is a clone of this template.
            CellTemplate = new TextAndImageCell();
        }

        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        public override object Clone()
        {
            TextAndImageColumn column = (TextAndImageColumn)base.Clone();
            column.m_Image = m_Image;
            return column;
        }
    }

    /// <summary>Text cell that draws its Image (or the column's) at its left and its text after it.</summary>
    public class TextAndImageCell : DataGridViewTextBoxCell
    {
        private Image m_Image;

        public Image Image
        {
            get
            {
                TextAndImageColumn column = OwningColumn as TextAndImageColumn;
                // The cell's own image wins; the column's image is only the fallback.
                return m_Image ?? (column == null ? null : column.Image);
            }
            set
            {
                m_Image = value;
                if (value != null)
                {
                    // Only the left padding changes, to the image width plus 2, so the text starts
                    // after the image; setting null leaves the padding as it was.
                    Style.Padding = new Padding(value.Width + 2, Style.Padding.Top, Style.Padding.Right, Style.Padding.Bottom);
                }
            }
        }

        public override object Clone()
        {
            TextAndImageCell cell = (TextAndImageCell)base.Clone();
            cell.m_Image = m_Image;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // Base painting goes first, so the image is drawn over the cell's background.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            Image image = Image;
            if (image != null)
            {
                // The container saves the clip state, so the clip to cellBounds is undone by
                // EndContainer, and an image larger than the cell is cut at its edges.
                GraphicsContainer container = graphics.BeginContainer();
                graphics.SetClip(cellBounds);
                // Drawn at its own size at the cell's top left corner.
                graphics.DrawImageUnscaled(image, cellBounds.Location);
                graphics.EndContainer(container);
            }
        }
    }
}
