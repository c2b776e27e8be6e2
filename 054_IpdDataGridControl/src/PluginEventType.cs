using IpdDataObject;

namespace IpdDataGridControl
{
    /// <summary>
    /// RefreshIndexWithColumns is -1, so RefreshIndex is 0 and every following member counts up
    /// from there; inserting a member shifts all later values.
    /// </summary>
    public enum PluginEventType
    {
        /// <summary>
        /// Eureka demande le rechargement de l'index, ainsi que le rafraichissement des colonnes.
        /// </summary>
        RefreshIndexWithColumns = -1,

        /// <summary>
        /// Eureka demande le rechargement de l'index de la base.
        /// </summary>
        RefreshIndex,

        /// <summary>
        /// Eureka demande un rafraichissement de la vue (recalcul sans modif du contenu).
        /// </summary>
        RefreshView,

        /// <summary>
        /// Eureka demande un rafraichissement de la vue (recalcul sans modif du contenu).
        /// </summary>
        RefreshViewWithColumns,

        /// <summary>
        /// Un aset item a été inséré dans le moteur.
        /// </summary>
        AVSPAssetItemInsert,

        /// <summary>
        /// Un aset item a été modifié dans le moteur.
        /// </summary>
        AVSPAssetItemUpdate,

        /// <summary>
        /// Un aset item a été modifié dans le moteur depuis la page Refresh de iPlayer GUI.
        /// </summary>
        AVSPAssetItemRefresh,

        /// <summary>
        /// Un aset item a été delete du moteur.
        /// </summary>
        AVSPAssetItemDelete,

        /// <summary>
        /// Un event a été inséré dans le moteur.
        /// </summary>
        AVSPEventInsert,

        /// <summary>
        /// Un event a été delete du moteur.
        /// </summary>
        AVSPEventDelete,

        /// <summary>
        /// Un event a été modifié dans le moteur.
        /// </summary>
        AVSPEventUpdate,

        /// <summary>
        /// Un Log a été inséré dans le moteur.
        /// </summary>
        AVSPLogInsert,

        /// <summary>
        /// Un Log a été modifié dans le moteur.
        /// </summary>
        AVSPLogUpdate,

        /// <summary>
        /// Un Log a été delete du moteur.
        /// </summary>
        AVSPLogDelete,

        /// <summary>
        /// Un élément a été inséré dans un bin.
        /// </summary>
        AVSPBinElemInserted,

        /// <summary>
        /// Un élément a été retiré d'un bin.
        /// </summary>
        AVSPBinElemRemoved,

        /// <summary>
        /// Playlist online créée.
        /// </summary>
        AVSPPlaylistOnlineCreated,

        /// <summary>
        /// Playlist online updatée.
        /// </summary>
        AVSPPlaylistOnlineUpdated,

        /// <summary>
        /// Playlist online deletée.
        /// </summary>
        AVSPPlaylistOnlineDeleted,

        /// <summary>
        /// Playlist offline créée.
        /// </summary>
        AVSPPlaylistOfflineCreated,

        /// <summary>
        /// Playlist offline updatée.
        /// </summary>
        AVSPPlaylistOfflineUpdated,

        /// <summary>
        /// Playlist offline deletée.
        /// </summary>
        AVSPPlaylistOfflineDeleted,

        /// <summary>
        /// Playlist offline made as online with tonic and Cue time.
        /// </summary>
        AVSPPlaylistMadeOnline,

        /// <summary>
        /// Un message de STORD FT.
        /// </summary>
        AVSPXMLUnitJobProgressUpdated,

        /// <summary>
        /// Jobhistorical crée.
        /// </summary>
        AVSPTargetHistoryJobCreated,

        /// <summary>
        /// Jobhistorical mis à jour.
        /// </summary>
        AVSPTargetHistoryJobUpdated,

        /// <summary>
        /// Jobhistorical mis à jour.
        /// </summary>
        AVSPTargetHistoryJobRefreshAll,

        /// <summary>
        /// TL crée.
        /// </summary>
        AVSPTimelineCreated,

        /// <summary>
        /// TL mise à jour.
        /// </summary>
        AVSPTimelineUpdated,

        /// <summary>
        /// TL mise à détruite.
        /// </summary>
        AVSPTimelineDeleted,
        
        /// <summary>
        /// Récupérer toutes les datas dans les GUI yant besoin de récupérer toutes les datas.
        /// </summary>
        GetAllDatas,

        /// <summary>
        /// Un bin a été updaté dans le moteur AV-SPEED.
        /// </summary>
        AVSPBinUpdated,

        /// <summary>
        /// Plusieurs DTs crées.
        /// </summary>
        AVSPTargetHistoryJobsCreated,

        /// <summary>
        /// Plusieurs DTs mis à jour.
        /// </summary>
        AVSPTargetHistoryJobsUpdated,

        /// <summary>
        /// Plusieurs DTs refreshed.
        /// </summary>
        AVSPTargetHistoryJobsRefreshAll,

        /// <summary>
        /// File created, updated and deleted notifications, following the same pattern as the other
        /// insert, update and delete pairs.
        /// </summary>
        AVSPFileCreated,

        AVSPFileUpdated,

        AVSPFileDeleted,
        /// <summary>
        /// Un thumbnail pour un asset vient d'être généré.
        /// </summary>
        AVSPAssetItemThumbnailDone,

        /// <summary>
        /// Un thumbnail pour un LOG vient d'être généré.
        /// </summary>
        AVSPLogThumbnailDone,

        /// <summary>
        /// Un LOG a été coupé (clip créé) dans le moteur.
        /// </summary>
        AVSPLogCutDone
    };
}
