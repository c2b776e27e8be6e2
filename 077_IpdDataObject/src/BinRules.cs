/*
 * Describes a bin rule record as a DataObjectBase subclass, with each value held in a wrapper
 * object (DataPrimitif, DataEnum or DataObject) exposed by a get-only property. The FieldDBName
 * attribute on each property repeats the property's own name. The binding and table-name overrides
 * read and write static fields, so the base class keeps one set of bindings and one table name for
 * the whole class, shared by every BinRules instance. Callers change values through the wrapper
 * objects themselves, because no property has a setter.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
	using System;
	using System.Collections.Generic;


	[Serializable]
	[TableDBName("BinRules")]
	public class BinRules : DataObjectBase
	{
		#region Constructeur

		/// <summary>
		/// Passes the base constructor the literal "BinRules", the same string that the TableDBName
		/// attribute on the class carries, plus two zero arguments.
		/// </summary>
		public BinRules():base("BinRules", 0, 0)
		{
		}
		#endregion

		#region Pour le data Binding

		/// <summary>
		/// Reads and writes the static s_PropertiesBinding. Assigning it through any one instance
		/// replaces the dictionary for every BinRules object, and it stays null until something
		/// assigns it.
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
		/// <summary>
		/// Shared across instances in the same way as PropertiesBinding, but kept as a separate
		/// static dictionary.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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
		/// <summary>
		/// Backed by the static s_TableName, so a value set through one instance is returned by
		/// every other instance of this class.
		/// </summary>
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
		#endregion
		#region BinID

		/// <summary>
		/// BinID is the only field here whose third FieldDBName argument is true. ValidityFrom,
		/// ValidityTo and KeywordRecursive share its last argument of true.
		/// </summary>
		[FieldDBName(true, "BinID", true,false, false, false, true)]
		public DataPrimitif<int> BinID
		{
			get{return this.m_BinID;}
		}
		/// <summary>
		/// The property has no setter, so outside code keeps this same wrapper and changes the
		/// value through it. Anyone holding the reference sees later changes.
		/// </summary>
		protected DataPrimitif<int> m_BinID = new DataPrimitif<int>();
		#endregion
		#region ValidityFrom

		[FieldDBName(true, "ValidityFrom", false, false, false, false, true)]
		public DataPrimitif<DateTime> ValidityFrom
		{
			get{return this.m_ValidityFrom;}
		}
		protected DataPrimitif<DateTime> m_ValidityFrom = new DataPrimitif<DateTime>();
		#endregion
		#region ValidityTo

		[FieldDBName(true, "ValidityTo", false, false, false, false, true)]
		public DataPrimitif<DateTime> ValidityTo
		{
			get{return this.m_ValidityTo;}
		}
		protected DataPrimitif<DateTime> m_ValidityTo = new DataPrimitif<DateTime>();
        #endregion

        #region IsFilter

        /// <summary>
        /// IsFilter and IsPostProcess both use the eBinRulesFilter enum stored as a byte, and all
        /// five trailing FieldDBName flags on them are false.
        /// </summary>
        [FieldDBName(true, "IsFilter", false, false, false, false, false)]
        public DataEnum<eBinRulesFilter,byte> IsFilter
        {
            get { return this.m_IsFilter; }
        }
        protected DataEnum<eBinRulesFilter,byte> m_IsFilter = new DataEnum<eBinRulesFilter, byte>();

        #endregion

        #region IsPostProcess

        [FieldDBName(true, "IsPostProcess", false, false, false, false, false)]
        public DataEnum<eBinRulesFilter,byte> IsPostProcess
        {
            get { return this.m_IsPostProcess; }
        }
        protected DataEnum<eBinRulesFilter,byte> m_IsPostProcess = new DataEnum<eBinRulesFilter,byte>();

        #endregion

        #region AssetPostProcess

        /// <summary>
        /// The twelve fields from here to TimelineSQL form four groups of Asset, Playlist and
        /// Timeline variants. All of them share the trailing flag pattern false, true, false,
        /// false, false.
        /// </summary>
        [FieldDBName(true, "AssetPostProcess", false, true, false, false, false)]
		public DataPrimitif<string> AssetPostProcess 
		{
			get{return this.m_AssetPostProcess;}
		}
		protected DataPrimitif<string> m_AssetPostProcess  = new DataPrimitif<string>();
		#endregion


		#region PlaylistPostProcess

		[FieldDBName(true, "PlaylistPostProcess", false, true, false, false, false)]
		public DataPrimitif<string> PlaylistPostProcess 
		{
			get{return this.m_PlaylistPostProcess;}
		}
		protected DataPrimitif<string> m_PlaylistPostProcess  = new DataPrimitif<string>();
		#endregion


		#region TimelinePostProcess

		[FieldDBName(true, "TimelinePostProcess", false, true, false, false, false)]
		public DataPrimitif<string> TimelinePostProcess 
		{
			get{return this.m_TimelinePostProcess;}
		}
		protected DataPrimitif<string> m_TimelinePostProcess  = new DataPrimitif<string>();
		#endregion


		#region AssetQuickTextSearch

		[FieldDBName(true, "AssetQuickTextSearch", false, true, false, false, false)]
		public DataPrimitif<string> AssetQuickTextSearch 
		{
			get{return this.m_AssetQuickTextSearch;}
		}
		protected DataPrimitif<string> m_AssetQuickTextSearch  = new DataPrimitif<string>();
		#endregion


		#region PlaylistQuickTextSearch

		[FieldDBName(true, "PlaylistQuickTextSearch", false, true, false, false, false)]
		public DataPrimitif<string> PlaylistQuickTextSearch 
		{
			get{return this.m_PlaylistQuickTextSearch;}
		}
		protected DataPrimitif<string> m_PlaylistQuickTextSearch  = new DataPrimitif<string>();
		#endregion


		#region TimelineQuickTextSearch

		[FieldDBName(true, "TimelineQuickTextSearch", false, true, false, false, false)]
		public DataPrimitif<string> TimelineQuickTextSearch 
		{
			get{return this.m_TimelineQuickTextSearch;}
		}
		protected DataPrimitif<string> m_TimelineQuickTextSearch  = new DataPrimitif<string>();
		#endregion


		#region AssetQuickTCSearch

		/// <summary>
		/// The quick timecode search fields hold a TimeCode through DataObject, unlike the
		/// string-valued fields next to them, which use DataPrimitif.
		/// </summary>
		[FieldDBName(true, "AssetQuickTCSearch", false, true, false, false, false)]
		public DataObject<TimeCode> AssetQuickTCSearch 
		{
			get{return this.m_AssetQuickTCSearch;}
		}
		protected DataObject<TimeCode> m_AssetQuickTCSearch  = new DataObject<TimeCode>();
		#endregion


		#region PlaylistQuickTCSearch

		[FieldDBName(true, "PlaylistQuickTCSearch", false, true, false, false, false)]
		public DataObject<TimeCode> PlaylistQuickTCSearch 
		{
			get{return this.m_PlaylistQuickTCSearch;}
		}
		protected DataObject<TimeCode> m_PlaylistQuickTCSearch  = new DataObject<TimeCode>();
		#endregion


		#region TimelineQuickTCSearch

		[FieldDBName(true, "TimelineQuickTCSearch", false, true, false, false, false)]
		public DataObject<TimeCode> TimelineQuickTCSearch 
		{
			get{return this.m_TimelineQuickTCSearch;}
		}
		protected DataObject<TimeCode> m_TimelineQuickTCSearch  = new DataObject<TimeCode>();
		#endregion

		#region AssetSQL

		[FieldDBName(true, "AssetSQL", false, true, false, false, false)]
		public DataPrimitif<string> AssetSQL 
		{
			get{return this.m_AssetSQL;}
		}
		protected DataPrimitif<string> m_AssetSQL  = new DataPrimitif<string>();
		#endregion


		#region PlaylistSQL

		[FieldDBName(true, "PlaylistSQL", false, true, false, false, false)]
		public DataPrimitif<string> PlaylistSQL 
		{
			get{return this.m_PlaylistSQL;}
		}
		protected DataPrimitif<string> m_PlaylistSQL  = new DataPrimitif<string>();
		#endregion


		#region TimelineSQL

		[FieldDBName(true, "TimelineSQL", false, true, false, false, false)]
		public DataPrimitif<string> TimelineSQL 
		{
			get{return this.m_TimelineSQL;}
		}
		protected DataPrimitif<string> m_TimelineSQL  = new DataPrimitif<string>();
		#endregion

		#region KeywordRecursive

		/// <summary>
		/// KeywordRecursive differs from the string fields before it only in its last FieldDBName
		/// flag, which is true.
		/// </summary>
		[FieldDBName(true, "KeywordRecursive", false, true, false, false, true)]
		public DataPrimitif<bool> KeywordRecursive
		{
			get { return this.m_KeywordRecursive; }
		}
		protected DataPrimitif<bool> m_KeywordRecursive = new DataPrimitif<bool>();

		#endregion

		#region Methode public

		public override byte[] ToByte()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override int FromByte(params byte[] _ByteData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
		#region Variables

		/// <summary>
		/// These three static fields are the storage behind the binding and table-name overrides,
		/// with one copy per class. The two dictionaries start null.
		/// </summary>
		static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		static string s_TableName = "";

		
		#endregion
	}
}
