/*
 * Describes an edit point between a left block and a right block, with a third block for slip or
 * slide; each block has its own index, and the edit point has a trim mode.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTleTransition : ICloneable
    {
        ICtrlTleBlock BLeft                {get;set;}
        ICtrlTleBlock BRight               {get;set;}
        ICtrlTleBlock BSlipSlide           {get;set;}
        int IndexLeft                      {get;set;}
        int IndexRight                     {get;set;}
        int IndexSlipSlide                 {get;set;}
        CtrlTleTransitionMode TransitionMode  {get;set;}
        void SetTrimMode(CtrlTleTransitionMode _mode);
        TimeCode GetRelevantTransitionTimecode();
    }
}
