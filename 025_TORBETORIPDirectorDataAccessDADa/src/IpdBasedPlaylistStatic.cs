/*
 * Supplies the next free identifiers and positions used when building playlists. The two ID
 * getters each open a remote database connection, run a stored procedure whose return value
 * carries the next number, and read that value back. The position getter reads the current maximum
 * FillKeyPos for one FillKeyID and adds one. All three start from NOT_OK with value 0, log any
 * exception under m_LogType, and release their database object in a finally block whatever the
 * outcome.
 */
using System;
using System.Linq;
using System.Data;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Common;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    class IpdBasedPlaylistStatic : IDAIpdBasedPlaylistStatic
    {
        /// <summary>
        /// Log category passed to the factory when a connection is created and to the exception
        /// log.
        /// </summary>
        protected string m_LogType = "DADataObject";

        /// <summary>
        /// récupère le prochain FillKeyID de IpdBasedPlaylist
        /// </summary>
        public ReturnCodeGeneric<int> GetNextPlaylistFillKeyID()
        {
            IInfraRemoteDb remoteDb = null;
            ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNextPlaylistFillKeyID", m_LogType);
                // Without a connected database no procedure runs, and the result carries
                // NONE_DATABASE_CONNECTED with value 0.
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // preparation des parametres d'entree sortie
                    IInfraParameterData[] parameters = new IInfraParameterData[1];
                    // The single parameter is declared as the procedure's integer return value, so
                    // after execution it holds the number the procedure returned.
                    parameters[0] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("GetNextPlaylistFillKeyID", "@NextValue", ParameterDirection.ReturnValue, SqlDbType.Int, 0);
                    // Execution de la procedure stockée
                    returnCode.ReturnCode = (ReturnCode)remoteDb.ExecuteProcedure("TorbetorSp_GetNextPLMSListFillKeyID", parameters);


                    // recuperation du resultat de la fonction de retour
                    if (returnCode == ReturnCode.OK)
                    {
                        // The value is read only when the procedure's status converts to OK;
                        // otherwise ReturnValue stays 0.
                        returnCode.ReturnValue = Convert.ToInt32(parameters[0].Value);
                    }
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Cleanup errors are swallowed so that a failing Destroy cannot throw out of the
                // method or replace the result already computed.
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception) { }
            }
            return returnCode;
        }

        /// <summary>
        /// récupère la prochaine position disponible pour un FillKeyID
        /// </summary>
        public ReturnCodeGeneric<int> GetNextPosForFillKeyID(int _fillKeyID)
        {
            IDADBTransaction transaction = null;
            object returnValue = null;
            Byte byteReturn = 0;
            ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            try
            {
                // The transaction here serves only as a holder for its remote database during one
                // scalar query; BeginTransaction is never called on it.
                transaction = DAFactory.Instance.CreateIDADBTransaction("GetNextPosForFillKeyID");
                string request = "Select MAX(FillKeyPos) from IpdBasedPlaylist where FillKeyID =@1";
                if (((PrivateDBTransaction)transaction).IPRemoteDB.Scalar(ref returnValue, request, _fillKeyID) == ReturnCode.OK)
                {
                    // A DBNull result or any value that is not a Byte leaves NOT_OK with 0, as
                    // does a failed Scalar call. Example: a current maximum of 4 passes the check
                    // and gives 5 with OK.
                    if (returnValue != DBNull.Value && returnValue is Byte && (Byte)returnValue < Byte.MaxValue)
                    {
                        // A maximum of 255 leaves the result NOT_OK, as no byte position follows it.
                        byteReturn = (Byte)((Byte)returnValue + 1);
                        returnCode.ReturnValue = byteReturn;
                        returnCode.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (transaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(transaction);
                        transaction = null;
                    }
                }
                catch (Exception) { }
            }
            return returnCode;
        }


        /// <summary>
        /// Récupère le prochain ID de IpdBasedPlaylistMSList
        /// </summary>
        public ReturnCodeGeneric<int> GetNextPlaylistMSListID()
        {
            // Same steps as GetNextPlaylistFillKeyID, but with its own stored procedure; the next
            // ID comes back through the return-value parameter.
            IInfraRemoteDb remoteDb = null;
            ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNextPlaylistMSListID", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // preparation des parametres d'entree sortie
                    IInfraParameterData[] parameters = new IInfraParameterData[1];
                    parameters[0] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("GetNextPlaylistMSListID", "@NextValue", ParameterDirection.ReturnValue, SqlDbType.Int, 0);
                    // Execution de la procedure stockée
                    returnCode.ReturnCode = (ReturnCode)remoteDb.ExecuteProcedure("TorbetorSp_GetNextPLMSListID", parameters);


                    // recuperation du resultat de la fonction de retour
                    if (returnCode == ReturnCode.OK)
                    {
                        // If the parameter held DBNull, Convert.ToInt32 would throw, and the catch
                        // below would turn the result into NOT_OK.
                        returnCode.ReturnValue = Convert.ToInt32(parameters[0].Value);
                    }
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception) { }
            }
            return returnCode;
        }
    }
}
