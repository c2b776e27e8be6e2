/*
 * Groups an array of channel summaries with the unsigned LsmSerialNum, the Name and the
 * RoutageMachineNum they go with.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDACLsmInfo
    {
        IDACChannelSummaryInfos[] Channels { get; set; }
        uint LsmSerialNum { get; set; }
        string Name { get; set; }
        uint RoutageMachineNum { get; set; }
    }
}
