using System;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Logic action params that contains all parameters used to add keyword grid page action
    /// </summary>
    interface ILogicAddPageParams : ILogicActionParamsBase
    {
        ILogicKeywordGrid KwGrid { get; set; }
        /// <summary>
        /// A byte, so at most 256 tab positions.
        /// </summary>
        byte Tabindex { get; set; }
        string Tabname { get; set; }
        /// <summary>
        /// When true, listeners are told about the new page.
        /// </summary>
        Boolean Notify { get; set; }
    }
}
