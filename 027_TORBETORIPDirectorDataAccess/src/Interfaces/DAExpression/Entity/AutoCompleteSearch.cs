/*
 * Stores a search string with an integer context and a popularity value, keyed by an integer ID.
 * It links each search to a collection of AutoCompleteSearchInstance entities through a
 * one-to-many relationship. Only ID has an equality guard; Search, SearchContext and Popularity
 * report a change on every write. The collection is read through the base RelationshipManager, and
 * the instance type points back here through its own reference to the same relationship. The class
 * is a reference-preserving data contract, so that cycle can be serialized.
 */
using System;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="AutoCompleteSearch")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class AutoCompleteSearch : EntityObject
	{
		/// <summary>
		/// Create a new AutoCompleteSearch object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="search">Initial value of the Search property.</param>
		/// <param name="searchContext">Initial value of the SearchContext property.</param>
		/// <param name="popularity">Initial value of the Popularity property.</param>
		public static AutoCompleteSearch CreateAutoCompleteSearch(global::System.Int32 id, global::System.String search, global::System.Int32 searchContext, global::System.Int32 popularity)
		{
			// Builds a detached search entry whose instance collection starts empty; instances are
			// added through the collection after creation.
			AutoCompleteSearch autoCompleteSearch = new AutoCompleteSearch();
			autoCompleteSearch.ID = id;
			autoCompleteSearch.Search = search;
			autoCompleteSearch.SearchContext = searchContext;
			autoCompleteSearch.Popularity = popularity;
			return autoCompleteSearch;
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
		private global::System.Int32 _ID;
		partial void OnIDChanging(global::System.Int32 value);
		partial void OnIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Search
		{
			get
			{
				return _Search;
			}
			set
			{
				// Search has no guard, so the hook and the change reports run even when the same
				// text is assigned again.
				OnSearchChanging(value);
				ReportPropertyChanging("Search");
				// False marks Search as required. A null throws a ConstraintException after
				// ReportPropertyChanging has run, but before the field is written or the Changed
				// hook is reached.
				_Search = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Search");
				OnSearchChanged();
			}
		}
		private global::System.String _Search;
		partial void OnSearchChanging(global::System.String value);
		partial void OnSearchChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 SearchContext
		{
			get
			{
				return _SearchContext;
			}
			set
			{
				OnSearchContextChanging(value);
				ReportPropertyChanging("SearchContext");
				_SearchContext = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("SearchContext");
				OnSearchContextChanged();
			}
		}
		private global::System.Int32 _SearchContext;
		partial void OnSearchContextChanging(global::System.Int32 value);
		partial void OnSearchContextChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 Popularity
		{
			get
			{
				return _Popularity;
			}
			set
			{
				// Popularity is stored exactly as given; nothing here increments or bounds it, so
				// any counting is left to the caller.
				OnPopularityChanging(value);
				ReportPropertyChanging("Popularity");
				_Popularity = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Popularity");
				OnPopularityChanged();
			}
		}
		private global::System.Int32 _Popularity;
		partial void OnPopularityChanging(global::System.Int32 value);
		partial void OnPopularityChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_AutoCompleteSearchInstance_AutoCompleteSearch", "AutoCompleteSearchInstance")]
		public EntityCollection<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.AutoCompleteSearchInstance> AutoCompleteSearchInstance
		{
			get
			{
				// Returns the live EntityCollection for this relationship. On an attached entity
				// it holds only the instances already loaded, so callers may need Load or an
				// Include to see all of them.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.AutoCompleteSearchInstance>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AutoCompleteSearchInstance_AutoCompleteSearch", "AutoCompleteSearchInstance");
			}
			set
			{
				// Null is ignored. A non-null collection is installed with
				// InitializeRelatedCollection, which is the path a serialized collection takes
				// when it is restored.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.AutoCompleteSearchInstance>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AutoCompleteSearchInstance_AutoCompleteSearch", "AutoCompleteSearchInstance", value);
				}
			}
		}

		#endregion

	}
}
