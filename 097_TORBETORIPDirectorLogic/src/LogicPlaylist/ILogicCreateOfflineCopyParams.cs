using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    /// <summary>
    /// Parameters for making an offline copy of Pl.
    /// </summary>
    internal interface ILogicCreateOfflineCopyParams : ILogicActionParamsBase
    {
        // Ressources
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        // Options
        Boolean CopyVarId { get; set; }
		Boolean ChangeName { get; set;}
		Boolean FromMove { get; set;}
		/// <summary>
		/// Serial number of the destination server.
		/// </summary>
		uint LsmSerialNum { get; set; }
        // Results
        //If (NewName ==null ) on utilise le nom de Pl

        string NewName { get; set; }
        /// <summary>
        /// var page de la nouvelle playliste -1 si use sn repply to change page
        /// </summary>
        Int32 LsmPage { get; set; }
        /// <summary>
        /// Flag for copying the gang information with the playlist.
        /// </summary>
        Boolean CopyGangInfo { get; set; }

    }
}
