/*
 * Restore submenu with the same caller-set inputs as its sibling submenus (current object, IDs,
 * element type and player logic Guid) plus one restore command.
 */
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Data;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlSubMenuRestoreToXT : ICtrlContextMenuBase,
                                                 ICtrlLogicActionView
    {
        #region Properties
        /// <summary>
        /// Exposed as a WPF ListCollectionView rather than a plain collection, so the view can
        /// sort, filter or track a current item on the list.
        /// </summary>
        ListCollectionView XTList { get; }
        object CurrentObject { get; set; }
        CtrlElementType IDsElementType { get; set; }
        List<int> CurrentIDs { get; set; }

        System.Guid CtrlLogicPlayerSFGuid { get; set; }
        #endregion Properties

        #region Commands
        ICommand RestoreToXTCommand { get; }
        #endregion Commands
    }
}
