using System;

using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;

    /// <summary>
    /// Logic action params that contains all parameters used to create keyword grid action
    /// </summary>
    interface ILogicCreateKeywordGridParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Grid definition to create.
        /// </summary>
        ILogicKeywordGrid Grid { get; set; }
        Guid ParentWindowGuid { get; set; }
    }
}
