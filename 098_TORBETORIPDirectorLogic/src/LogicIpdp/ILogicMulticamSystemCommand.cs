using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicXT;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Requests to a multicam server named by machine ID; each one hands back a ticket through its
	/// out parameter for matching the later reply.
	/// </summary>
	interface ILogicMulticamSystemCommand
	{
        /// <summary>
        /// Every request comes in a pair of overloads, one with and one without a timestamp; keep
        /// both in step when changing parameters.
        /// </summary>
        ReturnCode SystemStatusRequest (uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);
        ReturnCode SystemStatusRequest(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out uint _Ticket);

        /// <summary>
        /// The capacity selector is passed through as given; this interface puts no range on it.
        /// </summary>
        ReturnCode GetCapacity(uint _MachineID, LogicSocketStaticType _ApplicationID, short _CapacitySelect, out uint _Ticket);
        ReturnCode GetCapacity(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, short _CapacitySelect, out uint _Ticket);

		ReturnCode GetVersion(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);
        ReturnCode GetVersion (uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out uint _Ticket);

        /// <summary>
        /// The same int mask shape is used to switch logging on and off, and it comes back in the
        /// get-log reply.
        /// </summary>
        ReturnCode SetLogOn (uint _MachineID, LogicSocketStaticType _ApplicationID, int _mask, out uint _Ticket);
        ReturnCode SetLogOn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, int _mask, out uint _Ticket);

        ReturnCode SetLogOff (uint _MachineID, LogicSocketStaticType _ApplicationID,  int _mask, out uint _Ticket);
        ReturnCode SetLogOff(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, int _mask, out uint _Ticket);

        ReturnCode GetLog (uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);
        ReturnCode GetLog(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out uint _Ticket);

        ReturnCode SetQuit (uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);
        ReturnCode SetQuit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out uint _Ticket);

        ReturnCode GetTcIn (uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);        
        ReturnCode GetTcIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out uint _Ticket);

        /// <summary>
        /// Recorder number is a single byte, so at most 256 recorders can be addressed.
        /// </summary>
        ReturnCode GetDeltaTimeCodeInfo (uint _MachineID, LogicSocketStaticType _ApplicationID, byte _RecNum, out uint _Ticket);
        ReturnCode GetDeltaTimeCodeInfo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _RecNum, out uint _Ticket);

        /// <summary>
        /// Same parameters as GetDeltaTimeCodeInfo; adding a parameter to one does not change the
        /// other.
        /// </summary>
        ReturnCode GetDeltaTimeCodeInfo2 (uint _MachineID, LogicSocketStaticType _ApplicationID, byte _RecNum, out uint _Ticket);
        ReturnCode GetDeltaTimeCodeInfo2(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _RecNum, out uint _Ticket);


        /// <summary>
        /// The ushort field selector is sent with the zalnevel object.
        /// </summary>
        ReturnCode SetIPDirectorZalneVel (uint _MachineID, LogicSocketStaticType _ApplicationID, ushort _FieldSelectorZalneVel, IDAIPDirectorZalneVel _CIPDirectorZalneVel, out uint _Ticket);
        ReturnCode SetIPDirectorZalneVel(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, ushort _FieldSelectorZalneVel, IDAIPDirectorZalneVel _CIPDirectorZalneVel, out uint _Ticket);

		/// <summary>
		/// Reading takes a second uint field selector that setting does not have.
		/// </summary>
		ReturnCode GetIPDirectorZalneVel (uint _MachineID, LogicSocketStaticType _ApplicationID, ushort _FieldSelectorZalneVel, uint _FieldSelectorInfoField, out uint _Ticket);
		ReturnCode GetIPDirectorZalneVel(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, ushort _FieldSelectorZalneVel, uint _FieldSelectorInfoField, out uint _Ticket);

        ///<summary>
        /// GetFieldToTc()- This function returns the TC associated with the field in parameter
        ///</summary>
        ///<param name = "_MachineID">INPUT: _MachineID int MachineId to which we will have to make an iRequest service</param>
        ///<param name = "_ApplicationID">INPUT:_ApplicationID enum byte this is the application enum id to made in the IPDirector iRecorder</param>
        ///<param name = "_Type">INPUT: _Type byte </param>
        ///<param name = "_Id">INPUT: _Id uint</param>
        ///<param name = "_LsmSerialNum">INPUT: _LsmSerialNum</param>
        ///<param name = "_Camera">INPUT: _Camera byte</param>
        ///<param name = "_Field">INPUT: _Field uint</param>
        ///<param name = "_Ticket">OUTPUT: _Ticket uint</param>
	    ReturnCode GetFieldToTc(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _Type, uint _Id, IDALsmSerialNum _LsmSerialNum, byte _Camera, uint _Field, out uint _Ticket);
        ///<summary>
        /// GetFieldToTc()- This function returns the TC associated with the field in parameter
        ///</summary>
        ///<param name = "_MachineID">INPUT: _MachineID int MachineId to which we will have to make an iRequest service</param>
        ///<param name = "_ApplicationID">INPUT:_ApplicationID enum byte this is the application enum id to made in the IPDirector iRecorder</param>
        ///<param name = "_TimeStamp">INPUT: _TimeStamp</param>
        ///<param name = "_Type">INPUT: _Type byte </param>
        ///<param name = "_Id">INPUT: _Id uint</param>
        ///<param name = "_LsmSerialNum">INPUT: _LsmSerialNum</param>
        ///<param name = "_Camera">INPUT: _Camera byte</param>
        ///<param name = "_Field">INPUT: _Field uint</param>
        ///<param name = "_Ticket">OUTPUT: _Ticket uint</param>
        ReturnCode GetFieldToTc(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _Type, uint _Id, IDALsmSerialNum _LsmSerialNum, byte _Camera, uint _Field, out uint _Ticket);

        /// <summary>
        /// Inverse of GetFieldToTc: the timecode and its primary kind go in and a field comes back
        /// through the reply, with the same type, ID, serial number and camera.
        /// </summary>
        ReturnCode GetTcToField(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _Type, uint _Id, IDALsmSerialNum _LsmSerialNum, byte _Camera, TimeCode _TC, CIPRemoteConstants.TC_PRIMARY _TC_PRIMARY, out uint _Ticket);
        ReturnCode GetTcToField(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _Type, uint _Id, IDALsmSerialNum _LsmSerialNum, byte _Camera, TimeCode _TC, CIPRemoteConstants.TC_PRIMARY _TC_PRIMARY, out uint _Ticket);

		ReturnCode GetMulticamInformation (uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);
		ReturnCode GetMulticamInformation(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out uint _Ticket);

        /// <summary>
        /// These calls and the tape calls below have no timestamp overload, unlike the requests
        /// above.
        /// </summary>
        ReturnCode GetPLOSD(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket);
        ReturnCode SetPLOSD(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAPLOSDConfig _input, out uint _Ticket);

        /// <summary>
        /// Guard band and maximum duration are signed shorts; this interface does not say their
        /// units or how negative values are handled.
        /// </summary>
        ReturnCode StartAutomaticTapeDerush(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _recorderIndex, LogicDerushMode _mode, short _guardband, short _maxDuration, TimeCode _tcIn, TimeCode _tcOut, out uint _Ticket);
        /// <summary>
        /// Stop and status are keyed only by recorder index, so they must use the same index given
        /// at start.
        /// </summary>
        ReturnCode StopAutomaticTapeDerush(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _recorderIndex, out uint _Ticket);
        ReturnCode GetStatusAutomaticTapeDerush(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _recorderIndex, out uint _Ticket);
	}
}
