/*
 * Declares clip commands on an LSM: make, update, move, cancel, delete, delete all, and change the
 * in time code. Each addresses a machine and application and returns a uint ticket through an out
 * parameter, the same type ILogicIpClientClipRespond.AckClip receives. Options such as format,
 * forced ID and force delete are passed as bytes rather than bools.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicIpClientClipCommand
    {
        /// <summary>
        /// The two makeClip overloads differ only by the _isGrowing byte after _ForceIDlsm. Both
        /// also take the user ID, the published group IDs and a byte giving where the operation
        /// came from.
        /// </summary>
        ReturnCode makeClip(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                        IDAIDLSMEx _idLsmSource,
                                        byte _Format, byte _ForceIDlsm,
                                        IDAClip _clipToCreate, int UserID, int[] _GroupsPublished, byte _OperationComeFrom,
                                        out uint _Ticket);

        ReturnCode makeClip(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIDLSMEx _idLsmSource,
                                byte _Format, byte _ForceIDlsm, byte _isGrowing,
                                IDAClip _clipToCreate, int UserID, int[] _GroupsPublished, byte _OperationComeFrom,
                                out uint _Ticket);

        ReturnCode updateClip(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIDLSMEx _idLsm,
                                     byte _ForceIDlsm, IDAClip _clipToModify, byte _updateAfterMake, byte _OperationComeFrom, out uint _Ticket );

        ReturnCode moveClip( uint _MachineID, LogicSocketStaticType _ApplicationID,
                                IDAIDLSMEx _idLsmSource, IDAIDLSMEx _idLsmDestination,
                                byte _ForceIDlsm,
                                out uint _Ticket);
        /// <summary>
        /// Cancel identifies its target by an IDAIpNumOpDB rather than an IDAIDLSMEx.
        /// </summary>
        ReturnCode cancelClip(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                    IDAIpNumOpDB _IPNumOpDB, 
                                    out uint _Ticket);

        ReturnCode deleteClip(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                     IDAIDLSMEx _idLsm, byte _forceDelete,
                                     out uint _Ticket );

        /// <summary>
        /// Delete all works on a whole serial number, with no per-clip identifier.
        /// </summary>
        ReturnCode deleteAllClip(   uint _MachineID, LogicSocketStaticType _ApplicationID,
                                    IDALsmSerialNum _multicamSerialNum, byte _forceDelete,
                                    out uint _Ticket );

        /// <summary>
        /// The new in point is given as two TimeCode values plus a TC_PRIMARY value, along with the
        /// serial number and the clip's IDAIDLSMEx.
        /// </summary>
        ReturnCode modifyTCIn( uint _MachineID, LogicSocketStaticType _ApplicationID,
                                        IDALsmSerialNum _multicamSerialNum, IDAIDLSMEx _idLsm,
                                         byte _ForceIDlsm,
                                        TimeCode _TCInTOD,
                                        TimeCode _TCInUSR,
                                        CIPRemoteConstants.TC_PRIMARY _TCPrimary,
                                        out uint _Ticket);
    }
}
