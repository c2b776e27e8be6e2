/*
 * Parameters for preloading a timeline: NumTL and Position select what is loaded, then the same
 * Field, mode, Play and SpeedN/SpeedD fields as the playlist preload, plus an Instance byte and an
 * InsFIFO flag.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicPreloadTimelineParams : ILogicActionParamsBase
    {
        byte NumTL { get; set; }
        ushort Position { get; set; }
        // Temporairement mis pour l'uc initPlay pour debranchement 
		uint Field { get; set; }
        byte ModeSwitch2Diff { get; set; }
        byte ModeEdit { get; set; }
        byte ModeDiff { get; set; }
        byte Play { get; set; }
        short SpeedN { get; set; }
        ushort SpeedD { get; set; }
        // Instance retournée
        byte Instance { get; set; }
        bool InsFIFO { get; set; }
    }



}
