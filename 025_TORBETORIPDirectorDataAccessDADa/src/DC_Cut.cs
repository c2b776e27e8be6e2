/*
 * Declares a serializable data object tagged with the table name DC_Cut, holding an integer ID,
 * two TimeCode wrappers (TCIn and TCOut) and an integer SourceByTakeID. Each is a get-only
 * property over a wrapper created with the instance. The three overridden binding and table-name
 * properties read and write static fields, so all DC_Cut instances share one pair of binding
 * dictionaries and one table name. Both constructors end up in the protected one, which passes the
 * class name and two lengths on to DataObjectBase.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[TableDBName("DC_Cut")]
	[System.Serializable]
    internal class DC_Cut : DataObjectBase<IDADC_Cut, DC_Cut>, IDAPrivateDC_Cut
	{
		/// <summary>
		/// Passes the literal class name and zero for both lengths; a subclass can supply its own
		/// values through the protected constructor instead.
		/// </summary>
		public DC_Cut()
			: this("DC_Cut", 0, 0)
		{
		}

        /// <summary>
        /// Backed by a static field, so assigning through any one instance replaces the dictionary
        /// seen by every DC_Cut.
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

		[FieldDBName(true, "TCIn", false, false, false, false, true)]
		public DataObject<TimeCode> TCIn
		{
		    get { return m_TCIn; }
		}

        protected DataObject<TimeCode> m_TCIn = new DataObject<TimeCode>();

		[FieldDBName(true, "TCOut", false, true, false, false, true)]
		public DataObject<TimeCode> TCOut
		{
		    get { return m_TCOut; }
		}

        protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();

		[FieldDBName(true, "SourceByTakeID", false, true, false, true, true)]
		public DataPrimitif<int> SourceByTakeID
		{
		    get { return m_SourceByTakeID; }
		}

        protected DataPrimitif<int> m_SourceByTakeID = new DataPrimitif<int>();

        protected DC_Cut(string _className, int _fieldSelectorLenght, int _unicodeFlagLength)
            : base(_className, _fieldSelectorLenght, _unicodeFlagLength)
        {
        }

		/// <summary>
		/// Starts null and stays null until a value is assigned through the PropertiesBinding
		/// setter.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null; 

		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null; 

		private static string s_TableName = string.Empty;
	}
}
