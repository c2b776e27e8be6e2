using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicSonyVtrProtocol
{
    /// <summary>
    /// Item that defines whether a clip from a JobItem must be linked to a channel or to a destination list
    /// </summary>
    internal interface ILogicJobItemSendTo
    {
        /// <summary>
        /// Tells whether SendItemValue and SendItemID name a channel or a destination list.
        /// </summary>
        CIPRemoteConstants.VtrBatchItemSentToType SendItemType { get; set; }
        string SendItemValue { get; set; }
        int SendItemID { get; set; }
    }
}
