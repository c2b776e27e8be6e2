/*
 * Represents one SessionUFs record, the link between a session and a user-field definition, with
 * its own FieldValues, DefaultValue and DisplayOrder wrappers. Two plain bool flags, Tobedeleted
 * and IsNew, sit beside the wrappers without a FieldDBName attribute. The static bindings and
 * table name are shared by all instances, and each instance creates its own Session and
 * UFSessionDefinition objects. CloneEx copies the object with the base Clone and gives the copy a
 * cloned UFSessionDefinition. Session.CloneEx calls it for each element of its SessionUFs list.
 */
using System;
using System.Data.Common;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("SessionUFs")]
    public class SessionUFs : DataObjectBase
    {
        /// <summary>
        /// These static dictionaries are shared by all SessionUFs instances and are separate from
        /// those declared by Session or SessionProfile.
        /// </summary>
        private static System.Collections.Generic.Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static System.Collections.Generic.Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "SessionUFs";
        internal override System.Collections.Generic.Dictionary<String, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override System.Collections.Generic.Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        /// <summary>
        /// Writing TableName on any instance rewrites the static value for every SessionUFs.
        /// </summary>
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        //------------------------------------------------//
        #region FIELD
        //------------------------------------------------//             
        private DataPrimitif<Int32> m_SessionID = new DataPrimitif<Int32>();
        private DataPrimitif<Int32> m_UFSessionDefinitionID = new DataPrimitif<Int32>();
        private DataPrimitif<String> m_FieldValues = new DataPrimitif<String>();
        private DataPrimitif<String> m_DefaultValue = new DataPrimitif<String>();
        /// <summary>
        /// DisplayOrder is a Byte wrapper, so its values range from 0 to 255.
        /// </summary>
        private DataPrimitif<Byte> m_DisplayOrder = new DataPrimitif<Byte>();
        /// <summary>
        /// These plain fields default to false and are not DataPrimitif wrappers, so they are read
        /// and set directly through their properties.
        /// </summary>
        private bool m_Tobedeleted;
        private bool m_IsNew;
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

        [FieldDBName(true, "UFSessionDefinitionID", true, false, false, false, true)]
        public DataPrimitif<Int32> UFSessionDefinitionID
        {
            get { return m_UFSessionDefinitionID; }
        }

        [FieldDBName(true, "FieldValues", false, true, false, false, true)]
        public DataPrimitif<String> FieldValues
        {
            get { return m_FieldValues; }
        }

        [FieldDBName(true, "DefaultValue", false, true, false, false, true)]
        public DataPrimitif<String> DefaultValue
        {
            get { return m_DefaultValue; }
        }

        [FieldDBName(true, "DisplayOrder", false, true, false, false, false)]
        public DataPrimitif<Byte> DisplayOrder
        {
            get { return m_DisplayOrder; }
        }

        public bool Tobedeleted
        {
            get { return m_Tobedeleted; }
            set { m_Tobedeleted = value; }
        }

        public bool IsNew
        {
            get { return m_IsNew; }
            set { m_IsNew = value; }
        }

        #endregion PROPERTY
        //------------------------------------------------//

        //------------------------------------------------//
        #region SLAVE OBJECT
        //------------------------------------------------//

        private Session m_Session = new Session();

        /// <summary>
        /// Each SessionUFs constructs its own Session in the field initializer, so creating many of
        /// them creates as many Session objects. Assigning the property swaps the reference without
        /// copying.
        /// </summary>
        public Session Session
        {
            get { return m_Session; }
            set { m_Session = value; }
        }

        private UFSessionDefinition m_UFSessionDefinition = new UFSessionDefinition();

        public UFSessionDefinition UFSessionDefinition
        {
            get { return m_UFSessionDefinition; }
            set { m_UFSessionDefinition = value; }
        }

        #endregion SLAVE OBJECT
        //------------------------------------------------//

        #region METHODS

        //------------------------------------------------//
        /// <summary>
        /// Initializes a new instance of the <see cref="SessionUFs"/> class.
        /// </summary>
        public SessionUFs() : base(0, 0)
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
        /// Returns a copy made by the base Clone. Its UFSessionDefinition is replaced by a Clone of
        /// the definition the copy already holds, cast back to UFSessionDefinition. If that
        /// definition is null, this instance's UFSessionDefinition reference is assigned instead.
        /// The Session reference is left as Clone produced it.
        /// </summary>
        public SessionUFs CloneEx()
        {
            SessionUFs oSessionUFs = null;
            try
            {
                // If a cast or a Clone call throws, the exception is logged and null is returned,
                // and Session.CloneEx then stores that null in its list.
                oSessionUFs = (SessionUFs)this.Clone();
            
                if (oSessionUFs.UFSessionDefinition != null)
                    oSessionUFs.UFSessionDefinition = (UFSessionDefinition)oSessionUFs.UFSessionDefinition.Clone();
                else
                    oSessionUFs.UFSessionDefinition = this.UFSessionDefinition;


      
            }
            catch (Exception ex)
            {
                // Logged with m_LogType from the base class, and the method never rethrows.
                CLog.Log.AddException(m_LogType, ex);
            }
            return oSessionUFs;
        }


    }
}
