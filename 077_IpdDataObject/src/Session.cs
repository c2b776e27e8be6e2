/*
 * Holds one Session record as a set of DataPrimitif value wrappers, two child lists of
 * SessionProfile and SessionUFs, and a LogsheetMetaProfile. The binding dictionaries and table
 * name are static, so every Session instance shares them, and DataObjectBase reaches them through
 * the overridden properties. CloneEx builds a deep copy. It first lets the base CloneRecursif copy
 * the object, then rebuilds both child lists element by element with each child's own CloneEx, and
 * finally clones the LogsheetMetaProfile. Equals(Session) hands the comparison to the
 * Equals(object) overload and turns any exception into a logged false result.
 */
using System;
using System.Collections.Generic;

using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("Session")]
    public class Session : DataObjectBase, IEquatable<Session>
    {
        /// <summary>
        /// Because this field is static, one dictionary serves all Session instances. It starts
        /// null and is read and replaced only through the PropertiesBinding override, so a value
        /// set from any instance is seen by all of them.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "Session";
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        /// <summary>
        /// The setter writes the static field, so changing TableName on one Session changes it for
        /// every Session.
        /// </summary>
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        //------------------------------------------------//
        #region FIELD

        //------------------------------------------------//
        private DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        /// <summary>
        /// Each wrapper is created with the object and exposed through a getter-only property.
        /// Callers therefore always receive the same wrapper instance and change values through it,
        /// never by replacing it.
        /// </summary>
        private DataPrimitif<string> m_Name = new DataPrimitif<string>();
        private DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        private DataPrimitif<string> m_Description = new DataPrimitif<string>();
        private DataPrimitif<byte> m_ToBeDeleted = new DataPrimitif<byte>();
        private DataPrimitif<Boolean> m_IsDefault = new DataPrimitif<Boolean>();

        /// <summary>
        /// These lists have no initializer, so they stay null until they are set through the
        /// properties or rebuilt by CloneEx.
        /// </summary>
        private List<SessionProfile> m_SessionProfiles;
        private List<SessionUFs> m_SessionUFs;

        /// <summary>
        /// Unlike the child lists, this is created eagerly, so CloneEx can call Clone on it unless
        /// a caller has set the property to null.
        /// </summary>
        private LogsheetMetaProfile m_LogsheetMetaProfile = new LogsheetMetaProfile();

        #endregion FIELD
        //------------------------------------------------//

        //------------------------------------------------//
        #region PROPERTY

        //------------------------------------------------//
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        } 

        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        [FieldDBName(true, "CreationDate", false, false, false, false, false)]
        public DataPrimitif<DateTime> CreationDate
        {
            get { return m_CreationDate; }
        }

        [FieldDBName(true, "Description", false, true, false, false, false)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }

        [FieldDBName(true, "ToBeDeleted", false, true, false, false, false)]
        public DataPrimitif<byte> ToBeDeleted
        {
            get { return m_ToBeDeleted; }
        }

        [FieldDBName(true, "IsDefault ", false, true, false, false, false)]
        public DataPrimitif<Boolean> IsDefault
        {
            get { return m_IsDefault; }
        }

        public List<SessionProfile> SessionProfiles
        {
            get { return m_SessionProfiles; }
            set { m_SessionProfiles = value; }
        }

        public List<SessionUFs> SessionUFs
        {
            get { return m_SessionUFs; }
            set { m_SessionUFs = value; }
        }

        /// <summary>
        /// Gets or sets the logsheet meta profile.
        /// </summary>
        /// <value>The logsheet meta profile.</value>
        public LogsheetMetaProfile LogsheetMetaProfile
        {
            get { return m_LogsheetMetaProfile; }
            set { m_LogsheetMetaProfile = value; }
        }

        #endregion PROPERTY
        //------------------------------------------------//

        //------------------------------------------------//
        #region METHOD

        //------------------------------------------------//
        /// <summary>
        /// Initializes a new instance of the <see cref="Session"/> class.
        /// </summary>
        public Session() : base(0, 0)
        {
        }

        //------------------------------------------------//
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

        /// <summary>
        /// Returns a copy whose two child lists are new List objects, not the source's lists. For
        /// example, a null source list yields an empty list in the copy, and a source holding two
        /// SessionProfile entries yields a new list of two CloneEx copies in the same order.
        /// </summary>
        public Session CloneEx()
        {
            Session oSession = null;
            try
            {
                // If this cast or CloneRecursif fails, oSession stays null, and the method logs
                // the error and returns null.
                oSession = (Session)CloneRecursif();
                // The copy gets its own list, so adding to or removing from either list afterwards
                // leaves the other unchanged.
                List<SessionProfile> lstProfiles = m_SessionProfiles;
                oSession.m_SessionProfiles = new List<SessionProfile>();
                if (lstProfiles != null)
                {                    
                    foreach (SessionProfile prof in lstProfiles)
                    {
                        // SessionProfile.CloneEx logs its own errors and returns null on failure,
                        // and such a null is added here as it is. A null element in the source
                        // list throws, which jumps to the catch below.
                        oSession.m_SessionProfiles.Add(prof.CloneEx());
                    }
                }

                List<SessionUFs> lstSessionUFs = m_SessionUFs;
                oSession.m_SessionUFs = new List<SessionUFs>();
                if (lstSessionUFs != null)
                {                    
                    foreach (SessionUFs ufs in lstSessionUFs)
                    {
                        oSession.m_SessionUFs.Add(ufs.CloneEx());
                    }
                }

                // This runs after both lists are rebuilt. If m_LogsheetMetaProfile is null, the
                // exception is logged and the caller still gets the rebuilt lists, with whatever
                // CloneRecursif left in this field.
                oSession.m_LogsheetMetaProfile = (LogsheetMetaProfile)m_LogsheetMetaProfile.Clone();
                
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is logged with the base class's m_LogType and
                // swallowed, so the caller gets null or a partly built copy rather than an
                // exception.
                CLog.Log.AddException(m_LogType, ex);
            }
            return oSession;
        }

        //------------------------------------------------//
        #region IEquatable<Session> Members

        //------------------------------------------------//
        /// <summary>
        /// Equalses the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        public bool Equals(Session other)
        {
            Boolean bRes = false;
            try
            {
                // Casting to object binds the call to the Equals(object) overload instead of
                // recursing into this method, so that overload's rules decide equality.
                bRes = Equals((object)other);
            }
            catch (Exception ex)
            {
                // A failure during the comparison is logged and reported as not equal rather than
                // thrown.
                CLog.Log.AddException(m_LogType, ex);
            }
            return bRes;
        }
        #endregion IEquatable<Session> Members
        //------------------------------------------------//

        #endregion METHOD
        //------------------------------------------------//
    }
}
