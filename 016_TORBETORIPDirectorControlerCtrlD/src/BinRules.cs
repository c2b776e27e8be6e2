/*
 * Holds the search settings for a bin: quick text and timecode searches for assets, playlists and
 * timelines, two filter modes and a validity date range. Each property setter stores a new value
 * and raises a change notification only when the value differs from the stored one. From loads
 * every field from a logic object. SetInternal loads every field from another instance through its
 * private interface. To writes the fields back into the stored logic object and returns it, so
 * From or SetInternal must run first to set SourceBinRules. Each mapping method logs and swallows
 * any exception, so fields assigned before the failure keep their new values.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Défini les structures de données pour les filtres de recherche de la Bin
    /// </summary>
    internal class BinRules : DataBase<ICtrlBinRulesInternal, ILogicBinRules>, ICtrlBinRulesPrivate, ICtrlBinRulesInternal
    {
        /// <summary>
        /// Textes de recherche ( Timeline, playlist, Asset )
        /// </summary>
        private TimeCode m_AssetQuickTCSearch = null;
        /// <summary>
        /// The three quick text fields are not set by the constructor, so they stay null until
        /// From, SetInternal or a setter assigns them.
        /// </summary>
        private string m_AssetQuickTextSearch;
        /// <summary>
        /// Both filter fields hold the enum's zero value until From or SetInternal runs.
        /// </summary>
        private CtrlBinRulesFilter m_IsFilter;
        private CtrlBinRulesFilter m_IsPostProcess;
        private TimeCode m_PlaylistQuickTCSearch = null;
        private string m_PlaylistQuickTextSearch;
        private TimeCode m_TimelineQuickTCSearch = null;
        private string m_TimelineQuickTextSearch;

        /// <summary>
        /// Dates de recherches pour la validité des clips
        /// </summary>
        private DateTime m_ValidityFrom;
        /// <summary>
        /// The validity fields start at default(DateTime), and the constructor assigns that same
        /// value again.
        /// </summary>
        private DateTime m_ValidityTo;

        /// <summary>
        /// The constructor creates the three timecode objects so their getters return an instance,
        /// not null, before any From call.
        /// </summary>
        public BinRules()
        {
            this.m_AssetQuickTCSearch = new TimeCode();
            this.m_PlaylistQuickTCSearch = new TimeCode();
            this.m_TimelineQuickTCSearch = new TimeCode();
            this.m_ValidityFrom = new DateTime();
            this.m_ValidityTo = new DateTime();
        }

        /// <summary>
        /// The source object
        /// </summary>
        public ILogicBinRules SourceBinRules { get; private set; }

        /// <summary>
        /// Rule on asset quick TC search about start time
        /// </summary>
        public TimeCode AssetQuickTCSearch
        {
            get { return this.m_AssetQuickTCSearch; }

            set
            {
                // Assigning the same TimeCode object raises no notification. Whether a different
                // but equal TimeCode counts as a change depends on how TimeCode defines !=.
                if (this.m_AssetQuickTCSearch != value)
                {
                    this.m_AssetQuickTCSearch = value;
                    this.OnPropertyChanged("AssetQuickTCSearch");
                }
            }
        }

        /// <summary>
        /// Rule on asset quick search
        /// </summary>
        public String AssetQuickTextSearch
        {
            get { return this.m_AssetQuickTextSearch; }

            set
            {
                // String != compares by content, so assigning "news" twice raises one
                // notification, not two.
                if (this.m_AssetQuickTextSearch != value)
                {
                    this.m_AssetQuickTextSearch = value;
                    this.OnPropertyChanged("AssetQuickTextSearch");
                }
            }
        }

        /// <summary>
        /// Filter rule
        /// </summary>
        public CtrlBinRulesFilter IsFilter
        {
            get { return this.m_IsFilter; }

            set
            {
                // Enum values compare by numeric value, so the event fires only when the filter
                // mode actually changes.
                if (this.m_IsFilter != value)
                {
                    this.m_IsFilter = value;
                    this.OnPropertyChanged("IsFilter");
                }
            }
        }

        /// <summary>
        /// Filter on post process
        /// </summary>
        public CtrlBinRulesFilter IsPostProcess
        {
            get { return this.m_IsPostProcess; }

            set
            {
                if (this.m_IsPostProcess != value)
                {
                    this.m_IsPostProcess = value;
                    this.OnPropertyChanged("IsPostProcess");
                }
            }
        }

        /// <summary>
        /// Rule on playlist quick TC search about start time
        /// </summary>
        public TimeCode PlaylistQuickTCSearch
        {
            get { return this.m_PlaylistQuickTCSearch; }

            set
            {
                if (this.m_PlaylistQuickTCSearch != value)
                {
                    this.m_PlaylistQuickTCSearch = value;
                    this.OnPropertyChanged("PlaylistQuickTCSearch");
                }
            }
        }

        /// <summary>
        /// Rule on playlist quick search
        /// </summary>
        public String PlaylistQuickTextSearch
        {
            get { return this.m_PlaylistQuickTextSearch; }

            set
            {
                if (this.m_PlaylistQuickTextSearch != value)
                {
                    this.m_PlaylistQuickTextSearch = value;
                    this.OnPropertyChanged("PlaylistQuickTextSearch");
                }
            }
        }

        /// <summary>
        /// Rule on timeline quick TC search about start time
        /// </summary>
        public TimeCode TimelineQuickTCSearch
        {
            get { return this.m_TimelineQuickTCSearch; }

            set
            {
                if (this.m_TimelineQuickTCSearch != value)
                {
                    this.m_TimelineQuickTCSearch = value;
                    this.OnPropertyChanged("TimelineQuickTCSearch");
                }
            }
        }

        /// <summary>
        /// Rule on timeline quick search
        /// </summary>
        public String TimelineQuickTextSearch
        {
            get { return this.m_TimelineQuickTextSearch; }

            set
            {
                if (this.m_TimelineQuickTextSearch != value)
                {
                    this.m_TimelineQuickTextSearch = value;
                    this.OnPropertyChanged("TimelineQuickTextSearch");
                }
            }
        }

        /// <summary>
        /// Rule on validity from
        /// </summary>
        public DateTime ValidityFrom
        {
            get { return this.m_ValidityFrom; }

            set
            {
                // DateTime equality compares ticks only and ignores Kind, so a Local and a Utc
                // value with the same ticks count as unchanged.
                if (this.m_ValidityFrom != value)
                {
                    this.m_ValidityFrom = value;
                    this.OnPropertyChanged("ValidityFrom");
                }
            }
        }

        /// <summary>
        /// Rule on validity to
        /// </summary>
        public DateTime ValidityTo
        {
            get { return this.m_ValidityTo; }

            set
            {
                if (this.m_ValidityTo != value)
                {
                    this.m_ValidityTo = value;
                    this.OnPropertyChanged("ValidityTo");
                }
            }
        }

        /// <summary>
        /// Data Binder to the internal interface of this class
        /// </summary>
        /// <param name="_obj">The internal interface</param>
        public override void SetInternal(ICtrlBinRulesInternal _obj)
        {
            // Unlike the setters, SetInternal writes the fields directly, so no change
            // notification is raised. It takes the TimeCode objects as _obj returns them, so both
            // instances share them afterwards.
            try
            {
                // Setting the fields
                ICtrlBinRulesPrivate oCtrlBinRulesPrivate = _obj as ICtrlBinRulesPrivate;
                // If _obj does not implement ICtrlBinRulesPrivate, the as cast yields null and
                // this line throws. The exception is logged and no field changes.
                this.SourceBinRules = oCtrlBinRulesPrivate.SourceBinRules;
                this.m_AssetQuickTCSearch = oCtrlBinRulesPrivate.AssetQuickTCSearch;
                this.m_AssetQuickTextSearch = oCtrlBinRulesPrivate.AssetQuickTextSearch;
                this.m_IsFilter = oCtrlBinRulesPrivate.IsFilter;
                this.m_IsPostProcess = oCtrlBinRulesPrivate.IsPostProcess;
                this.m_PlaylistQuickTCSearch = oCtrlBinRulesPrivate.PlaylistQuickTCSearch;
                this.m_PlaylistQuickTextSearch = oCtrlBinRulesPrivate.PlaylistQuickTextSearch;
                this.m_TimelineQuickTCSearch = oCtrlBinRulesPrivate.TimelineQuickTCSearch;
                this.m_TimelineQuickTextSearch = oCtrlBinRulesPrivate.TimelineQuickTextSearch;
                this.m_ValidityFrom = oCtrlBinRulesPrivate.ValidityFrom;
                this.m_ValidityTo = oCtrlBinRulesPrivate.ValidityTo;
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(c, oException);
            }
        }

        /// <summary>
        /// Data Binder from Logic object
        /// </summary>
        /// <param name="_sourceBinRules">The source object</param>
        public override void From(ILogicBinRules _sourceBinRules)
        {
            // Fields are assigned directly here as well, so loading from a logic object raises no
            // change notifications.
            try
            {
                // The source is cloned, so later To calls write into this copy rather than into
                // the caller's object.
                this.SourceBinRules = (ILogicBinRules) _sourceBinRules.Clone();
                // Each timecode is cloned, so editing a TimeCode obtained from this instance does
                // not alter the values held by SourceBinRules.
                this.m_AssetQuickTCSearch = (TimeCode) this.SourceBinRules.AssetQuickTCSearch.Value.Clone();
                this.m_AssetQuickTextSearch = this.SourceBinRules.AssetQuickTextSearch.Value;
                // The cast converts by numeric value between the logic enum and the controller
                // enum, so both enums must keep the same numbers for each filter mode.
                this.m_IsFilter = (TORBETOR.IPDirector.Controler.CtrlData.CtrlBinRulesFilter)this.SourceBinRules.IsFilter.Value;
                this.m_IsPostProcess = (TORBETOR.IPDirector.Controler.CtrlData.CtrlBinRulesFilter)this.SourceBinRules.IsPostProcess.Value;
                this.m_PlaylistQuickTCSearch = (TimeCode) this.SourceBinRules.PlaylistQuickTCSearch.Value.Clone();
                this.m_PlaylistQuickTextSearch = this.SourceBinRules.PlaylistQuickTextSearch.Value;
                this.m_TimelineQuickTCSearch = (TimeCode) this.SourceBinRules.TimelineQuickTCSearch.Value.Clone();
                this.m_TimelineQuickTextSearch = this.SourceBinRules.TimelineQuickTextSearch.Value;
                this.m_ValidityFrom = this.SourceBinRules.ValidityFrom.Value;
                this.m_ValidityTo = this.SourceBinRules.ValidityTo.Value;
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(c, oException);
            }
        }

        /// <summary>
        /// Reverse Data Binder from known fields to Logic object
        /// </summary>
        /// <returns>The source object</returns>
        public override ILogicBinRules To()
        {
            try
            {
                // To copies the TimeCode references without cloning, so after this call
                // SourceBinRules and this instance share the same timecode objects.
                this.SourceBinRules.AssetQuickTCSearch.Value = this.AssetQuickTCSearch;
                this.SourceBinRules.AssetQuickTextSearch.Value = this.AssetQuickTextSearch;
                // This cast is the reverse of the one in From and relies on the same matching
                // numeric values.
                this.SourceBinRules.IsFilter.Value = (TORBETOR.IPDirector.Logic.LogicBin.LogicBinRulesFilter)this.IsFilter;
                this.SourceBinRules.IsPostProcess.Value = (TORBETOR.IPDirector.Logic.LogicBin.LogicBinRulesFilter)this.IsPostProcess;
                this.SourceBinRules.PlaylistQuickTCSearch.Value = this.PlaylistQuickTCSearch;
                this.SourceBinRules.PlaylistQuickTextSearch.Value = this.PlaylistQuickTextSearch;
                this.SourceBinRules.TimelineQuickTCSearch.Value = this.TimelineQuickTCSearch;
                this.SourceBinRules.TimelineQuickTextSearch.Value = this.TimelineQuickTextSearch;
                this.SourceBinRules.ValidityFrom.Value = this.ValidityFrom;
                this.SourceBinRules.ValidityTo.Value = this.ValidityTo;
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(c, oException);
            }

            // SourceBinRules is returned even if an assignment above threw, so the result may hold
            // only some of the new values.
            return this.SourceBinRules;
        }
    }
}
