/*
 * Summarises the current channel selection as counts and flags. It covers player and recorder
 * counts, VTR presence and whether all channels share one LSM. It also holds lock, gang, fill-key
 * and PGM/PRV states, timeline readiness, control rights and the XTMode.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSelectedChannelsInfo
	{
        bool WithVtr { get; set; }
        int NbPlayers { get; set; }
        int NbRecorders { get; set; }
        bool SameLSM { get; set; }
        bool AtLeastOneLockedOnAnotherMachine { get; set; }
        /// <summary>
        /// AtLeastOneLocked and AtLeastOneUnlocked can both be true for a mixed selection, so test
        /// each one rather than treating one as the negation of the other.
        /// </summary>
        bool AtLeastOneLocked { get; set; }
        bool AtLeastOneUnlocked { get; set; }
        bool AtLeastOneGang { get; set; }
        bool AtLeastOneUngang { get; set; }
        bool AtLeastOneFillKey { get; set; }
        bool AtLeastOnePgmPrv { get; set; }
        bool ReadyForPgmPrv { get; set; }
        bool ReadyForTimeline { get; set; }
        bool AtLeastOneTimelineLocked { get; set; }
        bool CanControlAll { get; set; }
        bool FirstChannelIsLocked { get; set; }
        bool FirstChannelIsGanged { get; set; }
        bool OneChannelHasGrowingClip { get; set; }
        /// <summary>
        /// NbTypePGM and NbTypePRV are counts that sit beside the AtLeastOnePgmPrv flag.
        /// </summary>
        int NbTypePGM { get; set; }
        int NbTypePRV { get; set; }
        CIPRemoteConstants.Mode XTMode { get; set; }
        bool AtleastOnRollGroupID { get; set; }

        bool AtLeastOneCanNotBeLocked { get; set; }
	}
}
