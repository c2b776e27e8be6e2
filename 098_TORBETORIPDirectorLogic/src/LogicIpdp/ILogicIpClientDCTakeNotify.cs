/*
 * Declares the notifications sent when a DC take changes. Each event comes in two forms: a
 * targeted one addressed by machine ID and LogicSocketStaticType application ID, and a Broadcast
 * one with the same payload and no addressee. Deletion is offered both for a single DC take ID
 * with its production ID and for arrays of each, and all members return a ReturnCode.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region interface ILogicIpClientDCTakeNotify

    interface ILogicIpClientDCTakeNotify
    {
        ReturnCode DCTakeStatusUpdated(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDADCTakeSBTInfo _DCTakeID);
        ReturnCode BroadcastDCTakeStatusUpdated(IDADCTakeSBTInfo _DCTakeID);
        ReturnCode DCTakeUpdated(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDADC_Take _DCTake);
        ReturnCode BroadcastDCTakeUpdated(IDADC_Take _DCTake);
        ReturnCode DCTakeDeleted(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, int _DCTakeID, int _ProductionID);
        ReturnCode BroadcastDCTakeDeleted(int _DCTakeID, int _ProductionID);
        /// <summary>
        /// The array overload pairs an array of DC take IDs with an array of production IDs, so
        /// several takes can be reported as deleted in one call.
        /// </summary>
        ReturnCode DCTakeDeleted(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, int[] _DCTakeIDs, int[] _ProductionIDs);
        ReturnCode BroadcastDCTakeDeleted(int[] _DCTakeIDs, int[] _ProductionIDs);
    }

    #endregion
}
