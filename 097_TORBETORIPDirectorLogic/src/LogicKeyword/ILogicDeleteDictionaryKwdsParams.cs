using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    /// <summary>
    /// Logic action params that contains all parameters used to delete dictionary action
    /// </summary>
    interface ILogicDeleteDictionaryKwdsParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Gets or sets the keyword tree
        /// </summary>
        ILogicKeywordTree Dictionary { get; set; }

        /// <summary>
        /// Gets or sets the keyword to delete
        /// </summary>
        List<ILogicNestedSetTreeNode<ILogicKeywordTreeElem>> KwdsToDelete { get; set; }
    }
}
