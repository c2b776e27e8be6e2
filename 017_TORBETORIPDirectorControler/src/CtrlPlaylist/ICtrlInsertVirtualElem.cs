/*
 * Declares a controller contract that extends ICtrlLogicActionView with five read-only commands
 * and several settable values: TimeCodeGlobalInfo values for TCIN, TCOUT and Duration, clip name
 * and identifier strings, three boolean flags, and an ICtrlIpdBasedPlaylistElem.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlInsertVirtualElem : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        ICommand SetInCommand { get; }
        ICommand SetOutCommand { get; }
        ICommand SetDurationCommand { get; }

        TimeCodeGlobalInfo TCIN { get; set; }
        TimeCodeGlobalInfo TCOUT { get; set; }
        TimeCodeGlobalInfo Duration { get; set; }
        string ClipName { get; set; }
        string ClipVarID { get; set; }
        string ClipVarIDKey { get; set; }
        bool UseClipBoundaries { get; set; }
        bool UseVirtualElementBoundaries { get; set; }
        bool FillKeyMode { get; set; }

        ICtrlIpdBasedPlaylistElem VirtualElem { get; set; }

        /// <summary>
        /// CheckVarID and Init take no arguments and return nothing, so they work only on the state
        /// behind these properties or inside the implementation.
        /// </summary>
        void CheckVarID();
        void Init();
    }
}
