using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Channel lookups, some of them scoped to a logsheet.
    /// </summary>
    interface IDAWSChannelStatic
    {
        /// <summary>
        /// Get the full list of WsChannel from the database
        /// </summary>
        /// <returns>List(WsChannel)</returns>
        ReturnCodeGeneric<List<WsChannel>> GetFullChannelList(string _SourceItemClause, string _PlayerClause);

        /// <summary>
        /// Get the list of WsChannel in the previewRelevantRecorderList for a certain LogSheet
        /// </summary>
        /// <param name="_LogsheetGuid">the logsheet's guid</param>
        /// <returns>List(WsChannel)</returns>
        ReturnCodeGeneric<List<WsChannel>> GetFullLogSheetChannelPreviewList(Guid _LogsheetGuid);

        /// <summary>
        /// Get the list of WsChannel in the RelevantRecorderList for a certain LogSheet
        /// </summary>
        /// <param name="_LogsheetGuid">the logsheet's guid</param>
        /// <returns>List(WsChannel)</returns>
        ReturnCodeGeneric<List<WsChannel>> GetFullLogSheetChannelList(Guid _LogsheetGuid);

        /// <summary>
        /// Get the list of Channel's Guid in the previewRelevantRecorderList for a certain LogSheet
        /// </summary>
        /// <param name="_LogsheetGuid">the logsheet's guid</param>
        /// <returns>List(Guid)</returns>
        ReturnCodeGeneric<List<Guid>> GetLogSheetGuidChannelPreviewList(Guid _LogsheetGuid);

        /// <summary>
        /// Get the list of Channel's Guid in the RelevantRecorderList for a certain LogSheet
        /// </summary>
        /// <param name="_LogsheetGuid">the logsheet's guid</param>
        /// <returns>List(Guid)</returns>
        ReturnCodeGeneric<List<Guid>> GetLogSheetGuidChannelList(Guid _LogsheetGuid);
    }
}
