/*
 * Looks up asset IDs and clips in the Asset and AssetItem tables through a remote database handle.
 * Each method gets a fresh IInfraRemoteDb from InfraFactoryDataAccess and runs one query; two of
 * them run it only when the handle's Status is CONNECTED. A finally block in each method closes
 * the reader and releases the handle, so every call cleans up its own resources. Failures are
 * logged, not thrown: the first three methods report them through a ReturnCodeGeneric, while
 * GetClipOnMsListID returns whatever clips it had built. The methods share only the m_LogType
 * category and do not call one another.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data.Entity;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Linq;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetStatic : IDAAssetStatic, IDAPrivateAssetStatic // public and protected private
    {
        /// <summary>
        /// Log category used for every exception logged by the CIP methods; the ingest method logs
        /// under "Ingest Scheduler" instead.
        /// </summary>
        protected string m_LogType = "DADataObject";

        #region PROTECTED METHODS
        #endregion PROTECTED METHODS

        #region PRIVATE METHODS
        #endregion PRIVATE METHODS

        #region PUBLIC METHODS
        #region CIP methods
        /// <summary>
        /// Returns, in the caller's order, those of _assetIDs whose Asset has at least one
        /// AssetItem with IsTrain = 'false'. The IDs are joined into the IN list and the matches
        /// are read into recAssets. The input is then filtered against them, so input order and
        /// input duplicates survive. Example: _assetIDs [5, 3, 9] with rows 3 and 5 found gives [5,
        /// 3].
        /// </summary>
        public ReturnCodeGeneric<List<Int32>> GetAssetIDWithoutRecFromAssetIDs(List<Int32> _assetIDs)
        {
            IInfraRemoteDb l_InfraRemotedb = null;
            // ReturnValue stays null when the handle is not connected, or when an exception
            // happens before the filtered list is built.
            ReturnCodeGeneric<List<Int32>> l_Result = new ReturnCodeGeneric<List<Int32>>(null);
            SqlDataReader l_sqldr = null;
            List<Int32> recAssets=new List<int>();;
            try
            {
                l_InfraRemotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetTcInByGuid", m_LogType);
                if (l_InfraRemotedb.Status == InfraEnumStatus.CONNECTED)
                {
                    string l_Request =
                        string.Format("SELECT Asset.ID FROM Asset WHERE Asset.ID IN ({0})" +
                        " AND EXISTS (SELECT 1 FROM AssetItem WHERE AssetItem.AssetID = Asset.ID and AssetItem.IsTrain = 'false')",
                        string.Join(",", _assetIDs));
                    // The Select return code becomes the method's own code. On failure the reader
                    // is not read, so the filtered list built below ends up empty but not null.
                    l_Result.ReturnCode = l_InfraRemotedb.Select(out l_sqldr, l_Request);
                    if (l_Result.ReturnCode == ReturnCode.OK)
                    {
                        while (l_sqldr.Read())
                        {
                            recAssets.Add(l_sqldr.GetInt32(0));
                        }
                    }

                    // Built whenever the handle is connected, even after a failed Select, so
                    // callers must check ReturnCode to tell no matches apart from a failed query.
                    l_Result.ReturnValue = new List<Int32>();
                    foreach (Int32 assetId in _assetIDs)
                    {
                        if (recAssets.Contains(assetId))
                        {
                            l_Result.ReturnValue.Add(assetId);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are only logged; the result keeps whatever code and value it had
                // reached.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // A nested try means a failure while closing the reader or destroying the handle
                // is logged and does not replace the return.
                try
                {
                    if (l_sqldr != null)
                    {
                        l_sqldr.Close();
                        l_sqldr = null;
                    }
                    if (l_InfraRemotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_InfraRemotedb);
                        l_InfraRemotedb = null;
                    }

                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return l_Result;
        }

        public ReturnCodeGeneric<bool> IsFKClipLinked(string _clipLouthID, CIPRemoteConstants.FillAndKeyType _fkType)
        {
            String l_Query = String.Empty;
            IInfraRemoteDb l_InfraRemotedb = null;
            ReturnCodeGeneric<bool> l_Result = new ReturnCodeGeneric<bool>();
            // With these defaults, any path that does not finish the query reports NOT_OK or
            // NONE_DATABASE_CONNECTED with ReturnValue false.
            l_Result.ReturnCode = ReturnCode.NOT_OK;
            l_Result.ReturnValue = false;
            int l_FKId = -1;

            try
            {
                l_InfraRemotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
                if (l_InfraRemotedb.Status == InfraEnumStatus.CONNECTED)
                {
                    l_Query = "SELECT TOP 1 Asset.FillAndKeyID FROM Asset INNER JOIN AssetItem ON Asset.ID = AssetItem.AssetID WHERE AssetItem.ClipLouthID=@1 AND Asset.FillAndKeyType=@2 AND AssetItem.Online=@3";

                    // Only the scalar result's ReturnValue is used and its own return code is not
                    // checked, so the answer rests on that value alone.
                    l_FKId = l_InfraRemotedb.Scalar<int>(l_Query, _clipLouthID, (byte) _fkType, (byte)CIPRemoteConstants.OnlineStatus.ONLINE).ReturnValue;

                    if (l_FKId > 0)
                    {
                        l_Result.ReturnValue = true;
                    }
                    // OK here means only that the query ran on a connected handle, whatever the
                    // answer was.
                    l_Result.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    l_Result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                l_Result.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_InfraRemotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_InfraRemotedb);
                        l_InfraRemotedb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return l_Result;
        }

        /// <summary>
        /// Maps asset Guids to Asset IDs in the order of the input list. A null list returns a
        /// result with a null value. An empty list returns OK with an empty list, and no database
        /// handle is opened.
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetAssetIdsByAssetGuids(List<Guid> guids_)
        {
            if (guids_ == null)
                return new ReturnCodeGeneric<List<int>>(null);
            if (guids_.Count == 0)
                return new ReturnCodeGeneric<List<int>>(ReturnCode.OK, new List<int>());

            IInfraRemoteDb l_InfraRemotedb = null;
            SqlDataReader l_sqlDataReader = null;
            try
            {
                l_InfraRemotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetIdsByAssetGuids", m_LogType);

                // Each Guid is written in quotes into the IN list; for example, two Guids give IN
                // ('g1','g2').
                StringBuilder query = new StringBuilder(String.Format("SELECT ID FROM Asset WHERE Asset.Guid IN ({0})", String.Join(",", guids_.Select(g => String.Format("'{0}'", g)))));
                query.Append(" ORDER BY(CASE");
                // The CASE gives each Guid its index in guids_, e.g. When Asset.Guid = 'g1' then 0
                // When Asset.Guid = 'g2' then 1, so rows come back in input order. A Guid with no
                // Asset is just absent, so the output can be shorter than the input and positions
                // need not line up. A Guid listed twice takes its first index and yields one row.
                query.Append(String.Join(string.Empty, guids_.Select((x, i) => String.Format(" When Asset.Guid = '{0}' then {1}", x, i)).ToArray()));
                query.Append(" END)");

                ReturnCodeGeneric<List<int>> l_Result = new ReturnCodeGeneric<List<int>>(null);
                l_Result.ReturnCode = l_InfraRemotedb.Select(out l_sqlDataReader, query.ToString());
                // Tests the result through its conversion to bool; when that conversion is false,
                // ReturnValue stays null.
                if (l_Result)
                {
                    l_Result.ReturnValue = new List<int>();
                    while(l_sqlDataReader.Read())
                    {
                        l_Result.ReturnValue.Add(l_sqlDataReader.GetInt32(0));
                    }
                }

                // Returning from inside try still runs the finally block, which disposes the
                // reader and destroys the handle.
                return l_Result;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_sqlDataReader != null)
                    {
                        l_sqlDataReader.Dispose();
                        l_sqlDataReader = null;
                    }
                    if (l_InfraRemotedb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_InfraRemotedb);
                        l_InfraRemotedb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            // Reached only after an exception was logged; the caller gets a result with a null
            // value.
            return new ReturnCodeGeneric<List<int>>(null);
        }
        #endregion CIP methods

        #region Ingest method

        // this method will help ingest scheduler.
        public List<IDAClip> GetClipOnMsListID(int _AssetID)
        {
            // Collects one loaded clip for each asset that shares an MsListID with _AssetID, the
            // asset itself included when it has a matching item. Items in REC_ERROR status are
            // skipped.
            var l_clips = new List<IDAClip>();
            List<int> l_assetIds = new List<int>(); // temp variable to ensure that we get only one item by asset
            try
            {
                // Declared inside the outer try so the inner finally can reach them; the outer
                // catch only sees exceptions thrown outside the inner try/finally.
                IInfraRemoteDb l_InfraRemotedb = null;
                var l_sqldr = default(SqlDataReader);
                try
                {
                    l_InfraRemotedb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipFromGroup", "Ingest Scheduler");
                    // Asset assetItem jointure to ensure only one item per asset
                    var takeOneItemRequest = "Select AssetItem.ID, AssetItem.AssetID from AssetItem, Asset where AssetItem.AssetID = Asset.ID AND Asset.MsListID IN (SELECT MsListID FROM Asset WHERE Asset.ID = @1) AND AssetItem.Status != @2";
                    // The Select return code is not checked; the loop relies on the reader being
                    // non-null instead.
                    l_InfraRemotedb.Select(out l_sqldr, takeOneItemRequest, _AssetID, (byte)CIPRemoteConstants.StatusType.REC_ERROR);
                    if (l_sqldr != null)
                    {
                        while (l_sqldr.Read())
                        {
                            // Skips rows with a null ID or AssetID, and drops any later row for an
                            // asset already seen. The query has no ORDER BY, so which item is kept
                            // for an asset follows the order in which the database returns rows.
                            if (!l_sqldr.IsDBNull(0) && !l_sqldr.IsDBNull(1) && !l_assetIds.Contains(l_sqldr.GetInt32(1)))
                            {
                                l_assetIds.Add(l_sqldr.GetInt32(1));
                                var l_clipFromList = DAFactory.Instance.CreateIDAClip("Ingest Scheduler");
                                l_clipFromList.AssetID.Value = l_sqldr.GetInt32(1);
                                l_clipFromList.IPClipID.Value = l_sqldr.GetInt32(0);
                                // Each clip loads from the database with only AssetID and IPClipID
                                // set beforehand, while the reader is still open.
                                l_clipFromList.LoadFromDB(false);
                                l_clips.Add(l_clipFromList);
                            }
                        }
                    }
                }
                catch (Exception e)
                {

                    InfraStaticPublic.Instance.Log.AddException("Ingest Scheduler", e);

                }
                finally
                {

                    try
                    {
                        if (l_sqldr != null)
                        {
                            l_sqldr.Close();
                            l_sqldr = null;
                        }

                        if (l_InfraRemotedb != null)
                        {
                            // This handle is released with Dispose, unlike the factory Destroy
                            // call used by the CIP methods.
                            l_InfraRemotedb.Dispose();
                            l_InfraRemotedb = null;
                        }
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException("Ingest Scheduler", e);
                    }
                }
            }
            catch (Exception e)
            {
                 InfraStaticPublic.Instance.Log.AddException("Ingest Scheduler", e);
            }

            // After a failure, the clips built before it are still returned, so the list can be
            // partial.
            return l_clips;
        }
        #endregion Ingest method
        #endregion PUBLIC METHODS
    }
}
