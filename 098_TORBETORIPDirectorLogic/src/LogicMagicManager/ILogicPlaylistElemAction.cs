namespace TORBETOR.IPDirector.Logic.LogicMagicManager
{
    using System;
    using TORBETOR.IPDirector.DataAccess.DADataObject;

    /// <summary>
    /// Different type of operation
    /// </summary>
    internal enum LogicPlaylistElemOperation
    {
        /// <summary>
        /// NONE is the default value and stands for no operation.
        /// </summary>
        NONE,
        INSERTASSET,
        SETBLACK,
        INSERTCOMMENT,
        INSERTGROUP,
        INSERTPLAYLIST,
        MOVEELEMENT,
        TAG,
        AUXCLIP,
        /// <summary>
        /// Replaces the element with its linked clip.
        /// </summary>
        REPLACEBYLINKEDCLIP,
        UPDATEPLAYLIST,
        /// <summary>
        /// Short and long copy are two separate operations.
        /// </summary>
        COPYSHORT,
        COPYLONG,
        DELETEPLAYLIST,
        SENDTOTARGET,
        COPYPLAYLIST,
        /// <summary>
        /// Inserting a black clip is separate from SETBLACK.
        /// </summary>
        INSERTBLACKCLIP,
    }

    /// <summary>
    /// Interface for element Action
    /// </summary>
    internal interface ILogicPlaylistElemAction
    {
        /// <summary>
        /// Gets the element.
        /// </summary>
        /// <value>
        /// The element.
        /// </value>
        IDAGangable Element { get; }

        /// <summary>
        /// Gets or sets the GUID dest.
        /// </summary>
        /// <value>
        /// The GUID dest.
        /// </value>
        Guid GuidDest { get; set; }

        /// <summary>
        /// Gets the operation.
        /// </summary>
        /// <value>
        /// The operation.
        /// </value>
        LogicPlaylistElemOperation Operation { get; }

        /// <summary>
        /// Gets the playlist.
        /// </summary>
        /// <value>
        /// The playlist.
        /// </value>
        IDAIpdBasedPlaylistItem Playlist { get; }

    }
}
