using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Parameters for SetNextAutochain
    /// </summary>
    internal interface ILogicSetNextAutochainParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Object Type
        /// </summary>
        Nullable<CIPRemoteConstants.GridElementType> Type { get; set; }
        /// <summary>
        /// ID of asset item (could be clip or live if element in playlist is clip or live)
        /// </summary>
        Nullable<int> IPClipID { get; set; }   
        /// <summary>
        /// Playlist element used for the next autochain. Type and IPClipID are nullable, so either
        /// of them may be left unset.
        /// </summary>
        ILogicIpdBasedPlaylistElem Ple { get; set; }
        /// <summary>
        /// Out limit for the video, given as an unsigned value.
        /// </summary>
        uint VideoBorneOut { get; set; }
    }
}
