/*
 * Supplies the grid cell for IP address entry: the grid asks EditType which editing control to
 * use, then calls InitializeEditingControl, which copies the cell's stored value as text into that
 * control. An ArgumentException raised during this setup is logged rather than passed to the
 * caller.
 */
using System;

namespace LorviDor.IpdMaskedColumn
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    /// <summary>
    /// IPアドレス入力用のデータグリッドビューセル
    /// </summary>
    internal class IpdIpAddressCell : DataGridViewTextBoxCell
    {
        //Log用
        private int m_LogType = 72;
        /// <summary>
        /// マスクセル
        /// </summary>
        public IpdIpAddressCell()
            : base()
        {
        }
        /// <summary>
        /// 編集コントロールを初期化し、セルの値を編集コントロールに設定する
        /// </summary>
        /// <param name="rowIndex">行位置のインデックス</param>
        /// <param name="initialFormattedValue">デフォルト値</param>
        /// <param name="dataGridViewCellStyle">セルスタイル</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            try
            {
                // The base call runs first so that the grid's own setup of the editing control is
                // done before its Text is overwritten below.
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                IpdIpAddressEditingControl ctl = this.DataGridView.EditingControl as IpdIpAddressEditingControl;
                DataGridViewColumn c = this.OwningColumn;
                // Text is copied only when the cell belongs to an IpdIpAddressColumn; in any other
                // column the control keeps what the base call set.
                if (c is IpdIpAddressColumn)
                {
                    // The raw Value is used, not initialFormattedValue: a null Value gives null
                    // Text, and any other object is shown through ToString.
                    ctl.Text = this.Value != null ? this.Value.ToString() : null;
                }
            }
            catch (ArgumentException ae)
            {
                // The exception is recorded under the log category in m_LogType and is not
                // rethrown, so the method returns normally.
                Log.CLog.Log.AddException(m_LogType, ae);
            }
        }

        /// <summary>
        /// Gets the type of the cell's editing control
        /// </summary>
        public override Type EditType
        {
            get
            {
                // When editing of this cell begins, the grid uses an editing control of this type,
                // which InitializeEditingControl then reads.
                return typeof(IpdIpAddressEditingControl);
            }
        }

        /// <summary>
        /// TriState列挙値からbool値に変換する
        /// </summary>
        /// <param name="tri">三状態値</param>
        /// <returns>三状態値の真偽値</returns>
        protected static bool BoolFromTri(DataGridViewTriState tri)
        {
            try
            {
                // Only True maps to true; NotSet and False both give false.
                return tri == DataGridViewTriState.True;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
