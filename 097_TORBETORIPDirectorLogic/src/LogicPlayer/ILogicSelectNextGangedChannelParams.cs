/*
 * Action parameters carrying only the Guid of the parent window for the selection.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSelectNextGangedChannelParams : ILogicActionParamsBase
    {
        Guid ParentWindow { get; set; }
    }
}
