/*
 * Declares the contract for copying or moving a playlist to an entry chosen from XtList. It holds
 * LsmID and Name strings, the selected ICtrlXTInfoCopyMovePlaylist, Copy and Move flags, and
 * DisableMove and EnableNameLsmId flags. Cancel, copy and move are get-only commands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlCopyMoveToXT : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand CancelCommand { get; }
        ICommand CopyCommand { get; }
        ICommand MoveCommand { get; }

        // properties
        String LsmID { get; set; }
        String Name { get; set; }
        List<ICtrlXTInfoCopyMovePlaylist> XtList { get; set; }
        ICtrlXTInfoCopyMovePlaylist SelectedXT { get; set; }
        bool DisableMove { get; set; }
        bool EnableNameLsmId { get; set; }
        bool Copy { get; set; }
        bool Move { get; set; }
    }
}
