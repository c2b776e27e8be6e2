/*
 * Internal bundle tying a tag to its playlist element, its playlist and a player GUID, with text
 * fields for timecode, command and tag info and a FromPlaylist flag.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlIpdBasedPlaylistTagInfo
    {
        ICtrlIpdBasedPlaylistTag Tag { get; set; }
        ICtrlIpdBasedPlaylistElem PlElem { get; set; }
        ICtrlIpdBasedPlaylistItem Pl { get; set; }
        Guid CtrlPlayerSFGuid { get; set; }
        //AuxData
        String TC { get; set; }
        String command { get; set; }
        String Taginfo { get; set; }
        Boolean FromPlaylist { get; set; }
    }
}
