 using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Auto-export paths kept in the database.
    /// </summary>
    interface IDALogExportPathsStatic
    {
        /// <summary>
        /// Get all the path with no duplicate
        /// </summary>
        /// <returns>list of autoExportFileName</returns>
        ReturnCodeGeneric<List<IDAAutoExportFilenameWithXmlVersion>> GetExportDirectory();

        /// <summary>
        /// Count the number of export paths
        /// </summary>
        /// <returns>the number of rows</returns>
        ReturnCodeGeneric<int> CountExportPaths();

        /// <summary>
        /// Delete all the path inside the db
        /// </summary>
        /// <returns>true</returns>
        ReturnCodeGeneric<bool> DeleteAllExportPaths();
    }
}
