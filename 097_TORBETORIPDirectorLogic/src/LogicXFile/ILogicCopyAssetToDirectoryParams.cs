/*
 * Action parameters copying assets to a directory given by ID, with a TcIn/TcOut range, forced
 * asset item IDs, and SilentMode and WithMessage flags.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicCopyAssetToDirectoryParams : ILogicActionParamsBase
    {
        int DirectoryID { get; set; }
        TimeCode TcIn { get; set; }
        TimeCode TcOut { get; set; }
        int[] ForcedAssetItemIDs { get; set; }
        bool SilentMode { get; set; }
        int[] AssetIDs { get; set; }
        bool WithMessage { get; set; }
    }
}
