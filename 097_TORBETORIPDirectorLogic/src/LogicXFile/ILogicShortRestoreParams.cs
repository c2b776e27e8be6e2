/*
 * Action parameters for one asset and asset item, sent to a serial number and page, with a
 * TcIN/TcOut range, an asset item type filter, a playlist element, user and VarID, and a
 * UseSameGuardband flag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicShortRestoreParams : ILogicActionParamsBase
    {
        int AssetID { get; set; }
        int AssetItemID { get; set; }
        uint LsmSerialNum { get; set; }
        byte PageNum { get; set; }
        TimeCode TcIN { get; set; }
        TimeCode TcOut { get; set; }
        CIPRemoteConstants.AssetItemTypeModeFilter Filter { get; set; }
        int ElemPlaylisID { get; set; }
        int UserID { get; set; }
        string VarID { get; set; }
        bool UseSameGuardband { get; set; }
    }
}
