using System;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Logic action params that contains all parameters used to delete keyword grid page action
    /// </summary>
    interface ILogicDeletePageParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Page index within KwGrid; Notify controls listener updates.
        /// </summary>
        ILogicKeywordGrid KwGrid { get; set; }
        byte Index { get; set; }
        Boolean Notify { get; set; }
    }
}
