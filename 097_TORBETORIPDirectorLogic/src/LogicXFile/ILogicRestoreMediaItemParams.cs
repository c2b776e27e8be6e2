/*
 * Action parameters with a destination serial number and page but no bank, plus the media item
 * IDs.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicRestoreMediaItemParams : ILogicActionParamsBase
    {
        uint DestinationSerialNum { get; set; }
        byte DestinationPage { get; set; }
        int[] MediaItemIDs { get; set; }
    }
}
