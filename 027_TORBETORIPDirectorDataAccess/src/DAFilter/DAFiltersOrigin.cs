namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Tags where a filter string came from, so the filters from one source can be listed or
    /// removed without touching the others. New origins go at the end so existing numbers keep
    /// their meaning.
    /// </summary>
    enum DAFiltersOrigin
    {
        None,
        RefreshAVSP,
        QuickTextSearch,
        QuickTCSearch,
        CalculateWhere,
        SaveSearchFilter,
        TabSearchFilter,
        AutoJointure,
        Internal,
        OrderBy,
        /// <summary>
        /// La valeur vient de la WorkFlow
        /// </summary>
        Filter,
        /// <summary>
        /// Valeur issue de d'IPEdit
        /// </summary>
        IPEdit,
        /// <summary>
        /// Valeur issue du filtre colonne
        /// </summary>
        QuickFilter
    }
}
