/*
 * This partial class hands layout loading and saving to the current user object, and on disposal
 * detaches its handler from the remote database's connection-status event. It also runs scalar
 * lookups against the remote database for asset item IDs, recorder source item IDs and the most
 * common video format among online assets. After login it fetches the default playlist and player
 * channel and raises their change events. Each database method gets a handle from the factory,
 * returns a fallback value if the handle is not connected, and destroys the handle in its finally
 * block. Errors are logged under m_LogType and swallowed, so callers see only fallback values.
 */
using System;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{

internal partial class UserManager : IDAUserManager, IDisposable
{
    /// <summary>
    /// Passes the call to m_CurrentUser and logs any exception instead of rethrowing it, so the
    /// caller cannot tell whether the layout loaded.
    /// </summary>
    public void LoadLayout(string _layoutFileName)
    {
        try
        {
            m_CurrentUser.LoadLayout(_layoutFileName);
        }
        catch (Exception ex)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
    }

    /// <summary>
    /// Mirrors LoadLayout: a failed save is only logged.
    /// </summary>
    public void SaveLayout(string _layoutFileName)
    {
        try
        {
            m_CurrentUser.SaveLayout(_layoutFileName);
        }
        catch (Exception ex)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
    }

    /// <summary>
    /// Any exception from Dispose(true) is discarded, so disposing never throws to the caller.
    /// </summary>
    public void Dispose()
    {
        try
        {
            Dispose(true);
        }
        catch
        {
        }
    }

    /// <summary>
    /// The flag is not read here. Every call removes the connection-status handler while holding
    /// oLock.
    /// </summary>
    public void Dispose(bool _DisposeGestConnect)
    {
        try
        {
            lock (oLock)
            {
                InfraStaticDataAccess.Instance.RemoteDB.eTestConnectionStatusChanged -= CIpRemoteDb_EventTestConnectionStatusChanged;
            }
        }
        catch (Exception ex)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
    }

    /// <summary>
    /// Finds the ID of an asset row with Online=1 and Type=1 that matches the serial, LSM ID and
    /// camera. It returns -1 when there is no connection, no row or a DBNull value, when Scalar
    /// does not report OK, or when an exception occurs.
    /// </summary>
    public int GetAssetItemID(uint _SerialNumber, short _LsmID, char _Camera)
    {
        int result = -1;
        IInfraRemoteDb infraRemoteDb = null;
        SqlDataReader sqlDataReader = null;
        try
        {
            // Each call makes its own handle. The early return below still runs the finally block,
            // so the handle is destroyed on every path.
            infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemID", m_LogType);
            if (infraRemoteDb.Status != InfraEnumStatus.STATUS_CONNECTION)
            {
                return result;
            }
            object assetItemIdResult = null;
            // The serial is cast to int, which wraps in an unchecked context (4294967295 becomes
            // -1). The camera char is sent as a one-character string, so 'A' becomes "A".
            if (infraRemoteDb.Scalar(ref assetItemIdResult, "SELECT ID FROM AssetItem WHERE LsmSerialNum=@1 AND LsmID=@2 AND Camera=@3 AND Online=@4 AND Type=@5 ", (int)_SerialNumber, _LsmID, _Camera.ToString(), 1, 1) == ReturnCode.OK && assetItemIdResult != null && assetItemIdResult != DBNull.Value)
            {
                result = Convert.ToInt32(assetItemIdResult);
            }
            if (sqlDataReader != null)
            {
                sqlDataReader.Close();
                sqlDataReader = null;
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
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                    sqlDataReader = null;
                }
                if (infraRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }
            catch (Exception ex2)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
            }
        }
        return result;
    }


    /// <summary>
    /// Resolves a recorder input to a SourceItem ID and caches hits in the static
    /// s_SourceItemIDFromRecorder, which all instances share. A serial of 0 skips everything and
    /// returns -1.
    /// </summary>
    public int GetSourceItemIDFromRecorder(uint _SerialNumber, byte _Num)
    {
        int sourceItemID = -1;
        IInfraRemoteDb infraRemoteDb = null;
        SqlDataReader sqlDataReader = null;
        string key = string.Empty;
        try
        {
            if (_SerialNumber != 0)
            {
                // Serial 1234 with Num 2 gives the key "1234-2".
                key = _SerialNumber + "-" + _Num;
                // The dictionary is locked for each read and write. The database query runs
                // outside the lock.
                lock (s_SourceItemIDFromRecorder)
                {
                    if (s_SourceItemIDFromRecorder.ContainsKey(key))
                    {
                        sourceItemID = s_SourceItemIDFromRecorder[key];
                    }
                }
                // A value still at -1 means the key was not cached. Misses are never stored, so an
                // unknown recorder input is queried again on every call.
                if (sourceItemID == -1)
                {
                    infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSourceItemIDFromRecorder", m_LogType);
                    if (infraRemoteDb.Status == InfraEnumStatus.STATUS_CONNECTION)
                    {
                        object sourceItemIdResult = null;
                        // Source items are matched with Type=2, where asset items use Type=1. Only
                        // a successful lookup is added to the cache.
                        if (infraRemoteDb.Scalar(ref sourceItemIdResult, "SELECT ID FROM SourceItem WHERE LsmSerialNum=@1 AND Num=@2 AND Type=@3", (int)_SerialNumber, _Num, 2) == ReturnCode.OK && sourceItemIdResult != null && sourceItemIdResult != DBNull.Value)
                        {
                            sourceItemID = Convert.ToInt32(sourceItemIdResult);
                            lock (s_SourceItemIDFromRecorder)
                            {
                                s_SourceItemIDFromRecorder.Add(key, sourceItemID);
                            }
                        }
                        if (sqlDataReader != null)
                        {
                            sqlDataReader.Close();
                            sqlDataReader = null;
                        }
                    }
                }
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
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                    sqlDataReader = null;
                }
                if (infraRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }
            catch (Exception ex2)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
            }
        }
        return sourceItemID;
    }

    /// <summary>
    /// Starts from format 1. Values read from the database are masked with 7, which keeps the low
    /// three bits (0–7), so a stored 12 (binary 1100) becomes 4.
    /// </summary>
    public CIPRemoteConstants.LSM_Video GetDominantVideoFormat()
    {
        byte videoFormat = 1;
        IInfraRemoteDb infraRemoteDb = null;
        SqlDataReader sqlDataReader = null;
        try
        {
            infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDominantVideoFormat", m_LogType);
            if (infraRemoteDb.Status != InfraEnumStatus.STATUS_CONNECTION)
            {
                // With no connection, the default 1 is returned through the same mask.
                return (CIPRemoteConstants.LSM_Video)(videoFormat & 7);
            }
            object videoFormatResult = null;
            // The HAVING-free GROUP BY yields one row per format; COUNT(VideoFormat) gives that
            // format's row count, e.g. three rows of format 4 give 3, and a format of 0 is counted
            // too. The NULL group counts 0, so it never wins.
            string formatQuery = "SELECT TOP 1 VideoFormat, COUNT(VideoFormat) AS NbOfRows FROM AssetItem WHERE Online = @1 GROUP BY VideoFormat ORDER BY NbOfRows DESC";
            if (infraRemoteDb.Scalar(ref videoFormatResult, formatQuery, 1) == ReturnCode.OK && videoFormatResult != null && videoFormatResult != DBNull.Value)
            {
                // Convert.ToByte throws OverflowException for values outside 0–255. The catch logs
                // it, and the method returns the default 1.
                videoFormat = (byte)(Convert.ToByte(videoFormatResult) & 7);
            }
            if (sqlDataReader != null)
            {
                sqlDataReader.Close();
                sqlDataReader = null;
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
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                    sqlDataReader = null;
                }
                if (infraRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }
            catch (Exception ex2)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
            }
        }
        // Here videoFormat is unmasked only when it still holds the default; every database value was masked
        // above.
        return (CIPRemoteConstants.LSM_Video)videoFormat;
    }

    /// <summary>
    /// The playlist and player steps are in separate try blocks, so a failure fetching the playlist
    /// still lets the player channel load and raise its event.
    /// </summary>
    public void InitAfterLogin()
    {
        try
        {
            try
            {
                // A found playlist records its ID as m_OldDefaultPlayListID and clears
                // m_defaultPlaylistIsNullAndIKnowIt. A missing one sets that flag and resets the
                // ID to 0.
                m_defaultPlaylist = m_CurrentUser.GetDefaultPlayList();
                if (m_defaultPlaylist != null)
                {
                    m_OldDefaultPlayListID = m_defaultPlaylist.ID.Value;
                    m_defaultPlaylistIsNullAndIKnowIt = false;
                    // The change event is raised in both branches, so subscribers receive null
                    // explicitly when no default playlist exists.
                    m_DefaultPlaylistChanged.RaiseEvent(this, m_defaultPlaylist);
                }
                else
                {
                    m_defaultPlaylistIsNullAndIKnowIt = true;
                    m_OldDefaultPlayListID = 0;
                    m_DefaultPlaylistChanged.RaiseEvent(this, null);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            try
            {
                // Either branch raises m_DefaultPlayerChanged, passing the channel or null.
                m_DefaultPlayer = m_CurrentUser.GetDefaultPlayerChannel();
                if (m_DefaultPlayer != null)
                {
                    m_DefaultPlayerChanged.RaiseEvent(this, m_DefaultPlayer);
                }
                else
                {
                    m_DefaultPlayerChanged.RaiseEvent(this, null);
                }
            }
            catch (Exception ex2)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
            }
        }
        catch (Exception ex3)
        {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex3);
        }
    }
}
}
