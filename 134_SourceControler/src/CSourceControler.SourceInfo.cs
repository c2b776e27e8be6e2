/*
 * Loads the source a controller is linked to, keeps its source items, and answers lookups about
 * sources, recorders and storages from the remote database. LoadSourceInfo fills m_CurrentSource
 * and m_CurrentSourceItems. GetData, GetName, GetSourceItemOfThisSource, GetNumberOf and
 * ReloadDefaultStreamTargetInfo then read or patch those fields, so they only reflect what the
 * last load kept. The list and storage lookups stand on their own: each opens a CIpRemoteDb when
 * it needs the database, runs a parameterised query, builds new objects and destroys the
 * connection in a finally block. Apart from GetName and the thin overloads, the methods log
 * exceptions through CLog with m_LogType and return a default (empty list, null, 0, -1, empty
 * string or false) instead of throwing.
 */
using TorbetorReturnCode = TorvoLinReturnCode;
using CLog = Log.CLog;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Log;
using TorvoLinReturnCode;
using RenlaNix;
using CIpRemoteDb;
using CIpRemoteCom;
using MonitoringManager;
using CommandQueuing;
using UserManager;
using IpdDataObject;
using StatusPollingII;

namespace SourceControler
{
    public partial class CSourceControler : IMonitorable
    {
        #region IMonitorable Members

        /// <summary>
        /// Publishes the linked source as two monitoring lists. "Source" has one row holding the ID
        /// and name, and "SourceItems" has one row per item in m_CurrentSourceItems. _Type and
        /// _Grid are not used by this method.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            try
            {
                List l = new List(1, "Source");
                l.AddColumn("Source ID");
                l.AddColumn("Source Name");
                l.AddRow(new String[] { m_CurrentSource.ID.Value.ToString(), m_CurrentSource.Name.Value });

                _List.AddList(l);

                l = new List(1, "SourceItems");
                l.AddColumn("SourceItem ID");
                l.AddColumn("SourceItem Name");
                l.AddColumn("AssetItemIDGrowing");
                // This column shows how many IDs AssetItemIDNotOnDisk holds, not the IDs
                // themselves.
                l.AddColumn("AssetItemIDNotOnDisk Count");
                l.AddColumn("AssetItemIDGrowingInError");
                l.AddColumn("ChannelType");
                l.AddColumn("CorrespondingSourceID");
                l.AddColumn("CurrentMediaItemID");
                l.AddColumn("DefaultName");
                l.AddColumn("HasAlreadyBeenOnline");
                l.AddColumn("LockType");
                l.AddColumn("Mode");
                l.AddColumn("Online");
                l.AddColumn("Role");
                l.AddColumn("SourceID");
                l.AddColumn("StreamStatus");

                for (int i = 0; i < m_CurrentSourceItems.Count; i++)
                {
                    // Values are matched to columns by position, so this array must list the
                    // fields in the same order as the sixteen AddColumn calls above.
                    l.AddRow(new String[] { m_CurrentSourceItems[i].ID.Value.ToString(),
                        m_CurrentSourceItems[i].Name.Value,
                        m_CurrentSourceItems[i].AssetItemIDGrowing.Value.ToString(),
                        m_CurrentSourceItems[i].AssetItemIDNotOnDisk.Count.ToString(),
                        m_CurrentSourceItems[i].AssetItemIDGrowingInError.Value.ToString(),
                        m_CurrentSourceItems[i].ChannelType.Value.ToString(),
                        m_CurrentSourceItems[i].CorrespondingSourceID.Value.ToString  (),
                        m_CurrentSourceItems[i].CurrentMediaItemID.Value.ToString  (),
                        m_CurrentSourceItems[i].DefaultName.Value.ToString  (),
                        m_CurrentSourceItems[i].HasAlreadyBeenOnline.Value.ToString  (),
                        m_CurrentSourceItems[i].LockType.Value.ToString  (),
                        m_CurrentSourceItems[i].Mode.Value.ToString  (),
                        m_CurrentSourceItems[i].Online.Value.ToString  (),
                        m_CurrentSourceItems[i].Role.Value.ToString  (),
                        m_CurrentSourceItems[i].SourceID.Value.ToString  (),
                        m_CurrentSourceItems[i].StreamStatus.Value.ToString   ()
                    });
                }

                _List.AddList(l);
            }
            catch (Exception e)
            {
                // A failing value is only logged here. A Source list that was already added stays
                // in _List even though the SourceItems list is then missing.
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Builds the monitoring label from the current source's name through its explicit String
        /// conversion. This method has no exception handler of its own, so a failure here reaches
        /// the caller.
        /// </summary>
        public String GetName()
        {
            return "Source Controler Linked To " + (String)m_CurrentSource.Name;
        }

        #endregion

        /// <summary>
        /// Refreshes the stream destination of grabber items that are already loaded, without
        /// reloading the source. For each row, a non-null TargetID wins and clears NearlineID.
        /// Otherwise a non-null DirectoryID sets NearlineID and clears TargetID. A row with both
        /// null leaves the item unchanged. Rows whose ID is not among CurrentSourceItems are
        /// ignored, so items that LoadSourceInfo left out are never updated.
        /// </summary>
        public void ReloadDefaultStreamTargetInfo()
        {
            CIpRemoteDb.CIpRemoteDb Database = null;
            SqlDataReader Reader = null;
            try
            {
                Database = new CIpRemoteDb.CIpRemoteDb("ReloadDefaultStreamTargetInfo", m_LogType);

                if (Database.Select(ref Reader, "SELECT ID, TargetID, DirectoryID FROM SourceItem WHERE SourceID=@1 AND Type=@2",
                    new Object[] { CurrentSource.ID.Value, (Byte)CIPRemoteConstants.SourceItemType.ffGrabber }) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (Reader.Read())
                    {
                        for (int i = 0; i < CurrentSourceItems.Count; i++)
                        {
                            // The search stops at the first item with this ID. The item is patched
                            // in place, so anything holding the same object, such as a linked
                            // recorder, sees the new target.
                            if (CurrentSourceItems[i].ID.Value == Reader.GetInt32(0)) // SourceItemID is the same
                            {
                                if (!Reader.IsDBNull(1)) // has FastStream
                                {
                                    CurrentSourceItems[i].NearlineID.SetToNull();
                                    CurrentSourceItems[i].TargetID.Value = Reader.GetInt32(1);
                                }
                                else if (!Reader.IsDBNull(2)) // has a storage
                                {
                                    CurrentSourceItems[i].TargetID.SetToNull();
                                    CurrentSourceItems[i].NearlineID.Value = Reader.GetInt32(2);
                                }
                                break;
                            }
                        }
                    }
                    // Closing and nulling the reader here keeps the finally block from closing it
                    // a second time. The finally block still closes it when Select succeeded but
                    // reading threw.
                    Reader.Close();
                    Reader = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (Database != null)
                    {
                        // The nested try around cleanup keeps a failure in Close or Destroy from
                        // escaping the method after the main error has already been logged.
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        /// <summary>
        /// Rebuilds m_CurrentSource and m_CurrentSourceItems for the given source ID. It returns
        /// true only when the source row loaded and the whole item pass finished without an
        /// exception. If the source row fails to load, m_CurrentSourceItems is left as it was. If
        /// an exception hits mid-loop, the list holds only the items added so far.
        /// </summary>
        private Boolean LoadSourceInfo(Int32 _SourceID)
        {
            CIpRemoteDb.CIpRemoteDb Database = null;
            SqlDataReader Reader = null;
            Boolean Result = false;
            try
            {
                Database = new CIpRemoteDb.CIpRemoteDb("LoadSourceInfo", m_LogType);

                // The reset must come before the ID is assigned, and the ID must be set before
                // LoadFromDB, which loads the row for that ID.
                m_CurrentSource.Reset(true);

                m_CurrentSource.ID.Value = _SourceID;

                if (m_CurrentSource.LoadFromDB(Database, true))
                {
                    m_CurrentSourceItems.Clear();

                    SourceCtrlSourceItem SourceItem = new SourceCtrlSourceItem();
                    SourceItem.SourceID.Value = (Int32)m_CurrentSource.ID;

                    List<SourceCtrlSourceItem> MyResult = new List<SourceCtrlSourceItem>();

                    // The query text returns every item of the source, online or not, sorted by
                    // Mode then Type. The filtering happens in the loop below.
                    SourceItem.SelectFromDB<SourceCtrlSourceItem>(Database, "SELECT * FROM SourceItem WHERE SourceID=@1 order by Mode, Type", new Object[] { m_CurrentSource.ID.Value, (Byte)CIPRemoteConstants.SourceItemType.ffGrabber }, true, out MyResult);

                    foreach (SourceCtrlSourceItem x in MyResult)
                    {
                        // Each linked recorder is pointed at the freshly loaded object with the
                        // same ID, so the recorder and m_CurrentSourceItems share one instance.
                        // This happens for every row, including items the checks below leave out
                        // of the list.
                        if (m_LinkedRecorders != null)
                        {
                            for (Int32 j = 0; j < m_LinkedRecorders.Count; j++)
                            {
                                if (m_LinkedRecorders[j].SourceItem.ID.Value == x.ID)
                                {
                                    m_LinkedRecorders[j].SourceItem = x;
                                    break;
                                }
                            }
                        }

                        // These values are computed before filtering, so a recorder rebound above
                        // also gets them when the item is later left out.
                        x.CurrentMediaItemID.Value = x.GetCorrespondingMediaItemID();
                        x.SetDefaultName();

                        // An item is kept only when it is online, or when m_loadOfflineSourceItem
                        // allows offline items, and it has also been online at least once. All
                        // other items are dropped.
                        if (m_loadOfflineSourceItem || x.Online.Value == CIPRemoteConstants.OnlineStatus.ffOnline)
                        {
                            if (x.HasAlreadyBeenOnline.Value)
                            {
                                // DataDirectoryType is 3 for grabber items and 1 for every other
                                // type. The same value goes to all three growing-asset lookups.
                                Byte DataDirectoryType = 1;
                                if (x.Type.Value == CIPRemoteConstants.SourceItemType.ffGrabber)
                                {
                                    DataDirectoryType = 3;
                                }

                                // The growing lookups run in a fixed order: the first pass, then
                                // the in-error pass, then getGrowing. The in-error pass runs only
                                // when no growing asset was found, meaning AssetItemIDGrowing is 0
                                // or below. For example, an item left at 0 goes through all three
                                // calls, while one at 57 skips the in-error pass.
                                getGrowingWithOutOut(x, DataDirectoryType);
                                if (x.AssetItemIDGrowing <= 0)
                                {
                                    getGrowingInErrorWithOutOut(x, DataDirectoryType);
                                }
                                getGrowing(x, DataDirectoryType);
                                getVideoBitRate(x);
                                // These copies tie the item to the loaded source.
                                // CorrespondingSourceID is the value GetData shows in its
                                // CorrespondingSourceID column.
                                x.CorrespondingSourceID.Value = m_CurrentSource.ID.Value;
                                x.SourceMSListID.Value = m_CurrentSource.MSListID.Value;
                                x.CanControl.Value = CanIControlRec(x);
                                m_CurrentSourceItems.Add(x);
                            }
                        }
                    }

                    // OrderSourceItem refines the database order of Mode and Type by also sorting
                    // on Role and Num.
                    m_CurrentSourceItems.Sort(OrderSourceItem);

                    Result = true;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return Result;
        }
        /// <summary>
        /// Comparison used by List.Sort. It sorts ascending by Mode, then Type, then Role, then
        /// Num, returning the difference of the numeric values. Example: two items with equal Mode
        /// and Types 1 and 3 give 1 - 3 = -2, so the Type 1 item comes first. If reading a value
        /// throws, the method logs and returns -1, which makes x look smaller.
        /// </summary>
        private static Int32 OrderSourceItem(SourceCtrlSourceItem x, SourceCtrlSourceItem y)
        {
            try
            {
                if (x.Mode.Value != y.Mode.Value)
                {
                    return (Int32)x.Mode.Value - (Int32)y.Mode.Value;
                }
                if (x.Type.Value != y.Type.Value)
                {
                    return (Int32)x.Type.Value- (Int32)y.Type.Value;
                }
                if (x.Role.Value != y.Role.Value)
                {
                    return (Int32)x.Role.Value - (Int32)y.Role.Value;
                }
                // Num is the last tie-breaker. Equal Num on top of equal Mode, Type and Role
                // returns 0, which leaves their relative order to the sort.
                return x.Num.Value - y.Num.Value;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return -1;
        }
        /// <summary>
        /// Orders items by source, then Type, then Mode. The source key is CorrespondingSourceID;
        /// SourceID is consulted only when x has no CorrespondingSourceID. x is smaller when its
        /// key is lower, equal keys fall through to Type and Mode, and every other case returns 1.
        /// Example: both items with CorrespondingSourceID 4 and equal Type, but Mode 0 versus 2,
        /// gives -1, while the swapped pair gives 1. A logged exception yields -1.
        /// </summary>
        private static int CompareSourceItemBySourceID(SourceCtrlSourceItem x, SourceCtrlSourceItem y)
        {
            try
            {
                if ((x.CorrespondingSourceID.Value < y.CorrespondingSourceID.Value) ||
                    ((x.CorrespondingSourceID.IsNull) && (x.SourceID.Value < y.SourceID.Value)))
                {
                    return -1;
                }

                if ((x.CorrespondingSourceID.Value == y.CorrespondingSourceID.Value) ||
                    ((x.CorrespondingSourceID.IsNull) && (x.SourceID.Value == y.SourceID.Value)))
                {
                    // same source ID
                    if ((Int32)x.Type.Value < (Int32)y.Type.Value)
                    {
                        return -1;
                    }
                    if (x.Type.Value == y.Type.Value)
                    {
                        // same source ID, same type
                        if ((Int32)x.Mode.Value < (Int32)y.Mode.Value)
                        {
                            return -1;
                        }
                        if (x.Mode.Value == y.Mode.Value)
                        {
                            // same source ID, same type, same mode
                            return 0;
                        }
                        // same source ID, same type, different mode
                        return 1;
                    }
                    // same source ID, different type
                    return 1;
                }
                // different source ID
                return 1;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return -1;
        }

        /// <summary>
        /// Returns every online source item, across all sources, whose storage is not in the error
        /// state, with its current media item ID set. IDs are collected first and the reader is
        /// closed. Only then is each item loaded over the same connection, so no reader is open on
        /// it during the loads. Items whose LoadFromDB fails are skipped. When the connection
        /// status is not OK, the result is empty.
        /// </summary>
        public List<SourceCtrlSourceItem> getAllRecAvailable()
        {
            CIpRemoteDb.CIpRemoteDb Database = null;
            SqlDataReader Reader = null;

            List<SourceCtrlSourceItem> MyResult = new List<SourceCtrlSourceItem>();
            try
            {
                Database = new CIpRemoteDb.CIpRemoteDb("getAllRecAvailable", m_LogType);

                List<Int32> SourceItemIDList = new List<Int32>();
                // Only the online flag is a bound parameter; the error state is written into the
                // SQL text as its byte value. Rows are sorted by storage NumUser, Name,
                // SerialNumber and item Num, and MyResult keeps that order.
                String sqlSourceItem = "Select SourceITem.ID from SourceITem, Storage where Storage.SerialNumber=SourceItem.LsmSerialNum AND SourceItem.Online=@1 " +
                        "AND Storage.State !=" + Convert.ToByte(CIPRemoteConstants.StorageState.ffError) +
                        " ORDER BY Storage.NumUser, Storage.Name,Storage.SerialNumber,Num; ";

                if (Database.Status == TorbetorReturnCode.General.Default.OK)
                {
                    if (Database.Select(ref Reader, sqlSourceItem, new Object[] { (Byte)CIPRemoteConstants.OnlineStatus.ffOnline }) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (Reader.Read())
                        {
                            SourceItemIDList.Add(Reader.GetInt32(0));
                        }
                        Reader.Close();
                        Reader = null;
                    }
                }

                foreach (Int32 sitemid in SourceItemIDList)
                {
                    SourceCtrlSourceItem TmpItem = new SourceCtrlSourceItem();
                    TmpItem.ID.Value = sitemid;
                    if (TmpItem.LoadFromDB(Database, true))
                    {
                        TmpItem.CurrentMediaItemID.Value = TmpItem.GetCorrespondingMediaItemID();
                        MyResult.Add(TmpItem);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return MyResult;
        }

        /// <summary>
        /// Shorthand that includes offline sources.
        /// </summary>
        public List<Source> getAllSources()
        {
            return getAllSources(true);
        }

        /// <summary>
        /// Lists the distinct sources that have a live MPEG encoder item on a configuration
        /// storage, in the order of their first matching row. With _GetOfflineSource false, the
        /// item must also be online and its storage online. Each source is loaded with
        /// LoadFromDB(false) while the reader is still open. It is added whatever that call
        /// returns.
        /// </summary>
        public List<Source> getAllSources(Boolean _GetOfflineSource)
        {
            CIpRemoteDb.CIpRemoteDb Database = null;
            SqlDataReader Reader = null;
            List<Source> MyResult = new List<Source>();
            try
            {
                Database = new CIpRemoteDb.CIpRemoteDb("getAllSources", m_LogType);

                if (Database.Status == TorbetorReturnCode.General.Default.OK)
                {
                    int tmpSourceID = 0;
                    List<Int32> tmpSourceIDList = new List<Int32>();
                    String sqlSource = "Select SourceID from SourceItem, Storage";
                    sqlSource += " where Storage.SerialNumber = SourceItem.LsmSerialNum AND Storage.Type = @1 AND SourceItem.Type = @4 AND SourceItem.Mode = @5 ";
                    // All five parameter values are always passed. @2 and @3 appear in the text
                    // only when offline sources are excluded.
                    if (!_GetOfflineSource)
                    {
                        sqlSource += " AND SourceItem.Online=@2 AND Storage.State = @3 ";
                    }
                    sqlSource += " order by Storage.NumUser,Storage.Name,Storage.SerialNumber,SourceItem.Num";

                    if (Database.Select(ref Reader, sqlSource, new Object[] { (Byte)CIPRemoteConstants.StorageType.ffConfiguration,
                        (Byte)CIPRemoteConstants.OnlineStatus.ffOnline,
                        (Byte)CIPRemoteConstants.StorageState.ffOnline,
                        (Byte)CIPRemoteConstants.SourceItemType.ffMPEGEncoder,
                        (Byte)CIPRemoteConstants.Mode.ffLive }) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (Reader.Read())
                        {
                            // A source is added only when its ID has not been seen before, so all
                            // rows of one source yield a single entry; the ORDER BY
                            // groups rows by storage and then by Num.
                            if (!tmpSourceIDList.Contains(Reader.GetInt32(0)))
                            {
                                Source tmpSource = new Source();
                                tmpSource.ID.Value = Reader.GetInt32(0);
                                tmpSource.LoadFromDB(false);
                                MyResult.Add(tmpSource);
                                tmpSourceID = tmpSource.ID.Value;
                                tmpSourceIDList.Add(tmpSourceID);
                            }
                        }
                        Reader.Close();
                        Reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return MyResult;
        }
        /// <summary>
        /// Works like getAllSources, but the item filter adds the ingest clause supplied by the
        /// user manager. This method's own text has no online or storage-state condition. IDs are
        /// gathered and deduplicated first, the reader is closed, and only then is each source
        /// loaded. Unlike getAllSources, a source whose LoadFromDB fails is left out.
        /// </summary>
        public List<Source> getAllIngestSources()
        {
            CIpRemoteDb.CIpRemoteDb Database = null;
            SqlDataReader Reader = null;
            List<Source> MyResult = new List<Source>();
            List<Int32> SourceIDList = new List<Int32>();

            try
            {
                Database = new CIpRemoteDb.CIpRemoteDb("getAllIngestSources", m_LogType);

                if (Database.Status == TorbetorReturnCode.General.Default.OK)
                {

                    Int32 tmpSourceID = 0;
                    String sqlSource = "Select SourceID from SourceItem, Storage";
                    sqlSource += " where Storage.SerialNumber = SourceItem.LsmSerialNum AND Storage.Type = @1 AND SourceItem.Type = @4 ";
                    // The clause is appended as raw SQL text. The same five values as in
                    // getAllSources are bound, so @2 and @3 are available to it.
                    sqlSource += " AND " + CUserManager.UserManager.IngestSourceItemClause;
                    sqlSource += " AND SourceItem.Mode =@5";
                    sqlSource += " order by Storage.NumUser,Storage.Name,Storage.SerialNumber,SourceItem.Num";

                    if (Database.Select(ref Reader, sqlSource, new Object[] { (Byte)CIPRemoteConstants.StorageType.ffConfiguration,
                        (Byte)CIPRemoteConstants.OnlineStatus.ffOnline,
                        (Byte)CIPRemoteConstants.StorageState.ffOnline,
                        (Byte)CIPRemoteConstants.SourceItemType.ffMPEGEncoder,
                        (Byte)CIPRemoteConstants.Mode.ffLive }) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (Reader.Read())
                        {
                            tmpSourceID = Reader.GetInt32(0);
                            // Deduplication keeps the first appearance, so the query's
                            // storage-and-Num order carries over to the result.
                            if (!SourceIDList.Contains(tmpSourceID))
                            {
                                SourceIDList.Add(tmpSourceID);
                            }
                        }
                        Reader.Close();
                        Reader = null;
                    }
                    foreach (Int32 xSourceID in SourceIDList)
                    {
                        Source tmpSource = new Source();
                        tmpSource.ID.Value = xSourceID;
                        if (tmpSource.LoadFromDB(false))
                        {
                            MyResult.Add(tmpSource);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return MyResult;
        }

        /// <summary>
        /// Looks up an item among those LoadSourceInfo kept and returns that same instance. It
        /// returns null when the controller is not linked to a source or when no kept item has this
        /// ID. Items dropped by the load filter are never found here.
        /// </summary>
        public SourceCtrlSourceItem GetSourceItemOfThisSource(Int32 _SourceItemID)
        {
            try
            {
                if (m_IsLinkedToSource)
                {
                    for (Int32 i = 0; i < m_CurrentSourceItems.Count; i++)
                    {
                        if (m_CurrentSourceItems[i].ID.Value == _SourceItemID)
                        {
                            return m_CurrentSourceItems[i];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return null;
        }

        /// <summary>
        /// Resolves a storage serial number to a machine ID, first from the shared application list
        /// and then from the Storage table. 0 is both the starting value and the not-found marker.
        /// An application entry whose IdMachine converts to 0 therefore also triggers the database
        /// path.
        /// </summary>
        public UInt32 GetMachineID(Int32 _SerialNumber)
        {
            CIpRemoteDb.CIpRemoteDb Database = null;
            UInt32 MyResult = 0;
            try
            {
                Int32 i;

                // Locking the list object makes other code that locks it wait until the scan ends.
                // Serial numbers in the list are strings, hence the ToString comparison.
                lock (CSourceControler.s_AVSP.InfoApplicationList)
                {
                    for (i = 0; i < CSourceControler.s_AVSP.InfoApplicationList.Count; i++)
                    {
                        if (((CInfoApplication)CSourceControler.s_AVSP.InfoApplicationList[i]).SerialNum == _SerialNumber.ToString())
                        {
                            // IdMachine passes through Byte before widening to UInt32, so this
                            // path yields a value from 0 to 255. The first matching entry wins.
                            MyResult = (Byte)((CInfoApplication)CSourceControler.s_AVSP.InfoApplicationList[i]).IdMachine;
                            break;
                        }
                    }
                }

                if (MyResult == 0) // machine not found
                {
                    String sql;
                    Object Result;
                    Database = new CIpRemoteDb.CIpRemoteDb("SourceControler - GetMachineID", m_LogType);
                    sql = "SELECT SerialNumber FROM Storage WHERE SerialNumber=@1";
                    Result = null;
                    if (Database.Scalar(ref Result, sql, new Object[] { _SerialNumber }) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                        Result != null && Result != DBNull.Value)
                    {
                        // The query reads back the SerialNumber column, so this path returns the
                        // serial number itself when a storage row with it exists, and 0 otherwise.
                        // The double cast requires a boxed Int32; any other type throws, is
                        // logged, and leaves 0.
                        MyResult = (UInt32)(Int32)Result;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (Database != null)
                {
                    Database.Destroy();
                    Database = null;
                }
            }

            return MyResult;
        }

        /// <summary>
        /// Maps a storage serial number to its Storage.ID and caches hits in the static
        /// s_StorageIDFromSerialNum. A connection is opened only on a cache miss. A miss, a failed
        /// query or a non-Int32 value returns -1 and is not cached, so the next call queries again.
        /// </summary>
        private static Int32 GetStorageIDFromSerialNum(Int32 _SerialNumber)
        {
            CIpRemoteDb.CIpRemoteDb Database = null;
            Int32 result = -1;
            Object Scalar = null;
            try
            {
                if (s_StorageIDFromSerialNum.ContainsKey(_SerialNumber)) // Already in cache
                {
                    result = s_StorageIDFromSerialNum[_SerialNumber];
                }
                else
                {
                    Database = new CIpRemoteDb.CIpRemoteDb("GetStorageIDFromSerialNum", m_LogType);
                    if (Database.Scalar(ref Scalar, "SELECT ID FROM Storage WHERE SerialNumber=@1", new Object[] { _SerialNumber }) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                        Scalar != null && Scalar != DBNull.Value && Scalar is Int32)
                    {
                        result = (Int32)Scalar;
                        // The ContainsKey check above means this Add runs only for serial numbers
                        // that were not already cached when the call began.
                        s_StorageIDFromSerialNum.Add(_SerialNumber, result);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }
        /// <summary>
        /// Returns Storage.Name for a serial number, or an empty string when no row matches, the
        /// value is not a string, or the query fails. Unlike the ID lookup, it is not cached and
        /// opens a connection on every call.
        /// </summary>
        private static String GetStorageNameFromSerialNum(Int32 _SerialNumber)
        {
            CIpRemoteDb.CIpRemoteDb Database = null;
            String result = "";
            Object Scalar = null;
            try
            {
                Database = new CIpRemoteDb.CIpRemoteDb("GetStorageNameFromSerialNum", m_LogType);
                if (Database.Scalar(ref Scalar, "SELECT Name FROM Storage WHERE SerialNumber=@1", new Object[] { _SerialNumber }) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                    Scalar != null && Scalar != DBNull.Value && Scalar is String)
                {
                    result = (String)Scalar;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Counts kept items that match both type and mode. It reads m_CurrentSourceItems, so items
        /// dropped by LoadSourceInfo are never counted.
        /// </summary>
        public Int32 GetNumberOf(CIPRemoteConstants.SourceItemType _SourceItemType, CIPRemoteConstants.Mode _Mode)
        {
            Int32 MyResult = 0;
            try
            {
                for (Int32 i = 0; i < m_CurrentSourceItems.Count; i++)
                {
                    if (m_CurrentSourceItems[i].Type.Value == _SourceItemType &&
                        _Mode == m_CurrentSourceItems[i].Mode.Value)
                    {
                        MyResult++;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return MyResult;
        }

        /// <summary>
        /// Instance entry point to the static variant that returns only online items.
        /// </summary>
        public List<SourceCtrlSourceItem> GetSourcesItemsOfAStorage(int _lsmSerialNum)
        {
            return sGetSourcesItemsOfAStorage(_lsmSerialNum);
        }

        /// <summary>
        /// Lists every item on the given configuration storage, online or not, in Num order. Items
        /// of any type other than MPEG encoder are always included. An MPEG encoder item is
        /// included only when the user manager allows viewing it through its LsmSerialNum. Each
        /// item is loaded separately with LoadFromDB(false) while the reader is open, and failed
        /// loads are skipped.
        /// </summary>
        public static List<SourceCtrlSourceItem> sGetSourcesItemsOfAStorageOffline(int _lsmSerialNum)
        {
            CIpRemoteDb.CIpRemoteDb Database = null;
            SqlDataReader Reader = null;
            List<SourceCtrlSourceItem> MyResult = new List<SourceCtrlSourceItem>();

            try
            {
                Database = new CIpRemoteDb.CIpRemoteDb("GetSourcesItemsOfAStorage", m_LogType);

                if (Database.Status == TorbetorReturnCode.General.Default.OK)
                {
                    String sqlSource = "Select SourceItem.ID, SourceItem.Type, LsmSerialNum from SourceItem, Storage";
                    sqlSource += " where SourceItem.LsmSerialNum = @1 and Storage.SerialNumber = SourceItem.LsmSerialNum AND Storage.Type = @2 order by SourceItem.Num";
                    if (Database.Select(ref Reader, sqlSource, new Object[] { _lsmSerialNum, (Byte)CIPRemoteConstants.StorageType.ffConfiguration }) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (Reader.Read())
                        {
                            SourceCtrlSourceItem TmpSourceItem = new SourceCtrlSourceItem();
                            TmpSourceItem.ID.Value = Reader.GetInt32(0);
                            // Column 1 is read as a Byte and column 2 as an Int32, matching the
                            // SELECT order of ID, Type and LsmSerialNum. Changing the SELECT list
                            // means changing these ordinals. Because || short-circuits, the
                            // permission check runs only for MPEG encoder rows.
                            if (Reader.GetByte(1) != (Byte)CIPRemoteConstants.SourceItemType.ffMPEGEncoder || CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(Reader.GetInt32(2)))
                            {
                                if (TmpSourceItem.LoadFromDB(false))
                                {
                                    MyResult.Add(TmpSourceItem);
                                }
                            }
                        }
                        Reader.Close();
                        Reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return MyResult;
        }

        /// <summary>
        /// Same as sGetSourcesItemsOfAStorageOffline, except that the query also requires the
        /// online status. The type filter, permission check and load rules are identical.
        /// </summary>
        public static List<SourceCtrlSourceItem> sGetSourcesItemsOfAStorage(int _lsmSerialNum)
        {
            CIpRemoteDb.CIpRemoteDb Database = null;
            SqlDataReader Reader = null;
            List<SourceCtrlSourceItem> MyResult = new List<SourceCtrlSourceItem>();
            
            try
            {
                Database = new CIpRemoteDb.CIpRemoteDb("GetSourcesItemsOfAStorage", m_LogType);

                if (Database.Status == TorbetorReturnCode.General.Default.OK)
                {
                    String sqlSource = "Select SourceItem.ID, SourceItem.Type, LsmSerialNum from SourceItem, Storage";
                    sqlSource += " where SourceItem.LsmSerialNum = @1 and Storage.SerialNumber = SourceItem.LsmSerialNum AND Storage.Type = @2 AND SourceItem.Online = @3 order by SourceItem.Num";
                    if (Database.Select(ref Reader, sqlSource, new Object[] { _lsmSerialNum, (Byte)CIPRemoteConstants.StorageType.ffConfiguration, (Byte)CIPRemoteConstants.OnlineStatus.ffOnline }) == (TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (Reader.Read())
                        {
                            SourceCtrlSourceItem TmpSourceItem = new SourceCtrlSourceItem();
                            TmpSourceItem.ID.Value = Reader.GetInt32(0);
                            if (Reader.GetByte(1) != (Byte)CIPRemoteConstants.SourceItemType.ffMPEGEncoder || CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(Reader.GetInt32(2)))
                            {
                                if (TmpSourceItem.LoadFromDB(false))
                                {
                                    MyResult.Add(TmpSourceItem);
                                }
                            }
                        }
                        Reader.Close();
                        Reader = null;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return MyResult;
        }

        /// <summary>
        /// Copies the list, not the items: the new list holds the same SourceCtrlSourceItem
        /// objects. Changes to an item show through both lists, while adding or removing entries
        /// affects only one.
        /// </summary>
        private List<SourceCtrlSourceItem> CloneSourceItems(List<SourceCtrlSourceItem> _sourceItems)
        {
            List<SourceCtrlSourceItem> MyResult = new List<SourceCtrlSourceItem>();

            try
            {
                foreach (SourceCtrlSourceItem x in _sourceItems)
                {
                    MyResult.Add(x);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return MyResult;
        }
    }
}
