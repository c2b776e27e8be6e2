/*
 * Action parameters naming a backup unit, the user and user manager, a TcIn/TcOut range, the asset
 * IDs and forced asset item IDs, and flags for silent mode and guard bands.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicArchiveAssetParams : ILogicActionParamsBase
    {
        int BackupUnitID { get; set; }
        int UserID { get; set; }
        ILogicUserManager UserManager { get; set; }
        TimeCode TcIn { get; set; }
        TimeCode TcOut { get; set; }
        bool SilentMode { get; set; }
        int[] AssetIDs { get; set; }
        int[] ForcedAssetItemIDs { get; set; }
        string OperationId { get; set; }
        Guid SourceId { get; set; }
        bool WithGuardBands { get; set; }
    }
}
