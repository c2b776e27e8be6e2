/*
 * These members answer permission questions for the current user, look up item IDs and the most
 * common video format in the remote database, and run the publish dialogs. Each CanI overload
 * grants access straight away to an administrator. For anyone else it asks m_CurrentUser, passing
 * m_IpRemoteDb under oLock. Exceptions are logged and read as "not allowed". Publishing works in
 * steps: a frmPublish dialog collects group IDs, ApplyPublish hands them to thApplyPublish on a
 * new thread, and, when a CAVSP instance is given, clients are told to refresh. Every use of the
 * shared m_IpRemoteDb connection is wrapped in oLock.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using CLog = Log.CLog;
using CIpRemoteDb;
using RenlaNix;
using ErrorManager;
using System.Windows.Forms;
using ScreenManager;
using CAVSP;
using BinManager;
using System.Threading;
using System.Data;

namespace UserManager
{
    public partial class CUserManager
    {
        #region Can I ??? CLog , CAVSP
        /// <summary>
        /// Checks a LOG action against the given log IDs. An administrator gets true before the
        /// lock is taken, so no database round trip happens. Any exception, from the user check or
        /// the database, is logged and the method returns false.
        /// </summary>
        public bool CanI(LOG _Action, params int[] _LogIDs)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                    return true;
                // The lock keeps other threads off the shared m_IpRemoteDb connection while the
                // current user queries it.
                lock (oLock)
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _LogIDs); 
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }
        /// <summary>
        /// Unlike the other overloads, the CONSOLE check neither takes the lock nor passes the
        /// database. It relies only on what m_CurrentUser already holds.
        /// </summary>
        public bool CanI(CONSOLE _Action)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                    return true;
                return m_CurrentUser.CanI(_Action);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }
        #endregion

        #region Can I ??? MediaManagement
        /// <summary>
        /// Forwards with an explicit empty ID array, which selects the params overload below rather
        /// than calling itself.
        /// </summary>
        public bool CanI(KEYWORD _Action)
        {
            return CanI(_Action, new int[0]);
        }
        /// <summary>
        /// The KEYWORD, KEYWORDGRID, DICTIONARY, TARGET, LAYOUT, TOOLBAR and XTOPERATION overloads
        /// all follow one pattern. They short-circuit for administrators, check under oLock with
        /// the ID list, and log exceptions and return false.
        /// </summary>
        public bool CanI(KEYWORD _Action, params int[] _KeywordIDs)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                    return true;
                lock (oLock)
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _KeywordIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        public bool CanI(KEYWORDGRID _Action, params int[] _KeywordGridIDs)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                    return true;
                lock (oLock)
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _KeywordGridIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        public bool CanI(DICTIONARY _Action, params int[] _DictionnaryIDs)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                    return true;
                lock (oLock)
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _DictionnaryIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        public bool CanI(TARGET _Action, params int[] _TargetIDs)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                    return true;
                lock (oLock)
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _TargetIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        public bool CanI(LAYOUT _Action, params int[] _LayoutIDs)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                    return true;
                lock (oLock)
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _LayoutIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        public bool CanI(TOOLBAR _Action, params int[] _ToolBarIDs)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                    return true;
                lock (oLock)
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _ToolBarIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }
        public bool CanI(XTOPERATION _Action, params int[] _AssetIDs)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                    return true;
                lock (oLock)
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _AssetIDs);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        #endregion

        /// <summary>
        /// These five members have no IsAdmin shortcut and no try/catch of their own. Any
        /// administrator handling and any exception come from m_CurrentUser directly.
        /// </summary>
        public bool CanIChangeProfile()
        {
            return m_CurrentUser.CanIChangeProfile();
        }
        public bool CanIManageProfile()
        {
            return m_CurrentUser.CanIManageProfile();
        }
        public bool CanIDeleteFile()
        {
            return m_CurrentUser.CanIDeleteFile();
        }
        public bool CanIViewMediaMgmtViews()
        {
            return m_CurrentUser.CanIViewMediaMgmtViews();
        }
        public bool CanIConfigureRemoteManager()
        {
            return m_CurrentUser.CanIConfigureRemoteManager();
        }

        /// <summary>
        /// Asks whether the current user may perform an ASSET_ITEM action on items owned by the
        /// given user. Administrators pass without a database query.
        /// </summary>
        public bool CanIFromUser(ASSET_ITEM _Action, int _UserID)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                    return true;
                lock (oLock)
                    return m_CurrentUser.CanIFromUser(_Action, _UserID, m_IpRemoteDb);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// CanIPublishMyClip and CanIArchiveMyClip catch and log exceptions, returning false, but
        /// have no administrator shortcut here.
        /// </summary>
        public bool CanIPublishMyClip()
        {
            try
            {
                return m_CurrentUser.CanIPublishMyClip();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        public bool CanIArchiveMyClip()
        {
            try
            {
                return m_CurrentUser.CanIArchiveMyClip();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }


        /// <summary>
        /// Returns the ID of the online AssetItem matching an LSM serial number, LSM ID and camera,
        /// or -1 when no row matches. It also returns -1 when the connection is not CONNECTED, the
        /// query fails, the result is null or DBNull, or an exception is thrown. Callers already
        /// hold oLock, and the lock is re-entrant for the same thread, so the nested lock does not
        /// block.
        /// </summary>
        private int GetAssetItemID(int _SerialNumber, Int16 _LsmID, char _Camera)
        {
            int l_AssetItemID = -1;
            try
            {
                lock (oLock)
                {
                    if (m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        object l_Result = null;
                        // The camera char is sent as a one-character string. Both the Online flag
                        // and the asset Type must equal their ONLINE constants for a row to match.
                        if ((m_IpRemoteDb.Scalar(ref l_Result, "SELECT ID FROM AssetItem WHERE LsmSerialNum=@1 AND LsmID=@2 AND Camera=@3 AND Online=@4 AND Type=@5 ", _SerialNumber, _LsmID, _Camera.ToString(), (int)CIPRemoteConstants.LSM_Online.ONLINE, (int)CIPRemoteConstants.ASSET_TYPE.ONLINE) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK) && l_Result != null && l_Result != DBNull.Value)
                        {
                            l_AssetItemID = Convert.ToInt32(l_Result);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return l_AssetItemID;
        }

        /// <summary>
        /// Same lookup pattern as GetAssetItemID, but against SourceItem, restricted to RECORDER
        /// sources. Despite the local variable's name, the returned value is a SourceItem ID, or -1
        /// when nothing is found.
        /// </summary>
        private int GetSourceItemIDFromRecorder(int _SerialNumber, byte _Num)
        {
            int l_AssetItemID = -1;
            try
            {
                lock (oLock)
                {
                    if (m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        object l_Result = null;
                        if ((m_IpRemoteDb.Scalar(ref l_Result, "SELECT ID FROM SourceItem WHERE LsmSerialNum=@1 AND Num=@2 AND Type=@3 AND Online=@4 ", _SerialNumber, _Num, (int)CIPRemoteConstants.SOURCE.RECORDER, (int)CIPRemoteConstants.LSM_Online.ONLINE) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK) && l_Result != null && l_Result != DBNull.Value)
                        {
                            l_AssetItemID = Convert.ToInt32(l_Result);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return l_AssetItemID;
        }

        /// <summary>
        /// Finds the video format used by the most online AssetItem rows. It falls back to UNKNOWN
        /// when the database is disconnected, the query fails or returns nothing, or an exception
        /// occurs.
        /// </summary>
        public CIPRemoteConstants.LSM_Video GetDominantVideoFormat()
        {
            byte l_VideoFormat = (byte)CIPRemoteConstants.LSM_Video.UNKNOWN;
            try
            {
                lock (oLock)
                {
                    if (m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        object l_Result = null;
                        // Within one group every row has the same VideoFormat, so SUM/VideoFormat
                        // equals the row count. For example, three rows of format 2 give 6/2 = 3.
                        // Sorting by that count descending and taking TOP 1 leaves the most
                        // frequent format, and Scalar reads its first column.
                        string l_SQL = "SELECT TOP 1 VideoFormat, SUM(VideoFormat)/VideoFormat AS NbOfRows FROM AssetItem WHERE Online = @1 GROUP BY VideoFormat ORDER BY NbOfRows DESC";
                        if ((m_IpRemoteDb.Scalar(ref l_Result, l_SQL, (int)CIPRemoteConstants.LSM_Online.ONLINE) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK) && l_Result != null && l_Result != DBNull.Value)
                        {
                            // The value read is AND-ed with the UNKNOWN enum value, so only bits
                            // set in that value survive the cast back to LSM_Video.
                            l_VideoFormat = (byte)(Convert.ToByte(l_Result) & (byte)CIPRemoteConstants.LSM_Video.UNKNOWN);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return (CIPRemoteConstants.LSM_Video)l_VideoFormat;
        }
        /// <summary>
        /// Checks another user, not the current one. A fresh CUser is given the ID and loaded from
        /// the database under oLock. Then it either has administrator rights or must be allowed
        /// ASSET_ITEM.CREATE. A load or check failure is logged and yields false.
        /// </summary>
        public bool CanCreateClip(int _UserID)
        {
            CUser l_User = new CUser();
            try
            {
                lock (oLock)
                {
                    l_User.ID = _UserID;
                    l_User.LoadUserInfo(m_IpRemoteDb);
                    if (l_User.IsAdmin)
                        return true;
                    return l_User.CanI(ASSET_ITEM.CREATE, m_IpRemoteDb);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        #region Publication with Save
        /// <summary>
        /// Single-element publish that then refreshes no client, because the CAVSP argument is
        /// null.
        /// </summary>
        public int[] PublishWithSave(Control _Sender, Elements _Element, int _ElementID)
        {
            return PublishWithSave(_Sender, _Element, _ElementID, null);
        }
        /// <summary>
        /// Shows the publish dialog for one element and applies the chosen groups. It returns the
        /// selected group IDs, or null if the element is Log or Console, the dialog is cancelled,
        /// or an exception is thrown.
        /// </summary>
        public int[] PublishWithSave(Control _Sender, Elements _Element, int _ElementID, CAVSP.CAVSP _avsp)
        {
            int[] l_GroupsIDs = null;
            try
            {
                // Log and Console elements are never published. No dialog is shown and null is
                // returned.
                if (_Element != Elements.Log && _Element != Elements.Console)
                {
                    frmPublish l_Publish;
                    // The form's constructor receives the shared database connection, so it is
                    // built under oLock. The modal dialog itself runs outside the lock.
                    lock (oLock)
                        l_Publish = new frmPublish(m_IpRemoteDb, _Element, _ElementID);
                    ScreenManager.ScreenManager.SetFormLocation(l_Publish, _Sender);
                    if (l_Publish.ShowDialog(_Sender) == DialogResult.OK)
                    {
                        l_GroupsIDs = l_Publish.GroupIDs;
                        // ApplyPublish only starts a thread and returns. The refresh broadcasts
                        // below are sent without waiting for that thread to finish.
                        ApplyPublish(_Sender, _Element, l_GroupsIDs, _avsp, _ElementID);

                        if (_avsp != null)
                        {
                            if (_Element == Elements.Asset)
                            {
                                // For an Asset, the refresh is sent once for each AssetItem row
                                // whose AssetID is the element ID. An asset with no items sends
                                // nothing.
                                foreach (int assetItemID in getAssetItemIDs(_ElementID))
                                {
                                    _avsp.IpClientAssetItemNotify.BroadCastRefreshGrid(assetItemID, -1, true);
                                }
                            }
                            else if (_Element == Elements.Resource)
                            {
                                // A Resource's element ID is used directly as the asset item ID to
                                // refresh.
                                _avsp.IpClientAssetItemNotify.BroadCastRefreshGrid(_ElementID, -1, true);
                            }
                            else
                            {
                                // Any other element type sends a single refresh with -1 IDs and
                                // false.
                                _avsp.IpClientAssetItemNotify.BroadCastRefreshGrid(-1, -1, false);
                            }
                            // Bins and bin trees also get a "bin published" broadcast, on top of
                            // the grid refresh above.
                            if (_Element == Elements.Bin || _Element == Elements.BinTree)
                            {
                                _avsp.IpClientBinNotify.BroadCastBinPublished();
                            }
                        }
                    }
                    // The form is disposed whether the dialog was accepted or cancelled. If an
                    // exception is thrown earlier, this line is skipped.
                    if (l_Publish != null)
                        l_Publish.Dispose();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return l_GroupsIDs;
        }

        /// <summary>
        /// Retrieving the AssetItemID from the AssetID
        /// </summary>
        /// <param name="assetID"></param>
        /// <returns></returns>
        private List<int> getAssetItemIDs(int assetID)
        {
            // Runs on a database connection of its own rather than m_IpRemoteDb, so it takes no
            // oLock. That connection is destroyed in the finally block. On failure the list is
            // returned empty or partly filled.
            CIpRemoteDb.CIpRemoteDb l_Database = null;
            System.Data.SqlClient.SqlDataReader l_Reader = null;
            List<int> l_Result = new List<int>();
            try
            {

                l_Database = new CIpRemoteDb.CIpRemoteDb("getAssetItemIDs", m_LogType);

                string l_SQL;

                l_SQL = "Select ID from AssetItem where AssetID = @1";

                if (l_Database.Select(ref l_Reader, l_SQL, assetID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (l_Reader.Read())
                    {
                        l_Result.Add(l_Reader.GetInt32(0));
                    }
                }
                // The reader is closed here and set to null, so the finally block only closes it
                // again when an exception stopped the method before this point.
                if (l_Reader != null)
                {
                    l_Reader.Close();
                    l_Reader = null;
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup errors are caught separately so they cannot escape the finally block and
                // hide the result.
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader = null;
                    }
                    if (l_Database != null)
                    {
                        l_Database.Destroy();
                        l_Database = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return l_Result;
        }
        /// <summary>
        /// Multi-element publish that sends no client refresh, because the CAVSP argument is null.
        /// </summary>
        public void PublishWithSave(Control _Sender, Elements _Element, int[] _ElementsIDs)
        {
            PublishWithSave(_Sender, _Element, _ElementsIDs, null);
        }
        /// <summary>
        /// Publishes several elements at once. Unlike the single-element overload, it returns
        /// nothing and sends no refresh broadcasts itself. It only passes _avsp on to ApplyPublish.
        /// </summary>
        public void PublishWithSave(Control _Sender, Elements _Element, int[] _ElementsIDs, CAVSP.CAVSP _avsp)
        {
            try
            {
                if (_Element != Elements.Log && _Element != Elements.Console)
                {
                    // When CheckPublishedGroups returns false, no dialog is shown. Instead the
                    // error keyed GENERAL_ERROR_PUBLISHMULTISAMEGROUPS is reported against the
                    // sender.
                    if (CheckPublishedGroups(_Element, _ElementsIDs))
                    {
                        frmPublish l_Publish;
                        int[] l_GroupsIDs;
                        lock (oLock)
                            l_Publish = new frmPublish(m_IpRemoteDb, _Element, _ElementsIDs);
                        ScreenManager.ScreenManager.SetFormLocation(l_Publish, _Sender);
                        if (l_Publish.ShowDialog(_Sender) == DialogResult.OK)
                        {
                            l_GroupsIDs = l_Publish.GroupIDs;
                            ApplyPublish(_Sender, _Element, l_GroupsIDs, _avsp, _ElementsIDs);
                        }
                        if (l_Publish != null)
                            l_Publish.Dispose();
                    }
                    else
                    {
                        CErrorManager.ErrorManager.AddError(_Sender, "GENERAL_ERROR_PUBLISHMULTISAMEGROUPS");
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Publication without Save
        /// <summary>
        /// Lets the user pick groups without applying them, and returns the selection. It returns
        /// null when the dialog is cancelled, the element is Log or Console, or an exception
        /// occurs.
        /// </summary>
        public int[] PublishWithoutSave(Control _Sender, Elements _Element, int _ElementID, params int[] _GroupsPublished)
        {
            int[] _ReturnValue = null;
            try
            {
                if (_Element != Elements.Log && _Element != Elements.Console)
                {
                    frmPublish l_Publish;
                    lock (oLock)
                        l_Publish = new frmPublish(m_IpRemoteDb, _Element, _ElementID);
                    // A non-null group list preselects those groups in the dialog. With no params
                    // arguments the array is empty rather than null, so it is still assigned.
                    if (_GroupsPublished != null)
                        l_Publish.GroupIDs = _GroupsPublished;
                    ScreenManager.ScreenManager.SetFormLocation(l_Publish, _Sender);
                    if (l_Publish.ShowDialog(_Sender) == DialogResult.OK)
                    {
                        _ReturnValue = l_Publish.GroupIDs;
                    }
                    else
                        _ReturnValue = null;
                    if (l_Publish != null)
                        l_Publish.Dispose();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return _ReturnValue;
        }
        #endregion

        #region Publication with save from CAssetBase
        /// <summary>
        /// Publishes one Resource identified by its LSM serial number, LSM ID and camera. Other
        /// element types are ignored. If no online AssetItem matches, -1 is passed on as the
        /// element ID.
        /// </summary>
        public void PublishWithSave(Control _Sender, Elements _Element, IDLSMEx _CIDLSMEx, CAVSP.CAVSP _avsp)
        {
            int l_AssetItemID = -1;
            try
            {
                if (_Element == Elements.Resource)
                {
                    lock (oLock)
                        l_AssetItemID = GetAssetItemID(_CIDLSMEx.LsmSerialNum.Value, _CIDLSMEx.LsmID.Value, (char)_CIDLSMEx.Camera.Value);
                    PublishWithSave(_Sender, _Element, l_AssetItemID, _avsp);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Publication without save from CAssetBase
        /// <summary>
        /// Publish an element without saving the selected groups for the next publication.
        /// </summary>
        /// <param name="_Sender">the control that called the function</param>
        /// <param name="_Element">the type of element that will be published</param>
        /// <param name="_CIDLSMEx">the CAsset item to publish</param>
        /// <param name="_GroupsPublished">the groups that have been already published, this can be null</param>
        /// <returns>The selected groups for the publication, a null value means that the publication has been dismissed</returns>
        public int[] PublishWithoutSave(Control _Sender, Elements _Element, IDLSMEx _CIDLSMEx, params int[] _GroupsPublished)
        {
            // Starts as an empty array rather than null. An empty result therefore means nothing
            // was attempted, either because the element was not a Resource or because the lookup
            // threw, while null from the inner call means the dialog was dismissed.
            int[] l_GroupsSelected = new int[0];
            int l_AssetItemID = -1;
            try
            {
                if (_Element == Elements.Resource)
                {
                    lock (oLock)
                        l_AssetItemID = GetAssetItemID(_CIDLSMEx.LsmSerialNum.Value, _CIDLSMEx.LsmID.Value, (char)_CIDLSMEx.Camera.Value);
                    l_GroupsSelected = PublishWithoutSave(_Sender, _Element, l_AssetItemID, _GroupsPublished);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return l_GroupsSelected;
        }

        /// <summary>
        /// The sender is not forwarded. The final ApplyPublish overload receives a null sender, so
        /// no notification target is set for this path.
        /// </summary>
        public void ApplyPublish(Control _Sender, Elements _Element, IDLSMEx _CIDLSMEx, int[] _GroupsPublished, CAVSP.CAVSP _avsp)
        {
            ApplyPublish(_Element, _CIDLSMEx, _GroupsPublished, _avsp);
        }

        /// <summary>
        /// Resolves the Resource's AssetItem ID and applies the given groups with no dialog.
        /// Non-Resource elements are ignored.
        /// </summary>
        public void ApplyPublish(Elements _Element, IDLSMEx _CIDLSMEx, int[] _GroupsPublished, CAVSP.CAVSP _avsp)
        {
            int l_AssetItemID = -1;
            try
            {
                if (_Element == Elements.Resource)
                {
                    lock (oLock)
                        l_AssetItemID = GetAssetItemID(_CIDLSMEx.LsmSerialNum.Value, _CIDLSMEx.LsmID.Value, (char)_CIDLSMEx.Camera.Value);
                    ApplyPublish(_Element, _GroupsPublished, _avsp, l_AssetItemID);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Publish

        /// <summary>
        /// Publish an element or list elements
        /// </summary>
        /// <param name="_Sender">control that called this function</param>
        /// <param name="_Element">type of Element to publish</param>
        /// <param name="_GroupsPublished">relative groups to publish on</param>
        /// <param name="_ElementIDs">Element ID to publish</param>
        public void ApplyPublish(Control _Sender, Elements _Element, int[] _GroupsPublished, CAVSP.CAVSP _avsp, params int[] _ElementIDs)
        {
            // Defaults _DeleteOldPublished to true, so the element's existing publication is
            // passed to the worker as to be replaced.
            ApplyPublish(_Sender, _Element, _GroupsPublished, _avsp, true, _ElementIDs);
        }

        /// <summary>
        /// Publish an element or list elements
        /// </summary>
        /// <param name="_Element">type of Element to publish</param>
        /// <param name="_GroupsPublished">relative groups to publish on</param>
        /// <param name="_ElementIDs">Element ID to publish</param>
        public void ApplyPublish(Elements _Element, int[] _GroupsPublished, CAVSP.CAVSP _avsp, params int[] _ElementIDs)
        {
            ApplyPublish(_Element, _GroupsPublished, _avsp, true, _ElementIDs);
        }

        /// <summary>
        /// Publish an element or list elements
        /// </summary>
        /// <param name="_Element">type of Element to publish</param>
        /// <param name="_GroupsPublished">relative groups to publish on</param>
        /// <param name="_ElementIDs">Element ID to publish</param>
        public void ApplyPublish(Elements _Element, int[] _GroupsPublished, CAVSP.CAVSP _avsp, bool _DeleteOldPublished, params int[] _ElementIDs)
        {
            // The sender-less overloads route through here with a null sender, so the worker
            // receives no notification target.
            ApplyPublish(null, _Element, _GroupsPublished, _avsp, _DeleteOldPublished, _ElementIDs);
        }

        /// <summary>
        /// Packs everything into PublishParameters and runs thApplyPublish on a new thread. The
        /// method returns at once, so callers cannot tell when the publish has finished. Only a
        /// failure to create or start the thread is logged here.
        /// </summary>
        public void ApplyPublish(Control _Sender, Elements _Element, int[] _GroupsPublished, CAVSP.CAVSP _avsp, bool _DeleteOldPublished, params int[] _ElementIDs)
        {
            PublishParameters l_PublishParameters;
            IPublicationNotificationTarget _PublicationNotificationTarget;
            Thread l_Thread;
            try
            {
                // The sender is notified only if it implements IPublicationNotificationTarget.
                // Otherwise, or when the sender is null, the target is null.
                _PublicationNotificationTarget = _Sender as IPublicationNotificationTarget;
                l_PublishParameters = new PublishParameters(_Element, _ElementIDs, _GroupsPublished, _avsp, _DeleteOldPublished, _PublicationNotificationTarget);
                // The thread's maximum stack size is 1024 * 10 = 10240 bytes. It is started as a
                // foreground thread, since IsBackground is left unset.
                l_Thread = new Thread(new ParameterizedThreadStart(thApplyPublish), 1024 * 10);
                l_Thread.Start(l_PublishParameters);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }



        #endregion Publish
    }
}
