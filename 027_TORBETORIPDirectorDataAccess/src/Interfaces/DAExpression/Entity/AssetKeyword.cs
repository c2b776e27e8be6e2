/*
 * Maps keywords to assets with a position and makes all three values the composite key. The same
 * keyword can therefore appear on one asset at several positions as separate entities. Every
 * setter has an equality check, so only a real change runs the Changing hook, the base change
 * reports and the Changed hook, in that order.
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
	[EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="AssetKeyword")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class AssetKeyword : EntityObject
	{
		/// <summary>
		/// Create a new AssetKeyword object.
		/// </summary>
		/// <param name="assetID">Initial value of the AssetID property.</param>
		/// <param name="keywordID">Initial value of the KeywordID property.</param>
		/// <param name="position">Initial value of the Position property.</param>
		public static AssetKeyword CreateAssetKeyword(global::System.Int32 assetID, global::System.Int32 keywordID, global::System.Int32 position)
		{
			// The factory sets every property. With position 0, the Position setter does nothing,
			// because the field already holds 0.
			AssetKeyword assetKeyword = new AssetKeyword();
			assetKeyword.AssetID = assetID;
			assetKeyword.KeywordID = keywordID;
			assetKeyword.Position = position;
			return assetKeyword;
		}
		#region Primitive Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 AssetID
		{
			get
			{
				return _AssetID;
			}
			set
			{
				if (_AssetID != value)
				{
					OnAssetIDChanging(value);
					ReportPropertyChanging("AssetID");
					_AssetID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("AssetID");
					OnAssetIDChanged();
				}
			}
		}
		private global::System.Int32 _AssetID;
		partial void OnAssetIDChanging(global::System.Int32 value);
		partial void OnAssetIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 KeywordID
		{
			get
			{
				return _KeywordID;
			}
			set
			{
				if (_KeywordID != value)
				{
					OnKeywordIDChanging(value);
					ReportPropertyChanging("KeywordID");
					_KeywordID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("KeywordID");
					OnKeywordIDChanged();
				}
			}
		}
		private global::System.Int32 _KeywordID;
		partial void OnKeywordIDChanging(global::System.Int32 value);
		partial void OnKeywordIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 Position
		{
			get
			{
				return _Position;
			}
			set
			{
				if (_Position != value)
				{
					// As in the other key setters, the hook receives the new position while
					// _Position still holds the old one, so a hook can compare the two.
					OnPositionChanging(value);
					ReportPropertyChanging("Position");
					// Position is part of the identity, so changing it alters the key that
					// identifies this entity rather than an ordinary attribute.
					_Position = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("Position");
					OnPositionChanged();
				}
			}
		}
		private global::System.Int32 _Position;
		partial void OnPositionChanging(global::System.Int32 value);
		partial void OnPositionChanged();

		#endregion

	}
}
