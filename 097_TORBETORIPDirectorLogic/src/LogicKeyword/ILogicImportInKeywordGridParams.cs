using System;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Logic action params that contains all parameters used to import in keyword grid action
    /// </summary>
    interface ILogicImportInKeywordGridParams : ILogicActionParamsBase
    {
        ILogicKeywordGrid Grid { get; set; }
        String FullFilePath { get; set; }
        /// <summary>
        /// Selects XML import for the file at FullFilePath.
        /// </summary>
        Boolean IsXmlImport { get; set; }
        Guid CallerGuid { get; set; }
        Guid ParentWindowGuid { get; set; }
    }
}
