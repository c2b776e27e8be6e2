using System;
using System.Runtime.CompilerServices;

using RenlaNix;
using TorvoLinReturnCode;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using CIpRemoteCom;


namespace CAVSP
{
  /// <summary>
  /// Contains methods that correspond to the notifications sent by a CDM 2 module (encoder started, stopped, error).
  /// </summary>
  [Serializable]
  public class IpClientCdm2Notify : AVSPEncoder
  {
    /// <summary>
    /// Subscriptions are static, so one handler receives messages from every IpClientCdm2Notify
    /// instance. Add and remove lock s_ObjectLock so concurrent subscribers cannot lose each
    /// other's delegates.
    /// </summary>
    public static event EventHandler Event_DataReceived { add { lock (s_ObjectLock) { eEvent_DataReceived += value; } } remove { lock (s_ObjectLock) { eEvent_DataReceived -= value; } } }
    public static event EventHandler Event_DataReceivedError { add { lock (s_ObjectLock) { eEvent_DataReceivedError += value; } } remove { lock (s_ObjectLock) { eEvent_DataReceivedError -= value; } } }

    /// <summary>
    /// This is the object whose queue receives every outgoing frame built here.
    /// </summary>
    private CAVSP m_CAVSP_Parent;                            // parent IpRemoteServer

    // Event_DataReceived & Event_DataReceivedError specific methods
    private static event EventHandler eEvent_DataReceived;
    /// <summary>
    /// These backing events are static and shared by all instances. They are only raised inside
    /// this class.
    /// </summary>
    private static event EventHandler eEvent_DataReceivedError;

    /// <summary>
    /// This is the lock used by the add and remove accessors of both public events.
    /// </summary>
    public static object s_ObjectLock = new object();

    // family
    public const byte FAMILLE_NUM = 0x9c;

    // Family CMDs

    public const byte CMD_ENCODER_STARTED_V1 = 0x01;
    /// <summary>
    /// The command value sits in the low seven bits. DataReceived masks off bit 0x80 before
    /// matching, so these values must stay below 0x80.
    /// </summary>
    public const byte CMD_ENCODER_STOPPED_V1 = 0x02;
    public const byte CMD_ENCODER_ERROR_V1 = 0x03;


    /// <summary>
    /// Ctor.
    /// </summary>
    /// <param name="CAVSP_Parent">Parent.</param>
    public IpClientCdm2Notify(CAVSP CAVSP_Parent)
        : base(CAVSP_Parent)
    {
      m_CAVSP_Parent = CAVSP_Parent;
    }


    /// <summary>
    /// Called when some data is sent from a CDM 2 module corresponding to the current IpClientCdm2Notify object.
    /// This method decodes the binary data into object data then calls the appropriate method (based on the data command) 
    /// to handle the data. The data is then transfered via the Event_DataReceived event.
    /// </summary>
    /// <param name="_CDataBufferIn">The data buffer to decode.</param>
    /// <returns>True if the handling was sucessfull, false in case of failure.</returns>
    public bool DataReceived(CDataBufferIn _CDataBufferIn)
    {
      TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
      object[] Params = null;

      // if event data send is null we don't need to do more
      if (IpClientCdm2Notify.eEvent_DataReceived == null)
        return true;

      // depending on cmd psecify values to decode data

      switch (_CDataBufferIn.Commande & 0x7F)
      {

        case IpClientCdm2Notify.CMD_ENCODER_STARTED_V1:
        case IpClientCdm2Notify.CMD_ENCODER_STOPPED_V1:
          {
            // Started and stopped carry the same payload: one Int32 source item id. The fourth
            // argument must stay true here, matching the true passed to Encode when these frames
            // are sent.
            code = this.Decode(0, 0, 0, true, _CDataBufferIn, out Params, AVSP_Int32); 
            
            break;
          }

        case IpClientCdm2Notify.CMD_ENCODER_ERROR_V1:
          {
            // The error text is read as a fixed-size char field of Cdm2MaxEncoderErrorLength. This
            // must match the array size produced by MakeFrame_CMD_ENCODER_ERROR_V1_V1.
            code = this.Decode(0, 0, 0, true, _CDataBufferIn, out Params, AVSP_Int32, new AVSPType(AVSPEncoderType.AVSP_achar, CIPRemoteConstants.Cdm2MaxEncoderErrorLength));
            
            break;
          }

        // Any other command leaves Params null and goes to the error path.
        default:
          {
            // NOT family Notify commands
            code = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
            break;
          }
      }

      // in case on none errors (CCode == TorvoLinReturnCode.OK) send the event
      EventHandler dataReceived = IpClientCdm2Notify.eEvent_DataReceived;
      if (dataReceived != null && code == TorvoLinReturnCode.General.Default.OK)
      {
        // The event carries the unmasked Commande, so handlers still see bit 0x80 if it was set.
        // Params keeps the order decoded above.
        dataReceived(this, new CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), Params));

        return true;
      }

      // else send an error event
      EventHandler dataReceivedError = IpClientCdm2Notify.eEvent_DataReceivedError;
      if (dataReceivedError != null)
      {
        // The error event's Params holds only the return code, not the decoded fields.
        Params = new object[1];

        Params[0] = code;

        dataReceivedError(this, new CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), Params));
      }
      // False is returned whether or not an error handler is subscribed.
      return false;
    }

    /// <summary>
    /// Returns the EncoderStarted to the ip destination specified
    /// </summary>
    /// <param name="_MachineID">Machine id received from client connection</param>
    /// <param name="_sourceItemID">current Id</param>
    /// <returns></returns>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode EncoderStarted(uint _MachineID, byte _ApplicationID, int _sourceItemID)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
      object[] Params = null;
      byte[] Data = null;

      try
      {
        // Params are built first and then encoded. Only a successful encode reaches the queue, so
        // a failed frame is never sent.
        this.MakeFrame_CMD_ENCODER_STARTED_V1_V1(out Params, _sourceItemID);

        if ((code = this.Encode(true, Params, out Data)) == TorvoLinReturnCode.General.Default.OK)
        {
          // The machine and application ids address the frame to one client.
          // BroadcastEncoderStarted uses the constructor without ids instead.
          m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, Data));

          return TorvoLinReturnCode.General.Default.OK;
        }

        return code;
      }
      catch (Exception)
      {
        // Any exception while building, encoding or enqueuing is reduced to NOT_OK. The
        // exception's details are not kept.
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }
    }

    /// <summary>
    /// Returns the EncoderStarted to all the clients
    /// </summary>
    /// <param name="_sourceItemID"></param>
    /// <returns></returns>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastEncoderStarted(int _sourceItemID)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
      object[] Params = null;
      byte[] Data = null;

      try
      {
        this.MakeFrame_CMD_ENCODER_STARTED_V1_V1(out Params, _sourceItemID);

        if ((code = this.Encode(true, Params, out Data)) == TorvoLinReturnCode.General.Default.OK)
        {
          // This constructor has no machine or application id, which is what sends the frame to
          // all clients.
          m_CAVSP_Parent.EnqueueData(new CDataBufferOut(Data));

          return TorvoLinReturnCode.General.Default.OK;
        }
        return code;
      }
      catch (Exception)
      {
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }
    }

    #region MakeFrame_CMD_ENCODER_STARTED_V1_V1
    /// <summary>
    /// Encodes the data.
    /// </summary>
    /// <param name="_rParam">Where encoded data are stored.</param>
    private void MakeFrame_CMD_ENCODER_STARTED_V1_V1(out object[] _rParam, int _sourceItemID)
    {
      // The element order is family, command, then source item id. Encode serializes them in that
      // order, and DataReceived decodes the id as an Int32.
      _rParam = new object[3];

      // The family and command are boxed as byte, not int, so Encode sees one-byte fields.
      _rParam[0] = (byte)IpClientCdm2Notify.FAMILLE_NUM;
      _rParam[1] = (byte)IpClientCdm2Notify.CMD_ENCODER_STARTED_V1;
      _rParam[2] = _sourceItemID;
    }
    #endregion

    /// <summary>
    /// Returns the EncoderStopped to the ip destination specified
    /// </summary>
    /// <param name="_MachineID">Machine id received from client connection</param>
    /// <param name="_sourceItemID">current Id</param>
    /// <returns></returns>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode EncoderStopped(uint _MachineID, byte _ApplicationID, int _sourceItemID)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
      object[] Params = null;
      byte[] Data = null;

      try
      {
        this.MakeFrame_CMD_ENCODER_STOPPED_V1_V1_V1(out Params, _sourceItemID);

        if ((code = this.Encode(true, Params, out Data)) == TorvoLinReturnCode.General.Default.OK)
        {
          // This targets one client. BroadcastEncoderStopped builds the same frame without
          // addressing it.
          m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, Data));

          return TorvoLinReturnCode.General.Default.OK;
        }

        return code;
      }
      catch (Exception)
      {
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }
    }

    /// <summary>
    /// Returns the EncoderStopped to all the clients
    /// </summary>
    /// <param name="_sourceItemID"></param>
    /// <returns></returns>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastEncoderStopped(int _sourceItemID)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
      object[] Params = null;
      byte[] Data = null;

      try
      {
        this.MakeFrame_CMD_ENCODER_STOPPED_V1_V1_V1(out Params, _sourceItemID);

        if ((code = this.Encode(true, Params, out Data)) == TorvoLinReturnCode.General.Default.OK)
        {
          m_CAVSP_Parent.EnqueueData(new CDataBufferOut(Data));

          return TorvoLinReturnCode.General.Default.OK;
        }

        return code;
      }
      catch (Exception)
      {
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }
    }

    #region MakeFrame_CMD_ENCODER_STOPPED_V1_V1_V1
    /// <summary>
    /// Encodes the data.
    /// </summary>
    /// <param name="_rParam">Where encoded data are stored.</param>
    private void MakeFrame_CMD_ENCODER_STOPPED_V1_V1_V1(out object[] _rParam, int _sourceItemID)
    {
      // This frame has the same three-element layout as the started frame. Only the command byte
      // differs.
      _rParam = new object[3];

      _rParam[0] = (byte)IpClientCdm2Notify.FAMILLE_NUM;
      _rParam[1] = (byte)IpClientCdm2Notify.CMD_ENCODER_STOPPED_V1;
      _rParam[2] = _sourceItemID;
    }
    #endregion


    /// <summary>
    /// Returns the EncoderError to the ip destination specified
    /// </summary>
    /// <param name="_MachineID">Machine id received from client connection</param>
    /// <param name="_sourceItemID">current Id</param>
    /// <param name="_error">Error message</param>
    /// <returns></returns>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode EncoderError(uint _MachineID, byte _ApplicationID, int _sourceItemID, string _error)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
      object[] Params = null;
      byte[] Data = null;

      try
      {
        this.MakeFrame_CMD_ENCODER_ERROR_V1_V1(out Params, _sourceItemID, _error);

        if ((code = this.Encode(true, Params, out Data)) == TorvoLinReturnCode.General.Default.OK)
        {
          // This targets one client. BroadcastEncoderError enqueues the same frame to all clients.
          m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, Data));

          return TorvoLinReturnCode.General.Default.OK;
        }

        return code;
      }
      catch (Exception)
      {
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }
    }

    /// <summary>
    /// Returns the EncoderError to all the clients
    /// </summary>
    /// <param name="_sourceItemID"></param>
    /// <returns></returns>
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastEncoderError(int _sourceItemID, string _error)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
      object[] Params = null;
      byte[] Data = null;

      try
      {
        this.MakeFrame_CMD_ENCODER_ERROR_V1_V1(out Params, _sourceItemID, _error);

        if ((code = this.Encode(true, Params, out Data)) == TorvoLinReturnCode.General.Default.OK)
        {
          m_CAVSP_Parent.EnqueueData(new CDataBufferOut(Data));

          return TorvoLinReturnCode.General.Default.OK;
        }

        return code;
      }
      catch (Exception)
      {
        return TorvoLinReturnCode.General.Default.NOT_OK;
      }
    }

    #region MakeFrame_CMD_ENCODER_ERROR_V1_V1
    /// <summary>
    /// Encodes the data.
    /// </summary>
    /// <param name="_rParam">Where encoded data are stored.</param>
    private void MakeFrame_CMD_ENCODER_ERROR_V1_V1(out object[] _rParam, int _sourceItemID, string _error)
    {
      // The order is family, command, source item id, then the fixed-length error text.
      _rParam = new object[4];

      char[] buff = _error.ToCharArray();
      // The buffer always has Cdm2MaxEncoderErrorLength chars, whatever the length of _error.
      // Unused slots stay '\0'.
      char[] tst = new char[CIPRemoteConstants.Cdm2MaxEncoderErrorLength];

      // Copying stops at the shorter of the text and the limit. With a limit of 32, a 40-char
      // message keeps its first 32 chars, and a 10-char message is followed by 22 '\0' chars.
      Array.Copy(buff, tst, _error.Length > CIPRemoteConstants.Cdm2MaxEncoderErrorLength ? CIPRemoteConstants.Cdm2MaxEncoderErrorLength : _error.Length);

      _rParam[0] = (byte)IpClientCdm2Notify.FAMILLE_NUM;
      _rParam[1] = (byte)IpClientCdm2Notify.CMD_ENCODER_ERROR_V1;
      _rParam[2] = _sourceItemID;
      _rParam[3] = tst;
    }
    #endregion

  }
}
