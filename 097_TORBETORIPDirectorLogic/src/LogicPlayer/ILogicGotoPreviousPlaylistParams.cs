using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for IlogicGotoPreviousPlaylistParams
    /// </summary>
    internal interface ILogicGotoPreviousPlaylistParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Number of steps to move back through playlists.
        /// </summary>
        int Step { get; set; }
    }
}
