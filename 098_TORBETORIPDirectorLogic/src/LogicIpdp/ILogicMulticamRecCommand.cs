using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region Class ILogicMulticamRecCommand

    /// <summary>
    /// Contract for controlling recorders on the remote server. As with the playlist commands, each
    /// call returns a ReturnCode and an out ticket, and most have an overload taking an
    /// ILogicTimeStamp after _ApplicationID. The recorder mask is not one width throughout: it is a
    /// UInt16 for the state, start/stop, sync and audio calls, but a Byte for the in/out, mark,
    /// reset and primary-timecode calls. Recorders whose bits lie above bit 7 therefore cannot be
    /// addressed by the Byte-mask methods.
    /// </summary>
    interface ILogicMulticamRecCommand
    {

        #region FctGetStateRec
        /// <summary>
        /// _maskRecorder selects recorders by bit, and _mask selects which information to return.
        /// </summary>
        ReturnCode GetInfoRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt16 _maskRecorder, Byte _mask, IDALsmSerialNum _MachineLsmSerialNum, out UInt32 _Ticket);

        /// MultiTC
        ReturnCode GetInfoRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, UInt16 _maskRecorder, Byte _mask, IDALsmSerialNum _MachineLsmSerialNum, out UInt32 _Ticket);

        /// <summary>
        /// This call has no overload taking a time stamp, unlike its neighbours. _nbItTaskInterval
        /// sets the notification interval as a byte count of task iterations.
        /// </summary>
        ReturnCode SetAutoNotifyInfoRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt16 _maskRecorder, IDALsmSerialNum _MachineLsmSerialNum, Byte _nbItTaskInterval, out UInt32 _Ticket);

        #endregion FctGetStateRec

        #region FctStartRec
        /// <summary>
        /// Each set bit in _maskRecorder selects one recorder, so a single call can start several
        /// recorders at once.
        /// </summary>
        ReturnCode StartRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt16 _maskRecorder, out UInt32 _Ticket);

        /// MutliTC
        ReturnCode StartRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, UInt16 _maskRecorder, out UInt32 _Ticket);
        #endregion FCTStartRec

        #region FCTStopRec
        /// <summary>
        /// Uses the same UInt16 recorder mask as StartRec, so the same mask value stops exactly the
        /// recorders it started.
        /// </summary>
        ReturnCode StopRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt16 _maskRecorder, out UInt32 _Ticket);

        /// MutliTC
        ReturnCode StopRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, UInt16 _maskRecorder, out UInt32 _Ticket);

        #endregion FCTStopREc

        #region FctSYncTrain
        /// <summary>
        /// These calls take a train count (_nbTrain) rather than a recorder mask.
        /// </summary>
        ReturnCode SyncTrains(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _nbTrain, out UInt32 _Ticket);

        /// TC
        ReturnCode SyncTrains(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Byte _nbTrain, out UInt32 _Ticket);

        #endregion FctSYncTrain

        #region FCTSynFreeRun
        /// <summary>
        /// Recorders are selected by the UInt16 mask, as in StartRec.
        /// </summary>
        ReturnCode SyncFreeRunTc(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt16 _maskRecorder, out UInt32 _Ticket);

        /// TC
        ReturnCode SyncFreeRunTc(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, UInt16 _maskRecorder, out UInt32 _Ticket);

        #endregion FCTSynFreeRun

        #region FCTTC2field

        /// <summary>
        /// change the TC value
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_IdLSM"></param>
        /// <param name="_TimeCode"></param>
        /// <param name="_Ticket"></param>
        ReturnCode Tc2field(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDAIDLSMEx _IdLSM, UInt32 _TimeCode, byte _TcExtended, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// change the TC value
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_IdLSM"></param>
        /// <param name="_TimeCode"></param>
        /// <param name="_Ticket"></param>
        ReturnCode Tc2field(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDAIDLSMEx _IdLSM, UInt32 _TimeCode, byte _TcExtended, out UInt32 _Ticket);

        #endregion FCTTC2field

        #region FCTField2tc

        /// <summary>
        /// change the TC value
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_IdLSM"></param>
        /// <param name="_TimeCode"></param>
        /// <param name="_Ticket"></param>
        ReturnCode Field2tc(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, IDAIDLSMEx _IdLSM, UInt32 _TimeCode, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// change the TC value
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_IdLSM"></param>
        /// <param name="_TimeCode"></param>
        /// <param name="_Ticket"></param>
        ReturnCode Field2tc(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDAIDLSMEx _IdLSM, UInt32 _TimeCode, out UInt32 _Ticket);

        #endregion FCTField2tc

        #region FCTGetAudioOutputLevel

        /// <summary>
        /// _maskMono selects mono audio channels by bit, in addition to the recorder mask.
        /// </summary>
        ReturnCode GetAudioOutputLevel(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt16 _maskRecorder, Byte _maskMono, out UInt32 _Ticket);

        /// TC
        ReturnCode GetAudioOutputLevel(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, UInt16 _maskRecorder, Byte _maskMono, out UInt32 _Ticket);

        #endregion FCTGetAudioOutputLevel

        #region FCTGetEventRec

        /// <summary>
        /// Takes no recorder mask or serial number, so it applies to the whole machine.
        /// </summary>
        ReturnCode GetEventRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, out UInt32 _Ticket);


        /// MutliTC
        ReturnCode GetEventRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out UInt32 _Ticket);

        #endregion FCTGetEventRec

        #region In/out


        /// <summary>
        /// Set the handled in
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">socket id</param>
        /// <param name="_maskRecorder">specifies which TRAINS are concerned.  Bit set to 1 : TRAIN relative bit is sended in command</param>
        /// <param name="_RecorderLsmSerialNum">must be set if RecorderLsmSerialNum!=0</param>
        /// <param name="_TC">to fill the TC</param>
        /// <param name="_TCType">TRUE = DROP FRAME, FALSE = NO DROP FRAME</param>
        /// <param name="_Ticket">return by the bench, used as a return parameter</param>
        ReturnCode setIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _maskRecorder, IDALsmSerialNum _RecorderLsmSerialNum, TimeCode _TC, Byte _TCType, out UInt32 _Ticket);

        /// <summary>
        /// Set the handled in
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">socket id</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_maskRecorder">specifies which TRAINS are concerned.  Bit set to 1 : TRAIN relative bit is sended in command</param>
        /// <param name="_RecorderLsmSerialNum">must be set if RecorderLsmSerialNum!=0</param>
        /// <param name="_TC">to fill the TC</param>
        /// <param name="_TCType">TRUE = DROP FRAME, FALSE = NO DROP FRAME</param>
        /// <param name="_Ticket">return by the bench, used as a return parameter</param>
        ReturnCode setIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Byte _maskRecorder, IDALsmSerialNum _RecorderLsmSerialNum, TimeCode _TC, Byte _TCType, out UInt32 _Ticket);

        /// <summary>
        /// Set the handled in with the current TC
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">socket id</param>
        /// <param name="_maskRecorder">specifies which TRAINS are concerned.  Bit set to 1 : TRAIN relative bit is sended in command</param>
        /// <param name="_RecorderLsmSerialNum">must be set if RecorderLsmSerialNum!=0</param>
        /// <param name="_Ticket">return by the bench, used as a return parameter</param>
        ReturnCode MarkIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _maskRecorder, IDALsmSerialNum _RecorderLsmSerialNum, out UInt32 _Ticket);

        /// <summary>
        /// Set the handled in with the current TC
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">socket id</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_maskRecorder">specifies which TRAINS are concerned.  Bit set to 1 : TRAIN relative bit is sended in command</param>
        /// <param name="_RecorderLsmSerialNum">must be set if RecorderLsmSerialNum!=0</param>
        /// <param name="_Ticket">return by the bench, used as a return parameter</param>
        ReturnCode MarkIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Byte _maskRecorder, IDALsmSerialNum _RecorderLsmSerialNum, out UInt32 _Ticket);


        /// <summary>
        /// Set the handled out
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">socket id</param>
        /// <param name="_maskRecorder">specifies which TRAINS are concerned.  Bit set to 1 : TRAIN relative bit is sended in command</param>
        /// <param name="_RecorderLsmSerialNum">must be set if RecorderLsmSerialNum!=0</param>
        /// <param name="_TC">to fill the TC</param>
        /// <param name="_TCType">TRUE = DROP FRAME, FALSE = NO DROP FRAME</param>
        /// <param name="_Ticket">return by the bench, used as a return parameter</param>
        ReturnCode setOut(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _maskRecorder, IDALsmSerialNum _RecorderLsmSerialNum, TimeCode _TC, Byte _TCType, out UInt32 _Ticket);

        /// <summary>
        /// Set the handled out
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">socket id</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_maskRecorder">specifies which TRAINS are concerned.  Bit set to 1 : TRAIN relative bit is sended in command</param>
        /// <param name="_RecorderLsmSerialNum">must be set if RecorderLsmSerialNum!=0</param>
        /// <param name="_TC">to fill the TC</param>
        /// <param name="_TCType">TRUE = DROP FRAME, FALSE = NO DROP FRAME</param>
        /// <param name="_Ticket">return by the bench, used as a return parameter</param>
        ReturnCode setOut(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Byte _maskRecorder, IDALsmSerialNum _RecorderLsmSerialNum, TimeCode _TC, Byte _TCType, out UInt32 _Ticket);

        /// <summary>
        /// Set the handled out with the current TC
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">socket id</param>
        /// <param name="_maskRecorder">specifies which TRAINS are concerned.  Bit set to 1 : TRAIN relative bit is sended in command</param>
        /// <param name="_RecorderLsmSerialNum">must be set if RecorderLsmSerialNum!=0</param>
        /// <param name="_Ticket">return by the bench, used as a return parameter</param>
        ReturnCode MarkOut(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _maskRecorder, IDALsmSerialNum _RecorderLsmSerialNum, out UInt32 _Ticket);

        /// <summary>
        /// Set the handled out with the current TC
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">socket id</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_maskRecorder">specifies which TRAINS are concerned.  Bit set to 1 : TRAIN relative bit is sended in command</param>
        /// <param name="_RecorderLsmSerialNum">must be set if RecorderLsmSerialNum!=0</param>
        /// <param name="_Ticket">return by the bench, used as a return parameter</param>
        ReturnCode MarkOut(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Byte _maskRecorder, IDALsmSerialNum _RecorderLsmSerialNum, out UInt32 _Ticket);


        /// <summary>
        /// Reset the handled in/out
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">socket id</param>
        /// <param name="_maskRecorder">specifies which TRAINS are concerned.  Bit set to 1 : TRAIN relative bit is sended in command</param>
        /// <param name="_RecorderLsmSerialNum">must be set if RecorderLsmSerialNum!=0</param>
        /// <param name="_maskReset">mask specifying which inOut will be reset : 
        /// IN_REC_FRAME
        /// OUT_REC_FRAME
        /// 
        /// IN_NRT_FRAME
        /// OUT_NRT_FRAME
        /// 
        /// IN_CLIP_FRAME
        /// OUT_CLIP_FRAME
        /// </param>
        /// <param name="_Ticket">return by the bench, used as a return parameter</param>
        ReturnCode ResetInOut(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _maskRecorder, IDALsmSerialNum _RecorderLsmSerialNum, Byte _maskReset, out UInt32 _Ticket);

        /// <summary>
        /// Reset the handled in/out
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">socket id</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_maskRecorder">specifies which TRAINS are concerned.  Bit set to 1 : TRAIN relative bit is sended in command</param>
        /// <param name="_RecorderLsmSerialNum">must be set if RecorderLsmSerialNum!=0</param>
        /// <param name="_maskReset">mask specifying which inOut will be reset : 
        /// IN_REC_FRAME
        /// OUT_REC_FRAME
        /// 
        /// IN_NRT_FRAME
        /// OUT_NRT_FRAME
        /// 
        /// IN_CLIP_FRAME
        /// OUT_CLIP_FRAME
        /// </param>
        /// <param name="_Ticket">return by the bench, used as a return parameter</param>
        ReturnCode ResetInOut(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Byte _maskRecorder, IDALsmSerialNum _RecorderLsmSerialNum, Byte _maskReset, out UInt32 _Ticket);

        /// <summary>
        /// Permit to change the primary Timecode between windows timecode and local
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_maskRecorder"></param>
        /// <param name="_RecorderLsmSerialNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode SetTcPrimary(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _maskRecorder, IDALsmSerialNum _RecorderLsmSerialNum, CIPRemoteConstants.TC_PRIMARY _TcPrimaryType, out UInt32 _Ticket);

        /// TC
        /// <summary>
        /// Permit to change the primary Timecode between windows timecode and local
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_maskRecorder"></param>
        /// <param name="_RecorderLsmSerialNum"></param>
        /// <param name="_Ticket"></param>
        ReturnCode SetTcPrimary(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Byte _maskRecorder, IDALsmSerialNum _RecorderLsmSerialNum, CIPRemoteConstants.TC_PRIMARY _TcPrimaryType, out UInt32 _Ticket);



        #endregion
    }
    #endregion
}
