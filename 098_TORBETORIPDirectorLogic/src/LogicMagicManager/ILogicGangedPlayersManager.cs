namespace TORBETOR.IPDirector.Logic.LogicMagicManager
{
    using System.Collections.Generic;
    using TORBETOR.IPDirector.DataAccess.DADataObject;

    /// <summary>
    /// Interface for GangedPlayersManager
    /// </summary>
    internal interface ILogicGangedPlayersManager
    {
        /// <summary>
        /// Gets all linked players.
        /// </summary>
        /// <returns></returns>
        List<IDAPlayerItem> GetAllLinkedPlayers();
        /// <summary>
        /// Gets all linked players with unsynchronised clip.
        /// </summary>
        /// <returns></returns>
        List<IDAPlayerItem> GetAllLinkedPlayersWithUnsync();
        /// <summary>
        /// Gets the asset items to load.
        /// </summary>
        /// <param name="_IDClip">The id clip.</param>
        /// <returns></returns>
        List<ILogicLoadAction> GetAssetItemsToLoad(IDAIDLSMEx _IDClip);
        /// <summary>
        /// Gets the asset items to load.
        /// </summary>
        /// <param name="_IDClip">The id clip.</param>
        /// <param name="_CheckForGanged">if set to <c>true</c> [_ check for ganged].</param>
        /// <returns></returns>
        List<ILogicLoadAction> GetAssetItemsToLoad(IDAIDLSMEx _IDClip, bool _CheckForGanged);
        /// <summary>
        /// Gets the playlist items to load.
        /// </summary>
        /// <param name="_IDPlaylist">The id playlist.</param>
        /// <returns></returns>
        List<ILogicLoadAction> GetPlaylistItemsToLoad(IDAIDLSMEx _IDPlaylist);
        /// <summary>
        /// Gets the lives to load.
        /// </summary>
        /// <param name="_MainLive">The main live.</param>
        /// <returns></returns>
        List<ILogicLoadAction> GetLivesToLoad(IDAIDLSMEx _MainLive);
        /// <summary>
        /// Gets the lives to load.
        /// </summary>
        /// <param name="_MainLive">The main live.</param>
        /// <param name="_CheckForGanged">if set to <c>true</c> [_ check for ganged].</param>
        /// <returns></returns>
        List<ILogicLoadAction> GetLivesToLoad(IDAIDLSMEx _MainLive, bool _CheckForGanged);
        /// <summary>
        /// Gets the next ganged asset items to load.
        /// </summary>
        /// <param name="_IDClip">The id clip.</param>
        /// <returns></returns>
        List<ILogicLoadAction> GetNextGangedAssetItemsToLoad(IDAIDLSMEx _IDClip);
        /// <summary>
        /// Gets the players for mark command.
        /// </summary>
        /// <returns></returns>
        List<IDAPlayerItem> GetPlayersForMarkCommand();
        /// <summary>
        /// Gets the players for transport command.
        /// </summary>
        /// <returns></returns>
        List<IDAPlayerItem> GetPlayersForTransportCommand();
        /// <summary>
        /// Gets the previous ganged asset items to load.
        /// </summary>
        /// <param name="_IDClip">The id clip.</param>
        /// <returns></returns>
        List<ILogicLoadAction> GetPreviousGangedAssetItemsToLoad(IDAIDLSMEx _IDClip);
        /// <summary>
        /// Determines whether [is main channel fill].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is main channel fill]; otherwise, <c>false</c>.
        /// </returns>
        bool IsMainChannelFill();
        /// <summary>
        /// Determines whether [is main channel key].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is main channel key]; otherwise, <c>false</c>.
        /// </returns>
        bool IsMainChannelKey();

        /// <summary>
        /// Gets the main player item.
        /// </summary>
        /// <value>
        /// The main player item.
        /// </value>
        IDAPlayerItem MainPlayerItem { get; }
    }
}
