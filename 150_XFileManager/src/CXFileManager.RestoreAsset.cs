/*
 * Turns requests to restore assets onto an XT unit into jobs on m_RestoreThreadParametersQueue.
 * The public RestoreAsset overloads only fill in defaults: page and bank 255, Normal mode, empty
 * operation and VarID strings, user -1, no timecodes, no selection list. They funnel into one of
 * two overloads that build an XTClipLocation, either from page and bank or from LSM id and camera,
 * and then into the private worker. The worker checks the user's restore right and reads the
 * destination's storage mode. It expands each asset with its linked key or fill assets, picks one
 * online clip-less asset item for each, queues them as one job and sets
 * m_RestoreThreadParametersManualResetEvent. On the RestoreAsset paths, failures are reported
 * through ErrorManager or logged rather than thrown.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace XFileManager
{
	public partial class CXFileManager : MonitoringManager.IMonitorable
	{
		#region Public methods

		/// <summary>
		/// Takes the destination page from the "DefaultPageForClipRestore" parameter instead of
		/// from the caller, and always uses bank 255. It passes mode, the restore-in-another-asset
		/// flag, user and the caller's whole selection down to the overload that also takes a
		/// VarID.
		/// </summary>
		public void RestoreAsset(System.Int32 _DestinationSerialNum, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, bool _restoreInAnotherAsset, System.Int32 _UserID, System.Collections.Generic.List<System.Int32> _allSelectedAsset, params System.Int32[] _AssetIDs)
		{
			try
			{
				System.String strPriorityValue;
				// Reads the setting through the class-level m_IpRemoteDb; the worker below opens
				// its own database object for each call instead.
				m_IpRemoteDb.GetParameter("DefaultPageForClipRestore", out strPriorityValue);

				System.Byte destinationPage;
				// An empty value, a null one (TryParse returns false for null) or anything that is
				// not a number from 0 to 255, such as "300" or "abc", falls back to page 255. A
				// value of "12" gives page 12.
				if ((strPriorityValue == System.String.Empty) || !System.Byte.TryParse(strPriorityValue, out destinationPage))
				{
					destinationPage = 255;
				}

				// On its way down, this call passes through overloads that add an empty operation
				// ID and then an empty VarID, so neither can be set from this entry point.
				RestoreAsset(_DestinationSerialNum, destinationPage, (System.Byte)255, _tcIn, _tcOut, _RestoreAssetMode, _restoreInAnotherAsset, _UserID, _allSelectedAsset, _AssetIDs);
			}
			catch (System.Exception exception)
			{
				// Any failure on this path is only logged; the caller gets neither a result nor an
				// exception.
				Log.CLog.Log.AddException(m_LogType, exception);
			}
		}

		#region RestoreAsset(s)

		#region Destination 'IpAddress, Page' OR 'IpAddress, Page, Bank'

		/// <summary> Restore assets '_AssetIDs' on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at page '_DestinationPage' </summary>
		public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, params System.Int32[] _AssetIDs)
		{
			// Null cannot bind to a byte bank, so the two nulls select the overload taking
			// timecodes below. Null timecodes reach the queued job unchanged.
			RestoreAsset(_DestinationSerialNum, _DestinationPage, null, null, _AssetIDs);
		}

		/// <summary> Restore assets '_AssetIDs' on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at page '_DestinationPage' </summary>
		public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, params System.Int32[] _AssetIDs)
		{
			try
			{
				// When only a page is given, the bank defaults to 255. The chain then adds an
				// empty operation ID, Normal mode, false for restore-in-another-asset, user -1 and
				// an empty VarID before it reaches the overload that builds the location.
				RestoreAsset(_DestinationSerialNum, _DestinationPage, (System.Byte)255, _tcIn, _tcOut, _AssetIDs);
			}
			catch (System.Exception exception)
			{
				Log.CLog.Log.AddException(m_LogType, exception);
			}
		}

		/// <summary> Restore assets '_AssetIDs' on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at page '_DestinationPage', bank '_DestinationBank'</summary>
		public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, params System.Int32[] _AssetIDs)
		{
			// An empty operation ID is added here; the next overload adds null timecodes.
			RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, System.String.Empty, _AssetIDs);
		}

		/// <summary> Restore assets '_AssetIDs' on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at page '_DestinationPage', bank '_DestinationBank', '_OperationID' job for the Restore Monitoring Jobs </summary>
		public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, System.String _OperationID, params System.Int32[] _AssetIDs)
		{
			RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, null, null, _OperationID, _AssetIDs);
		}

		/// <summary> Restore assets '_AssetIDs' on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at page '_DestinationPage', bank '_DestinationBank'</summary>
		public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, params System.Int32[] _AssetIDs)
		{
			RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, System.String.Empty, _AssetIDs);
		}
		/// <summary>
		/// Overloads that carry _allSelectedAsset forward it unchanged. It matters only in the
		/// worker, where it stops linked key or fill assets that are already in the selection from
		/// being added to this asset's job.
		/// </summary>
		public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, System.Collections.Generic.List<System.Int32> _allSelectedAsset, params System.Int32[] _AssetIDs)
		{
			RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, System.String.Empty, _allSelectedAsset, _AssetIDs);
		}
		public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, System.String _OperationID, System.Collections.Generic.List<System.Int32> _allSelectedAsset, params System.Int32[] _AssetIDs)
		{
			// When no mode is given, Normal is used.
			RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode.Normal, _OperationID, _allSelectedAsset, _AssetIDs);
		}

		/// <summary> Restore assets '_AssetIDs' on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at page '_DestinationPage', bank '_DestinationBank', '_OperationID' job for the Restore Monitoring Jobs </summary>
		public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, System.String _OperationID, params System.Int32[] _AssetIDs)
		{
			RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode.Normal, _OperationID, _AssetIDs);
		}
		
/// <summary>
/// These two keep the caller's mode and user, but set restore-in-another-asset to false.
/// </summary>
public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.Int32 _UserID, System.Collections.Generic.List<System.Int32> _allSelectedAsset, params System.Int32[] _AssetIDs)
{
    RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, _RestoreAssetMode, false, _UserID, _allSelectedAsset, _AssetIDs);
}
public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.Int32 _UserID, params System.Int32[] _AssetIDs)
{
    RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, _RestoreAssetMode, false, _UserID, _AssetIDs);
}
/// <summary>
/// Adds an empty operation ID; the caller's flag and user are kept.
/// </summary>
public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.Boolean _restoreInAnotherAsset, System.Int32 _UserID, System.Collections.Generic.List<System.Int32> _allSelectedAsset, params System.Int32[] _AssetIDs)
{
    RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, _RestoreAssetMode, System.String.Empty, _restoreInAnotherAsset, _UserID, _allSelectedAsset, _AssetIDs);
}
public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.Boolean _restoreInAnotherAsset, System.Int32 _UserID, params System.Int32[] _AssetIDs)
{
    RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, _RestoreAssetMode, System.String.Empty, _restoreInAnotherAsset, _UserID, _AssetIDs);
}
/// <summary>
/// Without a user, -1 is sent as the user ID and restore-in-another-asset is false.
/// </summary>
public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.String _OperationID, System.Collections.Generic.List<System.Int32> _allSelectedAsset, params System.Int32[] _AssetIDs)
{
    RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, _RestoreAssetMode, _OperationID, false, -1, _allSelectedAsset, _AssetIDs);
}
public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.String _OperationID, params System.Int32[] _AssetIDs)
{
    RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, _RestoreAssetMode, _OperationID, false, -1, _AssetIDs);
}
/// <summary>
/// Adds an empty VarID before the location is built.
/// </summary>
public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.String _OperationID, System.Boolean _restoreInAnotherAsset, System.Int32 _UserID, System.Collections.Generic.List<System.Int32> _allSelectedAsset, params System.Int32[] _AssetIDs)
{
    RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, _RestoreAssetMode, _OperationID, _restoreInAnotherAsset, System.String.Empty, _UserID, _allSelectedAsset, _AssetIDs);
}
public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.String _OperationID, System.Boolean _restoreInAnotherAsset, System.Int32 _UserID, params System.Int32[] _AssetIDs)
{
    RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, _RestoreAssetMode, _OperationID, _restoreInAnotherAsset, System.String.Empty, _UserID, _AssetIDs);
}
		public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.String _OperationID, System.Boolean _restoreInAnotherAsset, System.String _VarID, System.Int32 _UserID, params System.Int32[] _AssetIDs)
		{
			// A null selection means the worker filters out no linked key or fill asset.
			RestoreAsset(_DestinationSerialNum, _DestinationPage, _DestinationBank, _tcIn, _tcOut, _RestoreAssetMode, _OperationID, _restoreInAnotherAsset, _VarID, _UserID, null, _AssetIDs);
		}
		/// <summary>
		/// Every page-and-bank overload ends here. It packs serial number, page and bank into an
		/// XTClipLocation, attaches the VarID and calls the worker with playlist element -1.
		/// </summary>
		public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.String _OperationID, System.Boolean _restoreInAnotherAsset, System.String _VarID, System.Int32 _UserID, System.Collections.Generic.List<System.Int32> _allSelectedAsset, params System.Int32[] _AssetIDs)
		{
			try
			{
				CXFileManager.XTClipLocation destination = new XTClipLocation(_DestinationSerialNum, _DestinationPage, _DestinationBank);
				destination.VarID = _VarID;
				// Resolves to the private overload with user and selection parameters, which adds
				// null forced asset item IDs before it reaches the worker.
				RestoreAsset(-1, destination, _tcIn, _tcOut, _RestoreAssetMode, _OperationID, _restoreInAnotherAsset, _UserID, _allSelectedAsset, _AssetIDs);
			}
			catch (System.Exception exception)
			{
				Log.CLog.Log.AddException(m_LogType, exception);
			}
		}

		#endregion

		#region Destination 'TorbetorClip'

		/// <summary> Restore assets '_AssetIDs' on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at LSM id '_DestinationLsmID', cam '_DestinationCam'</summary>
		public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Int16 _DestinationLsmID, System.Char _DestinationCam, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, params System.Int32[] _AssetIDs)
		{
			// Defaults restore-in-another-asset to false.
			RestoreAsset(_DestinationSerialNum, _DestinationLsmID, _DestinationCam, _tcIn, _tcOut, false, _AssetIDs);
		}

		/// <summary> Restore assets '_AssetIDs' on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at LSM id '_DestinationLsmID', cam '_DestinationCam'</summary>
		public void RestoreAsset(System.Int32 _DestinationSerialNum, System.Int16 _DestinationLsmID, System.Char _DestinationCam, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, System.Boolean _restoreInAnotherAsset, params System.Int32[] _AssetIDs)
		{
			try
			{
				// Here the location is built from LSM id and camera instead of page and bank, and
				// no VarID is set on it.
				CXFileManager.XTClipLocation destination = new XTClipLocation(_DestinationSerialNum, _DestinationLsmID, _DestinationCam);
				// Uses Normal mode, an empty operation ID, user -1, no selection list and playlist
				// element -1, as on the page-and-bank path.
				RestoreAsset(-1, destination, _tcIn, _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode.Normal, System.String.Empty, _restoreInAnotherAsset, -1, null, _AssetIDs);
			}
			catch (System.Exception exception)
			{
				Log.CLog.Log.AddException(m_LogType, exception);
			}
		}

		#endregion

		/// <summary>
		/// These private overloads take a ready XTClipLocation and a playlist element ID. Step by
		/// step they default the mode to Normal, the operation ID to empty,
		/// restore-in-another-asset to false, the user to -1 and the selection to null.
		/// </summary>
		private void RestoreAsset(System.Int32 _RestoreFromPlaylistElemID, CXFileManager.XTClipLocation _Destination, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, params System.Int32[] _AssetIDs)
		{
			RestoreAsset(_RestoreFromPlaylistElemID, _Destination, _tcIn, _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode.Normal, System.String.Empty, _AssetIDs);
		}

		private void RestoreAsset(System.Int32 _RestoreFromPlaylistElemID, CXFileManager.XTClipLocation _Destination, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, System.String _OperationID, params System.Int32[] _AssetIDs)
		{
			RestoreAsset(_RestoreFromPlaylistElemID, _Destination, _tcIn, _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode.Normal, _OperationID, _AssetIDs);
		}

		private void RestoreAsset(System.Int32 _RestoreFromPlaylistElemID, CXFileManager.XTClipLocation _Destination, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, params System.Int32[] _AssetIDs)
		{
			RestoreAsset(_RestoreFromPlaylistElemID, _Destination, _tcIn, _tcOut, _RestoreAssetMode, System.String.Empty, _AssetIDs);
		}

		private void RestoreAsset(System.Int32 _RestoreFromPlaylistElemID, CXFileManager.XTClipLocation _Destination, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.String _OperationID, params System.Int32[] _AssetIDs)
		{
			// From here the chain goes through the overload that adds null forced asset item IDs.
			RestoreAsset(_RestoreFromPlaylistElemID, _Destination, _tcIn, _tcOut, _RestoreAssetMode, _OperationID, false, -1, null, _AssetIDs);
		}

		private void RestoreAsset(System.Int32 _RestoreFromPlaylistElemID, CXFileManager.XTClipLocation _Destination, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.String _OperationID, System.Boolean _restoreInAnotherAsset, System.Int32 _UserID, System.Collections.Generic.List<System.Int32> _allSelectedAsset, params System.Int32[] _AssetIDs)
		{
			// With no forced asset item IDs, the worker always keeps the first candidate asset
			// item it reads for each asset.
			RestoreAsset(_RestoreFromPlaylistElemID, _Destination, _tcIn, _tcOut, _RestoreAssetMode, _OperationID, _restoreInAnotherAsset, null, _UserID, _allSelectedAsset, _AssetIDs);
		}

		/// <summary>
		/// This worker does the restore. For each asset in _AssetIDs it builds the group of the
		/// asset plus its linked assets and picks one asset item for each member of the group. It
		/// then queues the whole group as a single restore job. _forcedAssetItemIds can steer that
		/// pick; _allSelectedAsset trims the linked assets.
		/// </summary>
		private void RestoreAsset(System.Int32 _RestoreFromPlaylistElemID, CXFileManager.XTClipLocation _Destination, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, RenlaNix.CIPRemoteConstants.RestoreAssetMode _RestoreAssetMode, System.String _OperationID, System.Boolean _restoreInAnotherAsset, System.Collections.Generic.List<System.Int32> _forcedAssetItemIds, System.Int32 _UserID, System.Collections.Generic.List<System.Int32> _allSelectedAsset, params System.Int32[] _AssetIDs)
		{
			// Created further down and released in the outer finally block.
			CIpRemoteDb.CIpRemoteDb l_ipRemoteDb = null;
			System.Data.SqlClient.SqlDataReader l_SqlDataReader = null;

			System.String sqlRequest = "";

			System.Object obj = null;
			// Stays NotSet unless the storage mode lookup below returns a byte.
			RenlaNix.CIPRemoteConstants.Mode nXTMode = RenlaNix.CIPRemoteConstants.Mode.NotSet;

			//conte la sélection des clips avec petit UID key
			System.Collections.Generic.List<System.Int32> l_idListSelectedAssetItemIds = new System.Collections.Generic.List<System.Int32>();

			try
			{
				// The right is checked only when a user is authenticated; otherwise the check is
				// skipped. On refusal nothing is queued for any asset, and the database object has
				// not been created yet.
				if (UserManager.CUserManager.UserManager.IsUserAuthentified && !UserManager.CUserManager.UserManager.CanI(UserManager.XTOPERATION.eXTOPERATION_RESTORE, _AssetIDs))
				{
					ErrorManager.CErrorManager.ErrorManager.AddError(null, "GENERAL_ERROR_NOTALLOWED");
					Log.CLog.Log.AddError(m_LogType, "CXFileManager --- RestoreAsset() --- Cannot restore on a XT - user has not the right");
					return;
				}

				// Get ip remote database
				l_ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("CopyAssetToDirectory", m_LogType);

				// Finds the mode of the network storage that holds the XT storage with the
				// destination's LsmSerialNum; @1 and @2 bind to the object array in that order.
				sqlRequest = "SELECT Mode FROM NetworkStorage WHERE ID =(SELECT NetworkID FROM Storage WHERE Type=@1 AND SerialNumber=@2)";
				if (l_ipRemoteDb.Scalar(ref obj, sqlRequest, new System.Object[] { RenlaNix.CIPRemoteConstants.StorageType.XT, _Destination.LsmSerialNum }) == TorvoLinReturnCode.General.Default.OK)
				{
					// If the query fails, finds no row or returns a value that is not a byte,
					// nXTMode stays NotSet. It is still used as the Mode filter in the asset item
					// queries below.
					if ((obj != null) && (obj != System.DBNull.Value) && obj is System.Byte)
						nXTMode = (RenlaNix.CIPRemoteConstants.Mode)(System.Byte)obj;
				}

				// for all asset id
				for (System.Int32 i = 0; i < _AssetIDs.Length; i++)
				{
					System.Int32 l_AssetID = _AssetIDs[i];
					// The list of chosen items is shared across iterations and cleared for each
					// asset, so each asset and its linked assets produce at most one queued job.
					l_idListSelectedAssetItemIds.Clear();

					// contient l'asset principal avec les assets liés
					System.Collections.Generic.List<System.Int32> l_idList = new System.Collections.Generic.List<System.Int32>();

					// j'ajoute l'assets principal
					l_idList.Add(l_AssetID);

					IpdDataObject.Asset asset = new IpdDataObject.Asset();
					// Only the ID is set before LoadFromDB(false). If loading fails or
					// FillAndKeyType is null, the group holds just the main asset.
					asset.ID.Value = l_AssetID;

					// si l'asset est charger
					if ((asset.LoadFromDB(false))
					// que le FillAndKey n'est pas null
						&& (!asset.FillAndKeyType.IsNull))
					{
						// si l'asset a une clef
						if (asset.FillAndKeyType.Value == RenlaNix.CIPRemoteConstants.FillAndKeyType.KeyFill)
						{
							// je le recupère
							IpdDataObject.Asset asset_key = asset.KeyAsset;

							// si la clef n'est pas null
							if ((asset_key != null))
							{
								// A key asset already in _allSelectedAsset is not added to this
								// group; with a null selection it is always added.
								if (_allSelectedAsset == null || !_allSelectedAsset.Contains(asset_key.ID.Value))
								{
									// j'ajoute la cle
									l_idList.Add(asset_key.ID.Value);
								}
							}
						}
						// sinon si l'asset a un fill and key
						else if (asset.FillAndKeyType.Value == RenlaNix.CIPRemoteConstants.FillAndKeyType.FillAndKey)
						{
							// je le charge
							System.Collections.Generic.List<IpdDataObject.Asset> asset_fillAndKey = asset.FillAsset;

							// si elle n'est pas null
							if (asset_fillAndKey != null)
							{
								// pour chaque asset du fill and key
								foreach (IpdDataObject.Asset fill_asset in asset_fillAndKey)
								{
									// Each fill asset gets the same filter: it is left out only
									// when the caller's selection already contains it.
									if (_allSelectedAsset == null || !_allSelectedAsset.Contains(fill_asset.ID.Value))
									{
										// j'ajoute l'asset
										l_idList.Add(fill_asset.ID.Value);
									}
								}
							}
						}
					}

					// Assigned for each group member before use; it holds the asset item finally
					// chosen for that member.
					System.Int32 l_assetItemID;

					// pour chaque asset
					foreach (System.Int32 l_itemID in l_idList)
					{
						// si je restore dans le meme asset
						if (!_restoreInAnotherAsset)
						{
							// je regarde si l'asset n'est pas deja disponible sur le nexio competent
							sqlRequest = "SELECT TOP 1 ID FROM AssetItem WHERE Online=@1 AND Type=@2 AND AssetID=@3 AND Mode=@4";
							// @4 takes the mode as a byte. If an online asset item with clip
							// already exists for this member in that mode, an error is reported
							// and only this member is skipped; the rest of the group still goes
							// on.
							if ((l_ipRemoteDb.Scalar(ref obj, sqlRequest, new System.Object[] { RenlaNix.CIPRemoteConstants.ShowOnline.Online, RenlaNix.CIPRemoteConstants.AssetItemType.WithClip, l_itemID, (System.Byte)nXTMode }) == TorvoLinReturnCode.General.Default.OK)
								&& ((obj != null) && (obj != System.DBNull.Value) && obj is System.Int32))
							{
								ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_CLIPALREADYONXNNET");
								// dans tous les cas je sort du if/else
								continue;
							}
						}

						// on recherche ID des assetItems WithoutClip online
						sqlRequest = "SELECT ID FROM AssetItem WHERE Online=@1 AND Type=@2 AND AssetID=@3 AND Mode=@4";
						// Collects every online clip-less asset item of this member in the
						// destination mode; null or non-integer IDs are dropped.
						System.Collections.Generic.List<System.Int32> l_assetItemIDs = new System.Collections.Generic.List<System.Int32>();
						// A reader is opened for each member and closed in the finally block
						// below, even if reading throws.
						System.Data.SqlClient.SqlDataReader l_SqlDataReader_get_asset_ID = null;
						try
						{
							if ((l_ipRemoteDb.Select(ref l_SqlDataReader_get_asset_ID, sqlRequest, new System.Object[] { RenlaNix.CIPRemoteConstants.ShowOnline.Online, RenlaNix.CIPRemoteConstants.AssetItemType.WithoutClip, l_itemID, (System.Byte)nXTMode }) == TorvoLinReturnCode.General.Default.OK)
								&& (l_SqlDataReader_get_asset_ID != null))
							{
								// Values read from the ID column that are not an Int32 are ignored
								// rather than cast.
								while (l_SqlDataReader_get_asset_ID.Read())
								{
									object assetItemIDValue = l_SqlDataReader_get_asset_ID["ID"];
									if ((assetItemIDValue != null) && (assetItemIDValue != System.DBNull.Value) && assetItemIDValue is System.Int32)
									{
										l_assetItemIDs.Add((System.Int32)assetItemIDValue);
									}
								}
							}
						}
						finally
						{
							if (l_SqlDataReader_get_asset_ID != null)
							{
								// Nulling the variable after closing keeps this finally block from
								// touching the reader twice.
								l_SqlDataReader_get_asset_ID.Close();
								l_SqlDataReader_get_asset_ID.Dispose();
								l_SqlDataReader_get_asset_ID = null;
							}
						}

						{
							// je regarde si la liste pas vide
							if (l_assetItemIDs.Count == 0)
							{
								// With no candidate asset item the error is reported and this
								// member is skipped; its absence does not stop the other members.
								ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_NOFILETORESTORE");
								// j'ignore puisque l'asset n'est disponible uniquement sur le NEXIO
								continue;
							}

							// Sinon, je mets le premier ID
							l_assetItemID = l_assetItemIDs[0];

							// Forced IDs override the first pick only when exactly one distinct
							// forced ID is among the candidates. Example: candidates [10, 12] with
							// forced [12, 30] give 12. Forced [10, 12] leave two matches, and
							// forced [30] leave none, so in both cases 10, the first ID read, is
							// kept.
							if (_forcedAssetItemIds != null && _forcedAssetItemIds.Count > 0)
							{
								System.Collections.Generic.List<System.Int32> l_intersectedAssetItemIDs = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Intersect(_forcedAssetItemIds, l_assetItemIDs)));
								if (l_intersectedAssetItemIDs.Count == 1)
								{
									l_assetItemID = l_intersectedAssetItemIDs[0];
								}
							}

							// j'ajoute l'asset
							l_idListSelectedAssetItemIds.Add(l_assetItemID);
						}
					}

					// A group whose members were all skipped queues nothing. Otherwise one job
					// carries all the chosen items; ToArray gives the job its own array, so
					// clearing the list for the next asset does not change it.
					if (l_idListSelectedAssetItemIds.Count > 0)
					{
						// Only a positive playlist element ID uses the constructor that records
						// it; the public overloads here pass -1, so they reach the else branch.
						if (_RestoreFromPlaylistElemID > 0)
						{
							m_RestoreThreadParametersQueue.Enqueue(new ArchiveThreadParameters(_RestoreFromPlaylistElemID, ArchiveThreadParameters.DestinationTypes.Restore, _Destination, _tcIn, _tcOut, _RestoreAssetMode, _OperationID, _restoreInAnotherAsset, _UserID, l_idListSelectedAssetItemIds.ToArray()));
							// The event is set after Enqueue, so by the time it is signalled the
							// job is already in the queue.
							m_RestoreThreadParametersManualResetEvent.Set();
						}
						else
						{
							m_RestoreThreadParametersQueue.Enqueue(new ArchiveThreadParameters(ArchiveThreadParameters.DestinationTypes.Restore, _Destination, _tcIn, _tcOut, _RestoreAssetMode, _OperationID, _restoreInAnotherAsset, _UserID, l_idListSelectedAssetItemIds.ToArray()));
							m_RestoreThreadParametersManualResetEvent.Set();
						}
					}
				}
			}
			catch (System.Exception exception)
			{
				// An exception ends the loop: jobs already queued for earlier assets stay queued,
				// and later assets are not processed.
				Log.CLog.Log.AddException(m_LogType, exception);
			}
			finally
			{
				// Runs on every exit. On the early return for a denied right, l_ipRemoteDb was
				// never created and is still null.
				try
				{
					if (l_SqlDataReader != null)
					{
						l_SqlDataReader.Close();
						l_SqlDataReader = null;
					}

					if (l_ipRemoteDb != null)
					{
						// Releases the database object this call created; the shared m_IpRemoteDb
						// is left as it is.
						l_ipRemoteDb.Destroy();
						l_ipRemoteDb = null;
					}
				}
				catch (System.Exception exception)
				{
					// A failure while releasing is logged and not thrown out of the finally block.
					Log.CLog.Log.AddException(m_LogType, exception);
				}
			}
		}
		#endregion

		#region RestoreAssetWithMessage

		/// <summary> Restore a set of asset on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at page '_DestinationPage' and display a waiting message.</summary>
		public void RestoreAssetWithMessage(System.Windows.Forms.Control _parentForm, System.Int32 _DestinationSerialNum, params System.Int32[] _AssetIDs)
		{
			// Null timecodes select the overload that reads the default page.
			RestoreAssetWithMessage(_parentForm, _DestinationSerialNum, null, null, _AssetIDs);
		}

		/// <summary> Restore a set of asset on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at page '_DestinationPage' and display a waiting message.</summary>
		public void RestoreAssetWithMessage(System.Windows.Forms.Control _parentForm, System.Int32 _DestinationSerialNum, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, params System.Int32[] _AssetIDs)
		{
			try
			{
				System.String strPriorityValue;
				// Same lookup as in the public RestoreAsset that reads the default page.
				m_IpRemoteDb.GetParameter("DefaultPageForClipRestore", out strPriorityValue);

				System.Byte destinationPage;
				// Same fallback: an empty, null or unparsable value, or one above 255, gives page
				// 255; "12" gives page 12.
				if ((strPriorityValue == System.String.Empty) || !System.Byte.TryParse(strPriorityValue, out destinationPage))
				{
					destinationPage = 255;
				}

				// Bank 255 is added here, and the call goes on to the overload taking page, bank
				// and both timecodes.
				RestoreAssetWithMessage(_parentForm, _DestinationSerialNum, destinationPage, (System.Byte)255, _tcIn, _tcOut, _AssetIDs);
			}
			catch (System.Exception exception)
			{
				Log.CLog.Log.AddException(m_LogType, exception);
			}
		}

		/// <summary> Restore a set of asset on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at page '_DestinationPage' and display a waiting message.</summary>
		public void RestoreAssetWithMessage(System.Windows.Forms.Control _parentForm, System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, params System.Int32[] _AssetItemIDs)
		{
			// Null timecodes choose the overload that takes page and timecodes, which adds bank
			// 255.
			RestoreAssetWithMessage(_parentForm, _DestinationSerialNum, _DestinationPage, null, null, _AssetItemIDs);
		}

		/// <summary> Restore a set of asset on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at page '_DestinationPage' and display a waiting message.</summary>
		public void RestoreAssetWithMessage(System.Windows.Forms.Control _parentForm, System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcIn, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _tcOut, params System.Int32[] _AssetItemIDs)
		{
			// As in the RestoreAsset chain, a page without a bank defaults the bank to 255.
			RestoreAssetWithMessage(_parentForm, _DestinationSerialNum, _DestinationPage, (System.Byte)255, _tcIn, _tcOut, _AssetItemIDs);
		}

		/// <summary> Restore a set of asset on a conformed XT unit, id 'Log.CLog.s_StorageSerialNumber' serial number, at page '_DestinationPage' and display a waiting message.</summary>
		public void RestoreAssetWithMessage(System.Windows.Forms.Control _parentForm, System.Int32 _DestinationSerialNum, System.Byte _DestinationPage, System.Byte _DestinationBank, params System.Int32[] _AssetIDs)
		{
			// Both timecodes are null, so the call reaches the overload taking page, bank and
			// timecodes.
			RestoreAssetWithMessage(_parentForm, _DestinationSerialNum, _DestinationPage, _DestinationBank, null, null, _AssetIDs);
		}

		#endregion
		#endregion
	}
}
