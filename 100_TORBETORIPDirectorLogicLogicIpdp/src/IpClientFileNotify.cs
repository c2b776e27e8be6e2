/*
 * Sends and receives file change notifications (deleted, moved, copied, updated) for media items
 * over the IPDP link. To send, each BroadCast method fills a three-element parameter array through
 * its MakeFrame helper, has the inherited Encode turn it into bytes, and hands the buffer to the
 * parent's send queue. To receive, DataReceived decodes command codes 1 to 4 into an object array
 * and raises either the data event or the error event on the shared IpClientFileNotifyStatic of
 * LogicStaticInternal.Instance. Listener presence on that shared object is checked before decoding
 * and again before raising.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
  [Serializable]
  internal class IpClientFileNotify : IpdpEncoder, ILogicIpClientFileNotify
  {
        // Command codes of this family (values as in the older CAVSP part 008).
        internal static class eLogicIpdpCommande
        {
            /// <summary>
            /// DataReceived decodes only incoming command bytes 1 to 4; 74 is the command byte
            /// every outgoing frame carries, with the kind of change moved into the second
            /// parameter.
            /// </summary>
            internal const byte LOGICIPDP_CMD_FILE_DELETED = 1, LOGICIPDP_CMD_FILE_MOVED = 2,
                LOGICIPDP_CMD_FILE_COPIED = 3, LOGICIPDP_CMD_FILE_UPDATED = 4, LOGICIPDP_CMD_FILE_NOTIFY = 74;
        }

        // Command codes of this family (values as in the older CAVSP part 008).
        internal static class eLogicIpdpFileNotification
        {
            /// <summary>
            /// These values fill the second byte of an outgoing frame and equal the incoming
            /// command codes above, so a deleted file is 1 in both directions.
            /// </summary>
            internal const byte FILE_DELETED = 1, FILE_COPIED = 3, FILE_MOVED = 2, FILE_UPDATED = 4;
        }

    /// <summary>
    /// This is the same object handed to the base encoder; it is kept here for EnqueueData, through
    /// which every BroadCast method sends.
    /// </summary>
    private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="LogicIpdp_Parent"></param>
    public IpClientFileNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
      : base(LogicIpdp_Parent)
    {
      m_LogicIpdp_Parent = LogicIpdp_Parent;
    }

    /// <summary>
    /// File notification data received
    /// </summary>
    /// <param name="_CDataBufferIn"></param>
    public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
    {
      // Init
      ReturnCodeGeneric<object[]> rcg = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
      // This stays null unless a known command is decoded; the error branch replaces it with a
      // one-element array holding the return code.
      object[] rData = null;

      // if nobody listening anymore (thread wait timer is still running.
      if(!LogicStaticInternal.Instance.IpClientFileNotifyStatic.IsSomeoneListeningDataReceived())
      {
        // Returning true here marks the buffer as handled without decoding it, so no decode work
        // is done when nobody is subscribed.
        return true;
      }

      switch (_CDataBufferIn.Commande)
      {
        case (byte)eLogicIpdpCommande.LOGICIPDP_CMD_FILE_DELETED:
          {
            // The four known commands call Decode with the same arguments, reading one Ipdp_Int32
            // value, so for listeners only the command byte tells the change kinds apart.
            rcg = Decode(0x00, default(InfraSocketStaticType), 0x00, true, _CDataBufferIn, Ipdp_Int32);
            rData = rcg.ReturnValue;
          }
          break;
        case (byte)eLogicIpdpCommande.LOGICIPDP_CMD_FILE_MOVED:
          {
            rcg = Decode(0x00, default(InfraSocketStaticType), 0x00, true, _CDataBufferIn, Ipdp_Int32);
            rData = rcg.ReturnValue;
          }
          break;
        case (byte)eLogicIpdpCommande.LOGICIPDP_CMD_FILE_COPIED:
          {
            rcg = Decode(0x00, default(InfraSocketStaticType), 0x00, true, _CDataBufferIn, Ipdp_Int32);
            rData = rcg.ReturnValue;
          }
          break;
        case (byte)eLogicIpdpCommande.LOGICIPDP_CMD_FILE_UPDATED:
          {
            rcg = Decode(0x00, default(InfraSocketStaticType), 0x00, true, _CDataBufferIn, Ipdp_Int32);
            rData = rcg.ReturnValue;
          }
          break;
        // Any other command byte, 74 included, is not decoded; the unknown-reply code sends the
        // call to the error branch below.
        default:
          rcg.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
          break;
      }

      // if someone listenning     and     Not in Error
      if(LogicStaticInternal.Instance.IpClientFileNotifyStatic.IsSomeoneListeningDataReceived() && (ReturnCode)rcg == ReturnCode.OK)
      {
        // The event carries the command byte, a message info built from the buffer's machine,
        // application, timestamp and ticket fields, and the decoded array.
        LogicStaticInternal.Instance.IpClientFileNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                                                                                          LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                                                                                                            _CDataBufferIn.MachineID,
                                                                                                                                                                                            ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                                            _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                                            FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                                            _CDataBufferIn.Ticket), rData));
        

        // True is returned only on this path, where the data event was raised.
        return true;
      }
      else if(LogicStaticInternal.Instance.IpClientFileNotifyStatic.IsSomeoneListeningDataReceivedError())
      {
        // The error event gets the whole ReturnCodeGeneric as its only element, so a handler can
        // read the failing code; if data listeners leave between the two checks, this branch also
        // runs with an OK code.
        rData = new object[1];
        rData[0] = rcg;

        LogicStaticInternal.Instance.IpClientFileNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                                                                                           LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                                                                                                             _CDataBufferIn.MachineID,
                                                                                                                                                                                             ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                                             _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                                             FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                                             _CDataBufferIn.Ticket), rData));
      }
      

      // False covers both a raised error event and the case where no error listener exists, so the
      // result does not show whether anyone was told.
      return false;
    }

    /// <summary>
    /// Broadcast a file deleted notification
    /// </summary>
    /// <param name="_MachineID"></param>
    /// <param name="_ApplicationID"></param>
    /// <param name="_mediaItemID"></param>
    /// <returns></returns>
    public ReturnCode BroadCastFileDeleted(uint _MachineID,
                                           byte _ApplicationID,
                                           int _mediaItemID)
    {
      ReturnCode rc = ReturnCode.OK;
      object[] param = null;
      byte[] rBuff = null;

      try
      {
        // For media item id 42 this yields {74, 1, 42}, which Encode then turns into the byte
        // frame.
        this.MakeFrame_CMD_FILE_DELETED_V1(out param, _mediaItemID);
        ReturnCodeGeneric<byte[]> rcg = Encode(true, param);
        // The conversion keeps only the return code; the encoded bytes are read from
        // rcg.ReturnValue afterwards.
        rc = rcg;

        if(rc == ReturnCode.OK)
        {
          rBuff = rcg.ReturnValue;

          // The buffer is queued through the parent, not sent here, so OK means queued for
          // broadcast rather than delivered.
          m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                             rBuff));
          return ReturnCode.OK;
        }
        else
        {
          // An encoder failure code is passed back unchanged and nothing is queued.
          return rc;
        }
      }
      catch(Exception)
      {
        // Any exception from building, encoding or queueing becomes NOT_OK, so callers only ever
        // see return codes.
        return ReturnCode.NOT_OK;
      }
    }

    /// <summary>
    /// Broadcast a file deleted notification
    /// </summary>
    /// <param name="_mediaItemID"></param>
    /// <returns></returns>
    public ReturnCode BroadCastFileDeleted(int _mediaItemID)
    {
      ReturnCode rc = ReturnCode.OK;
      object[] param = null;
      byte[] rBuff = null;

      try
      {
        // Same steps as the overload above: build, encode, queue on OK, NOT_OK on exception.
        this.MakeFrame_CMD_FILE_DELETED_V1(out param, _mediaItemID);
        ReturnCodeGeneric<byte[]> rcg = Encode(true, param);
        rc = rcg;

        if (rc == ReturnCode.OK)
        {
          rBuff = rcg.ReturnValue;

          m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                             rBuff));
          return ReturnCode.OK;
        }
        else
        {
          return rc;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }

    /// <summary>
    /// Make a frame File Deleted
    /// </summary>
    /// <param name="_rParam"></param>
    /// <param name="_mediaItemID"></param>
    private void MakeFrame_CMD_FILE_DELETED_V1(out object[] _rParam,
                                               int _mediaItemID)
    {
      // Init var OUT
      _rParam = new object[3];
      // The order is command, change kind, then id; Encode receives the array exactly as built
      // here.
      _rParam[0] = (byte)eLogicIpdpCommande.LOGICIPDP_CMD_FILE_NOTIFY; // Commande
      _rParam[1] = (byte)eLogicIpdpFileNotification.FILE_DELETED; //Notification
      _rParam[2] = _mediaItemID;
    }

    /// <summary>
    /// Broadcast a file copied notification
    /// </summary>
    /// <param name="_mediaItemID"></param>
    /// <returns></returns>
    public ReturnCode BroadCastFileCopied(int _mediaItemID)
    {
      ReturnCode rc = ReturnCode.OK;
      object[] param = null;
      byte[] rBuff = null;

      try
      {
        // For id 7 the frame is {74, 3, 7}; the remaining steps match BroadCastFileDeleted.
        this.MakeFrame_CMD_FILE_COPIED_V1(out param, _mediaItemID);
        ReturnCodeGeneric<byte[]> rcg = Encode(true, param);
        rc = rcg;

        if (rc == ReturnCode.OK)
        {
          rBuff = rcg.ReturnValue;

          m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                             rBuff));
          return ReturnCode.OK;
        }
        else
        {
          return rc;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }

    /// <summary>
    /// Differs from the deleted frame only in the second byte, 3 instead of 1.
    /// </summary>
    private void MakeFrame_CMD_FILE_COPIED_V1(out object[] _rParam,
                                               int _mediaItemID)
    {
      // Init var OUT
      _rParam = new object[3];
      _rParam[0] = (byte)eLogicIpdpCommande.LOGICIPDP_CMD_FILE_NOTIFY; // Commande
      _rParam[1] = (byte)eLogicIpdpFileNotification.FILE_COPIED; //Notification
      _rParam[2] = _mediaItemID;
    }

    /// <summary>
    /// Broadcast a file moved notification
    /// </summary>
    /// <param name="_mediaItemID"></param>
    /// <returns></returns>
    public ReturnCode BroadCastFileMoved(int _mediaItemID)
    {
      ReturnCode rc = ReturnCode.OK;
      object[] param = null;
      byte[] rBuff = null;

      try
      {
        // For id 7 the frame is {74, 2, 7}; moved is 2 and copied is 3, though the constants are
        // declared in another order.
        this.MakeFrame_CMD_FILE_MOVED_V1(out param, _mediaItemID);
        ReturnCodeGeneric<byte[]> rcg = Encode(true, param);
        rc = rcg;

        if (rc == ReturnCode.OK)
        {
          rBuff = rcg.ReturnValue;

          m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                             rBuff));
          return ReturnCode.OK;
        }
        else
        {
          return rc;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }
    /// <summary>
    /// Builds the moved frame; only the second byte, 2, sets it apart from the other change kinds.
    /// </summary>
    private void MakeFrame_CMD_FILE_MOVED_V1(out object[] _rParam,
                                              int _mediaItemID)
    {
      // Init var OUT
      _rParam = new object[3];
      _rParam[0] = (byte)eLogicIpdpCommande.LOGICIPDP_CMD_FILE_NOTIFY; // Commande
      _rParam[1] = (byte)eLogicIpdpFileNotification.FILE_MOVED; //Notification
      _rParam[2] = _mediaItemID;
    }

    /// <summary>
    /// Broadcast a file updated notification
    /// </summary>
    /// <param name="_mediaItemID"></param>
    /// <returns></returns>
    public ReturnCode BroadCastFileUpdated(int _mediaItemID)
    {
      ReturnCode rc = ReturnCode.OK;
      object[] param = null;
      byte[] rBuff = null;

      try
      {
        // For id 7 the frame is {74, 4, 7}; errors and exceptions are handled as in the other
        // BroadCast methods.
        this.MakeFrame_CMD_FILE_UPDATED_V1(out param, _mediaItemID);
        ReturnCodeGeneric<byte[]> rcg = Encode(true, param);
        rc = rcg;

        if (rc == ReturnCode.OK)
        {
          rBuff = rcg.ReturnValue;

          m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                             rBuff));
          return ReturnCode.OK;
        }
        else
        {
          return rc;
        }
      }
      catch (Exception)
      {
        return ReturnCode.NOT_OK;
      }
    }
    /// <summary>
    /// Builds the updated frame with the same three-element layout as the other MakeFrame methods.
    /// </summary>
    private void MakeFrame_CMD_FILE_UPDATED_V1(out object[] _rParam,
                                                int _mediaItemID)
    {
      // Init var OUT
      _rParam = new object[3];
      _rParam[0] = (byte)eLogicIpdpCommande.LOGICIPDP_CMD_FILE_NOTIFY; // Commande
      // Value 4 matches the incoming LOGICIPDP_CMD_FILE_UPDATED code that DataReceived decodes.
      _rParam[1] = (byte)eLogicIpdpFileNotification.FILE_UPDATED; //Notification
      _rParam[2] = _mediaItemID;
    }


  }
}
