/*
 * Gathers the settings of a new or edited ingest (sources, clip identity, three kinds of schedule,
 * keywords, priority, category, owner and targets) into one object nested in FrmNewIngest. The
 * parameterless constructor fills defaults: five empty keywords, all seven weekdays and empty
 * lists. Every other constructor chains to it, records where the ingest came from, switches to
 * edit mode when a block is passed, and calls InitControl last. InitControl either derives
 * new-ingest defaults from the current time code or copies the block's asset, asset item and group
 * values into the properties. Exceptions raised during that load are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RenlaNix;
using LorviDor;
using IpdInterfaces;
using SourceControler;
using IpdDataObject;
using IngestEngine;
using StatusPollingII;
using IngestObject;
using MetadataII;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestController
{
    public partial class FrmNewIngest : IpdForm, IKeywordListener
    {

        #region NewIngestObject
        public partial class NewIngestObject
        {
            /// <summary>
            /// Log type that InitControl passes to Log.CLog.Log.AddException with any exception it
            /// catches.
            /// </summary>
            private int m_LogType = 17;
            /// <summary>
            /// In edit mode these are compared with the block's AssetItem GroupType. Periodic loads
            /// the RepeatEvery fields and Continue loads the Repeat fields. Any other value, or
            /// ChangeAllGroup false, loads the single block as a one-shot.
            /// </summary>
            private const int GroupTypePeriodic = 0;
            private const int GroupTypeContinue = 2;
            #region Filed And Property

            #region GeneralSetting
            /// <summary>
            /// -1 stands for no category. InitControl writes -1 for a new ingest, and also when an
            /// edited asset's category is null or -1.
            /// </summary>
            private int m_Category = -1;
            #endregion

            #region Category
            /// <summary>
            /// Stays -1 until edit mode copies the asset's ProfileID.
            /// </summary>
            private int m_ProfileID = -1;
            #endregion

            #endregion

            #region Property
            #region Source
            /// <summary>
            /// The track constructors build a new list from each track's sourceItemReference. The
            /// source-controller constructor stores the caller's list itself, so changes through
            /// either reference are shared. InitControl copies it into ListOfUntouchedSourceItem,
            /// so it must be non-null by then.
            /// </summary>
            public List<SourceCtrlSourceItem> SelectedSourceItemList
            {
                get { return m_SelectedSourceItemList; }
                set { m_SelectedSourceItemList = value; }
            }
            #endregion

            #region GeneralSetting
            public bool WithPurge
            {
                get { return m_WithPurge; }
                set { m_WithPurge = value; }
            }

            public DateTime PurgeDate
            {
                get { return m_PurgeDate; }
                set { m_PurgeDate = value; }
            }

            public string LsmID
            {
                get { return m_LsmID; }
                set { m_LsmID = value; }
            }

            public string TapeID
            {
                get { return m_TapeID; }
                set { m_TapeID = value; }
            }

            public string ClipName
            {
                get { return m_ClipName; }
                set { m_ClipName = value; }
            }

            public string UmID
            {
                get { return m_UmID; }
                set { m_UmID = value; }
            }

            public string VarID
            {
                get { return m_VarID; }
                set { m_VarID = value; }
            }

            public List<SourceCtrlSourceItem> ListOfSourceItem
            {
                get { return m_ListOfSourceItem; }
                set { m_ListOfSourceItem = value; }
            }

            /// <summary>
            /// Added and Removed start empty in the parameterless constructor, and neither the
            /// constructors nor InitControl put items in them.
            /// </summary>
            public List<SourceCtrlSourceItem> ListOfAddedSourceItem
            {
                get { return m_ListOfAddedSourceItem; }
                set { m_ListOfAddedSourceItem = value; }
            }

            public List<SourceCtrlSourceItem> ListOfRemovedSourceItem
            {
                get { return m_ListOfRemovedSourceItem; }
                set { m_ListOfRemovedSourceItem = value; }
            }

            /// <summary>
            /// The constructors set this to a new list holding the same items as
            /// SelectedSourceItemList, and InitControl builds it once more.
            /// </summary>
            public List<SourceCtrlSourceItem> ListOfUntouchedSourceItem
            {
                get { return m_ListOfUntouchedSourceItem; }
                set { m_ListOfUntouchedSourceItem = value; }
            }

            public ClipFrequencyEnum ClipFrequency
            {
                get { return m_ClipFrequency; }
                set { m_ClipFrequency = value; }
            }

            public CIPRemoteConstants.TC_TYPE TC_Type
            {
                get { return m_TC_Type; }
                set { m_TC_Type = value; }
            }

            public CIPRemoteConstants.LSM_Video VideoFormat
            {
                get { return m_VideoFormat; }
                set { m_VideoFormat = value; }
            }
            #endregion

            #region OneShot
            public TimeCode OneShotStartTime
            {
                get { return m_OneShotStartTime; }
                set { m_OneShotStartTime = value; }
            }

            public TimeCode OneShotStopTime
            {
                get { return m_OneShotStopTime; }
                set { m_OneShotStopTime = value; }
            }

            /// <summary>
            /// Unlike the other durations this is a long. InitControl stores a TimeCode.ToIRQ
            /// result in it: of an empty time code for a new ingest, or of TCOut against TCIn for
            /// an edited one-shot.
            /// </summary>
            public long OneShotDuration
            {
                get { return m_OneShotDuration; }
                set { m_OneShotDuration = value; }
            }

            public DateTime OneShotDate
            {
                get { return m_oneShotDate; }
                set { m_oneShotDate = value; }
            }
            #endregion

            #region Repeat
            public TimeCode RepeatStartTime
            {
                get { return m_RepeatStartTime; }
                set { m_RepeatStartTime = value; }
            }

            public TimeCode RepeatStopTime
            {
                get { return m_RepeatStopTime; }
                set { m_RepeatStopTime = value; }
            }

            public TimeCode RepeatDuration
            {
                get { return m_RepeatDuration; }
                set { m_RepeatDuration = value; }
            }

            public DateTime RepeatStartDate
            {
                get { return m_RepeatStartDate; }
                set { m_RepeatStartDate = value; }
            }

            public DateTime RepeatStopDate
            {
                get { return m_RepeatStopDate; }
                set { m_RepeatStopDate = value; }
            }

            /// <summary>
            /// Defaults to all seven DayOfWeek values. Editing a Continue group with ChangeAllGroup
            /// replaces it with Controller.GetDayInGroup.
            /// </summary>
            public List<DayOfWeek> RepeatFrequency
            {
                get { return m_RepeatFrequency; }
                set { m_RepeatFrequency = value; }
            }
            #endregion

            #region RepeatEvery
            public DateTime RepeatEveryStartDateTime
            {
                get { return m_RepeatEveryStartDateTime; }
                set { m_RepeatEveryStartDateTime = value; }
            }

            public DateTime RepeatEveryStopDateTime
            {
                get { return m_RepeatEveryStopDateTime; }
                set { m_RepeatEveryStopDateTime = value; }
            }

            public TimeCode RepeatEveryEvery
            {
                get { return m_RepeatEveryEvery; }
                set { m_RepeatEveryEvery = value; }
            }

            public TimeCode RepeatEveryDuration
            {
                get { return m_RepeatEveryDuration; }
                set { m_RepeatEveryDuration = value; }
            }

            /// <summary>
            /// Same every-day default as RepeatFrequency. It is replaced from the group only when a
            /// Periodic group is edited with ChangeAllGroup.
            /// </summary>
            public List<DayOfWeek> RepeatEveryFrequency
            {
                get { return m_RepeatEveryFrequency; }
                set { m_RepeatEveryFrequency = value; }
            }
            #endregion

            #region Keyword
            /// <summary>
            /// Five slots from the constructor. In edit mode slot i holds the text of the asset's
            /// keyword ID number i+1, or string.Empty when that ID is null or -1.
            /// </summary>
            public string[] Keywords
            {
                get { return m_Keywords; }
                set { m_Keywords = value; }
            }
            #endregion

            #region Priority
            public CIPRemoteConstants.LsmClipProtectedStatus ProtectedStatus
            {
                get { return m_ProtectStatus; }
                set { m_ProtectStatus = value; }
            }
            public byte InterestLevel
            {
                get { return m_InterestLevel; }
                set { m_InterestLevel = value; }
            }
            public CIPRemoteConstants.FillAndKeyType FillAndKeyType
            {
                get { return m_FillAndKeyType; }
                set { m_FillAndKeyType = value; }
            }
            #endregion

            #region Category
            public int Category
            {
                get { return m_Category; }
                set { m_Category = value; }
            }

            public int ProfileID
            {
                get { return m_ProfileID; }
                set { m_ProfileID = value; }
            }
            #endregion

            #region Owner
            public string Owner
            {
                get { return m_Owner; }
                set { m_Owner = value; }
            }
            #endregion

            #region PublishTo
            /// <summary>
            /// Starts as an empty array rather than null, so its Length can be read before anything
            /// is chosen.
            /// </summary>
            public int[] PublishToList
            {
                get { return m_PublishToList; }
                set { m_PublishToList = value; }
            }
            #endregion

            #region Recording Target
            /// <summary>
            /// The four ID lists start empty and are not filled by the constructors or InitControl.
            /// </summary>
            public List<int> TargetIDList
            {
                get { return m_TargetIDList; }
                set { m_TargetIDList = value; }
            }

            public List<int> NearLineIDList
            {
                get { return m_NearLineIDList; }
                set { m_NearLineIDList = value; }
            }

            public List<int> PlaylistIDList
            {
                get { return m_PlaylistIDList; }
                set { m_PlaylistIDList = value; }
            }

            public List<int> BinIDList
            {
                get { return m_BinIDList; }
                set { m_BinIDList = value; }
            }
            #endregion

            #region Metadata
            public MetadataController MetadataController
            {
                get { return m_MetadataControler; }
                set { m_MetadataControler = value; }
            }

            #endregion

            #endregion

            #region Construct
            /// <summary>
            /// Constructor
            /// </summary>
            public NewIngestObject()
            {
                // Clears the context fields, so an object built only with this constructor has no
                // ingest list, source list, tracks or group edit. The other constructors overwrite
                // them afterwards.
                m_IngestList = null;
                m_SourceControllerList = null;
                m_SelectedTracks = null;
                m_ChangeAllGroup = false;
                m_FromChannelExplorer = false;
                m_FromCopyMove = false;

                // Each slot is set to string.Empty rather than left null, so InitControl only has
                // to fill the slots the asset actually has.
                Keywords = new string[5];

                for (int ui = 0; ui < Keywords.Length; ui++)
                {
                    Keywords[ui] = string.Empty;
                }

                RepeatFrequency = new List<DayOfWeek>();
                // Enum.GetValues yields the seven days Sunday through Saturday, so the default
                // repeat schedule includes every day.
                foreach (DayOfWeek uiDay in Enum.GetValues(typeof(DayOfWeek)))
                {
                    RepeatFrequency.Add(uiDay);
                }

                // A separate list instance, so changing the RepeatEvery days does not alter
                // RepeatFrequency.
                RepeatEveryFrequency = new List<DayOfWeek>();
                foreach (DayOfWeek uiDay in Enum.GetValues(typeof(DayOfWeek)))
                {
                    RepeatEveryFrequency.Add(uiDay);
                }
                ListOfUntouchedSourceItem = new List<SourceCtrlSourceItem>();
                ListOfAddedSourceItem = new List<SourceCtrlSourceItem>();
                ListOfRemovedSourceItem = new List<SourceCtrlSourceItem>();
                ListOfSourceItem = new List<SourceCtrlSourceItem>();
                // Empty collections instead of null, so callers can iterate them straight away.
                PublishToList = new int[0];
                BinIDList = new List<int>();
                TargetIDList = new List<int>();
                PlaylistIDList = new List<int>();
                NearLineIDList = new List<int>();
            }

            /// <summary>
            /// Constructor
            /// </summary>
            public NewIngestObject(bool _OnlyThisBlock, List<CIngest> _ingestList, List<TleTrackInstance> _selectedTracks, bool _fromChannelExplorer, bool _fromCopyMove)
                : this(_OnlyThisBlock, _ingestList, _selectedTracks, false, _fromChannelExplorer, _fromCopyMove)
            { }

            /// <summary>
            /// Constructor
            /// </summary>
            public NewIngestObject(bool _OnlyThisBlock, List<CIngest> _ingestList, List<TleTrackInstance> _selectedTracks, bool _changeAllGroup, bool _fromChannelExplorer, bool _fromCopyMove)
                : this(_OnlyThisBlock, _ingestList, _selectedTracks, null, _changeAllGroup, _fromChannelExplorer, _fromCopyMove)
            {
            }
            /// <summary>
            /// Constructor
            /// </summary>
            public NewIngestObject(bool _OnlyThisBlock, List<CIngest> _ingestList, List<TleTrackInstance> _selectedTracks, CBlock _block, bool _changeAllGroup, bool _fromChannelExplorer, bool _fromCopyMove)
                : this()
            {
                // Overwrites the defaults from this(). m_SourceControllerList stays null because
                // this path works from tracks.
                m_IngestList = _ingestList;
                m_SourceControllerList = null;
                m_SelectedTracks = _selectedTracks;
                m_OnlyThisBlock = _OnlyThisBlock;

                m_SelectedSourceItemList = new List<SourceCtrlSourceItem>();
                // _selectedTracks must not be null, because foreach on null throws before
                // InitControl runs. Each track adds its sourceItemReference in order and
                // duplicates are kept, so three tracks on two sources give a three-item list.
                foreach (TleTrackInstance uiTrack in m_SelectedTracks)
                {
                    m_SelectedSourceItemList.Add(uiTrack.sourceItemReference);
                }

                // A separate list holding the same items, so later edits to the untouched list
                // leave SelectedSourceItemList as it was.
                m_ListOfUntouchedSourceItem = new List<SourceCtrlSourceItem>();
                m_ListOfUntouchedSourceItem.AddRange(m_SelectedSourceItemList);

                //init control
                if (_block != null)
                {
                    // mode edit
                    m_ModeEdit = true;
                    // Edit mode: the block supplies the values InitControl loads.
                    // ResetAllWasChanged is called on its asset item and asset before anything is
                    // copied out of them.
                    m_Block = _block;
                    m_Block.IngestBlock.AssetItem.Value.ResetAllWasChanged();
                    m_Block.IngestBlock.Asset.Value.ResetAllWasChanged();

                }
                // These flags must be set before InitControl, which branches on
                // m_FromChannelExplorer, m_ModeEdit and m_ChangeAllGroup.
                m_ChangeAllGroup = _changeAllGroup;
                m_FromChannelExplorer = _fromChannelExplorer;
                m_FromCopyMove = _fromCopyMove;
                InitControl();
            }

            /// <summary>
            /// Source-controller path for a new ingest: no block, so no edit mode, and
            /// ChangeAllGroup is false.
            /// </summary>
            public NewIngestObject(List<CSourceControler> _sourceControllerList, List<SourceCtrlSourceItem> _selectedSourceItemList)
                : this(_sourceControllerList, _selectedSourceItemList, null, false)
            { }

            public NewIngestObject(List<CSourceControler> _sourceControllerList, List<SourceCtrlSourceItem> _selectedSourceItemList, CBlock _block, bool _changeAllGroup)
                : this()
            {
                m_IngestList = null;
                // On this path m_IngestList is null, m_SourceControllerList holds the caller's
                // list, and the track list stays as this() left it.
                m_SourceControllerList = _sourceControllerList;
                // Stores the caller's list reference, not a copy. A null list makes the AddRange
                // below throw ArgumentNullException.
                m_SelectedSourceItemList = _selectedSourceItemList;

                m_ListOfUntouchedSourceItem = new List<SourceCtrlSourceItem>();
                m_ListOfUntouchedSourceItem.AddRange(m_SelectedSourceItemList);

                //init control
                if (_block != null)
                {
                    // mode edit
                    m_ModeEdit = true;
                    // Same edit-mode setup as the track constructor: keep the block and reset its
                    // change flags before InitControl reads it.
                    m_Block = _block;
                    m_Block.IngestBlock.AssetItem.Value.ResetAllWasChanged();
                    m_Block.IngestBlock.Asset.Value.ResetAllWasChanged();

                }
                m_ChangeAllGroup = _changeAllGroup;
                // m_FromChannelExplorer and m_FromCopyMove keep the false set by this().
                // InitControl therefore takes the new-ingest or edit branch here, never the
                // channel explorer one.
                m_OnlyThisBlock = false;
                InitControl();
            }
            #endregion

            #region Init Function
            /// <summary>
            /// Fills the properties from one of three cases, checked in this order: coming from the
            /// channel explorer, a new ingest, or edit mode with a block.
            /// </summary>
            private void InitControl()
            {
                try
                {
                    // Built again here, so after any constructor ListOfUntouchedSourceItem matches
                    // SelectedSourceItemList.
                    m_ListOfUntouchedSourceItem = new List<SourceCtrlSourceItem>();
                    m_ListOfUntouchedSourceItem.AddRange(m_SelectedSourceItemList);
                    // Every channel explorer and new-ingest default below is derived from this
                    // time code, including the default VideoFormat.
                    TimeCode currentDate = StatusPollingClient.GetSDTIDate();
                    // The channel explorer case sets only owner, one-shot start and one-shot date,
                    // even when a block was passed. Every other property keeps the constructor
                    // defaults.
                    if (m_FromChannelExplorer)
                    {
                        Owner = UserManager.CUserManager.UserManager.UserLogin;
                        OneShotStartTime = (TimeCode)currentDate.Clone();
                        OneShotDate = currentDate.ToDateTime();
                    }
                    else
                    {
                        // New ingest: the current user is owner, start times are the current time
                        // code, and stop times and durations are empty.
                        if (!m_ModeEdit)
                        {
                            Owner = UserManager.CUserManager.UserManager.UserLogin;
                            Category = -1;
                            VideoFormat = currentDate.VideoFormat;

                            RepeatDuration = TimeCode.Empty;
                            OneShotStartTime = (TimeCode)currentDate.Clone();
                            OneShotStopTime = TimeCode.Empty;
                            OneShotDuration = TimeCode.Empty.ToIRQ();

                            RepeatStartTime = (TimeCode)currentDate.Clone();
                            RepeatStopTime = TimeCode.Empty;
                            RepeatEveryEvery = TimeCode.Empty;
                            RepeatEveryDuration = TimeCode.Empty;
                            OneShotDate = currentDate.ToDateTime();
                            RepeatStartDate = currentDate.ToDateTime();
                            // The repeating schedule stops the day after the current studio date,
                            // so a new repeat spans today and tomorrow.
                            RepeatStopDate = RepeatStartDate.AddDays(1);
                            // Keeps only date, hour and minute. At 14:37:52 the start becomes
                            // 14:37:00 the same day with the seconds dropped, and the stop becomes
                            // 14:37:00 the next day.
                            DateTime date = currentDate.ToDateTime();
                            RepeatEveryStartDateTime = date.Date;
                            RepeatEveryStartDateTime = RepeatEveryStartDateTime.AddHours(date.Hour);
                            RepeatEveryStartDateTime = RepeatEveryStartDateTime.AddMinutes(date.Minute);
                            date = currentDate.ToDateTime().AddDays(1);
                            RepeatEveryStopDateTime = date.Date;
                            RepeatEveryStopDateTime = RepeatEveryStopDateTime.AddHours(date.Hour);
                            RepeatEveryStopDateTime = RepeatEveryStopDateTime.AddMinutes(date.Minute);
                        }
                        else if (m_Block != null)
                        {
                            if (m_Block.IngestBlock.AssetItem.Value.GroupType.Value == GroupTypeContinue
                                && m_ChangeAllGroup == true)
                            {
                                // edit for mode_group & continue

                                IngestGroup group = Controller.GetGroup(m_Block.IngestBlock.AssetItem.Value.GroupGuid.Value);
                                // The repeat dates keep only their day part. The start time is a
                                // clone of the group's TCIn, so editing it does not change the
                                // group.
                                RepeatStartDate = group.DateFrom.Value.Date;
                                RepeatStopDate = group.DateTo.Value.Date;
                                RepeatStartTime = (TimeCode)group.TCIn.Value.Clone();
                                // The stop time is TCIn plus the group Duration added as a long.
                                // The same Duration is also turned into a TimeCode through SetIRQ
                                // after a uint cast.
                                RepeatStopTime = group.TCIn.Value + (long)group.Duration.Value;
                                TimeCode tcTemps = new TimeCode();
                                tcTemps.SetIRQ((uint)group.Duration.Value);
                                RepeatDuration = (TimeCode)tcTemps.Clone();
                                // The group's weekdays replace the every-day default.
                                RepeatFrequency = Controller.GetDayInGroup(group);
                            }
                            else if (m_Block.IngestBlock.AssetItem.Value.GroupType.Value == GroupTypePeriodic
                                && m_ChangeAllGroup == true)
                            {
                                // edit for mode_group & repeat
                                IngestGroup group = Controller.GetGroup(m_Block.IngestBlock.AssetItem.Value.GroupGuid.Value);
                                // Unlike the Continue case, the full date and time of the group
                                // are kept here.
                                RepeatEveryStartDateTime = group.DateFrom.Value;
                                RepeatEveryStopDateTime = group.DateTo.Value;
                                RepeatEveryDuration = new TimeCode();
                                RepeatEveryDuration.SetIRQ((uint)group.Duration.Value);
                                RepeatEveryEvery = new TimeCode();
                                // The group's Frequence value, cast to uint, becomes the repeat
                                // interval through SetIRQ.
                                RepeatEveryEvery.SetIRQ((uint)group.Frequence.Value);
                                RepeatEveryFrequency = Controller.GetDayInGroup(group);
                            }
                            else
                            {
                                // Single block: the one-shot date is the date part of TCIn, and
                                // start and stop are clones of TCIn and TCOut.
                                OneShotDate = m_Block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value.ToDateTime().Date;
                                OneShotStartTime = (TimeCode)m_Block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value.Clone();
                                OneShotStopTime = (TimeCode)m_Block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value.Clone();
                                // A null TCOut is still cloned into OneShotStopTime, but
                                // OneShotDuration is then left unchanged instead of computed.
                                if (m_Block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value.IsNull == false)
                                {
                                    // GetDuration takes the out point first and the in point
                                    // second, and the result is stored through ToIRQ.
                                    OneShotDuration = TimeCode.GetDuration(
                                        m_Block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value,
                                        m_Block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value).ToIRQ();
                                }
                            }
                            // A null category and -1 both become -1, the same value a new ingest
                            // uses.
                            if(m_Block.IngestBlock.Asset.Value.Category.IsNull == false
                                && m_Block.IngestBlock.Asset.Value.Category.Value != -1)
                            {
                                Category = m_Block.IngestBlock.Asset.Value.Category.Value;
                            }   
                            else
                            {
                                Category = -1;
                            }
                            

                            // These copies run in all three edit-mode cases, group or single
                            // block, so clip identity, owner and priority come from the block's
                            // asset and asset item.
                            ClipName = (string)m_Block.IngestBlock.Asset.Value.Name;
                            FillAndKeyType = (CIPRemoteConstants.FillAndKeyType)m_Block.IngestBlock.Asset.Value.FillAndKeyType;
                            InterestLevel = (byte)m_Block.IngestBlock.Asset.Value.InterestLevel;
                            // The protected status is cast to byte before it becomes the enum.
                            ProtectedStatus = (CIPRemoteConstants.LsmClipProtectedStatus)(byte)m_Block.IngestBlock.AssetItem.Value.ProtectedStatus.Value;
                            Owner = m_Block.IngestBlock.AssetItem.Value.Owner.Value;
                            TapeID = m_Block.IngestBlock.Asset.Value.TapeID.Value;
                            VarID = m_Block.IngestBlock.AssetItem.Value.VarID.Value;
                            UmID = m_Block.IngestBlock.AssetItem.Value.ClipLouthID.Value;
                            LsmID = m_Block.IngestBlock.AssetItem.Value.DisplayLsmKey.Value;
                            ProfileID = m_Block.IngestBlock.Asset.Value.ProfileID.Value;

                            // All five keyword IDs are handled the same way. A non-null ID other
                            // than -1 creates a Keyword, loads it from the database by that ID and
                            // puts its text in the matching slot. Otherwise the slot keeps
                            // string.Empty from the constructor.
                            if (m_Block.IngestBlock.Asset.Value.KWID1.IsNull == false)
                            {
                                if (m_Block.IngestBlock.Asset.Value.KWID1.Value != -1)
                                {
                                    Keyword key = new Keyword();
                                    key.ID.Value = m_Block.IngestBlock.Asset.Value.KWID1.Value;
                                    key.LoadFromDB(false);
                                    Keywords[0] = key.Value.Value;
                                }
                            }

                            if (m_Block.IngestBlock.Asset.Value.KWID2.IsNull == false)
                            {
                                if (m_Block.IngestBlock.Asset.Value.KWID2.Value != -1)
                                {
                                    Keyword key = new Keyword();
                                    key.ID.Value = m_Block.IngestBlock.Asset.Value.KWID2.Value;
                                    key.LoadFromDB(false);
                                    Keywords[1] = key.Value.Value;
                                }
                            }

                            if (m_Block.IngestBlock.Asset.Value.KWID3.IsNull == false)
                            {
                                if (m_Block.IngestBlock.Asset.Value.KWID3.Value != -1)
                                {
                                    Keyword key = new Keyword();
                                    key.ID.Value = m_Block.IngestBlock.Asset.Value.KWID3.Value;
                                    key.LoadFromDB(false);
                                    Keywords[2] = key.Value.Value;
                                }
                            }

                            if (m_Block.IngestBlock.Asset.Value.KWID4.IsNull == false)
                            {
                                if (m_Block.IngestBlock.Asset.Value.KWID4.Value != -1)
                                {
                                    Keyword key = new Keyword();
                                    key.ID.Value = m_Block.IngestBlock.Asset.Value.KWID4.Value;
                                    key.LoadFromDB(false);
                                    Keywords[3] = key.Value.Value;
                                }
                            }

                            if (m_Block.IngestBlock.Asset.Value.KWID5.IsNull == false)
                            {
                                if (m_Block.IngestBlock.Asset.Value.KWID5.Value != -1)
                                {
                                    Keyword key = new Keyword();
                                    key.ID.Value = m_Block.IngestBlock.Asset.Value.KWID5.Value;
                                    key.LoadFromDB(false);
                                    Keywords[4] = key.Value.Value;
                                }
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // A failure anywhere, whether in the time lookup, the group lookup or a
                    // keyword load, is logged and swallowed. Properties assigned before it keep
                    // their values, the rest keep their defaults, and the constructor still
                    // returns the object.
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            #endregion
        }
        #endregion
    }
}
