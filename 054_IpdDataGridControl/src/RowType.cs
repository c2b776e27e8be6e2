namespace IpdDataGridControl
{
    /// <summary>
    /// Enumération des types de ligne.
    /// </summary>
    public enum RowType
    {
        /// <summary>
        /// Values are bit flags so a row can be, for example, Selected | Cursor = 48; keep new
        /// members to powers of two.
        /// </summary>
        Null = 0,
        Train = 1, //Le bloc est une entete de train.
        LogComment = 2, // le bloc est un bloc de log comment
        CurrentLoadedClip = 4,
        NextLoadedClip = 8,
        Selected = 16, //Specific types
        Cursor = 32,
        /// <summary>
        /// Father marks a row that can expand; Expended is set while its children are shown.
        /// </summary>
        Father = 64,  //(EUREKA : pour la gestion du mode expansion)
        Expended = 128,
        SpecificColor = 256,
        Offline = 512 //Bloc corresponds à du offline
    }
}
