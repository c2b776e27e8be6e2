using System;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Logic action params that contains all parameters used for triggering export of Dictionary
    /// </summary>
    interface ILogicExportDictionaryParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Destination file of the dictionary export.
        /// </summary>
        string FileName { get; set; }
        ILogicKeywordTree Dictionary { get; set; }
        Guid CallerGuid { get; set; }
    }
}
