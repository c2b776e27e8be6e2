using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region TC2Field

    /// <summary>
    /// TC2Field implementation
    /// Represent a TC with camera filed LSM
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("TC2Field")]
    internal class TC2Field : DataObjectBase<IDATC2Field, TC2Field>, IDATC2Field
    {
        #region fields
        /// <summary>
        /// Table name
        /// </summary>
        static string s_TableName = string.Empty;

        /// <summary>
        /// LSM
        /// </summary>
        protected DataPrimitif<UInt32> m_LsmSerialNum = new DataPrimitif<UInt32>();

        /// <summary>
        /// Camera
        /// </summary>
        protected DataPrimitif<char> m_Camera = new DataPrimitif<char>();

        /// <summary>
        /// TC
        /// </summary>
        protected DataObject<TimeCode> m_TC = new DataObject<TimeCode>();

        /// <summary>
        /// TC type
        /// </summary>
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> m_TcType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte>();

        /// <summary>
        /// Field
        /// </summary>
        protected DataPrimitif<UInt32> m_Field = new DataPrimitif<UInt32>();
        #endregion fields
        #region properties

        /// <summary>
        /// Table name
        /// </summary>
        public override string TableName
        {
            // Static, so the table name is shared across all TC2Field instances.
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// Table to Object properties Bindings
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// The binding dictionaries are static and start out null; they are shared by every
        /// TC2Field.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }


        /// <summary>
        /// Table to Object properties Bindings
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Table to Object properties Bindings
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get{ return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// LSM
        /// </summary>
        [FieldDBNameAttribute(true, "LsmSerialNum", false, false, false, false, true)]
        public DataPrimitif<UInt32> LsmSerialNum
        {
            get
            {
                return m_LsmSerialNum;
            }
        }

        /// <summary>
        /// Camera
        /// </summary>
        [FieldDBNameAttribute(true, "Camera", false, false, false, false, true)]
        public DataPrimitif<char> Camera
        {
            get
            {
                return m_Camera;
            }
        }
        /// <summary>
        /// TC
        /// </summary>
        [FieldDBNameAttribute(true, "TC", false, false, false, false, true)]
        public DataObject<TimeCode> TC
        {
            get
            {
                return m_TC;
            }
        }

        /// <summary>
        /// TC type
        /// </summary>
        [FieldDBNameAttribute(true, "TcType", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> TcType
        {
            get
            {
                return m_TcType;
            }
        }
        /// <summary>
        /// Field
        /// </summary>
        [FieldDBNameAttribute(true, "Field", false, false, false, false, true)]
        public DataPrimitif<UInt32> Field
        {
            get
            {
                return m_Field;
            }
        }

        /// <summary>
        /// LSM & camera key
        /// </summary>
        public string Key
        {
            get
            {
                // The key is the serial number's decimal text followed by the camera character,
                // e.g. 1234 and 'B' give "1234B". Because there is no separator, distinct pairs
                // can only collide if the camera character is a digit.
                return LsmSerialNum.Value.ToString() + Camera.Value;
            }
        }
        #endregion properties

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TC2Field() : base("TC2Field", 0, 0) { }

        #endregion constructors
    }
    #endregion TC2Field
}
