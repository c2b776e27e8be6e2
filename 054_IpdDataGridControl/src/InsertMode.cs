namespace IpdDataGridControl
{
    /// <summary>
    /// Types de mode d'insertion dans les grilles. 
    /// </summary>
    public enum InsertMode
    {
        /// <summary>
        /// Insère au début de la grille.
        /// </summary>
        First = 0,

        /// <summary>
        /// Insère à la fin de la grille.
        /// </summary>
        Last = 1,

        /// <summary>
        /// Différent du mode First, insère au début des
        /// éléments visibles de la grille.
        /// </summary>
        FirstDisplay = 2,

        /// <summary>
        /// Tri et insère en focntion du champ de tri.
        /// </summary>
        Sorted = 3,

        /// <summary>
        /// Jamais. Mode utilisé comme valeur de retour de méthode.
        /// </summary>
        None = 4,

        // the names the hosts give: a clip library inserts first, an appending list last
        ClipLib = First,
        Append = Last
    }
}
