/*
 * Maps one row of the ProfileUFs table, which links a profile to a user-field definition through
 * ProfileID and UFProfileDefinitionID and records a display order and a flag for specific combo
 * values. Alongside these columns it holds runtime-only state: the field's Value, flags for
 * storage, pending deletion and multi-edit changes, and references to the parent profile, the
 * definition and the combo values. As in Profile, the binding dictionaries and table name are
 * static, so all ProfileUFs instances share them while other types keep their own. ToString yields
 * the Value text, or an empty string when it is unset.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable()]
	[TableDBName("ProfileUFs")]
	internal class ProfileUFs : DataObjectBase<IDAProfileUFs, ProfileUFs>, IDAProfileUFs
	{
		#region Definitions & Const

		#region Xml path

		private const String XML_PROFILEUF_UF = "UserField";
		private const String XML_PROFILEUF_HEADER = "Header";
		private const String XML_PROFILEUF_TYPE = "Type";
		private const String XML_PROFILEUF_DESCRIPTION = "Description";
		private const String XML_PROFILEUF_VALUES = "Values";
		private const String XML_PROFILEUF_UFSET = "UFSet";
		private const String XML_PROFILEUF_COMMONTYPE = "common";
		private const String XML_PROFILEUF_SPETYPE = "specific";

		#endregion

		#endregion



		#region Attributes

		#region Property binding

		private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
		internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
		{
			get
			{
				return ProfileUFs.s_PropertiesBinding;
			}
			set
			{
				ProfileUFs.s_PropertiesBinding = value;
			}
		}

		private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		/// <summary>
		/// Correspondance between pro/tdMetadata6 properties and DB metadata
		/// </summary>
		public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
		{
			get
			{
				return ProfileUFs.s_DBPropertiesBinding;
			}
			set
			{
				ProfileUFs.s_DBPropertiesBinding = value;
			}
		}

		private static String s_TableName = String.Empty;
		public override String TableName
		{
			get
			{
				return ProfileUFs.s_TableName;
			}
			set
			{
				ProfileUFs.s_TableName = value;
			}
		}

		#endregion

		[FieldDBName(true, "ProfileID", true, false, false, false, true)]
		public DataPrimitif<Int32> ProfileID
		{
			get
			{
				return m_ProfileID;
			}
		}

		[FieldDBName(true, "UFProfileDefinitionID", true, false, false, false, true)]
		public DataPrimitif<Int32> UFProfileDefinitionID
		{
			get
			{
				return m_UFProfileDefinitionID;
			}
		}

		/// <summary>
		/// Stored as a Byte, so display positions range from 0 to 255.
		/// </summary>
		[FieldDBName(true, "DisplayOrder", false, true, false, false, false)]
		public DataPrimitif<Byte> DisplayOrder
		{
			get
			{
				return m_DisplayOrder;
			}
		}

		/// <summary>
		/// Define if this profile has been configured to have specific field values in dropdown fields
		/// </summary>
		[FieldDBName(true, "UseSpecificFieldValues", false, true, false, false, false)]
		public DataPrimitif<Boolean> UseSpecificFieldValues
		{
			get
			{
				return m_UseSpecificFieldValue;
			}
		}

		/// <summary>
		/// Value of the UF
		/// </summary>
		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<String> Value
		{
			get
			{
				return m_Value;
			}
		}

		/// <summary>
		/// Defines if this UF is store in a specific profile in the db
		/// </summary>
		public Boolean IsInProfileInDB
		{
			get
			{
				return this.m_IsInProfileInDB;
			}
			set
			{
				this.m_IsInProfileInDB = value;
			}
		}

		/// <summary>
		/// Defines if this UF has a to be deleted on save
		/// </summary>
		public Boolean Tobedeleted
		{
			get
			{
				return this.m_Tobedeleted;
			}
			set
			{
				this.m_Tobedeleted = value;
			}
		}

		/// <summary>
		/// Defines if this UF has been changed for a multi edit
		/// </summary>
		public Boolean MultiEditChange
		{
			get
			{
				return this.m_MultiEditChange;
			}
			set
			{
				this.m_MultiEditChange = value;
			}
		}

		/// <summary>
		/// Parent profile
		/// </summary>
		public IDAProfile Profile
		{
			get
			{
				return this.m_Profile;
			}
			set
			{
				this.m_Profile = value;
			}
		}

		/// <summary>
		/// Definition for this UF
		/// </summary>
		public IDAUFProfileDefinition UFProfileDefinition
		{
			get
			{
				return this.m_UFProfileDefinition;
			}
			set
			{
				this.m_UFProfileDefinition = value;
			}
		}

		/// <summary>
		/// Combo Field Values for this UF
		/// </summary>
		public List<IDAUFComboFieldValue> UFComboFieldValueList
		{
			get
			{
				return this.m_UFComboFieldValueList;
			}
			set
			{
				this.m_UFComboFieldValueList = value;
			}
		}

		public Boolean IsAutomaticKeyword
		{
			get
			{
				return this.m_IsAutomaticKeyword;
			}
			set
			{
				this.m_IsAutomaticKeyword = value;
			}
		}

		#endregion



		#region Constructors

		public ProfileUFs()
			: base("ProfileUFs", 0, 0)
		{
		}

		#endregion



		#region ToString

		/// <summary>
		/// Returns the Value text when the wrapper exists and is not null, and an empty string
		/// otherwise, including when reading it throws; the exception is then logged under the base
		/// class log category.
		/// </summary>
		public override String ToString()
		{
			String myValue = String.Empty;
			try
			{
				if (m_Value != null)
				{
					if (m_Value.IsNull == false)
					{
						myValue = m_Value.Value;
					}
				}
			}
			catch (Exception __Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(DataObjectBase<IDAProfileUFs, ProfileUFs>.m_LogType, __Exception);
			}
			return myValue;
		}

		#endregion

		/// <summary>
		/// Protected, unlike the other two flags, so subclasses can set it directly; all three
		/// flags start false.
		/// </summary>
		protected Boolean m_IsInProfileInDB = false;
		private Boolean m_Tobedeleted = false;
		private Boolean m_MultiEditChange = false;
		public static readonly string COMBOVALUES_SEPARATOR = ";";
		#region Properties

		protected DataPrimitif<Int32> m_ProfileID = new DataPrimitif<Int32>();
		protected DataPrimitif<Int32> m_UFProfileDefinitionID = new DataPrimitif<Int32>();
		protected DataPrimitif<Byte> m_DisplayOrder = new DataPrimitif<Byte>();
		protected DataPrimitif<Boolean> m_UseSpecificFieldValue = new DataPrimitif<Boolean>();
		protected DataPrimitif<String> m_Value = new DataPrimitif<String>();
		/// <summary>
		/// Each new ProfileUFs builds its own empty Profile and UFProfileDefinition here, so these
		/// references are non-null until a caller replaces them, and constructing a ProfileUFs also
		/// runs both of those constructors.
		/// </summary>
		private IDAProfile m_Profile = new Profile();
		private IDAUFProfileDefinition m_UFProfileDefinition = new UFProfileDefinition();
		/// <summary>
		/// Starts as an empty list rather than null, so callers can add combo values without
		/// creating the list first.
		/// </summary>
		private List<IDAUFComboFieldValue> m_UFComboFieldValueList = new List<IDAUFComboFieldValue>();
		private Boolean m_IsAutomaticKeyword = false;

		#endregion
	}
}
