/*
 * Internal selection and mode control for a timeline mode manager backed by ILogicTleModeManager.
 * It has separate select and clear methods for swap tags, GPI tags, locators and transitions, one
 * call that clears the selected elements, and setters for trim and replace mode.
 */
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Logic.LogicData;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlTleModeManagerInternal: ICtrlTleModeManager, ICtrlDataBaseInternal<ILogicTleModeManager>
    {
        void SelectSwapTag(ICtrlTleTagSelection _t);
        void ClearSelectedSwapTags();
        void SelectGPITag(ICtrlTleTagSelection _t);
        void ClearSelectedGPITags();
        void SelectLocator(ICtrlTleTagSelection _t);
        void ClearSelectedLocators();
        void SelectTransition(ICtrlTleTransition _t);
        void ClearSelectedTransitions();
        /// <summary>
        /// Pairs with RestoreCurrentTransitionSelection: take this list before changing the
        /// transition selection, then pass the same list back to restore it.
        /// </summary>
        List<ICtrlTleTransition> CloneCurrentTransitionSelection();
        void RestoreCurrentTransitionSelection(List<ICtrlTleTransition> _list);
        void ClearSelectedElements();

        void SetTrimMode(CtrlTleTransitionMode _mode);
        void SetReplaceMode(bool _replaceMode);
    }
}
