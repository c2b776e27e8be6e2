/*
 * Declares a client-database clip context menu that declares no commands of its own and carries
 * settable state. That state is the clip ids, tree node type, bin id, element and container types,
 * a player logic Guid, and flags for player or bin origin, plus a read-only restore check.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using TORBETOR.IPDirector.Controler.CtrlClipManager;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu {
    internal interface ICtrlCDBClipContextMenu : ICtrlContextMenuBase {

        List<int> SelectedClipIDs { get; set; }
        CIPRemoteConstants.ClientDBTreeNodeType NodePosition { get; set; }
        int CurrentBinID { get; set; }
        CtrlElementType ElementType { get; set; }
        Guid CtrlLogicPlayerSFGuid { get; set; }
        bool FromPlayer  { get; set; }
        bool CanIRestoreToXT { get; }
        bool CommingFromCDBBin { get; set; }
        CtrlFilter.CtrlGridContainerType ContainerType { get; set; }
        /// <summary>
        /// The timeline logic is supplied by Guid through a method rather than a property.
        /// </summary>
        void SetCtrlLogicTimelineSFGuid(Guid _ctrlLogicTimelineSFGuid);

    }
}
