using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Catalog interface for a database
    /// </summary>
    internal interface IDADBCatalog
    {
        #region datas
        /// <summary>
        /// Logical name the database is supposed to have in IPDConfiguration.edmx
        /// </summary>
        string LogicalName { get; set; }
        /// <summary>
        /// Physical name in the connection string
        /// </summary>
        string PhysicalName { get; set; }
        #endregion
    }
}
