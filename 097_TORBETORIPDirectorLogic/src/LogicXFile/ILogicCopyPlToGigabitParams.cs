/*
 * These have the destination serial number, page, bank and IDs of the edit variant. They add an
 * ExportPlaylistEditRec flag and a TimeCode for each integer key in TcRefDico.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicXFile
{
    internal interface ILogicCopyPlToGigabitParams : ILogicActionParamsBase
    {
        uint DestinationSerialNum { get; set; }
        byte DestinationPage { get; set; }
        byte DestinationBank { get; set; }
        int[] IDs { get; set; }
        bool ExportPlaylistEditRec { get; set; }
        Dictionary<int, TimeCode> TcRefDico { get; set; }
    }
}
