/*
 * Enumerates drag-drop outcomes as explicit integer codes from 0 to 34. Apart from None, the two
 * ClipGrouping values and ChannelExplorer_VtrPanel, each name has the form
 * PerformDragDrop_source_destination. The sources come in contiguous blocks: Nearline 3–8, XT
 * 9–14, Bin 15–20, AssetRoot 21–26, AssetItemRoot 27–28 and Media 29–33.
 */
namespace TORBETOR.IPDirector.Logic.LogicDragDropManagement
{
    /// <summary>
    /// Every value is assigned explicitly, so reordering or inserting members does not change the
    /// existing numbers.
    /// </summary>
    internal enum LogicDragDropResultAction
    {
        None = 0,
        ClipGrouping_LoadClip = 1,
        ClipGrouping_Association = 2,
        PerformDragDrop_ClientDBNearline_ClientDBAssetRoot = 3,
        PerformDragDrop_ClientDBNearline_ClientDBXTRoot = 4,
        PerformDragDrop_ClientDBNearline_ClientDBXT = 5,
        PerformDragDrop_ClientDBNearline_ClientDBNearlineRoot = 6,
        PerformDragDrop_ClientDBNearline_ClientDBNearline = 7,
        PerformDragDrop_ClientDBNearline_ClientDBMedia = 8,
        PerformDragDrop_ClientDBXT_ClientDBAssetRoot = 9,
        PerformDragDrop_ClientDBXT_ClientDBXTRoot = 10,
        PerformDragDrop_ClientDBXT_ClientDBXT = 11,
        PerformDragDrop_ClientDBXT_ClientDBNearlineRoot = 12,
        PerformDragDrop_ClientDBXT_ClientDBNearline = 13,
        PerformDragDrop_ClientDBXT_ClientDBMedia = 14,
        PerformDragDrop_ClientDBBin_ClientDBAssetRoot = 15,
        PerformDragDrop_ClientDBBin_ClientDBXTRoot = 16,
        PerformDragDrop_ClientDBBin_ClientDBXT = 17,
        PerformDragDrop_ClientDBBin_ClientDBNearlineRoot = 18,
        PerformDragDrop_ClientDBBin_ClientDBNearline = 19,
        PerformDragDrop_ClientDBBin_ClientDBMedia = 20,
        PerformDragDrop_ClientDBAssetRoot_ClientDBAssetRoot = 21,
        PerformDragDrop_ClientDBAssetRoot_ClientDBXTRoot = 22,
        PerformDragDrop_ClientDBAssetRoot_ClientDBXT = 23,
        PerformDragDrop_ClientDBAssetRoot_ClientDBNearlineRoot = 24,
        PerformDragDrop_ClientDBAssetRoot_ClientDBNearline = 25,
        PerformDragDrop_ClientDBAssetRoot_ClientDBMedia = 26,
        /// <summary>
        /// AssetItemRoot lists only two destinations, the XT root and the Nearline root.
        /// </summary>
        PerformDragDrop_ClientDBAssetItemRoot_ClientDBXTRoot = 27,
        PerformDragDrop_ClientDBAssetItemRoot_ClientDBNearlineRoot = 28,
        /// <summary>
        /// Media has no AssetRoot destination, so its block holds five entries instead of six.
        /// </summary>
        PerformDragDrop_ClientDBMedia_ClientDBXTRoot = 29,
        PerformDragDrop_ClientDBMedia_ClientDBXT = 30,
        PerformDragDrop_ClientDBMedia_ClientDBNearlineRoot = 31,
        PerformDragDrop_ClientDBMedia_ClientDBNearline = 32,
        PerformDragDrop_ClientDBMedia_ClientDBMedia = 33,
        /// <summary>
        /// This is the only entry whose source and destination are not ClientDB nodes.
        /// </summary>
        PerformDragDrop_ChannelExplorer_VtrPanel = 34
    }
}
