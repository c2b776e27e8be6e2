using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Represents a Keyword element
    /// </summary>
    interface ILogicKeywordTreeElem : ICloneable
    {
        #region Properties

        /// <summary>
        /// ID Elem
        /// Primary Key
        /// </summary>
        DataPrimitif<Int32> ID { get; }

        /// <summary>
        /// ID Parent
        /// null when the parent is the root element (Level 0)
        /// </summary>
        DataPrimitif<Int32> ParentID { get; }

        /// <summary>
        /// ID Dictionary
        /// </summary>
        DataPrimitif<Int32> KeywordTreeID { get; }

        /// <summary>
        /// ID Keyword
        /// </summary>
        DataPrimitif<Int32> KWID { get; }

        /// <summary>
        /// keyword value
        /// Used in bin tree -> 5.14 by example
        /// </summary>
        ILogicKeyword Keyword { get; set; }

        /// <summary>
        /// Is selected
        /// </summary>
        DataPrimitif<bool> IsSelected { get; }
        #endregion
    }
}
