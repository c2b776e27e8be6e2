/*
 * Defines the grid column for IP address entry, with an IpdIpAddressCell as its cell template, so
 * cells created from the template are of that type. The CellTemplate setter rejects other cell
 * types, and Clone copies the column through the base implementation. An ArgumentException in
 * either member is logged rather than thrown.
 */
using System;

namespace LorviDor.IpdMaskedColumn
{
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Design;
    using System.Windows.Forms;

    /// <summary>
    /// IPアドレス入力用のデータグリッドビュー列
    /// </summary>
    public class IpdIpAddressColumn : DataGridViewColumn
    {
        //Log用
        private int m_LogType = 72;

        /// <summary>
        /// マスクカラム
        /// </summary>
        public IpdIpAddressColumn()
            : base(new IpdIpAddressCell())
        {
        }

        /// <summary>
        /// Gets or sets the CellTemplate to be used when creating new cells
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                try
                {
                    // Null is passed on to the base setter. A non-null template must be an
                    // IpdIpAddressCell or a subclass of it, so a plain DataGridViewTextBoxCell
                    // fails this check.
                    if (value != null && !typeof(IpdIpAddressCell).IsAssignableFrom(value.GetType()))
                    {
                        string msg = "Cell type is not based upon the MaskedTextBoxCell.";
                        // InvalidCastException is not an ArgumentException, so the catch below
                        // does not handle it and it reaches the caller.
                        throw new InvalidCastException(msg);
                    }
                    base.CellTemplate = value;
                }
                catch (ArgumentException ae)
                {
                    Log.CLog.Log.AddException(m_LogType, ae);
                }
            }
        }

        /// <summary>
        /// 列をコピーする
        /// </summary>
        /// <returns>列コピー</returns>
        public override object Clone()
        {
            try
            {
                // The as cast yields null rather than throwing if the copy is not an
                // IpdIpAddressColumn.
                return base.Clone() as IpdIpAddressColumn;
            }
            catch (ArgumentException ae)
            {
                Log.CLog.Log.AddException(m_LogType, ae);
                // After an ArgumentException has been logged, callers receive null instead of a
                // copy and must handle it.
                return null;
            }
        }
    }    
}
