/*
 * Context menu for the elements of a playlist. The caller picks the playlist logic object by Guid
 * through SetCtrlLogicPlaylistSF, then reads that object and the selected elements back through
 * the get-only properties.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSF;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlPlaylistElemContextMenu : ICtrlContextMenuBase,
                                                      ICtrlLogicActionView
    {
        #region Properties
        ICtrlLogicPlaylistSF CtrlLogicPlaylistSF { get; }
        /// <summary>
        /// The selected elements are nested-set tree nodes that wrap playlist elements, so a
        /// selection can hold nested elements rather than only a flat list.
        /// </summary>
        ObservableCollection<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>> SelectedPlaylistElems { get; }
        #endregion Properties

        #region Methods
        void SetCtrlLogicPlaylistSF(System.Guid _CtrlLogicPlaylistSFGuid);

        #endregion Methods

        #region Extra Properties
        // Equal true when the user select Clip List tab of the CDB browser.
        bool FromClipList { get; set; }
        #endregion Extra Properties
    }
}
