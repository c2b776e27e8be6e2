/*
 * Declares a serializable data object tagged with the table name DC_GatewayInput, holding an
 * integer ID, a string Name, a byte Index and an integer GatewayID, each exposed as a get-only
 * property over a wrapper built with the instance. The binding dictionaries and table name live in
 * static fields, so they are shared by all instances. Unlike the plain column classes, it
 * overrides CompareTo so that lists of these objects order by Index. The public constructor
 * forwards the class name and two zero lengths to the protected one.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[TableDBName("DC_GatewayInput")]
	[System.Serializable]
    internal class DC_GatewayInput : DataObjectBase<IDADC_GatewayInput, DC_GatewayInput>, IDAPrivateDC_GatewayInput
	{
		public DC_GatewayInput()
			: this("DC_GatewayInput", 0, 0)
		{
		}

        /// <summary>
        /// Backed by a static field, so setting it through any instance changes it for all
        /// DC_GatewayInput objects.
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

        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();

		[FieldDBName(true, "Name", false, true, false, false, true)]
		public DataPrimitif<string> Name
		{
		    get { return m_Name; }
		}

        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();

		[FieldDBName(true, "Index", false, false, false, false, true)]
		public DataPrimitif<byte> Index
		{
		    get { return m_Index; }
		}

        protected DataPrimitif<byte> m_Index = new DataPrimitif<byte>();

		[FieldDBName(true, "GatewayID", false, false, true, true, true)]
		public DataPrimitif<int> GatewayID
		{
		    get { return m_GatewayID; }
		}

        protected DataPrimitif<int> m_GatewayID = new DataPrimitif<int>();

        protected DC_GatewayInput(string _className, int _fieldSelectorLenght, int _unicodeFlagLength)
            : base(_className, _fieldSelectorLenght, _unicodeFlagLength)
        {
        }

		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null; 

		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null; 

		private static string s_TableName = string.Empty;

        #region IComparable Members

        /// <summary>
        /// Ordering uses the byte Index alone: the Index wrapper's own CompareTo is called with the
        /// other object's Index wrapper passed as object, and ID, Name and GatewayID take no part.
        /// An argument that is not a DC_GatewayInput throws ArgumentException instead of returning
        /// a value. A null argument throws too, because the is test is false for null.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (obj is DC_GatewayInput)
            {
                var dcGatewayInput = (DC_GatewayInput)obj;
                return Index.CompareTo((object)dcGatewayInput.Index);
            }

            throw new System.ArgumentException("object is not a DC_GatewayInput");
        }

        #endregion
	}
}
