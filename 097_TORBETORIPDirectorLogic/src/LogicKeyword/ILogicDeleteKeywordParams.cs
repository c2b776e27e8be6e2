using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Logic action params that contains all parameters used to delete keyword action
    /// </summary>
    interface ILogicDeleteKeywordParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Gets or sets the keyword list
        /// </summary>
        List<ILogicKeyword> KeywordList { get; set; }
        
        /// <summary>
        /// Gets or sets the window owner guid
        /// </summary>
        Guid WindowOwner { get; set; } 
    }
}
