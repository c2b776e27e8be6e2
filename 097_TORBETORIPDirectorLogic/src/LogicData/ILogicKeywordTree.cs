using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Represents a Keyword dictionary
    /// </summary>
    interface ILogicKeywordTree : ICloneable
    {
        #region Properties

        /// <summary>
        /// Dictionary ID
        /// </summary>
        DataPrimitif<Int32> ID { get; }

        /// <summary>
        /// Dictionary Name
        /// </summary>
        DataPrimitif<string> Name { get; }

        /// <summary>
        /// Keyword dictionay description
        /// </summary>
        DataPrimitif<string> Description { get; }

        /// <summary>
        /// Usr locker
        /// </summary>
        DataPrimitif<Int32> LockedBy { get; }

        /// <summary>
        /// Lock date
        /// </summary>
        DataPrimitif<DateTime> Date { get; }

        /// <summary>
        /// Name listed in IPD
        /// </summary>
        DataPrimitif<string> DisplayedName { get; }

        /// <summary>
        /// 3rd pary ID
        /// </summary>
        DataPrimitif<string> ThirdPartyID { get; }
        /// <summary>
        /// Global ID used by replay with XT
        /// </summary>
        DataPrimitif<Guid> Guid { get; }
        #endregion
    }
}
