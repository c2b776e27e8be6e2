/*
 * Keeps a bindable control-side copy of a logic playlist and converts it in both directions. From
 * fills the properties from an ILogicIpdBasedPlaylist and keeps a clone of that source as
 * SourcePlaylist. To writes the properties back into SourcePlaylist, creating one if none exists,
 * and returns it. SetInternal copies another control-side playlist. KWID1–KWID5 map to slots 0–4
 * of the logic Keywords array, and Profile maps to MetadataProf. Each conversion catches and logs
 * its own exceptions, so a failure partway through keeps every field already assigned before it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// The DataBase base type takes the control-side and logic-side interfaces as type arguments,
    /// and this class overrides its SetInternal, From and To members for the playlist pair.
    /// </summary>
    internal class IpdBasedPlaylist
        : DataBase<ICtrlIpdBasedPlaylistInternal, ILogicIpdBasedPlaylist>,
        ICtrlIpdBasedPlaylistPrivate
    {
        #region Property

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                // The setter raises a change only when the value differs. For strings that
                // comparison is by text, so assigning equal text raises nothing.
                if( m_Name != value )
                {
                    m_Name = value;
                    this.OnPropertyChanged( "Name" );
                }
            }
        }
        private string m_Name;

        public int MSListID
        {
            get
            {
                return m_MSListID;
            }
            set
            {
                if( m_MSListID != value )
                {
                    m_MSListID = value;
                    this.OnPropertyChanged( "MSListID" );
                }
            }
        }
        private int m_MSListID;

        public byte MSListPos
        {
            get
            {
                return m_MSListPos;
            }
            set
            {
                if( m_MSListPos != value )
                {
                    m_MSListPos = value;
                    this.OnPropertyChanged( "MSListPos" );
                }
            }
        }
        private byte m_MSListPos;

        public byte MSListType
        {
            get
            {
                return m_MSListType;
            }
            set
            {
                if( m_MSListType != value )
                {
                    m_MSListType = value;
                    this.OnPropertyChanged( "MSListType" );
                }
            }
        }
        private byte m_MSListType;

        public byte FillKeyPos
        {
            get
            {
                return m_FillKeyPos;
            }
            set
            {
                if( m_FillKeyPos != value )
                {
                    m_FillKeyPos = value;
                    this.OnPropertyChanged( "FillKeyPos" );
                }
            }
        }
        private byte m_FillKeyPos;

        public CIPRemoteConstants.FillAndKeyType FillKeyType
        {
            get
            {
                return m_FillKeyType;
            }
            set
            {
                if( m_FillKeyType != value )
                {
                    m_FillKeyType = value;
                    this.OnPropertyChanged( "FillKeyType" );
                }
            }
        }
        private CIPRemoteConstants.FillAndKeyType m_FillKeyType;

        public int FillKeyID
        {
            get
            {
                return m_FillKeyID;
            }
            set
            {
                if( m_FillKeyID != value )
                {
                    m_FillKeyID = value;
                    this.OnPropertyChanged( "FillKeyID" );
                }
            }
        }
        private int m_FillKeyID;

        public ICtrlKeyword KWID1
        {
            get
            {
                return m_KWID1;
            }
            set
            {
                // Keyword properties compare references, so assigning a different keyword object
                // with the same content still raises a change.
                if( m_KWID1 != value )
                {
                    m_KWID1 = value;
                    this.OnPropertyChanged( "KWID1" );
                }
            }
        }

        public ICtrlKeyword KWID2
        {
            get
            {
                return m_KWID2;
            }
            set
            {
                if( m_KWID2 != value )
                {
                    m_KWID2 = value;
                    this.OnPropertyChanged( "KWID2" );
                }
            }
        }

        public ICtrlKeyword KWID3
        {
            get
            {
                return m_KWID3;
            }
            set
            {
                if( m_KWID3 != value )
                {
                    m_KWID3 = value;
                    this.OnPropertyChanged( "KWID3" );
                }
            }
        }

        public ICtrlKeyword KWID4
        {
            get
            {
                return m_KWID4;
            }
            set
            {
                if( m_KWID4 != value )
                {
                    m_KWID4 = value;
                    this.OnPropertyChanged( "KWID4" );
                }
            }
        }

        public ICtrlKeyword KWID5
        {
            get
            {
                return m_KWID5;
            }
            set
            {
                if( m_KWID5 != value )
                {
                    m_KWID5 = value;
                    this.OnPropertyChanged( "KWID5" );
                }
            }
        }

        public string TapeID
        {
            get
            {
                return m_TapeID;
            }
            set
            {
                if( m_TapeID != value )
                {
                    m_TapeID = value;
                    this.OnPropertyChanged( "TapeID" );
                }
            }
        }
        private ICtrlKeyword m_KWID1;
        private ICtrlKeyword m_KWID2;
        private ICtrlKeyword m_KWID3;
        private ICtrlKeyword m_KWID4;
        private ICtrlKeyword m_KWID5;
        private string m_TapeID;
        private ICtrlMetaDataProfile m_Profile;

        public ICtrlMetaDataProfile Profile
        {
            get
            {
                return m_Profile;
            }
            set
            {
                if( m_Profile != value )
                {
                    m_Profile = value;
                    this.OnPropertyChanged( "Profile" );
                }
            }
        }

        public ICtrlKeyword[] Keywords
        {
            get
            {
                return m_Keywords;
            }
            set
            {
                if( m_Keywords != value )
                {
                    m_Keywords = value;
                    this.OnPropertyChanged( "Keywords" );
                }
            }
        }
        private ICtrlKeyword[] m_Keywords;

        /// <summary>
        /// The playlist from which this one comes from.
        /// </summary>
        public ILogicIpdBasedPlaylist SourcePlaylist
        {
            get;
            // Only SetInternal, From and To assign this. It stays null until one of them runs.
            private set;
        }

        #endregion Property

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="IpdBasedPlaylist"/> class.
        /// </summary>
        public IpdBasedPlaylist()
        {
            // Profile is created up front because From refills it in place and To casts and
            // converts it without a null check. Its setter raises Profile, since the field starts
            // as null.
            this.Profile = CtrlFactory.Instance.CreateCtrlMetaDataProfile( "Playlist" );
            // These fields are already null, so these setters raise no events. Keyword objects are
            // created on demand by From.
            this.KWID1 = null;
            this.KWID2 = null;
            this.KWID3 = null;
            this.KWID4 = null;
            this.KWID5 = null;
        }

        #endregion constructor

        #region Method

        /// <summary>
        /// Set internal
        /// </summary>
        /// <param name="_obj"></param>
        public override void SetInternal( ICtrlIpdBasedPlaylistInternal _obj )
        {
            try
            {
                // If _obj is not an ICtrlIpdBasedPlaylistPrivate, toCopy is null and the next line
                // throws. The exception is caught and logged, and nothing is copied.
                ICtrlIpdBasedPlaylistPrivate toCopy = _obj as ICtrlIpdBasedPlaylistPrivate;
                // The source's SourcePlaylist reference is shared as-is here, whereas From stores
                // the result of Clone.
                this.SourcePlaylist = toCopy.SourcePlaylist;
                this.Name = toCopy.Name;
                this.MSListID = toCopy.MSListID;
                this.MSListPos = toCopy.MSListPos;
                this.MSListType = toCopy.MSListType;
                this.FillKeyID = toCopy.FillKeyID;
                this.FillKeyPos = toCopy.FillKeyPos;
                this.FillKeyType = toCopy.FillKeyType;
                // A null keyword in the source keeps this object's current keyword instead of
                // clearing it. Non-null keywords are shared by reference.
                if( toCopy.KWID1 != null )
                    this.KWID1 = toCopy.KWID1;
                if( toCopy.KWID2 != null )
                    this.KWID2 = toCopy.KWID2;
                if( toCopy.KWID3 != null )
                    this.KWID3 = toCopy.KWID3;
                if( toCopy.KWID4 != null )
                    this.KWID4 = toCopy.KWID4;
                if( toCopy.KWID5 != null )
                    this.KWID5 = toCopy.KWID5;
                this.TapeID = toCopy.TapeID;
                // The profile is read from _obj and replaced by the object that Clone returns, not
                // by _obj's own profile reference.
                this.Profile = ( ICtrlMetaDataProfile ) ( ( ICloneable ) _obj.Profile ).Clone();
            }
            catch( Exception exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
            }
        }

        /// <summary>
        /// Fill object from outside
        /// </summary>
        /// @param _sourcePlaylist
        public override void From( ILogicIpdBasedPlaylist _sourcePlaylist )
        {
            try
            {
                // A null source leaves every property unchanged and logs nothing.
                if( _sourcePlaylist != null )
                {
                    // SourcePlaylist holds the result of Clone, so To later writes into that
                    // object rather than into the instance passed in here.
                    SourcePlaylist = ( ILogicIpdBasedPlaylist ) ((ICloneable)_sourcePlaylist).Clone();

                    // These assignments compile only through implicit conversions from the logic
                    // field types, which To writes back through their Value members.
                    this.Name = _sourcePlaylist.Name;
                    this.MSListID = _sourcePlaylist.MSListID;
                    this.MSListPos = _sourcePlaylist.MSListPos;
                    this.MSListType = _sourcePlaylist.MSListType;
                    this.FillKeyID = _sourcePlaylist.FillKeyID;
                    this.FillKeyPos = _sourcePlaylist.FillKeyPos;
                    // The logic side stores the fill-key type as a byte Value. It is cast to the
                    // enum here, and To casts it back to byte.
                    this.FillKeyType = ( CIPRemoteConstants.FillAndKeyType ) _sourcePlaylist.FillKeyType.Value;
                    // A null Keywords array leaves all five KWID properties as they were.
                    if( _sourcePlaylist.Keywords != null )
                    {
                        // Slot n maps to KWID(n+1), and the length check guards each index. For
                        // example, with a 3-element array only slots 2, 1 and 0 are read, so
                        // KWID3, KWID2 and KWID1 are filled while KWID4 and KWID5 keep their
                        // values.
                        if( ( _sourcePlaylist.Keywords.Length >= 5 ) && ( _sourcePlaylist.Keywords[4] != null ) )
                        {
                            // An existing keyword object is reused and refilled through From. That
                            // refill does not raise a KWID change on this playlist. A new object
                            // is created only when the property is null.
                            if( this.KWID5 == null )
                                KWID5 = CtrlFactory.Instance.CreateICtrlKeyword( "PlaylistFrom" );
                            ( ( ICtrlKeywordInternal ) KWID5 ).From( _sourcePlaylist.Keywords[4] );
                        }
                        if( ( _sourcePlaylist.Keywords.Length >= 4 ) && ( _sourcePlaylist.Keywords[3] != null ) )
                        {
                            if( this.KWID4 == null )
                                KWID4 = CtrlFactory.Instance.CreateICtrlKeyword( "PlaylistFrom" );
                            ( ( ICtrlKeywordInternal ) KWID4 ).From( _sourcePlaylist.Keywords[3] );
                        }
                        if( ( _sourcePlaylist.Keywords.Length >= 3 ) && ( _sourcePlaylist.Keywords[2] != null ) )
                        {
                            if( this.KWID3 == null )
                                KWID3 = CtrlFactory.Instance.CreateICtrlKeyword( "PlaylistFrom" );
                            ( ( ICtrlKeywordInternal ) KWID3 ).From( _sourcePlaylist.Keywords[2] );
                        }
                        if( ( _sourcePlaylist.Keywords.Length >= 2 ) && ( _sourcePlaylist.Keywords[1] != null ) )
                        {
                            if( this.KWID2 == null )
                                KWID2 = CtrlFactory.Instance.CreateICtrlKeyword( "PlaylistFrom" );
                            ( ( ICtrlKeywordInternal ) KWID2 ).From( _sourcePlaylist.Keywords[1] );
                        }
                        if( ( _sourcePlaylist.Keywords.Length >= 1 ) && ( _sourcePlaylist.Keywords[0] != null ) )
                        {
                            if( this.KWID1 == null )
                                KWID1 = CtrlFactory.Instance.CreateICtrlKeyword( "PlaylistFrom" );
                            ( ( ICtrlKeywordInternal ) KWID1 ).From( _sourcePlaylist.Keywords[0] );
                        }
                    }
                    this.TapeID = _sourcePlaylist.TapeID;
                    // The existing Profile is refilled in place only when the source carries a
                    // metadata profile; otherwise it keeps its previous contents.
                    if( _sourcePlaylist.MetadataProf != null )
                        ( ( ICtrlMetaDataProfileInternal ) this.Profile ).From( _sourcePlaylist.MetadataProf );
                }
            }
            catch( Exception exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
            }
        }

        /// <summary>
        /// Fill object to outside
        /// </summary>
        /// <returns></returns>
        public override ILogicIpdBasedPlaylist To()
        {
            try
            {
                // SourcePlaylist is null when neither From nor SetInternal has supplied one, or
                // when SetInternal copied a null. A fresh logic playlist is then created so the
                // writes below have a target.
                if( this.SourcePlaylist == null )
                {
                    this.SourcePlaylist = LogicFactory.Instance.CreateILogicIpdBasedPlaylist( "ctrlPlaylistItem.To" );
                }
                // Values are written through the Value members of the field objects SourcePlaylist
                // already holds, instead of replacing those objects.
                this.SourcePlaylist.Name.Value = this.Name;
                this.SourcePlaylist.FillKeyID.Value = this.FillKeyID;
                this.SourcePlaylist.FillKeyPos.Value = this.FillKeyPos;
                this.SourcePlaylist.FillKeyType.Value = ( byte ) this.FillKeyType;
                this.SourcePlaylist.MSListID.Value = this.MSListID;
                this.SourcePlaylist.MSListPos.Value = this.MSListPos;
                this.SourcePlaylist.MSListType.Value = this.MSListType;
                this.SourcePlaylist.TapeID.Value = this.TapeID;

                // Each call replaces the array with a new 5-slot one, so the logic side always
                // receives exactly five entries, whatever it held before.
                this.SourcePlaylist.Keywords = new ILogicKeyword[5];
                // A null KWID produces a null slot, matching what From skips on the way in.
                if( KWID1 != null )
                    this.SourcePlaylist.Keywords[0] = ( ( ICtrlKeywordInternal ) KWID1 ).To();
                else
                    this.SourcePlaylist.Keywords[0] = null;
                if( KWID2 != null )
                    this.SourcePlaylist.Keywords[1] = ( ( ICtrlKeywordInternal ) KWID2 ).To();
                else
                    this.SourcePlaylist.Keywords[1] = null;
                if( KWID3 != null )
                    this.SourcePlaylist.Keywords[2] = ( ( ICtrlKeywordInternal ) KWID3 ).To();
                else
                    this.SourcePlaylist.Keywords[2] = null;
                if( KWID4 != null )
                    this.SourcePlaylist.Keywords[3] = ( ( ICtrlKeywordInternal ) KWID4 ).To();
                else
                    this.SourcePlaylist.Keywords[3] = null;
                if( KWID5 != null )
                    this.SourcePlaylist.Keywords[4] = ( ( ICtrlKeywordInternal ) KWID5 ).To();
                else
                    this.SourcePlaylist.Keywords[4] = null;
                // MetadataProf is replaced by the converted profile. The cast requires Profile to
                // implement ICtrlMetaDataProfileInternal.
                this.SourcePlaylist.MetadataProf = ( ( ICtrlMetaDataProfileInternal ) this.Profile ).To();
            }
            catch( Exception exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
            }
            // SourcePlaylist is returned even after a logged exception. It may then be only partly
            // updated, or null if creating it failed.
            return this.SourcePlaylist;
        }
        #endregion Method

		#region Equals
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		public bool Equals( ILogicIpdBasedPlaylist other )
		{
			// The result is false while SourcePlaylist is null. The cast to object calls the
			// Equals(object) overload. After From, SourcePlaylist is the object returned by Clone,
			// so matching the original source depends on how the logic type defines
			// Equals(object).
			return SourcePlaylist != null && SourcePlaylist.Equals( ( object ) other );
		}
		#endregion
    }
}
