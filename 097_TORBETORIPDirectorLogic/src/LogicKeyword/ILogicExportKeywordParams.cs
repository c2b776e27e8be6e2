using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Logic action params that contains all parameters used to export keyword(s) action
    /// </summary>
    interface ILogicExportKeywordParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Keywords to export and their file.
        /// </summary>
        List<ILogicKeyword> Keywords { get; set; }
        string FileName { get; set; }
        Guid CallerGuid { get; set; }
    }
}
