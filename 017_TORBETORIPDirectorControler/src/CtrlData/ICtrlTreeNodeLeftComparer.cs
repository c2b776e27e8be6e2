/*
 * Declares an internal comparer for nested-set tree nodes that hold playlist elements, usable
 * wherever an IComparer of that node type is expected.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// L'interface ICtrlTreeNodeLeftComparer
    /// </summary>
    interface ICtrlTreeNodeLeftComparer : IComparer<ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem>>
    {
        /// <summary>
        /// Has the same signature as IComparer.Compare, so one method satisfies both.
        /// </summary>
        int Compare(ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> x, ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> y);
    }
}
