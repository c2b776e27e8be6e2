/*
 * Deletes the KeywordGridAccess rows of one grid through a short-lived remote database connection
 * obtained from the factory and handed back afterwards. It returns a code and an integer value
 * taken from the delete result.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Classe de gestion de la table KeywordGridAccess
    /// </summary>
    internal class KeywordGridAccessStatic : IDAKeywordGridAccessStatic
    {
        /// <summary>
        /// Log type.
        /// </summary>
        protected string m_LogType = "DADataObject";

        /// <summary>
        /// Effacement des lignes de la table KeywordGridAccess pour une grille donnée.
        /// </summary>
        /// <param name="_gridId">Id de la grille.</param>
        /// <returns>
        /// <para>ReturnCode.OK : BD Ok</para>
        /// <para>ReturnCode.NOT_OK : BD NOk</para>
        /// </returns>
        public ReturnCodeGeneric<int> DeleteByGrid(int _gridId)
        {
            IInfraRemoteDb l_RemoteDb = null;
            // The default is NOT_OK with value 0, so the not-connected path and a null delete
            // result still report value 0.
            ReturnCodeGeneric<int> l_Return = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByGrid", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The @1 placeholder is filled from the object array passed to Delete, so the
                    // grid id is never concatenated into the SQL text.
                    string l_Request = "DELETE FROM KeywordGridAccess WHERE KeywordGridID = @1";
                    ReturnCodeGeneric<int> l_delRc = l_RemoteDb.Delete(l_Request, new object[] { _gridId });
                    if (l_delRc != null)
                    {
                        l_Return = l_delRc;
                    }
                    // Any code other than OK has its value forced to 0, so callers should trust
                    // the value only on success.
                    if (l_Return != ReturnCode.OK)
                    {
                        l_Return.ReturnValue = 0;
                    }
                }
                else
                {
                    l_Return.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch(Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                l_Return.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Finally runs on success, failure and exception alike, so each connection created
                // above is destroyed exactly once.
                if (l_RemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                    l_RemoteDb = null;
                }
            }
            return l_Return;
        }
    }
}
