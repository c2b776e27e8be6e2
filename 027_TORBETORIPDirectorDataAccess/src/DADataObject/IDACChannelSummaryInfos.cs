/*
 * Summarizes one channel with settable AssetID, ChannelName, LsmSerialNum, MSListID, Num,
 * RollGroupID, Type and UmId. Camera alone has only a getter.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDACChannelSummaryInfos
   {
      int AssetID { get; set; }
      string Camera { get; }
      string ChannelName { get; set; }
      uint LsmSerialNum { get; set; }
      int MSListID { get; set; }
      byte Num { get; set; }
      int RollGroupID { get; set; }
      CIPRemoteConstants.LsmChannelType Type { get; set; }
      string UmId { get; set; }
   }
}
