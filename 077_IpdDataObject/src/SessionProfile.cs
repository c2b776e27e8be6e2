/*
 * Represents one SessionProfile record that pairs a session ID with a profile ID, held in two
 * Int32 wrappers. Session and Profile objects are kept alongside the IDs. As in the other data
 * objects here, the binding dictionaries and table name are static and shared by all instances
 * through the base-class overrides. CloneEx copies the object with the base Clone and then gives
 * the copy a CloneEx copy of the Profile. Session.CloneEx calls it once for each entry in its
 * profile list.
 */
using System;
using System.Data.Common;
using CLog = global::Log.CLog;
using IpdDataObject.Interfaces;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("SessionProfile")]
    public class SessionProfile : DataObjectBase
    {
        /// <summary>
        /// Each class declares its own static fields, so these dictionaries are shared by every
        /// SessionProfile but kept apart from those of Session.
        /// </summary>
        private static System.Collections.Generic.Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static System.Collections.Generic.Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "SessionProfile";
        internal override System.Collections.Generic.Dictionary<String, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override System.Collections.Generic.Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        /// <summary>
        /// The setter changes the static table name for every SessionProfile, not just this
        /// instance.
        /// </summary>
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        //------------------------------------------------//
        #region FIELD
        //------------------------------------------------//        
        private DataPrimitif<Int32> m_SessionID = new DataPrimitif<Int32>();
        private DataPrimitif<Int32> m_ProfileID = new DataPrimitif<Int32>();
 
        #endregion FIELD
        //------------------------------------------------//

        //------------------------------------------------//
        #region PROPERTY
        //------------------------------------------------//
        [FieldDBName(true, "SessionID", true, false, false, false, true)]
        public DataPrimitif<Int32> SessionID
        {
            get { return m_SessionID; }
        }

        [FieldDBName(true, "ProfileID", true, false, false, false, true)]
        public DataPrimitif<Int32> ProfileID
        {
            get { return m_ProfileID; }
        }
        #endregion PROPERTY
        //------------------------------------------------//

        //------------------------------------------------//
        #region SLAVE OBJECT
        //------------------------------------------------//
        private Session m_Session = new Session();

        /// <summary>
        /// Both related objects are created together with the SessionProfile. Each new
        /// SessionProfile therefore also constructs a Session, which builds its own
        /// LogsheetMetaProfile. The setters replace the reference without copying.
        /// </summary>
        public Session Session
        {
            get { return m_Session; }
            set { m_Session = value; }
        }

        private Profile m_Profile = new Profile();

        public Profile Profile
        {
            get { return m_Profile; }
            set { m_Profile = value; }
        }

        #endregion SLAVE OBJECT
        //------------------------------------------------//

        #region METHODS

        //------------------------------------------------//
        /// <summary>
        /// Initializes a new instance of the <see cref="SessionProfile"/> class.
        /// </summary>
        public SessionProfile() : base(0, 0)
        {
        }

        /// <summary>
        /// Gets the byte array that represent the object.
        /// </summary>
        /// <returns>returns the byte array</returns>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
                    /// Convert the byte array in a DataObject
                    /// </summary>
                    /// <param name="_ByteData">the byte array</param>
                    public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        //------------------------------------------------//
        /// <summary>
        /// Convert the byte array in a DataObject
        /// </summary>
        /// <param name="_StartCounterSource">The start counter source.</param>
        /// <param name="_ByteData">the byte array</param>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion METHODS

        /// <summary>
        /// Returns a copy made by the base Clone. When the copy holds a Profile, that Profile is
        /// replaced with this instance's Profile run through Profile.CloneEx. When the copy's
        /// Profile is null, this instance's Profile reference is assigned instead. The Session
        /// reference is left as Clone produced it.
        /// </summary>
        public SessionProfile CloneEx()
        {
            SessionProfile oSessionProfile = null;
            try
            {
                // If the cast or Clone throws, the error is logged and null is returned, and
                // Session.CloneEx then adds that null to its list.
                oSessionProfile = (SessionProfile)this.Clone();
                if (oSessionProfile.Profile != null)
                    oSessionProfile.Profile = this.Profile.CloneEx();
                else
                    oSessionProfile.Profile = this.Profile;
          
            }
            catch (Exception ex)
            {
                // Logged with the base m_LogType and not rethrown, so the caller only sees a null
                // or partly updated copy.
                CLog.Log.AddException(m_LogType, ex);
            }
            return oSessionProfile;
        }
    }
}
