using System;
using System.Windows.Forms;
using RenlaNix;


namespace IpdDataGridControl
{
    /// <summary>
    /// Drag Item added in grid
    /// </summary>
    internal class DDColumn
    {
        public LanlaVo.Column Col;
        /// <summary>
        /// Starts as IntPtr.Zero, but both fields are always set by the constructor from the
        /// caller's values.
        /// </summary>
        public IntPtr HandleSource = IntPtr.Zero;
        /// <summary>
        /// Constructor for list persistance in grid
        /// </summary>
        /// <param name="_HandleSource">Hanlde of grid that generated this event</param>
        /// <param name="_Col">Column</param>
        public DDColumn(IntPtr _HandleSource, LanlaVo.Column _Col)
        {
            HandleSource = _HandleSource;
            Col = _Col;
        }
    }

    /// <summary>
    /// Event return for DD
    /// </summary>
    public class DragEventArg
    {
        private int m_RowID;
        private CIPRemoteConstants.GridElementType m_RowType;
        private eHighlightMode m_HighlightMode;
        private CExchangeObjects m_DragExchangeObject;
        private System.Windows.Forms.DragDropEffects m_DragDropEffects;
        private DragEventArgs m_DragEventArgs;

        public int RowID { get { return m_RowID; } }
        public CIPRemoteConstants.GridElementType RowType { get { return m_RowType; } }
        public eHighlightMode HighlightMode { get { return m_HighlightMode; } set { m_HighlightMode = value; } }
        public DragDropEffects DragDropEffects { get { return m_DragDropEffects; } set { m_DragDropEffects = value; } }
        public DragEventArgs DragEventArgs { get { return m_DragEventArgs; } set { m_DragEventArgs = value; } }
        public CExchangeObjects DragExchangeObject { get { return m_DragExchangeObject; } }
        

        /// <summary>
        /// Constructeur with only default DragDropEffects
        /// </summary>
        /// <param name="_RowID">Id DB of item</param>
        /// <param name="_RowType">GridElementType</param>
        /// <param name="_DragExchangeObject">Object transfert</param>
        /// <param name="_EventArgs">Generic Event arg</param>
        public DragEventArg(int _RowID, CIPRemoteConstants.GridElementType _RowType, CExchangeObjects _DragExchangeObject, DragEventArgs _EventArgs)
        {
            m_RowID = _RowID;
            m_RowType = _RowType;
            m_DragExchangeObject = _DragExchangeObject;
            m_DragEventArgs = _EventArgs;
        }

        /// <summary>
        /// Constructeur for HitTest, getting the highlight mode and the DragDropEffects
        /// </summary>
        /// <param name="_RowID">Id DB of item</param>
        /// <param name="_RowType">GridElementType</param>
        /// <param name="_HighlightMode">mode for drop at over row</param>
        /// <param name="_DragExchangeObject">Object transfert</param>
        /// <param name="_EventArgs">Generic Event arg</param>
        public DragEventArg(int _RowID, CIPRemoteConstants.GridElementType _RowType, eHighlightMode _HighlightMode, CExchangeObjects _DragExchangeObject, DragEventArgs _EventArgs)
        {
            m_RowID = _RowID;
            m_RowType = _RowType;
            m_HighlightMode = _HighlightMode;
            m_DragExchangeObject = _DragExchangeObject;
            m_DragEventArgs = _EventArgs;
        }
    }
}
