/*
 * Describes the BinRules entity, one row per BinID, which is its only key member. It holds two
 * validity dates, filter and post-process flags stored as bytes, a KeywordRecursive flag, and
 * three parallel groups of optional settings, each repeated for Asset, Playlist and Timeline: a
 * post-process string, a quick text search string, a SQL string and a nullable Int64 quick TC
 * search value. CreateBinRules sets the key, both dates, both byte flags and KeywordRecursive;
 * every string and Int64 member starts null. Only the BinID setter guards against unchanged
 * values. Every other setter reports to the context on each assignment. No navigation property is
 * declared in this class.
 */
#pragma warning disable 1591
#region Generated code

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {

    #region BinRules
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="BinRules")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class BinRules : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new BinRules object.
        /// </summary>
        /// <param name="binID">Initial value of the BinID property.</param>
        /// <param name="validityFrom">Initial value of the ValidityFrom property.</param>
        /// <param name="validityTo">Initial value of the ValidityTo property.</param>
        /// <param name="isFilter">Initial value of the IsFilter property.</param>
        /// <param name="isPostProcess">Initial value of the IsPostProcess property.</param>
        /// <param name="keywordRecursive">Initial value of the KeywordRecursive property.</param>
        public static BinRules CreateBinRules(global::System.Int32 binID, global::System.DateTime validityFrom, global::System.DateTime validityTo, global::System.Byte isFilter, global::System.Byte isPostProcess, global::System.Boolean keywordRecursive)
        {
            // All six arguments go through the setters in order, key first. For example,
            // CreateBinRules(3, from, to, 1, 0, false) stores BinID 3 and then runs the hooks and
            // reports for the five unguarded members even where a value equals its default, such
            // as 0 or false.
            BinRules binRules = new BinRules();
            binRules.BinID = binID;
            binRules.ValidityFrom = validityFrom;
            binRules.ValidityTo = validityTo;
            binRules.IsFilter = isFilter;
            binRules.IsPostProcess = isPostProcess;
            binRules.KeywordRecursive = keywordRecursive;
            return binRules;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 BinID
        {
            get
            {
                return this._BinID;
            }
            set
            {
                // BinID is the only key member, so it is the only guarded setter. An unchanged
                // value skips the hooks and reports, and the context refuses a new key on a
                // tracked entity that is not in the Added state.
                if (this._BinID != value)
                {
                    OnBinIDChanging(value);
                    this.ReportPropertyChanging("BinID");
                    this._BinID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("BinID");
                    OnBinIDChanged();
                }
            }
        }
        /// <summary>
        /// Default 0 until a different BinID is assigned.
        /// </summary>
        private global::System.Int32 _BinID;
        partial void OnBinIDChanging(global::System.Int32 value);
        partial void OnBinIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ValidityFrom
        {
            get
            {
                return this._ValidityFrom;
            }
            set
            {
                // ValidityFrom and ValidityTo are each set on their own; neither setter reads the
                // other. Any ordering between the two dates must be kept by callers.
                OnValidityFromChanging(value);
                this.ReportPropertyChanging("ValidityFrom");
                // DateTime is a value type, so SetValidValue returns it unchanged and null cannot
                // reach this property.
                this._ValidityFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ValidityFrom");
                OnValidityFromChanged();
            }
        }
        private global::System.DateTime _ValidityFrom;
        partial void OnValidityFromChanging(global::System.DateTime value);
        partial void OnValidityFromChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ValidityTo
        {
            get
            {
                return this._ValidityTo;
            }
            set
            {
                // Same unguarded pattern as ValidityFrom: the hooks and both reports run on every
                // assignment.
                OnValidityToChanging(value);
                this.ReportPropertyChanging("ValidityTo");
                this._ValidityTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ValidityTo");
                OnValidityToChanged();
            }
        }
        private global::System.DateTime _ValidityTo;
        partial void OnValidityToChanging(global::System.DateTime value);
        partial void OnValidityToChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AssetPostProcess
        {
            get
            {
                return this._AssetPostProcess;
            }
            set
            {
                // The hook sees the new string before it is stored. A partial implementation
                // elsewhere could inspect it, but it cannot replace the stored value, since the
                // value is passed by value.
                OnAssetPostProcessChanging(value);
                this.ReportPropertyChanging("AssetPostProcess");
                // The second argument true marks the member as nullable, so SetValidValue accepts
                // null and stores it as given. The same call shape appears in every optional
                // string setter of this class.
                this._AssetPostProcess = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AssetPostProcess");
                OnAssetPostProcessChanged();
            }
        }
        /// <summary>
        /// Starts null, because CreateBinRules never assigns it.
        /// </summary>
        private global::System.String _AssetPostProcess;
        partial void OnAssetPostProcessChanging(global::System.String value);
        partial void OnAssetPostProcessChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PlaylistPostProcess
        {
            get
            {
                return this._PlaylistPostProcess;
            }
            set
            {
                // Playlist counterpart of AssetPostProcess: an optional string with the same
                // null-accepting SetValidValue call and no equality guard.
                OnPlaylistPostProcessChanging(value);
                this.ReportPropertyChanging("PlaylistPostProcess");
                this._PlaylistPostProcess = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PlaylistPostProcess");
                OnPlaylistPostProcessChanged();
            }
        }
        private global::System.String _PlaylistPostProcess;
        partial void OnPlaylistPostProcessChanging(global::System.String value);
        partial void OnPlaylistPostProcessChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TimelinePostProcess
        {
            get
            {
                return this._TimelinePostProcess;
            }
            set
            {
                // Timeline counterpart of AssetPostProcess, handled the same way.
                OnTimelinePostProcessChanging(value);
                this.ReportPropertyChanging("TimelinePostProcess");
                this._TimelinePostProcess = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TimelinePostProcess");
                OnTimelinePostProcessChanged();
            }
        }
        private global::System.String _TimelinePostProcess;
        partial void OnTimelinePostProcessChanging(global::System.String value);
        partial void OnTimelinePostProcessChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AssetQuickTextSearch
        {
            get
            {
                return this._AssetQuickTextSearch;
            }
            set
            {
                // Optional quick text search string for Asset. Null and empty strings are both
                // stored as given; this class does not interpret the text.
                OnAssetQuickTextSearchChanging(value);
                this.ReportPropertyChanging("AssetQuickTextSearch");
                this._AssetQuickTextSearch = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AssetQuickTextSearch");
                OnAssetQuickTextSearchChanged();
            }
        }
        private global::System.String _AssetQuickTextSearch;
        partial void OnAssetQuickTextSearchChanging(global::System.String value);
        partial void OnAssetQuickTextSearchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PlaylistQuickTextSearch
        {
            get
            {
                return this._PlaylistQuickTextSearch;
            }
            set
            {
                // Playlist counterpart of AssetQuickTextSearch, nullable and unguarded like the
                // others.
                OnPlaylistQuickTextSearchChanging(value);
                this.ReportPropertyChanging("PlaylistQuickTextSearch");
                this._PlaylistQuickTextSearch = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PlaylistQuickTextSearch");
                OnPlaylistQuickTextSearchChanged();
            }
        }
        private global::System.String _PlaylistQuickTextSearch;
        partial void OnPlaylistQuickTextSearchChanging(global::System.String value);
        partial void OnPlaylistQuickTextSearchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TimelineQuickTextSearch
        {
            get
            {
                return this._TimelineQuickTextSearch;
            }
            set
            {
                // Timeline counterpart of AssetQuickTextSearch.
                OnTimelineQuickTextSearchChanging(value);
                this.ReportPropertyChanging("TimelineQuickTextSearch");
                this._TimelineQuickTextSearch = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TimelineQuickTextSearch");
                OnTimelineQuickTextSearchChanged();
            }
        }
        private global::System.String _TimelineQuickTextSearch;
        partial void OnTimelineQuickTextSearchChanging(global::System.String value);
        partial void OnTimelineQuickTextSearchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AssetSQL
        {
            get
            {
                return this._AssetSQL;
            }
            set
            {
                // AssetSQL is held only as a string. This class neither parses nor runs it, and
                // SetValidValue with true lets it be null.
                OnAssetSQLChanging(value);
                this.ReportPropertyChanging("AssetSQL");
                this._AssetSQL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AssetSQL");
                OnAssetSQLChanged();
            }
        }
        private global::System.String _AssetSQL;
        partial void OnAssetSQLChanging(global::System.String value);
        partial void OnAssetSQLChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PlaylistSQL
        {
            get
            {
                return this._PlaylistSQL;
            }
            set
            {
                // Playlist counterpart of AssetSQL, stored the same way.
                OnPlaylistSQLChanging(value);
                this.ReportPropertyChanging("PlaylistSQL");
                this._PlaylistSQL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PlaylistSQL");
                OnPlaylistSQLChanged();
            }
        }
        private global::System.String _PlaylistSQL;
        partial void OnPlaylistSQLChanging(global::System.String value);
        partial void OnPlaylistSQLChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TimelineSQL
        {
            get
            {
                return this._TimelineSQL;
            }
            set
            {
                // Timeline counterpart of AssetSQL, stored the same way.
                OnTimelineSQLChanging(value);
                this.ReportPropertyChanging("TimelineSQL");
                this._TimelineSQL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TimelineSQL");
                OnTimelineSQLChanged();
            }
        }
        private global::System.String _TimelineSQL;
        partial void OnTimelineSQLChanging(global::System.String value);
        partial void OnTimelineSQLChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> AssetQuickTCSearch
        {
            get
            {
                return this._AssetQuickTCSearch;
            }
            set
            {
                // The Int64 counterpart of the Asset search members. Being Nullable, it can hold
                // no value at all; SetValidValue returns it unchanged, whether null or a number.
                OnAssetQuickTCSearchChanging(value);
                this.ReportPropertyChanging("AssetQuickTCSearch");
                this._AssetQuickTCSearch = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AssetQuickTCSearch");
                OnAssetQuickTCSearchChanged();
            }
        }
        /// <summary>
        /// Starts without a value, because the factory never assigns it.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _AssetQuickTCSearch;
        partial void OnAssetQuickTCSearchChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnAssetQuickTCSearchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> PlaylistQuickTCSearch
        {
            get
            {
                return this._PlaylistQuickTCSearch;
            }
            set
            {
                // Playlist counterpart of AssetQuickTCSearch: a nullable Int64 with no guard.
                OnPlaylistQuickTCSearchChanging(value);
                this.ReportPropertyChanging("PlaylistQuickTCSearch");
                this._PlaylistQuickTCSearch = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PlaylistQuickTCSearch");
                OnPlaylistQuickTCSearchChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _PlaylistQuickTCSearch;
        partial void OnPlaylistQuickTCSearchChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnPlaylistQuickTCSearchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TimelineQuickTCSearch
        {
            get
            {
                return this._TimelineQuickTCSearch;
            }
            set
            {
                // Timeline counterpart of AssetQuickTCSearch.
                OnTimelineQuickTCSearchChanging(value);
                this.ReportPropertyChanging("TimelineQuickTCSearch");
                this._TimelineQuickTCSearch = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimelineQuickTCSearch");
                OnTimelineQuickTCSearchChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _TimelineQuickTCSearch;
        partial void OnTimelineQuickTCSearchChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnTimelineQuickTCSearchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte IsFilter
        {
            get
            {
                return this._IsFilter;
            }
            set
            {
                // IsFilter is a non-nullable Byte, not a Boolean, so it can take any value from 0
                // to 255. The setter does not restrict it to 0 or 1.
                OnIsFilterChanging(value);
                this.ReportPropertyChanging("IsFilter");
                this._IsFilter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsFilter");
                OnIsFilterChanged();
            }
        }
        private global::System.Byte _IsFilter;
        partial void OnIsFilterChanging(global::System.Byte value);
        partial void OnIsFilterChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte IsPostProcess
        {
            get
            {
                return this._IsPostProcess;
            }
            set
            {
                // IsPostProcess is also a Byte from 0 to 255, with no range check here and no
                // guard, so each assignment is reported.
                OnIsPostProcessChanging(value);
                this.ReportPropertyChanging("IsPostProcess");
                this._IsPostProcess = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsPostProcess");
                OnIsPostProcessChanged();
            }
        }
        private global::System.Byte _IsPostProcess;
        partial void OnIsPostProcessChanging(global::System.Byte value);
        partial void OnIsPostProcessChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean KeywordRecursive
        {
            get
            {
                return this._KeywordRecursive;
            }
            set
            {
                // KeywordRecursive is a real Boolean. Like the other non-key members, it reports
                // even when assigned its current value.
                OnKeywordRecursiveChanging(value);
                this.ReportPropertyChanging("KeywordRecursive");
                this._KeywordRecursive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("KeywordRecursive");
                OnKeywordRecursiveChanged();
            }
        }
        /// <summary>
        /// Defaults to false until CreateBinRules or a caller assigns it.
        /// </summary>
        private global::System.Boolean _KeywordRecursive;
        partial void OnKeywordRecursiveChanging(global::System.Boolean value);
        partial void OnKeywordRecursiveChanged();

        #endregion

    
    }

    #endregion

}

#endregion

#pragma warning restore 1591
