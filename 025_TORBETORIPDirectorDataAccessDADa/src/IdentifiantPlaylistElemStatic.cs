/*
 * Reads and updates playlist-element identification rows in the remote database with parameterised
 * SQL. It changes the VarID or asset link of IdentifiantPlaylistElem rows, looks up
 * IpdBasedPlaylistElem IDs by element number, position or last position, and deletes orphaned
 * rows. Every public method follows the same path: it gets a fresh remote database handle from the
 * InfraFactoryDataAccess singleton and runs one statement only when that handle reports CONNECTED.
 * Any exception is logged under m_LogType rather than thrown, and the handle is destroyed in
 * finally. No state other than the log category is shared between calls, so the methods can be
 * called in any order.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class IdentifiantPlaylistElemStatic : IDAIdentifiantPlaylistElemStatic
    {

        /// <summary>
        /// Log category passed to the factory with each handle request and to every AddException
        /// call, so all entries from this class are grouped under it.
        /// </summary>
        protected string m_LogType = "DADataObject";
        #region Public methodes
        /// <summary>
        /// Mise à jour a l'insertion
        /// </summary>
        public ReturnCodeGeneric<int> UpdateVarID(int _assetID, string _newVarID)
        {
            // Declared outside the try so that finally can see it; the null check there covers the
            // factory throwing before anything is assigned.
            IInfraRemoteDb remoteDb = null;
            try
            {
                remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateVarID", m_LogType);
                // When the handle is not connected, nothing runs and execution falls through to
                // the NOT_OK, -1 result at the end of the method.
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The subquery turns the integer asset ID into that asset's Guid, so every
                    // IdentifiantPlaylistElem row pointing at the asset gets the new VarID. @1 and
                    // @2 take the trailing arguments in the order they are given.
                    string sql = "Update IdentifiantPlaylistElem set VarID = @1 where AssetGuid in(select Asset.Guid from Asset where ID = @2 )";
                    // Returning from inside the try still runs finally, so the handle is destroyed
                    // before the caller receives the result.
                    return remoteDb.Update(sql, _newVarID, _assetID);
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, and the caller receives the NOT_OK, -1 result
                // below.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // A failure while destroying the handle is logged here instead of escaping
                // finally, where it would replace the value the method is returning.
                try
                {
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            // Reached on both a missing connection and an exception, so this overload cannot tell
            // the caller which of the two happened.
            return new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
        }
        /// <summary>
        /// méthode utilisé pour mettre à jour le "VarID" 
        /// </summary>
        public ReturnCodeGeneric<int> UpdateVarID(Guid _assetGuid, string _newVarID)
        {
            // Starts as NOT_OK with value 0, which is what an exception leaves in place.
            ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb remoteDb = null;
            try
            {
                remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateVarID", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Matches on the Guid directly, so unlike the int overload no Asset lookup is
                    // needed.
                    string sql = "Update IdentifiantPlaylistElem set VarID = @1 where AssetGuid = @2";
                    rc = remoteDb.Update(sql, _newVarID, _assetGuid);
                }
                else
                {
                    // Keeps value 0 but changes the code, so the caller can tell a missing
                    // connection apart from a failed query.
                    rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return rc;

        }

        /// <summary>
        /// L'ID de l'IpdBasedPlaylistElem
        /// </summary>
        public ReturnCodeGeneric<int?> GetPlayListId(int _LsmElemPlsNum, byte _PlstNum, uint _LsmSerialNumber)
        {
            ReturnCodeGeneric<int?> rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb remoteDb = null;
            try
            {
                remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlayListId", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Joins each element to its item, then filters on element number, the item's
                    // playlist number and serial number, and on VALID items only. TOP 1 with no
                    // ORDER BY returns a single ID, and the query does not fix which one if
                    // several rows match.
                    string sql = "Select TOP 1 IpdBasedPlaylistElem.ID from IpdBasedPlaylistElem, IpdBasedPlaylistItem where IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID " +
                        " and IpdBasedPlaylistElem.PlaylistElemNum = @1 AND IpdBasedPlaylistItem.LsmPlaylistNum = @2 and LsmSerialNum = @3 AND IpdBasedPlaylistItem.SQLStatus = @4";
                    // The status enum is cast to byte to match the column; the other arguments map
                    // to @1..@3 in order.
                    rc = remoteDb.Scalar<int?>(sql, _LsmElemPlsNum, _PlstNum, _LsmSerialNumber, (byte)CIPRemoteConstants.SQLStatus.VALID);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Resets the result so an exception always yields NOT_OK with no ID.
                rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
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
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return rc;
        }

        /// <summary>
        /// L'ID de l'IpdBasedPlaylistElem à la position donnée
        /// </summary>
        public ReturnCodeGeneric<int?> GetPlayListIdByPosition(int _LsmElemPlsNum, byte _PlstNum, int _LsmSerialNumber)
        {
            ReturnCodeGeneric<int?> rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb remoteDb = null;
            try
            {
                remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlayListIdByPosition", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Same join and filters as GetPlayListId, except the first argument is
                    // compared with the Position column instead of PlaylistElemNum.
                    string sql = "Select TOP 1 IpdBasedPlaylistElem.ID from IpdBasedPlaylistElem, IpdBasedPlaylistItem where IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID " +
                        " and IpdBasedPlaylistElem.Position = @1 AND IpdBasedPlaylistItem.LsmPlaylistNum = @2 and LsmSerialNum = @3 AND IpdBasedPlaylistItem.SQLStatus = @4";
                    rc = remoteDb.Scalar<int?>(sql, _LsmElemPlsNum, _PlstNum, _LsmSerialNumber, (byte)CIPRemoteConstants.SQLStatus.VALID);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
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
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return rc;
        }
        /// <summary>
        /// retourne l'ID de l'élément à la dernière position de la playlist
        /// </summary>
        public ReturnCodeGeneric<int?> GetPlayListIdByLastPosition(byte _PlstNum, uint _LsmSerialNumber)
        {
            ReturnCodeGeneric<int?> rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb remoteDb = null;
            try
            {
                remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The last element is taken as Position = ClipCount - 1, so positions count
                    // from zero: an item with ClipCount 5 matches Position 4, and an item with
                    // ClipCount 0 looks for Position -1.
                    string sql = "Select TOP 1 IpdBasedPlaylistElem.ID from IpdBasedPlaylistElem, IpdBasedPlaylistItem where IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID " +
                        " and IpdBasedPlaylistElem.Position = (IpdBasedPlaylistItem.ClipCount -1) AND IpdBasedPlaylistItem.LsmPlaylistNum = @1 and LsmSerialNum = @2 AND IpdBasedPlaylistItem.SQLStatus = @3";
                    // With no position argument, the placeholders shift down: @1 is the playlist
                    // number, @2 the serial number and @3 the VALID status.
                    rc = remoteDb.Scalar<int?>(sql, _PlstNum, _LsmSerialNumber, (byte)CIPRemoteConstants.SQLStatus.VALID);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                rc = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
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
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return rc;
        }

        /// <summary>
        /// Mise a jour des clip a la recapture
        /// </summary>
        public ReturnCodeGeneric<int> UpdateAssetGuid(int _assetID, Guid _newAssetGuid, string _newClipLouthID)
        {
            ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb remoteDb = null;
            try
            {
                remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateAssetGuid", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Rewrites both AssetGuid and ClipLouthID on every row that points at the Guid
                    // currently stored for asset _assetID. For example, if asset 12 has Guid G1,
                    // each row with AssetGuid G1 is moved to _newAssetGuid.
                    string sql = "Update IdentifiantPlaylistElem set AssetGuid = @1, ClipLouthID = @2 where AssetGuid in(select Asset.Guid from Asset where ID = @3 )";
                    rc = remoteDb.Update(sql, _newAssetGuid, _newClipLouthID, _assetID);
                }
                else
                {
                    rc.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return rc;
        }

        /// <summary>
        /// Supprime les IdentifiantPlaylistElem dont l'IpdBasedPlaylistElem n'existe plus
        /// </summary>
        public ReturnCodeGeneric<int> PhysicalDelete()
        {
            IInfraRemoteDb remoteDb = null;
            // Built with the single-argument constructor; this object is returned unchanged when
            // there is no connection or the delete throws.
            ReturnCodeGeneric<int> rc = new ReturnCodeGeneric<int>(-1);
            try
            {
                remoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PhysicalDelete", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Deletes every row for which no IpdBasedPlaylistElem has an ID equal to its
                    // PlaylistElemID; "select 0" only tests that a row exists. A row whose
                    // PlaylistElemID is NULL matches no ID, so it is deleted too.
                    string sql = "Delete IdentifiantPlaylistElem where not exists (select 0 from IpdBasedPlaylistElem where ID = IdentifiantPlaylistElem.PlaylistElemID)";
                    rc = remoteDb.Delete(sql);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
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
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return rc;
        }
        #endregion
    }
}
