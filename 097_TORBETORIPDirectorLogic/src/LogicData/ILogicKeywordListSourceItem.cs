using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Represents a Keyword ListSourceItem in the DB
    /// </summary>
    interface ILogicKeywordListSourceItem : ICloneable
    {
        #region Properties

        /// <summary>
        /// Guid
        /// </summary>
        DataPrimitif<Int32> ID { get; }

        /// <summary>
        /// Name
        /// </summary>
        DataPrimitif<string> Name { get; }

        /// <summary>
        /// Is Grid
        /// </summary>
        DataPrimitif<bool> IsGrid { get; }

        /// <summary>
        /// Is Tree
        /// </summary>
        DataPrimitif<bool> IsTree { get; }
        #endregion
    }
}
