/*
 * Declares the WCF service contract of the web service. It covers session login and logout, reads
 * of clips, playlists, timelines, bins, metadata profiles and machine channels, and edits of
 * playlists and bins. Callers first call Connect_V01_01 and pass the Guid it returns as _Token to
 * every other operation. The one exception is GetOperationStatus_V01_01, which takes a string
 * operation identifier instead. Error detail is requested separately through GetLastError_V01_01
 * with the same token.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using RenlaNix;

using IPWSInterface.Clip;
using IPWSInterface.Playlist;
using IPWSInterface.Timeline;
using IPWSInterface.Metadata;
using IPWSInterface.Keyword;
using IPWSInterface.ErrorManagement;
using IPWSInterface.Bin;
using IPWSInterface.XT;
namespace IPWSInterface
{
    /// <summary>
    /// The namespace, operation names and parameter names all appear in the messages, so changing
    /// any of them breaks existing clients.
    /// </summary>
    [ServiceContract(Namespace = "http://Torbetor.Services.IPWS/API01")]
    public interface iIPWS_V01
    {
        #region [User Management]
        /// <summary>
        /// Returns the Guid that every later call passes as _Token.
        /// </summary>
        [OperationContract]
        Guid Connect_V01_01(string _Login, string _Password);
        /// <summary>
        /// Ends the session named by the token and reports the outcome as a bool.
        /// </summary>
        [OperationContract]
        bool DisConnect_V01_01(Guid _Token);
        #endregion

        #region [Clip Management]
        /// <summary>
        /// List calls return summary types, while single-item calls by Guid return the Details
        /// types.
        /// </summary>
        [OperationContract]
        List<wsClip_V01> GetAllClip_V01_01(Guid _Token);
        [OperationContract]
        wsClipDetails_V01 GetClip_V01_01(Guid _Token, Guid _ID);
        #endregion

        #region [Playlist Management]
        [OperationContract]
        List<wsPlaylist_V01> GetAllPlaylist_V01_01(Guid _Token);
        [OperationContract]
        wsPlaylistDetails_V01 GetPlaylistByGuid_V01_01(Guid _Token, Guid _ID);
        /// <summary>
        /// A VarID may match several playlists, so this call returns a list of details rather than
        /// one.
        /// </summary>
        [OperationContract]
        List<wsPlaylistDetails_V01> GetPlaylistByVarID_V01_01(Guid _Token, string _VarID);
        
        /// <summary>
        /// The create, update, online and delete calls return a string, the same type
        /// GetOperationStatus_V01_01 takes as its operation identifier.
        /// </summary>
        [OperationContract]
        string CreateOfflinePlaylist_V01_01(Guid _Token, string _Name, string _VarID, string _TapeID, wsKeywordList_V01 _Keyword, wsMetadataObjectValues_V01 _Metadata);
        /// <summary>
        /// Unlike the offline form, this call also takes _LsmSerialNum and _LsmPlaylistID.
        /// </summary>
        [OperationContract]
        string CreateOnlinePlaylist_V01_01(Guid _Token, string _Name, Int32 _LsmSerialNum, Int32 _LsmPlaylistID, string _VarID, string _TapeID, wsKeywordList_V01 _Keyword, wsMetadataObjectValues_V01 _Metadata);
        [OperationContract]
        string UpdatePlaylist_V01_01(Guid _Token, Guid _PlaylistID, string _Name, string _VarID, string _TapeID, wsKeywordList_V01 _Keyword, wsMetadataObjectValues_V01 _Metadata);
        /// <summary>
        /// Takes the same two numbers as the online create, applied to an existing playlist.
        /// </summary>
        [OperationContract]
        string MakeOnlinePlaylist_V01_01(Guid _Token, Guid _PlaylistID, Int32 _LsmSerialNum, Int32 _LsmPlaylistID);
        
        [OperationContract]
        string DeletePlaylistByGuid_V01_01(Guid _Token, Guid _PlaylistID);
        /// <summary>
        /// Returns an array of strings, since a VarID can name several playlists.
        /// </summary>
        [OperationContract]
        string[] DeletePlaylistByVarID_V01_01(Guid _Token, string _VarID);

        /// <summary>
        /// Inserts the element at _Position in the given playlist. ModifyPlaylistElem_V01_01 takes
        /// no playlist ID, so it must identify the element from data inside _Elem.
        /// </summary>
        [OperationContract]
        bool InsertPlaylistElemInPlaylist_V01_01(Guid _Token, Guid _PlaylistID, Int32 _Position, wsPlaylistElem_V01 _Elem);
        [OperationContract]
        bool ModifyPlaylistElem_V01_01(Guid _Token, wsPlaylistElem_V01 _Elem);
        /// <summary>
        /// Trimming needs only an element ID, with a new in offset and a duration as Int32 values.
        /// </summary>
        [OperationContract]
        bool TrimPlaylistElem_V01_01(Guid _Token, Guid _PlaylistElemID, Int32 _OffsetTCIn, Int32 _Duration);
        [OperationContract]
        bool MovePlaylistElem_V01_01(Guid _Token, Guid _PlaylistID, Guid _PlaylistElemID, Int32 _PositionDestination);
        [OperationContract]
        bool DeletePlaylistElem_V01_01(Guid _Token, Guid _PlaylistElemID);
        #endregion

        #region [Timeline Management]
        [OperationContract]
        List<wsTimeline_V01> GetAllTimeline_V01_01(Guid _Token);
        [OperationContract]
        wsTimelineDetails_V01 GetTimelineByGuid_V01_01(Guid _Token, Guid _ID);
        /// <summary>
        /// Unlike the playlist lookup, the VarID lookup for timelines returns summaries, not
        /// details.
        /// </summary>
        [OperationContract]
        List<wsTimeline_V01> GetTimelineByVarID_V01_01(Guid _Token, string _VarID);
        #endregion

        #region [Bin Management]
        [OperationContract]
        List<wsBin_V01> GetAllBin_V01_01(Guid _Token);
        /// <summary>
        /// Returns the new bin's Guid. _ParentID places it under another bin, and _Type says
        /// whether it is a bin or a directory.
        /// </summary>
        [OperationContract]
        Guid CreateBin_V01_01(Guid _Token, Guid _ParentID, string _Name, wsBinType_V01 _Type);
        [OperationContract]
        bool RenameBin_V01_01(Guid _Token, Guid _ID, string _NewName);
        [OperationContract]
        bool DeleteBin_V01_01(Guid _Token, Guid _ID);

        [OperationContract]
        List<wsTimeline_V01> GetTimelineFromBin_V01_01(Guid _Token, Guid _ID);
        [OperationContract]
        List<wsPlaylist_V01> GetPlaylistFromBin_V01_01(Guid _Token, Guid _ID);
        [OperationContract]
        List<wsClip_V01> GetClipFromBin_V01_01(Guid _Token, Guid _ID);

        /// <summary>
        /// The add, remove and move calls take the bin Guid and a list of summary objects; the move
        /// calls also take the target position.
        /// </summary>
        [OperationContract]
        bool AddTimelineToBin_V01_01(Guid _Token, Guid _ID, List<wsTimeline_V01> _List);
        [OperationContract]
        bool AddPlaylistToBin_V01_01(Guid _Token, Guid _ID, List<wsPlaylist_V01> _List);
        [OperationContract]
        bool AddClipToBin_V01_01(Guid _Token, Guid _ID, List<wsClip_V01> _List);

        [OperationContract]
        bool RemoveTimelineFromBin_V01_01(Guid _Token, Guid _ID, List<wsTimeline_V01> _List);
        [OperationContract]
        bool RemovePlaylistFromBin_V01_01(Guid _Token, Guid _ID, List<wsPlaylist_V01> _List);
        [OperationContract]
        bool RemoveClipFromBin_V01_01(Guid _Token, Guid _ID, List<wsClip_V01> _List);

        [OperationContract]
        bool MoveTimelineFromBin_V01_01(Guid _Token, Guid _ID, List<wsTimeline_V01> _List, Int32 _NewPosition);
        [OperationContract]
        bool MovePlaylistFromBin_V01_01(Guid _Token, Guid _ID, List<wsPlaylist_V01> _List, Int32 _NewPosition);
        [OperationContract]
        bool MoveClipFromBin_V01_01(Guid _Token, Guid _ID, List<wsClip_V01> _List, Int32 _NewPosition);
        #endregion

        #region [Metadata Management]
        [OperationContract]
        List<wsMetadataProfile_V01> GetAllProfile_V01_01(Guid _Token);
        [OperationContract]
        wsMetadataProfileDetails_V01 GetProfile_V01_01(Guid _Token, Guid _ID);
        #endregion

        #region [Error Management]
        /// <summary>
        /// Error detail is fetched by token, so the bool and Guid results above carry only success
        /// or the new ID.
        /// </summary>
        [OperationContract]
        wsErrorManagement_V01 GetLastError_V01_01(Guid _Token);
        /// <summary>
        /// This is the only operation with no token; it takes just an operation ID string.
        /// </summary>
        [OperationContract]
        wsOperationManagement_V01 GetOperationStatus_V01_01(string _OperationID);
        #endregion

        #region [XT Management]
        [OperationContract]
        List<wsXT_V01> GetAllXTInformation_V01_01(Guid _Token);

        [OperationContract]
        List<wsChannel_V01> GetAllChannelInformation_V01_01(Guid _Token);

        /// <summary>
        /// A channel is named by its machine serial number and channel number, as in the player and
        /// recorder info calls below.
        /// </summary>
        [OperationContract]
        wsOnAirElement_V01 GetElementOnAir_V01_01(Guid _Token, Int32 _SerialNumber, Int32 _NumChannel);

        /// <summary>
        /// Restores a clip to an XT page chosen by serial and page numbers, and returns a string
        /// like the playlist edits do.
        /// </summary>
        [OperationContract]
        string RestoreClipToXT_V01_01(Guid _Token, Int32 _XTSerialNumber, Int32 _XTPageNumber, Guid _ClipID);	
    
        [OperationContract]
        wsInfoPlayer_V01 GetInfoPlayer_V01_01(Guid _Token, int _SerialNumber, int _NumChannel);

        [OperationContract]
        wsInfoRecorder_V01 GetInfoRecorder_V01_01(Guid _Token, int _SerialNumber, int _NumChannel);

        #endregion
    }
}
