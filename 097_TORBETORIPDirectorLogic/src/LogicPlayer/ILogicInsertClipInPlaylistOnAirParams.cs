using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicInsertClipInPlaylistOnAirParams
    /// </summary>
    internal interface ILogicInsertClipInPlaylistOnAirParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ID of the asset 
        /// </summary>
        int AssetItemID { get; set; }
    }
}
