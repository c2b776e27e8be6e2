using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace LorviDor
{
    /// <summary>Button column whose cells can be disabled one by one (DataGridViewDisableButtonCell).</summary>
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            CellTemplate = new DataGridViewDisableButtonCell();
        }
    }

    /// <summary>Button cell that, when not Enabled, is drawn greyed out and ignores clicks.</summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        private bool m_Enabled = true;

        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; if (DataGridView != null && RowIndex >= 0) DataGridView.InvalidateCell(this); }
        }

        public override object Clone()
        {
            DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
            cell.m_Enabled = m_Enabled;
            return cell;
        }

        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            if (m_Enabled)
            {
                base.OnClick(e);
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            if (m_Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                using (SolidBrush back = new SolidBrush(cellStyle.BackColor))
                    graphics.FillRectangle(back, cellBounds);
            }
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }
            Rectangle button = cellBounds;
            Rectangle border = BorderWidths(advancedBorderStyle);
            button.X += border.X;
            button.Y += border.Y;
            button.Width -= border.Right + border.X;
            button.Height -= border.Bottom + border.Y;
            ButtonRenderer.DrawButton(graphics, button, PushButtonState.Disabled);
            if (FormattedValue is string)
            {
                TextRenderer.DrawText(graphics, (string)FormattedValue, DataGridView.Font, button, SystemColors.GrayText);
            }
        }
    }
}
