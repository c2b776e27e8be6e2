using System;

namespace TORBETOR.IPDirector.Controler.CtrlData{
    /// <summary>
    /// A clip GPI also carries the track it sits on; HasTrack reports whether Track holds a defined
    /// value rather than the 0xFFFF marker.
    /// </summary>
    internal interface ICtrlTleClipGPI : ICtrlTleGPI, ICloneable{
        // track number where this GPI is
        // If the track is 0xFFFF, then this value it's not defined
        int Track {get;set;}
        bool HasTrack { get;}
        
    }
}
