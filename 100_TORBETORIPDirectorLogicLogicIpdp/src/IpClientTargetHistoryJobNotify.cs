using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using System.Collections.Generic;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
  /// <summary>
  /// Serializable encoder that builds and queues outgoing target-history job notices and decodes
  /// incoming ones into events. Every frame it builds starts with the same command byte; the sub
  /// command after it selects the payload.
  /// </summary>
  [Serializable]
  internal class IpClientTargetHistoryJobNotify : IpdpEncoder, ILogicIpClientTargetHistoryJobNotify
  {
    // Name of the sender module
    private const string LogicIpdpName = "LogicIpdp";

    // Frame command byte (query flag + target history job notification)
    private const byte CMD_TARGETHISTORYJOB_NOTIFY = 131;

    // Mask applied on the received command
    private const int MASK_SUBCMD = 127;

    // Sub commands
    private const byte SUBCMD_TARGETHISTORYJOB_CREATED = 1;
    private const byte SUBCMD_TARGETHISTORYJOB_UPDATED = 2;
    private const byte SUBCMD_TARGETHISTORYJOB_REFRESHALL = 3;
    private const byte SUBCMD_TARGETHISTORYJOB_LIST_CREATED = 4;
    private const byte SUBCMD_TARGETHISTORYJOB_LIST_UPDATED = 5;
    private const byte SUBCMD_TARGET_LIST_UPDATED = 6;

    /// <summary>
    /// Parent module that owns the outgoing queue. Every send method hands its encoded buffer to
    /// this module.
    /// </summary>
    private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

    
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="LogicIpdp_Parent"> Parent logic module </param>
    public IpClientTargetHistoryJobNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent) :
      base(LogicIpdp_Parent)
    {
      // Kept separately from the base so the send methods can reach the parent's queue.
      m_LogicIpdp_Parent = LogicIpdp_Parent;
    }

    /// <summary>
    /// Allow to parse a incoming IDP datagram and generate an event depending on the datagram content.
    /// </summary>
    /// <param name="_CDataBufferIn"> frame received by listener of registering module </param>
    /// <returns> true: decode Ok; false: error detected </returns>
    public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
    {
      // Local declarations
      ReturnCodeGeneric<object[]> ReturnCodeDecoder = new ReturnCodeGeneric<object[]>(ReturnCode.OK, (object[])null);
      // Stays null until a recognised sub command has been decoded.
      object[] ArrayObjInDecoded = null;

      // No one listen event, exit!
      if (!LogicStaticInternal.Instance.IpClientTargetHistoryJobNotifyStatic.IsSomeoneListeningDataReceived())
      {
        // Nothing more to do
        return true;
      }


      // The top bit of the received command is cleared before matching. For example, 129 & 127 = 1
      // selects the created case and 130 & 127 = 2 selects the updated case. Any other value,
      // including 0 or anything above 6, falls to default.
      switch (_CDataBufferIn.Commande & MASK_SUBCMD)
      {
        case SUBCMD_TARGETHISTORYJOB_CREATED:
          // Single-job notices are decoded with the single-job descriptor. The list notices below
          // use the array descriptor, so each sub command must match the payload type the sender
          // put in the frame.
          ReturnCodeDecoder = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_TargetHistoryJob);
          ArrayObjInDecoded = ReturnCodeDecoder.ReturnValue;
          break;

        case SUBCMD_TARGETHISTORYJOB_LIST_CREATED:
          ReturnCodeDecoder = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_aTargetHistoryJob);
          ArrayObjInDecoded = ReturnCodeDecoder.ReturnValue;
          break;

        case SUBCMD_TARGETHISTORYJOB_UPDATED:
          ReturnCodeDecoder = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_TargetHistoryJob);
          ArrayObjInDecoded = ReturnCodeDecoder.ReturnValue;
          break;

        case SUBCMD_TARGETHISTORYJOB_LIST_UPDATED:
          ReturnCodeDecoder = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_aTargetHistoryJob);
          ArrayObjInDecoded = ReturnCodeDecoder.ReturnValue;
          break;

        case SUBCMD_TARGETHISTORYJOB_REFRESHALL:
          // Refresh-all and target-list notices carry no payload, so they are decoded without a
          // descriptor.
          ReturnCodeDecoder = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn);
          ArrayObjInDecoded = ReturnCodeDecoder.ReturnValue;
          break;

        case SUBCMD_TARGET_LIST_UPDATED:
          ReturnCodeDecoder = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn);
          ArrayObjInDecoded = ReturnCodeDecoder.ReturnValue;
          break;

        // Only the return code is changed here. ReturnValue and ArrayObjInDecoded stay null, and
        // the error branch below reports the unknown type.
        default:
          // Error detected: raise error
          ReturnCodeDecoder.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
          break;
      }

      // Listeners are checked again, and the data event is raised only when decoding returned OK.
      // Any other outcome goes to the error branch.
      if (LogicStaticInternal.Instance.IpClientTargetHistoryJobNotifyStatic.IsSomeoneListeningDataReceived() &&
        (ReturnCode)ReturnCodeDecoder == ReturnCode.OK)
      {
        // The event data repeats the received command, the sender's machine and application IDs,
        // its time stamp and ticket, along with the decoded objects.
        LogicStaticInternal.Instance.IpClientTargetHistoryJobNotifyStatic.RaiseEventDataReceived(this,
          FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
          LogicFactoryInternal.Instance.CreateILogicMsgInfo(LogicIpdpName, _CDataBufferIn.MachineID,
          IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
          _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
          ArrayObjInDecoded)
        );

        return true;
      }
      else
      {
        // Errors are published only when something listens for error events. The method returns
        // false whether or not an error event is raised.
        if (LogicStaticInternal.Instance.IpClientTargetHistoryJobNotifyStatic.IsSomeoneListeningDataReceivedError())
        {
          // Error detected: re-use variable ArrayObjInDecoded
          ArrayObjInDecoded = new object[1];
          // The error event carries the whole decoder result as its single element, so listeners
          // can read both the code and any partial value.
          ArrayObjInDecoded[0] = ReturnCodeDecoder;
          
          LogicStaticInternal.Instance.IpClientTargetHistoryJobNotifyStatic.RaiseEventDataReceivedError(this,
          FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
          LogicFactoryInternal.Instance.CreateILogicMsgInfo(LogicIpdpName, _CDataBufferIn.MachineID,
          IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
          _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
          ArrayObjInDecoded)
          );
        }
      }

      // Reached after any decode failure or unknown sub command.
      return false;
    }




    #region Command sent to server

    #region CMD_TARGETHISTORYJOB_CREATED
    /// <summary>
    /// Allow to created frame CMD_TARGETHISTORYJOB_CREATED V1
    /// </summary>
    /// <param resultType="object[]" name="_rParam"> ResultType for decoder function </param>
    /// <param resultType="ITargetHistoryJob " name="_TargetHistoryJob"> ITargetHistoryJob </param>
    private void MakeFrame_CMD_TARGETHISTORYJOB_CREATED_V1(out object[] _rParam,
      IDATargetHistoryJob _TargetHistoryJob)
    {
      // Length
      _rParam = new object[3];

      // Frame header
      _rParam[0] = CMD_TARGETHISTORYJOB_NOTIFY;
      // The element order is the frame layout: command byte, then sub command, then payload. The
      // receiver's switch depends on the sub command being in this position.
      _rParam[1] = SUBCMD_TARGETHISTORYJOB_CREATED;

      // Frame data

      // Target History Job
      _rParam[2] = _TargetHistoryJob;
    }

    /// <summary>
    ///  Allow to encode command CMD_TARGETHISTORYJOB_CREATED V1.
    /// </summary>
    /// <param resultType="uint" name="_MachineID"> Unique identifier of the machine where the application resides </param>
    /// <param resultType="LogicSocketStaticType" name="_ApplicationID"> Application identifier LogicSocketStaticType</param>
    /// <param resultType="ITargetHistoryJob " name="_TargetHistoryJob"> ITargetHistoryJob </param>
    /// <returns> ReturnCode: OK: operation success,NOT OK: operation not success </returns>
    public ReturnCode Created(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
      IDATargetHistoryJob _TargetHistoryJob)
    {
      // Local declarations
      ReturnCode RC = ReturnCode.OK;
      object[] Params = null;
      byte[] Buffer = null;

      // Any exception thrown while building, encoding or enqueuing is turned into NOT_OK, so
      // callers only ever see a return code. The buffer is only queued here; a later send failure
      // is not reported by this call.
      try
      {
        // Make Frame
        this.MakeFrame_CMD_TARGETHISTORYJOB_CREATED_V1(out Params, _TargetHistoryJob);

        // Encode frame and send it
        ReturnCodeGeneric<byte[]> rc = this.Encode(true, Params);
        RC = (ReturnCode)rc;
        // When encoding fails, nothing is queued and the encoder's own code is returned unchanged.
        if (RC == ReturnCode.OK)
        {
          // Fill Buffer to be sent
          Buffer = rc.ReturnValue;

          // Enqueue data to be sent
          m_LogicIpdp_Parent.EnqueueData(
            InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIpdpName, _MachineID,
            ConvertSocketStaticType(_ApplicationID), Buffer)
          );

          // OK means the frame was queued for the given machine and application, not that it was
          // delivered.
          return ReturnCode.OK;
        }
        else
        {
          return RC;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }

    /// <summary>
    ///  Allow to broadcast encode command CMD_TARGETHISTORYJOB_CREATED V1.
    /// </summary>
    /// <param resultType="ITargetHistoryJob " name="_TargetHistoryJob"> ITargetHistoryJob </param>
    /// <returns> ReturnCode: OK: operation success,NOT OK: operation not success </returns>
    public ReturnCode BroadcastCreated(IDATargetHistoryJob _TargetHistoryJob)
    {
      // Local declarations
      ReturnCode RC = ReturnCode.OK;
      object[] Params = null;
      byte[] Buffer = null;

      try
      {
        // Make Frame
        this.MakeFrame_CMD_TARGETHISTORYJOB_CREATED_V1(out Params, _TargetHistoryJob);

        // Encode frame and send it
        ReturnCodeGeneric<byte[]> rc = this.Encode(true, Params);
        RC = (ReturnCode)rc;
        // Same flow as the addressed form, but the buffer is created without machine or
        // application IDs, so it is queued for all clients.
        if (RC == ReturnCode.OK)
        {
          // Fill Buffer to be sent
          Buffer = rc.ReturnValue;

          // Enqueue data to be sent
          m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIpdpName, Buffer));

          // OK means queued for broadcast only.
          return ReturnCode.OK;
        }
        else
        {
          return RC;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }
    #endregion

    #region CMD_TARGETHISTORYJOB_CREATED
    /// <summary>
    /// Allow to created frame CMD_TARGETHISTORYJOB_CREATED V2
    /// </summary>
    /// <param resultType="object[]" name="_rParam"> ResultType for decoder function </param>
    /// <param resultType="List[ITargetHistoryJob] " name="_TargetHistoryJobs"> List[ITargetHistoryJob] </param>
    private void MakeFrame_CMD_TARGETHISTORYJOB_CREATED_V1(out object[] _rParam,
      List<IDATargetHistoryJob> _TargetHistoryJobs)
    {
      // Length
      _rParam = new object[3];

      // Frame header
      _rParam[0] = CMD_TARGETHISTORYJOB_NOTIFY;
      // The list form uses its own sub command, so the receiver decodes an array instead of a
      // single job.
      _rParam[1] = SUBCMD_TARGETHISTORYJOB_LIST_CREATED;

      // Frame data
      // Target History Jobs
      _rParam[2] = _TargetHistoryJobs;
    }

    /// <summary>
    ///  Allow to encode command CMD_TARGETHISTORYJOB_CREATED V2.
    /// </summary>
    /// <param resultType="uint" name="_MachineID"> Unique identifier of the machine where the application resides </param>
    /// <param resultType="LogicSocketStaticType" name="_ApplicationID"> Application identifier LogicSocketStaticType</param>
    /// <param resultType="List[ITargetHistoryJob] " name="_TargetHistoryJobs"> List[ITargetHistoryJob] </param>
    /// <returns> ReturnCode: OK: operation success,NOT OK: operation not success </returns>
    public ReturnCode Created(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
      List<IDATargetHistoryJob> _TargetHistoryJobs)
    {
      // Local declarations
      ReturnCode RC = ReturnCode.OK;
      object[] Params = null;
      byte[] Buffer = null;

      try
      {
        // Make Frame
        this.MakeFrame_CMD_TARGETHISTORYJOB_CREATED_V1(out Params, _TargetHistoryJobs);

        // Encode frame and send it
        ReturnCodeGeneric<byte[]> rc = this.Encode(true, Params);
        RC = (ReturnCode)rc;
        // Addressed send of the job list. A null or empty list is passed to the encoder unchanged;
        // its result decides the return code.
        if (RC == ReturnCode.OK)
        {
          // Fill Buffer to be sent
          Buffer = rc.ReturnValue;

          // Enqueue data to be sent
          m_LogicIpdp_Parent.EnqueueData(
            InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIpdpName, _MachineID,
            ConvertSocketStaticType(_ApplicationID), Buffer)
          );

          return ReturnCode.OK;
        }
        else
        {
          return RC;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }

    /// <summary>
    ///  Allow to broadcast encode command CMD_TARGETHISTORYJOB_CREATED V2.
    /// </summary>
    /// <param resultType="List[ITargetHistoryJob] " name="_TargetHistoryJobs"> List[ITargetHistoryJob] </param>
    /// <returns> ReturnCode: OK: operation success,NOT OK: operation not success </returns>
    public ReturnCode BroadcastCreated(List<IDATargetHistoryJob> _TargetHistoryJobs)
    {
      // Local declarations
      ReturnCode RC = ReturnCode.OK;
      object[] Params = null;
      byte[] Buffer = null;

      try
      {
        // Make Frame
        this.MakeFrame_CMD_TARGETHISTORYJOB_CREATED_V1(out Params, _TargetHistoryJobs);

        // Encode frame and send it
        ReturnCodeGeneric<byte[]> rc = this.Encode(true, Params);
        RC = (ReturnCode)rc;
        // Broadcast of the job list, queued without machine or application IDs.
        if (RC == ReturnCode.OK)
        {
          // Fill Buffer to be sent
          Buffer = rc.ReturnValue;

          // Enqueue data to be sent
          m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIpdpName, Buffer));

          return ReturnCode.OK;
        }
        else
        {
          return RC;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }
    #endregion


    #region CMD_TARGETHISTORYJOB_UPDATED
    /// <summary>
    /// Allow to created frame CMD_TARGETHISTORYJOB_UPDATED V1
    /// </summary>
    /// <param resultType="object[]" name="_rParam"> ResultType for decoder function </param>
    /// <param resultType="ITargetHistoryJob " name="_TargetHistoryJob"> ITargetHistoryJob </param>
    private void MakeFrame_CMD_TARGETHISTORYJOB_UPDATED_V1(out object[] _rParam,
      IDATargetHistoryJob _TargetHistoryJob)
    {
      // Length
      _rParam = new object[3];

      // Frame header
      _rParam[0] = CMD_TARGETHISTORYJOB_NOTIFY;
      // Updated uses the same layout as created; only the sub command differs.
      _rParam[1] = SUBCMD_TARGETHISTORYJOB_UPDATED;

      // Frame data

      // Target History Job
      _rParam[2] = _TargetHistoryJob;
    }

    /// <summary>
    ///  Allow to encode command CMD_TARGETHISTORYJOB_UPDATED V1.
    /// </summary>
    /// <param resultType="uint" name="_MachineID"> Unique identifier of the machine where the application resides </param>
    /// <param resultType="LogicSocketStaticType" name="_ApplicationID"> Application identifier LogicSocketStaticType</param>
    /// <param resultType="ITargetHistoryJob " name="_TargetHistoryJob"> ITargetHistoryJob </param>
    /// <returns> ReturnCode: OK: operation success,NOT OK: operation not success </returns>
    public ReturnCode Updated(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
      IDATargetHistoryJob _TargetHistoryJob)
    {
      // Local declarations
      ReturnCode RC = ReturnCode.OK;
      object[] Params = null;
      byte[] Buffer = null;

      try
      {
        // Make Frame
        this.MakeFrame_CMD_TARGETHISTORYJOB_UPDATED_V1(out Params, _TargetHistoryJob);

        // Encode frame and send it
        ReturnCodeGeneric<byte[]> rc = this.Encode(true, Params);
        RC = (ReturnCode)rc;
        // Addressed send of one updated job.
        if (RC == ReturnCode.OK)
        {
          // Fill Buffer to be sent
          Buffer = rc.ReturnValue;

          // Enqueue data to be sent
          m_LogicIpdp_Parent.EnqueueData(
            InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIpdpName, _MachineID,
            ConvertSocketStaticType(_ApplicationID), Buffer)
          );

          return ReturnCode.OK;
        }
        else
        {
          return RC;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }

    /// <summary>
    ///  Allow to broadcast encode command CMD_TARGETHISTORYJOB_UPDATED V1.
    /// </summary>
    /// <param resultType="ITargetHistoryJob " name="_TargetHistoryJob"> ITargetHistoryJob </param>
    /// <returns> ReturnCode: OK: operation success,NOT OK: operation not success </returns>
    public ReturnCode BroadcastUpdated(IDATargetHistoryJob _TargetHistoryJob)
    {
      // Local declarations
      ReturnCode RC = ReturnCode.OK;
      object[] Params = null;
      byte[] Buffer = null;

      try
      {
        // Make Frame
        this.MakeFrame_CMD_TARGETHISTORYJOB_UPDATED_V1(out Params, _TargetHistoryJob);

        // Encode frame and send it
        ReturnCodeGeneric<byte[]> rc = this.Encode(true, Params);
        RC = (ReturnCode)rc;
        // Broadcast of one updated job.
        if (RC == ReturnCode.OK)
        {
          // Fill Buffer to be sent
          Buffer = rc.ReturnValue;

          // Enqueue data to be sent
          m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIpdpName, Buffer));

          return ReturnCode.OK;
        }
        else
        {
          return RC;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }
    #endregion

    #region CMD_TARGETHISTORYJOB_UPDATED
    /// <summary>
    /// Allow to created frame CMD_TARGETHISTORYJOB_UPDATED V2
    /// </summary>
    /// <param resultType="object[]" name="_rParam"> ResultType for decoder function </param>
    /// <param resultType="List[ITargetHistoryJob] " name="_TargetHistoryJobs"> List[ITargetHistoryJob] </param>
    private void MakeFrame_CMD_TARGETHISTORYJOB_UPDATED_V1(out object[] _rParam,
      List<IDATargetHistoryJob> _TargetHistoryJobs)
    {
      // Length
      _rParam = new object[3];

      // Frame header
      _rParam[0] = CMD_TARGETHISTORYJOB_NOTIFY;
      // The list form of updated, decoded on receipt with the array descriptor.
      _rParam[1] = SUBCMD_TARGETHISTORYJOB_LIST_UPDATED;

      // Frame data
      // Target History Jobs
      _rParam[2] = _TargetHistoryJobs;
    }

    /// <summary>
    ///  Allow to encode command CMD_TARGETHISTORYJOB_UPDATED V2.
    /// </summary>
    /// <param resultType="uint" name="_MachineID"> Unique identifier of the machine where the application resides </param>
    /// <param resultType="LogicSocketStaticType" name="_ApplicationID"> Application identifier LogicSocketStaticType</param>
    /// <param resultType="List[ITargetHistoryJob] " name="_TargetHistoryJobs"> List[ITargetHistoryJob] </param>
    /// <returns> ReturnCode: OK: operation success,NOT OK: operation not success </returns>
    public ReturnCode Updated(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
      List<IDATargetHistoryJob> _TargetHistoryJobs)
    {
      // Local declarations
      ReturnCode RC = ReturnCode.OK;
      object[] Params = null;
      byte[] Buffer = null;

      try
      {
        // Make Frame
        this.MakeFrame_CMD_TARGETHISTORYJOB_UPDATED_V1(out Params, _TargetHistoryJobs);

        // Encode frame and send it
        ReturnCodeGeneric<byte[]> rc = this.Encode(true, Params);
        RC = (ReturnCode)rc;
        // Addressed send of the updated job list.
        if (RC == ReturnCode.OK)
        {
          // Fill Buffer to be sent
          Buffer = rc.ReturnValue;

          // Enqueue data to be sent
          m_LogicIpdp_Parent.EnqueueData(
            InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIpdpName, _MachineID,
            ConvertSocketStaticType(_ApplicationID), Buffer)
          );

          return ReturnCode.OK;
        }
        else
        {
          return RC;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }

    /// <summary>
    ///  Allow to broadcast encode command CMD_TARGETHISTORYJOB_UPDATED V2.
    /// </summary>
    /// <param resultType="List[ITargetHistoryJob] " name="_TargetHistoryJobs"> List[ITargetHistoryJob] </param>
    /// <returns> ReturnCode: OK: operation success,NOT OK: operation not success </returns>
    public ReturnCode BroadcastUpdated(List<IDATargetHistoryJob> _TargetHistoryJobs)
    {
      // Local declarations
      ReturnCode RC = ReturnCode.OK;
      object[] Params = null;
      byte[] Buffer = null;

      try
      {
        // Make Frame
        this.MakeFrame_CMD_TARGETHISTORYJOB_UPDATED_V1(out Params, _TargetHistoryJobs);

        // Encode frame and send it
        ReturnCodeGeneric<byte[]> rc = this.Encode(true, Params);
        RC = (ReturnCode)rc;
        // Broadcast of the updated job list.
        if (RC == ReturnCode.OK)
        {
          // Fill Buffer to be sent
          Buffer = rc.ReturnValue;

          // Enqueue data to be sent
          m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIpdpName, Buffer));

          return ReturnCode.OK;
        }
        else
        {
          return RC;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }
    #endregion


    #region CMD_TARGETHISTORYJOB_REFRESHALL
    /// <summary>
    /// Allow to created frame CMD_TARGETHISTORYJOB_REFRESHALL V1
    /// </summary>
    /// <param resultType="object[]" name="_rParam"> ResultType for decoder function </param>
    private void MakeFrame_CMD_TARGETHISTORYJOB_REFRESHALL_V1(out object[] _rParam)
    {
      // Length
      _rParam = new object[2];

      // Frame
      _rParam[0] = CMD_TARGETHISTORYJOB_NOTIFY;
      // Only two elements: this notice has no payload.
      _rParam[1] = SUBCMD_TARGETHISTORYJOB_REFRESHALL;
    }

    /// <summary>
    ///  Allow to encode command CMD_TARGETHISTORYJOB_REFRESHALL V1.
    /// </summary>
    /// <param resultType="uint" name="_MachineID"> Unique identifier of the machine where the application resides </param>
    /// <param resultType="LogicSocketStaticType" name="_ApplicationID"> Application identifier LogicSocketStaticType</param>
    /// <returns> ReturnCode: OK: operation success,NOT OK: operation not success </returns>
    public ReturnCode XMLUnitWarningChanged(UInt32 _MachineID, LogicSocketStaticType _ApplicationID)
    {
      // Local declarations
      ReturnCode RC = ReturnCode.OK;
      object[] Params = null;
      byte[] Buffer = null;

      try
      {
        // Make Frame
        this.MakeFrame_CMD_TARGETHISTORYJOB_REFRESHALL_V1(out Params);

        // Encode frame and send it
        ReturnCodeGeneric<byte[]> rc = this.Encode(true, Params);
        RC = (ReturnCode)rc;
        // Sends the payload-free refresh-all notice to one machine and application.
        if (RC == ReturnCode.OK)
        {
          // Fill Buffer to be sent
          Buffer = rc.ReturnValue;

          // Enqueue data to be sent
          m_LogicIpdp_Parent.EnqueueData(
            InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIpdpName, _MachineID,
            ConvertSocketStaticType(_ApplicationID), Buffer)
          );

          return ReturnCode.OK;
        }
        else
        {
          return RC;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }

    /// <summary>
    ///  Allow to broadcast encode command CMD_TARGETHISTORYJOB_REFRESHALL V1.
    /// </summary>
    /// <returns> ReturnCode: OK: operation success,NOT OK: operation not success </returns>
    public ReturnCode BroadcastXMLUnitWarningChanged()
    {
      // Local declarations
      ReturnCode RC = ReturnCode.OK;
      object[] Params = null;
      byte[] Buffer = null;

      try
      {
        // Make Frame
        this.MakeFrame_CMD_TARGETHISTORYJOB_REFRESHALL_V1(out Params);

        // Encode frame and send it
        ReturnCodeGeneric<byte[]> rc = this.Encode(true, Params);
        RC = (ReturnCode)rc;
        // Broadcasts the payload-free refresh-all notice to all clients.
        if (RC == ReturnCode.OK)
        {
          // Fill Buffer to be sent
          Buffer = rc.ReturnValue;

          // Enqueue data to be sent
          m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIpdpName, Buffer));

          return ReturnCode.OK;
        }
        else
        {
          return RC;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }
      
      #endregion

    #region CMD_TARGET_LIST_UPDATED
      /// <summary>
      /// Allow to created frame CMD_TARGET_LIST_UPDATED V1
      /// </summary>
      /// <param resultType="object[]" name="_rParam"> ResultType for decoder function </param>
      private void MakeFrame_CMD_TARGET_LIST_UPDATED(out object[] _rParam)
      {
          // Length
          _rParam = new object[2];

          // Frame
          _rParam[0] = CMD_TARGETHISTORYJOB_NOTIFY;
          // Same two-element layout as refresh-all, with its own sub command.
          _rParam[1] = SUBCMD_TARGET_LIST_UPDATED;
      }

      /// <summary>
      ///  Allow to broadcast encode command CMD_TARGET_LIST_UPDATED V1.
      /// </summary>
      /// <returns> ReturnCode: OK: operation success, NOT OK: operation not success </returns>
      public ReturnCode BroadcastTargetListUpdated()
      {
          // Local declarations
          ReturnCode RC = ReturnCode.OK;
          object[] Params = null;
          byte[] Buffer = null;

          try
          {
              // Make Frame
              this.MakeFrame_CMD_TARGET_LIST_UPDATED(out Params);

              // Encode frame and send it
              ReturnCodeGeneric<byte[]> rc = this.Encode(true, Params);
              RC = (ReturnCode)rc;
              // Broadcasts the target-list notice. This notice has no addressed form in this
              // class.
              if (RC == ReturnCode.OK)
              {
                  // Fill Buffer to be sent
                  Buffer = rc.ReturnValue;

                  // Enqueue data to be sent
                  m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(LogicIpdpName, Buffer));

                  return ReturnCode.OK;
              }
              else
              {
                  return RC;
              }
          }
          catch (Exception)
          {
              return ReturnCode.NOT_OK;
          }
      }

      #endregion

    #endregion
  }
}
