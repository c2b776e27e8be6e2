using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;

    /// <summary>
    /// Logic action params that contains all parameters used to add keyword action
    /// </summary>
    interface ILogicAddKeywordParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Window that owns any dialog raised by the action.
        /// </summary>
        Guid ParentWindowGuid { get; set; }
        /// <summary>
        /// Keyword type together with its value text.
        /// </summary>
        CIPRemoteConstants.KeywordType Type { get; set; }
        string Value { get; set; }
    }
}
