/*
 * Extends ICtrlLogicActionView with cancel and OK commands, an ICtrlPLTransitionParam bundle and a
 * byte VideoFormat. It also declares four methods that are called directly rather than through
 * commands.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlVA_Effect : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        ICtrlPLTransitionParam Params { get; set; }
        byte VideoFormat { get; set; }

        void CustomizeEffectDuration();
        void Init();
        /// <summary>
        /// Receives an int index instead of a duration value.
        /// </summary>
        void EffectDurationChanged(int _selectedIndex);
        void CheckWipe();
    }
}
