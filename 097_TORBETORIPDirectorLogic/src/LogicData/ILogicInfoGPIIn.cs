/*
 * Settings for one GPI input: an enable flag, trigger, action, a short delay and an int channel.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInfoGPIIn
    {
        bool Enabled { get; set; }
        LogicGPITrigger Trigger { get; set; }
        LogicGPIAction Action { get; set; }
        short Delay { get; set; }
        int Channel { get; set; }
    }
}
