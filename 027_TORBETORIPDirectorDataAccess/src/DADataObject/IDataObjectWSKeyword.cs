using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// A keyword attached to an item, with an explicit position so keyword order is kept.
    /// </summary>
    interface IDAWSKeyword
    {
        #region Properties

        int ID { get; set; }
        Guid Guid { get; set; }        
        string Value { get; set; }
        CIPRemoteConstants.KeywordType Type { get; set; }
        string ThirdPartyID { get; set; }
        /// <summary>
        /// Position sets the order in which keywords are listed on their owner.
        /// </summary>
        int Position { get; set; }
        #endregion
    }

    /// <summary>
    /// Keyword reads for assets, timelines and playlists.
    /// </summary>
    interface IDAWSKeywordStatic
    {
        #region Functions

        /// <summary>
        /// Get the full list of IDAWSKeyword from the database for an Asset
        /// </summary>
        /// <returns>List of IDAWSKeyword</returns>
        ReturnCodeGeneric<List<IDAWSKeyword>> GetFullKeywordForAsset(Int32 _AssetID);

        /// <summary>
        /// Get the full list of IDAWSKeyword from the database for a Timeline
        /// </summary>
        /// <returns>List of IDAWSKeyword</returns>
        ReturnCodeGeneric<List<IDAWSKeyword>> GetFullKeywordForTimeline(Int32 _TimelineID);

        /// <summary>
        /// Get the full list of IDAWSKeyword from the database for a Playlist
        /// </summary>
        /// <returns>List of IDAWSKeyword</returns>
        ReturnCodeGeneric<List<IDAWSKeyword>> GetFullKeywordForPlaylist(Int32 _PlaylistID, int nbKeyword);

        #endregion
    }
}
