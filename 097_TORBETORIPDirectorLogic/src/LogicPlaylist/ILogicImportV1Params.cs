/*
 * Parameters for a V1 import: the source file name, an import context and the server serial
 * number.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicImportV1Params : ILogicActionParamsBase
    {
        string FileName { get; set; }

        ILogicPlaylistImportContext ImportContext { get; set; }
        UInt32 LsmSerialNum { get; set; }

    }
}
