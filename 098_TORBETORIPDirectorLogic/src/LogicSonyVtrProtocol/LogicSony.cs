/*
 * Defines the numeric codes and state names used by the Sony VTR protocol classes: the command
 * group, the specific command, and the stages of sending and of reading a message.
 */
using System.IO.Ports;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Transactions;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure.InfraSerial;

namespace TORBETOR.IPDirector.Logic.LogicSonyVtrProtocol
{
    /// <summary>
    /// Each value uses only the upper four bits, so its low nibble is zero; for example,
    /// SenseRequest is 0x60 and SenseReturn is 0x70.
    /// </summary>
    internal enum LogicCommand1
    {
        SystemControl = 0x00,
        SystemControlReturn = 0x10,
        TransportControl = 0x20,
        PresetAndSelectControl = 0x40,
        SenseRequest = 0x60,
        SenseReturn = 0x70,
    }
    /// <summary>
    /// Values are numbered consecutively from 0x00 to 0x22. Each sense request is followed directly
    /// by its answer, so answer = request + 1; for example, CurrentTimeSense 0x19 gives
    /// CurrentTimeSenseAnswer 0x1A.
    /// </summary>
    internal enum LogicCommand2
    {
        Undecodable = 0x00,
        CheckSumError = 0x01,
        Ack = 0x02,
        Nak = 0x03,
        DeviceType = 0x04,
        DeviceTypeAnswer = 0x05,
        Stop = 0x06,
        Play = 0x07,
        Rec = 0x08,
        Eject = 0x09,
        FastFwd = 0x0A,
        Rewind = 0x0B,
        JogFwd = 0x0C,
        VarFwd = 0x0D,
        ShuttleFwd = 0x0E,
        JogRev = 0x0F,
        VarRev = 0x10,
        ShuttleRev = 0x11,
        PreRoll = 0x12,
        CueUpWithData = 0x13,
        InDataPreset = 0x14,
        OutDataPreset = 0x15,
        InDataReset = 0x16,
        OutDataReset = 0x17,
        PreRollPreset = 0x18,
        CurrentTimeSense = 0x19,
        CurrentTimeSenseAnswer = 0x1A,
        InDataSense = 0x1B,
        InDataSenseAnswer = 0x1C,
        OutDataSense = 0x1D,
        OutDataSenseAnswer = 0x1E,
        StatusSense = 0x1F,
        StatusSenseAnswer = 0x20,
        PreRollTimeSense = 0x21,
        PreRollTimeSenseAnswer = 0x22
    }
    internal enum LogicSendStatus
    {
        Status = 0,
        TimeCode = 1,
        Command = 2
    }
    /// <summary>
    /// Values run from 0 to 3 in the order Command1, Command2, Data, CheckSum.
    /// </summary>
    internal enum LogicReadStatus
    {
        Command1 = 0,
        Command2 = 1,
        Data = 2,
        CheckSum = 3
    }
}
