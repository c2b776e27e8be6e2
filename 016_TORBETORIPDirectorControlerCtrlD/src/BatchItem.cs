/*
 * Holds one batch item in editable, change-notifying form and converts it to and from the
 * logic-layer batch item kept in SourceBatchItem. From copies a logic item in, rebuilding
 * keywords, send-to destinations and groups as control objects. To writes the current state back,
 * creating the logic item if none exists, and turns each destination into a send-to record with a
 * path string. SetInternal copies another control item into this one. Property setters and
 * collection and timecode event handlers set five change flags, which stay set until ResetChanged
 * clears them.
 */
using System;
using System.ComponentModel;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.ControlerManagement;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// From, To and SetInternal override members of DataBase. SourceBatchItem is both where From
    /// reads from and where To writes back to, so the item keeps its link to the logic object
    /// across round trips.
    /// </summary>
    internal class BatchItem : DataBase<ICtrlBatchItemInternal, ILogicBatchItem>, ICtrlBatchItemPrivate
    {
        /// <summary>
        /// Context string passed to every factory call and to every log entry made by this class.
        /// </summary>
        private const string cContextInfo = "BatchItem";
        /// <summary>
        /// Builds the keyword panel, the four collections and both timecodes before any conversion
        /// runs, so From, To and SetInternal can call Clear and Add on them without null checks.
        /// Any exception is logged and swallowed, which can leave the later members unset.
        /// </summary>
        public BatchItem()
        {
            try
            {
                // The panel is created through the internal factory with this context and then
                // made editable. Its keyword list is later cast to ICtrlKeywordPanelInternal to be
                // filled or read.
                CtrlKeywordPanel = CtrlFactoryInternal.Instance.CreateICtrlKeywordPanel(cContextInfo,
                                                 5,
                                                 Guid.Empty);
                CtrlKeywordPanel.IsEditable = true;

                // Assigning through the property rather than the field makes the setter subscribe
                // m_Groups_CollectionChanged. The three SendTo collections below are hooked up the
                // same way.
                Groups = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlUser, ICtrlUserInternal, ILogicUser>(cContextInfo);

                SendToBins = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlBin, ICtrlBinInternal, ILogicBin>(cContextInfo);
                SendToNearlines = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlDirectory, ICtrlInternalDirectory, ILogicDirectory>(cContextInfo);
                SendToTargets = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlTarget, ICtrlTargetInternal, ILogicTarget>(cContextInfo);

                // Each timecode assignment goes through the setter, which subscribes to its
                // PropertyChanged and sets TcInChanged or TcOutChanged to true.
                TcIn = new TimeCodeGlobalInfo();
                TcOut = new TimeCodeGlobalInfo();

                // Clears the flags that the timecode assignments above have just set, so a freshly
                // built item reports no changes.
                ResetChanged();
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(cContextInfo, e);
            }
        }
        #region Properties

        /// <summary>
        /// These flags are set only by setters and event handlers in this class and cleared only by
        /// ResetChanged. Properties without a flag, such as ClipName or Status, are not tracked
        /// here.
        /// </summary>
        public bool GroupsChanged { get; private set; }
        public bool SendToChanged { get; private set; }
        public bool TcInChanged { get; private set; }
        public bool TcOutChanged { get; private set; }
        public bool DurationChanged { get; private set; }

        #endregion

        #region ICtrlBatchItem Members

        /// <summary>
        /// Read-only and taken from SourceBatchItem. An item that has not yet been loaded by From
        /// or written by To reports -1. To uses this value as VtrBatchItemID on every send-to
        /// record it builds.
        /// </summary>
        public int ID
        {
            get
            {
                if (SourceBatchItem != null)
                    return SourceBatchItem.ID;
                else
                    return -1; //not in database                
            }
        }

        /// <summary>
        /// Like most scalar properties here, the setter assigns and raises PropertyChanged only
        /// when the value differs. Setting the same value again raises no event.
        /// </summary>
        public short Position
        {
            get { return m_Position; }
            set
            {
                if (m_Position != value)
                {
                    m_Position = value;
                    OnPropertyChanged("Position");
                }
            }
        }
        /// <summary>
        /// Swapping the collection moves the CollectionChanged subscription from the old instance
        /// to the new one and raises PropertyChanged. Replacing the collection does not set
        /// SendToChanged by itself; only content changes on a hooked collection do.
        /// </summary>
        public ICtrlObservableCollection<ICtrlBin> SendToBins
        {
            get { return m_SendToBins; }
            set
            {
                if (m_SendToBins != value)
                {
                    if (m_SendToBins != null)
                        m_SendToBins.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(m_SendToBins_CollectionChanged);

                    m_SendToBins = value;

                    if (m_SendToBins != null)
                        m_SendToBins.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(m_SendToBins_CollectionChanged);

                    OnPropertyChanged("SendToBins");
                }
            }
        }
        /// <summary>
        /// Nearline destinations hold directories. To resolves each one against the directory
        /// hierarchy and not against the bin hierarchy.
        /// </summary>
        public ICtrlObservableCollection<ICtrlDirectory> SendToNearlines
        {
            get { return m_SendToNearlines; }
            set
            {
                if (m_SendToNearlines != value)
                {
                    if (m_SendToNearlines != null)
                        m_SendToNearlines.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(m_SendToNearlines_CollectionChanged);

                    m_SendToNearlines = value;

                    if (m_SendToNearlines != null)
                        m_SendToNearlines.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(m_SendToNearlines_CollectionChanged);

                    OnPropertyChanged("SendToNearlines");
                }
            }
        }        
        /// <summary>
        /// Unlike bins and nearlines, targets need no path lookup: To builds their path directly
        /// from the target type and name.
        /// </summary>
        public ICtrlObservableCollection<ICtrlTarget> SendToTargets
        {
            get { return m_SendToTargets; }
            set
            {
                if (m_SendToTargets != value)
                {
                    if (m_SendToTargets != null)
                        m_SendToTargets.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(m_SendToTargets_CollectionChanged);

                    m_SendToTargets = value;

                    if (m_SendToTargets != null)
                        m_SendToTargets.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(m_SendToTargets_CollectionChanged);

                    OnPropertyChanged("SendToTargets");
                }
            }
        }

        /// <summary>
        /// Each of the three default-destination flags marks SendToChanged on a real change, so
        /// SendToChanged also covers these booleans and not only the three collections.
        /// </summary>
        public bool SendToDefaultArchive
        {
            get { return m_SendToDefaultArchive; }
            set
            {
                if (m_SendToDefaultArchive != value)
                {
                    m_SendToDefaultArchive = value;
                    SendToChanged = true;
                    OnPropertyChanged("SendToDefaultArchive");
                }
            }
        }
        public bool SendToDefaultBin
        {
            get { return m_SendToDefaultBin; }
            set
            {
                if (m_SendToDefaultBin != value)
                {
                    m_SendToDefaultBin = value;
                    SendToChanged = true;
                    OnPropertyChanged("SendToDefaultBin");
                }
            }
        }
        public bool SendToDefaultPlaylist
        {
            get { return m_SendToDefaultPlaylist; }
            set
            {
                if (m_SendToDefaultPlaylist != value)
                {
                    m_SendToDefaultPlaylist = value;
                    SendToChanged = true;
                    OnPropertyChanged("SendToDefaultPlaylist");
                }
            }
        }
        public short DigitizePosition
        {
            get { return m_DigitizePosition; }
            set
            {
                if (m_DigitizePosition != value)
                {
                    m_DigitizePosition = value;
                    OnPropertyChanged("DigitizePosition");
                }
            }
        }

        public string ClipName
        {
            get { return m_ClipName; }
            set
            {
                if (m_ClipName != value)
                {
                    m_ClipName = value;
                    OnPropertyChanged("ClipName");
                }
            }
        }
        public string TapeID
        {
            get { return m_TapeID; }
            set
            {
                if (m_TapeID != value)
                {
                    m_TapeID = value;
                    OnPropertyChanged("TapeID");
                }
            }
        }
        public string VarID
        {
            get { return m_VarID; }
            set
            {
                if (m_VarID != value)
                {
                    m_VarID = value;
                    OnPropertyChanged("VarID");
                }
            }
        }
        public string UmID
        {
            get { return m_UmID; }
            set
            {
                if (m_UmID != value)
                {
                    m_UmID = value;
                    OnPropertyChanged("UmID");
                }
            }
        }
        public byte Level
        {
            get { return m_Level; }
            set
            {
                if (m_Level != value)
                {
                    m_Level = value;
                    OnPropertyChanged("Level");
                }
            }
        }
        public CIPRemoteConstants.FillAndKeyType Type 
        { 
            get { return m_Type;} 
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    OnPropertyChanged("Type");
                }
            } 
        }
        /// <summary>
        /// Compares by reference, so assigning a different object with the same timecode still
        /// counts as a change. The setter re-subscribes to the new object and sets TcInChanged.
        /// Edits made inside the current object reach the flag through m_TcIn_PropertyChanged.
        /// </summary>
        public TimeCodeGlobalInfo TcIn 
        { 
            get { return m_TcIn; }
            set
            {
                if (!object.ReferenceEquals(m_TcIn, value))
                {
                    if (m_TcIn != null)
                        m_TcIn.PropertyChanged -= new PropertyChangedEventHandler(m_TcIn_PropertyChanged);

                    m_TcIn = value;

                    if (m_TcIn != null)
                        m_TcIn.PropertyChanged += new PropertyChangedEventHandler(m_TcIn_PropertyChanged);

                    TcInChanged = true;
                    OnPropertyChanged("TcIn");
                }
            } 
        }
        /// <summary>
        /// Works the same way as TcIn, setting TcOutChanged on replacement and hooking
        /// m_TcOut_PropertyChanged.
        /// </summary>
        public TimeCodeGlobalInfo TcOut 
        { 
            get { return m_TcOut; }
            set
            {
                if(!object.ReferenceEquals(m_TcOut, value))
                {
                    if (m_TcOut != null)
                        m_TcOut.PropertyChanged -= new PropertyChangedEventHandler(m_TcOut_PropertyChanged);

                    m_TcOut = value;

                    if (m_TcOut != null)
                        m_TcOut.PropertyChanged += new PropertyChangedEventHandler(m_TcOut_PropertyChanged);

                    TcOutChanged = true;
                    OnPropertyChanged("TcOut");
                }            
            } 
        }
        /// <summary>
        /// The only scalar property with its own change flag. Setting the same duration again
        /// leaves DurationChanged untouched.
        /// </summary>
        public int Duration 
        {
            get { return m_Duration; }
            set
            {
                if(m_Duration != value)
                {
                    m_Duration = value;
                    DurationChanged = true;
                    OnPropertyChanged("Duration");               
                }
            }
        }
        public CIPRemoteConstants.VtrBatchStatus Status
        {
            get { return m_Status; }
            set
            {
                if (m_Status != value)
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }
        public CIPRemoteConstants.LSM_Video VideoFormat
        {
            get
            {
                return m_VideoFormat;
            }
            set
            {
                if (value != m_VideoFormat)
                {
                    m_VideoFormat = value;
                    OnPropertyChanged("VideoFormat");
                }
            }
        }
        public string ErrorMessage
        {
            get
            {
                return m_ErrorMessage;
            }
            set
            {
                if (value != m_ErrorMessage)
                {
                    m_ErrorMessage = value;
                    OnPropertyChanged("ErrorMessage");
                }
            }
        }

        public string ClipNameFormatString
        {
            get
            {
                return m_ClipNameFormatString;
            }
            set
            {
                if (m_ClipNameFormatString != value)
                {
                    m_ClipNameFormatString = value;
                    OnPropertyChanged("ClipNameFormatString");
                }
            }
        }
        public short Guardband
        {
            get
            {
                return m_Guardband;
            }
            set
            {
                if (m_Guardband != value)
                {
                    m_Guardband = value;
                    OnPropertyChanged("Guardband");
                }
            }
        }
        public bool UsePostfixNameCounter
        {
            get
            {
                return m_UsePostfixNameCounter;
            }
            set
            {
                if (m_UsePostfixNameCounter != value)
                {
                    m_UsePostfixNameCounter = value;
                    OnPropertyChanged("UsePostfixNameCounter");
                }
            }
        }
        /// <summary>
        /// Unlike the collections and timecodes, no handler is attached here, so keyword edits set
        /// no change flag.
        /// </summary>
        public ICtrlKeywordPanel CtrlKeywordPanel
        {
            get { return m_CtrlKeywordPanel; }
            set
            {
                if (m_CtrlKeywordPanel != value)
                {
                    m_CtrlKeywordPanel = value;
                    OnPropertyChanged("CtrlKeywordPanel");
                }
            }
        }

        /// <summary>
        /// Content changes in the group list set GroupsChanged through m_Groups_CollectionChanged.
        /// </summary>
        public ICtrlObservableCollection<ICtrlUser> Groups
        {
            get { return m_Groups; }
            set
            {
                if (m_Groups != value)
                {
                    if (m_Groups != null)
                        m_Groups.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(m_Groups_CollectionChanged);

                    m_Groups = value;

                    if (m_Groups != null)
                        m_Groups.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(m_Groups_CollectionChanged);

                    OnPropertyChanged("Groups");
                }
            }
        }

        /// <summary>
        /// Defaults to TC_USER through the field initializer until From, SetInternal or a caller
        /// assigns another value.
        /// </summary>
        public CIPRemoteConstants.TC_PRIMARY PrimaryTC
        {
            get { return m_PrimaryTC; }
            set
            {
                if (m_PrimaryTC != value)
                {
                    m_PrimaryTC = value;
                    OnPropertyChanged("PrimaryTC");
                }
            }
        }
        public CIPRemoteConstants.VtrJobType Job
        {
            get { return m_Job; }
            set
            {
                if (m_Job != value)
                {
                    m_Job = value;
                    OnPropertyChanged("Job");
                }
            }
        }

        #endregion
        #region ICtrlBatchItemPrivate

        /// <summary>
        /// The logic item this control item mirrors. From sets it to a clone of its argument,
        /// SetInternal shares the other item's reference, and To creates it if it is still null.
        /// </summary>
        public ILogicBatchItem SourceBatchItem { get; set; }

        #endregion
        #region ICtrlBatchItemInternal

        /// <summary>
        /// Copies another control item into this one through the public setters, so PropertyChanged
        /// and the change flags fire as for a user edit. Any exception is logged and the copy stops
        /// part way.
        /// </summary>
        public override void SetInternal(ICtrlBatchItemInternal _obj)
        {
            try
            {
                // The argument is cast with as, so it must implement ICtrlBatchItemPrivate to
                // supply SourceBatchItem and the other members.
                ICtrlBatchItemPrivate batchItem = _obj as ICtrlBatchItemPrivate;
                // The logic item is shared by reference, not cloned. A later To on either item
                // writes into the same object.
                SourceBatchItem = batchItem.SourceBatchItem;
                Position = batchItem.Position;
                DigitizePosition = batchItem.DigitizePosition;
                ClipName = batchItem.ClipName;
                TapeID = batchItem.TapeID;
                VarID = batchItem.VarID;
                UmID = batchItem.UmID;
                Level = batchItem.Level;
                Type = batchItem.Type;
                // The timecodes are cloned so the two items never share a TimeCodeGlobalInfo,
                // whose PropertyChanged would otherwise set flags on both.
                TcIn = (TimeCodeGlobalInfo)batchItem.TcIn.Clone();
                TcOut = (TimeCodeGlobalInfo)batchItem.TcOut.Clone();
                Duration = batchItem.Duration;
                Status = batchItem.Status;
                VideoFormat = batchItem.VideoFormat;
                PrimaryTC = batchItem.PrimaryTC;
                Job = batchItem.Job;
                ErrorMessage = batchItem.ErrorMessage;
                ClipNameFormatString = batchItem.ClipNameFormatString;
                Guardband = batchItem.Guardband;
                UsePostfixNameCounter = batchItem.UsePostfixNameCounter;

                ((CtrlKeywordList.ICtrlKeywordPanelInternal)CtrlKeywordPanel).Keywords.Clear();
                // Keywords are cloned one by one into this panel's list after it is cleared, so
                // edits to one item's keywords do not show in the other's.
                foreach (ICtrlKeyword ctrlKeyword in ((CtrlKeywordList.ICtrlKeywordPanelInternal)batchItem.CtrlKeywordPanel).Keywords)
                {
                    ((CtrlKeywordList.ICtrlKeywordPanelInternal)CtrlKeywordPanel).Keywords.Add((ICtrlExchangeKeyword)ctrlKeyword.Clone());
                }

                SendToDefaultArchive = batchItem.SendToDefaultArchive;
                SendToDefaultBin = batchItem.SendToDefaultBin;
                SendToDefaultPlaylist = batchItem.SendToDefaultPlaylist;

                // Bins, nearlines and targets are added as the same object references the source
                // holds. Only the lists are new.
                SendToBins.Clear();
                foreach (ICtrlBin item in batchItem.SendToBins)
                {
                    SendToBins.Add(item);
                }

                SendToNearlines.Clear();
                foreach (ICtrlDirectory item in batchItem.SendToNearlines)
                {
                    SendToNearlines.Add(item);
                }

                SendToTargets.Clear();
                foreach (ICtrlTarget item in batchItem.SendToTargets)
                {
                    SendToTargets.Add(item);
                }

                // Groups, unlike the send-to collections, are copied as clones of each user.
                Groups.Clear();
                foreach (ICtrlUser item in batchItem.Groups)
                {
                    Groups.Add((ICtrlUser)item.Clone());
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(cContextInfo, e);
            }
        }

        /// <summary>
        /// Loads this item from a logic batch item. The scalar fields are copied, and keywords,
        /// send-to destinations and groups are rebuilt as control objects made by CtrlFactory. Any
        /// exception is logged and the rest of the load is skipped.
        /// </summary>
        public override void From(ILogicBatchItem _sourceBatchItem)
        {
            try
            {
                // Stores a clone of the argument, so edits made through To land in this copy
                // rather than in the caller's object.
                SourceBatchItem = (ILogicBatchItem)_sourceBatchItem.Clone();

                Position = SourceBatchItem.Position;
                DigitizePosition = SourceBatchItem.DigitizePosition;
                ClipName = SourceBatchItem.ClipName;
                TapeID = SourceBatchItem.TapeID;
                VarID = SourceBatchItem.VarID;
                UmID = SourceBatchItem.UmID;
                Level = SourceBatchItem.Level;
                Type = SourceBatchItem.Type;
                // The stored logic timecode is wrapped in a new TimeCodeGlobalInfo with
                // TimeCode.Empty and TC_ORIGINAL. Because the object is new, the setter always
                // sets TcInChanged, and TcOutChanged on the next line.
                TcIn = new TimeCodeGlobalInfo(SourceBatchItem.TcIn, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_ORIGINAL);
                TcOut = new TimeCodeGlobalInfo(SourceBatchItem.TcOut, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_ORIGINAL);
                Duration = SourceBatchItem.Duration;
                Status = SourceBatchItem.Status;
                VideoFormat = SourceBatchItem.VideoFormat;
                ErrorMessage = SourceBatchItem.ErrorMessage;
                PrimaryTC = SourceBatchItem.PrimaryTC;
                Job = SourceBatchItem.Job;
                ClipNameFormatString = SourceBatchItem.ClipNameFormatString;
                Guardband = SourceBatchItem.Guardband;
                UsePostfixNameCounter = SourceBatchItem.UsePostfixNameCounter;

                ((CtrlKeywordList.ICtrlKeywordPanelInternal)CtrlKeywordPanel).Keywords.Clear();
                // Each logic keyword becomes a new control keyword through the factory and From,
                // replacing whatever the panel held.
                ICtrlKeywordInternal keyword;
                foreach (ILogicKeyword logicKeyword in SourceBatchItem.Keywords)
                {
                    keyword = (ICtrlKeywordInternal)CtrlFactory.Instance.CreateICtrlKeyword(cContextInfo);
                    keyword.From(logicKeyword);
                    ((CtrlKeywordList.ICtrlKeywordPanelInternal)CtrlKeywordPanel).Keywords.Add((ICtrlExchangeKeyword)keyword);
                }

                // All destinations are cleared first, because the loop below can only turn the
                // default flags on and only adds to the collections.
                SendToDefaultArchive = false;
                SendToDefaultBin = false;
                SendToDefaultPlaylist = false;
                SendToBins.Clear();
                SendToNearlines.Clear();
                SendToTargets.Clear();

                bool sendToDefaultArchive, sendToDefaultBin, sendToDefaultPlaylist;
                ReturnCodeGeneric<ILogicSendTo> result;
                ILogicSendTo logicSendTo;

                ICtrlBinInternal ctrlBin;
                ICtrlInternalDirectory ctrlDirectory;
                ICtrlTargetInternal ctrlTarget;
                // Each logic send-to record reports which default flags it carries and may also
                // return one concrete destination. The flags are OR-ed across records: with
                // records saying (archive) and (bin), both SendToDefaultArchive and
                // SendToDefaultBin end up true.
                foreach (ILogicBatchItemSendTo sendTo in SourceBatchItem.SendTo)
                {
                    sendToDefaultArchive = false;
                    sendToDefaultBin = false;
                    sendToDefaultPlaylist = false;
                    result = sendTo.GetSendItem(out sendToDefaultArchive, out sendToDefaultBin, out sendToDefaultPlaylist);
                    // A record whose GetSendItem result is not OK adds neither flags nor a
                    // destination.
                    if (result == ReturnCode.OK)
                    {
                        if (sendToDefaultArchive)
                            SendToDefaultArchive = true;
                        if (sendToDefaultBin)
                            SendToDefaultBin = true;
                        if (sendToDefaultPlaylist)
                            SendToDefaultPlaylist = true;

                        logicSendTo = result.ReturnValue;
                        if (logicSendTo != null)
                        {
                            // The runtime type of the returned destination decides its collection:
                            // bin, directory (nearline) or target. Any other type is ignored.
                            if (logicSendTo is ILogicBin)
                            {
                                ctrlBin = (ICtrlBinInternal)CtrlFactory.Instance.CreateICtrlBin(cContextInfo);
                                ctrlBin.From((ILogicBin)logicSendTo);
                                SendToBins.Add(ctrlBin);
                            }
                            else if (logicSendTo is ILogicDirectory)
                            {
                                ctrlDirectory = (ICtrlInternalDirectory)CtrlFactory.Instance.CreateICtrlDirectory(cContextInfo);
                                ctrlDirectory.From((ILogicDirectory)logicSendTo);
                                SendToNearlines.Add(ctrlDirectory);
                            }
                            else if (logicSendTo is ILogicTarget)
                            {
                                ctrlTarget = (ICtrlTargetInternal)CtrlFactory.Instance.CreateICtrlTarget(cContextInfo);
                                ctrlTarget.From((ILogicTarget)logicSendTo);
                                SendToTargets.Add(ctrlTarget);
                            }
                        }
                    }
                }

                // Each logic user is converted to a control user through the factory and From.
                Groups.Clear();
                ICtrlUserInternal user;
                foreach(ILogicUser logicUser in SourceBatchItem.Groups)
                {
                    user = (ICtrlUserInternal)CtrlFactory.Instance.CreateICtrlUser(cContextInfo);
                    user.From(logicUser);
                    Groups.Add(user);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(cContextInfo, e);
            }
        }
        /// <summary>
        /// Writes this item into SourceBatchItem and returns it. Keywords, send-to records and
        /// groups are cleared and rebuilt from the current state. If an exception occurs it is
        /// logged, and the possibly half-written logic item is still returned.
        /// </summary>
        public override ILogicBatchItem To()
        {            
            try
            {
                // With no source yet, a new logic item is created. ID then reports that item's ID
                // instead of -1 for the send-to records below.
                if (SourceBatchItem == null)
                    SourceBatchItem = LogicFactory.Instance.CreateILogicBatchItem("CtrlBatchItem.To");
                
                SourceBatchItem.Position = Position;
                SourceBatchItem.DigitizePosition = DigitizePosition;
                SourceBatchItem.ClipName = ClipName;
                SourceBatchItem.TapeID = TapeID;
                SourceBatchItem.VarID = VarID;
                SourceBatchItem.UmID = UmID;
                SourceBatchItem.Level = Level;
                SourceBatchItem.Type = Type;
                // Only the primary timecode of each TimeCodeGlobalInfo is cloned into the logic
                // item.
                SourceBatchItem.TcIn = (TimeCode)TcIn.PrimaryTc.Clone();
                SourceBatchItem.TcOut = (TimeCode)TcOut.PrimaryTc.Clone();
                SourceBatchItem.Duration = Duration;
                SourceBatchItem.Status = Status;
                SourceBatchItem.VideoFormat = VideoFormat;
                SourceBatchItem.ErrorMessage = ErrorMessage;
                SourceBatchItem.PrimaryTC = PrimaryTC;
                SourceBatchItem.Job = Job;
                SourceBatchItem.ClipNameFormatString = ClipNameFormatString;
                SourceBatchItem.Guardband = Guardband;
                SourceBatchItem.UsePostfixNameCounter = UsePostfixNameCounter;

                // Each panel keyword is cast to ICtrlKeywordInternal and converted with its own
                // To.
                SourceBatchItem.Keywords.Clear();
                foreach (ICtrlKeywordInternal keyword in ((CtrlKeywordList.ICtrlKeywordPanelInternal)CtrlKeywordPanel).Keywords)
                {
                    SourceBatchItem.Keywords.Add(keyword.To());
                }

                // Send-to records are rebuilt in a fixed order: default archive, default bin,
                // default playlist, then bins, nearlines and targets.
                SourceBatchItem.SendTo.Clear();
                ILogicBatchItemSendTo sendTo;
                ReturnCodeGeneric<string> result;
                ILogicBatchItemSendTo itemSendTo;
                ReturnCodeGeneric<string> fullPathResult;
                ILogicBatchItemSendTo targetSendTo;
                // The default archive record uses a fixed placeholder path, SendItemID -1 and an
                // empty value.
                if (SendToDefaultArchive)
                {
                    sendTo = LogicFactory.Instance.CreateILogicBatchItemSendTo(cContextInfo);
                    sendTo.VtrBatchItemID = ID;
                    sendTo.SendItemType = CIPRemoteConstants.VtrBatchItemSentToType.VTR_BATCH_ITEM_SENT_TO_TYPE_DEFAULT_ARCHIVE;
                    sendTo.SendItemFullPath = "$DEFAULT ARCHIVE$";
                    sendTo.SendItemID = -1;
                    sendTo.SendItemValue = "";
                    SourceBatchItem.SendTo.Add(sendTo);
                }
                // The default bin record takes its ID, and its name when present, from the user
                // manager's DefaultBin. If there is no default bin or its ID is null, both fields
                // are left as the factory created them, but the record is still added.
                if (SendToDefaultBin)
                {
                    sendTo = LogicFactory.Instance.CreateILogicBatchItemSendTo(cContextInfo);
                    sendTo.VtrBatchItemID = ID;
                    sendTo.SendItemType = CIPRemoteConstants.VtrBatchItemSentToType.VTR_BATCH_ITEM_SENT_TO_TYPE_BIN;
                    sendTo.SendItemFullPath = "$DEFAULT BIN$";
                    if (LogicStatic.Instance.UserManagerStatic.DefaultBin != null && !LogicStatic.Instance.UserManagerStatic.DefaultBin.ID.IsNull)
                    {
                        sendTo.SendItemID = LogicStatic.Instance.UserManagerStatic.DefaultBin.ID.Value;
                        if (!LogicStatic.Instance.UserManagerStatic.DefaultBin.Name.IsNull)
                        {
                            sendTo.SendItemValue = LogicStatic.Instance.UserManagerStatic.DefaultBin.Name.Value;
                        }
                    }
                    SourceBatchItem.SendTo.Add(sendTo);
                }
                // Handled like the default bin, but with the user manager's DefaultPlaylist and
                // the playlist sent-to type.
                if (SendToDefaultPlaylist)
                {
                    sendTo = LogicFactory.Instance.CreateILogicBatchItemSendTo(cContextInfo);
                    sendTo.VtrBatchItemID = ID;
                    sendTo.SendItemType = CIPRemoteConstants.VtrBatchItemSentToType.VTR_BATCH_ITEM_SENT_TO_TYPE_PLAYLIST;
                    sendTo.SendItemFullPath = "$DEFAULT PLAYLIST$";
                    if (LogicStatic.Instance.UserManagerStatic.DefaultPlaylist != null && !LogicStatic.Instance.UserManagerStatic.DefaultPlaylist.ID.IsNull)
                    {
                        sendTo.SendItemID = LogicStatic.Instance.UserManagerStatic.DefaultPlaylist.ID.Value;
                        if (!LogicStatic.Instance.UserManagerStatic.DefaultPlaylist.Name.IsNull)
                        {
                            sendTo.SendItemValue = LogicStatic.Instance.UserManagerStatic.DefaultPlaylist.Name.Value;
                        }
                    }
                    SourceBatchItem.SendTo.Add(sendTo);
                }
                // A bin record is added only when GetFullPath finds the bin in the hierarchy.
                // Otherwise an error is logged and the bin is left out of the logic item.
                foreach (ICtrlBin bin in SendToBins)
                {
                    sendTo = LogicFactory.Instance.CreateILogicBatchItemSendTo(cContextInfo);
                    sendTo.VtrBatchItemID = ID;
                    sendTo.SendItemType = CIPRemoteConstants.VtrBatchItemSentToType.VTR_BATCH_ITEM_SENT_TO_TYPE_BIN;

                    // The search starts at the children of the first root node, so that root's own
                    // name never appears in the path. A bin found as Root/News/Daily yields
                    // "$BIN$/News/Daily".
                    result = GetFullPath(bin, CtrlStatic.Instance.CtrlLogicBinSL.BinHierarchy.Childs[0].Childs);
                    if (result == ReturnCode.OK)
                    {
                        sendTo.SendItemFullPath = "$BIN$" + result.ReturnValue;
                        sendTo.SendItemID = bin.ID;
                        sendTo.SendItemValue = bin.Name;
                        SourceBatchItem.SendTo.Add(sendTo);
                    }
                    else
                        InfraStaticPublic.Instance.Log.AddError(cContextInfo, string.Format("Vtr Controler batch item creation: failed to get the full path for bin '{0}', bin not added to batch item",bin.Name));                    
                }
                // Nearlines follow the same rule as bins, searching the network directory
                // hierarchy under its first root. An unresolved directory is logged and skipped.
                foreach (ICtrlDirectory directory in SendToNearlines)
                {
                    itemSendTo = LogicFactory.Instance.CreateILogicBatchItemSendTo(cContextInfo);
                    itemSendTo.VtrBatchItemID = ID;
                    itemSendTo.SendItemType = CIPRemoteConstants.VtrBatchItemSentToType.VTR_BATCH_ITEM_SENT_TO_TYPE_NEARLINE;

                    fullPathResult = GetFullPath(directory, CtrlStatic.Instance.CtrlLogicNetworkSL.DirectoryHierarchy.Childs[0].Childs);
                    if (fullPathResult == ReturnCode.OK)
                    {
                        itemSendTo.SendItemFullPath = "$NEARLINE$" + fullPathResult.ReturnValue;
                        itemSendTo.SendItemID = directory.ID;
                        itemSendTo.SendItemValue = directory.Name;
                        SourceBatchItem.SendTo.Add(itemSendTo);
                    }
                    else
                        InfraStaticPublic.Instance.Log.AddError(cContextInfo, string.Format("Vtr Controler batch item creation: failed to get the full path for nearline '{0}', nearline not added to batch item",directory.Name));
                }
                // Target records need no path lookup, and every target in the collection is added.
                foreach (ICtrlTarget target in SendToTargets)
                {
                    targetSendTo = LogicFactory.Instance.CreateILogicBatchItemSendTo(cContextInfo);
                    targetSendTo.VtrBatchItemID = ID;                                        
                    // Each target type has its own sent-to type and path prefix, with the target
                    // name appended after a slash. A type not listed here leaves SendItemType and
                    // SendItemFullPath as the factory created them, while ID and name are still
                    // set.
                    switch (target.Type)
                    {
                        case CIPRemoteConstants.XFileBackupType.ENUM_XFILE_BACKUP_TYPE_BRAVEREN:
                            targetSendTo.SendItemType = CIPRemoteConstants.VtrBatchItemSentToType.VTR_BATCH_ITEM_SENT_TO_TYPE_BRAVEREN;
                            targetSendTo.SendItemFullPath = "$BRAVEREN$/" + target.Name;
                            break;
                        case CIPRemoteConstants.XFileBackupType.ENUM_XFILE_BACKUP_TYPE_CLEAN_EDIT:
                            targetSendTo.SendItemType = CIPRemoteConstants.VtrBatchItemSentToType.VTR_BATCH_ITEM_SENT_TO_TYPE_CLEAN_EDIT;
                            targetSendTo.SendItemFullPath = "$CLEAN EDIT$/" + target.Name;
                            break;
                        case CIPRemoteConstants.XFileBackupType.ENUM_XFILE_BACKUP_TYPE_FCP:
                            targetSendTo.SendItemType = CIPRemoteConstants.VtrBatchItemSentToType.VTR_BATCH_ITEM_SENT_TO_TYPE_FCP;
                            targetSendTo.SendItemFullPath = "$FCP$/" + target.Name;
                            break;
                        case CIPRemoteConstants.XFileBackupType.ENUM_XFILE_BACKUP_TYPE_INTERPLAY_GROUP:
                            targetSendTo.SendItemType = CIPRemoteConstants.VtrBatchItemSentToType.VTR_BATCH_ITEM_SENT_TO_TYPE_INTERPLAY_GROUP;
                            targetSendTo.SendItemFullPath = "IPCLIPMANAGER_SEND_TO_TARGET_GROUP/" + target.Name;
                            break;
                        case CIPRemoteConstants.XFileBackupType.ENUM_XFILE_BACKUP_TYPE_IP_CLIP_MANAGER:
                            targetSendTo.SendItemType = CIPRemoteConstants.VtrBatchItemSentToType.VTR_BATCH_ITEM_SENT_TO_TYPE_TARGET;
                            targetSendTo.SendItemFullPath = "$TARGET$/" + target.Name;
                            break;
                        case CIPRemoteConstants.XFileBackupType.ENUM_XFILE_BACKUP_TYPE_MEDIA_EXCHANGE:
                            targetSendTo.SendItemType = CIPRemoteConstants.VtrBatchItemSentToType.VTR_BATCH_ITEM_SENT_TO_TYPE_XML_REFERENCING;
                            targetSendTo.SendItemFullPath = "$XML REFERENCING$/" + target.Name;
                            break;
                        case CIPRemoteConstants.XFileBackupType.ENUM_XFILE_BACKUP_TYPE_XAM:
                            targetSendTo.SendItemType = CIPRemoteConstants.VtrBatchItemSentToType.VTR_BATCH_ITEM_SENT_TO_TYPE_XT;
                            targetSendTo.SendItemFullPath = "$XT$/" + target.Name;
                            break;
                    }
                    targetSendTo.SendItemID = target.ID;
                    targetSendTo.SendItemValue = target.Name;
                    SourceBatchItem.SendTo.Add(targetSendTo);
                }

                // Each group user is converted back with its own To.
                SourceBatchItem.Groups.Clear();
                foreach (ICtrlUserInternal user in Groups)
                {
                    SourceBatchItem.Groups.Add(user.To());
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(cContextInfo, e);
            }

            // Sits outside the try, so a value is returned even after a logged exception. It is
            // null only if creating the logic item itself failed.
            return SourceBatchItem;
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Depth-first search for a node whose item ID equals the requested ID, returning the path
        /// of node names from the given level down. For a tree A &gt; B &gt; C searching C, the
        /// level under B yields "/C", B's level adds "/B/C" and A's level adds "/A/B/C". The first
        /// match in sibling order wins. With no match, result stays the initial value built from
        /// null, which callers treat as failure because they check only for ReturnCode.OK.
        /// </summary>
        private ReturnCodeGeneric<string> GetFullPath(ICtrlSendTo _bin, ObservableCollection<ICtrlNestedSetTreeNode<ICtrlBin>> _binTree)
        {
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(null);
            try
            {
                ReturnCodeGeneric<string> resultPath;
                foreach (ICtrlNestedSetTreeNode<ICtrlBin> childBin in _binTree)
                {
                    // A match at this level ends the search. The leaf segment uses the searched
                    // item's own name, not the node's name.
                    if (childBin.Item.ID == _bin.ID)
                    {
                        result = new ReturnCodeGeneric<string>(ReturnCode.OK,"/"+_bin.Name);
                        break;
                    }
                    // Recurses into this node's children before moving to the next sibling, and
                    // prefixes this node's name only when the subtree returned OK.
                    resultPath = GetFullPath(_bin, childBin.Childs);
                    if (resultPath == ReturnCode.OK)
                    {
                        result = new ReturnCodeGeneric<string>(ReturnCode.OK, "/" + childBin.Item.Name + resultPath.ReturnValue);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(cContextInfo, e);
            }
            return result;
        }        
        /// <summary>
        /// The same search over the directory hierarchy, used for nearlines. The only difference is
        /// the node item type.
        /// </summary>
        private ReturnCodeGeneric<string> GetFullPath(ICtrlDirectory _dir, ObservableCollection<ICtrlNestedSetTreeNode<ICtrlDirectory>> _dirTree)
        {
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(null);
            try
            {
                ReturnCodeGeneric<string> resultPath;
                foreach (ICtrlNestedSetTreeNode<ICtrlDirectory> childDir in _dirTree)
                {
                    if (childDir.Item.ID == _dir.ID)
                    {
                        result = new ReturnCodeGeneric<string>(ReturnCode.OK, "/" + _dir.Name);
                        break;
                    }
                    resultPath = GetFullPath(_dir, childDir.Childs);
                    if (resultPath == ReturnCode.OK)
                    {
                        result = new ReturnCodeGeneric<string>(ReturnCode.OK, "/" + childDir.Item.Name + resultPath.ReturnValue);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(cContextInfo, e);
            }
            return result;
        }

        #endregion

        #region IEquatable<ILogicBatchItem> Members

        /// <summary>
        /// Equality with a logic item is delegated to SourceBatchItem. An item with no source
        /// equals nothing.
        /// </summary>
        public bool Equals(ILogicBatchItem other)
        {
            if (SourceBatchItem != null)
                return SourceBatchItem.Equals(other);
            else
                return false;
        }

        #endregion

        #region Override

        /// <summary>
        /// A control batch item is compared through its SourceBatchItem, which requires it to be a
        /// BatchItem for the cast. A logic item is compared directly, and anything else falls back
        /// to the base comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ICtrlBatchItem)
                return Equals(((BatchItem)obj).SourceBatchItem);
            else
                if (obj is ILogicBatchItem)
                    return Equals((ILogicBatchItem)obj);
                else
                    return base.Equals(obj);
        }

        #endregion

        /// <summary>
        /// Any add, remove or reset on the group list marks GroupsChanged. The event arguments are
        /// not inspected.
        /// </summary>
        void m_Groups_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            GroupsChanged = true;
        }
        /// <summary>
        /// All three send-to collections share the single SendToChanged flag, so a change in any
        /// one of them sets it.
        /// </summary>
        private void m_SendToTargets_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SendToChanged = true;
        }
        private void m_SendToNearlines_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SendToChanged = true;
        }
        void m_SendToBins_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SendToChanged = true;
        }
        /// <summary>
        /// Fires for any property change inside the current TcIn object, for example an edited
        /// timecode value, which the TcIn setter alone would not catch.
        /// </summary>
        private void m_TcIn_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                TcInChanged = true;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(cContextInfo, ex);
            }
        }
        private void m_TcOut_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                TcOutChanged = true;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(cContextInfo, ex);
            }
        }

        /// <summary>
        /// Clears only the five change flags. It is called at the end of construction and is public
        /// so callers can mark the current state as unchanged, for example after From, whose
        /// timecode assignments set the flags.
        /// </summary>
        public void ResetChanged()
        {
            GroupsChanged = false;
            SendToChanged = false;
            TcInChanged = false;
            TcOutChanged = false;
            DurationChanged = false;
        }

        #region Members

        /// <summary>
        /// Backing fields for the properties above. Most are private, but three are public and can
        /// be written without raising PropertyChanged.
        /// </summary>
        private ICtrlKeywordPanel m_CtrlKeywordPanel;

        private ICtrlObservableCollection<ICtrlBin> m_SendToBins;
        private ICtrlObservableCollection<ICtrlDirectory> m_SendToNearlines;
        private ICtrlObservableCollection<ICtrlTarget> m_SendToTargets;

        private bool m_SendToDefaultArchive;
        private bool m_SendToDefaultBin;
        private bool m_SendToDefaultPlaylist;
        private short m_Position;
        private short m_DigitizePosition;
        private string m_ClipName;
        private string m_TapeID;
        private string m_VarID;
        private string m_UmID;
        private byte m_Level;
        private CIPRemoteConstants.FillAndKeyType m_Type;
        private TimeCodeGlobalInfo m_TcIn;
        private TimeCodeGlobalInfo m_TcOut;
        private int m_Duration;
        /// <summary>
        /// Defaults to true, so a new item uses the postfix name counter unless told otherwise.
        /// </summary>
        public bool m_UsePostfixNameCounter = true;
        private CIPRemoteConstants.VtrBatchStatus m_Status;
        private CIPRemoteConstants.LSM_Video m_VideoFormat;
        private string m_ErrorMessage;
        public string m_ClipNameFormatString;
        public short m_Guardband;
        
        private ICtrlObservableCollection<ICtrlUser> m_Groups;

        private CIPRemoteConstants.VtrJobType m_Job;
        private bool m_IsSelected;

        private CIPRemoteConstants.TC_PRIMARY m_PrimaryTC = CIPRemoteConstants.TC_PRIMARY.TC_USER;

        #endregion
        #region IDisposable Methods

        /// <summary>
        /// Detaches from both timecodes, hands the keyword panel back to the factory for
        /// destruction, and nulls the collections before calling the base Dispose. Exceptions are
        /// logged, and the base Dispose still runs.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
            try
            {
                if (m_TcIn != null)
                    m_TcIn.PropertyChanged -= new PropertyChangedEventHandler(m_TcIn_PropertyChanged);
                if (m_TcOut != null)
                    m_TcOut.PropertyChanged -= new PropertyChangedEventHandler(m_TcOut_PropertyChanged);
                if (CtrlKeywordPanel != null)
                {
                    CtrlFactory.Instance.Destroy(CtrlKeywordPanel, ControlerManagementItemOrigin.Controler);
                    CtrlKeywordPanel = null;
                }
                
                // Setting each collection to null through its setter removes this item's
                // CollectionChanged handler from the old collection, so the collection no longer
                // keeps a reference to this item.
                SendToBins = null;
                SendToNearlines = null;
                SendToTargets = null;
                
                Groups = null;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(cContextInfo, e);
            }
            base.Dispose(_explicit);
        }

        #endregion

        #region ICtrlBatchItem Members


        /// <summary>
        /// A plain notifying property for selection state with no change flag. None of From, To or
        /// SetInternal copies it.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return m_IsSelected;
            }
            set
            {
                if (m_IsSelected != value)
                {
                    m_IsSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        #endregion
    }
}
