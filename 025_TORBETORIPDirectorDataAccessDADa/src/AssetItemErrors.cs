/*
 * Maps rows of the AssetItemErrors table, each a pair of asset item ID and error code, and offers
 * a query that groups those codes by asset item. GetAssetItemErros builds a SELECT from the given
 * IDs and runs it through a data object from FactoryPrivate. It then folds the returned rows into
 * a dictionary keyed by AssetItemID. The table name and binding maps are static and shared by
 * every AssetItemErrors instance.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	#region class AssetItemErrors
	[Serializable()]
	[TableDBNameAttribute("AssetItemErrors")]
	class AssetItemErrors : DataObjectBase<IDAAssetItemErrors, AssetItemErrors>, IDAPrivateAssetItemErrors
	{
		#region Constructors

		public AssetItemErrors()
			: base("AssetItemErrors", 0, 0)
		{
		}
		#endregion Constructors

		#region Properties

		//---- DataObjectBase implemnetation ----//

		static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		/// <summary>
		/// The setter writes the static field, so a value set through one instance applies to all.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			set { s_PropertiesBinding = value; }
			get { return s_PropertiesBinding; }
		}

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			set { s_DBPropertiesBinding = value; }
			get { return s_DBPropertiesBinding; }
		}

		// static member
		static string s_TableName = string.Empty;

		public override string TableName
		{
			set { s_TableName = value; }
			get { return s_TableName; }
		}
		#endregion Properties

		#region Fields
		[FieldDBNameAttribute(true, "AssetItemID", false, false, false, false, true)]
		public DataPrimitif<Int32> AssetItemID
		{
			get { return m_AssetItemID; }
		}
		protected DataPrimitif<Int32> m_AssetItemID = new DataPrimitif<Int32>();

		[FieldDBNameAttribute(true, "ErrorCode", false, false, false, false, true)]
		public DataPrimitif<Int32> ErrorCode
		{
			get { return m_ErrorCode; }
		}
		protected DataPrimitif<Int32> m_ErrorCode = new DataPrimitif<Int32>();

		#endregion Fields
	}
	#endregion class AssetItemErrors

	class AssetItemErrorsStatic : IDAAssetItemErrorsStatic
	{
		#region Constructors

		public AssetItemErrorsStatic()
		{
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Returns null as the dictionary when the select fails or yields no list. A null ID list
		/// throws inside the try and ends as a logged NOT_OK.
		/// </summary>
		public ReturnCodeGeneric<Dictionary<int, List<int>>> GetAssetItemErros(List<Int32> _AssetItemIDs)
		{
			ReturnCodeGeneric<Dictionary<int, List<int>>> retCode = new ReturnCodeGeneric<Dictionary<int, List<int>>>(null);

			try
			{
				IDAPrivateAssetItemErrors da = FactoryPrivate.Instance.CreateIDAAssetItemErrors();
				// IDs are joined into the SQL text; an empty list yields "IN ( NULL)", which matches no row.
				ReturnCodeGeneric<List<IDAAssetItemErrors>> res = da.SelectFromDB("SELECT * FROM AssetItemErrors WHERE AssetItemID IN ( " +
					(_AssetItemIDs.Count == 0 ? "NULL" : string.Join(",", _AssetItemIDs)) + ")", new object[0], false);

				if (res && res.ReturnValue != null)
				{
					retCode.ReturnValue = new Dictionary<int, List<int>>();
					// The result takes the select's return code rather than a fresh success value.
					retCode.ReturnCode = res;

					List<int> errCodes;

					foreach (IDAAssetItemErrors assetItemErr in res.ReturnValue)
					{
						// Groups codes per item: rows (5,10), (5,11) and (7,10) give {5: [10, 11],
						// 7: [10]}. IDs with no row get no key, and repeated rows repeat their
						// codes.
						if (!retCode.ReturnValue.TryGetValue(assetItemErr.AssetItemID.Value, out errCodes))
						{
							errCodes = new List<int>();
							retCode.ReturnValue.Add(assetItemErr.AssetItemID.Value, errCodes);
						}
						errCodes.Add(assetItemErr.ErrorCode.Value);
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged under m_LogType and reported as NOT_OK, and any dictionary
				// built before the failure stays in ReturnValue.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				retCode.ReturnCode = ReturnCode.NOT_OK;
			}
			return retCode;
		}
		#endregion Methods

		#region Ressources

		protected string m_LogType = "DADataObject";

		#endregion Ressources
	}
}
