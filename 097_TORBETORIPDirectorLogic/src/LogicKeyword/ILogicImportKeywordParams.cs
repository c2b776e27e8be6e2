using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;
    /// <summary>
    /// Logic action params that contains all parameters used to import keyword(s) action
    /// </summary>
    interface ILogicImportKeywordParams : ILogicActionParamsBase
    {
        string FileTitleName { get; set; }
        /// <summary>
        /// Raw keyword strings to import, named by FileTitleName.
        /// </summary>
        List<string> KeywordsValues { get; set; }
        Guid CallerGuid { get; set; }
    }
}
