/*
 * Settings for one GPI output; Advanced, Delay and PulseDuration are Int16, so each stays within
 * -32768 to 32767.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlInfoGPIOut
    {
        int Index { get; set; }
        Int16 Advanced { get; set; }
        Int16 Delay { get; set; }
        Boolean Enabled { get; set; }
        Int16 PulseDuration { get; set; }
        CtrlGPIAction Action { get; set; }
        CtrlGPITrigger Trigger { get; set; }
    }
}
