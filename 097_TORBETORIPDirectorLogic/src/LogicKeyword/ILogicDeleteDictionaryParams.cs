using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    /// <summary>
    /// Logic action params that contains all parameters used to delete dictionary action
    /// </summary>
    interface ILogicDeleteDictionaryParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Gets or sets the keyword tree
        /// </summary>
        ILogicKeywordTree Dictionary { get; set; }

        /// <summary>
        /// Identifies the caller so replies go back to it.
        /// </summary>
        Guid CallerGuid { get; set; }
    }
}
