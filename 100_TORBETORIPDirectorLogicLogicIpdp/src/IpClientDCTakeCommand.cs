/*
 * Decodes incoming take-command buffers and raises the result as events on the shared
 * IpClientDCTakeCommandStatic. It also frames and encodes outgoing take-updated messages through
 * the inherited IpdpEncoder and queues them on the parent. Results travel as ReturnCode values
 * rather than exceptions.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
  using TORBETOR.IPDirector.Logic;
  using TORBETOR.IPDirector.Infrastructure;
  using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
  using System;
  using System.Runtime.CompilerServices;

  [Serializable]
  internal class IpClientDCTakeCommand : IpdpEncoder, ILogicIpClientDCTakeCommand
  {
    /// <summary>
    /// The same object handed to the base constructor, kept here to reach EnqueueData.
    /// </summary>
    private ILogicIpdpStaticPrivate m_Parent;

    public IpClientDCTakeCommand(ILogicIpdpStaticPrivate parent) : base(parent)
    {
      this.m_Parent = parent;
    }

    public bool DataReceived(TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.IInfraDataBufferIn bufferIn)
    {
      ReturnCodeGeneric<object[]> generic = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
      object[] returnValue = null;
      // With no DataReceived subscriber nothing is decoded and true is returned, so error
      // subscribers are not told either.
      if (!LogicStaticInternal.Instance.IpClientDCTakeCommandStatic.IsSomeoneListeningDataReceived())
      {
        return true;
      }
      // Commande is not masked here, so only exactly 1, carrying one Int32, is decoded; any other
      // value becomes IPDP_UNKNOWN_REPLY_TYPE.
      switch (bufferIn.Commande)
      {
        case 1:
          generic = base.Decode(0, (TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType) 0, 0, false, bufferIn, new IpdpType[] { IpdpEncoder.Ipdp_Int32 });
          returnValue = generic.ReturnValue;
          break;

        default:
          generic.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
          break;
      }
      // Decoded values reach subscribers only when the code is OK, together with message info
      // built from the buffer header.
      if (LogicStaticInternal.Instance.IpClientDCTakeCommandStatic.IsSomeoneListeningDataReceived() && (generic == ReturnCode.OK))
      {
        LogicStaticInternal.Instance.IpClientDCTakeCommandStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(bufferIn.Commande, new object[] { LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", bufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(bufferIn.ApplicationID), bufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(bufferIn.TimeStampValue), bufferIn.Ticket), returnValue }));
        return true;
      }
      if (LogicStaticInternal.Instance.IpClientDCTakeCommandStatic.IsSomeoneListeningDataReceivedError())
      {
        // Error subscribers get the whole ReturnCodeGeneric instead of values, and false is
        // returned whether or not one listens.
        returnValue = new object[] { generic };
        LogicStaticInternal.Instance.IpClientDCTakeCommandStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(bufferIn.Commande, new object[] { LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", bufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(bufferIn.ApplicationID), bufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(bufferIn.TimeStampValue), bufferIn.Ticket), returnValue }));
      }
      return false;
    }

    public ReturnCode TakeUpdated(int _DCTakeID)
    {
      ReturnCode oK = ReturnCode.OK;
      object[] rParam = null;
      byte[] sendBuffer = null;
      try
      {
        // An Encode failure code is returned as is; any exception from framing, encoding or
        // queueing is swallowed and reported as NOT_OK.
        this.MakeFrame_CMD_TAKE_UPDATED_V01(out rParam, _DCTakeID);
        ReturnCodeGeneric<byte[]> generic = base.Encode(true, rParam);
        oK = generic;
        if (oK != ReturnCode.OK)
        {
          return oK;
        }
        sendBuffer = generic.ReturnValue;
        // The outgoing buffer carries no machine or application id.
        this.m_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", sendBuffer));
        return ReturnCode.OK;
      }
      catch (Exception)
      {
      }
      return ReturnCode.NOT_OK;
    }

    private void MakeFrame_CMD_TAKE_UPDATED_V01(out object[] objects, int _TakeID)
    {
      // Two leading bytes come first, then the id, and Encode serialises them in this order.
      objects = new object[] { (byte) 0xa8, (byte) 1, _TakeID };
    }
  }
}
