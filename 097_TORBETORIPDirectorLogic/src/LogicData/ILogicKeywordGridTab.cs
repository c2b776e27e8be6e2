using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Represents a keyword grid in the database
    /// </summary>
    interface ILogicKeywordGridTab : ICloneable, IEquatable<ILogicKeywordGridTab>
    {
        #region Properties

        /// <summary>
        /// Tab ID
        /// </summary>
        DataPrimitif<Int32> ID { get; set; }

        /// <summary>
        /// Real Table ID (On Database)
        /// </summary>
        DataPrimitif<Int32> KWGridID { get; }

        /// <summary>
        /// Tab name 
        /// </summary>
        DataPrimitif<string> Name { get; }

        /// <summary>
        /// Tab order
        /// </summary>
        DataPrimitif<byte> Number { get; }

        /// <summary>
        /// Dictionnary keyword
        /// key -> Element Guid
        /// Val -> Elem
        /// </summary>
        Dictionary<Int32, ILogicKeywordGridElem> KeywordGridItem { get; set; }
        #endregion
    }
}
