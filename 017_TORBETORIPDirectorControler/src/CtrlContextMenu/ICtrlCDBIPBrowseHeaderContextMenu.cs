using System;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu {
    /// <remarks>
    /// Logic actions are only used to open enhanced controls with some specific buttons (OK Cancel for example)
    /// </remarks>
    internal interface ICtrlCDBIPBrowseHeaderContextMenu : ICtrlContextMenuBase {

        /// <summary>
        /// Context menu for a browse grid header; only column organising is offered.
        /// </summary>
        ICommand OrganizeColumnCommand { get; }

        /// <summary>
        /// Selects by Guid the filter logic the header acts on.
        /// </summary>
        void SetCtrlLogicFilterSF(Guid _CtrlLogicFilterSFGuid);
        ICtrlLogicFilterSF CtrlLogicFilterSF { get; set; }

    }
}
