/*
 * Declares a context menu for edits. It holds settable edit ids, the current bin id, a
 * convert-to-timeline visibility flag and a uint link serial number, plus one send-to submenu
 * command.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu {
    internal interface ICtrlCDBEditContextMenu : ICtrlContextMenuBase {

        List<int> EditIDs { get; set; }
        int CurrentBinID { get; set; }
        bool ConvertToTimelineIsVisible { get; set; }
        UInt32 LinkSerialNum { get; set; }

        #region ICommand Interface

        ICommand SubMenuSendToCommand { get; }

        #endregion
    }
}
