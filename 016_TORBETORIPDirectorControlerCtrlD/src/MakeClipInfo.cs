/*
 * Holds a set of flags and selection collections and exchanges four of the flags with the
 * logic-layer ILogicMakeClipInfo. The constructor and From both call Reset, which sets every flag
 * to false and installs new collections. Each collection setter moves its CollectionChanged
 * handler from the old collection to the new one, so edits inside a collection re-raise
 * PropertyChanged under the property's name. SelectedBin and SelectedBins are kept in step under a
 * lock: SelectedBin follows the first element of SelectedBins, and setting SelectedBin rewrites
 * the list to hold just that bin. Dispose sets the collections to null through their setters to
 * unhook the handlers.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicClip;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Unlike DCProduction, it takes a single type argument and keeps the logic object it is given
    /// rather than a clone.
    /// </summary>
    internal class MakeClipInfo
        : DataBase<ILogicMakeClipInfo>,
    ICtrlMakeClipInfoInternal
    {
        /// <summary>
        /// Guards m_SelectedBins and m_SelectedBin while one is rewritten from the other. A C# lock
        /// is reentrant, so a nested update on the same thread, triggered by Clear or Add, does not
        /// deadlock.
        /// </summary>
        private object m_SelectedBinsLock = new object();

        public MakeClipInfo()
        {
            // Reset must run here so the collections exist and carry their change handlers before
            // any caller reads them.
            Reset();
        }

        /// <summary>
        /// Assigns through the setters, so each new collection gets its handler and the previous
        /// one loses it. SelectedBins is replaced before SelectedBin, which leaves m_SelectedBin
        /// already null, so the later assignment of null does nothing.
        /// </summary>
        private void Reset()
        {
            CanSpecifyLsmID = false;
            FullLsmIDNeeded = false;
            LsmIDRequired = false;
            ContainsHiResClip = false;
            IsFile = false;
            ReplaceInTimeline = false;
            // The three plain ObservableCollection instances are created directly; the other three
            // come from the control factory under the CtrlData name.
            GroupsPublished = new ObservableCollection<int>();
            SelectedXTs = new ObservableCollection<ICtrlStorageExtend>();
            SelectedGigabitXTs = new ObservableCollection<ICtrlStorageExtend>();
            SelectedTargets = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlTarget, ICtrlTargetInternal, ILogicTarget>("CtrlData");
            SelectedBins = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlBin, ICtrlBinInternal, ILogicBin>("CtrlData");
            SelectedBin = null;
            SelectedNearlines = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlDirectory, ICtrlInternalDirectory, ILogicDirectory>("CtrlData");
            SelectedDefaultArchive = false;
            SelectedDefaultPlaylist = false;
            SelectedDefaultBin = false;
            DisplayOnlyUserBin = false;
            ConserveSendTo = false;
        }

        #region ICtrlMakeClipInfo Members

        /// <summary>
        /// Each flag setter raises PropertyChanged only when the value changes.
        /// </summary>
        private bool m_CanSpecifyLsmID;
        public bool CanSpecifyLsmID
        {
            get { return m_CanSpecifyLsmID; }
            set
            {
                if (m_CanSpecifyLsmID != value)
                {
                    m_CanSpecifyLsmID = value;
                    OnPropertyChanged("CanSpecifyLsmID");
                }
            }
        }

        private bool m_FullLsmIDNeeded;
        public bool FullLsmIDNeeded
        {
            get { return m_FullLsmIDNeeded; }
            set
            {
                if (m_FullLsmIDNeeded != value)
                {
                    m_FullLsmIDNeeded = value;
                    OnPropertyChanged("FullLsmIDNeeded");
                }
            }
        }

        private bool m_LsmIDRequired;
        public bool LsmIDRequired
        {
            get { return m_LsmIDRequired; }
            set
            {
                if (m_LsmIDRequired != value)
                {
                    m_LsmIDRequired = value;
                    OnPropertyChanged("LsmIDRequired");
                }
            }
        }

        private bool m_ContainsHiResClip;
        public bool ContainsHiResClip
        {
            get { return m_ContainsHiResClip; }
            set
            {
                if (m_ContainsHiResClip != value)
                {
                    m_ContainsHiResClip = value;
                    OnPropertyChanged("ContainsHiResClip");
                }
            }
        }

        private bool m_IsFile;
        public bool IsFile
        {
            get { return m_IsFile; }
            set
            {
                if (m_IsFile != value)
                {
                    m_IsFile = value;
                    OnPropertyChanged("IsFile");
                }
            }
        }

        private bool m_ReplaceInTimeline;
        public bool ReplaceInTimeline
        {
            get { return m_ReplaceInTimeline; }
            set
            {
                if (m_ReplaceInTimeline != value)
                {
                    m_ReplaceInTimeline = value;
                    OnPropertyChanged("ReplaceInTimeline");
                }
            }
        }

        /// <summary>
        /// All six collection properties follow one pattern: the setter unhooks its handler from
        /// the previous collection, hooks it to the new one, then announces the property. The
        /// handler announces the same name for any change inside the collection. Without the
        /// unhook, a replaced collection would keep raising notices on this object.
        /// </summary>
        private ObservableCollection<int> m_GroupsPublished;
        public ObservableCollection<int> GroupsPublished
        {
            get { return m_GroupsPublished; }
            set
            {
                if (m_GroupsPublished != value)
                {
                    if (m_GroupsPublished != null)
                    {
                        m_GroupsPublished.CollectionChanged -= m_GroupsPublished_CollectionChanged;
                    }

                    m_GroupsPublished = value;

                    if (m_GroupsPublished != null)
                    {
                        m_GroupsPublished.CollectionChanged += m_GroupsPublished_CollectionChanged;
                    }

                    OnPropertyChanged("GroupsPublished");
                }
            }
        }

        void m_GroupsPublished_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("GroupsPublished");
        }

        private ObservableCollection<ICtrlStorageExtend> m_SelectedXTs;
        public ObservableCollection<ICtrlStorageExtend> SelectedXTs
        {
            get { return m_SelectedXTs; }
            set
            {
                if (m_SelectedXTs != value)
                {
                    if (m_SelectedXTs != null)
                    {
                        m_SelectedXTs.CollectionChanged -= m_SelectedXTs_CollectionChanged;
                    }

                    m_SelectedXTs = value;

                    if (m_SelectedXTs != null)
                    {
                        m_SelectedXTs.CollectionChanged += m_SelectedXTs_CollectionChanged;
                    }

                    OnPropertyChanged("SelectedXTs");
                }
            }
        }

        void m_SelectedXTs_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("SelectedXTs");
        }

        private ObservableCollection<ICtrlStorageExtend> m_SelectedGigabitXTs;
        public ObservableCollection<ICtrlStorageExtend> SelectedGigabitXTs
        {
            get { return m_SelectedGigabitXTs; }
            set
            {
                if (m_SelectedGigabitXTs != value)
                {
                    if (m_SelectedGigabitXTs != null)
                    {
                        m_SelectedGigabitXTs.CollectionChanged -= m_SelectedGigabitXTs_CollectionChanged;
                    }

                    m_SelectedGigabitXTs = value;

                    if (m_SelectedGigabitXTs != null)
                    {
                        m_SelectedGigabitXTs.CollectionChanged += m_SelectedGigabitXTs_CollectionChanged;
                    }
                    OnPropertyChanged("SelectedGigabitXTs");
                }
            }
        }

        void m_SelectedGigabitXTs_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("SelectedGigabitXTs");
        }

        private ICtrlObservableCollection<ICtrlTarget> m_SelectedTargets;
        public ICtrlObservableCollection<ICtrlTarget> SelectedTargets
        {
            get { return m_SelectedTargets; }
            set
            {
                if (m_SelectedTargets != value)
                {
                    if (m_SelectedTargets != null)
                    {
                        m_SelectedTargets.CollectionChanged -= m_SelectedTargets_CollectionChanged;
                    }

                    m_SelectedTargets = value;

                    if (m_SelectedTargets != null)
                    {
                        m_SelectedTargets.CollectionChanged += m_SelectedTargets_CollectionChanged;
                    }

                    OnPropertyChanged("SelectedTargets");
                }
            }
        }

        void m_SelectedTargets_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("SelectedTargets");
        }

        /// <summary>
        /// Unlike the other collections, replacing or editing SelectedBins also recomputes
        /// SelectedBin through SelectedBins_CollectionChanged.
        /// </summary>
        private ICtrlObservableCollection<ICtrlBin> m_SelectedBins;
        public ICtrlObservableCollection<ICtrlBin> SelectedBins
        {
            get { return m_SelectedBins; }
            set
            {
                if (m_SelectedBins != value)
                {
                    if (m_SelectedBins != null)
                    {
                        m_SelectedBins.CollectionChanged -= m_SelectedBins_CollectionChanged;
                    }

                    m_SelectedBins = value;

                    if (m_SelectedBins != null)
                    {
                        m_SelectedBins.CollectionChanged += m_SelectedBins_CollectionChanged;
                    }

                    SelectedBins_CollectionChanged();
                }
            }
        }

        void m_SelectedBins_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SelectedBins_CollectionChanged();
        }

        /// <summary>
        /// Sets m_SelectedBin to the first bin, or to null when the list is null or empty; for
        /// example, a list of [A, B] gives A. It writes the field directly, because the SelectedBin
        /// setter would rewrite SelectedBins and run this method again. Exceptions are logged, not
        /// thrown.
        /// </summary>
        private void SelectedBins_CollectionChanged()
        {
            try
            {
                OnPropertyChanged("SelectedBins");
                lock (m_SelectedBinsLock)
                {
                    if (m_SelectedBins != null && SelectedBins.Count > 0)
                    {
                        m_SelectedBin = SelectedBins[0];
                    }
                    else
                    {
                        m_SelectedBin = null;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(GetType().Name, e);
            }
        }

        /// <summary>
        /// Setting this property rewrites the bin list to hold just this bin, unless the list
        /// already holds exactly this one.
        /// </summary>
        private ICtrlBin m_SelectedBin;
        public ICtrlBin SelectedBin
        {
            get { return m_SelectedBin; }
            set
            {
                if (m_SelectedBin != value)
                {
                    m_SelectedBin = value;
                    if (SelectedBins != null)
                    {
                        // Worked case: with a list of [A, B], setting B finds Count 2, so the list
                        // is cleared and B is added. If the collection raises CollectionChanged
                        // for each step, m_SelectedBin passes through null and ends as B. A list
                        // that is already [B] fails the test and is left as it is.
                        if (m_SelectedBins.Count != 1 ||
                            !m_SelectedBins.Contains(value))
                        {
                            lock (m_SelectedBinsLock)
                            {
                                SelectedBins.Clear();
                                // Setting null leaves the list empty.
                                if (value != null)
                                {
                                    SelectedBins.Add(value);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no list at all, a non-null bin gets a new collection holding it,
                        // and a null bin leaves SelectedBins null.
                        if (value != null)
                        {
                            ICtrlObservableCollectionInternal<ICtrlBin, ICtrlBinInternal, ILogicBin> l_Bins =
                                CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlBin, ICtrlBinInternal, ILogicBin>("CtrlData");

                            // The bin is added before the collection is assigned, so when the
                            // SelectedBins setter hooks the handler and recomputes m_SelectedBin,
                            // the first element is already there.
                            l_Bins.Add(value);

                            SelectedBins = l_Bins;
                        }
                    }
                }
            }
        }

        private ICtrlObservableCollection<ICtrlDirectory> m_SelectedNearlines;
        public ICtrlObservableCollection<ICtrlDirectory> SelectedNearlines
        {
            get { return m_SelectedNearlines; }
            set
            {
                if (m_SelectedNearlines != value)
                {
                    if (m_SelectedNearlines != null)
                    {
                        m_SelectedNearlines.CollectionChanged -= m_SelectedNearlines_CollectionChanged;
                    }

                    m_SelectedNearlines = value;

                    if (m_SelectedNearlines != null)
                    {
                        m_SelectedNearlines.CollectionChanged += m_SelectedNearlines_CollectionChanged;
                    }

                    OnPropertyChanged("SelectedNearlines");
                }
            }
        }

        void m_SelectedNearlines_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("SelectedNearlines");
        }

        private bool m_SelectedDefaultArchive;
        public bool SelectedDefaultArchive
        {
            get { return m_SelectedDefaultArchive; }
            set
            {
                if (m_SelectedDefaultArchive != value)
                {
                    m_SelectedDefaultArchive = value;
                    OnPropertyChanged("SelectedDefaultArchive");
                }
            }
        }

        private bool m_SelectedDefaultPlaylist;
        public bool SelectedDefaultPlaylist
        {
            get { return m_SelectedDefaultPlaylist; }
            set
            {
                if (m_SelectedDefaultPlaylist != value)
                {
                    m_SelectedDefaultPlaylist = value;
                    OnPropertyChanged("SelectedDefaultPlaylist");
                }
            }
        }

        private bool m_SelectedDefaultBin;
        public bool SelectedDefaultBin
        {
            get { return m_SelectedDefaultBin; }
            set
            {
                if (m_SelectedDefaultBin != value)
                {
                    m_SelectedDefaultBin = value;
                    OnPropertyChanged("SelectedDefaultBin");
                }
            }
        }

        private bool m_DisplayOnlyUserBin;
        public bool DisplayOnlyUserBin
        {
            get { return m_DisplayOnlyUserBin; }
            set
            {
                if (m_DisplayOnlyUserBin != value)
                {
                    m_DisplayOnlyUserBin = value;
                    OnPropertyChanged("DisplayOnlyUserBin");
                }
            }
        }

        private bool m_ConserveSendTo;
        public bool ConserveSendTo
        {
            get { return m_ConserveSendTo; }
            set
            {
                if (m_ConserveSendTo != value)
                {
                    m_ConserveSendTo = value;
                    OnPropertyChanged("ConserveSendTo");
                }
            }
        }
        #endregion

        /// <summary>
        /// The logic object last passed to From or created by To. It is stored as given, not
        /// cloned, so To writes back into the caller's object.
        /// </summary>
        private ILogicMakeClipInfo m_MakeClipInfo;

        public override void From(ILogicMakeClipInfo _obj)
        {
            try
            {
                // Reset runs first, so on every call IsFile, ReplaceInTimeline, the
                // SelectedDefault flags and all the collections return to their defaults; only the
                // four flags below come from _obj. A null _obj still resets but keeps the
                // previously held logic object.
                Reset();

                if (_obj != null)
                {
                    m_MakeClipInfo = _obj;
                    CanSpecifyLsmID = m_MakeClipInfo.CanSpecifyLsmID;
                    FullLsmIDNeeded = m_MakeClipInfo.FullLsmIDNeeded;
                    LsmIDRequired = m_MakeClipInfo.LsmIDRequired;
                    // The control flag ContainsHiResClip maps to the logic flag
                    // ContainsHiResClipOrFile in both directions; IsFile is not carried across.
                    ContainsHiResClip = m_MakeClipInfo.ContainsHiResClipOrFile;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(GetType().Name, e);
            }
        }

        public override ILogicMakeClipInfo To()
        {
            try
            {
                // Created only when nothing is held from From or an earlier To, so repeated calls
                // return the same object.
                if (m_MakeClipInfo == null)
                {
                    m_MakeClipInfo = LogicFactory.Instance.CreateILogicMakeClipInfo("CtrlData:MakeClipInfo");
                }

                // Only these four flags are written; the collections and the other flags stay on
                // the control side.
                m_MakeClipInfo.CanSpecifyLsmID = CanSpecifyLsmID;
                m_MakeClipInfo.FullLsmIDNeeded = FullLsmIDNeeded;
                m_MakeClipInfo.LsmIDRequired = LsmIDRequired;
                m_MakeClipInfo.ContainsHiResClipOrFile = ContainsHiResClip;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(GetType().Name, e);
            }

            // Returned even after a logged exception, possibly partly updated, or null if creation
            // failed.
            return m_MakeClipInfo;
        }

        #region IDisposable Members

        /// <summary>
        /// On explicit disposal, setting each collection to null through its setter unhooks its
        /// CollectionChanged handler, and nulling SelectedBins also sets m_SelectedBin to null.
        /// Base disposal runs in both cases.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
            if (_explicit)
            {
                GroupsPublished = null;
                SelectedXTs = null;
                SelectedGigabitXTs = null;
                SelectedTargets = null;
                SelectedBins = null;
                SelectedNearlines = null;
            }

            base.Dispose(_explicit);
        }
        #endregion
    }
}
