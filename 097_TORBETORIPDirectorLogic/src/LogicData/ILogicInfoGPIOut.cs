/*
 * Settings for one GPI output: an enable flag, trigger, action and three short timings; unlike
 * ILogicInfoGPIIn it has no Channel.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInfoGPIOut
    {
        bool Enabled { get; set; }
        LogicGPITrigger Trigger { get; set; }
        LogicGPIAction Action { get; set; }
        short Advanced { get; set; }
        short PulseDuration { get; set; }
        short Delay { get; set; }
    }
}
