/*
 * Two enumerations describe a device control protocol. Command1 lists the command categories, and
 * Command2 numbers the individual commands from 0 to 34, grouped under those categories in the
 * order of Command1.
 */
namespace SonyProtocol
{
    public enum Command1
    {
        /// <summary>
        /// Every category value is a multiple of 0x10, so the low nibble is always zero
        /// (SenseReturn 0x70 is binary 0111 0000).
        /// </summary>
        SystemControl = 0x00,
        SystemControlReturn = 0x10,
        TransportControl = 0x20,
        PresetAndSelectControl = 0x40,
        SenseRequest = 0x60,
        SenseReturn = 0x70
    }

    public enum Command2
    {
        /// <summary>
        /// Because it is 0, Undecodable is also the value of a default or uninitialized Command2,
        /// so an unset command reads as undecodable.
        /// </summary>
        Undecodable = 0,

        // System Control
        CheckSumError = 1,
        // System Control Return
        Ack = 2,
        Nak = 3,
        DeviceType = 4,
        DeviceTypeAnswer = 5,

        // Transport Control
        Stop = 6,
        Play = 7,
        Rec = 8,
        Eject = 9,
        FastFwd = 10,
        Rewind = 11,
        JogFwd = 12,
        VarFwd = 13,
        ShuttleFwd = 14,
        JogRev = 15,
        VarRev = 16,
        ShuttleRev = 17,
        PreRoll = 18,
        CueUpWithData = 19,

        // Preset & Select Control
        InDataPreset = 20,
        OutDataPreset = 21,
        InDataReset = 22,
        OutDataReset = 23,
        PreRollPreset = 24,
        
        // Sense Request and Return
        CurrentTimeSense = 25,
        CurrentTimeSenseAnswer = 26,
        InDataSense = 27,
        InDataSenseAnswer = 28,
        OutDataSense = 29,
        OutDataSenseAnswer = 30,
        StatusSense = 31,
        StatusSenseAnswer = 32,
        PreRollTimeSense = 33,
        PreRollTimeSenseAnswer = 34
    }
}
