using System;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlContextMenu;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu {
    /// <summary>
    /// Context menu that links the clip context to one roll group.
    /// </summary>
    internal interface ICtrlABRollSelection : ICtrlContextMenuBase {

        // DataContext

        /// <summary>
        /// Get all Roll groups
        /// </summary>
        ICtrlObservableCollection<ICtrlRollGroup> RollGroups { get; }
        /// <summary>
        /// MenuItem Command
        /// Link ClipContext to the selected RollGroup
        /// </summary>
        ICommand LinkToRollGroup { get; }

        /// <summary>
        /// Selects by Guid the roll logic this menu acts on.
        /// </summary>
        void SetCtrlLogicRollSF(Guid _CtrlLogicRollSFGuid);

    }
}
