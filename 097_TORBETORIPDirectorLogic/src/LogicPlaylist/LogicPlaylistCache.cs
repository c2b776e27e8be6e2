using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    // Interface for a playlist cache used in logic services
    internal interface ILogicPlaylistCache : IDisposable
    {
		/// <summary>
		/// Deletion and update events carry the playlist Guid.
		/// </summary>
		event IPEvent<ILogicPlaylistCache, Guid>.IPEventEventHandler ePlaylistDeleted;
		event IPEvent<ILogicPlaylistCache, Guid>.IPEventEventHandler ePlaylistUpdated;

		/// <summary>
		/// Element update events carry the refreshed element, not only its Guid.
		/// </summary>
		event IPEvent<ILogicPlaylistCache, ILogicPlaylistElemUpdatedData>.IPEventEventHandler ePlaylistElemUpdated;

        event IPEvent<ILogicPlaylistCache, Guid>.IPEventEventHandler ePlaylistElemInserted;

		/// <summary>
		/// Deletion carries an array of element Guids, so one event can report several removed
		/// elements.
		/// </summary>
		event IPEvent<ILogicPlaylistCache, ILogicPlaylistElemDeletedData>.IPEventEventHandler ePlaylistElemDeleted;
        event IPEvent<ILogicPlaylistCache, Guid>.IPEventEventHandler ePlaylistElemMoved;

        event IPEvent<ILogicPlaylistCache, Guid>.IPEventEventHandler ePlaylistElemTreeUpdated;

        /// <summary>
        /// Outcome of making a playlist online, keyed by the ticket in ILogicMadeOnlineData.
        /// </summary>
        event IPEvent<ILogicPlaylistCache, ILogicMadeOnlineData>.IPEventEventHandler ePlaylistMadeOnlineDone;
        event IPEvent<ILogicPlaylistCache, ILogicMadeOnlineData>.IPEventEventHandler ePlaylistMadeOnlineFailed;

        /// <summary>
        /// These events carry a UInt32 value.
        /// </summary>
        event IPEvent<ILogicPlaylistCache, UInt32>.IPEventEventHandler eStopManagingXT;
        event IPEvent<ILogicPlaylistCache, UInt32>.IPEventEventHandler eStartManagingXT;



        /// <summary>
		/// Registers a Playlist
		/// </summary>
        /// <param name="_creator">The creator.</param>
        /// <param name="_callingObject">The _calling object.</param>
        /// <param name="_ipdBasedPlaylistItem">The _ipd based playlist item.</param>
        /// <returns></returns>
        ReturnCode Register(string _creator, Guid _callingObject, ILogicIpdBasedPlaylistItem _ipdBasedPlaylistItem);

		/// <summary>
		/// Unregisters a Playlist
		/// </summary>
        /// <param name="_callingObject">The _calling object.</param>
        /// <returns></returns>
        ReturnCode UnRegister(Guid _callingObject);



		/// <summary>
		/// Get an IPD Playlist Element Tree
		/// </summary>
        /// <param name="_ipdBasedPlaylistItem">The _ipd based playlist item.</param>
        /// <returns></returns>
        ILogicNestedSetTree<ILogicIpdBasedPlaylistElem> GetPlaylistElemTree(ILogicIpdBasedPlaylistItem _ipdBasedPlaylistItem);

		/// <summary>
		/// Get an IPD Playlist Element List
		/// </summary>
        /// <param name="_ipdBasedPlaylistItem">The _ipd based playlist item.</param>
        /// <returns></returns>
        List<ILogicIpdBasedPlaylistElem> GetPlaylistElemFlat(ILogicIpdBasedPlaylistItem _ipdBasedPlaylistItem);
        /// <summary>
        /// Overload taking the playlist id instead of the item.
        /// </summary>
        List<ILogicIpdBasedPlaylistElem> GetPlaylistElemFlat(Int32 _ipdBasedPlaylistItemID);

		/// <summary>
		/// Get an IPD Playlist
		/// </summary>
        /// <param name="_IpdBasedPlaylistItemID">The _ipd based playlist item ID.</param>
        /// <returns></returns>
        ILogicIpdBasedPlaylistItem GetPlaylistItem(Int32 _IpdBasedPlaylistItemID);

        /// <summary>
        /// Returns cached playlists and loads any missing ones from the database.
        /// </summary>
        List<ILogicIpdBasedPlaylistItem> GetPlaylistItemInCacheOrLoadFromDB(List<Int32> _IpdBasedPlaylistItemListID);

        void  RefreshGangManagerForThisPlaylistItem(Guid _IpdBasedPlaylistItemGuid);
        /// <summary>
        /// The optional source and new playlists default to null.
        /// </summary>
        void RefreshGangManagerForThisPlaylistItem(Guid _IpdBasedPlaylistItemGuid, ILogicIpdBasedPlaylistItem _PlSource = null, ILogicIpdBasedPlaylistItem _newpl = null);

        

        /// <summary>
        /// Returns the on-air TC-in per element Guid. The matching TC-out values come back through
        /// the out dictionary.
        /// </summary>
        ObservableDictionary <Guid, TimeCode> GetOnAirTimeForThisPl(Int32 _ipdBasedPlaylistItemID, ILogicInfoPlayer _infoPlayer, bool _IsPgmPrv, out ObservableDictionary<Guid, TimeCode> _OnAirTimeOUTByElemGuid);
        }

    // Class containing all the data relative to the delete action of a Playlist Element DELETE
    internal interface ILogicPlaylistElemDeletedData
    {
        Guid PlaylistGuid { get; }
        /// <summary>
        /// Guids of every element removed in this delete.
        /// </summary>
        Guid[] PlElemGuid { get; }
    }

	// Class containing all the data relative to the update/insert/move actions of a Playlist Element
	internal interface ILogicPlaylistElemUpdatedData
	{
		/// <summary>
		/// Playlist that owns the updated, inserted or moved element.
		/// </summary>
		Guid PlaylistGuid { get; }
		// Refreshed object delivered by the plugin
		ILogicIpdBasedPlaylistElem PlElem { get; }
	}

	// Class containing all the data relative to of a MOL
	internal interface ILogicMadeOnlineData
	{
		Guid PlaylistGuid { get; }
		/// <summary>
		/// Ticket of the online request. OriginalPlaylistGuid can differ from PlaylistGuid.
		/// </summary>
		uint Ticket { get; }
		Guid OriginalPlaylistGuid { get; }
	}

}
