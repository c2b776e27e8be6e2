/*
 * Declares lookups of saved IP browse column settings for a grid display mode, each returned
 * inside a ReturnCodeGeneric result.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAIPBrowseSelectedColumnStatic
    {
        ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> GetIpBrowseAdministratorColumnSelection(DADataGridDisplayMode _displayMode, int? _userId);
        ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> GetIpBrowseDefaultSearch(DADataGridDisplayMode _displayMode);
        /// <summary>
        /// Overload of GetIpBrowseDefaultSearch that also takes a nullable user ID.
        /// </summary>
        ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> GetIpBrowseDefaultSearch(DADataGridDisplayMode _displayMode, int? _userId);
        /// <summary>
        /// Unlike the other lookups, the display mode is nullable here too.
        /// </summary>
        ReturnCodeGeneric<int> GetUserColumnsCount(DADataGridDisplayMode? _displayMode, int? _userId);
        ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> GetIpBrowseMadColumns(DADataGridDisplayMode _displayMode);
        ReturnCodeGeneric<int> GetCurrentRevision();
        ReturnCodeGeneric<bool> GetIsSavedDefaultSearchConfig();
    }
}
