namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    /// <summary>
    /// 
    /// Les différents délais pour les taches de fond
    /// 
    /// </summary>
    internal enum LogicInitializerTaskInterval
    {
        /// <summary>
        /// 
        /// Pour un traitement de fond qui n'est pas lié à l'usage de l'interface graphique
        /// 
        /// </summary>
        NotGuiWorkingTask = 125
    }
}
