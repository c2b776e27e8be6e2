/*
 * Parameters of a roll cue action: roll group, playlist element, preload-and-play and ripple
 * flags, and serial number, matching the arguments of ILogicRoll.CreateCueAction.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicRoll
{
    interface ILogicCueParams : ILogicActionParamsBase
    {
        #region Data
        byte RollGroupID{get;set;}
        int PlaylistElemNum { get; set; }
        bool PreloadAndPlay { get; set; }
        bool Ripple { get; set; }
        uint LsmSerialNum { get; set; }

        #endregion
    }
}
