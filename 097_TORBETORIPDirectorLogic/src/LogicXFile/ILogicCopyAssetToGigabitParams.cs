/*
 * Action parameters addressing a destination by serial number, page and bank, plus the asset IDs,
 * forced asset item IDs and TcIn/TcOut range.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicCopyAssetToGigabitParams : ILogicActionParamsBase
    {
        uint DestinationSerialNum { get; set; }
        byte DestinationPage { get; set; }
        byte DestinationBank { get; set; }
        TimeCode TcIn { get; set; }
        TimeCode TcOut { get; set; }
        int[] ForcedAssetItemIDs { get; set; }
        int[] AssetIDs { get; set; }
    }
}
