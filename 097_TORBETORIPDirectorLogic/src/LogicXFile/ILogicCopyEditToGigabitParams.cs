/*
 * These use the same destination triple of serial number, page and bank as the asset variant, but
 * take plain IDs.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicCopyEditToGigabitParams : ILogicActionParamsBase
    {
        uint DestinationSerialNum { get; set; }
        byte DestinationPage { get; set; }
        byte DestinationBank { get; set; }
        int[] IDs { get; set; }
    }
}
