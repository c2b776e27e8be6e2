#region "Using..."
#endregion



namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Différent mode pour DADetectformat
    /// </summary>
    enum DADetectFormatMode
    {
        /// <summary>
        /// Recherche avec l'application en Français
        /// </summary>
        French = 0,
        /// <summary>
        /// Recherche avec l'application en Anglais
        /// </summary>
        English = 1,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        QTS = 2,
        QuickTextSearch = 3,
        eDAFormat_US = English,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DADateMode = 4,
        DATimeMode = 5,
    }
}
