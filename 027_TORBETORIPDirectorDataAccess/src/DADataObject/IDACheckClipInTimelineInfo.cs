namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Executable Information Quand lecture en range in, range out
    /// </summary>
    internal interface IDACheckClipInTimelineInfo
    {
        /// <summary>
        /// ID de la timeline
        /// </summary>
        int TimelineID { get; set; }

        /// <summary>
        /// Nom de la timeline
        /// </summary>
        string TimelineName { get; set; }

        /// <summary>
        /// ID LSM de la timeline
        /// </summary>
        short TimeLineLsmTimeLineNum { get; set; }

        /// <summary>
        /// Nom de la Sequence de la timeline
        /// </summary>        
        string StorageName { get; set; }

        /// <summary>
        /// Numéro utilisateur de la sequence
        /// </summary>
        byte StorageNumUser { get; set; }

        /// <summary>
        /// Nom du medium a l'affichage
        /// </summary>
        string AssetItemName { get; set; }

        /// <summary>
        /// Model LSM du LSM de l'item a l'affichage
        /// </summary>
        string AssetItemDisplayLsmKey { get; set; }

        /// <summary>
        /// Model LSM du LSM du virtual 
        /// </summary>
        string AssetVirtualDisplayLsmKey { get; set; }
    }
}
