/*
 * Declares the contract for an end-cue dialog: a GPI number with a list of candidate numbers, a
 * GPI type, and a duration and pulse duration held as strings, so any parsing falls to the
 * implementation. OK and cancel are get-only commands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlConfigEndCue : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand CancelCommand { get; }
        String Duration { get; set; }
        int GpiNumber { get; set; }
        List<int> GpiNumlist { get; set; }
        CIPRemoteConstants.GPIType GpiType { get; set; }
        ICommand OKCommand { get; }
        String PulseDuration { get; set; }
    }
}
