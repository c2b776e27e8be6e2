/*
 * Maintains XTNotifyClip, whose rows pair two serial numbers in the XTNotifyClipSN and
 * XTNotifiedClipSN columns. One method copies a gateway's links onto another serial number, and
 * one removes every row where a serial number appears on either side. A third removes one pair in
 * both directions. Each call opens its own remote database handle and destroys it in finally,
 * logging exceptions and answering NOT_OK instead of throwing.
 */
using System;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class XTNotifyClipStatic : IDAXTNotifyClipStatic
    {
        //------------------------------------------------------------
        protected string m_LogType = "DADataObject";

        //------------------------------------------------------------
        public ReturnCode Chain(UInt32 _serialNumLsmOnlyReachableViaSDTI, UInt32 _serialNumLsmRoutingGateway, Boolean _backward = false)
        {
            IInfraRemoteDb infraDB = null;

            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Chain", m_LogType);

                if (infraDB.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // The format arguments complete the column names. With _backward false, {0}
                    // becomes XTNotifiedClipSN and {1} XTNotifyClipSN, so every clip notified for
                    // gateway @2 is also inserted as notified for @1. With _backward true the two
                    // columns swap roles. The <> @1 test stops @1 being linked to itself, and the
                    // NOT IN subquery skips pairs @1 already has, so repeating the call inserts
                    // nothing new.
                    string request = string.Format(
                        @"
            INSERT INTO XTNotifyClip (XTNotif{0}ClipSN, XTNotif{1}ClipSN)
            SELECT DISTINCT XTNotif{0}ClipSN, @1
            FROM XTNotifyClip
              WHERE XTNotif{1}ClipSN = @2
                AND XTNotif{0}ClipSN <> @1
                AND XTNotif{0}ClipSN NOT IN (SELECT XTNotif{0}ClipSN FROM XTNotifyClip WHERE XTNotif{1}ClipSN = @1)
          ", _backward ? "y" : "ied",  _backward ? "ied" : "y"
                    );

                    // The UInt32 serial numbers are cast to Int32 for the database. In the default
                    // unchecked context, a value above Int32.MaxValue such as 3000000000 is sent
                    // as -1294967296.
                    return infraDB.Insert(request,
                        (Int32)_serialNumLsmOnlyReachableViaSDTI,
                      (Int32)_serialNumLsmRoutingGateway
                      );
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            // Reached when the handle is not connected or an exception was logged.
            return ReturnCode.NOT_OK;
        }

        //------------------------------------------------------------
        public ReturnCode DeleteAllForThisLsm(UInt32 _serialNumLsm)
        {
            IInfraRemoteDb infraDB = null;
            ReturnCodeGeneric<int> res;
            ReturnCode retCode = ReturnCode.OK;
            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteAllForThisLsm", m_LogType);
                // Unlike Chain, this method does not check the connection status before deleting.
                // It first removes rows where the serial number is the notified side, then rows
                // where it is the notifying side. The second delete runs only if the first
                // returned OK.
                res = infraDB.Delete("DELETE XTNotifyClip WHERE XTNotifiedClipSN = @1", (Int32)_serialNumLsm);
                if (res != ReturnCode.OK)
                    retCode = res;

                if(retCode == ReturnCode.OK)
                {
                    res = infraDB.Delete("DELETE XTNotifyClip WHERE XTNotifyClipSN = @1", (Int32)_serialNumLsm);
                    // A failure of the second delete is reported as plain NOT_OK, while a failure
                    // of the first returns that delete's own code.
                    if (res != ReturnCode.OK)
                        retCode = ReturnCode.NOT_OK;
                }

                return retCode;
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
        }

        //------------------------------------------------------------
        public ReturnCode Delete(UInt32 _serialNumLsmNotifyClip, UInt32 _serialNumLsmNotifiedClip)
        {
            IInfraRemoteDb infraDB = null;
            try
            {
                infraDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteAllForThisLsm", m_LogType);
                string querry = "DELETE XTNotifyClip WHERE XTNotifiedClipSN = @1 AND XTNotifyClipSN = @2";

                // The same query runs twice with the arguments swapped. The first run removes the
                // row where _serialNumLsmNotifyClip notifies _serialNumLsmNotifiedClip, and the
                // second removes the reverse pair, so a link in either direction is cleared. If
                // the first delete fails, the second is not tried.
                ReturnCodeGeneric<int> res = infraDB.Delete(querry, (Int32)_serialNumLsmNotifiedClip, (Int32)_serialNumLsmNotifyClip);

                if (res != ReturnCode.OK)
                    return res;

                return infraDB.Delete(querry, (Int32)_serialNumLsmNotifyClip, (Int32)_serialNumLsmNotifiedClip);
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraDB);
                        infraDB = null;
                    }
                }
                catch (System.Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
        }
    }
}
