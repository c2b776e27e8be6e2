#region using directives

// System namespaces
using System;
using System.Collections.Generic;

// TORBETOR namespaces
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Logic.LogicData;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal partial class BinManager : MngtActionBase, ILogicPrivateBinManager
    {

        #region Public methods

        #region Common methods


        /// <summary>
        /// Get the Bin name according to the BinID in argument
        /// </summary>
        /// <param name="_binID">The Bin ID.</param>
        /// <param name="_binName">The Bin name. (out)</param>
        /// <returns>True/False the Get of the Bin Name is success or not</returns>
        public bool GetBinName(int _binID, ref string _binName)
        {
            // The result stays false unless every check below passes, so a false return can mean a
            // bad ID, a null _binName, a failed lookup or an exception.
            bool l_returnValue = false;

            // _binName is a ref parameter that must arrive non-null, for example as an empty
            // string; a null input or an ID of 0 or less returns false without querying the data
            // layer.
            try
            {
                // Parameters checking
                if (_binID > 0 && _binName != null)
                {                    
                    // The int Bin ID is passed straight to the data layer, and no read-permission
                    // check is made here, unlike the Guid-based lookups below.
                    ReturnCodeGeneric<string> returnCodetemp = DAStatic.Instance.BinStatic.GetName(_binID);
                    if (returnCodetemp == ReturnCode.OK)
                    {
                        // The caller's variable is overwritten as soon as the lookup succeeds,
                        // even if the name then turns out blank and the method returns false.
                        _binName = returnCodetemp.ReturnValue;
                        // A name that is null, empty or only whitespace counts as failure.
                        if (!String.IsNullOrWhiteSpace(_binName))
                            l_returnValue = true;
                    }                    
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged and swallowed, so callers only see the false return.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }

            // Return result check
            return l_returnValue;
        }

        /// <summary>
        /// Retrieve the timeline in a Bin
        /// </summary>
        /// <param name="_BinID">BinID</param>
        /// <returns>List of wsElement</returns>
        public ReturnCodeGeneric<List<ILogicwsTimeline_V01>> GetTimelineInBin(Guid _BinID)
        {
            ILogicwsTimeline_V01 l_wsPlaylist = null;
            // The result starts as NOT_OK with a null list, and stays so for an empty Guid, an
            // unknown Bin or a missing BIN_READ right; callers cannot tell these cases from a
            // data-layer failure.
            ReturnCodeGeneric<List<ILogicwsTimeline_V01>> l_returnValue = new ReturnCodeGeneric<List<ILogicwsTimeline_V01>>(ReturnCode.NOT_OK, null);
            int l_BinID = Int32.MinValue;

            try
            {
                
                // Parameters checking
                if (_BinID != Guid.Empty)
                {
                    // The Guid is turned into the int ID only for the permission check; the data
                    // query below still takes the Guid.
                    l_BinID = DAStatic.Instance.BinStatic.GetIDByGuid(_BinID);
                    if (l_BinID > 0)
                    {
                        // Read access is checked against the int ID before any timeline is loaded,
                        // so a user without BIN_READ gets NOT_OK and no list.
                        if (this.UserManager.CanI(DABIN.BIN_READ, l_BinID))
                        {
                            // The user manager's data-layer counterpart is passed along with the
                            // Bin Guid.
                            ReturnCodeGeneric<List<IDAwsTimeline_V01>> l_returnDA = DAStatic.Instance.BinStatic.GetTimelineInBin(_BinID, this.UserManager.DAUserManager);
                            // The data-layer code is copied before the list is built, so a non-OK
                            // code from the data layer reaches the caller with a null list.
                            l_returnValue.ReturnCode = l_returnDA.ReturnCode;
                          
                            if (l_returnDA.ReturnCode == ReturnCode.OK)
                            {
                                // The list is created only on success, so an OK Bin with no
                                // timelines gives an empty list rather than null.
                                l_returnValue.ReturnValue = new List<ILogicwsTimeline_V01>();
                                foreach (IDAwsTimeline_V01 l_waMetta in l_returnDA.ReturnValue)
                                {
                                    // Each data-layer object is wrapped by the internal factory,
                                    // with the method name as the first argument; the returned
                                    // list keeps the data-layer order.
                                    l_wsPlaylist = LogicFactoryInternal.Instance.CreateILogicwsTimeline_V01("GetTimelineInBin", l_waMetta);
                                    l_returnValue.ReturnValue.Add(l_wsPlaylist);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // An exception forces NOT_OK, but ReturnValue may still hold a partly filled list,
                // so callers should test ReturnCode before reading it.
                l_returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }
            return l_returnValue;
        }

        /// <summary>
        /// Retrieve the playlist in a Bin.
        /// </summary>
        /// <param name="_BinID">BinID.</param>
        /// <returns>List of wsElement.</returns>
        public ReturnCodeGeneric<List<ILogicwsPlaylist_V01>> GetPlaylistInBin(Guid _BinID)
        {
            ILogicwsPlaylist_V01 l_wsPlaylist = null;
            // Same steps as GetTimelineInBin: NOT_OK with a null list until the Guid, the Bin ID,
            // the read right and the data call all succeed.
            ReturnCodeGeneric<List<ILogicwsPlaylist_V01>> l_returnValue = new ReturnCodeGeneric<List<ILogicwsPlaylist_V01>>(ReturnCode.NOT_OK, null);
            int l_BinID = Int32.MinValue;

            try
            {
                
                // Parameters checking
                if (_BinID != Guid.Empty)
                {
                    // The int ID resolved here serves only the BIN_READ check; a result of 0 or
                    // less stops the method with NOT_OK.
                    l_BinID = DAStatic.Instance.BinStatic.GetIDByGuid(_BinID);
                    if (l_BinID > 0)
                    {
                        if (this.UserManager.CanI(DABIN.BIN_READ, l_BinID))
                        {
                            ReturnCodeGeneric<List<IDAwsPlaylist_V01>> l_returnDA = DAStatic.Instance.BinStatic.GetPlaylistInBin(_BinID, this.UserManager.DAUserManager);
                            // A failing data-layer code is passed through unchanged, with a null
                            // list.
                            l_returnValue.ReturnCode = l_returnDA.ReturnCode;
                          
                            if (l_returnDA.ReturnCode == ReturnCode.OK)
                            {
                                l_returnValue.ReturnValue = new List<ILogicwsPlaylist_V01>();
                                foreach (IDAwsPlaylist_V01 l_waMetta in l_returnDA.ReturnValue)
                                {
                                    // Each data-layer playlist is wrapped through the factory and
                                    // added in data-layer order.
                                    l_wsPlaylist = LogicFactoryInternal.Instance.CreateILogicwsPlaylist_V01("GetPlaylistInBin", l_waMetta);
                                    l_returnValue.ReturnValue.Add(l_wsPlaylist);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The code becomes NOT_OK on any exception, whatever the list already holds.
                l_returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }
            return l_returnValue;
        }

        /// <summary>
        /// Retrieve the clip in a Bin
        /// </summary>
        /// <param name="_BinID">BinID</param>
        /// <returns>List of ILogicwsClip_V01</returns>
        public ReturnCodeGeneric<List<ILogicwsClip_V01>> GetClipInBin(Guid _BinID)
        {
            // Clips follow the same path as timelines and playlists: resolve the Guid, check
            // BIN_READ, query and wrap each item.
            ReturnCodeGeneric<List<ILogicwsClip_V01>> l_returnValue = new ReturnCodeGeneric<List<ILogicwsClip_V01>>(ReturnCode.NOT_OK, null);
            ILogicwsClip_V01 l_wsClip = null;
            int l_BinID = Int32.MinValue;

            try
            {
                // Parameters checking
                if (_BinID != Guid.Empty)
                {
                    // An empty Guid is rejected before this lookup, and an ID of 0 or less after
                    // it, both leaving NOT_OK with a null list.
                    l_BinID = DAStatic.Instance.BinStatic.GetIDByGuid(_BinID);
                    if (l_BinID > 0)
                    {
                        if (this.UserManager.CanI(DABIN.BIN_READ, l_BinID))
                        {
                            ReturnCodeGeneric<List<IDAwsClip_V01>> l_returnDAClip = DAStatic.Instance.BinStatic.GetClipInBin(_BinID, this.UserManager.DAUserManager);
                            // The data-layer code is copied first, so success with no clips gives
                            // OK and an empty list.
                            l_returnValue.ReturnCode = l_returnDAClip.ReturnCode;
                            
                            if (l_returnDAClip.ReturnCode == ReturnCode.OK)
                            {
                                l_returnValue.ReturnValue = new List<ILogicwsClip_V01>();
                                foreach (IDAwsClip_V01 l_waMetta in l_returnDAClip.ReturnValue)
                                {
                                    // Each clip is wrapped by the internal factory and tagged with
                                    // the method name.
                                    l_wsClip = LogicFactoryInternal.Instance.CreateILogicwsClip_V01("GetClipInBin", l_waMetta);
                                    l_returnValue.ReturnValue.Add(l_wsClip);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged and turn the code into NOT_OK.
                l_returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }

            return l_returnValue;
        }

        /// <summary>
        /// Check if the element of the list of id exist in the Bin
        /// </summary>
        /// <param name="_BinID">Bin</param>
        /// <param name="_ListElem">List of id of elements</param>
        public ReturnCodeGeneric<bool> BinElemTimelineExistInBin(Guid _BinID, List<Guid> _ListElem)
        {
            // The value starts as true, but every path that ends normally sets it explicitly, so
            // true is only returned when every requested ID is found.
            ReturnCodeGeneric<bool> l_returnValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, true);
            ReturnCodeGeneric<List<ILogicwsTimeline_V01>> l_wsTimelineInBin = null;

            try
            {
                // The Guid check, the Bin ID resolution and the BIN_READ right are all inherited
                // from GetTimelineInBin; on any of those failures the code here is NOT_OK and the
                // value false.
                l_wsTimelineInBin = this.GetTimelineInBin(_BinID);

                // The code reflects only the fetch, so OK with a false value can mean an empty
                // Bin, an empty or null ID list, or a missing ID.
                l_returnValue.ReturnCode = l_wsTimelineInBin.ReturnCode;
                // A Bin with no timelines yields false, even when the ID list is empty too.
                if (l_wsTimelineInBin.ReturnCode == ReturnCode.OK && (l_wsTimelineInBin.ReturnValue != null && l_wsTimelineInBin.ReturnValue.Count > 0))
                {
                    // A null or empty ID list is treated as "not found" rather than trivially
                    // true.
                    if (_ListElem != null && _ListElem.Count > 0)
                    {
                        foreach (Guid itemid in _ListElem)
                        {
                            // Each ID starts as missing and is marked found if any timeline in the
                            // Bin has the same ID; the inner scan continues after a match without
                            // changing the outcome.
                            l_returnValue.ReturnValue = false;

                            foreach (ILogicwsTimeline_V01 item in l_wsTimelineInBin.ReturnValue)
                            {
                                if (item.ID == itemid)
                                    l_returnValue.ReturnValue = true;
                            }
                            // Example: the Bin holds timelines A and B and the list is A then C; A
                            // is found, C is not, so the loop stops with false; a list of A and A
                            // gives true, since duplicates are simply checked twice.
                            if (l_returnValue.ReturnValue == false)
                            {
                                l_returnValue.ReturnValue = false;
                                // Leaving at the first missing ID keeps the value false; when no
                                // ID is missing, the last found ID leaves it true.
                                break;
                            }
                        }
                    }
                    else
                        l_returnValue.ReturnValue = false;
                }
                else
                    l_returnValue.ReturnValue = false;
            }
            catch (Exception exception)
            {
                // Exceptions set NOT_OK, and the value is left as the last assignment made before
                // the throw.
                l_returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }
            return l_returnValue;
        }

        /// <summary>
        /// Check if the element of the list of id exist in the Bin
        /// </summary>
        /// <param name="_BinID">Bin</param>
        /// <param name="_ListElem">List of id of clips</param>
        public ReturnCodeGeneric<bool> BinElemClipExistInBin(Guid _BinID, List<Guid> _ListElem)
        {
            // Same all-or-nothing check as BinElemTimelineExistInBin, against the clips loaded by
            // GetClipInBin.
            ReturnCodeGeneric<bool> l_returnValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, true);
            ReturnCodeGeneric<List<ILogicwsClip_V01>> l_wsClipInBin = null;

            try
            {
                // Guid validation and the BIN_READ check happen inside GetClipInBin.
                l_wsClipInBin = this.GetClipInBin(_BinID);

                l_returnValue.ReturnCode = l_wsClipInBin.ReturnCode;
                // Here the condition tests the code just copied into the result, which equals the
                // code of the clip fetch.
                if (l_returnValue.ReturnCode == ReturnCode.OK && (l_wsClipInBin.ReturnValue != null && l_wsClipInBin.ReturnValue.Count > 0))
                {
                    if (_ListElem != null && _ListElem.Count > 0)
                    {
                        foreach (Guid itemid in _ListElem)
                        {
                            // Each requested ID is reset to missing, then searched for across
                            // every clip in the Bin.
                            l_returnValue.ReturnValue = false;

                            foreach (ILogicwsClip_V01 item in l_wsClipInBin.ReturnValue)
                            {
                                if (item.ID == itemid)
                                    l_returnValue.ReturnValue = true;
                            }

                            // The first ID with no matching clip ends the loop with false.
                            if (l_returnValue.ReturnValue == false)
                            {
                                l_returnValue.ReturnValue = false;
                                break;
                            }
                        }
                    }
                    else
                        l_returnValue.ReturnValue = false;
                }
                else
                {
                    // A failed fetch or an empty Bin gives false, with the fetch's code kept.
                    l_returnValue.ReturnValue = false;
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged and mark the result NOT_OK.
                l_returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }
            return l_returnValue;
        }

        /// <summary>
        /// Check if the element of the list of id exist in the Bin
        /// </summary>
        /// <param name="_BinID">Bin</param>
        /// <param name="_ListElem">List of id of playlists</param>
        public ReturnCodeGeneric<bool> BinElemPlaylistExistInBin(Guid _BinID, List<Guid> _ListElem)
        {
            // The same membership test again, this time against the playlists loaded by
            // GetPlaylistInBin.
            ReturnCodeGeneric<bool> l_returnValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, true);
            ReturnCodeGeneric<List<ILogicwsPlaylist_V01>> l_wsPlaylistInBin = null;

            try
            {
                // The playlist fetch applies the Guid, Bin ID and BIN_READ checks.
                l_wsPlaylistInBin = this.GetPlaylistInBin(_BinID);

                // OK here only means the fetch worked; the bool carries the membership answer.
                l_returnValue.ReturnCode = l_wsPlaylistInBin.ReturnCode;
                if (l_returnValue.ReturnCode == ReturnCode.OK && (l_wsPlaylistInBin.ReturnValue != null && l_wsPlaylistInBin.ReturnValue.Count > 0))
                {
                    if (_ListElem != null && _ListElem.Count > 0)
                    {
                        foreach (Guid itemid in _ListElem)
                        {
                            // Each ID is assumed missing until a playlist with an equal ID is met.
                            l_returnValue.ReturnValue = false;

                            foreach (ILogicwsPlaylist_V01 item in l_wsPlaylistInBin.ReturnValue)
                            {
                                if (item.ID == itemid)
                                    l_returnValue.ReturnValue = true;
                            }
                            // The first missing playlist ID stops the check with false.
                            if (l_returnValue.ReturnValue == false)
                            {
                                l_returnValue.ReturnValue = false;
                                break;
                            }
                        }
                    }
                    else
                        l_returnValue.ReturnValue = false;
                }
                else
                    l_returnValue.ReturnValue = false;
            }
            catch (Exception exception)
            {
                // Exceptions force NOT_OK after logging.
                l_returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }
            return l_returnValue;
        }

        /// <summary>
        /// Get the Asset ID of a clip from LOUTH value.
        /// </summary>
        /// <param name="iDLouth">LOUTH value.</param>
        /// <returns>Asset ID (>0) or -1 if error.</returns>
        public int GetAssetIDFromLouth(string iDLouth)
        {
            // -1 is returned for an empty code, a failed lookup, no match, or an exception; a null
            // iDLouth throws at the Length check and ends here as -1 after logging.
            int l_returnValue = -1;

            try
            {
                // Parameters checking
                if (iDLouth.Length > 0)
                {
                    // Only assets with the ACTIVE SQL status are searched.
                    ReturnCodeGeneric<int?> l_returnDA = DAStatic.Instance.AssetItemStatic.GetAssetIDFromLouth(iDLouth, CIPRemoteConstants.SQLStatus.ACTIVE);
                    // The lookup can succeed without a match, which comes back as a null int? and
                    // leaves -1.
                    if (l_returnDA == ReturnCode.OK)
                    {
                        if (l_returnDA.ReturnValue.HasValue)
                        {
                            // The nullable value is unwrapped only after HasValue has been
                            // checked.
                            l_returnValue = (int)l_returnDA.ReturnValue;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and reported to the caller only through -1.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }

            // Return result check
            return l_returnValue;
        }

        /// <summary>
        /// Get the Asset ID of a clip from VariableID value.
        /// </summary>
        /// <param name="_lsmSN">LSM serial number.</param>
        /// <param name="_varID">VariableID value.</param>
        /// <returns>Asset ID (>0) or -1 if error.</returns>
        public int GetAssetIDFromVarID(int _lsmSN, string _varID)
        {
            // -1 signals both "not found" and "error"; a serial number of 0 or less, or an empty
            // _varID, skips both lookups.
            int l_returnValue = -1;

            try
            {
                // Parameters checking
                if (_lsmSN > 0 && _varID.Length > 0)
                {
                    // The first search is scoped to the given LSM serial number and accepts only
                    // ONLINE, ACTIVE assets; a whitespace-only _varID passes the length check and
                    // is searched as an empty string after Trim.
                    ReturnCodeGeneric<int?> l_returnDA = DAStatic.Instance.AssetItemStatic.GetAssetIDFromVarID(_varID.Trim(), _lsmSN, CIPRemoteConstants.OnlineStatus.ONLINE, CIPRemoteConstants.SQLStatus.ACTIVE);
                    // A successful call with no match leaves -1, which triggers the fallback
                    // below.
                    if (l_returnDA == ReturnCode.OK)
                    {
                        if (l_returnDA.ReturnValue.HasValue)
                        {
                            l_returnValue = (int)l_returnDA.ReturnValue;
                        }
                    }
                    // When nothing matched on that serial number, the same trimmed ID is searched
                    // again with no serial number, still ONLINE and ACTIVE.
                    if (l_returnValue == -1)
                    {
                        // This overload drops the serial number, so an asset found here may belong
                        // to another LSM.
                        l_returnDA = DAStatic.Instance.AssetItemStatic.GetAssetIDFromVarID(_varID.Trim(), CIPRemoteConstants.OnlineStatus.ONLINE, CIPRemoteConstants.SQLStatus.ACTIVE);
                        if (l_returnDA == ReturnCode.OK)
                        {
                            if (l_returnDA.ReturnValue.HasValue)
                            {
                                // The fallback result replaces -1 only when it carries a value.
                                l_returnValue = (int)l_returnDA.ReturnValue;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // A null _varID fails at the Length check and ends here, returning -1.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }

            // Return result check
            return l_returnValue;
        }

        /// <summary>
        /// Test if a Bin is the son of another Bin (by rectangularly include in.).
        /// </summary>
        /// <param name="_sonBinID">The son Bin ID.</param>
        /// <param name="_fatherBinID">The father Bin ID.</param>
        /// <returns>True whether the Bin is the son of another Bin.</returns>
        public bool IsTheSonOf(int _sonBinID, int _fatherBinID)
        {
            // Return value.
            bool l_returnValue = false;

            // The hierarchy uses nested intervals: a Bin lies under another when its Left and
            // Right bounds fall strictly inside the other's.
            IDABin l_currentBin = null;
            IDABin l_parentBinCandidate = null;

            try
            {
                // Both nodes are read under m_LockBinTreeHierarchy, so they come from the same
                // state of m_BinTree.
                lock (this.m_LockBinTreeHierarchy)
                {
                    // Find gives null for an unknown ID, and the test below then returns false.
                    l_currentBin = this.m_BinTree.Find(_sonBinID);
                    l_parentBinCandidate = this.m_BinTree.Find(_fatherBinID);

                    // Example: father bounds 1 and 10, son bounds 3 and 4, gives true; any deeper
                    // descendant also passes, and a Bin compared with itself fails because the
                    // comparisons are strict.
                    if (l_currentBin != null && l_parentBinCandidate != null && l_currentBin.Left.Value > l_parentBinCandidate.Left.Value &&
                        l_currentBin.Right.Value < l_parentBinCandidate.Right.Value)
                    {
                        l_returnValue = true;
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged and the method reports false.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }

            // Return result
            return l_returnValue;
        }

        /// <summary>
        /// Returns the DateTime where eventual automatic Bin rules applied during Today are relevant.
        /// </summary>
        public DateTime GetBinRulesRelevantDateTime()
        {
            // Return value: Today by default.
            DateTime l_returnValue = System.DateTime.Today;

            // If the polling client fails, the result stays DateTime.Today, the local date at
            // midnight.
            try
            {
                // The SDTI date from the status polling client replaces the local default when it
                // can be read.
                l_returnValue = LogicStaticInternal.Instance.StatusPollingClient.GetSDTIDate().ToDateTime();
            }
            catch (Exception exception)
            {
                // Errors are logged so that the local fallback is used silently.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }

            // Return result check
            return l_returnValue;
        }


        /// <summary>
        /// Get the duration of a Bin. 
        /// </summary>
        /// <param name="_binID">The Bin ID.</param>
        public TimeCode GetBinDuration(int _binID)
        {
            // Initialization.
            TimeCode l_returnValue = TimeCode.Empty;

            // The Bin ID is passed on unchecked; an invalid ID simply yields TimeCode.Empty if the
            // lookup fails.
            try
            {
                // The duration comes from the data layer.
                ReturnCodeGeneric<TimeCode> returnCode = DAStatic.Instance.BinStatic.GetBinDuration(_binID);

                // The result is cast to ReturnCode and used as a condition; only a successful
                // lookup replaces TimeCode.Empty.
                if ((ReturnCode)returnCode)
                {
                    l_returnValue = returnCode.ReturnValue;
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged and the caller receives TimeCode.Empty.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }

            // Return
            return l_returnValue;
        }

        /// <summary>
        /// Returns the date where eventual automatic Bin rules applied during Today are relevant.
        /// </summary>
        public DateTime GetBinRulesRelevantDate()
        {
            // Return value: Today by default.
            DateTime l_returnValue = this.GetBinRulesRelevantDateTime();

            // The time of day is dropped, so a value at 14:30 becomes midnight of the same day,
            // with an Unspecified DateTime kind.
            try
            {
                // Keeps only date part.
                l_returnValue = new DateTime(l_returnValue.Year, l_returnValue.Month, l_returnValue.Day);
            }
            catch (Exception exception)
            {
                // Errors are logged and the full date-time is returned as it was.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }

            // Return result check
            return l_returnValue;
        }

        /// <summary>
        /// Get the system directory bin id
        /// </summary>
        public ReturnCodeGeneric<int> GetSystemDirectoryID()
        {
            // The ID starts at -1 and stays there unless a system directory is found and exposes
            // the internal interface.
            ReturnCodeGeneric<int> l_returnValue = new ReturnCodeGeneric<Int32>(-1);

            try
            {
                // The public overload is used, so a short-lived transaction is opened and cleaned
                // up inside it.
                ReturnCodeGeneric<ILogicBin> l_resultSystemDirectory = GetSystemDirectory();

                // The code is copied from the directory lookup, so OK with -1 is possible if the
                // next cast fails.
                l_returnValue.ReturnCode = l_resultSystemDirectory.ReturnCode;

                // A missing directory leaves the ID at -1.
                if ((ReturnCode)l_resultSystemDirectory && l_resultSystemDirectory.ReturnValue != null)
                {
                    // The factory below builds an ILogicInternalBin, which is why this cast back
                    // from ILogicBin normally succeeds.
                    ILogicInternalBin l_systemDirInternal = l_resultSystemDirectory.ReturnValue as ILogicInternalBin;
                    // Only the internal interface exposes ID, whose Value is returned.
                    if (l_systemDirInternal != null)
                        l_returnValue.ReturnValue = l_systemDirInternal.ID.Value;
                }
            }
            catch (Exception l_Exception)
            {
                // Exceptions are logged and the ID stays -1.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, l_Exception);
            }
            return l_returnValue;
        }

        /// <summary>
        /// Get the system directory bin
        /// </summary>
        public ReturnCodeGeneric<ILogicBin> GetSystemDirectory()
        {
            // Null until the transactional overload returns.
            ReturnCodeGeneric<ILogicBin> l_returnValue = new ReturnCodeGeneric<ILogicBin>(null);
            // The transaction lives only for this call and is released in the finally block.
            IDADBTransaction l_transaction = null;

            try
            {
                // The transaction is created with the "LogicBin" tag.
                l_transaction = DAFactory.Instance.CreateIDADBTransaction("LogicBin");
                // The lookup is done by the private overload that takes the transaction.
                l_returnValue = this.GetSystemDirectory(l_transaction);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }
            finally
            {
                // Cleanup has its own try, so a failure while releasing the transaction is logged
                // without replacing the result.
                try
                {
                    // The transaction is null when its creation threw, and then there is nothing
                    // to release.
                    if (l_transaction != null)
                    {
                        // A transaction still open is rolled back, so nothing done through it is
                        // committed here.
                        if (l_transaction.IsTransactionOpened) l_transaction.RollBackTransaction();
                        // The transaction is handed back to the factory that created it.
                        DAFactory.Instance.Destroy(l_transaction);
                        l_transaction = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
                }
            }

            // The result comes from the inner call, or stays null with its initial code after an
            // exception.
            return l_returnValue;
        }

        /// <summary>
        /// Get the system directory bin
        /// </summary>
        /// <param name="_transation">transaction</param>
        private ReturnCodeGeneric<ILogicBin> GetSystemDirectory(IDADBTransaction _transation)
        {
            // Null until the data layer returns a directory.
            ReturnCodeGeneric<ILogicBin> l_returnValue = new ReturnCodeGeneric<ILogicBin>(null);

            try
            {
                // The data-layer lookup runs inside the caller's transaction.
                ReturnCodeGeneric<IDABin> l_resultSystemDirectory = DAStatic.Instance.BinStatic.GetSystemDirectory(_transation);

                // The data-layer code is passed through even when no Bin is returned.
                l_returnValue.ReturnCode = l_resultSystemDirectory.ReturnCode;

                // A null Bin with an OK code leaves ReturnValue null.
                if ((ReturnCode)l_resultSystemDirectory && l_resultSystemDirectory.ReturnValue != null)
                {
                    // The factory wraps the data-layer Bin as an ILogicInternalBin and returns it
                    // as ILogicBin.
                    ILogicInternalBin l_systemDir = LogicFactoryInternal.Instance.CreateILogicBin("LogicBin", l_resultSystemDirectory.ReturnValue);
                    l_returnValue.ReturnValue = l_systemDir;
                }
            }
            catch (Exception l_Exception)
            {
                // Exceptions are logged and the result is left as it was at that point.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, l_Exception);
            }
            return l_returnValue;
        }

		        /// <summary>
		        /// Get the system user directory bin id
		        /// </summary>
		        /// <param name="_userID">user id</param>
		        public ReturnCodeGeneric<int> GetSystemUserDirectoryID(int _userID)
		        {
		            // Mirrors GetSystemDirectoryID for a single user's system directory; -1 means
		            // none found.
		            ReturnCodeGeneric<int> l_returnValue = new ReturnCodeGeneric<Int32>(-1);
		
		            try
		            {
		                // _userID is passed on unchecked, and a transaction is opened inside the
		                // call.
		                ReturnCodeGeneric<ILogicBin> l_resultSystemDirectory = GetSystemUserDirectory(_userID);
		
		                // The code comes from the user-directory lookup.
		                l_returnValue.ReturnCode = l_resultSystemDirectory.ReturnCode;
		
		                // No directory leaves the ID at -1.
		                if ((ReturnCode)l_resultSystemDirectory && l_resultSystemDirectory.ReturnValue != null)
		                {
		                    // The cast back works because the private overload builds an internal
		                    // Bin.
		                    ILogicInternalBin l_systemDirInternal = l_resultSystemDirectory.ReturnValue as ILogicInternalBin;
		                    if (l_systemDirInternal != null)
		                        l_returnValue.ReturnValue = l_systemDirInternal.ID.Value;
		                }
		            }
		            catch (Exception l_Exception)
		            {
		                // Errors are logged and -1 is returned.
		                InfraStaticPublic.Instance.Log.AddException(s_LogType, l_Exception);
		            }
		            return l_returnValue;
		        }
		
		        /// <summary>
		        /// Get the user system directory bin
		        /// </summary>
		        /// <param name="_userID">user id</param>
		        public ReturnCodeGeneric<ILogicBin> GetSystemUserDirectory(int _userID)
		        {
		            // Null until the transactional overload fills it.
		            ReturnCodeGeneric<ILogicBin> l_returnValue = new ReturnCodeGeneric<ILogicBin>(null);
		            // The transaction exists only for this lookup.
		            IDADBTransaction l_transaction = null;
		
		            try
		            {
		                // The transaction is tagged "LogicBin", as for the shared system
		                // directory.
		                l_transaction = DAFactory.Instance.CreateIDADBTransaction("LogicBin");
		                // Delegates to the private overload with the same transaction and user ID.
		                l_returnValue = this.GetSystemUserDirectory(l_transaction, _userID);
		            }
		            catch (Exception exception)
		            {
		                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
		            }
		            finally
		            {
		                // Cleanup failures are logged without changing the result.
		                try
		                {
		                    // A failed creation leaves null and skips cleanup.
		                    if (l_transaction != null)
		                    {
		                        // An open transaction is rolled back before release.
		                        if (l_transaction.IsTransactionOpened) l_transaction.RollBackTransaction();
		                        // Returned to the DA factory for disposal.
		                        DAFactory.Instance.Destroy(l_transaction);
		                        l_transaction = null;
		                    }
		                }
		                catch (Exception exception)
		                {
		                    InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
		                }
		            }
		
		            // Holds the inner result, or null after an exception.
		            return l_returnValue;
		        }
		
		        /// <summary>
		        /// Get the system user directory bin
		        /// </summary>
		        /// <param name="_transaction">transaction</param>
		        /// <param name="_userID">user id</param>
		        private ReturnCodeGeneric<ILogicBin> GetSystemUserDirectory(IDADBTransaction _transaction, int _userID)
		        {
		            // Null unless the user directory is found.
		            ReturnCodeGeneric<ILogicBin> l_returnValue = new ReturnCodeGeneric<ILogicBin>(null);
		
		            try
		            {
		                // The user's directory is read through the caller's transaction.
		                ReturnCodeGeneric<IDABin> l_resultSystemDirectory = DAStatic.Instance.BinStatic.GetSystemUserDirectory(_transaction, _userID);
		
		                // The code is passed through even when no Bin is found.
		                l_returnValue.ReturnCode = l_resultSystemDirectory.ReturnCode;
		
		                if ((ReturnCode)l_resultSystemDirectory && l_resultSystemDirectory.ReturnValue != null)
		                {
		                    // The factory builds the internal Bin that GetSystemUserDirectoryID
		                    // later casts back to.
		                    ILogicInternalBin l_systemDir = LogicFactoryInternal.Instance.CreateILogicBin("LogicBin", l_resultSystemDirectory.ReturnValue);
		                    l_returnValue.ReturnValue = l_systemDir;
		                }
		            }
		            catch (Exception l_Exception)
		            {
		                // Exceptions are logged and the result is returned as it stands.
		                InfraStaticPublic.Instance.Log.AddException(s_LogType, l_Exception);
		            }
		            return l_returnValue;
		        }

        #endregion

        #endregion Public methods        
    }
}
