/*
 * Queues requests to copy assets to a gigabit-Ethernet destination, which is identified by a
 * serial number, page and bank, and finds a backup unit for a machine. Each asset-item overload
 * ends in one method that runs a SQL query to turn item IDs into distinct asset IDs, then passes
 * them to CopyAssetToGigabit. That method only enqueues an ArchiveThreadParameters and signals an
 * event, so the copy itself happens wherever that queue is consumed. Errors in every method are
 * logged and never rethrown, so callers get no failure signal.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace XFileManager
{
    using RenlaNix;
    using CIpRemoteDb;
    using IpdDataObject;
    using MonitoringManager;
    using PriorityManager;
    using JalreDor;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using UserManager;
    using VirtuelPlaylistElemManager;

    public partial class CXFileManager : IMonitorable
    {
        /// <summary>
        /// The timecodes and forced item IDs may be null, since the item overloads pass null for
        /// whichever ones they omit. The request is stamped with the current user's ID at the
        /// moment it is queued.
        /// </summary>
        public void CopyAssetToGigabit(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, TimeCode _tcIn, TimeCode _tcOut, int[] _ForcedAssetItemIDs, params int[] _AssetIDs)
        {
            try
            {
                // Holding the queue's lock makes the enqueue and the event signal one step for any
                // other code that locks the same queue.
                lock (this.m_ArchiveThreadParametersQueue)
                {
                    ArchiveThreadParameters item = new ArchiveThreadParameters(ArchiveThreadParameters.DestinationTypes.CopyGbEth, _DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, _ForcedAssetItemIDs, _AssetIDs) {
                        UserID = UserManager.CUserManager.UserManager.UserID
                    };
                    this.m_ArchiveThreadParametersQueue.Enqueue(item);
                    // A manual reset event stays signalled until it is reset, so several requests
                    // queued before the consumer wakes are all seen through one signal.
                    this.m_ArchiveThreadParametersManualResetEvent.Set();
                }
            }
            catch (Exception exception)
            {
                // If construction or enqueueing throws, the request is lost and only the log
                // records it.
                global::Log.CLog.Log.AddException(this.m_LogType, exception);
            }
        }

        /// <summary>
        /// These overloads supply null forced item IDs, null timecodes or both, and forward to the
        /// full overload.
        /// </summary>
        public void CopyAssetItemToGigabit(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, params int[] _AssetItemIDs)
        {
            this.CopyAssetItemToGigabit(_DestinationSerialNum, _DestinationPage, _DestinationBank, (int[]) null, _AssetItemIDs);
        }

        public void CopyAssetItemToGigabit(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, int[] _ForcedAssetItemIDs, params int[] _AssetItemIDs)
        {
            this.CopyAssetItemToGigabit(_DestinationSerialNum, _DestinationPage, _DestinationBank, (TimeCode) null, (TimeCode) null, _ForcedAssetItemIDs, _AssetItemIDs);
        }

        public void CopyAssetItemToGigabit(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, TimeCode _tcIn, TimeCode _tcOut, params int[] _AssetItemIDs)
        {
            this.CopyAssetItemToGigabit(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, (int[]) null, _AssetItemIDs);
        }

        public void CopyAssetItemToGigabit(int _DestinationSerialNum, byte _DestinationPage, byte _DestinationBank, TimeCode _tcIn, TimeCode _tcOut, int[] _ForcedAssetItemIDs, params int[] _AssetItemIDs)
        {
            CIpRemoteDb db = null;
            SqlDataReader _SqlDataReader = null;
            string _Query = "";
            try
            {
                // An empty array does nothing and queues no request. A null array throws inside
                // the try, so it is only logged.
                if (_AssetItemIDs.Length > 0)
                {
                    db = new CIpRemoteDb("CopyAssetItemToGigabit", this.m_LogType);
                    List<int> list = new List<int>();
                    _Query = "SELECT Distinct AssetID FROM AssetItem WHERE ID IN(";
                    for (int i = 0; i < _AssetItemIDs.Length; i++)
                    {
                        // Each ID is an int, so it is appended as plain digits. For example, {5,7}
                        // builds "...IN(5,7," and the next step turns that into "...IN(5,7)".
                        _Query = _Query + _AssetItemIDs[i] + ",";
                    }
                    _Query = _Query.Remove(_Query.Length - 1, 1) + ")";
                    // If the select does not return OK, the list stays empty and no copy is
                    // queued.
                    if (this.m_IpRemoteDb.Select(ref _SqlDataReader, _Query, new object[0]) == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (_SqlDataReader.Read())
                        {
                            list.Add(_SqlDataReader.GetInt32(0));
                        }
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }
                    // DISTINCT collapses several items of the same asset into one asset ID, so
                    // each asset is queued once per call.
                    if (list.Count > 0)
                    {
                        this.CopyAssetToGigabit(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, _ForcedAssetItemIDs, list.ToArray());
                    }
                }
            }
            catch (Exception exception)
            {
                global::Log.CLog.Log.AddException(this.m_LogType, exception);
            }
            finally
            {
                // The cleanup is wrapped in its own try so that a failure in Close or Destroy is
                // logged instead of escaping the finally block.
                try
                {
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception exception2)
                {
                    global::Log.CLog.Log.AddException(this.m_LogType, exception2);
                }
            }
        }

        /// <summary>
        /// Returns the ID of a live XMLUnit with clip backup enabled whose serial numbers include
        /// any node on the machine's physical network. It returns -1 when there are no nodes, no
        /// match, or an error.
        /// </summary>
        private int GetXFileIDForOneXT(uint _MachineID)
        {
            int num = -1;
            CIpRemoteDb db = null;
            SqlDataReader _SqlDataReader = null;
            string _Query = "";
            object _Value = null;
            try
            {
                List<uint> nodes = SdtiNetworkClient.Instance.GetPhysicalNetwork(_MachineID, false);
                if (nodes.Count > 0)
                {
                    db = new CIpRemoteDb("GetXFileIDForOneXT", this.m_LogType);
                    string str = "";
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        str = str + nodes[i].ToString() + ",";
                    }
                    // Strips the trailing comma, so nodes 3 and 9 give "3,9".
                    str = str.Remove(str.Length - 1, 1);
                    _Query = "SELECT TOP 1 ID FROM XMLUnit WHERE FunctClipBackup=1 AND XFileAlive=1 AND  ID IN(SELECT XMLUnitID FROM XMLUnitSerialNum WHERE LSMSerialNum IN(" + str + "))";
                    // TOP 1 has no ORDER BY, so the query does not fix which unit is returned when
                    // several match.
                    if ((this.m_IpRemoteDb.Scalar(ref _Value, _Query, new object[0]) == TorvoLinReturnCode.General.Default.OK) && ((_Value != null) && (_Value != DBNull.Value)))
                    {
                        // A scalar that is not boxed as an int leaves the result at -1.
                        if (_Value is int)
                        {
                            num = (int) _Value;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                global::Log.CLog.Log.AddException(this.m_LogType, exception);
            }
            finally
            {
                try
                {
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception exception2)
                {
                    global::Log.CLog.Log.AddException(this.m_LogType, exception2);
                }
            }
            return num;
        }
    }
}
