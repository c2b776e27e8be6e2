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
        QuickFilter,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        BY_DEFAULT = 13,
        BY_POLICY = 14,
        BY_QUICKSEARCH = 15,
        BY_USER = 16,
        COMPLEMENT = 17,
        ColumnSearch = 18,
        Concatenate = 19,
        External = 20,
        FastLinking = 21,
        FilterCombo = 22,
        FilterComboSearch = 23,
        FilterPluginDisplay = 24,
        FilterPluginSecurity = 25,
        FilterPluginSpecific = 26,
        Fuzzy = 27,
        LinkSelect = 28,
        Logsheet = 29,
        ORIGINFROM = 30,
        Others = 31,
        SPECIAL = 32,
        SQLRAW = 33,
        SQLRAW_LIST = 34,
        SQLRAW_SEARCH = 35,
        STATIC = 36,
        SearchID = 37,
        SearchTC = 38,
        TABLE = 39,
        Timecode = 40,
        TimecodeSearch = 41,
        Token = 42,
        User = 43,
        ORDER = OrderBy,
        QUICKTEXTSEARCH = QuickTextSearch,
        Unknown = None,
    }
}
