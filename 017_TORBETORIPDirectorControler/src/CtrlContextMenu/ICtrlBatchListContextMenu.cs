using System;
using System.Windows;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu {
    //If we add commands to this interface it will be the first menu item in the contextmenu !!!
    internal interface ICtrlBatchListContextMenu : ICtrlContextMenuBase {

        /// <summary>
        /// Selects by Guid the recorder controller logic this menu acts on.
        /// </summary>
        void SetCtrlLogicVTRControllerSF(Guid _CtrlLogicVTRControllerSFGuid);
    }
}
