/*
 * Declares the internal playlist logic for XT machines. It covers initialization, registering and
 * unregistering machines by serial number, and handlers for Multicam playlist notifications,
 * responses, list-fetch start and end, clip-deletion removals and ACK/NACK events. It also looks
 * up an XT playlist by machine id and playlist number.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Logic.LogicXT;

namespace TORBETOR.IPDirector.Logic.LogicXTPlaylist
{
    #region Internal interface for LogicXTPlaylist

    internal interface ILogicXTPlaylist : IDisposable
	{
        void Init();
        void RegisterXT(uint _SerialNumber);
        void UnRegisterXT(uint _SerialNumber);

        void Treatment_MulticamPlaylistNotify(ILogicCAVSPEvent _AVSPEvent);
        void Treatment_MulticamPlaylistRespond(ILogicCAVSPEvent _AVSPEvent);
        void Treatment_MulticamPlaylist_GetListElem_Start(uint _serialNumber);
        void Treatment_MulticamPlaylist_GetListElem_End(uint _serialNumber);
        /// <summary>
        /// Unlike the event-based handlers, this one takes a serial number and a _clipUmid string
        /// instead of an ILogicCAVSPEvent.
        /// </summary>
        void Treatment_MulticamPlaylistNotify_Elem_Removed_Due_To_Delete_Clip(uint _serialNumber, string _clipUmid);
        void Treatment_Multicam_ACK(ILogicCAVSPEvent _AVSPEvent);
        void Treatment_Multicam_NACK(ILogicCAVSPEvent _AVSPEvent);
        
        IDAXTBasedPlaylist GetXTPlaylist(uint _MachineID, ushort _PlsNum);
	}

	#endregion
}
