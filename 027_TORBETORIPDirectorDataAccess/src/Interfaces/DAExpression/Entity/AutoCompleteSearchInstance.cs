/*
 * Records one occurrence of an autocomplete search, keyed by the parent search's ID together with
 * a timestamp. It holds a reference back to the owning AutoCompleteSearch. Both scalar properties
 * are key parts with equality guards. The navigation property and its EntityReference form read
 * the same named relationship from the base RelationshipManager.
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
	[EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="AutoCompleteSearchInstance")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class AutoCompleteSearchInstance : EntityObject
	{
		/// <summary>
		/// Create a new AutoCompleteSearchInstance object.
		/// </summary>
		/// <param name="autoCompleteSearchID">Initial value of the AutoCompleteSearchID property.</param>
		/// <param name="timestamp">Initial value of the Timestamp property.</param>
		public static AutoCompleteSearchInstance CreateAutoCompleteSearchInstance(global::System.Int32 autoCompleteSearchID, global::System.DateTime timestamp)
		{
			// The factory sets only the two key parts. The AutoCompleteSearch navigation is left
			// unset, so the reference holds nothing until it is assigned or loaded.
			AutoCompleteSearchInstance autoCompleteSearchInstance = new AutoCompleteSearchInstance();
			autoCompleteSearchInstance.AutoCompleteSearchID = autoCompleteSearchID;
			autoCompleteSearchInstance.Timestamp = timestamp;
			return autoCompleteSearchInstance;
		}
		#region Primitive Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 AutoCompleteSearchID
		{
			get
			{
				return _AutoCompleteSearchID;
			}
			set
			{
				if (_AutoCompleteSearchID != value)
				{
					OnAutoCompleteSearchIDChanging(value);
					ReportPropertyChanging("AutoCompleteSearchID");
					_AutoCompleteSearchID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("AutoCompleteSearchID");
					OnAutoCompleteSearchIDChanged();
				}
			}
		}
		private global::System.Int32 _AutoCompleteSearchID;
		partial void OnAutoCompleteSearchIDChanging(global::System.Int32 value);
		partial void OnAutoCompleteSearchIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime Timestamp
		{
			get
			{
				return _Timestamp;
			}
			set
			{
				// DateTime inequality compares ticks only. A value with the same ticks but a
				// different DateTimeKind therefore counts as unchanged, and the Kind already
				// stored is kept.
				if (_Timestamp != value)
				{
					OnTimestampChanging(value);
					ReportPropertyChanging("Timestamp");
					// SetValidValue passes the DateTime through unchanged; no rounding or
					// time-zone conversion happens here.
					_Timestamp = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("Timestamp");
					OnTimestampChanged();
				}
			}
		}
		private global::System.DateTime _Timestamp;
		partial void OnTimestampChanging(global::System.DateTime value);
		partial void OnTimestampChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_AutoCompleteSearchInstance_AutoCompleteSearch", "AutoCompleteSearch")]
		public AutoCompleteSearch AutoCompleteSearch
		{
			get
			{
				// Value is null when the parent search is not loaded or not related, even if
				// AutoCompleteSearchID holds a number.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.AutoCompleteSearch>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AutoCompleteSearchInstance_AutoCompleteSearch", "AutoCompleteSearch").Value;
			}
			// Setting a search records the relationship on the reference. This instance then
			// appears in that search's AutoCompleteSearchInstance collection, the other end of the
			// same relationship.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.AutoCompleteSearch>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AutoCompleteSearchInstance_AutoCompleteSearch", "AutoCompleteSearch").Value = value;
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<AutoCompleteSearch> AutoCompleteSearchReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.AutoCompleteSearch>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AutoCompleteSearchInstance_AutoCompleteSearch", "AutoCompleteSearch");
			}
			set
			{
				// Null is ignored, so a missing value in incoming data does not clear an existing
				// reference.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.AutoCompleteSearch>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AutoCompleteSearchInstance_AutoCompleteSearch", "AutoCompleteSearch", value);
				}
			}
		}

		#endregion

	}
}
