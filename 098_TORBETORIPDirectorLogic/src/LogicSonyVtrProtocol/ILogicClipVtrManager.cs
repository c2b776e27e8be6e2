/*
 * Declares clip making from an ILogicSony source, optionally growing, and stopping a growing clip
 * at an out timecode. Growing clips can also be cancelled one at a time by asset ID or all at
 * once.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicSonyVtrProtocol
{
    internal interface ILogicClipVtrManager
    {
        string Error { get; }

        void RemoveAllClipsFromCancellableGrowings();

        void RemoveClipFromCancellableGrowings(int _assetId);

        ReturnCodeGeneric<int?> MakeClip(ILogicSony sony, bool _growing, bool _withoutOut);

        void StopGrowing(ILogicSony sony, int _assetId, TimeCode _tcOut, CIPRemoteConstants.TC_PRIMARY _tcType);

        void CancelAllGrowingClips();
    }
}
