/*
 * Action parameters restoring assets to an ILogicXTClipLocation, with a TcIn/TcOut range, a
 * restore mode, the playlist element to restore from, operation and user IDs, asset ID
 * collections, and flags for restoring into another asset and for messages.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicRestoreAssetParams : ILogicActionParamsBase
    {
        ILogicXTClipLocation Destination { get; set; }
        int RestoreFromPlaylistElemID { get; set; }
        TimeCode TcIn { get; set; }
        TimeCode TcOut { get; set; }
        CIPRemoteConstants.RestoreAssetMode RestoreAssetMode { get; set; }
        string OperationID { get; set; }
        bool RestoreInAnotherAsset { get; set; }
        List<int> ForcedAssetItemIds { get; set; }
        int UserID { get; set; }
        List<int> AllSelectedAsset { get; set; }
        int[] AssetIDs { get; set; }
        bool WithMessage { get; set; }
    }
}
