/*
 * Declares per-user parameter operations. It reads and writes the saved clip-list and MPlaylist
 * grid column states and the latest layout for a user ID. It also removes keyword dictionary,
 * keyword grid and default bin entries.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUserParamsStatic
    {
        ReturnCodeGeneric<int> RemoveLatestKeywordDictionnaryForAll( int _keywordTreeId );
        ReturnCodeGeneric<int> RemoveLatestKeywordGrid( int _keywordGridId );
        /// <summary>
        /// The grid column state travels as one string in both directions; GetClipListGridParams
        /// returns the same string form.
        /// </summary>
        ReturnCodeGeneric<int> UpdateClipListGridParams( string _playListListColumnState , int _userID );
		ReturnCodeGeneric<string> GetClipListGridParams( int _userID );
        /// <summary>
        /// This is the only member here that takes an IDADBTransaction, so it works on a list of
        /// bin IDs within a transaction that the caller supplies.
        /// </summary>
        ReturnCodeGeneric<int> RemoveDefaultBin( IDADBTransaction _transaction , List<int> _binIDs );
        ReturnCodeGeneric<string> GetMPlaylistGridParams( int _userID );
        ReturnCodeGeneric<int> UpdateMPlaylistGridParams( string _playListListColumnState , int _userID );
        ReturnCodeGeneric<int> GetLatestLayoutParams( int _userID );
        ReturnCodeGeneric<int> UpdateLatestLayoutParams( int _latestLayout , int _userID );
    }
}
