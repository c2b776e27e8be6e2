/*
 * Groups four settable values, a reference to an IDAIDLSMEx object, a clip protected status, a
 * name and an integer category, into one object behind IDAIDLsmExProtectedStatusNameCategory;
 * callers fill it through the setters after construction.
 */
#region Using Directives

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

using System.Data.SqlClient;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region Class IDLsmExProtectedStatusNameCategory
    //*******************************************
    // Definition of the Class IDLsmExProtectedStatusNameCategory
    //*******************************************
    internal class IDLsmExProtectedStatusNameCategory : IDAIDLsmExProtectedStatusNameCategory
    {
        #region Accessors
        public IDAIDLSMEx IDLsmEx
        {
            get;
            set;
        }
        public CIPRemoteConstants.LsmClipProtectedStatus ProtectedStatus
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }

        public int Category
        {
            get;
            set;
        }

        #endregion

        #region Membres
        protected string m_LogType = "DADataObject";
        #endregion

        #region Constructor
        /// <summary>
        /// Sets nothing, so IDLsmEx and Name stay null and ProtectedStatus and Category hold their
        /// zero values until a caller assigns them.
        /// </summary>
        public IDLsmExProtectedStatusNameCategory()
        {
        }
        #endregion
    }
    #endregion
}
