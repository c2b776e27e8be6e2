#region using

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// A logged event in a logsheet, with its timecodes held as text alongside DateTime pairs.
    /// </summary>
    interface IDAWSLog
    {
        #region Properties
        
        int ID { get; set; }
        Guid Guid { get; set; }
        int LogSheetID { get; set; }
        Guid LogSheetGuid { get; set; }
        string ThirdPartyID { get; set; }
        string TCUser { get; set; }
        DateTime TCUserDate { get; set; }
        string TCTOD { get; set; }
        DateTime TCTODDate { get; set; }
        /// <summary>
        /// PrimaryTC holds the timecode chosen by PrimaryTCType, which is either the user or the
        /// time-of-day value.
        /// </summary>
        string PrimaryTC { get; set; }
        DateTime PrimaryTCDate { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTCType { get; set; }
        int ProfileID { get; set; }
        List<IDAKeyword> KW { get; set; }
        string Description { get; set; }
        string ThumbnailTCRefPath { get; set; }
        DateTime ThumbnailLastQuery { get; set; }
        Byte Level { get; set; }
        String TapeID { get; set; }
        CIPRemoteConstants.LogColor Color { get; set; }
        string Owner { get; set; }
        #endregion
    }

    /// <summary>
    /// Log queries; most calls take a clause string that limits results for each user.
    /// </summary>
    interface IDAWSLogStatic
    {
        #region Functions

        ReturnCodeGeneric<List<IDAWSLog>> GetSmallLogList(string _UserManagerClause);

        ReturnCodeGeneric<IDAWSLog> GetSmallLogByID(int _ID);

        /// <summary>
        /// Get the full list of Logs from the database with multiple points to identify the log
        /// </summary>
        /// <param name="_ID">log's guid</param>
        /// <param name="_ThirdPartyID">log's thirdPartyId</param>
        /// <param name="_IID">log's ID</param>
        /// <returns>List(WsLog)</returns>
        ReturnCodeGeneric<List<IDAWSLog>> GetFullLogListByMultiID(string _UserManagerClause, Guid _ID, string _ThirdPartyID, int _IID);

        /// <summary>
        /// Get the list of Logs from the database for a logsheet
        /// </summary>
        /// <param name="_LogSheetID">the logsheet's guid</param>
        /// <returns>List(WsLog)</returns>
        ReturnCodeGeneric<List<IDAWSLog>> GetFullLogListByLogsheetID(string _UserManagerClause, Guid _LogSheetID);

        /// <summary>
        /// Builds a log from the current record only.
        /// </summary>
        IDAWSLog InitLogFromRecord(System.Data.IDataRecord _record);

        /// <summary>
        /// Returns null when no log has this Guid.
        /// </summary>
        int? GetLogIdByGuid(Guid _guid);

        IDAWSLog GetLogByGuid(Guid _guid);

        #endregion
    }
}
