/*
 * Send-to submenu. The caller sets what is being sent (current object, IDs and element type,
 * player logic Guid, timecode flag) and which targets are visible. The view invokes one command
 * per target.
 */
using System.Collections.Generic;
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlSubMenuSendTo : ICtrlContextMenuBase,
                                            ICtrlLogicActionView

    {
        #region Properties
        object CurrentObject { get; set; }
        List<int> CurrentIDs { get; set; }
        CtrlElementType IDsElementType { get; set; }
        System.Guid CtrlLogicPlayerSFGuid { get; set; }
        bool UsePlayerTC { get; set; }
        /// <summary>
        /// Each of these Visibility members is a plain bool that the caller sets, not a WPF
        /// Visibility value, and the interface does not tie any of them to the others.
        /// </summary>
        bool SendToDefaultPlaylistVisibility { get; set; }
        bool SendToDefaultBinVisibility { get; set; }
        CtrlSendBinMode SendBinMode { get; set; }
        bool SendToXmlVisibility { get; set; }
        bool SendToDefaultArchiveVisibility { get; set; }
        bool AddRemoveTargetVisibility { get; set; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// The default bin and playlist come back wrapped in ReturnCodeGeneric, so callers receive
        /// the wrapper around the item instead of a bare reference.
        /// </summary>
        ReturnCodeGeneric<ICtrlBin> GetDefaultBin();
        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> GetDefaultPlaylist();
        #endregion Methods

        #region Commands
        ICommand SendToDefaultBin { get; }
        ICommand SendToDefaultPlaylist { get; }
        ICommand SendToDefaultArchive { get; }
        ICommand SendToTargetCommand { get; }
        ICommand AddFileTargetCommand { get; }
        ICommand RemoveFileTargetCommand { get; }
        #endregion Commands
    }
}
