/*
 * A small scheduler config: version, status and an installed flag, with Clone. It has no byte or
 * file methods.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicIPSchedulerConfig
    {
        ILogicIPSchedulerConfig Clone();
        bool IsInstalled { get; }
        string Version { get; set; }
        EnumStatus Status { get; set; }

    }
}
