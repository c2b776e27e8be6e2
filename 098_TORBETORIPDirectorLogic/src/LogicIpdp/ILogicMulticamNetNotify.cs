/*
 * Declares callbacks for network events from a multicam machine. They cover SDTI connection and
 * disconnection, machines appearing or disconnecting, and the outcome of turning clip notification
 * on or off. They also report warnings about lost player data, a bad serial number, a bad user
 * number or a bad SDTI version. Each returns a ReturnCode, and the failure callbacks carry a short
 * error code.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicMulticamNetNotify
    {
        ReturnCode ConnectedToSDTI(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _numMachineSDTI);
        ReturnCode DisconnectedFromSDTI(byte _MachineID, LogicSocketStaticType _ApplicationID);
        ReturnCode ReceiveNotifNewMachine(uint _MachineID, LogicSocketStaticType _ApplicationID, IDANetInfoMachine _infoMachine);
        ReturnCode ReceiveMachineDisconnected(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _serialNum);
        
        /// <summary>
        /// Success of turning notification on delivers the full IDANetInfoMachine. The other on and
        /// off outcomes give only the serial number.
        /// </summary>
        ReturnCode SetNotifyOnClipOk(uint _MachineID, LogicSocketStaticType _ApplicationID, IDANetInfoMachine _infoMachine);
        ReturnCode SetNotifyOnClipFailed(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _serialNum, short _error);
        ReturnCode SetNotifyOffClipOk(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _serialNum);
        ReturnCode SetNotifyOffClipFailed(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _serialNum, short _error);
        /// <summary>
        /// The affected players arrive as a short _maskPlayer.
        /// </summary>
        ReturnCode WarningPlayerDataLost(uint _MachineID, LogicSocketStaticType _ApplicationID, short _maskPlayer);
        ReturnCode BadSerialNumber(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _serialNum);
        ReturnCode BadNumUser(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _numUser);
        ReturnCode BadVersionSDTI(uint _MachineID, LogicSocketStaticType _ApplicationID, char[] _versionSDTI);
        /// <summary>
        /// The user command's result arrives as five shorts, ending with _error.
        /// </summary>
        ReturnCode CmdUserSDTIDone(uint _MachineID, LogicSocketStaticType _ApplicationID, short _numUser, short _res, short _cnl, short _cmd, short _error);
        /// <summary>
        /// Carries two IP address and port pairs, with each address as a byte array, plus login and
        /// password strings for the machine with that serial number.
        /// </summary>
        ReturnCode UpdateGigabitInfo(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _serialNum,byte[] _ipaddress1,uint _port1,byte[] _ipaddress2,uint _port2,string _login,string _password);
    }
}
