/*
 * Declares playlist queries whose results come wrapped in ReturnCodeGeneric; the Full variants and
 * the list query take an IDAUserManager, while GetSmallWSPlaylistByID takes only an ID.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAWSPlaylistStatic
    {
        ReturnCodeGeneric<IDAWSPlaylist> GetFullWSPlaylistByGuidID(Guid _GuidID, IDAUserManager _UserManager);
        ReturnCodeGeneric<IDAWSPlaylist> GetFullWSPlaylistByItemID(Int32 _ID, IDAUserManager _UserManager);
        /// <summary>
        /// Takes a list of item IDs and returns a list, so a batch of playlists can be fetched in
        /// one call instead of repeated single-ID calls.
        /// </summary>
        ReturnCodeGeneric<List<IDAWSPlaylist>> GetFullWSPlaylistByItemIDs(List<Int32> _ID, IDAUserManager _UserManager);
        /// <summary>
        /// A VarID lookup returns a list, so more than one playlist may match one VarID.
        /// </summary>
        ReturnCodeGeneric<List<IDAWSPlaylist>> GetFullWSPlaylistByVarID(String _VarID, IDAUserManager _UserManager);
        ReturnCodeGeneric<List<IDAWSPlaylist>> GetSmallWSPlaylistList(IDAUserManager _UserManager); 
        ReturnCodeGeneric<IDAWSPlaylist> GetSmallWSPlaylistByID(Int32 _ID);
    }
}
