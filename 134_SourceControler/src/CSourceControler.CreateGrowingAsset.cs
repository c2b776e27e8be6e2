/*
 * Builds clip assets for selected recorder source items. Offline assets are made from a clip list
 * the caller supplies, and growing assets start at the current SDTI time. The CreateOfflineAsset
 * overloads first resolve a video format and the auto-name user setting. They then pass everything
 * to one static worker, which clears per-clip IDs, calls CheckCoherenceSourceItemList and
 * StartRecorder, and can calculate gang. The worker then sorts source items by SourceID and calls
 * makeClip once per run of equal SourceID. CreateGrowingAssetNow works only with a linked source:
 * it rejects the whole selection if any item already has a growing asset, otherwise it groups
 * items by CorrespondingSourceID and calls makeClip with one new clip per group.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;

using System.Data.SqlClient;

using Log.CLog;
using CIpRemoteDb;
using static ErrorManager.CErrorManager;

using RenlaNix;

using IpdDataObject;
using CommandQueuing;

using System.Windows.Forms;

namespace SourceControler
{
    public partial class CSourceControler : MonitoringManager.IMonitorable
  {

        #region static Functions

		    /// <summary>
		    /// Instance entry for offline asset creation without a start-at-the-same-time group
		    /// GUID: it passes an empty string in its place. Unlike the static entry, it takes the
		    /// video format from the first linked recorder, not from the clips.
		    /// </summary>
		    public List<int> CreateOfflineAsset(    bool _KeepGroupGuid,
														    List<Clip> _cliplist,
														    List<int> AssetID,
														    List<SourceCtrlSourceItem> _selectedsourceitem,
														    int[] _GroupsPublished,
														    int[] _BinIDs,
														    int[] _TargetIDs,
														    int[] _PlayListIDs,
														    int[] _NearlineIDs,
														    bool _DoNotCalculatedGang, 
                                                            RenlaNix.CIPRemoteConstants.MakeClipSource _MakeClipSource)
		    {
            try
            {
                // With no linked source nothing is created and an empty list comes back, the same
                // result as a logged failure.
                if (m_IsLinkedToSource)
                {
                    // Arguments are reordered for the worker overload, which takes the clip list
                    // first and the video format as a byte.
                    return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, "", m_LinkedRecorders[0].GetVideoFormat(), _DoNotCalculatedGang, _KeepGroupGuid, _MakeClipSource);
                }
                else
                {
                    return new List<int>();
                }

            }
            catch (System.Exception e)
            {
                // Any exception, including one from the recorder lookup, is logged and turned into
                // an empty result rather than rethrown.
                CLog.Log.AddException(m_LogType, e);

                return new List<int>();
            }

		    }

        /// <summary>
        /// Same as the overload above, except that GroupGuidStartAtTheSameTime is passed on to
        /// makeClip unchanged.
        /// </summary>
        public List<int> CreateOfflineAsset(    bool _KeepGroupGuid,
                                                            List<Clip> _cliplist,
                                                            List<int> AssetID,
                                                            List<SourceCtrlSourceItem> _selectedsourceitem,
                                                            int[] _GroupsPublished,
                                                            int[] _BinIDs,
                                                            int[] _TargetIDs,
                                                            int[] _PlayListIDs,
                                                            int[] _NearlineIDs,
                                                            string GroupGuidStartAtTheSameTime, 
                                                            bool _DoNotCalculatedGang, 
                                                            RenlaNix.CIPRemoteConstants.MakeClipSource _MakeClipSource)
        {
            try
            {
                if (m_IsLinkedToSource)
                {
                    return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, m_LinkedRecorders[0].GetVideoFormat(), _DoNotCalculatedGang, _KeepGroupGuid, _MakeClipSource);
                }
                else
                {
                    return new List<int>();
                }

            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);

                return new List<int>();
            }

        }

        /// <summary>
        /// Static entry that needs no controller instance; the video format comes from the first
        /// clip's TCIn instead of a linked recorder.
        /// </summary>
        public static List<int> sCreateOfflineAsset(bool _KeepGroupGuid,
                                                            List<Clip> _cliplist,
                                                            List<int> AssetID,
                                                            List<SourceCtrlSourceItem> _selectedsourceitem,
                                                            int[] _GroupsPublished,
                                                            int[] _BinIDs,
                                                            int[] _TargetIDs,
                                                            int[] _PlayListIDs,
                                                            int[] _NearlineIDs,
                                                            string GroupGuidStartAtTheSameTime, 
                                                            bool _DoNotCalculatedGang,
                                                            RenlaNix.CIPRemoteConstants.MakeClipSource _MakeClipSource)
        {
            try
            {
                // Format 1 is the default when the clip list is empty or clip 0 has no TCIn. For
                // example, a null TCIn on clip 0 leaves 1 even if later clips carry a time code.
                byte videoformat = 1;
                // Only clip 0 is inspected, and the enum goes through int to byte, so its numeric
                // value has to fit 0..255.
                if (_cliplist.Count > 0 && !_cliplist[0].TCIn.IsNull)
                    videoformat = (byte)(int)_cliplist[0].TCIn.Value.VideoFormat;

                return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, videoformat, _DoNotCalculatedGang, _KeepGroupGuid, _MakeClipSource);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);

                return new List<int>();
            }
        }

        /// <summary>
        /// Adds the user's auto-name setting and fixes _gangAll and _AutoNameFromIngest to false
        /// before calling the full worker.
        /// </summary>
        private static List<int> sCreateOfflineAsset(List<Clip> _cliplist,
                                                            List<int> AssetID,
                                                            List<SourceCtrlSourceItem> _selectedsourceitem,
                                                            int[] _GroupsPublished,
                                                            int[] _BinIDs,
                                                            int[] _TargetIDs,
                                                            int[] _PlayListIDs,
                                                            int[] _NearlineIDs,
                                                            string GroupGuidStartAtTheSameTime, 
                                                            byte _videoformat,
                                                            bool _DoNotCalculatedGang,
                                                            bool _KeepGroupGuid,
                                                            RenlaNix.CIPRemoteConstants.MakeClipSource _MakeClipSource)
        {
            try
            {
                bool autoNameAsset = false;
                // autoNameAsset starts false and is filled through ref by the user setting lookup.
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID._eAutoNameAssetsWhenCreatingClips, ref autoNameAsset);
                return sCreateOfflineAsset(_cliplist, AssetID, _selectedsourceitem, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, GroupGuidStartAtTheSameTime, _videoformat, _DoNotCalculatedGang, _KeepGroupGuid, _MakeClipSource, autoNameAsset, false, false);
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);

                return new List<int>();
            }
        }

        /// <summary>
        /// Full worker: returns the IDs from every makeClip call in order. On an exception it
        /// returns only the IDs gathered before it, possibly none.
        /// </summary>
        private static List<int> sCreateOfflineAsset(List<Clip> _cliplist,
                                                            List<int> AssetID,
                                                            List<SourceCtrlSourceItem> _selectedsourceitem,
                                                            int[] _GroupsPublished,
                                                            int[] _BinIDs,
                                                            int[] _TargetIDs,
                                                            int[] _PlayListIDs,
                                                            int[] _NearlineIDs,
                                                            string GroupGuidStartAtTheSameTime, 
                                                            byte _videoformat,
                                                            bool _DoNotCalculatedGang,
                                                            bool _KeepGroupGuid,
                                                            RenlaNix.CIPRemoteConstants.MakeClipSource _MakeClipSource,
                                                            bool _autoNameAsset, 
                                                            bool _gangAll,
                                                            bool _AutoNameFromIngest)
        {
            List<int> returnvalue = new List<int>();

            try
            {
                #region Only one clip by SourceID For conform mode

                // Only clip 0 keeps its LsmID, ClipLouthID and VarID for the first SourceID group,
                // and the others are nulled up front; with 3 clips, clips 1 and 2 lose them here.
                if (_cliplist.Count > 1)
                {
                    for (int i = 1; i < _cliplist.Count; i++)
                    {
                        _cliplist[i].LsmID.SetToNull();
                        _cliplist[i].ClipLouthID.SetToNull();
                        _cliplist[i].VarID.SetToNull();
                    }
                } 
            #endregion

                #region Start Recorders

                // The coherence check and recorder start run before any clip is made, on the list
                // in the order the caller gave it.
                CheckCoherenceSourceItemList(_selectedsourceitem);
                StartRecorder(_selectedsourceitem, _cliplist);

                // Gang calculation gets the clip count; callers can skip it with
                // _DoNotCalculatedGang.
                if (!_DoNotCalculatedGang)
                {
                    CalculatedGang(_cliplist.Count, _selectedsourceitem, _gangAll);
                }
	
                #endregion
                // The in-place sort, which the caller also sees, puts equal SourceIDs next to each
                // other, and the grouping loop below depends on that.
                _selectedsourceitem.Sort(CompareSourceItemBySourceID);

                #region Make the clips
                int SourceIDRef;
                int sourceItemIndex;
                List<SourceCtrlSourceItem> liste;

                // An empty source item list throws at this index; the catch logs it and the result
                // stays empty.
                SourceIDRef = _selectedsourceitem[0].SourceID.Value;

                liste = new List<SourceCtrlSourceItem>();

                for (sourceItemIndex = 0; sourceItemIndex < _selectedsourceitem.Count; sourceItemIndex++)
                {
                    // A change of SourceID closes the current run, whose items go to makeClip
                    // together with the whole clip list.
                    if (SourceIDRef != _selectedsourceitem[sourceItemIndex].SourceID.Value)
                    {
                        returnvalue.AddRange(makeClip(_videoformat, _cliplist, AssetID, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, liste, GroupGuidStartAtTheSameTime, _KeepGroupGuid, _MakeClipSource, _autoNameAsset, _AutoNameFromIngest));
                        liste.Clear();

                        SourceIDRef = _selectedsourceitem[sourceItemIndex].SourceID.Value;

                        // After the first group, every clip's LsmID, ClipLouthID and VarID are
                        // nulled. For example, sorted SourceIDs 3,3,5 give makeClip for [3,3] with
                        // clip 0's IDs intact, then makeClip for [5] with all of them null.
                        for (int clipIndex = 0; clipIndex < _cliplist.Count; clipIndex++)
                        {
                            _cliplist[clipIndex].LsmID.SetToNull();
                            _cliplist[clipIndex].ClipLouthID.SetToNull();
                            _cliplist[clipIndex].VarID.SetToNull();
                        }
                    }

                    // The current item always joins the open run, including an item that has just
                    // started a new run.
                    liste.Add(_selectedsourceitem[sourceItemIndex]);
                }

                // The loop never closes the last run, so it is made here.
                if (liste.Count > 0)
                {
                    returnvalue.AddRange(makeClip(_videoformat, _cliplist, AssetID, _GroupsPublished, _BinIDs, _TargetIDs, _PlayListIDs, _NearlineIDs, liste, GroupGuidStartAtTheSameTime, _KeepGroupGuid, _MakeClipSource, _autoNameAsset, _AutoNameFromIngest));
                } 
                #endregion
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Closes the shared wait form whether clip creation succeeded or not; any error
                // while doing so is ignored so it cannot replace the result.
                try
                {
                    if (RenlaNix.StaticWaitForm.Manager != null)
                    {
                        RenlaNix.StaticWaitForm.Manager.CloseWaitingForm();
                    }

                }
                catch (System.Exception)
                {}

            }

            return returnvalue;
        }

        /// <summary>
        /// Reads the auto-name user setting and delegates; returns null rather than an empty list
        /// if an exception reaches this wrapper.
        /// </summary>
        public List<int> CreateGrowingAssetNow(List<SourceCtrlSourceItem> _selectedsourceitem, bool _fromChannelExplorer)
        {
            try
            {
                bool autoNameAsset = false;
                UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID._eAutoNameAssetsWhenCreatingClips, ref autoNameAsset);
                return CreateGrowingAssetNow(_selectedsourceitem, _fromChannelExplorer, autoNameAsset);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Returns null when there is no linked source or an exception was logged, an empty list
        /// when a selected item already has a growing asset, and otherwise the asset IDs from
        /// makeClip.
        /// </summary>
        public List<int> CreateGrowingAssetNow(List<SourceCtrlSourceItem> _selectedsourceitem, bool _fromChannelExplorer, bool _autoNameAsset)
        {

            CIpRemoteDb.CIpRemoteDb _oDB = null;
            System.Data.SqlClient.SqlDataReader _DataReader = null;

            try
            {
                #region Start Recorders

                CheckCoherenceSourceItemList(_selectedsourceitem);

                #endregion

                #region Make Clip

                // Gang is calculated for exactly one clip without gangAll, and this happens before
                // the linked-source check.
                CalculatedGang(1, _selectedsourceitem, false);

                // Without a linked source nothing is created and the method falls through to
                // return null.
                if (m_IsLinkedToSource)
                {
                    // The database object is created only here and released with Destroy in the
                    // finally block.
                    _oDB = new CIpRemoteDb.CIpRemoteDb("CreateGrowingAssetNow", m_LogType);
                    string GroupGuid = string.Empty;
                    byte _videoFormat = m_LinkedRecorders[0].GetVideoFormat();

                    List<Clip> _cliplist = new List<Clip>();
                    Clip _oClip;

                    // The SDTI time is read once, so every clip made by this call gets the same
                    // TCIn and LimitIn.
                    TimeCode _CurrentSDTI = StatusPollingII.StatusPollingClient.GetSDTIDate();

                    List<SourceCtrlSourceItem> liste = new List<SourceCtrlSourceItem>();

                    List<int> assetID = new List<int>();

                    // The sort is by SourceID but the grouping below is by CorrespondingSourceID,
                    // so a group is a run of consecutive equal CorrespondingSourceIDs in SourceID
                    // order.
                    _selectedsourceitem.Sort(CompareSourceItemBySourceID);

                    // -1 marks that no group has been opened yet.
                    int CorrespondingSourceIDRef = -1;

                    // First pass: every item is checked before anything is created.
                    for (Int32 i = 0; i < _selectedsourceitem.Count; i++)
                    {
                        SourceCtrlSourceItem _SourceItem = _selectedsourceitem[i];
                        Byte MediaType = 1;

                        // CG items are looked up as Logo media; every other type uses media type
                        // 1.
                        if (_SourceItem.Type.Value == RenlaNix.CIPRemoteConstants.SourceItemType.CG)
                        {
                            MediaType = (Byte)RenlaNix.CIPRemoteConstants.AssetType.Logo;
                        }

                        // The growing IDs are zeroed before the lookup, so a nonzero
                        // AssetItemIDGrowing afterwards comes from this lookup and not from a
                        // previous call.
                        _SourceItem.AssetItemIDGrowing.Value = 0;
                        _SourceItem.AssetIDGrowing.Value = 0;
                        getGrowingWithOutOut(_SourceItem, MediaType, true);

                        if ((_SourceItem.AssetItemIDGrowing != null) && (_SourceItem.AssetItemIDGrowing.Value != 0))
                        {
                            // A single item with a growing asset in progress stops the whole
                            // selection with a user error and an empty list; items checked before
                            // it keep their zeroed growing IDs.
                            ErrorManager.CErrorManager.ErrorManager.AddError(null, "INGESTSCHEDULER_ERROR_GROWINGINPROGRESS");
                            return new List<int>();
                        }

                    }
                    // Second pass: builds groups of items that share a CorrespondingSourceID, each
                    // with one new clip, and calls makeClip once per group.
                    for (Int32 i = 0; i < _selectedsourceitem.Count; i++)
                    {
                        #region CLIPLIST Management

                        // Opens the first group with item 0.
                        if (CorrespondingSourceIDRef == -1)
                        {
                            _oClip = new Clip();

                            _oClip.TCIn.Value = (TimeCode)_CurrentSDTI.Clone();
                            _oClip.LimitIn.Value =(TimeCode) _CurrentSDTI.Clone();

                            // Same MakeClipSource choice as the later makeClip calls use.
                            _oClip.FromChannelExplorer.Value = (_fromChannelExplorer) ? RenlaNix.CIPRemoteConstants.MakeClipSource.ChannelExplorer : RenlaNix.CIPRemoteConstants.MakeClipSource.Ingest;

                            _cliplist.Add(_oClip);

                            CorrespondingSourceIDRef = _selectedsourceitem[i].CorrespondingSourceID.Value;

                            liste.Add(_selectedsourceitem[i]);

                            //Obligé de faire ca vue que la boucle permet de commencer au cas 0 
                            if (_selectedsourceitem.Count == 1)
                            {
                                // A single selected item has no later iteration to close its
                                // group, so it is made here and the loop ends.
                                assetID.AddRange(makeClip(_videoFormat, _cliplist, null, new int[0], new int[0], new int[0], new int[0], new int[0], liste, GroupGuid, false, _oClip.FromChannelExplorer.Value, _autoNameAsset, false));
                                break;
                            }
                        }

                        // Entered on a CorrespondingSourceID change or at the last item. For
                        // example, with IDs 7,7,9, i=1 joins through the else branch; i=2 makes
                        // [7,7] with clip A, opens clip B, adds item 2 and, being last, makes [9]
                        // with clip B.
                        if ((CorrespondingSourceIDRef != _selectedsourceitem[i].CorrespondingSourceID.Value) || (i == _selectedsourceitem.Count - 1))
                        {
                            //permet de faire le cas 0 vue que la boucle est censé pas démarré à ce cas mais on en a besoin
                            // Donc quand elle arrive , ce bloque de code se déclenche et permet de commencé avec le cas 0
                            //Il réupdate le référent
                            if ((liste.Count > 0) && (CorrespondingSourceIDRef != _selectedsourceitem[i].CorrespondingSourceID.Value))
                            {
                                // Makes the previous group with its own clip. makeClip gets no
                                // asset ID list, empty publish, bin, target, playlist and nearline
                                // arrays, an empty group GUID and keepGroupGuid false.
                                assetID.AddRange(makeClip(_videoFormat, _cliplist, null, new int[0], new int[0], new int[0], new int[0], new int[0], liste, GroupGuid, false, _fromChannelExplorer?RenlaNix.CIPRemoteConstants.MakeClipSource.ChannelExplorer:RenlaNix.CIPRemoteConstants.MakeClipSource.Ingest, _autoNameAsset, false));
                                
                                liste.Clear();
                                _cliplist.Clear();
                            }

                            // A new group gets a new clip at the same SDTI time; when the last
                            // item matches the current group, the existing clip is reused.
                            if (CorrespondingSourceIDRef != _selectedsourceitem[i].CorrespondingSourceID.Value)
                            {
                                _oClip = new Clip();

                                _oClip.TCIn.Value = (TimeCode)_CurrentSDTI.Clone();
                                _oClip.LimitIn.Value = (TimeCode)_CurrentSDTI.Clone();

                                _oClip.FromChannelExplorer.Value = (_fromChannelExplorer) ? RenlaNix.CIPRemoteConstants.MakeClipSource.ChannelExplorer : RenlaNix.CIPRemoteConstants.MakeClipSource.Ingest;

                                _cliplist.Add(_oClip);
                            }

                            // A last item matching the current group, as with IDs 7,7, joins that
                            // group, and the group is made just below.
                            liste.Add(_selectedsourceitem[i]);

                            ///permet de faire le cas dernier car la boucle s'arrête à ce moment là mais on en a besoin
                            if (i == _selectedsourceitem.Count - 1 && (i != 0))
                            { 
                                // Makes the final group; i != 0 leaves out the one-item case,
                                // which was already made above.
                                assetID.AddRange(makeClip(_videoFormat, _cliplist, null, new int[0], new int[0], new int[0], new int[0], new int[0], liste, GroupGuid, false, _fromChannelExplorer?RenlaNix.CIPRemoteConstants.MakeClipSource.ChannelExplorer:RenlaNix.CIPRemoteConstants.MakeClipSource.Ingest, _autoNameAsset, false));
                                liste.Clear();
                                _cliplist.Clear();

                            }
                            // The reference is updated after the group is made, so the next
                            // iteration compares against the group just opened.
                            CorrespondingSourceIDRef = _selectedsourceitem[i].CorrespondingSourceID.Value;
                        }
                        else if (i != 0)
                            liste.Add(_selectedsourceitem[i]);

                        #endregion

                    }

                    return assetID;

                }

                #endregion



            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_DataReader != null)
                    {
                        _DataReader.Close();
                        _DataReader = null;
                    }

                    // Destroy runs on every exit path once the database object exists, including
                    // the early empty-list return; errors here are logged, not thrown.
                    if (_oDB != null)
                    {
                        _oDB.Destroy();
                        _oDB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // Reached only after a logged exception or without a linked source.
            return null;
        }
        #endregion
    }
}
