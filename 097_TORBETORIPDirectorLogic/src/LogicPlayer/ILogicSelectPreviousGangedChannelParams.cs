/*
 * Carries only a parent window Guid, the same shape as the next-ganged-channel parameters.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSelectPreviousGangedChannelParams : ILogicActionParamsBase
    {
        Guid ParentWindow { get; set; }
    }
}
