/*
 * Contract for the browse player panel view model: drag-over and drop commands, settable player
 * logic, Lock and Locked state, an IPBrowseCtrlGuid and a maximized flag.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlIPBrowse
{
    interface ICtrlIPBrowsePlayerPanel : IGfxWPFModuleController, IGfxViewModelBase
    {
        /// <summary>
        /// Its handler type comes from IPEvent, with this interface and CtrlLockType as the type
        /// arguments.
        /// </summary>
        event IPEvent<ICtrlIPBrowsePlayerPanel, CtrlLockType>.IPEventEventHandler eLockChanged;
        ICommand DragOverCommand { get; }
        ICommand DragDropCommand { get; }
        ICtrlLogicPlayerSF CtrlLogicPlayerSF { get; set; }
        CtrlLockType Lock { get; set; }
        bool Locked { get; set; }
        Guid IPBrowseCtrlGuid { get; set; }
        bool IsMaximized { get; set; }
    }
}
