/*
 * Parameters for preloading a playlist item on a player: the item, a uint Field, byte-sized mode
 * and Play values, a speed pair, a timecode, cue-in and cue-out flags and an element Guid.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicPreloadPlaylistParams : ILogicActionParamsBase
    {
        LogicData.ILogicIpdBasedPlaylistItem PlaylistItem { get; set; }
        /// Temporairement mis pour l'uc initPlay pour debranchement 
		
		uint Field { get; set; }

        byte ModeSwitch2Diff { get; set; }
        byte ModeEdit { get; set; }
        byte ModeDiff { get; set; }
        byte Play { get; set; }
        /// <summary>
        /// SpeedN is signed and SpeedD unsigned, so only SpeedN can carry a negative value.
        /// </summary>
        short SpeedN { get; set; }
        ushort SpeedD { get; set; }
        bool IsAGotoPrevious { get; set; }
        TimeCode TC { get; set; }
        bool CueIn { get; set; }
        bool CueOUt { get; set; }
        Guid ElemGuid { get; set; }
        bool DisplayFKQuery { get; set; }
    }
}
