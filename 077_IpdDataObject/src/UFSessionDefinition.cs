/*
 * Describes one user-field definition for sessions. It holds an ID, several table-name strings,
 * the field name, column name, type byte, allowed values, default value, creation date and
 * description, each in a DataPrimitif wrapper created with the object. It implements IUserField
 * and, like the other data objects, shares static binding dictionaries and a table name across all
 * instances through the base-class overrides. CurrentValue is an extra wrapper whose attribute
 * differs from the others in its first argument. SessionUFs keeps one of these per link and copies
 * it with the base Clone in its CloneEx.
 */
using System;


using IpdDataObject.Interfaces;
namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("UFSessionDefinition")]
    public class UFSessionDefinition : DataObjectBase, IUserField
    {
        /// <summary>
        /// One dictionary serves all UFSessionDefinition instances, reached through the
        /// PropertiesBinding override. It starts null.
        /// </summary>
        private static System.Collections.Generic.Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// This follows the same sharing rule, reached through the DBPropertiesBinding override.
        /// </summary>
        private static System.Collections.Generic.Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "UFSessionDefinition";
        internal override System.Collections.Generic.Dictionary<String, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override System.Collections.Generic.Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        /// <summary>
        /// Setting TableName on any instance rewrites the static value for every
        /// UFSessionDefinition.
        /// </summary>
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        //------------------------------------------------//
        #region FIELD
        //------------------------------------------------//        
            	private DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
		    	/// <summary>
		    	/// Each wrapper is created once here and exposed through a getter-only property, so
		    	/// the field always points at the same wrapper and values change only inside it.
		    	/// </summary>
		    	private DataPrimitif<String> m_AssetTableName = new DataPrimitif<String>();
		    	private DataPrimitif<String> m_BinTableName = new DataPrimitif<String>();
		    	private DataPrimitif<String> m_LogTableName = new DataPrimitif<String>();
		    	private DataPrimitif<String> m_LogSheetTableName = new DataPrimitif<String>();
		    	private DataPrimitif<String> m_PlaylistTableName = new DataPrimitif<String>();
		    	private DataPrimitif<String> m_TimeLineTableName = new DataPrimitif<String>();
		    	private DataPrimitif<String> m_FieldName = new DataPrimitif<String>();
		    	private DataPrimitif<String> m_ColumnName = new DataPrimitif<String>();
		    	/// <summary>
		    	/// FieldType is stored as a Byte, so its range is 0 to 255.
		    	/// </summary>
		    	private DataPrimitif<Byte> m_FieldType = new DataPrimitif<Byte>();
		    	private DataPrimitif<String> m_FieldValues = new DataPrimitif<String>();
		    	private DataPrimitif<String> m_DefaultValue = new DataPrimitif<String>();
		    	private DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
		    	private DataPrimitif<String> m_Description = new DataPrimitif<String>();

        #endregion FIELD
        //------------------------------------------------//

        //------------------------------------------------//
        #region PROPERTY
        //------------------------------------------------//
            	[FieldDBName(true, "ID", true, false, true, false, true)]
	public DataPrimitif<Int32> ID 
	{ 
		get{return m_ID;}
	}		
	
	[FieldDBName(true, "AssetTableName", false, false, false, false, false)]
	public DataPrimitif<String> AssetTableName 
	{ 
		get{return m_AssetTableName;}
	}		
	
	[FieldDBName(true, "BinTableName", false, false, false, false, false)]
	public DataPrimitif<String> BinTableName 
	{ 
		get{return m_BinTableName;}
	}		
	
	[FieldDBName(true, "LogTableName", false, false, false, false, false)]
	public DataPrimitif<String> LogTableName 
	{ 
		get{return m_LogTableName;}
	}		
	
	[FieldDBName(true, "LogsheetTableName", false, false, false, false, false)]
	public DataPrimitif<String> LogSheetTableName 
	{ 
		get{return m_LogSheetTableName;}
	}		
	
	[FieldDBName(true, "PlaylistTableName", false, false, false, false, false)]
	public DataPrimitif<String> PlaylistTableName 
	{ 
		get{return m_PlaylistTableName;}
	}		
	
	[FieldDBName(true, "TimeLineTableName", false, false, false, false, false)]
	public DataPrimitif<String> TimeLineTableName 
	{ 
		get{return m_TimeLineTableName;}
	}		
	
	[FieldDBName(true, "FieldName", false, false, false, false, true)]
	public DataPrimitif<String> FieldName 
	{ 
		get{return m_FieldName;}
	}		
	
	[FieldDBName(true, "ColumnName", false, false, false, false, false)]
	public DataPrimitif<String> ColumnName 
	{ 
		get{return m_ColumnName;}
	}		
	
	[FieldDBName(true, "FieldType", false, false, false, false, true)]
	public DataPrimitif<Byte> FieldType 
	{ 
		get{return m_FieldType;}
	}		
	
	/// <summary>
	/// SessionUFs has wrappers with the same names as FieldValues and DefaultValue, but the two
	/// classes hold separate wrapper instances. A value set on one is not seen on the other.
	/// </summary>
	[FieldDBName(true, "FieldValues", false, true, false, false, true)]
	public DataPrimitif<String> FieldValues 
	{ 
		get{return m_FieldValues;}
	}		
	
	[FieldDBName(true, "DefaultValue", false, true, false, false, true)]
	public DataPrimitif<String> DefaultValue 
	{ 
		get{return m_DefaultValue;}
	}		
	
	/// <summary>
	/// CreationDate here passes true as its last attribute argument, whereas Session's CreationDate
	/// passes false, so the same column name carries different attribute settings in the two
	/// classes.
	/// </summary>
	[FieldDBName(true, "CreationDate", false, false, false, false, true)]
	public DataPrimitif<DateTime> CreationDate 
	{ 
		get{return m_CreationDate;}
	}		
	
	[FieldDBName(true, "Description", false, true, false, false, true)]
	public DataPrimitif<String> Description
	 
	{ 
		get{return m_Description;}
	}

        /// <summary>
        /// This field is declared apart from the others and tagged with false as the first
        /// FieldDBName argument. Every other FieldDBName use in these classes passes true there.
        /// </summary>
        private DataPrimitif<String> m_CurrentValue = new DataPrimitif<String>();

        [FieldDBName(false, "CurrentValue", false, true, false, false, false)]
        public DataPrimitif<String> CurrentValue { get { return m_CurrentValue; } }


        #endregion PROPERTY
        //------------------------------------------------//

        #region Constructors

        //------------------------------------------------//
        /// <summary>
        /// Initializes a new instance of the <see cref="UFSessionDefinition"/> class.
        /// </summary>
        public UFSessionDefinition() : base(0, 0)
        {
        }
        #endregion Constructors
        
        /// <summary>
        /// Gets the byte array that represent the object.
        /// </summary>
        /// <returns>returns the byte array</returns>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        //------------------------------------------------//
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
    }
}
