/*
 * Non-nullable, settable fields for a recorder: serial number, source item type, ID and number,
 * name, user numbers, storage name, mode byte and an SDTI-only access flag.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARecorderInfos
    {
        uint   LsmSerialNum { get; set; }
        byte   SourceItemType { get; set; }
        byte   Num { get; set; }
        string Name { get; set; }
        bool   AccessOnlyViaSDTI { get; set; }
        byte   NumUser { get; set; }
        string StorageName { get; set; }
        byte   Mode { get; set; }
        int    SourceItemID { get; set; }
        byte   StorageNumUser { get; set; }
        int    SourceID { get; set; }
    }

}
