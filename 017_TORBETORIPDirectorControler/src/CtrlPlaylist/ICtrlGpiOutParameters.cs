/*
 * Declares the contract for a GPI output dialog: number, type, comment, pulse duration, advanced
 * delay with its type and candidate list, and link settings, confirmed by OK or cancel. Unlike
 * most contracts here, it extends only ICtrlLogicActionView and not IGfxViewModelSL.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlGpiOutParameters : ICtrlLogicActionView
    {
        String AdvancedDelay { get; set; }
        CIPRemoteConstants.MacroCommandeDelayType AdvancedDelayType { get; set; }
        String GpiComment { get; set; }
        int GpiNumber { get; set; }
        CIPRemoteConstants.GPIType GpiType { get; set; }
        CIPRemoteConstants.MacroCommandeLinkType LinkTo { get; set; }
        String LinkToExcept { get; set; }

        // Combo box 
        List<CIPRemoteConstants.MacroCommandeDelayType> AdvanceDelaylist { get; set; }
        String PulseDuration { get; set; }
        List<int> GpiNumlist { get; set; } 

        ICommand OKCommand { get; }
        ICommand CancelCommand { get; }

        /// <summary>
        /// The three _SelectionChanged methods take no arguments, so the new selection is not
        /// passed to them.
        /// </summary>
        void GpiType_SelectionChanged();
        void LinkTo_SelectionChanged();
        void AdvanceDelay_SelectionChanged();
    }
}
