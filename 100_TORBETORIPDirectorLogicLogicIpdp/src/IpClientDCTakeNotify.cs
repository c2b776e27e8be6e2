/*
 * Handles take notifications both ways. Incoming buffers are decoded by sub-code into take info, a
 * take, a pair of ids or a pair of id arrays, then raised as events on the shared
 * IpClientDCTakeNotifyStatic. Outgoing deleted, status-updated and updated notices are framed,
 * encoded by the inherited IpdpEncoder and queued on the parent. Each notice has a form addressed
 * to one machine and application and a Broadcast form that queues the buffer with no address. Send
 * failures come back as ReturnCode values, and any exception becomes NOT_OK.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
  using TORBETOR.IPDirector.Logic;
  using TORBETOR.IPDirector.DataAccess.DADataObject;
  using TORBETOR.IPDirector.Infrastructure;
  using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
  using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
  using System;
  using System.Runtime.CompilerServices;

  [Serializable]
  internal class IpClientDCTakeNotify : IpdpEncoder, ILogicIpClientDCTakeNotify
  {
    /// <summary>
    /// The same object passed to the base constructor; every send method queues its encoded buffer
    /// through it.
    /// </summary>
    private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

    public IpClientDCTakeNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
    {
      this.m_LogicIpdp_Parent = LogicIpdp_Parent;
    }

    public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
    {
      ReturnCodeGeneric<object[]> generic = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
      object[] returnValue = null;
      // Without a DataReceived subscriber the buffer is not decoded and true is returned, so error
      // subscribers hear nothing either.
      if (!LogicStaticInternal.Instance.IpClientDCTakeNotifyStatic.IsSomeoneListeningDataReceived())
      {
        return true;
      }
      // The top bit of Commande is cleared before the payload shape is chosen, so 0x83 and 0x03
      // both select case 3, while the unmasked Commande still goes into the raised event.
      int noticeKind = _CDataBufferIn.Commande & 0x7f;
      switch (noticeKind)
      {
        // Sub-codes 1 to 4 match, in value and payload type, the second byte written by
        // MakeFrame_CMD_DCTAKE_STATUS_UPDATED, _UPDATED and the single and array overloads of
        // _DELETED below.
        case 1:
          generic = base.Decode(0, (InfraSocketStaticType) 0, 0, true, _CDataBufferIn, new IpdpType[] { IpdpEncoder.Ipdp_DCTakeSBTInfo });
          returnValue = generic.ReturnValue;
          break;

        case 2:
          generic = base.Decode(0, (InfraSocketStaticType) 0, 0, true, _CDataBufferIn, new IpdpType[] { IpdpEncoder.Ipdp_DCTake });
          returnValue = generic.ReturnValue;
          break;

        case 3:
          generic = base.Decode(0, (InfraSocketStaticType) 0, 0, true, _CDataBufferIn, new IpdpType[] { IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32 });
          returnValue = generic.ReturnValue;
          break;

        case 4:
          // Two int arrays, the same shape the array overloads of DCTakeDeleted send.
          generic = base.Decode(0, (InfraSocketStaticType) 0, 0, true, _CDataBufferIn, new IpdpType[] { IpdpEncoder.Ipdp_aint, IpdpEncoder.Ipdp_aint });
          returnValue = generic.ReturnValue;
          break;

        default:
          // Any other masked value skips decoding and goes to the error path.
          generic.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
          break;
      }
      // The listener check is repeated: a decoded result reaches DataReceived subscribers only if
      // one is still listening and the code is OK, with message info built from the buffer header.
      if (LogicStaticInternal.Instance.IpClientDCTakeNotifyStatic.IsSomeoneListeningDataReceived() && (generic == ReturnCode.OK))
      {
        LogicStaticInternal.Instance.IpClientDCTakeNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, new object[] { LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), returnValue }));
        return true;
      }
      if (LogicStaticInternal.Instance.IpClientDCTakeNotifyStatic.IsSomeoneListeningDataReceivedError())
      {
        // Error subscribers receive the whole ReturnCodeGeneric, not decoded values, and false is
        // returned whether or not anyone listens.
        returnValue = new object[] { generic };
        LogicStaticInternal.Instance.IpClientDCTakeNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, new object[] { LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), returnValue }));
      }
      return false;
    }

    /// <summary>
    /// Sends a single take and production id pair to one machine; an Encode failure code is
    /// returned as is.
    /// </summary>
    public ReturnCode DCTakeDeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, int _DCTakeID, int _ProductionID)
    {
      ReturnCode oK = ReturnCode.OK;
      object[] rParam = null;
      byte[] sendBuffer = null;
      try
      {
        this.MakeFrame_CMD_DCTAKE_DELETED(out rParam, _DCTakeID, _ProductionID);
        ReturnCodeGeneric<byte[]> generic = base.Encode(true, rParam);
        oK = generic;
        if (oK != ReturnCode.OK)
        {
          return oK;
        }
        sendBuffer = generic.ReturnValue;
        // The application id is converted with ConvertSocketStaticType, the same helper
        // DataReceived uses on incoming ApplicationID.
        this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), sendBuffer));
        return ReturnCode.OK;
      }
      catch (Exception)
      {
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// The two arrays go to Encode as they are, so what happens on null or unequal lengths depends
    /// on Encode; an exception there returns NOT_OK.
    /// </summary>
    public ReturnCode DCTakeDeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, int[] _DCTakeIDs, int[] _ProductionIDs)
    {
      ReturnCode oK = ReturnCode.OK;
      object[] rParam = null;
      byte[] sendBuffer = null;
      try
      {
        this.MakeFrame_CMD_DCTAKE_DELETED(out rParam, _DCTakeIDs, _ProductionIDs);
        ReturnCodeGeneric<byte[]> generic = base.Encode(true, rParam);
        oK = generic;
        if (oK != ReturnCode.OK)
        {
          return oK;
        }
        sendBuffer = generic.ReturnValue;
        this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), sendBuffer));
        return ReturnCode.OK;
      }
      catch (Exception)
      {
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// Targeted send of take status info, using the same encode-then-enqueue steps as the other
    /// sends.
    /// </summary>
    public ReturnCode DCTakeStatusUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, IDADCTakeSBTInfo _DCTakeInfo)
    {
      ReturnCode oK = ReturnCode.OK;
      object[] rParam = null;
      byte[] sendBuffer = null;
      try
      {
        this.MakeFrame_CMD_DCTAKE_STATUS_UPDATED(out rParam, _DCTakeInfo);
        ReturnCodeGeneric<byte[]> generic = base.Encode(true, rParam);
        oK = generic;
        if (oK != ReturnCode.OK)
        {
          return oK;
        }
        sendBuffer = generic.ReturnValue;
        this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), sendBuffer));
        return ReturnCode.OK;
      }
      catch (Exception)
      {
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// Targeted send of a whole take object; its serialisation depends on how Encode handles
    /// IDADC_Take.
    /// </summary>
    public ReturnCode DCTakeUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, IDADC_Take _DCTake)
    {
      ReturnCode oK = ReturnCode.OK;
      object[] rParam = null;
      byte[] sendBuffer = null;
      try
      {
        this.MakeFrame_CMD_DCTAKE_UPDATED(out rParam, _DCTake);
        ReturnCodeGeneric<byte[]> generic = base.Encode(true, rParam);
        oK = generic;
        if (oK != ReturnCode.OK)
        {
          return oK;
        }
        sendBuffer = generic.ReturnValue;
        this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), sendBuffer));
        return ReturnCode.OK;
      }
      catch (Exception)
      {
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// Builds the same frame as the single DCTakeDeleted but creates the outgoing buffer without a
    /// machine or application id.
    /// </summary>
    public ReturnCode BroadcastDCTakeDeleted(int _DCTakeID, int _ProductionID)
    {
      ReturnCode oK = ReturnCode.OK;
      object[] rParam = null;
      byte[] sendBuffer = null;
      try
      {
        this.MakeFrame_CMD_DCTAKE_DELETED(out rParam, _DCTakeID, _ProductionID);
        ReturnCodeGeneric<byte[]> generic = base.Encode(true, rParam);
        oK = generic;
        if (oK != ReturnCode.OK)
        {
          return oK;
        }
        sendBuffer = generic.ReturnValue;
        this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", sendBuffer));
        return ReturnCode.OK;
      }
      catch (Exception)
      {
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// Unaddressed counterpart of the array DCTakeDeleted; the arrays pass through unchecked.
    /// </summary>
    public ReturnCode BroadcastDCTakeDeleted(int[] _DCTakeIDs, int[] _ProductionIDs)
    {
      ReturnCode oK = ReturnCode.OK;
      object[] rParam = null;
      byte[] sendBuffer = null;
      try
      {
        this.MakeFrame_CMD_DCTAKE_DELETED(out rParam, _DCTakeIDs, _ProductionIDs);
        ReturnCodeGeneric<byte[]> generic = base.Encode(true, rParam);
        oK = generic;
        if (oK != ReturnCode.OK)
        {
          return oK;
        }
        sendBuffer = generic.ReturnValue;
        this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", sendBuffer));
        return ReturnCode.OK;
      }
      catch (Exception)
      {
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// Unaddressed counterpart of DCTakeStatusUpdated.
    /// </summary>
    public ReturnCode BroadcastDCTakeStatusUpdated(IDADCTakeSBTInfo _DCTakeInfo)
    {
      ReturnCode oK = ReturnCode.OK;
      object[] rParam = null;
      byte[] sendBuffer = null;
      try
      {
        this.MakeFrame_CMD_DCTAKE_STATUS_UPDATED(out rParam, _DCTakeInfo);
        ReturnCodeGeneric<byte[]> generic = base.Encode(true, rParam);
        oK = generic;
        if (oK != ReturnCode.OK)
        {
          return oK;
        }
        sendBuffer = generic.ReturnValue;
        this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", sendBuffer));
        return ReturnCode.OK;
      }
      catch (Exception)
      {
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// Unaddressed counterpart of DCTakeUpdated.
    /// </summary>
    public ReturnCode BroadcastDCTakeUpdated(IDADC_Take _DCTake)
    {
      ReturnCode oK = ReturnCode.OK;
      object[] rParam = null;
      byte[] sendBuffer = null;
      try
      {
        this.MakeFrame_CMD_DCTAKE_UPDATED(out rParam, _DCTake);
        ReturnCodeGeneric<byte[]> generic = base.Encode(true, rParam);
        oK = generic;
        if (oK != ReturnCode.OK)
        {
          return oK;
        }
        sendBuffer = generic.ReturnValue;
        this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", sendBuffer));
        return ReturnCode.OK;
      }
      catch (Exception)
      {
      }
      return ReturnCode.NOT_OK;
    }

    /// <summary>
    /// All four frames share the first byte and differ in the second; the arrays follow in that
    /// order.
    /// </summary>
    private void MakeFrame_CMD_DCTAKE_DELETED(out object[] _rParam, int[] _DCTakeIDs, int[] _ProductionIDs)
    {
      _rParam = new object[] { (byte) 0xa7, (byte) 4, _DCTakeIDs, _ProductionIDs };
    }

    private void MakeFrame_CMD_DCTAKE_DELETED(out object[] _rParam, int _DCTakeID, int _ProductionID)
    {
      // Uses second byte 3, which DataReceived decodes as two Int32 values.
      _rParam = new object[] { (byte) 0xa7, (byte) 3, _DCTakeID, _ProductionID };
    }

    private void MakeFrame_CMD_DCTAKE_STATUS_UPDATED(out object[] _rParam, IDADCTakeSBTInfo _DCTakeInfo)
    {
      // Uses second byte 1, which DataReceived decodes as Ipdp_DCTakeSBTInfo.
      _rParam = new object[] { (byte) 0xa7, (byte) 1, _DCTakeInfo };
    }

    private void MakeFrame_CMD_DCTAKE_UPDATED(out object[] _rParam, IDADC_Take _DCTake)
    {
      // Uses second byte 2, which DataReceived decodes as Ipdp_DCTake.
      _rParam = new object[] { (byte) 0xa7, (byte) 2, _DCTake };
    }
  }
}
