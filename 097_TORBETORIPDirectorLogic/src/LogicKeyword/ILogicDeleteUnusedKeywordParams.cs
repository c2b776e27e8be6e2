using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Logic action params that contains all parameters used to delete unused keyword action
    /// </summary>
    interface ILogicDeleteUnusedKeywordParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Gets or sets the keyword list
        /// </summary>
        IList<ILogicKeyword> Keyword { get; set; }
    }
}
