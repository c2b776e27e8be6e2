/*
 * Records error codes against asset items as entities keyed by the pair of asset item ID and error
 * code. One item can therefore carry several distinct codes, while a given pair identifies a
 * single entity. The factory assigns both key parts through their guarded setters, which run the
 * hooks and change reports only when a value actually changes.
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
	[EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="AssetItemErrors")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class AssetItemErrors : EntityObject
	{
		/// <summary>
		/// Create a new AssetItemErrors object.
		/// </summary>
		/// <param name="assetItemID">Initial value of the AssetItemID property.</param>
		/// <param name="errorCode">Initial value of the ErrorCode property.</param>
		public static AssetItemErrors CreateAssetItemErrors(global::System.Int32 assetItemID, global::System.Int32 errorCode)
		{
			AssetItemErrors assetItemErrors = new AssetItemErrors();
			// With assetItemID 0, the guard sees no change from the field's default and skips
			// notification; errorCode is handled the same way.
			assetItemErrors.AssetItemID = assetItemID;
			assetItemErrors.ErrorCode = errorCode;
			return assetItemErrors;
		}
		#region Primitive Properties
	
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
		/// <summary>
		/// This field backs both the getter and the guarded setter; its default of 0 is the first
		/// value the guard compares against.
		/// </summary>
		private global::System.Int32 _AssetItemID;
		partial void OnAssetItemIDChanging(global::System.Int32 value);
		partial void OnAssetItemIDChanged();
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 ErrorCode
		{
			get
			{
				return _ErrorCode;
			}
			set
			{
				if (_ErrorCode != value)
				{
					OnErrorCodeChanging(value);
					ReportPropertyChanging("ErrorCode");
					_ErrorCode = StructuralObject.SetValidValue(value);
					// ErrorCode is a plain Int32 with no range check; its meaning is left to the
					// code that reads it.
					ReportPropertyChanged("ErrorCode");
					OnErrorCodeChanged();
				}
			}
		}
		private global::System.Int32 _ErrorCode;
		partial void OnErrorCodeChanging(global::System.Int32 value);
		partial void OnErrorCodeChanged();

		#endregion

	}
}
