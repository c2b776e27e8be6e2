namespace TORBETOR.IPDirector.Logic.LogicMagicManager
{
    using System;
    using TORBETOR.IPDirector.DataAccess.DADataObject;

    /// <summary>
    /// Different type of operation
    /// </summary>
    internal enum LogicLoadOperation
    {
        /// <summary>
        /// LOAD loads the IDLsm item on Player; SETBLACKSCREEN sets the player to a black screen.
        /// </summary>
        LOAD,
        SETBLACKSCREEN
    }

    /// <summary>
    /// Interface for load action
    /// </summary>
    internal interface ILogicLoadAction
    {
        /// <summary>
        /// Gets the ID lsm.
        /// </summary>
        /// <value>
        /// The ID lsm.
        /// </value>
        IDAIDLSMEx IDLsm { get; }

        /// <summary>
        /// Gets the operation.
        /// </summary>
        /// <value>
        /// The operation.
        /// </value>
        LogicLoadOperation Operation { get; }

        /// <summary>
        /// Gets the player.
        /// </summary>
        /// <value>
        /// The player.
        /// </value>
        IDAPlayerItem Player { get; }

        /// <summary>
        /// Gets the playlist ID.
        /// </summary>
        /// <value>
        /// The playlist ID.
        /// </value>
        Int32 PlaylistID { get; }

    }
}
