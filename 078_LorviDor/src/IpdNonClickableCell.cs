/*
 * A button cell whose own click, key, mouse and enter handling is overridden with empty bodies, so
 * the cell ignores user interaction. Drawing still uses the base button painting, so it looks like
 * a normal button but never reacts to input.
 */
using System;
using System.Windows.Forms;

namespace LorviDor
{
    public class IpdNonClickableCell : DataGridViewButtonCell
    {
        /// <summary>
        /// Returning false lets a click leave a shared row shared, because the cell has no per-row
        /// press state to keep.
        /// </summary>
        protected override bool MouseClickUnsharesRow(DataGridViewCellMouseEventArgs e)
        {
            return false;
        }
        protected override void OnClick(DataGridViewCellEventArgs e)
        {
        }
        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
        }
        protected override void OnContentDoubleClick(DataGridViewCellEventArgs e)
        {
        }
        protected override void OnDoubleClick(DataGridViewCellEventArgs e)
        {
        }
        protected override void OnEnter(int rowIndex, bool throughMouseClick)
        {
        }
        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
        }
        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
        }
        protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
        {
        }
        /// <summary>
        /// Each empty mouse override skips the base button handling, which would update the
        /// button's pressed look.
        /// </summary>
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
        }
        protected override void OnMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
        }
        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
        }
        protected override void OnMouseEnter(int rowIndex)
        {
        }
        protected override void OnMouseLeave(int rowIndex)
        {
        }
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
        }
        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
        }
        protected override void Paint(System.Drawing.Graphics graphics, 
        System.Drawing.Rectangle clipBounds, 
        System.Drawing.Rectangle cellBounds, 
        int rowIndex, 
        DataGridViewElementStates cellState, 
        object value, 
        object formattedValue, 
        string errorText, 
        DataGridViewCellStyle cellStyle, 
        DataGridViewAdvancedBorderStyle advancedBorderStyle, 
        DataGridViewPaintParts paintParts)
        {
            // Paint only forwards to the base, so the cell is drawn exactly like an ordinary
            // button cell.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }
        public override object Clone()
        {
            try
            {
                // The base button cell clones into the runtime type of this cell, so the cast
                // gives an IpdNonClickableCell.
                return base.Clone() as IpdNonClickableCell;
            }
            catch (Exception)
            {

            }

            // If cloning throws, the caller gets null instead of the exception.
            return null;
        }
    }
}
