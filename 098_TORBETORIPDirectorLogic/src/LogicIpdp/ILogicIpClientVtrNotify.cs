/*
 * Declares the VTR notifications a client can send. Each comes as a pair: a targeted form
 * addressed to one application by machine ID and application socket type, and a Broadcast form
 * with the same payload minus those two parameters. Every member returns a ReturnCode, and none
 * hands back a ticket through an out parameter. The ticket values in JobFinished and AskNextTape
 * are inputs that travel with the job list and item IDs.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region ILogicIpClientVtrNotify
    interface ILogicIpClientVtrNotify
    {
        ReturnCode StartManagingVtrEngine(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _RoutageMachNum);
        ReturnCode BroadcastStartManagingVtrEngine(uint _RoutageMachNum);


        ReturnCode StopManagingVtrEngine(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _RoutageMachNum);
        ReturnCode BroadcastStopManagingVtrEngine(uint _RoutageMachNum);


        /// <summary>
        /// The recorder index is a single byte. The LSM serial number is a uint, the same type used
        /// to identify an LSM in ILogicLsmManagementCommand.
        /// </summary>
        ReturnCode JobFinished(uint machineID, LogicSocketStaticType applicationID, CIPRemoteConstants.VtrBatchStatus status, int jobListId, int jobItemId, uint ticket, int clipID, CIPRemoteConstants.VtrJobType JobType, uint _lsmSerialNum, byte _recorderIndex);
        ReturnCode BroadcastJobFinished(CIPRemoteConstants.VtrBatchStatus status, int jobListId, int jobItemId, uint ticket, int clipID, CIPRemoteConstants.VtrJobType JobType, uint _lsmSerialNum, byte _recorderIndex);

        /// <summary>
        /// Unlike its neighbours, this notification exists only in broadcast form, with no targeted
        /// overload.
        /// </summary>
        ReturnCode BroadcastDerushClipCreated(int jobItemId, uint ticket, int clipID);

        ReturnCode AskNextTape(uint machineID, LogicSocketStaticType applicationID, int jobListId, int jobItemId, uint ticket);
        ReturnCode BroadcastAskNextTape(int jobListId, int jobItemId, uint ticket);





        /// <summary>
        /// Info replies come in four overloads: targeted or broadcast, each with or without an
        /// ILogicTimeStamp. All four carry the same byte mask and IDAVtrInfos payload.
        /// </summary>
        ReturnCode NotifyInfoReply(uint machineID, LogicSocketStaticType applicationId, byte maskVTR, IDAVtrInfos infoPlay);
        ReturnCode NotifyInfoReply(uint machineID, LogicSocketStaticType applicationId, ILogicTimeStamp timeStamp, byte maskVTR, IDAVtrInfos infoPlay);
        ReturnCode BroadCastInfoReply( byte maskVTR, IDAVtrInfos infoPlay);
        ReturnCode BroadCastInfoReply( ILogicTimeStamp timeStamp, byte maskVTR, IDAVtrInfos infoPlay);

      
    }
    #endregion
}
