/*
 * Declares bin change broadcasts: bins created, updated, deleted and moved; elements inserted and
 * removed; bin rules created, updated and deleted; and publication. No member takes a machine or
 * application target.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicIpClientBinNotify
    {
        ReturnCode BroadCastBinCreated(int _ID, int _ParentID, IDABin _Bin);
       
        ReturnCode BroadCastBinUpdated(int _ID, IDABin _Bin);

        /// <summary>
        /// Deletion passes the bin's GUID, name, date, type byte and parent GUID as separate values
        /// instead of an IDABin. It identifies the parent by GUID, where creation uses an int
        /// parent ID.
        /// </summary>
        ReturnCode BroadCastBinDeleted(int _ID, System.Guid _Guid, string _Name, DateTime _DateTime, byte _Type, System.Guid _ParentID);

        ReturnCode BroadCastBinMoved(int _ID, int _NewParentID);

        /// <summary>
        /// Insert and remove share one signature: the element's ID and BinElemType, the bin's ID
        /// and GUID, and arrays of sub IDs and element GUIDs.
        /// </summary>
        ReturnCode BroadCastElemBinInserted(int _ID, CIPRemoteConstants.BinElemType _ElemType, int _BinID, int[] _SubID, Guid _BinGuid, Guid[] _ElemGuid);

        ReturnCode BroadCastElemBinRemoved(int _ID, CIPRemoteConstants.BinElemType _ElemType, int _BinID, int[] _SubID, Guid _BinGuid, Guid[] _ElemGuid);

        /// <summary>
        /// Creation and update of rules take identical arguments: a filter, a post-process filter,
        /// and a validity window from _ValidityFrom to _ValidityTo.
        /// </summary>
        ReturnCode BroadCastBinRulesCreated(int _BinID, LogicBinRulesFilter _BinFilter, LogicBinRulesFilter _PostProcess, DateTime _ValidityFrom, DateTime _ValidityTo);

        ReturnCode BroadCastBinRulesUpdated(int _BinID, LogicBinRulesFilter _BinFilter, LogicBinRulesFilter _PostProcess, DateTime _ValidityFrom, DateTime _ValidityTo);

        ReturnCode BroadCastBinRulesDeleted(int _BinID);

        ReturnCode BroadCastBinPublished();
    }
}
