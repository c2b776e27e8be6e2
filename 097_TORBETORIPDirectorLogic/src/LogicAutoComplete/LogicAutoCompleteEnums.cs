using System;

namespace TORBETOR.IPDirector.Logic.LogicAutoComplete
{
    /// <summary>
    /// Kinds of items an auto-complete search covers, as flags. The control layer
    /// (AutoCompleteSLConversionInternalStatic, 016) maps them by name; the Lo/Hi pairs combine
    /// into the plain kind.
    /// </summary>
    [Flags]
    internal enum LogicItemType : uint
    {
        LoClips = 1,
        HiClips = 2,
        Clips = LoClips | HiClips,
        CompleteVideo = 4,
        LoMediaFiles = 8,
        HiMediaFiles = 16,
        MediaFiles = LoMediaFiles | HiMediaFiles,
        LoFilesToDelete = 32,
        HiFilesToDelete = 64,
        FilesToDelete = LoFilesToDelete | HiFilesToDelete,
        Archives = 128,
        LRArchives = 256,
        Lists = 512,
        Cameras = 1024,
        Devices = 2048,
        Channels = 4096,
        Machines = 8192,
    }

    /// <summary>
    /// Fields an auto-complete search matches on, mapped by name to the control layer's CtrlField.
    /// </summary>
    internal enum LogicField
    {
        TitleClip,
        TitleMedia,
        TitleFilesToDelete,
        TitleArchive,
        TitleList,
        NetTCIN,
        NetTCINClip,
        NetTCINMedia,
        NetTCINFilesToDelete,
        CameraUMIDClip,
        CameraUMIDMedia,
        CameraUMIDFilesToDelete,
        DeviceName,
        DeviceNameChannel,
        DeviceNameMachine,
        FromMachine,
        FromMachineNotIngest,
        FromMachineNotIngestDestChl,
        FromMachinePeripheral,
        FromMachinePeripheralDestChl,
    }
}
