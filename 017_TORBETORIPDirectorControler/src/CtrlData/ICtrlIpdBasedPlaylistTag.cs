/*
 * Public contract for one tag on a playlist element: a command with a string parameter, advance
 * delay and duration, a link byte, a tag number, a uint field position and the ID of the owning
 * element.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlIpdBasedPlaylistTag
    {
        Byte AdvanceDelay { get; set; }
        uint AdvanceDelayDuration { get; set; }
        CIPRemoteConstants.TagCommands Command { get; set; }
        String Comment { get; set; }
        /// <summary>
        /// Guid and TagGuid both have the Guid type; the System.Guid spelling names the same type,
        /// so code must pick the intended one by name.
        /// </summary>
        Guid Guid { get; set; }
        int ID { get; set; }
        Byte LinkTo { get; set; }
        int LsmTagNum { get; set; }
        String Param { get; set; }
        int IpdBasedPlaylistElemID { get; set; }
        Byte SQLStatus { get; set; }
        System.Guid TagGuid { get; set; }
        uint TcField { get; set; }
    }
}
