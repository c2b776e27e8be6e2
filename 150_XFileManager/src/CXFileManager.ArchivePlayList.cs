/*
 * Handles play list archiving and clip lookups for CXFileManager against the database. The public
 * ArchivePlayList overloads start a background thread running ArchivePlayListThread for each
 * destination. Each thread gets an ArchiveThreadParameters holding the destination type and ID,
 * the current user ID, the parent control, the timeline flag and the play list IDs. The private
 * helpers each create a CIpRemoteDb for the call and destroy it in finally. GetFillKeyClips grows
 * an ID list with fill-and-key partners, GetRelatedClip finds a reference clip of the same asset,
 * and GetWrappingFormat turns a wrapping format into a code string; exceptions are logged, not
 * rethrown.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Log.CLog;
using CLog = Log.CLog;
using CIpRemoteDb;
using static RenlaNix.CIPRemoteConstants;



namespace XFileManager
{
    public partial class CXFileManager : MonitoringManager.IMonitorable
    {

        #region Private Members

        #endregion

        #region Private Methods
        
        /// <summary>
        /// Expands the caller's list in place, adding each other asset item whose asset shares the
        /// FillAndKeyID of a listed item, skipping IDs already present.
        /// </summary>
        private void GetFillKeyClips(System.Collections.Generic.List<int> _assetItemIDs)
        {
            CIpRemoteDb.CIpRemoteDb l_IPRemoteDB = null;
            SqlDataReader l_DataReader = null;
            string l_SQLQuery = string.Empty;
            try
            {

                l_IPRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetFillKeyClips", m_LogType);
                // The subquery gets the FillAndKeyID of the asset owning item @1, and the outer
                // query returns every other item of assets with that FillAndKeyID. A NULL
                // FillAndKeyID never compares equal in SQL, so such items add nothing.
                l_SQLQuery = "SELECT AI1.ID FROM AssetItem AI1, Asset A1, (SELECT Asset.FillAndKeyID FROM AssetItem INNER JOIN Asset ON Asset.ID=AssetItem.AssetID WHERE AssetItem.ID = @1) As A2 WHERE AI1.AssetID=A1.ID AND A1.FillAndKeyID = A2.FillAndKeyID AND AI1.ID != @1";

                // The count is taken once, so IDs appended in the loop are not queried in turn:
                // starting from [5] with partners 6 and 7 gives [5, 6, 7], and 6 and 7 are not
                // expanded further.
                int l_Count = _assetItemIDs.Count;
                for (int i = 0; i < l_Count; i++)
                {
                    // A non-OK result skips that item without logging. On success the reader is
                    // closed and nulled each pass, so the next Select starts fresh and finally
                    // only closes a reader left open by an exception.
                    if (l_IPRemoteDB.Select(ref l_DataReader, l_SQLQuery, new object[] { _assetItemIDs[i] }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (l_DataReader.Read())
                        {
                            int l_AssetItemID = l_DataReader.GetInt32(0);
                            if (!_assetItemIDs.Contains(l_AssetItemID))
                            {
                                _assetItemIDs.Add(l_AssetItemID);
                            }
                        }
                        l_DataReader.Close();
                        l_DataReader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Nested so that a failure while closing the reader or destroying the connection
                // is logged rather than escaping the finally block.
                try
                {
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }
                    if (l_IPRemoteDB != null)
                    {
                        l_IPRemoteDB.Destroy();
                        l_IPRemoteDB = null;
                    }
                }
                catch (Exception exc)
                {
                    CLog.Log.AddException(m_LogType, exc);
                }
            }

        }

        /// <summary>
        /// Looks for an item of the same asset as _clipID that is a reference clip, online, in
        /// normal status and in the given mode. Only the first row is used, and _clipID itself is
        /// not excluded.
        /// </summary>
        private bool GetRelatedClip(int _clipID, RenlaNix.CIPRemoteConstants.Mode _mode, out int _RelatedClipID)
        {
            CIpRemoteDb.CIpRemoteDb l_IPRemoteDB = null;
            SqlDataReader l_DataReader = null;
            // Assigned first so the out parameter is set on every path, including exceptions; -1
            // also drives the return value, so a missing row, a DBNull value or a failed query all
            // give false.
            _RelatedClipID = -1;
            
            try
            {
                l_IPRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetRelatedClip", m_LogType);
                string l_SQLQuery = "SELECT AI2.ID FROM AssetItem AI2,(SELECT AssetID FROM AssetItem WHERE ID = @1) AI1 WHERE AI1.AssetID = AI2.AssetID AND AI2.Type = @2 AND AI2.Online = @3 AND AI2.Status = @4 AND AI2.Mode = @5";

                if (l_IPRemoteDB.Select(ref l_DataReader, l_SQLQuery, new object[] { _clipID, (byte)ClipType.Reference, (byte)Online.Online, (byte)Status.Normal, (byte)_mode }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (l_DataReader.Read() && !l_DataReader.IsDBNull(0))
                    {
                        _RelatedClipID = l_DataReader.GetInt32(0);
                    }
                    l_DataReader.Close();
                    l_DataReader = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }
                    if (l_IPRemoteDB != null)
                    {
                        l_IPRemoteDB.Destroy();
                        l_IPRemoteDB = null;
                    }
                }
                catch (Exception exc)
                {
                    CLog.Log.AddException(m_LogType, exc);
                }
            }
            return (_RelatedClipID != -1);
        }

        /// <summary>
        /// Maps the enum to a numeric code string; the codes are not consecutive, and any value
        /// without a case keeps "error".
        /// </summary>
        private string GetWrappingFormat(XFileWrappingFormat _wrappingFormat)
        {
            string l_strWrappingFormat = "error";
            try
            {
                switch (_wrappingFormat)
                {
                    case XFileWrappingFormat.EVSG:
                        {
                            l_strWrappingFormat = "1";
                            break;
                        }
                    case XFileWrappingFormat.TORBETOR:
                        {
                            l_strWrappingFormat = "2";
                            break;
                        }
                    case XFileWrappingFormat.EVSP:
                        {
                            l_strWrappingFormat = "3";
                            break;
                        }
                    case XFileWrappingFormat.EVSV:
                        {
                            l_strWrappingFormat = "4";
                            break;
                        }
                    case XFileWrappingFormat.AVIO:
                        {
                            l_strWrappingFormat = "9";
                            break;
                        }
                    case XFileWrappingFormat.AVIA:
                        {
                            l_strWrappingFormat = "13";
                            break;
                        }
                    case XFileWrappingFormat.MPG:
                        {
                            l_strWrappingFormat = "11";
                            break;
                        }
                    case XFileWrappingFormat.SEQ:
                        {
                            l_strWrappingFormat = "50";
                            break;
                        }
                    default:
                        {

                            break;
                        }

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return l_strWrappingFormat;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Same as the timeline overload with _isTimeline set to false.
        /// </summary>
        public void ArchivePlayList(int _BackupUnitID, System.Windows.Forms.Control _Parent, params int[] _PlayListIDs)
        {
            ArchivePlayList(_BackupUnitID, _Parent, false, _PlayListIDs);
        }

        /// <summary>
        /// Starts one thread per target of the backup unit and returns without waiting for them. If
        /// GetTargetIDs yields null or an empty list, nothing starts and nothing is logged.
        /// </summary>
        public void ArchivePlayList(int _BackupUnitID, System.Windows.Forms.Control _Parent, bool _isTimeline, params int[] _PlayListIDs)
        {
            try
            {
                //Do the DB request for the Backup Unit's destination machines
                System.Collections.Generic.List<int> l_IDs = GetTargetIDs(_BackupUnitID);
                if (l_IDs != null && l_IDs.Count > 0)
                {
                    foreach (int l_iID in l_IDs)
                    {
                        System.Threading.Thread myThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ArchivePlayListThread));
                        // The user ID is read here on the calling thread, and every thread
                        // receives the same _PlayListIDs array reference.
                        myThread.Start(new ArchiveThreadParameters(ArchiveThreadParameters.DestinationTypes.BackupUnit, l_iID, UserManager.CUserManager.UserManager.UserID, _Parent, _isTimeline, _PlayListIDs));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Same as the timeline overload with _isTimeline set to false.
        /// </summary>
        public void ArchivePlayListToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, params int[] _PlayListIDs)
        {
            ArchivePlayListToDirectory(_DirectoryID, _Parent, false, _PlayListIDs);
        }
        /// <summary>
        /// Unlike the backup unit path there is no target lookup: one thread is started for the
        /// given directory ID, with no check that it exists.
        /// </summary>
        public void ArchivePlayListToDirectory(int _DirectoryID, System.Windows.Forms.Control _Parent, bool _isTimeline, params int[] _PlayListIDs)
        {
            try
            {
                System.Threading.Thread myThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ArchivePlayListThread));
                myThread.Start(new ArchiveThreadParameters(ArchiveThreadParameters.DestinationTypes.Directory, _DirectoryID, UserManager.CUserManager.UserManager.UserID, _Parent, _isTimeline, _PlayListIDs));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }            
        }

        #endregion
    }
}
