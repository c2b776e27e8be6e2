namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection
{
    /// <summary>
    /// The database server kind of the "Database" and "Paths" sections (ServerType).
    /// </summary>
    public enum DatabaseType
    {
        SQLServer,
        SQLSERVER = SQLServer
    }
}
