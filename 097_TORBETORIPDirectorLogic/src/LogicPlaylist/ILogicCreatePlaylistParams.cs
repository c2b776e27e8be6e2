using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    /// <summary>
    /// Parameters for creating a playlist, including publishing bins, profile and key-playlist
    /// options.
    /// </summary>
    internal interface ILogicCreatePlaylistParams : ILogicActionParamsBase
    {
        /// <summary>
        /// playlist to create (could be pending playlist to create or one pl for offline copy
        /// </summary>
        ILogicIpdBasedPlaylistItem PlToCreate { get; set; }
        /// <summary>
        /// Bin in wich the playlist could be publish
        /// </summary>
		int[] BinIDs {get; set;}
		/// <summary>
		/// Target profile metadata in wich playlist is compliant, if this metadata is different of system metadata
		/// </summary>
		ILogicMetaDataProfile Profile {get; set;}
		/// <summary>
		/// Keyplaylist -> groupPL ID used to publish
		/// </summary>
		int[] PublishGroupID {get; set;}
        /// <summary>
        /// SetAsDefault
        /// </summary>
		bool SetAsDefault {get; set;}
        /// <summary>
        /// Edit recplaylist to record
        /// </summary>
        bool EditRecPl {get; set;}
        /// <summary>
        /// CreateKeyPL
        /// </summary>
		bool CreateKeyPL {get; set;}
		/// <summary>
		/// Flag for sending a check-modification notification after the playlist is created.
		/// </summary>
		bool SendCheckPlaylistModification {get; set;}
		/// <summary>
		/// Initial state-machine value for the new playlist.
		/// </summary>
		byte InitStateMachine {get; set;}
		/// <summary>
		/// User manager used for the creation.
		/// </summary>
		ILogicUserManager UserManager {get; set;}
    }
}
