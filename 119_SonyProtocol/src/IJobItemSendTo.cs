/*
 * One send-to target of a job item: its ID, its SendToList.TreeItemType kind and its text value.
 */
using IPClipManager;
using IpdDataObject;
using RenlaNix;

namespace SonyProtocol
{
    public interface IJobItemSendTo
    {
        int SendItemID { get; set; }
        SendToList.TreeItemType SendItemType { get; set; }
        string SendItemValue { get; set; }
    }
}
