/*
 * Declares a grid header context menu with commands to hide or organize columns and to save or
 * reset the grid layout. It refers to the column it is associated with, a playlist column index,
 * and filter and playlist logic objects. Each logic object can be set directly as a property or
 * supplied by Guid through a setter method.
 */
using System;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSF;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu {
    internal interface ICtrlCDBHeaderContextMenu : ICtrlContextMenuBase {
        ICommand HideColumnCommand { get; }
        ICommand OrganizeColumnCommand { get; }
        ICommand SaveGridOrganisationCommand { get; }
        ICommand ResetGridOrganisationCommand { get; }

        void SetCtrlLogicPlaylistSF(Guid _CtrlLogicPlaylistSFGuid);
        void SetCtrlLogicFilterSF(Guid _CtrlLogicFilterSFGuid);
        ICtrlLogicFilterSF CtrlLogicFilterSF { get; set; }
        ICtrlColumn AssociatedColumn { get; set; }
        ICtrlLogicPlaylistSF CtrlLogicPlaylistSF { get; set; }
        int AssociatedPlaylistColumnIndex { get; set; }


    }
}
