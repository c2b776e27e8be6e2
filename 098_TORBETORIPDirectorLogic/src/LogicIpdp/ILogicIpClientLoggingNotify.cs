/*
 * Declares broadcasts that announce changes to logs and events; none takes a machine ID or
 * application type. Log notices carry an IDALogEventArg, while event notices carry IDs and, for
 * creation and update, the IDALogsheet.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientLoggingNotify
    {
        ReturnCode BroadCastlogCreated(IDALogEventArg _LogEventArg);
        ReturnCode BroadCastlogUpdated(IDALogEventArg _LogEventArg);
        ReturnCode BroadCastThumbnailDone(IDALogEventArg _LogEventArg);
        ReturnCode BroadCastlogDeleted(IDALogEventArg _LogEventArg);
        ReturnCode BroadCasteventCreated(int _EventID, int _ParentID, IDALogsheet _Logsheet);
        ReturnCode BroadCasteventUpdated(int _EventID, IDALogsheet _Logsheet);
        /// <summary>
        /// Deletion passes the event's identifying fields one by one instead of an IDALogsheet.
        /// </summary>
        ReturnCode BroadCasteventDeleted(int _EventID, Guid _GuidID, string _Name, Guid _DirectoryID, DateTime _Date, string _Path, string _ThirdPartyID);
        ReturnCode BroadCasteventMoved(int _EventID, int _NewParentID);
        ReturnCode BroadCastEventPublished(int _logsheetId);
    }
}
