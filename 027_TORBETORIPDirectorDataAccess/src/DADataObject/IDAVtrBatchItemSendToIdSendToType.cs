/*
 * Declares a mutable pair of a send-to ID and its VtrBatchItemSentToType, the same two facts
 * IDAVtrBatchItemSendTo exposes as SendItemID and SendItemType.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAVtrBatchItemSendToIdSendToType
    {
        #region Properties
        int SendToId { get; set; }
        CIPRemoteConstants.VtrBatchItemSentToType SendToType { get; set; }
        #endregion
    }
}
