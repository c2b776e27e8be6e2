/*
 * Defines the Bin entity. It has an integer key, ID, plus required values for type, left, right,
 * level, name, description and date. Four optional values are held as nullable types or a nullable
 * string. The factory takes exactly the required values and leaves the optional ones null. Each
 * bin has two one-to-many relationships, exposed as collections of BinAccess and BinElem entities
 * read from the base RelationshipManager. Only the ID setter checks for an unchanged value. Every
 * other setter runs the full hook-and-report sequence on each write, and the two required strings
 * reject null through SetValidValue.
 */
using System;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Bin")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class Bin : EntityObject
	{
		/// <summary>
		/// Create a new Bin object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="type">Initial value of the Type property.</param>
		/// <param name="left">Initial value of the Left property.</param>
		/// <param name="right">Initial value of the Right property.</param>
		/// <param name="level">Initial value of the Level property.</param>
		/// <param name="name">Initial value of the Name property.</param>
		/// <param name="description">Initial value of the Description property.</param>
		/// <param name="date">Initial value of the Date property.</param>
		public static Bin CreateBin(global::System.Int32 id, global::System.Byte type, global::System.Int32 left, global::System.Int32 right, global::System.Byte level, global::System.String name, global::System.String description, global::System.DateTime date)
		{
			// Starts a detached bin. ProtectedBy, SolelyUsedBy, Guid and NParentID stay null,
			// because those properties have no factory parameter.
			Bin bin = new Bin();
			bin.ID = id;
			// Type and Level are bytes, so each holds 0 to 255; Left and Right are full Int32
			// values.
			bin.Type = type;
			bin.Left = left;
			bin.Right = right;
			bin.Level = level;
			// Name and Description are required. Passing null for either throws a
			// ConstraintException partway through the factory, after the earlier properties were
			// set on an object the caller never receives.
			bin.Name = name;
			bin.Description = description;
			bin.Date = date;
			return bin;
		}
		#region Primitive Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Same guard as the other keys: CreateBin with id 0 leaves ID at its default and
				// raises no ID change report.
				if (_ID != value)
				{
					OnIDChanging(value);
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ID");
					OnIDChanged();
				}
			}
		}
		/// <summary>
		/// The getter and the guarded setter share this backing field, and the guard compares
		/// against it.
		/// </summary>
		private global::System.Int32 _ID;
		partial void OnIDChanging(global::System.Int32 value);
		partial void OnIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Byte Type
		{
			get
			{
				return _Type;
			}
			set
			{
				OnTypeChanging(value);
				ReportPropertyChanging("Type");
				// There is no guard here, so assigning the type the bin already has still sends
				// ReportPropertyChanging and ReportPropertyChanged to the change tracker.
				_Type = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Type");
				OnTypeChanged();
			}
		}
		private global::System.Byte _Type;
		partial void OnTypeChanging(global::System.Byte value);
		partial void OnTypeChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 Left
		{
			get
			{
				return _Left;
			}
			set
			{
				OnLeftChanging(value);
				ReportPropertyChanging("Left");
				// Left and Right are stored exactly as given; nothing here checks them against
				// each other or against Level.
				_Left = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Left");
				OnLeftChanged();
			}
		}
		private global::System.Int32 _Left;
		partial void OnLeftChanging(global::System.Int32 value);
		partial void OnLeftChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 Right
		{
			get
			{
				return _Right;
			}
			set
			{
				OnRightChanging(value);
				ReportPropertyChanging("Right");
				_Right = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Right");
				OnRightChanged();
			}
		}
		private global::System.Int32 _Right;
		partial void OnRightChanging(global::System.Int32 value);
		partial void OnRightChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Byte Level
		{
			get
			{
				return _Level;
			}
			set
			{
				OnLevelChanging(value);
				ReportPropertyChanging("Level");
				_Level = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Level");
				OnLevelChanged();
			}
		}
		private global::System.Byte _Level;
		partial void OnLevelChanging(global::System.Byte value);
		partial void OnLevelChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				OnNameChanging(value);
				ReportPropertyChanging("Name");
				_Name = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Name");
				OnNameChanged();
			}
		}
		private global::System.String _Name;
		partial void OnNameChanging(global::System.String value);
		partial void OnNameChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				OnDescriptionChanging(value);
				ReportPropertyChanging("Description");
				_Description = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Description");
				OnDescriptionChanged();
			}
		}
		private global::System.String _Description;
		partial void OnDescriptionChanging(global::System.String value);
		partial void OnDescriptionChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime Date
		{
			get
			{
				return _Date;
			}
			set
			{
				OnDateChanging(value);
				ReportPropertyChanging("Date");
				// Date is stored as given, DateTimeKind included; the setter performs no
				// conversion.
				_Date = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Date");
				OnDateChanged();
			}
		}
		private global::System.DateTime _Date;
		partial void OnDateChanging(global::System.DateTime value);
		partial void OnDateChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Byte> ProtectedBy
		{
			get
			{
				return _ProtectedBy;
			}
			set
			{
				OnProtectedByChanging(value);
				ReportPropertyChanging("ProtectedBy");
				// ProtectedBy is a nullable byte, so null is accepted and stored as it is.
				_ProtectedBy = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ProtectedBy");
				OnProtectedByChanged();
			}
		}
		/// <summary>
		/// Its default is null, so a new bin carries no ProtectedBy value until one is assigned.
		/// </summary>
		private Nullable<global::System.Byte> _ProtectedBy;
		partial void OnProtectedByChanging(Nullable<global::System.Byte> value);
		partial void OnProtectedByChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String SolelyUsedBy
		{
			get
			{
				return _SolelyUsedBy;
			}
			set
			{
				OnSolelyUsedByChanging(value);
				ReportPropertyChanging("SolelyUsedBy");
				// True marks SolelyUsedBy as optional, so null passes SetValidValue here, unlike
				// Name and Description.
				_SolelyUsedBy = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("SolelyUsedBy");
				OnSolelyUsedByChanged();
			}
		}
		private global::System.String _SolelyUsedBy;
		partial void OnSolelyUsedByChanging(global::System.String value);
		partial void OnSolelyUsedByChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> Guid
		{
			get
			{
				return _Guid;
			}
			set
			{
				OnGuidChanging(value);
				ReportPropertyChanging("Guid");
				// Guid is optional. Null stays null, and no value is produced when the bin is
				// created.
				_Guid = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Guid");
				OnGuidChanged();
			}
		}
		private Nullable<global::System.Guid> _Guid;
		partial void OnGuidChanging(Nullable<global::System.Guid> value);
		partial void OnGuidChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> NParentID
		{
			get
			{
				return _NParentID;
			}
			set
			{
				OnNParentIDChanging(value);
				ReportPropertyChanging("NParentID");
				// NParentID is an optional integer held only as a scalar. No navigation property
				// here is tied to it, so setting it does not load or attach another bin.
				_NParentID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("NParentID");
				OnNParentIDChanged();
			}
		}
		private Nullable<global::System.Int32> _NParentID;
		partial void OnNParentIDChanging(Nullable<global::System.Int32> value);
		partial void OnNParentIDChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_BinAccess_Bin", "BinAccess")]
		public EntityCollection<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.BinAccess> BinAccess
		{
			get
			{
				// Returns the live collection of BinAccess rows for this bin. On a detached bin it
				// starts empty; on an attached one it holds only the rows already loaded.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.BinAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BinAccess_Bin", "BinAccess");
			}
			set
			{
				// A null collection is ignored. A non-null one is installed with
				// InitializeRelatedCollection, the same path a serialized collection takes when it
				// is restored.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.BinAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BinAccess_Bin", "BinAccess", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ElemBin_BinID", "BinElem")]
		public EntityCollection<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.BinElem> BinElem
		{
			get
			{
				// The BinElem collection uses its own relationship, so loading access rows does
				// not load elements, and the reverse.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.BinElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemBin_BinID", "BinElem");
			}
			set
			{
				// As with BinAccess, null leaves the current collection in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.BinElem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemBin_BinID", "BinElem", value);
				}
			}
		}

		#endregion

	}
}
