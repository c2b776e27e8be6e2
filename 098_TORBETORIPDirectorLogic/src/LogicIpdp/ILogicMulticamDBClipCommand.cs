/*
 * Declares clip database requests addressed to one machine and application, each returning a
 * ReturnCode plus a ticket through an out parameter. Single clips are addressed by an IDAIDLSMEx
 * identifier and whole databases by an IDALsmSerialNum. cancelClip instead takes the IDAClip
 * object itself.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicMulticamDBClipCommand
    {
        ReturnCode stopNotifyDB( uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _multicamSerialNum,  out uint _Ticket);

        ReturnCode GetClipDB(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIDLSMEx _IDLsm, Boolean _AllClips, out uint _Ticket);

        /// <summary>
        /// Options such as format, forced ID, growing and forced delete are passed as single bytes,
        /// whereas GetClipDB takes its all-clips choice as a Boolean.
        /// </summary>
        ReturnCode makeClip(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIDLSMEx _idLsmSource, byte _Format, byte _ForceIDlsm, byte _IsGrowing, IDAClip _clipToCreate, out uint _Ticket);

        ReturnCode updateClip(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIDLSMEx _idLsm, byte _ForceIDlsm, IDAClip _clipToModify,  out uint _Ticket); 

        ReturnCode moveClip( uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIDLSMEx _idLsmSource, IDAIDLSMEx _idLsmDestination, byte _ForceIDlsm, out uint _Ticket);

        ReturnCode cancelClip(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAClip _clipToCancel,  out uint _Ticket);

        ReturnCode deleteClip( uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIDLSMEx _idLsm, byte _forceDelete, out uint _Ticket);  

        ReturnCode deleteAllClip(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _multicamSerialNum, byte _forceDelete, out uint _Ticket);
       
        /// <summary>
        /// Both TimeCode values are supplied in one call, along with a TC_PRIMARY value and the
        /// database serial number as well as the clip identifier.
        /// </summary>
        ReturnCode modifyTCIn(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _multicamSerialNum, IDAIDLSMEx _idLsm, byte _ForceIDlsm, TimeCode _TCInTOD, TimeCode _TCInUSR, CIPRemoteConstants.TC_PRIMARY _TCPrimary ,out uint _Ticket);
   
    }

}
