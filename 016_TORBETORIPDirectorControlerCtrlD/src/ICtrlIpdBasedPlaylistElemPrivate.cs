using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// IPDirector based Playlistelem
    /// Interface for Controller-Logic-Relation
    /// </summary>
    internal interface ICtrlIpdBasedPlaylistElemPrivate : ICtrlIpdBasedPlaylistElemInternal, ICtrlIpdBasedPlaylistElem
    {        
        /// <summary>
        /// Logic playlist element behind this controller; read-only.
        /// </summary>
        ILogicIpdBasedPlaylistElem SourcePlaylistElem { get; }
    }
}
