using System;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// A GPI trigger described by number, type and pulse duration.
    /// </summary>
    internal interface ICtrlTleGPI : ICloneable
    {
        // gpi number in the server
        int GpiNum {get;set;}
        // type de GPI
        CtrlGPIType GpiType {get;set;}
        // duration of the GPI
        int PulseDuration {get;set;}
        //indicate if the gpi has a gpiNum, gpi Type and a duration
        bool HasNum {get;}
        /// <summary>
        /// Check HasType and HasDur before using GpiType and PulseDuration, because a GPI may leave
        /// any of the three unset.
        /// </summary>
        bool HasType {get;}
        bool HasDur {get;}
    }
}
