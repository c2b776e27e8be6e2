/*
 * Public contract for a playlist as listed to the user. It adds descriptive, timing, ownership,
 * mode and storage fields to what ICtrlSendTo provides, plus an Equals overload that takes a Guid.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlIpdBasedPlaylistItem : ICtrlSendTo
	{
        String AuxTrackID { get; set; }
        Int16 ClipCount { get; set; }
        DateTime CreationDate { get; set; }
        DateTime LastUseDate { get; set; }
        String Description { get; set; }
        String DisplayLsmPlaylistNum { get; set; }
        int Duration { get; set; }
        Byte ElemPlsIDType { get; set; }
        Guid Guid { get; set; }
        Guid PlaylistGuid { get; set; }
        Boolean HasSplitAudio { get; set; }
        Boolean IsTimeLine { get; set; }
        /// <summary>
        /// The playlist number is an Int16 here while DisplayLsmPlaylistNum and SortLsmPlaylistNum
        /// are strings, so the number and its text forms are stored separately.
        /// </summary>
        Int16 LsmPlaylistNum { get; set; }
        uint LsmSerialNum { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        Int16 NbOutputAudio { get; set; }
        int OnAirDuration { get; set; }
        String Owner { get; set; }
        ICtrlIpdBasedPlaylist Playlist { get; set; }
        Byte RegenMode { get; set; }
        uint RegenTC { get; set; }
        CIPRemoteConstants.Role Role { get; set; }
        String SortLsmPlaylistNum { get; set; }	// Indispensable pour le tri en colonnes
        CIPRemoteConstants.SQLStatus SQLStatus { get; set; }
        String UmID { get; set; }
        String VarID { get; set; } 
		/// <summary>
		/// This is an overload, not an override of object.Equals, so lookups that use default
		/// equality will not call it; the interface does not say whether it compares Guid or
		/// PlaylistGuid.
		/// </summary>
		Boolean Equals( Guid _guid );
    }
}
