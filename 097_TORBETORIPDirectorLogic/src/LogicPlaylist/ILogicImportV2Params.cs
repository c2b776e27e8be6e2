/*
 * Same fields as the V1 import (file name, context and server serial number), plus a
 * SelectedStorage value and an ImportClip flag.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicImportV2Params : ILogicActionParamsBase
    {
        string FileName { get; set; }

        ILogicPlaylistImportContext ImportContext { get; set; }

        uint LsmSerialNum { get; set; }
        uint SelectedStorage { get; set; }
        bool ImportClip { get; set; }
    }
}
