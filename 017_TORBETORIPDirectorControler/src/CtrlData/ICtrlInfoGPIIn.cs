/*
 * Settings for one GPI input: its index, enabled flag, action, trigger, three channel integers and
 * a TriggerExcepts string.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlInfoGPIIn
    {
        int Index { get; set; }
        Boolean Enabled { get; set; }
        /// <summary>
        /// Delay is an Int16, so it stays within -32768 to 32767.
        /// </summary>
        Int16 Delay { get; set; }
        CtrlGPIAction Action { get; set; }
        CtrlGPITrigger Trigger { get; set; }
        int Channel { get; set; }
        int ChannelNumber { get; set; }
        int ChannelIndex { get; set; }
        string TriggerExcepts { get; set; }
    }
}
