namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using System.Drawing;

    #region ILogicKeywordGridElemDragDrop
    /// <summary>   Interface for a dragged keyword grid element. </summary>
    internal interface ILogicKeywordGridElemDragDrop : ICloneable
    {
        #region Properties
        /// <summary>
        /// Id of the keyword or element in the db
        /// </summary>
        int PK { get; }

        /// <summary>
        /// are we coming from ListView
        /// </summary>
        bool FromListView { get; }

        /// <summary>
        /// Num 
        /// </summary>
        int Num { get; }

        /// <summary>
        /// TabID 
        /// </summary>
        int TabID { get; }
    
        /// <summary>
        /// BackColor 
        /// </summary>
        Color BackColor { get; }

        /// <summary>
        /// ForeColor 
        /// </summary>
        Color ForeColor { get; }
        #endregion
    }
    #endregion
}
