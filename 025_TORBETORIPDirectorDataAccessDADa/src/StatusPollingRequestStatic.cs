/*
 * Deletes, updates and inserts rows of the StatusPollingRequest table, keyed by requesting machine
 * and requesting application, and aimed at either a target machine or a source item. Each method
 * follows the same steps. It gets a remote database handle from InfraFactoryDataAccess and runs
 * one parameterised statement only if the handle reports CONNECTED. It then maps the outcome to a
 * ReturnCode and gives the handle back to the factory in a finally block. The only state the
 * methods share is the log tag, so the class itself imposes no order on calls.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Keeps no connection between calls; each method creates and releases its own database handle.
    /// </summary>
    internal class StatusPollingRequestStatic :
        IDAStatusPollingRequestStatic
    {
        #region Method

        #region De-init
        /// <summary>
        /// Removes every request row made by this machine and application, whatever machine or item
        /// it targets. Any non-OK result from Delete becomes NOT_OK, so callers cannot tell its
        /// specific failure codes apart.
        /// </summary>
        public ReturnCode DeleteForMachineAndApplication(
                                    uint _machine
                                    , byte _application)
        {
            IInfraRemoteDb infraRemoteDb = null;
            // Starts as NOT_OK so the result is defined before any branch runs; every path below
            // overwrites it.
            ReturnCode result = ReturnCode.NOT_OK;

            try
            {
                // A new handle is made on each call; if creation throws, infraRemoteDb stays null
                // and the finally block skips Destroy.
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteForMachineAndApplication", m_LogType);
                // Nothing runs unless the handle reports CONNECTED; any other status returns
                // NONE_DATABASE_CONNECTED without touching the table.
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    String cmd = "DELETE FROM StatusPollingRequest WHERE RequestByMachine = @1 AND RequestByApplication = @2";
                    // Arguments follow the numbered placeholders in order: _machine for @1,
                    // _application for @2.
                    if (infraRemoteDb.Delete(cmd, _machine, _application) == ReturnCode.OK)
                    {
                        result = ReturnCode.OK;
                    }
                    else
                    {
                        result = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    result = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from creating the handle or running the statement are logged and
                // reported as NOT_OK rather than rethrown.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                result = ReturnCode.NOT_OK;
            }
            finally
            {
                // Release has its own try/catch, so a failure in Destroy is only logged and cannot
                // replace the result already computed.
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Narrower variant that also matches RequestForMachine, so only this requester's rows that
        /// target _forMachine are removed.
        /// </summary>
        public ReturnCode DeleteForMachineAndApplication(
                              uint _byMachine
                            , uint _forMachine
                            , byte _application)
        {
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCode result = ReturnCode.NOT_OK;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteForMachineAndApplication", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    String cmd = "DELETE FROM StatusPollingRequest WHERE RequestByMachine = @1 AND RequestByApplication = @2 AND RequestForMachine = @3";
                    // Arguments go by-machine, application, for-machine to match @1, @2, @3, which
                    // is not the method's parameter order; reordering them here would bind values
                    // to the wrong columns.
                    if (infraRemoteDb.Delete(cmd, _byMachine, _application, _forMachine) == ReturnCode.OK)
                    {
                        result = ReturnCode.OK;
                    }
                    else
                    {
                        result = ReturnCode.NOT_OK;
                    }
                }
                else
                {
                    result = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                result = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return result;
        }
        #endregion
        #region Update methods
        /// <summary>
        /// Sets MaskRec on the row whose ID equals _ID. A failed Update is logged as an error and
        /// then returned as NOT_OK.
        /// </summary>
        public ReturnCode UpdateStatusPollingRequest(
                                byte _maskRec
                              , int _ID)
        {
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCode result = ReturnCode.NOT_OK;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStatusPollingRequest", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    String query = "UPDATE StatusPollingRequest SET MaskRec = @1 WHERE ID = @2";
                    if (infraRemoteDb.Update(query, _maskRec, _ID) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "UpdateStatusPollingRequest - Error while updating StatusPollingRequest ");
                        result = ReturnCode.NOT_OK;
                    }
                    else
                    {
                        result = ReturnCode.OK;
                    }
                }
                else
                {
                    result = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                result = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Same flow as UpdateStatusPollingRequest, but writes only the MaskVTR column and leaves
        /// MaskRec and MaskPlay as they are.
        /// </summary>
        public ReturnCode UpdateStatusPollingVTRRequest(
                                byte _maskVTR
                              , int _ID)
        {
            IInfraRemoteDb infraRemoteDb = null;
            ReturnCode result = ReturnCode.NOT_OK;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStatusPollingVTRRequest", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    String query = "UPDATE StatusPollingRequest SET MaskVTR = @1 WHERE ID = @2";
                    if (infraRemoteDb.Update(query, _maskVTR, _ID) != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "UpdateStatusPollingVTRRequest - Error while updating StatusPollingRequest ");
                        result = ReturnCode.NOT_OK;
                    }
                    else
                    {
                        result = ReturnCode.OK;
                    }
                }
                else
                {
                    result = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                result = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return result;
        }

        #endregion
        #region Insert method
        /// <summary>
        /// Adds a request from _byMachine and _application that targets another machine. On success
        /// the ReturnCodeGeneric from Insert is returned as is; every failure path carries -1 as
        /// its value.
        /// </summary>
        public ReturnCodeGeneric<int> InsertStatusPollingRequest(
                                uint _byMachine
                              , uint _forMachine
                              , byte _application)
        {
            IInfraRemoteDb infraRemoteDb = null;
            // Preset to NOT_OK with -1, so the not-connected branch only changes the code and
            // keeps -1 as the value.
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStatusPollingRequest", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    String query = "INSERT INTO StatusPollingRequest (RequestByMachine,RequestByApplication,RequestForMachine,MaskPlay,MaskRec,MaskVTR) VALUES (@1 ,@2 ,@3 ,@4, @5, @6)";
                    // Arguments map to @1 to @6 in order: by-machine, application, for-machine,
                    // then three zeros so MaskPlay, MaskRec and MaskVTR all start cleared.
                    result = infraRemoteDb.Insert(query, _byMachine, _application, _forMachine, 0, 0, 0);
                    if (result != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error to insert new machine in StatusPollingRequest table");
                        // Whatever Insert returned is dropped and replaced with NOT_OK and -1, so
                        // callers see one uniform failure value.
                        result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
                    }
                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Adds a request aimed at a source item instead of a machine and stores it in
        /// RequestForCdm. RequestForMachine and the mask columns are left out of the INSERT, so the
        /// table's defaults fill them.
        /// </summary>
        public ReturnCodeGeneric<int> InsertStatusPollingRequest(
                                uint _byMachine
                              , byte _application
                              , int _SourceItem)
        {
            IInfraRemoteDb infraRemoteDb = null;
            // Not initialised here; the compiler accepts it because the try branches and the catch
            // each assign it before the return.
            ReturnCodeGeneric<int> result;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateStatusPollingRequest", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    String query = "INSERT INTO StatusPollingRequest (RequestByMachine,RequestByApplication,RequestForCdm) VALUES (@1, @2, @3)";
                    result = infraRemoteDb.Insert(query, _byMachine, _application, _SourceItem);
                    if (result != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error to insert new machine in StatusPollingRequest table");
                        result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
                    }
                }
                else
                {
                    // Unlike the other overload, this builds a new result with -1 instead of
                    // changing a preset one; the returned code and value are the same.
                    result = new ReturnCodeGeneric<int>(ReturnCode.NONE_DATABASE_CONNECTED, -1);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return result;
        }
        #endregion
        #endregion Method
        #region Members
        /// <summary>
        /// Log tag passed to every AddError and AddException call in this class.
        /// </summary>
        protected String m_LogType = "DADataObject";
        #endregion
    }
}
