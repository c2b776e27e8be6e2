/*
 * Loads the DC_Production rows into a nested-set tree, sorted by the [Left] column. The
 * parameterless constructor passes the unfiltered query to the base class. The user-manager
 * constructor and RefreshFromDB(IDAUserManager) instead put the manager's ProductionClause into
 * the WHERE clause, so the tree holds only the productions that clause selects.
 */
using System;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraFDataAccess = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class DCProductionTree : NestedSetTree<IDADC_Production, IDAPrivateDCProduction, DC_Production>, IDADCProductionTree
    {
        private static readonly string s_Query = "SELECT DC_Production.* FROM DC_Production ORDER BY DC_Production.[Left]";

        public DCProductionTree()
            : base(s_Query)
        {
        }

        public DCProductionTree(DAUserManager.IDAUserManager _userManager)
        {
            try
            {
                if (_userManager != null)
                {
                    // When _userManager is null, SQLQuery is not assigned here. Whatever query the
                    // base class holds stays in place.
                    SQLQuery = string.Format(s_QueryWithUserManager, _userManager.ProductionClause);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public bool RefreshFromDB(DAUserManager.IDAUserManager _userManager)
        {
            bool res = false;
            try
            {
                // A null _userManager throws here. The exception is logged and the method returns
                // false without refreshing.
                SQLQuery = string.Format(s_QueryWithUserManager, _userManager.ProductionClause);
                res = RefreshFromDB();
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return res;
        }

        private static readonly string s_QueryWithUserManager = "SELECT DC_Production.* FROM DC_Production WHERE {0} ORDER BY DC_Production.[Left]";
    }
}
