/*
 * These have the same shape as the edit variant: destination serial number, page and bank, and an
 * ID array.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicCopyTlToGigabitParams : ILogicActionParamsBase
    {
        uint DestinationSerialNum { get; set; }
        byte DestinationPage { get; set; }
        byte DestinationBank { get; set; }
        int[] IDs { get; set; }
    }
}
