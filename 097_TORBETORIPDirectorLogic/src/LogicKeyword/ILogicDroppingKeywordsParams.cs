using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Logic action params that contains all parameters used to drop keyword action
    /// </summary>
    interface ILogicDroppingKeywordsParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Despite the Id name, holds the grid object itself.
        /// </summary>
        ILogicKeywordGrid InGridId { get; set; }
        byte DropAtTabNum { get; set; }
        int DropStartAtNum { get; set; }
        IList<ILogicKeyword> Keywords { get; set; }
    }
}
