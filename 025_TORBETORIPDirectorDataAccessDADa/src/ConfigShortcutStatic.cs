/*
 * Writes rows to, and reads rows from, the ConfigShortcut table through a remote database client
 * made by InfraFactoryDataAccess. Each method follows the same course: create a client labelled
 * with an operation name and the shared m_LogType, run the statement, and turn the outcome into a
 * ReturnCode. Any exception is logged under m_LogType. In finally the client is handed to Destroy
 * inside its own try, so cleanup errors are logged and swallowed. The two insert methods differ
 * only in which key value they write, which slot gets -1, and the boolean passed seventh.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Holds no per-instance state. Its only field is the static log category, so instances are
    /// interchangeable.
    /// </summary>
    internal class ConfigShortcutStatic : IDAConfigShortcutStatic
    {

        #region [Methods] Write

        //--------------------------------------------------
        // public method : InsertScanCode
        //--------------------------------------------------
        public ReturnCode InsertScanCode(int _shortcutID, int _scanCode, bool _shift, bool _ctrl, bool _alt, int _application)
        {
            // Starts null so finally can tell whether client creation got far enough to need
            // Destroy.
            IInfraRemoteDb l_DBClient = null;
            // Starts as NOT_OK, so any path that fails before the success check returns failure.
            ReturnCode l_ReturnCode = ReturnCode.NOT_OK;
            try
            {
                l_DBClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertScanCode", m_LogType);
                // The statement names no columns, so @1 to @8 bind by position and must match the
                // table's column order. For example, InsertScanCode(5, 30, true, false, false, 2)
                // sends 5, -1, 30, true, false, false, true, 2.
                ReturnCodeGeneric<int> l_AffectedRows = l_DBClient.Insert("INSERT INTO ConfigShortcut VALUES (@1, @2, @3, @4, @5, @6, @7, @8)", _shortcutID, -1, _scanCode, _shift, _ctrl, _alt, true, _application);
                // Success is judged by the code returned by Insert, not by the affected-row count
                // it carries.
                if (l_AffectedRows == ReturnCode.OK)
                {
                    l_ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                l_ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The nested try keeps an exception from Destroy from escaping finally and
                // replacing the result already chosen.
                try
                {
                    if (l_DBClient != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_DBClient);
                        l_DBClient = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_ReturnCode;
        }

        //--------------------------------------------------
        // public method : InsertVirtualKey
        //--------------------------------------------------
        public ReturnCode InsertVirtualKey(int _shortcutID, int _vk, bool _shift, bool _ctrl, bool _alt, int _application)
        {
            IInfraRemoteDb l_DBClient = null;
            ReturnCode l_ReturnCode = ReturnCode.NOT_OK;
            try
            {
                l_DBClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertVirtualKey", m_LogType);
                // Mirrors InsertScanCode with the roles swapped. For example, InsertVirtualKey(5,
                // 65, false, true, false, 2) sends 5, 65, -1, false, true, false, false, 2, so -1
                // fills the scan-code slot and the seventh value is false.
                ReturnCodeGeneric<int> l_AffectedRows = l_DBClient.Insert("INSERT INTO ConfigShortcut VALUES (@1, @2, @3, @4, @5, @6, @7, @8)", _shortcutID, _vk, -1, _shift, _ctrl, _alt, false, _application);
                if (l_AffectedRows == ReturnCode.OK)
                {
                    l_ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                l_ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (l_DBClient != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_DBClient);
                        l_DBClient = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_ReturnCode;
        }

		#endregion

		#region [Methods] Read

        //--------------------------------------------------
        // public method : LoadAllShortcuts
        //--------------------------------------------------
        public ReturnCodeGeneric<List<IDAConfigShortcut>> LoadAllShortcuts()
        {
            String l_Query = String.Empty;
            SqlDataReader l_Data = null;
            IInfraRemoteDb l_DBClient = null;
            // The result starts as NOT_OK with a null list, and the catch block sets NOT_OK again.
            ReturnCodeGeneric<List<IDAConfigShortcut>> l_returnCode = new ReturnCodeGeneric<List<IDAConfigShortcut>>(ReturnCode.NOT_OK, null);
            try
            {
                l_DBClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadAllShortcuts", m_LogType);
                l_Query = "SELECT * FROM ConfigShortcut";
                // Select fills l_Data through the ref argument, so the reader exists only when
                // this call has assigned it.
                if (l_DBClient.Select(ref l_Data, l_Query) == ReturnCode.OK)
                {
                    l_Data.Read();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                l_returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // The reader is closed before the client is destroyed. Closing it after
                    // Destroy would act on a reader whose client is already gone.
                    if (l_Data != null)
                    {
                        l_Data.Close();
                        l_Data = null;
                    }
                    if (l_DBClient != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_DBClient);
                        l_DBClient = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_returnCode;
        }

        //--------------------------------------------------
        // public method : LoadShortcut
        //--------------------------------------------------
        public ReturnCodeGeneric<IDAConfigShortcut> LoadShortcut(int _shortcutID)
        {
            IInfraRemoteDb l_DBClient = null;
            // Starts as NOT_OK with a null value, and the catch block only resets the code.
            ReturnCodeGeneric<IDAConfigShortcut> l_returnCode = new ReturnCodeGeneric<IDAConfigShortcut>(ReturnCode.NOT_OK, null);
            try
            {
                l_DBClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertScanCode", m_LogType);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                l_returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (l_DBClient != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_DBClient);
                        l_DBClient = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_returnCode;
        }

        //--------------------------------------------------
        // public method : LoadShortcutsForAnApplication
        //--------------------------------------------------
        public ReturnCodeGeneric<List<IDAConfigShortcut>> LoadShortcutsForAnApplication(int _application)
        {
            IInfraRemoteDb l_DBClient = null;
            // Same starting value as LoadShortcut: NOT_OK with a null list.
            ReturnCodeGeneric<List<IDAConfigShortcut>> l_returnCode = new ReturnCodeGeneric<List<IDAConfigShortcut>>(ReturnCode.NOT_OK, null);
            try
            {
                l_DBClient = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertScanCode", m_LogType);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                l_returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (l_DBClient != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_DBClient);
                        l_DBClient = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return l_returnCode;
        }

		#endregion
		#region Fields

        /// <summary>
        /// Static, so the single "DADataObject" category is shared by every instance and passed to
        /// each client creation and log call.
        /// </summary>
        protected static String m_LogType = "DADataObject";

		#endregion
	}
}
