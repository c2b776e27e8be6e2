namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using System.Drawing;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    #region ILogicKeywordGridElem
    /// <summary>   Interface for logic keyword grid element. </summary>
    internal interface ILogicKeywordGridElem : ICloneable, IEquatable<ILogicKeywordGridElem>
    {
        #region Properties

        /// <summary>
        /// keyword of the keyword grid
        /// </summary>
        ILogicKeyword Keyword { get; set; }

        /// <summary>
        /// id of the keyword or element in the db
        /// </summary>
        DataPrimitif<int> Num {get; }

        /// <summary>
        /// Id of the tab in the keyword grid
        /// </summary>
        DataPrimitif<int> TabID { get; }

        /// <summary>
        /// Coordinates in the view keyword grid
        /// </summary>
        DataPrimitif<byte> X {get; }

        /// <summary>
        /// Coordinates in the view keyword grid
        /// </summary>
        DataPrimitif<byte> Y {get; }

        /// <summary>
        /// Background Color of the keyword
        /// </summary>
        Color  BackColor { get; set; }

        /// <summary>
        /// Fore color of the keyword
        /// </summary>
        Color ForeColor { get; set; }

        /// <summary>
        /// keyword hided from the view
        /// </summary>
        DataPrimitif<Boolean> Hide { get; }

        #endregion
    }
    #endregion
}
