/*
 * Represents one access row linking a user to an asset item. The row is keyed by the pair UserID
 * and AssetItemID and carries a single flag, IsProprio. Beside the scalar key values it exposes
 * two navigation properties, one to the related AssetItem and one to the related Users entity,
 * each backed by a named relationship in the base RelationshipManager. Each navigation comes in
 * two forms, the related object itself and the EntityReference that holds it, so callers can read
 * the target directly or work with the reference.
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
	[EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="AssetItemAccess")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class AssetItemAccess : EntityObject
	{
		/// <summary>
		/// Create a new AssetItemAccess object.
		/// </summary>
		/// <param name="userID">Initial value of the UserID property.</param>
		/// <param name="assetItemID">Initial value of the AssetItemID property.</param>
		/// <param name="isProprio">Initial value of the IsProprio property.</param>
		public static AssetItemAccess CreateAssetItemAccess(global::System.Int32 userID, global::System.Int32 assetItemID, global::System.Boolean isProprio)
		{
			// Builds a detached row. The navigation references are not set here, so AssetItem and
			// Users stay null until the caller assigns them or loads them after attaching the row.
			AssetItemAccess assetItemAccess = new AssetItemAccess();
			assetItemAccess.UserID = userID;
			assetItemAccess.AssetItemID = assetItemID;
			assetItemAccess.IsProprio = isProprio;
			return assetItemAccess;
		}
		#region Primitive Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 UserID
		{
			get
			{
				return _UserID;
			}
			set
			{
				// Both key parts are guarded the same way. For example, setting UserID to 5 twice
				// fires the hooks and change reports only on the first write.
				if (_UserID != value)
				{
					OnUserIDChanging(value);
					ReportPropertyChanging("UserID");
					_UserID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("UserID");
					OnUserIDChanged();
				}
			}
		}
		private global::System.Int32 _UserID;
		partial void OnUserIDChanging(global::System.Int32 value);
		partial void OnUserIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 AssetItemID
		{
			get
			{
				return _AssetItemID;
			}
			set
			{
				if (_AssetItemID != value)
				{
					OnAssetItemIDChanging(value);
					ReportPropertyChanging("AssetItemID");
					_AssetItemID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("AssetItemID");
					OnAssetItemIDChanged();
				}
			}
		}
		private global::System.Int32 _AssetItemID;
		partial void OnAssetItemIDChanging(global::System.Int32 value);
		partial void OnAssetItemIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean IsProprio
		{
			get
			{
				return _IsProprio;
			}
			set
			{
				// The flag is not part of the key and has no guard, so every write is reported,
				// even one that repeats the current value.
				OnIsProprioChanging(value);
				ReportPropertyChanging("IsProprio");
				_IsProprio = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IsProprio");
				OnIsProprioChanged();
			}
		}
		private global::System.Boolean _IsProprio;
		partial void OnIsProprioChanging(global::System.Boolean value);
		partial void OnIsProprioChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_AssetItemAccess_AssetItem", "AssetItem")]
		public AssetItem AssetItem
		{
			get
			{
				// Returns the reference's Value. It is null both when no item is related and when
				// the related item has not been loaded.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.AssetItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AssetItemAccess_AssetItem", "AssetItem").Value;
			}
			// Assigning an item goes through the same reference object, so the change tracker
			// records the new relationship; assigning null removes it.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.AssetItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AssetItemAccess_AssetItem", "AssetItem").Value = value;
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<AssetItem> AssetItemReference
		{
			get
			{
				// Exposes the reference itself, through which callers can call Load or read the
				// related item's EntityKey without loading the item.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.AssetItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AssetItemAccess_AssetItem", "AssetItem");
			}
			set
			{
				// A null assignment is ignored and the existing reference stays in place. A
				// non-null one is handed to InitializeRelatedReference, which lets a reference
				// restored by the data-contract serializer rejoin this object.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.AssetItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AssetItemAccess_AssetItem", "AssetItem", value);
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_AssetItemAccess_Users", "Users")]
		public Users Users
		{
			get
			{
				// Follows the same pattern as AssetItem, but over the Users relationship. The two
				// relationships are independent, so one may be loaded while the other is not.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AssetItemAccess_Users", "Users").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AssetItemAccess_Users", "Users").Value = value;
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[DataMemberAttribute()]
		[BrowsableAttribute(false)]
		public EntityReference<Users> UsersReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AssetItemAccess_Users", "Users");
			}
			set
			{
				// As with AssetItemReference, null is ignored and only a non-null reference is
				// installed.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AssetItemAccess_Users", "Users", value);
				}
			}
		}

		#endregion

	}
}
