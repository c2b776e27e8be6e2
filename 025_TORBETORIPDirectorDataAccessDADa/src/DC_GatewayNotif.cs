/*
 * Maps one row of the DC_GatewayNotif table to an object with four column-bound fields: ID,
 * TimeCode, SourceIndex and GatewayID. The column bindings and table name sit in static fields, so
 * every instance shares them through the overridden properties. Each column value sits in a
 * wrapper that is created with the object, and callers read or change it through that wrapper.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The GatewayNotification.
    /// </summary>


    [TableDBNameAttribute("DC_GatewayNotif")]
    [Serializable]
    internal class DC_GatewayNotif : DataObjectBase<IDADC_GatewayNotif,DC_GatewayNotif>, IDAPrivateDC_GatewayNotif, IDADC_GatewayNotif
    {
        #region Attribute for Binding

        /// <summary>
        /// Static, so all DC_GatewayNotif instances read and write one shared dictionary; it stays
        /// null until something assigns it through the PropertiesBinding setter.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get => s_PropertiesBinding; set => s_PropertiesBinding = value; }

        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Same sharing rule as PropertiesBinding, kept in a separate dictionary of its own.
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get => s_DBPropertiesBinding; set => s_DBPropertiesBinding = value; }

        /// <summary>
        /// Starts empty for the whole type and changes only through the TableName setter.
        /// </summary>
        static string s_TableName = string.Empty;
        public override string TableName { get => s_TableName; set => s_TableName = value; }
        


        #endregion

        #region Property


        /// <summary>
        /// Binds the property to the "ID" column; the flag pattern differs from the other three
        /// properties here in its third and fifth positions.
        /// </summary>
        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            // The property has no setter, so callers change the value through the returned
            // wrapper's Value rather than replacing the wrapper.
            get { return m_ID; }
        }

        [FieldDBNameAttribute(true, "TimeCode", false, false, false, false, true)]
        public DataObject<TimeCode> TimeCode
        {
            get { return m_TimeCode; }
        }

        [FieldDBNameAttribute(true, "SourceIndex", false, false, false, false, true)]
        public DataPrimitif<byte> SourceIndex
        {
            get { return m_SourceIndex; }
        }

        /// <summary>
        /// GatewayID is the only property here with the sixth flag set to true.
        /// </summary>
        [FieldDBNameAttribute(true, "GatewayID", false, false, false, true, true)]
        public DataPrimitif<int> GatewayID
        {
            get { return m_GatewayID; }
        }


     

        #endregion

        #region Member

        /// <summary>
        /// Each wrapper is created at construction, so the getters above never hand back null.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_TimeCode = new DataObject<TimeCode>();
        protected DataPrimitif<byte> m_SourceIndex = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_GatewayID = new DataPrimitif<int>();
 
        #endregion

        #region Constructor
        /// <summary>
        /// Chains to the protected constructor with the class name and zero for both lengths.
        /// </summary>
        public DC_GatewayNotif()
            : this("DC_GatewayNotif", 0, 0)
        {

        }
        /// <summary>
        /// Protected so a derived class can pass its own name and lengths to the base.
        /// </summary>
        protected DC_GatewayNotif(string _className, int _fieldSelectorLenght, int _unicodeFlagLength)
            : base(_className, _fieldSelectorLenght, _unicodeFlagLength)
        {

        }

        #endregion

      
    }
}
