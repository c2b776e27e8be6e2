/*
 * Tracks the editor's current selection and edit modes. There are Clear methods for six kinds of
 * item (blocks, elements, GPI tags, locators, swap tags and transitions). Every kind except
 * elements also has a Select method, an array property and a Contains query.
 * CloneCurrentTransitionSelection and RestoreCurrentTransitionSelection let a caller save the
 * transition selection before a change and put it back afterwards. IsEditMode and IsSelectionEmpty
 * are read-only, and TrimMode can be set through its property or through SetTrimMode.
 */
using NeoCSharp = System;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTimeline;
namespace TORBETOR.IPDirector.Logic.LogicData {
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic.LogicTimeline;

using System.Collections.Generic;

using System.Windows.Forms;


using System;

using NeoCSharp = System;

    internal interface ILogicTleModeManager : NeoCSharp.ICloneable {
        void ClearSelectedBlocks();
        void ClearSelectedElements();
        void ClearSelectedGPITags();
        void ClearSelectedLocators();
        void ClearSelectedSwapTags();
        void ClearSelectedTransitions();
        List<ILogicTleTransition> CloneCurrentTransitionSelection();
        bool IsEditMode { get; }
        bool IsReplaceMode { get; set; }
        bool IsSelectionEmpty { get; }
        void RemoveBlock(ILogicTleBlock _b);
        void RestoreCurrentTransitionSelection(List<ILogicTleTransition> _list);
        void SelectBlock(ILogicTleBlock _b);
        void SelectBlock(List<ILogicTleBlock> _list);
        /// <summary>
        /// Selects blocks by a list of media item IDs on the given timeline, and the flag decides
        /// whether track selection also applies.
        /// </summary>
        void SelectBlock(List<int> _mediaItems, ILogicTleTimeline _timeline, bool _considerTrackSelection);
        ILogicTleBlock[] SelectedBlocks { get; set; }
        bool SelectedBlocksContains(ILogicTleBlock _b);
        bool SelectedBlocksHasOffline();
        ILogicTleTagSelection[] SelectedGPITags { get; set; }
        bool SelectedGPITagsContains(ILogicDataTimelineTag _t);
        ILogicTleTagSelection[] SelectedLocators { get; set; }
        /// <summary>
        /// A locator can be matched either by an ILogicDataLocatorsLocator or by a timeline tag.
        /// </summary>
        bool SelectedLocatorsContains(ILogicDataLocatorsLocator _locator);
        bool SelectedLocatorsContains(ILogicDataTimelineTag _tag);
        ILogicTleTagSelection[] SelectedSwapTags { get; set; }
        bool SelectedSwapTagsContains(ILogicDataTimelineTag _t);
        ILogicTleTransition[] SelectedTransitions { get; set; }
        bool SelectedTransitionsContains(ILogicTleTransition _t);
        void SelectGPITag(ILogicTleTagSelection _t);
        void SelectLocator(ILogicTleTagSelection _t);
        void SelectSwapTag(ILogicTleTagSelection _t);
        void SelectTransition(ILogicTleTransition _t);
        void SetTrimMode(LogicTleTransitionMode _mode);
        LogicTleTransitionMode TrimMode { get; set; }
    }
}
