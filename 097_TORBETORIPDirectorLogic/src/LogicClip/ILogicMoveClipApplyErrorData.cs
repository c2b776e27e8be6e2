/*
 * Move-clip apply error data: the ParentLink Guid plus the ReturnCode of the function.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicMoveClipApplyErrorData
    {
        Guid ParentLink { get; }
        
        ReturnCode RcFct { get; }
    }
}
