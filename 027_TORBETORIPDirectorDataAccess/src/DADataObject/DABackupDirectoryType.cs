namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Types des répertoires 
    /// </summary>
    internal enum DABackupDirectoryType
    {
        /// <summary>
        /// Envoyé
        /// </summary>
        Sent,
        /// <summary>
        /// Reçu
        /// </summary>
        Received
    }
}
