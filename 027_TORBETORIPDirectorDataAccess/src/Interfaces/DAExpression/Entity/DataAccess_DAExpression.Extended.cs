/*
 * Four Entity Framework entity classes for the model namespace DAExpression: JobTypeCaract,
 * Keyword, KeywordGrid and KeywordGridAccess. Each class keeps its columns in private fields
 * behind properties whose setters call the inherited ReportPropertyChanging and
 * ReportPropertyChanged hooks around every write, so the change tracker and any PropertyChanged
 * listeners see each assignment. Related entities are reached only through the
 * RelationshipManager, by relationship and role names that must match the model. Each class has a
 * static Create method that fills the non-nullable columns through those same setters, so their
 * null checks also apply at construction. KeywordGrid.KeywordGridAccess and
 * KeywordGridAccess.KeywordGrid are the two ends of one relationship,
 * FK_KeyWordGridAccess_KeyWordGrid.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
	/// <summary>
	/// Entity for the model type JobTypeCaract, keyed by a 16-bit ID. DataContract with
	/// IsReference=true makes the DataContractSerializer write each instance once and point back to
	/// it afterwards, which lets navigation links that lead back to an object serialize without
	/// endless recursion. Serializable permits binary serialization of the same object.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="JobTypeCaract")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public class JobTypeCaract : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new JobTypeCaract object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="typeID">Initial value of the TypeID property.</param>
		/// <param name="key">Initial value of the Key property.</param>
		/// <param name="isDirectory">Initial value of the isDirectory property.</param>
		public static JobTypeCaract CreateJobTypeCaract(global::System.Int16 id, global::System.Byte typeID, global::System.String key, global::System.Boolean isDirectory)
		{
			// Construction goes through the public setters rather than the fields, so a null key
			// string is rejected here by the same SetValidValue check as any later assignment.
			// Default, the only nullable column, is not set and stays null.
			JobTypeCaract jobTypeCaract = new JobTypeCaract();
			// On a fresh object _ID holds 0, so an id of 0 fails the inequality guard and raises
			// no notification; any other id raises one changing and changed pair.
			jobTypeCaract.ID = id;
			jobTypeCaract.TypeID = typeID;
			jobTypeCaract.Key = key;
			jobTypeCaract.isDirectory = isDirectory;
			return jobTypeCaract;
		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int16 ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// This guard makes re-assigning the current key a no-op. Only key setters have it.
				// Example: with _ID at 5, setting 5 does nothing, while setting 6 reports "ID"
				// changing, stores 6, then reports it changed.
				if (_ID != value)
				{
					// The string must equal the property name exactly, because the change tracker
					// looks the member up by that name; renaming the property without updating
					// both strings breaks tracking.
					this.ReportPropertyChanging("ID");
					// For a value type SetValidValue returns its argument unchanged, so every
					// scalar write takes the same path.
					_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					this.ReportPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// Backing field for the key. It holds 0 until assigned, and writing it directly bypasses
		/// change tracking.
		/// </summary>
		private global::System.Int16 _ID;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Byte TypeID
		{
			get
			{
				return _TypeID;
			}
			set
			{
				// Non-key setters have no equality check, so assigning the same TypeID again still
				// raises PropertyChanging and PropertyChanged.
				this.ReportPropertyChanging("TypeID");
				_TypeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("TypeID");
			}
		}
		/// <summary>
		/// Byte column, so TypeID is limited to 0 through 255 by its type alone.
		/// </summary>
		private global::System.Byte _TypeID;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Key
		{
			get
			{
				return _Key;
			}
			set
			{
				this.ReportPropertyChanging("Key");
				// The false argument marks Key as non-nullable: a null makes SetValidValue throw a
				// ConstraintException, so the field keeps its old value. An empty string passes,
				// because only null is checked.
				_Key = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				this.ReportPropertyChanged("Key");
			}
		}
		private global::System.String _Key;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Boolean isDirectory
		{
			get
			{
				return _isDirectory;
			}
			set
			{
				this.ReportPropertyChanging("isDirectory");
				// The bool passes through SetValidValue unchanged. Like every other non-key
				// setter, this one reports even when the value does not change.
				_isDirectory = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("isDirectory");
			}
		}
		private global::System.Boolean _isDirectory;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Default
		{
			get
			{
				return _Default;
			}
			set
			{
				this.ReportPropertyChanging("Default");
				// The true argument allows null, so Default can be cleared again after it has been
				// set.
				_Default = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("Default");
			}
		}
		private global::System.String _Default;

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_JobCaract_TypeCaract", "JobCaract")]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<JobCaract> JobCaract
		{
			get
			{
				// Returns the live tracked collection for the JobCaract end of
				// FK_JobCaract_TypeCaract, so Add and Remove change the relationship itself. The
				// full name is the model namespace plus the association, and the role string names
				// this end. XmlIgnore and SoapIgnore keep the collection out of XML and SOAP
				// output, while DataMember still includes it in data-contract serialization.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<JobCaract>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_JobCaract_TypeCaract", "JobCaract");
			}
			set
			{
				// A null assignment is ignored, so the collection cannot be cleared this way. A
				// non-null collection goes to InitializeRelatedCollection, which is the route a
				// data-contract deserializer takes, because the property carries DataMember.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<JobCaract>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_JobCaract_TypeCaract", "JobCaract", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_TypeCaract_JobType", "JobType")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public JobType JobType
		{
			get
			{
				// Reads Value from the many-to-one reference on FK_TypeCaract_JobType. It is null
				// when no JobType is loaded or attached.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JobType>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TypeCaract_JobType", "JobType").Value;
			}
			// Assigning a JobType records the link for both ends in the relationship manager.
			// Assigning null removes the link, unlike the Reference setter below, which ignores
			// null.
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JobType>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TypeCaract_JobType", "JobType").Value = value;
			}
		}
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<JobType> JobTypeReference
		{
			get
			{
				// Hands out the EntityReference itself, so callers can call Load or read its
				// EntityKey without going through Value. Browsable(false) keeps it out of property
				// grids.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JobType>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TypeCaract_JobType", "JobType");
			}
			set
			{
				// Null is skipped. A non-null reference goes to InitializeRelatedReference, which
				// is how a deserialized reference is attached to this object.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<JobType>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TypeCaract_JobType", "JobType", value);
				}
			}
		}

		#endregion
	}
}
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
	/// <summary>
	/// Entity for the model type Keyword, keyed by a 32-bit ID and also carrying a Guid, a byte
	/// Type and two optional text columns. It is the single end of six relationships, each exposed
	/// as a separate EntityCollection, so one Keyword can be linked from all six kinds of item at
	/// once.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Keyword")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public class Keyword : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new Keyword object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="value">Initial value of the Value property.</param>
		/// <param name="type">Initial value of the Type property.</param>
		/// <param name="guid">Initial value of the Guid property.</param>
		public static Keyword CreateKeyword(global::System.Int32 id, global::System.String value, global::System.Byte type, global::System.Guid guid)
		{
			// The factory sets only the four non-nullable columns, so Description and ThirdPartyID
			// stay null. A null value string throws here, because Value is non-nullable.
			Keyword keyword = new Keyword();
			keyword.ID = id;
			keyword.Value = value;
			keyword.Type = type;
			keyword.Guid = guid;
			return keyword;
		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Same guard as the other key setters. A new Keyword created with id 0 raises
				// nothing for ID; any other id raises one changing and changed pair.
				if (_ID != value)
				{
					this.ReportPropertyChanging("ID");
					_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					this.ReportPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// Key field; writing it directly skips the guard and change tracking.
		/// </summary>
		private global::System.Int32 _ID;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Value
		{
			get
			{
				return _Value;
			}
			set
			{
				this.ReportPropertyChanging("Value");
				// SetValidValue with false rejects null for Value with a ConstraintException; an
				// empty string is accepted, since only null is tested.
				_Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				this.ReportPropertyChanged("Value");
			}
		}
		private global::System.String _Value;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Byte Type
		{
			get
			{
				return _Type;
			}
			set
			{
				this.ReportPropertyChanging("Type");
				// Type is a byte, so it runs from 0 to 255; no narrower range is checked here.
				_Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("Type");
			}
		}
		private global::System.Byte _Type;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				this.ReportPropertyChanging("Description");
				// The true argument makes Description optional, so null clears it.
				_Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("Description");
			}
		}
		private global::System.String _Description;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String ThirdPartyID
		{
			get
			{
				return _ThirdPartyID;
			}
			set
			{
				this.ReportPropertyChanging("ThirdPartyID");
				// ThirdPartyID is optional like Description; note that KeywordGrid spells its
				// column ThirdParty_ID, and each string is used as written.
				_ThirdPartyID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("ThirdPartyID");
			}
		}
		private global::System.String _ThirdPartyID;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid Guid
		{
			get
			{
				return _Guid;
			}
			set
			{
				this.ReportPropertyChanging("Guid");
				// Guid is a non-nullable value column that SetValidValue passes through unchanged.
				// The factory takes it as a required parameter.
				_Guid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("Guid");
			}
		}
		private global::System.Guid _Guid;

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EditKeyword_Keyword", "EditKeyword")]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<EditKeyword> EditKeyword
		{
			get
			{
				// Collection end of FK_EditKeyword_Keyword. The relationship string and the role
				// "EditKeyword" must match the attribute above, and the getter and setter must use
				// the same pair.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EditKeyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditKeyword_Keyword", "EditKeyword");
			}
			set
			{
				// Null is skipped; every collection setter in this class follows the same rule.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EditKeyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditKeyword_Keyword", "EditKeyword", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ElemKeyWordGrid_KeyWord", "KeywordGridElem")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<KeywordGridElem> KeywordGridElem
		{
			get
			{
				// KeywordGridElem items join this Keyword through FK_ElemKeyWordGrid_KeyWord. The
				// returned collection is the tracked one, so changes to it change the
				// relationship.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KeywordGridElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordGrid_KeyWord", "KeywordGridElem");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KeywordGridElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordGrid_KeyWord", "KeywordGridElem", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ElemKeyWordTree_KeyWord", "KeywordTreeElem")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<KeywordTreeElem> KeywordTreeElem
		{
			get
			{
				// Works like KeywordGridElem but through FK_ElemKeyWordTree_KeyWord, a separate
				// association, so the two collections never share entries.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KeywordTreeElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_KeyWord", "KeywordTreeElem");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KeywordTreeElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemKeyWordTree_KeyWord", "KeywordTreeElem", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EventKeyWord_KeyWord", "LogsheetKeyWord")]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<LogsheetKeyWord> LogsheetKeyWord
		{
			get
			{
				// The association is named FK_EventKeyWord_KeyWord while the role and type are
				// LogsheetKeyWord. Both strings are used as written, and changing either to match
				// the other would point at a different relationship.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LogsheetKeyWord>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventKeyWord_KeyWord", "LogsheetKeyWord");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LogsheetKeyWord>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventKeyWord_KeyWord", "LogsheetKeyWord", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogKeyWord_KeyWord", "LogKeyWord")]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<LogKeyWord> LogKeyWord
		{
			get
			{
				// Collection end of FK_LogKeyWord_KeyWord, which is separate from the
				// LogsheetKeyWord relationship above.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LogKeyWord>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogKeyWord_KeyWord", "LogKeyWord");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LogKeyWord>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogKeyWord_KeyWord", "LogKeyWord", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_VtrBatchItemKeyword_KeyWord", "VtrBatchItemKeyword")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<VtrBatchItemKeyword> VtrBatchItemKeyword
		{
			get
			{
				// Collection end of FK_VtrBatchItemKeyword_KeyWord; as with the other five
				// collections, an empty result only means no linked items are loaded or attached.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VtrBatchItemKeyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemKeyword_KeyWord", "VtrBatchItemKeyword");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VtrBatchItemKeyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItemKeyword_KeyWord", "VtrBatchItemKeyword", value);
				}
			}
		}

		#endregion
	}
}
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
	/// <summary>
	/// Entity for the model type KeywordGrid, keyed by a 32-bit ID and holding a name, a
	/// description, a date and three byte-sized counts. It has many-to-one links to Users and
	/// one-to-many links to KeywordGridAccess and KeywordGridTab.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="KeywordGrid")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public class KeywordGrid : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new KeywordGrid object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="name">Initial value of the Name property.</param>
		/// <param name="description">Initial value of the Description property.</param>
		/// <param name="date">Initial value of the Date property.</param>
		/// <param name="numberOfColumns">Initial value of the NumberOfColumns property.</param>
		/// <param name="numberOfRows">Initial value of the NumberOfRows property.</param>
		/// <param name="numberOfTabs">Initial value of the NumberOfTabs property.</param>
		/// <param name="guid">Initial value of the Guid property.</param>
		public static KeywordGrid CreateKeywordGrid(global::System.Int32 id, global::System.String name, global::System.String description, global::System.DateTime date, global::System.Byte numberOfColumns, global::System.Byte numberOfRows, global::System.Byte numberOfTabs, global::System.Guid guid)
		{
			// The factory sets all eight non-nullable columns, leaving LockedBy and ThirdParty_ID
			// null. Name and Description are both non-nullable here, so a null for either one
			// throws from its setter.
			KeywordGrid keywordGrid = new KeywordGrid();
			keywordGrid.ID = id;
			keywordGrid.Name = name;
			keywordGrid.Description = description;
			// Date is a value type on a non-nullable column, so the factory requires it.
			keywordGrid.Date = date;
			// The three counts are bytes, so each is capped at 255. Nothing here relates them to
			// each other or to the number of KeywordGridTab items.
			keywordGrid.NumberOfColumns = numberOfColumns;
			keywordGrid.NumberOfRows = numberOfRows;
			keywordGrid.NumberOfTabs = numberOfTabs;
			keywordGrid.Guid = guid;
			return keywordGrid;
		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Key guard: setting the current ID again raises no notifications.
				if (_ID != value)
				{
					this.ReportPropertyChanging("ID");
					_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					this.ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Int32 _ID;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				this.ReportPropertyChanging("Name");
				// Name is non-nullable, so null throws a ConstraintException and the field keeps
				// its old value.
				_Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				this.ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				this.ReportPropertyChanging("Description");
				// Unlike Keyword.Description, this Description is declared non-nullable, so a null
				// throws.
				_Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				this.ReportPropertyChanged("Description");
			}
		}
		private global::System.String _Description;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<global::System.Int32> LockedBy
		{
			get
			{
				return _LockedBy;
			}
			set
			{
				this.ReportPropertyChanging("LockedBy");
				// LockedBy is Nullable<int>, so both null and any int pass through SetValidValue;
				// null clears it.
				_LockedBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("LockedBy");
			}
		}
		private global::System.Nullable<global::System.Int32> _LockedBy;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.DateTime Date
		{
			get
			{
				return _Date;
			}
			set
			{
				this.ReportPropertyChanging("Date");
				// Date is stored as given; the setter always reports, even when the value is the
				// same.
				_Date = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("Date");
			}
		}
		private global::System.DateTime _Date;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String ThirdParty_ID
		{
			get
			{
				return _ThirdParty_ID;
			}
			set
			{
				this.ReportPropertyChanging("ThirdParty_ID");
				// The true argument makes ThirdParty_ID optional; null is stored as is.
				_ThirdParty_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("ThirdParty_ID");
			}
		}
		private global::System.String _ThirdParty_ID;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Byte NumberOfColumns
		{
			get
			{
				return _NumberOfColumns;
			}
			set
			{
				this.ReportPropertyChanging("NumberOfColumns");
				// NumberOfColumns, NumberOfRows and NumberOfTabs share one pattern: byte values
				// from 0 to 255, reported on every assignment.
				_NumberOfColumns = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("NumberOfColumns");
			}
		}
		private global::System.Byte _NumberOfColumns;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Byte NumberOfRows
		{
			get
			{
				return _NumberOfRows;
			}
			set
			{
				this.ReportPropertyChanging("NumberOfRows");
				_NumberOfRows = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("NumberOfRows");
			}
		}
		private global::System.Byte _NumberOfRows;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Byte NumberOfTabs
		{
			get
			{
				return _NumberOfTabs;
			}
			set
			{
				this.ReportPropertyChanging("NumberOfTabs");
				_NumberOfTabs = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("NumberOfTabs");
			}
		}
		private global::System.Byte _NumberOfTabs;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid Guid
		{
			get
			{
				return _Guid;
			}
			set
			{
				this.ReportPropertyChanging("Guid");
				// Non-nullable Guid, supplied by the factory and passed through unchanged.
				_Guid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("Guid");
			}
		}
		private global::System.Guid _Guid;

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordGrid_Users", "Users")]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Users Users
		{
			get
			{
				// Reference to the single Users entity on FK_KeyWordGrid_Users. It is null when no
				// user is loaded or attached.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGrid_Users", "Users").Value;
			}
			// This property and UsersReference get the same EntityReference from the relationship
			// manager, so setting one is visible through the other. A null here removes the link.
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGrid_Users", "Users").Value = value;
			}
		}
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<Users> UsersReference
		{
			get
			{
				// Gives direct access to the EntityReference, for Load or its EntityKey.
				// Browsable(false) hides it from designers.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGrid_Users", "Users");
			}
			set
			{
				// Null is ignored; a non-null reference is attached through
				// InitializeRelatedReference, as during deserialization.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGrid_Users", "Users", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordGridAccess_KeyWordGrid", "KeywordGridAccess")]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<KeywordGridAccess> KeywordGridAccess
		{
			get
			{
				// Same association as KeywordGridAccess.KeywordGrid, seen from the grid's side.
				// Adding an access row here and setting that row's KeywordGrid to this grid record
				// the same link.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KeywordGridAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridAccess_KeyWordGrid", "KeywordGridAccess");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KeywordGridAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridAccess_KeyWordGrid", "KeywordGridAccess", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordGridTab_KeyWordGrid", "KeywordGridTab")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Objects.DataClasses.EntityCollection<KeywordGridTab> KeywordGridTab
		{
			get
			{
				// Collection end of FK_KeyWordGridTab_KeyWordGrid; the returned collection is the
				// tracked one.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KeywordGridTab>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridTab_KeyWordGrid", "KeywordGridTab");
			}
			set
			{
				// Null is skipped, so the tab collection cannot be replaced with null.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KeywordGridTab>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridTab_KeyWordGrid", "KeywordGridTab", value);
				}
			}
		}

		#endregion
	}
}
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
	/// <summary>
	/// Entity for the model type KeywordGridAccess, whose key is the pair UserID and KeywordGridID,
	/// both marked as key members. A row therefore stands for one user and one grid, and two rows
	/// with the same pair would have the same EntityKey. It links to KeywordGrid and Users through
	/// two separate associations.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="KeywordGridAccess")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public class KeywordGridAccess : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new KeywordGridAccess object.
		/// </summary>
		/// <param name="userID">Initial value of the UserID property.</param>
		/// <param name="keywordGridID">Initial value of the KeywordGridID property.</param>
		/// <param name="isProprio">Initial value of the IsProprio property.</param>
		public static KeywordGridAccess CreateKeywordGridAccess(global::System.Int32 userID, global::System.Int32 keywordGridID, global::System.Boolean isProprio)
		{
			// All three columns are non-nullable, so the factory sets each one. On a new object
			// both key parts start at 0, so a 0 passes its guard without notifications.
			KeywordGridAccess keywordGridAccess = new KeywordGridAccess();
			keywordGridAccess.UserID = userID;
			keywordGridAccess.KeywordGridID = keywordGridID;
			keywordGridAccess.IsProprio = isProprio;
			return keywordGridAccess;
		}
		#endregion
		#region Primitive Properties
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 UserID
		{
			get
			{
				return _UserID;
			}
			set
			{
				// Each key part has its own guard. Changing only UserID from 3 to 4 reports UserID
				// alone and leaves KeywordGridID untouched.
				if (_UserID != value)
				{
					this.ReportPropertyChanging("UserID");
					_UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					this.ReportPropertyChanged("UserID");
				}
			}
		}
		private global::System.Int32 _UserID;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 KeywordGridID
		{
			get
			{
				return _KeywordGridID;
			}
			set
			{
				// Second key part, guarded the same way as UserID.
				if (_KeywordGridID != value)
				{
					this.ReportPropertyChanging("KeywordGridID");
					_KeywordGridID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					this.ReportPropertyChanged("KeywordGridID");
				}
			}
		}
		private global::System.Int32 _KeywordGridID;
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Boolean IsProprio
		{
			get
			{
				return _IsProprio;
			}
			set
			{
				this.ReportPropertyChanging("IsProprio");
				// IsProprio has no guard, so every assignment is reported, even of the current
				// value.
				_IsProprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("IsProprio");
			}
		}
		private global::System.Boolean _IsProprio;

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordGridAccess_KeyWordGrid", "KeywordGrid")]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		public KeywordGrid KeywordGrid
		{
			get
			{
				// Reference end of FK_KeyWordGridAccess_KeyWordGrid, whose collection end is
				// KeywordGrid.KeywordGridAccess. It is null until the grid is loaded or attached.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordGrid>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridAccess_KeyWordGrid", "KeywordGrid").Value;
			}
			// Assigning a grid records the link for both ends, so the row then appears in that
			// grid's KeywordGridAccess collection.
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordGrid>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridAccess_KeyWordGrid", "KeywordGrid").Value = value;
			}
		}
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<KeywordGrid> KeywordGridReference
		{
			get
			{
				// Returns the EntityReference for the grid, whose EntityKey can be read without
				// loading the grid.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<KeywordGrid>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridAccess_KeyWordGrid", "KeywordGrid");
			}
			set
			{
				// Null is ignored. A non-null reference is attached through
				// InitializeRelatedReference.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<KeywordGrid>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridAccess_KeyWordGrid", "KeywordGrid", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordGridAccess_Users", "Users")]
		public Users Users
		{
			get
			{
				// Uses FK_KeyWordGridAccess_Users, not the FK_KeyWordGrid_Users association that
				// KeywordGrid.Users uses, so a grid's user and its access rows' users are
				// independent links.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridAccess_Users", "Users").Value;
			}
			// Setting null removes the link to the user; a Users value is recorded for both ends.
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridAccess_Users", "Users").Value = value;
			}
		}
		/// <summary>
		/// No Metadocumentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<Users> UsersReference
		{
			get
			{
				// Exposes the EntityReference behind Users, for Load or its EntityKey.
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridAccess_Users", "Users");
			}
			set
			{
				// As in the other Reference setters, null is skipped and a non-null reference is
				// attached through InitializeRelatedReference.
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridAccess_Users", "Users", value);
				}
			}
		}

		#endregion
	}
}
