/*
 * Declares a serializable data object tagged with the table name DC_Gateway, holding an integer
 * ID, string Name and IPAddress, an integer Port, a Status enum and a LastCut TimeCode. Each
 * column is exposed as a get-only property over a wrapper object built with the instance, and a
 * FieldDBName attribute names its column. The binding dictionaries and table name are static, so
 * they are shared by every DC_Gateway rather than held per object. The public constructor chains
 * to the protected one with the class name and two zero lengths.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[TableDBName("DC_Gateway")]
	[System.Serializable]
    internal class DC_Gateway : DataObjectBase<IDADC_Gateway, DC_Gateway>, IDAPrivateDC_Gateway
	{
		public DC_Gateway()
			: this("DC_Gateway", 0, 0)
		{
		}

        /// <summary>
        /// Reads and writes the static s_PropertiesBinding, so a value set through one gateway
        /// instance is the value every other instance sees.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
				return s_PropertiesBinding;
            }
			set
			{
				s_PropertiesBinding = value;
			}
        } 

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
            	return s_DBPropertiesBinding;
            }
			set
			{
				s_DBPropertiesBinding = value;
			}
        } 
        
        public override string TableName
        {
            get
            {
              	return s_TableName;
            }
			set
			{
				s_TableName = value;
			}
        }

		[FieldDBName(true, "ID", true, false, true, false, true)]
		public DataPrimitif<int> ID
		{
		    get { return m_ID; }
		}

        /// <summary>
        /// Each wrapper field is created with the instance and not reassigned in this class, so the
        /// get-only property keeps returning the same object and callers change data through the
        /// wrapper rather than by replacing it.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();

		[FieldDBName(true, "Name", false, false, false, false, true)]
		public DataPrimitif<string> Name
		{
		    get { return m_Name; }
		}

        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();

		[FieldDBName(true, "IPAddress", false, true, false, false, true)]
		public DataPrimitif<string> IPAddress
		{
		    get { return m_IPAddress; }
		}

        protected DataPrimitif<string> m_IPAddress = new DataPrimitif<string>();

		[FieldDBName(true, "Port", false, true, false, false, true)]
		public DataPrimitif<int> Port
		{
		    get { return m_Port; }
		}

        protected DataPrimitif<int> m_Port = new DataPrimitif<int>();

		/// <summary>
		/// Status pairs the DADCGatewayStatus enum with byte as the wrapper's second type argument.
		/// </summary>
		[FieldDBName(true, "Status", false, true, false, false, true)]
		public DataEnum<DADCGatewayStatus, byte> Status
		{
		    get { return m_Status; }
		}

        protected DataEnum<DADCGatewayStatus, byte> m_Status = new DataEnum<DADCGatewayStatus, byte>();

		[FieldDBName(true, "LastCut", false, true, false, false, true)]
		public DataObject<TimeCode> LastCut
		{
		    get { return m_LastCut; }
		}

        protected DataObject<TimeCode> m_LastCut = new DataObject<TimeCode>();

        protected DC_Gateway(string _className, int _fieldSelectorLenght, int _unicodeFlagLength)
            : base(_className, _fieldSelectorLenght, _unicodeFlagLength)
        {
        }

		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null; 

		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null; 

		/// <summary>
		/// Starts as an empty string rather than null until TableName is assigned.
		/// </summary>
		private static string s_TableName = string.Empty;
	}
}
