/*
 * Shows an integer cell value in a DataGridView as a gradient bar with a centred percentage label.
 * The column type holds the range and bar colours and uses the cell type as its template. Each
 * cell reads those settings from its owning column while painting. Cells in a column of any other
 * type fall back to the defaults of a fresh column, which draw no bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLog = Log.CLog;

namespace LorviDor
{
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class IpdProgressColumn : DataGridViewTextBoxColumn
    {
        private int m_LogType = 79;

        private int m_MinValue;
        public int MinValue
        {
            get
            {
                return m_MinValue;
            }
            set
            {
                m_MinValue = value;
            }
        }

        private int m_MaxValue;
        public int MaxValue
        {
            get
            {
                return m_MaxValue;
            }
            set
            {
                m_MaxValue = value;
            }
        }

        private Color m_ProgressBarBeginColor;
        public Color ProgressBarBeginColor
        {
            get
            {
                return m_ProgressBarBeginColor;
            }
            set
            {
                m_ProgressBarBeginColor = value;
            }
        }

        private Color m_ProgressBarEndColor;
        public Color ProgressBarEndColor
        {
            get
            {
                return m_ProgressBarEndColor;
            }
            set
            {
                m_ProgressBarEndColor = value;
            }
        }

        public IpdProgressColumn()
        {
            try
            {
                // With both bounds at 0 the paint code draws no bar until MaxValue is set above
                // MinValue.
                m_MinValue = 0;
                m_MaxValue = 0;
                m_ProgressBarBeginColor = Color.Red;
                m_ProgressBarEndColor = Color.Red;
                this.CellTemplate = new IpdProgressCell();
                this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public override object Clone()
        {
            try
            {
                // base.Clone creates a new column of this type but does not carry these custom
                // fields, so they are copied explicitly.
                IpdProgressColumn col = base.Clone() as IpdProgressColumn;
                col.MinValue = m_MinValue;
                col.MaxValue = m_MaxValue;
                col.ProgressBarBeginColor = m_ProgressBarBeginColor;
                col.ProgressBarEndColor = m_ProgressBarEndColor;
                return col;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }
    }

    public class IpdProgressCell : DataGridViewTextBoxCell
    {
        private int m_LogType = 80;

        public IpdProgressCell()
        {
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            try
            {
                // The caller's paint parts are replaced by a set without ContentForeground, so the
                // base paint draws no value text and only the label drawn below appears.
                paintParts = DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground;
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

                // Drawing uses the displayed part of the cell, cut to the visible area, rather
                // than cellBounds. An empty rectangle makes the gradient brush constructor throw,
                // and the outer catch logs it.
                Rectangle cellDisplayRect = this.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, rowIndex, true);
                if (this.DataGridView[this.ColumnIndex, rowIndex].Value != null)
                {
                    int nProcent;
                    try
                    {
                        nProcent = Convert.ToInt32(this.DataGridView[this.ColumnIndex, rowIndex].Value);
                    }
                    catch
                    {
                        // Values that cannot be converted to an integer paint as 0.
                        nProcent = 0;
                    }

                    IpdProgressColumn ipdProgressColumn;

                    if (this.DataGridView.Columns[this.ColumnIndex] is IpdProgressColumn)
                    {
                        ipdProgressColumn = (IpdProgressColumn)this.DataGridView.Columns[this.ColumnIndex];
                    }
                    else
                    {
                        ipdProgressColumn = new IpdProgressColumn();
                    }

                    int nWidth;
                    if (ipdProgressColumn.MaxValue > ipdProgressColumn.MinValue)
                    {
                        // A 1-pixel inset on each side leaves Width-2 for the bar. For example, a
                        // width of 102 with range 0..100 and value 50 gives 100*50/100 = 50
                        // pixels, using integer division.
                        nWidth = (cellDisplayRect.Width - 2) * (nProcent - ipdProgressColumn.MinValue) / (ipdProgressColumn.MaxValue - ipdProgressColumn.MinValue);
                    }
                    else
                    {
                        nWidth = 0;
                    }

                    // The gradient spans the whole display rectangle, so a partial bar shows only
                    // the start of the colour run.
                    using (LinearGradientBrush barBrush = new LinearGradientBrush(cellDisplayRect, ipdProgressColumn.ProgressBarBeginColor, ipdProgressColumn.ProgressBarEndColor, LinearGradientMode.Horizontal))
                    {
                        graphics.FillRectangle(barBrush,
                                            new Rectangle(cellDisplayRect.X + 1, cellDisplayRect.Y + 1, nWidth, cellDisplayRect.Height - 2));
                    }

                    // The "00" format pads to two digits: 5 gives "05 %", and 123 gives "123 %".
                    string text = nProcent.ToString("00") + " %";
                    SizeF fonSize = graphics.MeasureString(text, SystemFonts.DefaultFont);

                    // Characters are removed from the end until the label fits the cell width. The
                    // length check stops the loop once the text is empty.
                    while (fonSize.Width > cellDisplayRect.Width)
                    {
                        if (text.Length == 0)
                            break;
                        text = text.Remove(text.Length - 1, 1);
                        fonSize = graphics.MeasureString(text, SystemFonts.DefaultFont);
                    }

                    graphics.DrawString(text, SystemFonts.DefaultFont, Brushes.Black, new PointF((float)(cellDisplayRect.X + cellDisplayRect.Width / 2 - fonSize.Width / 2), (float)(cellDisplayRect.Y + cellDisplayRect.Height / 2 - fonSize.Height / 2)));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public override object Clone()
        {
            try
            {
                // The cell has no state of its own, so the base clone is enough.
                return base.Clone() as IpdProgressCell;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }
    }
}
