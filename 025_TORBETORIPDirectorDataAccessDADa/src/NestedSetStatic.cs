/*
 * Loads the nodes of a nested-set table, optionally limited to one keyword tree, and returns them
 * sorted by their left bound. The table name comes from an instance of T created by the factory,
 * and the query runs through that instance's SelectFromDB. The caller always gets a non-null
 * result whose list is filled only on success.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class NestedSetStatic : IDANestedSetStatic
    {
        private static string m_LogType = "DADataObject";

        #region IDANestedSetStatic Membres

        public ReturnCodeGeneric<List<T>> GetAllNode<T>() where T : class, IDANestedSet<T>
        {
            // Passes int.MinValue, which fails the non-negative test below, so no tree filter is
            // applied.
            return GetAllNode<T>(int.MinValue);
        }

        public ReturnCodeGeneric<List<T>> GetAllNode<T>(int _keywordTreeID) where T : class, IDANestedSet<T>
        {
            T tData = null;
            string stSqlRequest = string.Empty;
            SqlDataReader oDataReader = null;

            ReturnCodeGeneric<List<T>> sqlReturn = null;
            // Starts as NOT_OK with an empty list. The caller receives it unchanged if the factory
            // returns null or an exception is logged before the code is set.
            ReturnCodeGeneric<List<T>> returnValue = new ReturnCodeGeneric<List<T>>(ReturnCode.NOT_OK, new List<T>());
  
            try
            {
                tData = DAFactory.Instance.CreateInstance<T>("GetAllNode");
                if (tData != null)
                {
            
                    // WHERE 1=1 lets the optional tree condition always be appended with AND.
                    stSqlRequest = "SELECT ID, [Left], [Right], [Level], NParentID FROM "
                                  + ((IDAPrivateDataObject<T>)tData).TableName + " WHERE 1=1 ";
                    // Any negative ID, not only int.MinValue, selects all trees. The ID is an int,
                    // so concatenating a non-negative value adds only digits.
                    if(_keywordTreeID >= 0)
                    {
                        stSqlRequest += " AND KeywordTreeID = " + _keywordTreeID;
                    }
                    stSqlRequest += " ORDER BY [Left];";

                    sqlReturn = ((IDAPrivateDataObject<T>)tData).SelectFromDB(stSqlRequest, new object[0], false);
                    returnValue.ReturnCode = sqlReturn;

                    // Rows are copied only on success. For any other code, the caller gets that
                    // code with an empty list.
                    if (sqlReturn == ReturnCode.OK)
                    {
                        for (int i = 0; i < sqlReturn.ReturnValue.Count; ++i)
                        {
                            returnValue.ReturnValue.Add(sqlReturn.ReturnValue[i]);
                        }
                    }
                }
            }
            catch(Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            finally
            {
                if (oDataReader != null)
                {
                    oDataReader.Close();
                    oDataReader = null;
                }
            }

            return returnValue;
        }
        
        #endregion
    }
}
