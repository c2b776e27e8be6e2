/*
 * Check step of the delete-keyword action, typed on its params with an int result, and carrying
 * the owning window's Guid.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;

    /// <summary>
    /// Interface for DeleteKeywordCheck
    /// </summary>
    interface ILogicDeleteKeywordCheck : ILogicActionCheckBase<ILogicDeleteKeywordParams, int>
    {
        Guid WindowOwner { get; set; }
    }
}
