/*
 * Update-clip cancel data that holds only a read-only ParentLink Guid.
 */
#pragma warning disable 1591

using System;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicUpdateClipCancelData
    {
        Guid ParentLink { get; }
    }
}
