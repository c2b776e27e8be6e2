/*
 * Parameter object describing a recorder by unsigned serial number, channel number and name, plus
 * the logsheet it is dropped into.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicDropRecorderInLogsheetParams : ILogicActionParamsBase
    {
        uint LsmSerialNum { get; set; }
        int ChannelNumber { get; set; }
        string Name { get; set; }
        ILogicLogsheet Logsheet { get; set; }
    }
}
