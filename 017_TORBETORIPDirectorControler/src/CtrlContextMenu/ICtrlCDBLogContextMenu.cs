/*
 * Declares a context menu for logs with edit, view-and-edit, view and delete commands. It works on
 * the selected log ids, the current logsheet, a player logic and a tree node position. It also
 * holds a list of asset items for grabbing thumbnails and a flag telling whether it is in the
 * logger.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlCom;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu {
    internal interface ICtrlCDBLogContextMenu : ICtrlContextMenuBase {
        ICommand EditLogCommand { get; }
        ICommand ViewAndEditLogCommand { get; }
        ICommand ViewLogCommand { get; }
        ICommand DeleteLogCommand { get; }

        List<int> SelectedLogIDs { get; set; }
        ICtrlLogsheet CurrentLogSheet { get; set; }
        ICtrlLogicPlayerSF CtrlLogicPlayerSF { get; set; }

        CIPRemoteConstants.ClientDBTreeNodeType Position { get; set; }
        List<ICtrlAssetItem> GrabThumbnailsAssetItemList { get; set; }
        bool IsInLogger { get; set; }
    }
}
