/*
 * One group entry of a job item, as an ID and a text value.
 */
using IPClipManager;
using IpdDataObject;
using RenlaNix;

namespace SonyProtocol
{
    public interface IJobItemGroup
    {
        int GroupItemID { get; set; }
        string GroupItemValue { get; set; }
    }
}
