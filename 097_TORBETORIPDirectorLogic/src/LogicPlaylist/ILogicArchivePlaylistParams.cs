/*
 * Parameters for archiving several playlists, given by ID, to one target that may be a directory.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicArchivePlaylistParams : ILogicActionParamsBase
    {
        List<Int32> PlIds { get; set; }
        Int32 TargetId { get; set; }
        /// <summary>
        /// TargetId : if &lt; 0 c est un folder
        /// </summary>
        Boolean IsDirectory { get; set; }
        Boolean ExportPlEditRec { get; set; }
        /// <summary>
        /// Reference timecodes keyed by Int32, sent alongside the ExportPlEditRec flag.
        /// </summary>
        Dictionary<Int32, Infra.TimeCode> TcRefDico { get; set; }
    }
}
