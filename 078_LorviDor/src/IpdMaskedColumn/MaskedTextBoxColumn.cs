/*
 * Defines a grid column whose cells edit through a masked text box, and the cell type it uses. The
 * column stores its mask settings, plus a MaskType and a VideoFormat, and Clone carries them over.
 * When editing starts, the cell copies either the column's settings or its own mask into the
 * shared editing control. A cell may instead carry its own mask from its constructor. That mask is
 * used only when the cell is not in a MaskedTextBoxColumn.
 */
using System;
using System.Windows.Forms;

namespace LorviDor.IpdMaskedColumn
{
    /// <summary>
    /// DataGridView column whose cells are edited through MaskedTextBoxEditingControl: a time code
    /// (MaskType.Nothing / TimeCode, mask chosen from VideoFormat), an offset time code with its
    /// sign, a speed, or seconds and frames. Mask, PromptChar, IncludeLiterals, IncludePrompt and
    /// ValidatingType are handed to the editing control when a cell is edited.
    /// </summary>
    public class MaskedTextBoxColumn : DataGridViewColumn
    {
        /// <summary>
        /// Nothing and TimeCode share the value 0, and PlaylistID shares 5 with LSMID. A switch
        /// over this enum therefore cannot give either pair separate cases.
        /// </summary>
        public enum MaskType
        {
            Nothing,
            SecondFrame,
            Speed,
            OffsetTC,
            TimeCode = Nothing,
            IpdMixCompactMask = 4,
            LSMID = 5,
            LSM_ID = 6,
            PlaylistSequence = 7,
            listId = 8,
            ltcTCMaskType = 9,
            PlaylistID = LSMID,
        }

        /// <summary>
        /// Passed to the logger with any exception caught in Clone.
        /// </summary>
        private int m_LogType = 72;

        public MaskedTextBoxColumn()
            : base(new MaskedTextBoxCell())
        {
            Mask = "";
            PromptChar = '_';
            ValidatingType = null;
        }

        public string Mask { get; set; }
        public char PromptChar { get; set; }
        public bool IncludeLiterals { get; set; }
        public bool IncludePrompt { get; set; }
        public Type ValidatingType { get; set; }
        public MaskType maskType { get; set; }
        public byte VideoFormat { get; set; }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // Null passes this check; any other cell type is rejected so that editing always
                // gets a MaskedTextBoxCell.
                if (value != null && !(value is MaskedTextBoxCell))
                {
                    throw new InvalidCastException("Cell type is not based upon the MaskedTextBoxCell.");
                }
                base.CellTemplate = value;
            }
        }

        public override object Clone()
        {
            // The base clone creates the same column type but knows none of these properties, so
            // each one is copied by hand. An exception while copying is logged and the partly
            // filled clone is still returned.
            MaskedTextBoxColumn clone = (MaskedTextBoxColumn)base.Clone();
            try
            {
                clone.Mask = Mask;
                clone.PromptChar = PromptChar;
                clone.IncludeLiterals = IncludeLiterals;
                clone.IncludePrompt = IncludePrompt;
                clone.ValidatingType = ValidatingType;
                clone.maskType = maskType;
                clone.VideoFormat = VideoFormat;
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
            return clone;
        }
    }

    /// <summary>Cell of a MaskedTextBoxColumn: edits through MaskedTextBoxEditingControl set up from the column.</summary>
    public class MaskedTextBoxCell : DataGridViewTextBoxCell
    {
        // The cell's own mask, for a cell used outside a MaskedTextBoxColumn (null: the column's).
        private string m_Mask;
        /// <summary>
        /// Used only together with m_Mask, in the branch for a cell outside a MaskedTextBoxColumn.
        /// </summary>
        private MaskedTextBoxColumn.MaskType m_MaskType;
        private byte m_VideoFormat;

        public MaskedTextBoxCell()
        {
        }

        /// <summary>A cell with its own time code mask: "00:00:00:00", or seconds and frames "00:00" when not _TimeCode.</summary>
        public MaskedTextBoxCell(byte _VideoFormat, bool _TimeCode)
            : this(_VideoFormat, _TimeCode, _TimeCode)
        {
        }

        /// <summary>A cell with its own mask: [hours:][minutes:]seconds:frames.</summary>
        public MaskedTextBoxCell(byte _VideoFormat, bool _WithHours, bool _WithMinutes)
        {
            m_VideoFormat = _VideoFormat;
            // Examples: hours and minutes give "00:00:00:00"; minutes only gives "00:00:00";
            // neither gives "00:00" with SecondFrame.
            m_Mask = (_WithHours ? "00:" : "") + (_WithMinutes ? "00:" : "") + "00:00";
            m_MaskType = _WithHours || _WithMinutes ? MaskedTextBoxColumn.MaskType.TimeCode : MaskedTextBoxColumn.MaskType.SecondFrame;
        }

        public override object Clone()
        {
            MaskedTextBoxCell clone = (MaskedTextBoxCell)base.Clone();
            // Rows are created by cloning the template cell, so the per-cell mask must be copied
            // or new rows would fall back to no mask.
            clone.m_Mask = m_Mask;
            clone.m_MaskType = m_MaskType;
            clone.m_VideoFormat = m_VideoFormat;
            return clone;
        }

        public override Type EditType
        {
            get { return typeof(MaskedTextBoxEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call puts the initial value into the grid's editing control; the lines
            // below then replace its settings and text.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            MaskedTextBoxEditingControl control = this.DataGridView.EditingControl as MaskedTextBoxEditingControl;
            MaskedTextBoxColumn column = this.OwningColumn as MaskedTextBoxColumn;
            // The own-mask branch sets no PromptChar or ValidatingType, so the control keeps
            // whatever values it already has.
            if (control != null && column == null && m_Mask != null)
            {
                control.maskType = m_MaskType;
                control.VideoFormat = m_VideoFormat;
                control.Mask = m_Mask;
                control.TextMaskFormat = MaskFormat.IncludeLiterals;
                control.Text = this.Value != null ? this.Value.ToString() : "";
                return;
            }
            // A plain cell in another column type leaves the control as the base call set it up.
            if (control == null || column == null)
            {
                return;
            }
            control.maskType = column.maskType;
            control.VideoFormat = column.VideoFormat;
            control.Mask = column.Mask;
            control.PromptChar = column.PromptChar;
            // Two flags map to four formats. For example, IncludeLiterals true and IncludePrompt
            // false gives IncludeLiterals.
            control.TextMaskFormat = column.IncludeLiterals
                ? (column.IncludePrompt ? MaskFormat.IncludePromptAndLiterals : MaskFormat.IncludeLiterals)
                : (column.IncludePrompt ? MaskFormat.IncludePrompt : MaskFormat.ExcludePromptAndLiterals);
            control.ValidatingType = column.ValidatingType;
            // Text is set after Mask so the value is placed into the new mask rather than the
            // previous one.
            control.Text = this.Value != null ? this.Value.ToString() : "";
        }
    }
}
