/*
 * Builds timeline edit commands as encoded frames and queues them for a remote machine and
 * application. The edits are cut, extend in, extend out, roll, move, slip, slide, replace and
 * effect update. Each edit's full overload sets a coding style on its argument, then calls a
 * matching MakeFrame_ helper that fills an object array in a fixed field order. It runs that array
 * through Encode and, on OK, hands the bytes to the parent's EnqueueData and returns the ticket
 * stored in slot 1. Short overloads pass a null timestamp, and the AirEdit wrappers pass true to
 * select the per-switcher subcommand. On failure the out ticket is 0, with either Encode's own
 * code or NOT_OK after a caught exception.
 */
using System;

using IpdDataObject;
using CIpRemoteCom;
using TorvoLinReturnCode;
using RenlaNix;
using MonitoringManager;
using General = TorvoLinReturnCode.General;

namespace CAVSP
{
  public partial class MulticamTimeLineCommand : AVSPEncoder
  {
    //
    // Communication pour MMT
    //
    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CutElem(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineCutArg _TimelineCut, out uint _Ticket, bool _airEdit)
    {
      // Keeps Encode's result so the else branch can return that exact failure code rather than a
      // generic one.
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRComTest     = TorvoLinReturnCode.General.Default.OK;
      object[]                                     rParam        = null;
      byte[]                                       rFrame        = null;

      try
      {
        // The style is set before MakeFrame stores the argument in the parameter list given to
        // Encode. A null _TimelineCut throws here, lands in the catch and comes back as NOT_OK
        // with ticket 0.
        _TimelineCut.CodageStyle = CodageStyle.cStyleV2;
        // The ticket is drawn from GetNextTicket inside this builder, before Encode runs. A later
        // encode failure therefore still follows that call, but the caller receives 0 instead of
        // the drawn value.
        MakeFrame_CMD_CUT_ELEM_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineCut, _airEdit);

        // Encode turns the object array into the byte frame. Only an OK result leads to queueing;
        // any other code skips EnqueueData entirely.
        if((eRComTest = this.Encode(false, rParam, out rFrame)) == (int)General.Default.OK)
        {
          // The frame is queued together with the target machine and application ids. Nothing is
          // queued on any failure path.
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rFrame));
          // Slot 1 holds the value from GetNextTicket, so the ticket returned is the one placed in
          // the encoded frame. The unbox succeeds only if that value was boxed as a uint; any
          // other type throws and ends in the catch as NOT_OK.
          _Ticket = (uint)rParam[1];

          return General.Default.OK;
        }
        else
        {
          // Encode's own code is passed back unchanged, with the ticket zeroed so the caller never
          // sees a ticket for an unqueued frame.
          _Ticket = 0;
          return eRComTest;
        }
      }
      catch(Exception e)
      {
        // Any exception from setting the style, building, encoding or enqueueing ends here. It is
        // reduced to NOT_OK with ticket 0.
        _Ticket = 0;
        return General.Default.NOT_OK;
      }
    }

    //*******************************************************************

    private void MakeFrame_CMD_CUT_ELEM_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineCutArg _TimelineCut, bool _airEdit) 
    {
      // Offset stays 0 without a timestamp. It becomes 1 once the timestamp is inserted, shifting
      // every later field one slot to the right.
      int         offset      = 0;

      // The array is sized to be exactly filled: seven fields normally, and eight when a timestamp
      // takes an extra slot. No entry is left null.
      if(_TimeStamp != null)
        _rParam = new object[8];
      else
        _rParam = new object[7];

      // Slot 0 carries the top-level command, which is CMD_API for every builder in this class.
      _rParam[offset + 0] = (byte)Protocol.CavspCommand.CMD_API;
      // Slot 1 carries the ticket that the public method later unboxes and returns.
      _rParam[offset + 1] = m_CAVSP_Parent.GetNextTicket();

      // The air-edit flag chooses between the plain cut subcommand and its per-switcher variant.
      // Only one of them is stored in slot 2.
      if(_airEdit == false)
        _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_CUT_ELEM;
      else
        _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_CUT_ELEM_PER_SWITCHER; 
      
      if(_TimeStamp != null)
      {
        // The byte operands are promoted to int for the OR, and Convert.ToByte narrows the result
        // back. An OR of two bytes is at most 255, so this conversion cannot overflow. The
        // TRC_TIME flag in the subcommand marks that a timestamp follows. Offset is still 0 here,
        // so the subcommand stays in slot 2.
        _rParam[offset + 2] = Convert.ToByte((byte)_rParam[offset + 2] | (byte)Protocol.CmdApiCommand.TRC_TIME);
        // The timestamp takes slot 3, directly after the flagged subcommand.
        _rParam[offset + 3] = _TimeStamp;
        // Incrementing after the timestamp is written moves the take type and the remaining fields
        // back by one. For example, the take type goes from slot 3 to slot 4 and the cut argument
        // from 6 to 7.
        offset++;
      }

      // The take type is TakeAddInFifo when queuing into the FIFO is requested, otherwise
      // TakeDefault.
      _rParam[offset + 3] = _AddInFifo == true ? (byte)TakeType.TakeAddInFifo : (byte)TakeType.TakeDefault; 
      _rParam[offset + 4] = _LsmSerialNum;
      _rParam[offset + 5] = _Instance;
      // The edit argument is always the last slot: index 6 in a 7-entry array or index 7 in an
      // 8-entry array.
      _rParam[offset + 6] = _TimelineCut;
    }

    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ExtendElemIn(uint _MachineID, byte _ApplicationID,  bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineExtendArg _TimelineExtend, out uint _Ticket)
    {
      // Passing a null timestamp and false yields a 7-slot frame with the plain extend-in
      // subcommand and no TRC_TIME flag.
      return ExtendElemIn(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, out _Ticket, false);
    }
    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ExtendElemInAirEdit(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineExtendArg _TimelineExtend, out uint _Ticket)
    {
      // Same as the plain short overload except for true, which selects
      // CMD_EXTEND_ELEM_IN_PER_SWITCHER in the builder.
      return ExtendElemIn(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, out _Ticket, true);
    }
    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ExtendElemIn(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineExtendArg _TimelineExtend, out uint _Ticket, bool _airEdit)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRComTest        = TorvoLinReturnCode.General.Default.OK;
      object[]                                     rParam           = null;
      byte[]                                       rFrame           = null;

      try
      {
        // The extend argument gets the V2 style before the frame is built, so Encode receives it
        // with that style set.
        _TimelineExtend.CodageStyle = CodageStyle.cStyleV2;
        MakeFrame_CMD_EXTEND_ELEM_IN_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _airEdit);

        // Only an OK from Encode reaches EnqueueData. Any other code falls through to the
        // zero-ticket branch.
        if((eRComTest = this.Encode(false, rParam, out rFrame)) == (int)General.Default.OK)
        {
          m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, rFrame));
          _Ticket = (uint)rParam[1];

          return General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return eRComTest;
        }
      }
      catch(Exception e)
      {
        // Exceptions, including a null _TimelineExtend hit by the style assignment above, come
        // back as NOT_OK.
        _Ticket = 0;
        return General.Default.NOT_OK;
      }
    }

    //*******************************************************************

    private void MakeFrame_CMD_EXTEND_ELEM_IN_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo,IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineExtendArg _TimelineExtend, bool _airEdit)
    {
      int         offset      = 0;

      // The layout is identical to the cut frame: 7 slots, or 8 when a timestamp is inserted at
      // slot 3.
      if(_TimeStamp != null)
        _rParam = new object[8];
      else
        _rParam = new object[7];

      _rParam[offset + 0] = (byte)Protocol.CavspCommand.CMD_API;
      _rParam[offset + 1] = m_CAVSP_Parent.GetNextTicket();

      // The air-edit flag switches to the per-switcher extend-in subcommand. The TRC_TIME flag
      // below is ORed onto whichever one was chosen.
      if(_airEdit == false)
        _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_EXTEND_ELEM_IN;
      else
        _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_EXTEND_ELEM_IN_PER_SWITCHER; 

      if(_TimeStamp != null)
      {
        // The OR keeps the chosen extend-in subcommand bits and adds the timestamp flag. The
        // result fits a byte because both operands are bytes.
        _rParam[offset + 2] = Convert.ToByte((byte)_rParam[offset + 2] | (byte)Protocol.CmdApiCommand.TRC_TIME);
        _rParam[offset + 3] = _TimeStamp;
        offset++;
      }

      _rParam[offset + 3] = _AddInFifo == true ? (byte)TakeType.TakeAddInFifo : (byte)TakeType.TakeDefault; 
      _rParam[offset + 4] = _LsmSerialNum;
      _rParam[offset + 5] = _Instance;
      // With a timestamp the extend argument lands in slot 7, without one in slot 6.
      _rParam[offset + 6] = _TimelineExtend;
    }

    //*******************************************************************
    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ExtendElemOut(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineExtendArg _TimelineExtend, out uint _Ticket)
    {
      // Null timestamp and false give a 7-slot extend-out frame with no time flag.
      return ExtendElemOut(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, out _Ticket, false);
    }
    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ExtendElemOutAirEdit(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineExtendArg _TimelineExtend, out uint _Ticket)
    {
      // True selects CMD_EXTEND_ELEM_OUT_PER_SWITCHER. Otherwise this behaves like the plain short
      // overload.
      return ExtendElemOut(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, out _Ticket, true);
    }
    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ExtendElemOut(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineExtendArg _TimelineExtend, out uint _Ticket, bool _airEdit)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRComTest        = TorvoLinReturnCode.General.Default.OK;
      object[]                                     rParam           = null;
      byte[]                                       rFrame           = null;

      try
      {
        // The extend-out edit shares TimelineExtendArg with extend-in and uses the same V2 style.
        _TimelineExtend.CodageStyle = CodageStyle.cStyleV2;
        MakeFrame_CMD_EXTEND_ELEM_OUT_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _airEdit);

        if((eRComTest = this.Encode(false, rParam, out rFrame)) == (int)General.Default.OK)
        {
          m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, rFrame));
          // The returned ticket is the slot-1 value placed in this frame by
          // MakeFrame_CMD_EXTEND_ELEM_OUT_V1.
          _Ticket = (uint)rParam[1];

          return General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return eRComTest;
        }
      }
      catch(Exception e)
      {
        // Any exception during style setting, building, encoding or queueing yields NOT_OK with
        // ticket 0.
        _Ticket = 0;
        return General.Default.NOT_OK;
      }
    }

    //*******************************************************************

    private void MakeFrame_CMD_EXTEND_ELEM_OUT_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineExtendArg _TimelineExtend, bool _airEdit)
    {
      int         offset      = 0;

      if(_TimeStamp != null)
        _rParam = new object[8];
      else
        _rParam = new object[7];

      _rParam[offset + 0] = (byte)Protocol.CavspCommand.CMD_API;
      _rParam[offset + 1] = m_CAVSP_Parent.GetNextTicket();

      // The flag picks the plain or per-switcher extend-out subcommand for slot 2.
      if(_airEdit == false)
        _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_EXTEND_ELEM_OUT;
      else
        _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_EXTEND_ELEM_OUT_PER_SWITCHER; 

      if(_TimeStamp != null)
      {
        // The timestamp flag is merged into slot 2, and offset is still 0 at this point.
        _rParam[offset + 2] = Convert.ToByte((byte)_rParam[offset + 2] | (byte)Protocol.CmdApiCommand.TRC_TIME);
        _rParam[offset + 3] = _TimeStamp;
        offset++;
      }

      // The take type sits at slot 3 or 4 depending on whether the timestamp shifted it.
      _rParam[offset + 3] = _AddInFifo == true ? (byte)TakeType.TakeAddInFifo : (byte)TakeType.TakeDefault; 
      _rParam[offset + 4] = _LsmSerialNum;
      _rParam[offset + 5] = _Instance;
      _rParam[offset + 6] = _TimelineExtend;
    }

    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Roll(uint _MachineID, byte _ApplicationID, bool _AddInFifo,IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineExtendArg _TimelineExtend, out uint _Ticket)
    {
      // Roll has no air-edit parameter, so this short overload only supplies a null timestamp.
      // That gives a 7-slot frame.
      return Roll(_MachineID, _ApplicationID, null, _AddInFifo,  _LsmSerialNum,   _Instance,  _TimelineExtend,  out _Ticket);
    }
    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Roll(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo,IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineExtendArg _TimelineExtend, out uint _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRComTest        = TorvoLinReturnCode.General.Default.OK;
      object[]                                     rParam           = null;
      byte[]                                       rFrame           = null;

      try
      {
        // Roll takes a TimelineExtendArg and sets the same V2 style as the extend edits.
        _TimelineExtend.CodageStyle = CodageStyle.cStyleV2;
        MakeFrame_CMD_ROLL_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend);

        if((eRComTest = this.Encode(false, rParam, out rFrame)) == (int)General.Default.OK)
        {
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rFrame));
          // The ticket comes back from slot 1 only after the frame was queued.
          _Ticket = (uint)rParam[1];

          return General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return eRComTest;
        }
      }
      catch(Exception e)
      {
        _Ticket = 0;
        return General.Default.NOT_OK;
      }
    }

    //*******************************************************************

    private void MakeFrame_CMD_ROLL_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineExtendArg _TimelineExtend) 
    {
      int         offset      = 0;

      if(_TimeStamp != null)
        _rParam = new object[8];
      else
        _rParam = new object[7];

      _rParam[offset + 0] = (byte)Protocol.CavspCommand.CMD_API;
      _rParam[offset + 1] = m_CAVSP_Parent.GetNextTicket();
      // With no air-edit choice, slot 2 always starts as CMD_ROLL before any timestamp flag is
      // ORed in.
      _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_ROLL;

      if(_TimeStamp != null)
      {
        _rParam[offset + 2] = Convert.ToByte((byte)_rParam[offset + 2] | (byte)Protocol.CmdApiCommand.TRC_TIME);
        _rParam[offset + 3] = _TimeStamp;
        offset++;
      }

      _rParam[offset + 3] = _AddInFifo == true ? (byte)TakeType.TakeAddInFifo : (byte)TakeType.TakeDefault; 
      _rParam[offset + 4] = _LsmSerialNum;
      _rParam[offset + 5] = _Instance;
      // The roll argument fills the last slot, index 6 or 7.
      _rParam[offset + 6] = _TimelineExtend;
    }

    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MoveElem(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineMoveArg _TimelineMoveArg, out uint _Ticket)
    {
      // Forwards with a null timestamp. MoveElem has no air-edit variant.
      return MoveElem(_MachineID, _ApplicationID, null, _AddInFifo,  _LsmSerialNum,  _Instance, _TimelineMoveArg, out _Ticket);
    }
    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MoveElem(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineMoveArg _TimelineMoveArg, out uint _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRComTest        = TorvoLinReturnCode.General.Default.OK;
      object[]                                     rParam           = null;
      byte[]                                       rFrame           = null;

      try
      {
        // The move argument gets the V2 style before being placed in the parameter array.
        _TimelineMoveArg.CodageStyle = CodageStyle.cStyleV2;
        MakeFrame_CMD_MOVE_ELEM_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineMoveArg);

        if((eRComTest = this.Encode(false, rParam, out rFrame)) == (int)General.Default.OK)
        {
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rFrame));
          _Ticket = (uint)rParam[1];

          return General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          // The zero ticket marks that no move frame was queued.
          return eRComTest;
        }
      }
      catch(Exception e)
      {
        _Ticket = 0;
        return General.Default.NOT_OK;
      }
    }

    //*******************************************************************

    private void MakeFrame_CMD_MOVE_ELEM_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineMoveArg _TimelineMoveArg) 
    {
      int         offset      = 0;

      if(_TimeStamp != null)
        _rParam = new object[8];
      else
        _rParam = new object[7];

      _rParam[offset + 0] = (byte)Protocol.CavspCommand.CMD_API;
      _rParam[offset + 1] = m_CAVSP_Parent.GetNextTicket();
      // Slot 2 is fixed to CMD_MOVE_ELEM. The timestamp branch only adds the TRC_TIME flag to it.
      _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_MOVE_ELEM;

      if(_TimeStamp != null)
      {
        _rParam[offset + 2] = Convert.ToByte((byte)_rParam[offset + 2] | (byte)Protocol.CmdApiCommand.TRC_TIME);
        _rParam[offset + 3] = _TimeStamp;
        offset++;
      }

      _rParam[offset + 3] = _AddInFifo == true ? (byte)TakeType.TakeAddInFifo : (byte)TakeType.TakeDefault; 
      _rParam[offset + 4] = _LsmSerialNum;
      _rParam[offset + 5] = _Instance;
      // The move argument is stored in the final slot. Its index is 6 plus the offset.
      _rParam[offset + 6] = _TimelineMoveArg;
    }

    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Slip(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineSlipArg _TimelineSlip, out uint _Ticket)
    {
      // Null timestamp, so the slip frame has 7 slots and no time flag.
      return Slip(_MachineID, _ApplicationID, null, _AddInFifo,  _LsmSerialNum,  _Instance, _TimelineSlip, out _Ticket);
    }
    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Slip(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineSlipArg _TimelineSlip, out uint _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRComTest        = TorvoLinReturnCode.General.Default.OK;
      object[]                                     rParam           = null;
      byte[]                                       rFrame           = null;

      try
      {
        // The slip argument is given the V2 coding style like most edits here.
        _TimelineSlip.CodageStyle = CodageStyle.cStyleV2;
        MakeFrame_CMD_SLIP_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSlip);

        if((eRComTest = this.Encode(false, rParam, out rFrame)) == (int)General.Default.OK)
        {
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rFrame));
          _Ticket = (uint)rParam[1];

          return General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return eRComTest;
        }
      }
      catch(Exception e)
      {
        _Ticket = 0;
        // Any failure inside the try, including a null slip argument, returns NOT_OK with ticket
        // 0.
        return General.Default.NOT_OK;
      }
    }

    //*******************************************************************

    private void MakeFrame_CMD_SLIP_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineSlipArg _TimelineSlip) 
    {
      int         offset      = 0;

      if(_TimeStamp != null)
        _rParam = new object[8];
      else
        _rParam = new object[7];

      _rParam[offset + 0] = (byte)Protocol.CavspCommand.CMD_API;
      _rParam[offset + 1] = m_CAVSP_Parent.GetNextTicket();
      // Slip has a single subcommand. There is no per-switcher alternative in this builder.
      _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_SLIP;

      if(_TimeStamp != null)
      {
        _rParam[offset + 2] = Convert.ToByte((byte)_rParam[offset + 2] | (byte)Protocol.CmdApiCommand.TRC_TIME);
        _rParam[offset + 3] = _TimeStamp;
        offset++;
      }

      _rParam[offset + 3] = _AddInFifo == true ? (byte)TakeType.TakeAddInFifo : (byte)TakeType.TakeDefault; 
      _rParam[offset + 4] = _LsmSerialNum;
      _rParam[offset + 5] = _Instance;
      // The slip argument ends the frame at slot 6, or at slot 7 after a timestamp.
      _rParam[offset + 6] = _TimelineSlip;
    }

    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Slide(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineSlideArg _TimelineSlide, out uint _Ticket)
    {
      // Forwards with a null timestamp; Slide takes no air-edit flag.
      return Slide(_MachineID, _ApplicationID, null, _AddInFifo,  _LsmSerialNum,  _Instance, _TimelineSlide, out _Ticket);
    }
    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Slide(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineSlideArg _TimelineSlide, out uint _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRComTest        = TorvoLinReturnCode.General.Default.OK;
      object[]                                     rParam           = null;
      byte[]                                       rFrame           = null;

      try
      {
        // The slide argument gets the V2 coding style before framing.
        _TimelineSlide.CodageStyle = CodageStyle.cStyleV2;
        MakeFrame_CMD_SLIDE_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSlide);

        if((eRComTest = this.Encode(false, rParam, out rFrame)) == (int)General.Default.OK)
        {
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rFrame));
          _Ticket = (uint)rParam[1];

          return General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return eRComTest;
        }
      }
      catch(Exception e)
      {
        _Ticket = 0;
        return General.Default.NOT_OK;
      }
    }

    //*******************************************************************

    private void MakeFrame_CMD_SLIDE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineSlideArg _TimelineSlide) 
    {
      int         offset      = 0;

      if(_TimeStamp != null)
        _rParam = new object[8];
      else
        _rParam = new object[7];

      _rParam[offset + 0] = (byte)Protocol.CavspCommand.CMD_API;
      _rParam[offset + 1] = m_CAVSP_Parent.GetNextTicket();
      // Slot 2 is always CMD_SLIDE before the optional TRC_TIME flag.
      _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_SLIDE;

      if(_TimeStamp != null)
      {
        _rParam[offset + 2] = Convert.ToByte((byte)_rParam[offset + 2] | (byte)Protocol.CmdApiCommand.TRC_TIME);
        _rParam[offset + 3] = _TimeStamp;
        offset++;
      }

      _rParam[offset + 3] = _AddInFifo == true ? (byte)TakeType.TakeAddInFifo : (byte)TakeType.TakeDefault; 
      _rParam[offset + 4] = _LsmSerialNum;
      _rParam[offset + 5] = _Instance;
      // The slide argument is the last entry of the exactly sized array.
      _rParam[offset + 6] = _TimelineSlide;
    }

    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Replace(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineReplaceArg _TimelineReplace, out uint _Ticket)
    {
      // Null timestamp gives a 7-slot replace frame.
      return Replace(_MachineID, _ApplicationID, null, _AddInFifo,  _LsmSerialNum,  _Instance, _TimelineReplace, out _Ticket);
    }
    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Replace(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineReplaceArg _TimelineReplace, out uint _Ticket)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRComTest        = TorvoLinReturnCode.General.Default.OK;
      object[]                                     rParam           = null;
      byte[]                                       rFrame           = null;

      try
      {
        // Unlike every other edit in this class, replace sets coding style V3 on its argument
        // before framing.
        _TimelineReplace.CodageStyle = CodageStyle.cStyleV3;
        MakeFrame_CMD_REPLACE_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineReplace);

        if((eRComTest = this.Encode(false, rParam, out rFrame)) == (int)General.Default.OK)
        {
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rFrame));
          _Ticket = (uint)rParam[1];

          return General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          // Encode's failure code is returned as is, with no ticket.
          return eRComTest;
        }
      }
      catch(Exception e)
      {
        _Ticket = 0;
        return General.Default.NOT_OK;
      }
    }

    //*******************************************************************

    private void MakeFrame_CMD_REPLACE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineReplaceArg _TimelineReplace) 
    {
      int         offset      = 0;

      if(_TimeStamp != null)
        _rParam = new object[8];
      else
        _rParam = new object[7];

      _rParam[offset + 0] = (byte)Protocol.CavspCommand.CMD_API;
      _rParam[offset + 1] = m_CAVSP_Parent.GetNextTicket();
      // Slot 2 is always CMD_REPLACE; replace has no per-switcher form here.
      _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_REPLACE;

      if(_TimeStamp != null)
      {
        _rParam[offset + 2] = Convert.ToByte((byte)_rParam[offset + 2] | (byte)Protocol.CmdApiCommand.TRC_TIME);
        _rParam[offset + 3] = _TimeStamp;
        offset++;
      }

      _rParam[offset + 3] = _AddInFifo == true ? (byte)TakeType.TakeAddInFifo : (byte)TakeType.TakeDefault; 
      _rParam[offset + 4] = _LsmSerialNum;
      _rParam[offset + 5] = _Instance;
      // The replace argument carrying the V3 style fills the final slot.
      _rParam[offset + 6] = _TimelineReplace;
    }

    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateEffect(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineEffectArg _TimelineEffect, out uint _Ticket)
    {
      // Null timestamp and false give the plain effect-update subcommand in a 7-slot frame.
      return UpdateEffect(_MachineID, _ApplicationID, null, _AddInFifo,  _LsmSerialNum,  _Instance, _TimelineEffect, out _Ticket, false);
    }
    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateEffectAirEdit(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineEffectArg _TimelineEffect, out uint _Ticket)
    {
      // True selects CMD_UPDATE_EFFECT_PER_SWITCHER. Everything else matches the plain short
      // overload.
      return UpdateEffect(_MachineID, _ApplicationID, null, _AddInFifo,  _LsmSerialNum,  _Instance, _TimelineEffect, out _Ticket, true);
    }
    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateEffect(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineEffectArg _TimelineEffect, out uint _Ticket, bool _airEdit)
    {
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eRComTest        = TorvoLinReturnCode.General.Default.OK;
      object[]                                     rParam           = null;
      byte[]                                       rFrame           = null;

      try
      {
        // The effect argument uses the V2 coding style.
        _TimelineEffect.CodageStyle = CodageStyle.cStyleV2;
        MakeFrame_CMD_UPDATE_EFFECT_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineEffect, _airEdit);

        if((eRComTest = this.Encode(false, rParam, out rFrame)) == (int)General.Default.OK)
        {
          m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rFrame));
          _Ticket = (uint)rParam[1];

          return General.Default.OK;
        }
        else
        {
          _Ticket = 0;
          return eRComTest;
        }
      }
      catch(Exception e)
      {
        _Ticket = 0;
        // Exceptions reduce to NOT_OK with a zero ticket, as in the other edits.
        return General.Default.NOT_OK;
      }
    }

    //*******************************************************************

    private void MakeFrame_CMD_UPDATE_EFFECT_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineEffectArg _TimelineEffect, bool _airEdit) 
    {
      int         offset      = 0;

      if(_TimeStamp != null)
        _rParam = new object[8];
      else
        _rParam = new object[7];

      _rParam[offset + 0] = (byte)Protocol.CavspCommand.CMD_API;
      _rParam[offset + 1] = m_CAVSP_Parent.GetNextTicket();

      // The air-edit flag picks the plain or per-switcher effect-update subcommand for slot 2.
      if(_airEdit == false)
        _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_UPDATE_EFFECT;
      else
        _rParam[offset + 2] = (byte)Protocol.CmdApiCommand.CMD_UPDATE_EFFECT_PER_SWITCHER;

      if(_TimeStamp != null)
      {
        _rParam[offset + 2] = Convert.ToByte((byte)_rParam[offset + 2] | (byte)Protocol.CmdApiCommand.TRC_TIME);
        _rParam[offset + 3] = _TimeStamp;
        offset++;
      }

      _rParam[offset + 3] = _AddInFifo == true ? (byte)TakeType.TakeAddInFifo : (byte)TakeType.TakeDefault; 
      _rParam[offset + 4] = _LsmSerialNum;
      _rParam[offset + 5] = _Instance;
      // The effect argument occupies slot 6, or slot 7 when a timestamp was inserted.
      _rParam[offset + 6] = _TimelineEffect;
    }

    //*******************************************************************

    public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MuteTrack(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Player, short _Tracks, byte _Muted, out uint _Ticket)
    {
      // Delegates to the MuteTrack overload that takes a timestamp, passing null for it. The
      // player, tracks and muted values are forwarded unchanged, and the ticket comes back through
      // the same out parameter.
      return this.MuteTrack(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Player, _Tracks, _Muted, out _Ticket);
    }
  }
} 
