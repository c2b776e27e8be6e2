using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using BoolEventArgs = TORBETOR.IPDirector.Logic.LogicData.BoolEventArgs;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    // operations modes
    internal interface ICtrlTleModeManager
    {

        /// <summary>
        /// Current edit or replace mode and the selections of blocks, transitions and tags.
        /// </summary>
        bool IsEditMode { get; }
        bool IsReplaceMode { get; }
        bool IsSelectionEmpty { get; }
        ICtrlTleBlock[] SelectedBlocks { get; }
        ICtrlTleTransition[] SelectedTransitions { get; }
        ICtrlTleTagSelection[] SelectedLocators { get; }
        ICtrlTleTagSelection[] SelectedSwapTags { get; }
        ICtrlTleTagSelection[] SelectedGPITags { get; }

        // returns true if one of the selected blocks is offline
        bool SelectedBlocksHasOffline();
        // return true or false depending if the block is selected or not
        bool SelectedBlocksContains(ICtrlTleBlock _b);
        // return true or false depending if the transition is selected or not
        bool SelectedTransitionsContains(ICtrlTleTransition _t);
        // return true or false depending if the swap tag is selected or not
        bool SelectedSwapTagsContains(ICtrlDataTimelineTag _t);
        // return true or false depending if the GPI tag is selected or not
        bool SelectedGPITagsContains(ICtrlDataTimelineTag _t);
        // return true or false depending if the locator is selected or not
        bool SelectedLocatorsContains(ICtrlDataLocatorsLocator _locator);

        /// <summary>
        /// This overload matches a locator by its timeline tag rather than by the locator object.
        /// </summary>
        bool SelectedLocatorsContains(ICtrlDataTimelineTag _tag);

        /// <summary>
        /// Raised when the mode changes, carrying a boolean argument.
        /// </summary>
        event EventHandler<BoolEventArgs> eModeChanged;
        // append a block to selected block array
        void SelectBlock(ICtrlTleBlock _b);
        /// <summary>
        /// Adds every block in the list to the selection, like calling the single-block overload
        /// for each one.
        /// </summary>
        void SelectBlock(List<ICtrlTleBlock> _list);

        // Select blocks for hightlight, depending on the media items given
        // Takes the active track selection into account 
        //          ie supports replacing several clips at once, depending on selected tracks and selected timeslot
        void SelectBlock(List<int> _mediaItems, ICtrlTleTimeline _timeline, bool _considerTrackSelection);

        // Select blocks for hightlight, depending on the media items given
        // Select layerd blocks : across selected timelots
        void SelectBlock(List<int> _mediaItems, ICtrlTleTimeline _timeline, bool _considerTrackSelection,
            TimeCode _markIn, TimeCode _markOut);

        /// <summary>
        /// Removes one block from the selection.
        /// </summary>
        void RemoveBlock(ICtrlTleBlock _b);
      
        // destroy all selected blocks
        void ClearSelectedBlocks();
       
        /// <summary>
        /// TrimMode sets how transitions are trimmed.
        /// </summary>
        CtrlTleTransitionMode TrimMode { get; set; }
    }
}
