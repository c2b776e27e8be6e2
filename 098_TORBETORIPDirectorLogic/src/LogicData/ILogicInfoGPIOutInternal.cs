/*
 * Extends ILogicInfoGPIOut with settable settings for one GPI output: short advance, delay and
 * pulse duration, an enabled flag, an action and a trigger. It also adds mapping to and from
 * IDAInfoGPIOut.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What InfoGPIOut offers through this interface.
    /// </summary>
    internal interface ILogicInfoGPIOutInternal : ILogicInfoGPIOut
    {
        /// <summary>
        /// Advanced, Delay and PulseDuration are all shorts, so each is limited to the Int16 range.
        /// </summary>
        short Advanced { get; set; }
        short Delay { get; set; }
        bool Enabled { get; set; }
        short PulseDuration { get; set; }
        LogicGPIAction Action { get; set; }
        LogicGPITrigger Trigger { get; set; }
        void From(IDAInfoGPIOut _obj);
        IDAInfoGPIOut To();
    }
}
