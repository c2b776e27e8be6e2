namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    /// <summary>
    /// Type de calcul d onair date
    /// </summary>
    public enum CalculateOnAirTimeType : int
    {
        /// <summary>
        /// On calcul en fonction du willrunlog setting
        /// </summary>
        AsWillRunLog = 0,
        /// <summary>
        /// on calcul en fonction de la valeur passée à cr&eacute;er (dureposr)
        /// </summary>
        Interface = 1
    }

}
