/*
 * Read-only members of one log entry: ids and Guids for the log and its logsheet, description,
 * primary timecode with a byte type, tape and third-party ids, and Left and Right integers.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicLogEventArgEntry
    {
        string Description { get; }
        Guid Guid { get; }
        int Left { get; }
        int LogID { get; }
        Guid LogsheetGuid { get; }
        int LogsheetID { get; }
        byte PrimaryTCType { get; }
        TimeCode PrimaryTimeCode { get; }
        int Right { get; }
        string TapeID { get; }
        string ThirdPartyID { get; }
    }
}
