/*
 * Mirrors a logic-layer clip summary as properties that raise a change notification only when a
 * value actually differs. From takes a private clone of the source object, copies each field from
 * the source through the property setters and then derives the two display strings from the copied
 * values. To writes the properties back into that clone, or into a factory-made object when From
 * never stored one, and returns that same instance on every later call. ToString builds the clip
 * label that From stores in DisplayString.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicPlayer;
    using System;

    //===================================================================================================================================
    //
    //===================================================================================================================================
    internal class ClipSummary : DataBase< ILogicClipSummary >, ICtrlClipSummaryInternal
    {
        /// <summary>
        /// Backing field for AssetItemGuid; it holds Guid.Empty until From or the setter assigns a
        /// value.
        /// </summary>
        private Guid m_AssetItemGuid;

        /// <summary>
        /// Holds the clone made by From, which To reuses, so To updates that clone in place and not
        /// the object From was given; it stays null until From or To sets it.
        /// </summary>
        private ILogicClipSummary m_ILogicClipSummary;

        /// <summary> Gets or sets the clip item guid.</summary>
        /// <value>
        /// The clip item guid.
        /// </value>
        public Guid AssetItemGuid
        {
            get { return m_AssetItemGuid;}
            set
            {
                // Assigning the guid it already holds raises no PropertyChanged notification;
                // every property setter in this class follows the same compare-then-notify
                // pattern.
                if ( m_AssetItemGuid != value )
                {
                    m_AssetItemGuid = value;
                    // The name is passed as a plain string and the compiler does not check it, so
                    // it must match the property name exactly for bindings to refresh.
                    OnPropertyChanged("AssetItemGuid");
                }
            }
        }


        //=============================================================================== 
        // 
        //===============================================================================
        #region From

            public override void From( ILogicClipSummary _obj )
            {
                // The source is cast to ICloneable before cloning, so a source that doesn't
                // implement it throws InvalidCastException and a null source fails on the Clone
                // call; nothing here catches either, and the exception reaches the caller before
                // any property has changed. If the clone is not an ILogicClipSummary, the as-cast
                // leaves the field null and To later builds a fresh object.
                m_ILogicClipSummary = ((ICloneable)_obj).Clone() as ILogicClipSummary;

                // Values are read from the original source, not from the clone, and go through the
                // setters, so each value that differs raises its own notification.
                Camera = _obj.Camera;
                // ClipInfo has a private setter, so From is the only shown path that assigns it.
                ClipInfo = _obj.ClipInfo;
                ClipName = _obj.ClipName;
                DisplayForLastClip = _obj.DisplayForLastClip;
                DisplayLsmKey = _obj.DisplayLsmKey;
                // Duration is taken from a Clone of the source's TimeCode rather than from the
                // source's value itself, then cast back to TimeCode.
                Duration = (TimeCode)_obj.Duration.Clone();
                IPClipID = _obj.IPClipID;
                AssetID = _obj.AssetID;
                LouthID = _obj.LouthID;
                LsmID = _obj.LsmID;
                LsmSerialNum = _obj.LsmSerialNum;
                PrimaryTcType = _obj.PrimaryTcType;
                SourceLouthID = _obj.SourceLouthID;
                SourceName = _obj.SourceName;
                Thumbnail = _obj.Thumbnail;
                VarID = _obj.VarID;
                VideoFormat = _obj.VideoFormat;
                // AssetItemGuid is declared outside the logic-properties region, but it is copied
                // here and To writes it back like the other fields.
                AssetItemGuid = _obj.AssetItemGuid;

                // This line must run after every field above is set, because ToString reads
                // DisplayForLastClip, DisplayLsmKey, ClipName and SourceName. The property setters
                // don't refresh DisplayString, so it keeps the values as they were during this
                // call.
                DisplayString = this.ToString();

                // Example: DisplayLsmKey "1A" and SourceName "LSM1" give " (1A on LSM1)". A null
                // part concatenates as an empty string, so two nulls give " ( on )".
                DisplayAdv = " (" + this.DisplayLsmKey + " on " + this.SourceName + ")";
            }
        #endregion

        //=============================================================================== 
        // 
        //===============================================================================
        #region To

            public override ILogicClipSummary To()
            {
                // Without a prior From, a new logic object comes from the factory, labelled "To".
                // Later calls reuse it, so every call returns the same instance and overwrites its
                // fields.
                if ( m_ILogicClipSummary == null )
                    m_ILogicClipSummary = LogicFactory.Instance.CreateILogicClipSummary( "To" );
                        
                // ClipInfo is not written here; the logic object keeps whatever it already held
                // for it.
                m_ILogicClipSummary.Camera = Camera;
                m_ILogicClipSummary.ClipName = ClipName;
                m_ILogicClipSummary.DisplayForLastClip = DisplayForLastClip;
                m_ILogicClipSummary.DisplayLsmKey = DisplayLsmKey;
                // Duration is handed over as it is held here; unlike From, no clone is taken on
                // the way out.
                m_ILogicClipSummary.Duration = Duration;
                m_ILogicClipSummary.IPClipID = IPClipID;
                m_ILogicClipSummary.AssetID = AssetID;
                m_ILogicClipSummary.LouthID = LouthID;
                m_ILogicClipSummary.LsmID = LsmID;
                m_ILogicClipSummary.LsmSerialNum = LsmSerialNum;
                m_ILogicClipSummary.PrimaryTcType = PrimaryTcType;
                m_ILogicClipSummary.SourceLouthID = SourceLouthID;
                m_ILogicClipSummary.SourceName = SourceName;
                m_ILogicClipSummary.Thumbnail = Thumbnail;
                m_ILogicClipSummary.VarID = VarID;
                m_ILogicClipSummary.VideoFormat = VideoFormat;
                m_ILogicClipSummary.AssetItemGuid = AssetItemGuid;
                             
                // DisplayString and DisplayAdv are not written back and exist only on this object.
                return m_ILogicClipSummary;
            }
        #endregion
        
        #region Internal Logic object's properties

            /// <summary>
            /// Backing fields for the logic-object properties. Strings start null, and numeric,
            /// bool and enum fields start at their default values until From or a setter assigns
            /// them.
            /// </summary>
            private string m_ClipInfo;
            private string m_ClipName;
            private string m_Camera;
            private bool m_DisplayForLastClip;
            private string m_DisplayLsmKey;
            private uint m_LsmSerialNum;
            private string m_VarID;

            /// <summary>
            /// Duration starts as a newly constructed TimeCode instead of being left unassigned.
            /// </summary>
            private TimeCode m_Duration = new TimeCode();

            private int m_IPClipID;
            private int m_AssetID;
            /// <summary>
            /// LsmID is stored as a 16-bit value, matching the Int16 type of its property.
            /// </summary>
            private short m_LsmID;
            
            private string m_LouthID;
            private string m_SourceLouthID;
            private string m_SourceName;
            private string m_Thumbnail;
            
            /// <summary>
            /// Both enum fields start at their zero value until From copies the source's values.
            /// </summary>
            private CIPRemoteConstants.TC_PRIMARY m_PrimaryTcType;
            private CIPRemoteConstants.LSM_Video m_VideoFormat;

            #region Public Properties


                // ---------------
                /// <summary> Gets or sets the camera.</summary>
                /// <value>
                /// The camera.
                /// </value>
                public string Camera
                {
                    get
                    {
                        return m_Camera;
                    }
                    set
                    {
                        // String setters compare by value, so assigning an equal string from a
                        // different instance raises no notification.
                        if ( m_Camera != value )
                        {
                            m_Camera = value;
                            this.OnPropertyChanged( "Camera" );
                        }
                    }
                }

                // ------------------
                /// <summary> Gets the clip infotmation.</summary>
                /// <value>
                /// The clip infotmation.
                /// </value>
                public string ClipInfo
                {
                    get
                    {
                        return m_ClipInfo;
                    }
                    // The setter is private, so outside callers can read ClipInfo but only this
                    // class assigns it.
                    private set
                    {
                        if ( m_ClipInfo != value )
                        {
                            m_ClipInfo = value;
                            this.OnPropertyChanged( "ClipInfo" );
                        }
                    }
                }

                // -------------------
                /// <summary> Gets or sets the name of the clip.</summary>
                /// <value>
                /// The name of the clip.
                /// </value>
                public string ClipName
                {
                    get
                    {
                        return m_ClipName;
                    }
                    set
                    {
                        if ( m_ClipName != value )
                        {
                            m_ClipName = value;
                            this.OnPropertyChanged( "ClipName" );
                        }
                    }
                }

                // ----------------------------
                /// <summary> Gets or sets a value indicating whether [display for last clip] when the clip is excepted.</summary>
                /// <value>
                ///   <c>true</c> if [display for last clip]; otherwise, <c>false</c>.
                /// </value>
                public bool DisplayForLastClip
                {
                    get
                    {
                        return m_DisplayForLastClip;
                    }
                    set
                    {
                        if ( m_DisplayForLastClip != value )
                        {
                            m_DisplayForLastClip = value;
                            this.OnPropertyChanged( "DisplayForLastClip" );
                        }
                    }
                }

                // ----------------------------
                /// <summary> Gets or sets the lsm key to display.</summary>
                /// <value>
                /// The display LSM key.
                /// </value>
                public string DisplayLsmKey
                {
                    get
                    {
                        return m_DisplayLsmKey;
                    }
                    set
                    {
                        if ( m_DisplayLsmKey != value )
                        {
                            m_DisplayLsmKey = value;
                            this.OnPropertyChanged( "DisplayLsmKey" );
                        }
                    }
                }

                // ------------------------
                /// <summary> Gets or sets the duration.</summary>
                /// <value>
                /// The duration.
                /// </value>
                public TimeCode Duration
                {
                    get
                    {
                        return m_Duration;
                    }
                    set
                    {
                        // The comparison uses TimeCode's != operator, so whether an equal but
                        // distinct TimeCode raises a notification depends on how that type defines
                        // the operator.
                        if ( m_Duration != value )
                        {
                            m_Duration = value;
                            this.OnPropertyChanged( "Duration" );
                        }
                    }
                }

                // -----------------------
                /// <summary> Gets or sets the ip clip identifier.</summary>
                /// <value>
                /// The ip clip identifier.
                /// </value>
                public int IPClipID
                {
                    get
                    {
                        return m_IPClipID;
                    }
                    set
                    {
                        if ( m_IPClipID != value )
                        {
                            m_IPClipID = value;
                            this.OnPropertyChanged( "IPClipID" );
                        }
                    }
                }

                // --------------------------
                /// <summary> Gets or sets the asset identifier.</summary>
                /// <value>
                /// The asset identifier.
                /// </value>
                public int AssetID
                {
                    get
                    {
                        return m_AssetID;
                    }
                    set
                    {
                        if ( m_AssetID != value )
                        {
                            m_AssetID = value;
                            this.OnPropertyChanged( "AssetID" );
                        }
                    }
                }

                // --------------------------
                /// <summary> Gets or sets the louth identifier.</summary>
                /// <value>
                /// The louth identifier.
                /// </value>
                public string LouthID
                {
                    get
                    {
                        return m_LouthID;
                    }
                    set
                    {
                        if ( m_LouthID != value )
                        {
                            m_LouthID = value;
                            this.OnPropertyChanged( "LouthID" );
                        }
                    }
                }

                // ---------------------------
                /// <summary> Gets or sets the LSM identifier.</summary>
                /// <value>
                /// The LSM identifier.
                /// </value>
                public Int16 LsmID
                {
                    get
                    {
                        return m_LsmID;
                    }
                    set
                    {
                        if ( m_LsmID != value )
                        {
                            m_LsmID = value;
                            this.OnPropertyChanged( "LsmID" );
                        }
                    }
                }

                // ---------------------------
                /// <summary> Gets or sets the LSM serial number.</summary>
                /// <value>
                /// The LSM serial number.
                /// </value>
                public uint LsmSerialNum
                {
                    get
                    {
                        return m_LsmSerialNum;
                    }
                    set
                    {
                        if ( m_LsmSerialNum != value )
                        {
                            m_LsmSerialNum = value;
                            this.OnPropertyChanged( "LsmSerialNum" );
                        }
                    }
                }

                // ----------------------------
                /// <summary> Gets or sets the type of the primary timecode if the clip comes from an i.LSM.</summary>
                /// <value>
                /// The type of the primary timecode.
                /// </value>
                public CIPRemoteConstants.TC_PRIMARY PrimaryTcType
                {
                    get
                    {
                        return m_PrimaryTcType;
                    }
                    set
                    {
                        if ( m_PrimaryTcType != value )
                        {
                            m_PrimaryTcType = value;
                            this.OnPropertyChanged( "PrimaryTcType" );
                        }
                    }
                }

                // ----------------------------
                /// <summary> Gets or sets the source of the clip(LSM or HyperDeck).</summary>
                /// <value>
                /// The source louth identifier.
                /// </value>
                public string SourceLouthID
                {
                    get
                    {
                        return m_SourceLouthID;
                    }
                    set
                    {
                        if ( m_SourceLouthID != value )
                        {
                            m_SourceLouthID = value;
                            this.OnPropertyChanged( "SourceLouthID" );
                        }
                    }
                }

                // ---------------------------
                /// <summary> Gets or sets the source of the clip(LSM or HyperDeck).</summary>
                /// <value>
                /// The name of the source.
                /// </value>
                public string SourceName
                {
                    get
                    {
                        return m_SourceName;
                    }
                    set
                    {
                        if ( m_SourceName != value )
                        {
                            m_SourceName = value;
                            this.OnPropertyChanged( "SourceName" );
                        }
                    }
                }

                // ----------------------
                /// <summary> Gets or sets the thumbnail.</summary>
                /// <value>
                /// The thumbnail.
                /// </value>
                public string Thumbnail
                {
                    get
                    {
                        return m_Thumbnail;
                    }
                    set
                    {
                        if ( m_Thumbnail != value )
                        {
                            m_Thumbnail = value;
                            this.OnPropertyChanged( "Thumbnail" );
                        }
                    }
                }

                // ----------------------
                /// <summary> Gets or sets the var identifier.</summary>
                /// <value>
                /// The var identifier.
                /// </value>
                public string VarID
                {
                    get
                    {
                        return m_VarID;
                    }
                    set
                    {
                        if ( m_VarID != value )
                        {
                            m_VarID = value;
                            this.OnPropertyChanged( "VarID" );
                        }
                    }
                }

                // -------------------------
                /// <summary> Gets or sets the video format for a clip coming from an i.LSM.</summary>
                /// <value>
                /// The type of the video format.
                /// </value>
                public CIPRemoteConstants.LSM_Video VideoFormat
                {
                    get
                    {
                        return m_VideoFormat;
                    }
                    set
                    {
                        if ( m_VideoFormat != value )
                        {
                            m_VideoFormat = value;
                            this.OnPropertyChanged( "VideoFormat" );
                        }
                    }
                }

                private string m_DisplayString;
                /// <summary>
                /// Holds the label that ToString produces at the end of From. The property is also
                /// publicly settable, and bound views are notified only when the text changes.
                /// </summary>
                public string DisplayString
                {
                    get { return m_DisplayString; }
                    set
                    {
                        if ( m_DisplayString != value )
                        {
                            m_DisplayString = value;
                            this.OnPropertyChanged( "DisplayString" );
                        }
                    }
                }

                private string m_DisplayAdv;
                /// <summary>
                /// Holds the suffix that From builds from DisplayLsmKey and SourceName, in the same
                /// "(key on source)" form that ToString uses when DisplayForLastClip is true.
                /// </summary>
                public string DisplayAdv
                {
                    get { return m_DisplayAdv; }
                    set
                    {
                        if ( m_DisplayAdv != value )
                        {
                            m_DisplayAdv = value;
                            this.OnPropertyChanged( "DisplayAdv" );
                        }
                    }
                }

            #endregion
        #endregion

        //=============================================================================== 
        // 
        //===============================================================================
        #region IEquatable<ILogicClipSummary> Members

            public bool Equals( ILogicClipSummary _other )
            {
                // Equality compares IPClipID only, read from the IPClipID property. It throws if
                // _other is null.
                return IPClipID == _other.IPClipID;
            }

        #endregion

        //=============================================================================== 
        // 
        //===============================================================================
        #region Override

            public override string ToString()
            {
                // Example: with DisplayLsmKey "1A", ClipName "Goal" and SourceName "LSM1", false
                // gives "1A - Goal (LSM1)" and true gives "Goal (1A on LSM1)".
                if ( !DisplayForLastClip )
                    return DisplayLsmKey + " - " + ClipName + " (" + SourceName + ")";
                else
                    return ClipName + " (" + DisplayLsmKey + " on " + SourceName + ")";
            }

        #endregion
    }
}
