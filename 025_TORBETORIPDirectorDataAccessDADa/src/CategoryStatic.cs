/*
 * Offers category lookups and inserts without needing an existing category object. The two name
 * methods each create a remote database connection through InfraFactoryDataAccess and run one
 * parameterized statement only when the connection reports CONNECTED. They destroy the connection
 * in a finally block. The two getters work through category data objects instead: GetAllCategory
 * borrows a temporary one and destroys it, while GetCategory hands its loaded object back to the
 * caller. Failures are logged and reported through the result's ReturnCode rather than thrown.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class CategoryStatic : IDACategoryStatic
    {
        protected string m_LogType = "DADataObject";

        public ReturnCodeGeneric<int?> getIDFromName(string _name)
        {
            IInfraRemoteDb l_iInfraRemoteDb = null;
            // Starts as NOT_OK with a null ID, so any path that does not reach the scalar query
            // returns no ID.
            ReturnCodeGeneric<int?> l_result = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            try
            {
                // The name is bound to @1 in a LIKE match, so % or _ characters in _name act as
                // wildcards and more than one row can match.
                string sqlSTR = "SELECT ID FROM Category WHERE Name like @1";

                l_iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getIDFromName", m_LogType);
                if (l_iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    l_result = l_iInfraRemoteDb.Scalar<int?>(sqlSTR, _name);
                }
                else
                {
                    // A connection that exists but is not CONNECTED gets its own return code
                    // instead of NOT_OK, and no query runs.
                    l_result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                l_result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Runs on every path once the connection was created, including after an
                // exception, and then clears the local reference.
                if (l_iInfraRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(l_iInfraRemoteDb);
                    l_iInfraRemoteDb = null;
                }
            }

            return l_result;
        }

        public ReturnCodeGeneric<int> InsertName(string _name)
        {
            IInfraRemoteDb l_iInfraRemoteDb = null;
            // Starts as NOT_OK with -1, which is what the caller gets if the insert throws before
            // a result is assigned.
            ReturnCodeGeneric<int> l_result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

            try
            {
                l_iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("insertValues", m_LogType);
                if (l_iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string sqlSTR = "INSERT INTO Category (NAME) VALUES(@1) ";
                    l_result = l_iInfraRemoteDb.Insert(sqlSTR, _name);
                }
                else
                {
                    l_result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (System.Exception ex)
            {
                l_result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The destroy call has its own try, so a failure while releasing the connection is
                // logged without replacing the insert result already held.
                try
                {
                    if (l_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_iInfraRemoteDb);
                        l_iInfraRemoteDb = null;
                    }
                }
                catch (System.Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_result;
        }

        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<List<IDACategory>> GetAllCategory()
        {

            TORBETOR.IPDirector.DataAccess.DADataObject.IDAPrivateCategory privateDataObject = null;
            // Starts holding an empty list, so callers get an empty list rather than null when the
            // factory returns null or the select throws.
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<List<IDACategory>> result = new ReturnCodeGeneric<List<IDACategory>>(new List<IDACategory>());

            try
            {
                privateDataObject = FactoryPrivate.Instance.CreateCategory();
                if (privateDataObject != null)
                {
                    result = privateDataObject.SelectFromDB();
                }
            }
            catch (System.Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The temporary category object is destroyed through DAFactory whether or not the
                // select succeeded.
                if (privateDataObject != null)
                {
                    TORBETOR.IPDirector.DataAccess.DAFactory.Instance.Destroy(privateDataObject);
                    privateDataObject = null;
                }

            }


            return result;
        }

        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<IDACategory> GetCategory(int _categoryID)
        {

            TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<IDACategory> result = new ReturnCodeGeneric<IDACategory>(ReturnCode.NOT_OK, null);
            TORBETOR.IPDirector.DataAccess.DADataObject.IDACategory op = null;

            try
            {
                // The created object is not destroyed here. It is returned with LoadFromDB's code,
                // even when that code reports failure. If creating or loading throws, the result
                // stays NOT_OK with a null value.
                op = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDACategory("GetCategory");
                op.ID.Value = _categoryID;
                result.ReturnCode = op.LoadFromDB();
                result.ReturnValue = op;

            }
            catch (System.Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return result;
        }
    }
}
