/*
 * Extends ILogicInfoGPIIn with settable settings for one GPI input: an enabled flag, a short
 * delay, an action, a trigger and an integer channel. It also adds mapping to and from
 * IDAInfoGPIIn.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What InfoGPIIn offers through this interface.
    /// </summary>
    internal interface ILogicInfoGPIInInternal : ILogicInfoGPIIn
    {
        bool Enabled { get; set; }
        /// <summary>
        /// Delay is a short, so its range is limited to the Int16 range.
        /// </summary>
        short Delay { get; set; }
        LogicGPIAction Action { get; set; }
        LogicGPITrigger Trigger { get; set; }
        int Channel { get; set; }
        void From(IDAInfoGPIIn _obj);
        IDAInfoGPIIn To();
    }
}
