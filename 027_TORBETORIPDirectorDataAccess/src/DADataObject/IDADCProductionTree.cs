using System.Linq;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Interface of data_director classes to read informations from DB
    /// </summary>
    internal interface IDADCProductionTree : IDANestedSetTree<IDADC_Production>
    {
        /// <summary>
        /// Refreshes the tree based on the production of the database
        /// </summary>
        /// <param name="_userManager">Current userManager</param>
        /// <returns>The success of the refresh</returns>
        bool RefreshFromDB(IDAUserManager _userManager);
    }
}
