namespace TORBETOR.IPDirector.Logic.LogicMagicManager
{
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Interface for ganged playlist manager
    /// </summary>
    internal interface ILogicGangedPlaylistManager
    {
        /// <summary>
        /// Gets the actions for playlist elem.
        /// </summary>
        /// <param name="_CurrentAction">The current action.</param>
        /// <returns></returns>
        List<ILogicPlaylistElemAction> GetActionsForPlaylistElem(ILogicPlaylistElemAction _CurrentAction);
        /// <summary>
        /// Gets the actions for playlist elem.
        /// </summary>
        /// <param name="_CurrentAction">The current action.</param>
        /// <param name="_ActionSpecial">The action special.</param>
        /// <param name="_ForceClipKeyInPlFill">if set to <c>true</c> [_ force clip key in pl fill].</param>
        /// <returns></returns>
        List<ILogicPlaylistElemAction> GetActionsForPlaylistElem(ILogicPlaylistElemAction _CurrentAction, LogicPlaylistElemOperation _ActionSpecial, bool _ForceClipKeyInPlFill);
        /// <summary>
        /// Gets the actions for playlist elem.
        /// </summary>
        /// <param name="_CurrentAction">The current action.</param>
        /// <param name="_ForceClipKeyInPlFill">if set to <c>true</c> [_ force clip key in pl fill].</param>
        /// <returns></returns>
        List<ILogicPlaylistElemAction> GetActionsForPlaylistElem(ILogicPlaylistElemAction _CurrentAction, bool _ForceClipKeyInPlFill);
        /// <summary>
        /// Gets all linked playlistss.
        /// </summary>
        /// <returns></returns>
        List<IDAIpdBasedPlaylistItem> GetAllLinkedPlaylistss();
        /// <summary>
        /// Gets all linked playlistss.
        /// </summary>
        /// <param name="_Action">The action.</param>
        /// <param name="_plNotConcernedByOperation">The pl not concerned by operation.</param>
        /// <returns></returns>
        List<IDAIpdBasedPlaylistItem> GetAllLinkedPlaylistss(LogicPlaylistElemOperation _Action, out List<IDAIpdBasedPlaylistItem> _plNotConcernedByOperation);
        /// <summary>
        /// Gets the corresponding elem for all playlist.
        /// </summary>
        /// <param name="_CurrentPl">The current pl.</param>
        /// <param name="_Elem">The elem.</param>
        /// <param name="_loadTagInfo">if set to <c>true</c> [_load tag info].</param>
        /// <param name="_getCorrespondingByPosition">if set to <c>true</c> [_get corresponding by position].</param>
        /// <returns></returns>
        Dictionary<int, IDAIpdBasedPlaylistElem> GetCorrespondingElemForAllPlaylist(IDAIpdBasedPlaylistItem _CurrentPl, ILogicIpdBasedPlaylistElem _Elem, bool _loadTagInfo = false, bool _getCorrespondingByPosition = false);
        /// <summary>
        /// Gets the corresponding elem for all playlist.
        /// </summary>
        /// <param name="_CurrentPl">The current pl.</param>
        /// <param name="_Elem">The elem.</param>
        /// <param name="_position">The position.</param>
        /// <param name="_loadTagInfo">if set to <c>true</c> [_load tag info].</param>
        /// <param name="_getCorrespondingByPosition">if set to <c>true</c> [_get corresponding by position].</param>
        /// <returns></returns>
        Dictionary<int, IDAIpdBasedPlaylistElem> GetCorrespondingElemForAllPlaylist(IDAIpdBasedPlaylistItem _CurrentPl, ILogicIpdBasedPlaylistElem _Elem, short _position, bool _loadTagInfo = false, bool _getCorrespondingByPosition = false);
        /// <summary>
        /// Gets the corresponding elem for all playlist.
        /// </summary>
        /// <param name="_Elem">The elem.</param>
        /// <param name="_loadTagInfo">if set to <c>true</c> [_load tag info].</param>
        /// <param name="_getCorrespondingByPosition">if set to <c>true</c> [_get corresponding by position].</param>
        /// <returns></returns>
        Dictionary<int, IDAIpdBasedPlaylistElem> GetCorrespondingElemForAllPlaylist(ILogicIpdBasedPlaylistElem _Elem, bool _loadTagInfo = false, bool _getCorrespondingByPosition = false);
        /// <summary>
        /// Gets the corresponding elem for all playlist.
        /// </summary>
        /// <param name="_Elem">The elem.</param>
        /// <param name="_position">The position.</param>
        /// <param name="_loadTagInfo">if set to <c>true</c> [_load tag info].</param>
        /// <param name="_getCorrespondingByPosition">if set to <c>true</c> [_get corresponding by position].</param>
        /// <returns></returns>
        Dictionary<int, IDAIpdBasedPlaylistElem> GetCorrespondingElemForAllPlaylist(ILogicIpdBasedPlaylistElem _Elem, short _position, bool _loadTagInfo = false, bool _getCorrespondingByPosition = false);
        /// <summary>
        /// Gets the corresponding logic elem for all playlist.
        /// </summary>
        /// <param name="_Elem">The elem.</param>
        /// <param name="_loadTagInfo">if set to <c>true</c> [_load tag info].</param>
        /// <param name="_getCorrespondingByPosition">if set to <c>true</c> [_get corresponding by position].</param>
        /// <returns></returns>
        Dictionary<int, ILogicIpdBasedPlaylistElem> GetCorrespondingLogicElemForAllPlaylist(ILogicIpdBasedPlaylistElem _Elem, bool _loadTagInfo = false, bool _getCorrespondingByPosition = false);
        /// <summary>
        /// Gets the corresponding elem for all playlist.
        /// </summary>
        /// <param name="_ElemList">The elem list.</param>
        /// <param name="_loadTagInfo">if set to <c>true</c> [_load tag info].</param>
        /// <param name="_getCorrespondingByPosition">if set to <c>true</c> [_get corresponding by position].</param>
        /// <returns></returns>
        Dictionary<int, List<ILogicIpdBasedPlaylistElem>> GetCorrespondingElemForAllPlaylist(List<ILogicIpdBasedPlaylistElem> _ElemList, bool _loadTagInfo = false, bool _getCorrespondingByPosition = false);
        /// <summary>
        /// Gets all linked playlistss.
        /// </summary>
        /// <param name="_loadIpdBasedPlaylist">if set to <c>true</c> [_load ipd based playlist].</param>
        /// <returns></returns>
        List<ILogicIpdBasedPlaylistItem> GetAllLogicLinkedPlaylistss(bool _loadIpdBasedPlaylist = false);
        /// <summary>
        /// Gets the corresponding group ID for all playlist.
        /// </summary>
        /// <param name="_GroupGuid">The group GUID.</param>
        /// <param name="_GroupID">The group ID.</param>
        /// <returns></returns>
        Dictionary<int, int> GetCorrespondingGroupIDForAllPlaylist(Guid _GroupGuid, int _GroupID);
        /// <summary>
        /// Gets the corresponding GUID for all playlist.
        /// </summary>
        /// <param name="_CurrentPl">The current pl.</param>
        /// <param name="_IpdPosition">The ipd position.</param>
        /// <param name="_ElemGuid">The elem GUID.</param>
        /// <returns></returns>
        Dictionary<int, Guid> GetCorrespondingGUIDForAllPlaylist(IDAIpdBasedPlaylistItem _CurrentPl, int _IpdPosition, Guid _ElemGuid);
        /// <summary>
        /// Gets the corresponding loop ID for all playlist.
        /// </summary>
        /// <param name="_firstElemGuid">The first elem GUID.</param>
        /// <param name="_loopID">The loop ID.</param>
        /// <returns></returns>
        Dictionary<int, uint> GetCorrespondingLoopIDForAllPlaylist(Guid _firstElemGuid, uint _loopID);
        /// <summary>
        /// Gets the playlists to make online.
        /// </summary>
        /// <param name="_forPreload">if set to <c>true</c> [_for preload].</param>
        /// <returns></returns>
        List<IDAIpdBasedPlaylistItem> GetPlaylistsToMakeOnline(bool _forPreload);

        /// <summary>
        /// Gets or sets the main IPD based playlist item GUID.
        /// </summary>
        /// <value>
        /// The main IPD based playlist item GUID.
        /// </value>
        Guid MainIpdBasedPlaylistItemGUID { get; set; }

        /// <summary>
        /// Updates the ipd base playlist item in memory.
        /// </summary>
        /// <param name="_playlistItem">The playlist item.</param>
        void UpdateIpdBasePlaylistItemInMemory(IDAIpdBasedPlaylistItem _playlistItem);

    }
}
