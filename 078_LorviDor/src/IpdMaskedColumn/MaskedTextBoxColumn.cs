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
        public enum MaskType
        {
            Nothing,
            SecondFrame,
            Speed,
            OffsetTC,
            TimeCode = Nothing
        }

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
                if (value != null && !(value is MaskedTextBoxCell))
                {
                    throw new InvalidCastException("Cell type is not based upon the MaskedTextBoxCell.");
                }
                base.CellTemplate = value;
            }
        }

        public override object Clone()
        {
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
        public override Type EditType
        {
            get { return typeof(MaskedTextBoxEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            MaskedTextBoxEditingControl control = this.DataGridView.EditingControl as MaskedTextBoxEditingControl;
            MaskedTextBoxColumn column = this.OwningColumn as MaskedTextBoxColumn;
            if (control == null || column == null)
            {
                return;
            }
            control.maskType = column.maskType;
            control.VideoFormat = column.VideoFormat;
            control.Mask = column.Mask;
            control.PromptChar = column.PromptChar;
            control.TextMaskFormat = column.IncludeLiterals
                ? (column.IncludePrompt ? MaskFormat.IncludePromptAndLiterals : MaskFormat.IncludeLiterals)
                : (column.IncludePrompt ? MaskFormat.IncludePrompt : MaskFormat.ExcludePromptAndLiterals);
            control.ValidatingType = column.ValidatingType;
            control.Text = this.Value != null ? this.Value.ToString() : "";
        }
    }
}
