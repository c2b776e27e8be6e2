using System;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Logic action params that contains all parameters used for triggering export of Keyword Grid
    /// </summary>
    interface ILogicExportKeywordGridParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Grid to export and its destination file.
        /// </summary>
        ILogicKeywordGrid CurrentKWGrid { get; set; }
        string FileName { get; set; }
        Guid CallerGuid { get; set; }
    }
}
