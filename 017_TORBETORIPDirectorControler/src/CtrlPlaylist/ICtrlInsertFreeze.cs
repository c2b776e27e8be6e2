/*
 * Declares the contract for inserting a freeze into the element held in CurrentElem. It has a
 * freeze mode and type, TCDuration, TCFreeze and TCOut as TimeCodeGlobalInfo, a UInt32 Field, and
 * MaxDuration and MaxTcOut as strings. Init and get-only OK and cancel commands complete it.
 */
using System;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlInsertFreeze : ICtrlLogicActionView, IGfxViewModelSL
    {
        ICommand CancelCommand { get; }
        CIPRemoteConstants.InsertMode FreezeMode { get; set; }
        CIPRemoteConstants.ElemFreezeMode FreezeType { get; set; }

        String MaxDuration { get; set; }
        String MaxTcOut { get; set; }
        ICommand OKCommand { get; }

        TimeCodeGlobalInfo TCDuration { get; set; }
        TimeCodeGlobalInfo TCFreeze { get; set; }
        TimeCodeGlobalInfo TCOut { get; set; }
        ICtrlIpdBasedPlaylistElem CurrentElem { get; set; }
        UInt32 Field { get; set; }
        void Init();
    }
}
