using System;

using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    /// <summary>
    /// Logic action params that contains all parameters used to import dictionary action
    /// </summary>
    interface ILogicImportDictionaryParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Source file and the caller to report to.
        /// </summary>
        String FileName { get; set; }
        Guid CallerGuid { get; set; }
    }
}
