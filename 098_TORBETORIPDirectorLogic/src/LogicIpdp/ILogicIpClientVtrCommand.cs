/*
 * Declares the VTR transport, preset, recording and lock commands. Nearly every command has two
 * overloads that are identical except for an ILogicTimeStamp inserted after the application type.
 * ForceStopDerush and SetRecorder have only one form. Every command except ForceStopDerush names
 * its target through the byte maskVtr, and every command returns a ReturnCode plus a uint ticket
 * through an out parameter.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;// for the returncode
     
    /// <summary>
    /// In every timestamped overload the ILogicTimeStamp sits right before maskVtr, so the two
    /// forms of a command line up argument by argument after it.
    /// </summary>
    internal interface ILogicIpClientVtrCommand
    {
        /// <summary>
        /// This command takes a plain uint LSM serial and a byte _recIndex in place of the mask.
        /// </summary>
        ReturnCode ForceStopDerush(uint machineID, LogicSocketStaticType applicationID, uint _lsmSerialNum, byte _recIndex, out uint ticket);

		//Jog Command
		ReturnCode JogFwd(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, uint speed, out uint ticket);
		/// <summary>
		/// Jog, shuttle and var commands take an unsigned speed after the mask. Direction comes
		/// from the choice of the Fwd or Rev method, not from a sign.
		/// </summary>
		ReturnCode JogFwd(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, uint speed, out uint ticket);
		ReturnCode JogRev(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, uint speed, out uint ticket);
		ReturnCode JogRev(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, uint speed, out uint ticket);

		//Shuttle Command
		ReturnCode ShuttleFwd(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, uint speed, out uint ticket);
		/// <summary>
		/// Shuttle has the same signature as jog, so the method name alone selects the behavior.
		/// </summary>
		ReturnCode ShuttleFwd(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, uint speed, out uint ticket);
		ReturnCode ShuttleRev(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, uint speed, out uint ticket);
		ReturnCode ShuttleRev(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, uint speed, out uint ticket);

		//Var Command
		ReturnCode VarFwd(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, uint speed, out uint ticket);
		ReturnCode VarFwd(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, uint speed, out uint ticket);
		ReturnCode VarRev(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, uint speed, out uint ticket);
		ReturnCode VarRev(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, uint speed, out uint ticket);

		//Play Command
		ReturnCode Play(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, out uint ticket);
		/// <summary>
		/// Play, stop, rewind, fast forward and eject carry nothing beyond the mask.
		/// </summary>
		ReturnCode Play(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out uint ticket);

		//Stop Command
		ReturnCode Stop(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, out uint ticket);
		ReturnCode Stop(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out uint ticket);

		//Rewind Command
		ReturnCode Rewind(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, out uint ticket);
		ReturnCode Rewind(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out uint ticket);

		//FastFwd Command
		ReturnCode FastFwd(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, out uint ticket);
		ReturnCode FastFwd(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out uint ticket);

		//Eject Command
		ReturnCode Eject(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, out uint ticket);
		ReturnCode Eject(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out uint ticket);

		//InPreset Command
		ReturnCode InPreset(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, uint tcIn, out uint ticket);
		/// <summary>
		/// Presets take timecodes as raw uint values, not the TimeCode type that BatchDigitize and
		/// AutoEdit use.
		/// </summary>
		ReturnCode InPreset(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, uint tcIn, out uint ticket);

		//OutPreset Command
		ReturnCode OutPreset(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, uint tcIn, out uint ticket);
		ReturnCode OutPreset(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, uint tcIn, out uint ticket);

		//InOutPreset Command
		ReturnCode InOutPreset(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, uint tcIn, uint tcOut, out uint ticket);
		/// <summary>
		/// InOutPreset takes two adjacent uint timecodes. Swapping them still compiles.
		/// </summary>
		ReturnCode InOutPreset(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, uint tcIn, uint tcOut, out uint ticket);

		//Abort Command
		ReturnCode Abort(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, out uint ticket);
		ReturnCode Abort(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out uint ticket);

		//Batch Digitize Command
		ReturnCode BatchDigitize(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, Int32 jobId, TimeCode tcIn, out uint ticket);
		/// <summary>
		/// BatchDigitize pairs an Int32 job ID with a TimeCode start, while ContinueBatchDigitize
		/// below carries only the mask.
		/// </summary>
		ReturnCode BatchDigitize(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, Int32 jobId, TimeCode tcIn, out uint ticket);
        
		//Continue Batch Digitize Command
		ReturnCode ContinueBatchDigitize(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, out uint ticket);
		ReturnCode ContinueBatchDigitize(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out uint ticket);

		//AutoEdits Command
		ReturnCode AutoEdit(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, Int32 jobId, TimeCode tcIn, out uint ticket);
		/// <summary>
		/// AutoEdit has the same parameter list as BatchDigitize, so only the method name tells the
		/// two operations apart.
		/// </summary>
		ReturnCode AutoEdit(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, Int32 jobId, TimeCode tcIn, out uint ticket);

		//SetRecorder Command
		ReturnCode SetRecorder(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, uint serialNumber, uint routingNumber, byte recorderNumber, out uint ticket);

		//In Reset Command
		ReturnCode InReset(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, out uint ticket);
		/// <summary>
		/// InReset and OutReset carry only the mask, unlike the presets, which add a timecode.
		/// </summary>
		ReturnCode InReset(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out uint ticket);

		//Out Reset Command
		ReturnCode OutReset(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, out uint ticket);
		ReturnCode OutReset(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out uint ticket);

		//Record Command
		ReturnCode Record(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, out uint ticket);
		ReturnCode Record(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out uint ticket);

		//SetPreRoll Command
		ReturnCode SetPreRoll(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, uint tcIn, out uint ticket);
		/// <summary>
		/// SetPreRoll and CueUpWithData have the preset shape: the mask, then one uint timecode.
		/// </summary>
		ReturnCode SetPreRoll(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, uint tcIn, out uint ticket);

		//CueUpWithData Command
		ReturnCode CueUpWithData(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, uint tcIn, out uint ticket);
		ReturnCode CueUpWithData(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, uint tcIn, out uint ticket);

		//Lock Command
		ReturnCode LockVtr(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, Int32 userId, out uint ticket);
		/// <summary>
		/// Lock and unlock add an Int32 user ID after the mask. Their signatures match, so only the
		/// method name distinguishes them.
		/// </summary>
		ReturnCode LockVtr(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, Int32 userId, out uint ticket);

		//Unlock Command
		ReturnCode UnlockVtr(uint machineID, LogicSocketStaticType applicationID, byte maskVtr, Int32 userId, out uint ticket);
		ReturnCode UnlockVtr(uint machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, Int32 userId, out uint ticket);

    }
}
