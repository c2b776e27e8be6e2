/*
 * Submenu whose caller fills in the target: the current object, a list of IDs with their element
 * type, a player logic Guid and a timecode flag. The directory tree is read-only for the view.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlSubMenuBackupNearline : ICtrlContextMenuBase,
                                                    ICtrlLogicActionView
    {
        #region Properties
        ICtrlNestedSetTree<ICtrlDirectory> DirectoryTreeHierarchy { get; }
        object CurrentObject { get; set; }
        CtrlElementType IDsElementType { get; set; }
        List<int> CurrentIDs { get; set; }
        System.Guid CtrlLogicPlayerSFGuid { get; set; }
        bool UsePlayerTC { get; set; }
        #endregion Properties
    }
}
