/*
 * Declares logsheet operations addressed by id, guid, third-party id or name: counts, existence
 * checks, log and keyword retrieval, relevant-media upkeep, protected asset items and completion
 * of logsheets for API output. Most calls return a ReturnCode or a ReturnCodeGeneric<T> that
 * carries an outcome alongside the value, so a caller checks the code before reading the result.
 * GetLogs, GetRelevantMedias, GetLogsheetProfileId, GetLogsheetID and GetLogsheetByGuid instead
 * hand back the value bare, and GetProtectMedia answers only through out parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPDelegate;


using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALogsheetStatic
	{
		ReturnCodeGeneric<int> CountLog( int _logSheetId );

		ReturnCodeGeneric<int> RemoveThumbnailInfos( int _logsheetId );

		ReturnCodeGeneric<int> ResetNParentId( int _nParentId );

		ReturnCodeGeneric<IDATimeCodeLimits> GetTimeCodeLimits( int _logsheetId );

		ReturnCodeGeneric<List<int>> GetLogIds( int _logsheetId );

		ReturnCodeGeneric<bool> IsNParentIdUsed( int _nParentId );

		/// <summary>
		/// The value is a nullable bool inside the return code, so true, false and null are three
		/// separate answers on top of the code itself.
		/// </summary>
		ReturnCodeGeneric<bool?> IsLogsheetDeactivated( int _logsheetId );

		/// <summary>
		/// Takes several log ids but yields a single bool for the whole list, not one answer per
		/// id.
		/// </summary>
		ReturnCodeGeneric<bool> IsLogInLogsheetDeactivated( List<int> _logId );

		ReturnCodeGeneric<int?> GetIdByThirdPartyId( string _thirdPartyId );

		ReturnCodeGeneric<bool> IsLogsheetIdInDb( int _assetItemId );

		ReturnCodeGeneric<List<int>> GetIds( CIPRemoteConstants.EventType _type );

		ReturnCodeGeneric<List<IDALogsheet>> GetLSByGuid( Guid _guid );

		ReturnCodeGeneric<List<IDALogsheet>> GetLSByThirdPartyID( string _thirdPartyID );

		ReturnCodeGeneric<List<IDAKeyword>> RetrieveKeywordsFromDB( int _logsheetID );

		List<IDALog> GetLogs( int _logsheetId );

		/// <summary>
		/// Same as the overload above, plus an IDAOrderBy&lt;IDALog&gt; that sets the order of the
		/// returned logs.
		/// </summary>
		List<IDALog> GetLogs( IDAOrderBy<IDALog> _order, int _logsheetId );

		ReturnCodeGeneric<List<Guid>> GetLogGuids( Guid _logsheetGuid );

		List<IDALogsheetRelevantMedia> GetRelevantMedias( int _logsheetId );

		/// <summary>
		/// Both lists come back only through out parameters, so the caller declares them beforehand
		/// and reads them after the call.
		/// </summary>
		void GetProtectMedia( int _logsheetID, out List<string> _materialIDList, out List<bool> _isPMList );

		/// <summary>
		/// name tolower trim
		/// </summary>
		/// <param name="_name"></param>
		/// <returns>CLogsheetDef.unspecified if no profile match</returns>
		int GetLogsheetProfileId( string _name );

		ReturnCode UpdateNbRelevantMedia( int _logSheetId );

		ReturnCode ComputeNbRelevantMedia( int _logSheetId );

		ReturnCodeGeneric<List<int>> UpdatePMCoverageStatus( int _logsheetID );

		/// <summary>
		/// Returns a list of ids for one name, so several ids or none may come back.
		/// </summary>
		List<int> GetLogsheetID( string _name );

		ReturnCodeGeneric<TimeCodeGlobalInfo> GetFirstLogTimecodeGlobalInfo( int _logId );

		ReturnCodeGeneric<List<IDALogsheet>> GetByIDs( IEnumerable<int> _ids );

		/// <summary>
		/// The logsheet is passed by ref, so the call may replace the caller's reference as well as
		/// fill in its fields.
		/// </summary>
		ReturnCode CompleteLogsheetForAPISmall(ref IDALogsheet _Logsheet);

		ReturnCode CompleteLSOrLSDForAPISmall(ref IDALogsheet _Logsheet);

		ReturnCodeGeneric<int> HasLogs(int _LogsheetID);

		ReturnCodeGeneric<int> GetIDByGuid(Guid _Guid);

		/// <summary>
		/// Unlike GetIDByGuid above, the id here is int?, so a missing id can be carried in the
		/// value itself.
		/// </summary>
		ReturnCodeGeneric<int?> GetIdByGuid( Guid _logsheetGuid );

		ReturnCodeGeneric<int> GetParentIDByGuid(Guid _Guid);

		ReturnCodeGeneric<List<int>> GetIDsByGuids(List<Guid> _Guid);

		ReturnCodeGeneric<Guid> GetGuidByID(int _ID);

		ReturnCodeGeneric<int> GetIDByThirdPartyID(string _ThirdPartyID);

		IDALogsheet GetLogsheetByGuid(Guid _guid);

		ReturnCodeGeneric<List<IDAAutoCompleteLogsheet>> GetAutoCompleteValues();

		/// <summary>
		/// Return logsheet'assetItems for current Logsheet
		/// </summary>
		/// <param name="_logSheetID"></param>
		/// <param name="_UseRightClause"></param>
		/// <param name="_userMaager"></param>
		/// <returns></returns>
		ReturnCodeGeneric<List<IDAAssetItem>> GetAllLogSheetProtectedAssetItemID(
			int _logSheetID,
			bool _UseRightClause,
			IDAUserManager _userMaager
		);

		ReturnCode DoDeleteLogsheetRelevantMedia(IDALogsheetRelevantMedia _toDelete);
	}
}
