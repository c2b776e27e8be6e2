/*
 * Exposes a set of Boolean permission flags for clip actions, plus an Initialized flag, behind a
 * single contract. Every member is get-only, so consumers can only query the flags. Nothing in the
 * contract sets or refreshes them. Initialized is the only member not named as a permission.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicClipStatusProviderCache
    {
        Boolean CanIPublish { get; }
        Boolean CanIDelete { get; }
        Boolean CanIEdit { get; }
        Boolean CanIViewKeyClip { get; }
        Boolean CanIDuplicate { get; }
        Boolean CanIMove { get; }
        Boolean CanISendTo { get; }
        Boolean CanISendToOnlyDefault { get; }
        Boolean CanISendToTrainWithInAndOut { get; }
        Boolean CanIRestoreToXT { get; }
        Boolean CanIPaste { get; }
        Boolean CanICut { get; }
        Boolean CanICopy { get; }
        Boolean CanIProtect { get; }
        Boolean CanIUnprotect { get; }
        Boolean CanILink { get; }
        Boolean CanIUnlink { get; }
        Boolean CanICopyByGBe { get; }
        Boolean CanIBackupToNearline { get; }
        Boolean CanIViewProperties { get; }
        Boolean CanIDeleteSelectedClipElement { get; }
        Boolean CanIEditModifyTCINDate { get; }
        Boolean CanIGenerateXMLMetadata { get; }
        Boolean CanIDeleteFromBinOnly { get; }
        Boolean Initialized { get; }
    }
}
