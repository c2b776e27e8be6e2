/*
 * Field identifiers for auto-complete requests, grouped by object kind. The high part of each
 * value is a power of two naming the kind (0x10000 asset, 0x20000 playlist, 0x40000 timeline,
 * 0x80000 edit, 0x100000 log, 0x200000 logsheet, 0x400000 keyword), and the low part numbers the
 * field within that group. The enum is not marked [Flags], so each value is one identifier, not a
 * combination.
 */
namespace TORBETOR.IPDirector.Controler.CtrlLogicAutoCompleteSL
{
    public enum CtrlField
    {
        None = 0,

        /// <summary>
        /// Example: AssetTapeID is 0x10000 + 4 = 65540, with group part 0x10000 and field index 4.
        /// </summary>
        AssetName = 0x10000 + 1,
        AssetSourceName = 0x10000 + 2,
        AssetVarID  = 0x10000 + 3,
        AssetTapeID = 0x10000 + 4,
        AssetStorage = 0x10000 + 5,

        PlaylistName = 0x20000 + 1,
        PlaylistVarID = 0x20000 + 2,
        PlaylistTapeID = 0x20000 + 3,

        TimelineName = 0x40000 + 1,
        TimelineVarID = 0x40000 + 2,
        TimelineDescription = 0x40000 + 3,

        EditName = 0x80000 + 1,
        EditVarID = 0x80000 + 2,
        EditDescription = 0x80000 + 3,

        LogDescription = 0x100000 + 1,
        LogTapeID = 0x100000 + 2,

        LogsheetName = 0x200000 + 1,
        LogsheetDescription = 0x200000 + 2,

        Keyword = 0x400000 + 1,

        /// <summary>
        /// Participant shares the 0x400000 group with Keyword.
        /// </summary>
        Participant = 0x400000 + 2,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        TitleClip = 4194307,
        /// <summary>
        /// These values continue the 0x400000 group: TitleClip above is 4194307 = 0x400000 + 3 and
        /// DeviceNameChannel is 0x400000 + 22, so their group part matches Keyword and Participant.
        /// </summary>
        TitleMedia = 4194308,
        TitleFilesToDelete = 4194309,
        TitleList = 4194310,
        TitleArchive = 4194311,
        CameraUMIDClip = 4194312,
        CameraUMIDMedia = 4194313,
        CameraUMIDFilesToDelete = 4194314,
        FromMachine = 4194315,
        FromMachineNotIngest = 4194316,
        FromMachinePeripheral = 4194317,
        FromMachinePeripheralDestChl = 4194318,
        FromMachineNotIngestDestChl = 4194319,
        NetTCIN = 4194320,
        NetTCINClip = 4194321,
        NetTCINMedia = 4194322,
        NetTCINFilesToDelete = 4194323,
        DeviceName = 4194324,
        DeviceNameMachine = 4194325,
        DeviceNameChannel = 4194326,
    }
}
