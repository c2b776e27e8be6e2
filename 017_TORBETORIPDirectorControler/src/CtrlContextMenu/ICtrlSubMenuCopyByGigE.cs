/*
 * Submenu for copying. The caller sets the current object, the IDs and their element type, the
 * copy type and a player logic Guid. The view lists storage entries from XTList and invokes
 * CopyByGigECommand.
 */
using System.Collections.Generic;
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlSubMenuCopyByGigE : ICtrlContextMenuBase,
                                                ICtrlLogicActionView
    {
        #region Properties
        ICtrlObservableCollection<ICtrlStorageExtend> XTList { get; }
        object CurrentObject { get; set; }
        CtrlElementType IDsElementType { get; set; }
        /// <summary>
        /// Selects the copy variant from the CtrlCopyGigEType values; this is the only submenu that
        /// carries such a type.
        /// </summary>
        CtrlCopyGigEType CopyGigEType { get; set; }
        List<int> CurrentIDs { get; set; }
        System.Guid CtrlLogicPlayerSFGuid { get; set; }
        #endregion Properties

        #region Commands
        ICommand CopyByGigECommand { get; }
        #endregion Commands
    }
}
