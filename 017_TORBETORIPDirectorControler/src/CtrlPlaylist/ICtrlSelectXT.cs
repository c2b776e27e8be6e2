/*
 * Extends ICtrlLogicActionView with cancel and OK commands, two flags, and a list of
 * ICtrlXTInfoCopyMovePlaylist entries with a selected entry.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlSelectXT : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        bool ImportClip { get; set; }
        bool FromImport { get; set; }
        /// <summary>
        /// SelectedXT and XtList are set independently, so this contract does not require the
        /// selection to be one of the list's entries.
        /// </summary>
        ICtrlXTInfoCopyMovePlaylist SelectedXT { get; set; }
        List<ICtrlXTInfoCopyMovePlaylist> XtList { get; set; }

    }
}
