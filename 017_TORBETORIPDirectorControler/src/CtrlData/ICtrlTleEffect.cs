/*
 * Describes an effect node in the timeline tree: its type code, duration, position and GPI
 * advance, and the GPI settings for its start and end; it can be cloned and has a parent node.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData{
    internal interface ICtrlTleEffect : ICtrlTleNode, ICloneable{
        byte Type                               {get;set;}
        TimeCode Duration                       {get;set;}
        int GPIAdvance                          {get;set;}
        CtrlEffectPosition Pos                  {get;set;}
        ICtrlTleEffectGPI GpiStart              {get;set;} 
        ICtrlTleEffectGPI GpiEnd                {get;set;}
    }
}
