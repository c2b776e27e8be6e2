using System;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL
{
    internal interface ICtrlLogicPlaylistSLInternal : ICtrlLogicPlaylistSL
    {
        /// <summary>
        /// <para>Create a playlist in needed tables ans though populate create rows in the playlist element table.</para>
        /// </summary>		
        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> ImportPlaylist(Guid _windowsOwner, ILogicPlaylistImportContext _PlaylistImportContext);

        /// <summary>
        /// <para>Overload which display cross tab.</para>
        /// </summary>		
        ReturnCodeGeneric<ICtrlIpdBasedPlaylistItem> ImportPlaylist(Guid _windowsOwner, ILogicPlaylistImportContext _PlaylistImportContext, bool _DisplaySelectXT);

        /// <summary>
        /// <para>Get the Tc Track</para>
        /// <para>-----------------</para>
        /// <para>Following client properties are used :</para>
        /// <para>- UserTableOuputMode (CIPRemoteConstants.UserTableOutputMode)</para>
        /// <para>- TimelineMode (CIPRemoteConstants.TimelineMode)</para>
        /// <para>- AudioTimecodeTrack (CIPRemoteConstants.ATCTrackMode)</para>
        /// <para>- AudioExportIdlePosition (CIPRemoteConstants.AudioIdlePosition)</para>
        /// <para>- AudioExportIdlePosition (ATCTrackExport)</para>
        /// </summary>
        TimeCode GetTcTrack(Guid _windowsGuid, ICtrlIpdBasedPlaylistItem _pl);
    }
}
