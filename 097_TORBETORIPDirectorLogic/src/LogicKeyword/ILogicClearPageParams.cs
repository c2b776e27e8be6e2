using System;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Logic action params that contains all parameters used to clear keyword grid page action
    /// </summary>
    interface ILogicClearPageParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Grid and page index of the page to clear.
        /// </summary>
        ILogicKeywordGrid KwGrid { get; set; }
        byte Index { get; set; }
    }
}
