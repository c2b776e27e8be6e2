/*
 * Controller-side view of a logsheet meta-profile that raises a change notification for each
 * property and converts to and from the logic-layer ILogicMetaDataLogsheetMetaProfile. From clones
 * the incoming logic object, keeps the clone in SourceMetaDataLogsheetMetaProfile and reads its
 * nullable fields. To writes the current values back into that same kept object and returns it, so
 * repeated calls to To return one shared instance rather than a new one each time. Null ids read
 * in as 0 for ID and -1 for the two profile ids, and any value not above zero is written back as
 * null. Exceptions are logged, not thrown.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class MetaDataLogsheetMetaProfile : DataBase<ICtrlMetaDataLogsheetMetaProfile, ILogicMetaDataLogsheetMetaProfile>, ICtrlMetaDataLogsheetMetaProfileInternal
    {
        /// <summary>
        /// Category name passed to the log for every exception caught in this class.
        /// </summary>
        private const string ClassName = "MetaDataLogsheetMetaProfile";
        #region ICtrlMetaDataLogsheetMetaProfile Members

        public DateTime CreationDate
        {
            get { return m_CreationDate; }
            set { if ( m_CreationDate != value ) { m_CreationDate = value; OnPropertyChanged( "CreationDate" ); } }
        }

        public Boolean Default
        {
            get { return m_Default; }
            set { if ( m_Default != value ) { m_Default = value; OnPropertyChanged( "Default" ); } }
        }

        public String Description
        {
            get { return m_Description; }
            set { if ( m_Description != value ) { m_Description = value; OnPropertyChanged( "Description" ); } }
        }

        public Guid MetaProfileGuid
        {
            get { return m_MetaProfileGuid; }
            set { if ( m_MetaProfileGuid != value ) { m_MetaProfileGuid = value; OnPropertyChanged( "MetaProfileGuid" ); } }
        }

        public virtual String Name
        {
            get { return m_Name; }
            set { if ( m_Name != value ) { m_Name = value; OnPropertyChanged( "Name" ); } }
        }

        public virtual int LogsheetProfileID
        {
            get { return m_LogsheetProfileID; }
            set { if( m_LogsheetProfileID != value ) { m_LogsheetProfileID = value; OnPropertyChanged( "LogsheetProfileID" ); } }
        }

        public virtual int AKProfileID
        {
            get { return m_AKProfileID; }
            set { if( m_AKProfileID != value ) { m_AKProfileID = value; OnPropertyChanged( "AKProfileID" ); } }
        }

		/// <summary>
		/// The logic object kept between From and To; either method creates it through the factory
		/// if it is still null.
		/// </summary>
		private ILogicMetaDataLogsheetMetaProfile SourceMetaDataLogsheetMetaProfile { get; set; }

        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                if ( m_ID != value )
                {
                    m_ID = value;
                    OnPropertyChanged( "ID" );
                }
            }
        }

        #endregion

        #region ICtrlDataBaseInternal<ICtrlMetaDataLogsheetMetaProfile,ILogicMetaDataLogsheetMetaProfile> Members

        #region Item Definition
        private int m_ID;
        private Guid m_MetaProfileGuid;
        private String m_Description;
        private String m_Name = string.Empty;
        private Boolean m_Default;
        private DateTime m_CreationDate;
        /// <summary>
        /// -1 matches what From stores for a null profile id, and To turns it back into null
        /// because it is not above zero.
        /// </summary>
        private int m_LogsheetProfileID = -1;
        private int m_AKProfileID = -1;
        #endregion

        public MetaDataLogsheetMetaProfile()
        {
            // m_Default already starts false, so this assignment goes through the setter without
            // raising a notification.
            Default = false;
        }

        public override void SetInternal( ICtrlMetaDataLogsheetMetaProfile _obj )
        {
            try
            {
                Name = _obj.Name;
                CreationDate = _obj.CreationDate;
                Default = _obj.Default;
                Description = _obj.Description;
                MetaProfileGuid = _obj.MetaProfileGuid;
                LogsheetProfileID = _obj.LogsheetProfileID;
                AKProfileID = _obj.AKProfileID;
                ID = _obj.ID;
            }
            catch ( Exception e )
            {
                InfraStaticPublic.Instance.Log.AddException( ClassName , e );
            }
        }

        public override void From( ILogicMetaDataLogsheetMetaProfile _obj )
        {
            try
            {
				if( SourceMetaDataLogsheetMetaProfile == null )
				{
					SourceMetaDataLogsheetMetaProfile = LogicFactory.Instance.CreateILogicMetaDataLogsheetMetaProfile( "To" );
				}

				// Keeping a clone means later calls to To write into this copy and not into the
				// _obj the caller passed.
				SourceMetaDataLogsheetMetaProfile = (ILogicMetaDataLogsheetMetaProfile)_obj.Clone();

				Name = SourceMetaDataLogsheetMetaProfile.Name.Value;
				CreationDate = SourceMetaDataLogsheetMetaProfile.CreationDate.Value;
				Default = SourceMetaDataLogsheetMetaProfile.Default.Value;
				Description = SourceMetaDataLogsheetMetaProfile.Description.Value;
				MetaProfileGuid = SourceMetaDataLogsheetMetaProfile.Guid.Value;

                // Null ids get a value that To maps back to null: a null LogsheetProfileID becomes
                // -1 here, and To writes -1 back as null, so the round trip keeps it null. A
                // stored 0 would not survive it, as To also writes 0 as null.
                if (SourceMetaDataLogsheetMetaProfile.ID.IsNull) { ID = 0; } else { ID = SourceMetaDataLogsheetMetaProfile.ID.Value; }
                if ( SourceMetaDataLogsheetMetaProfile.LogsheetProfileID.IsNull ) { LogsheetProfileID = -1; } else { LogsheetProfileID = SourceMetaDataLogsheetMetaProfile.LogsheetProfileID.Value; }
                if ( SourceMetaDataLogsheetMetaProfile.AKProfileID.IsNull ) { AKProfileID = -1; } else { AKProfileID = SourceMetaDataLogsheetMetaProfile.AKProfileID.Value; }
            }
            catch ( Exception e )
            {
                InfraStaticPublic.Instance.Log.AddException( ClassName , e );
            }
        }

        public override ILogicMetaDataLogsheetMetaProfile To()
        {
            try
            {
				if( SourceMetaDataLogsheetMetaProfile == null )
				{
					SourceMetaDataLogsheetMetaProfile = LogicFactory.Instance.CreateILogicMetaDataLogsheetMetaProfile( "To" );
				}
				
                SourceMetaDataLogsheetMetaProfile.Name.Value			    = Name;
				SourceMetaDataLogsheetMetaProfile.CreationDate.Value	    = CreationDate;
				SourceMetaDataLogsheetMetaProfile.Default.Value			    = Default;
				SourceMetaDataLogsheetMetaProfile.Description.Value		    = Description;
				SourceMetaDataLogsheetMetaProfile.Guid.Value			    = MetaProfileGuid;
                // Only values above zero are written as real ids; for example, ID 0 from a null
                // source id, or -1 for either profile id, becomes SetToNull.
                if ( ID > 0 ) { SourceMetaDataLogsheetMetaProfile.ID.Value = ID; } else { SourceMetaDataLogsheetMetaProfile.ID.SetToNull(); }
                if ( LogsheetProfileID > 0 ) { SourceMetaDataLogsheetMetaProfile.LogsheetProfileID.Value = LogsheetProfileID; } else { SourceMetaDataLogsheetMetaProfile.LogsheetProfileID.SetToNull(); }
                if ( AKProfileID > 0 ) { SourceMetaDataLogsheetMetaProfile.AKProfileID.Value = AKProfileID; } else { SourceMetaDataLogsheetMetaProfile.AKProfileID.SetToNull(); }
            }
            catch ( Exception e )
            {
                InfraStaticPublic.Instance.Log.AddException( ClassName , e );
            }

            return SourceMetaDataLogsheetMetaProfile;
        }

        #endregion

        #region IEquatable<ILogicMetaDataLogsheetMetaProfile> Member
        /// <summary>
        /// Compares by building the logic form with To, which also overwrites the kept logic object
        /// with the current values, and then calling that object's Equals; any exception gives
        /// false.
        /// </summary>
        public Boolean Equals( ILogicMetaDataLogsheetMetaProfile _other )
        {
            Boolean retValue = false;

            try
            {
                retValue = To().Equals( _other );
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(ClassName, e);
                retValue = false;
            }

            return retValue;
        }
        #endregion

        /// <summary>
        /// Returns Name, which is null if From or SetInternal copied a null name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
