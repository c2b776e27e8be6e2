/*
 * Builds timeline editing commands (slide, replace, effect, speed, track mute and selection,
 * tags), encodes them and queues them for a given machine and socket through m_LogicIpdp_Parent.
 * Each public method that takes a timestamp pairs with a private frame builder. The builder fills
 * an object array in wire order: the byte 71, a ticket drawn from the parent, a command code, an
 * optional timestamp marked by the code's high bit, a FIFO byte, the serial number, the command's
 * own fields, and the user id last. The public method encodes that array with the inherited
 * Encode, queues the bytes only on OK and hands back the ticket stored in the frame. Overloads
 * without a timestamp forward null, which selects the shorter layout, and a failed encode or a
 * caught exception yields ticket 0.
 */
using System;
using TORBETOR.IPDirector.Logic;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
   internal partial class IpClientTimeLineCommand : IpdpEncoder, ILogicIpClientTimeLineCommand
   {


      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode Slide(uint _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              ILogicTimeStamp _TimeStamp,
                              Boolean _AddInFifo,
                              IDALsmSerialNum _LsmSerialNum,
                              Byte _Instance,
                              IDATimelineSlideArg _TimelineSlide,
                              int _userID,
                              out UInt32 _Ticket)
      {
         // l_ReturnCode starts as OK, but it is overwritten by the encode status before it is ever
         // tested, so this initial value never reaches the caller.
         ReturnCode l_ReturnCode = ReturnCode.OK;
         object[] l_FrameParam = null;
         // l_Command_in_Buffer is filled only on the OK branch, just before the bytes are handed
         // to the parent's queue.
         Byte[] l_Command_in_Buffer = null;
         try
         {
            // The argument is switched to INT coding before the frame is built, so Encode
            // serializes it that way. The caller's object is changed in place. A null argument
            // throws here and ends in NOT_OK with ticket 0. No ticket is drawn in that case,
            // because GetNextTicket is only called inside MakeFrame.
            _TimelineSlide.CodageStyle = DACodageStyle.INT;
            // Builds the parameter list in wire order and draws a fresh ticket into slot 1.
            MakeFrame_CMD_SLIDE_V1(out l_FrameParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSlide, _userID);

            // Encode returns a code together with the bytes. The bytes are only read and queued
            // when the code is OK.
            ReturnCodeGeneric<byte[]> l_ReturnEncode = Encode(false, l_FrameParam);
            // Only the status part of the encode result is kept here. The bytes are read from
            // l_ReturnEncode below.
            l_ReturnCode = l_ReturnEncode;
            // Any status other than OK skips the queue entirely, so no bytes reach the parent for
            // a failed encode.
            if (l_ReturnCode == ReturnCode.OK)
            {
               l_Command_in_Buffer = l_ReturnEncode.ReturnValue;
               // Queued, not sent. Success only means the frame was encoded and handed to the
               // parent's queue.
               m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_Command_in_Buffer));
               // The ticket is read back from the frame, so the caller gets exactly the value that
               // was encoded. The caller can use it to match the server's reply.
               _Ticket = (UInt32)l_FrameParam[1];
               // Returns the literal OK, which equals l_ReturnCode at this point, so both
               // spellings give the caller the same result.
               return ReturnCode.OK;
            }
            else
            {
               // A failed encode still draws a ticket in MakeFrame, but 0 is reported to the
               // caller. No frame was queued.
               _Ticket = 0;
               // The encode status is passed through unchanged. Only the catch below maps failures
               // to NOT_OK.
               return l_ReturnCode;
            }
         }
         catch (Exception)
         {
            // The try block covers every step from the CodageStyle assignment through EnqueueData.
            // An exception thrown while encoding or queueing therefore also ends here with ticket
            // 0, even though a ticket was already drawn by that point.
            _Ticket = 0;
            return ReturnCode.NOT_OK;
         }
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      private void MakeFrame_CMD_SLIDE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, Boolean _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineSlideArg _TimelineSlide, int _userID)
      {
         // l_Offset goes from 0 to 1 once a timestamp takes slot 3. Every later slot then moves
         // right by one.
         int l_Offset = 0;
         // The array length must be the last index written plus one. Without a timestamp the
         // writes run from index 0 to 7, so 8 slots are needed. With one, the offset pushes the
         // last write to index 8, so 9 slots are needed. Adding a field means raising both sizes.
         if (_TimeStamp != null)
         {
            _rParam = new object[9];
         }
         else
         {
            _rParam = new object[8];
         }

         // Slots 0 to 2 never move. Only what comes after the code byte depends on the timestamp.
         _rParam[l_Offset + 0] = (Byte)71;
         // One ticket is drawn from the parent for each frame built. The public method later
         // unboxes this slot as UInt32, so the value stored here must box as a UInt32 for that
         // read to succeed.
         _rParam[l_Offset + 1] = m_LogicIpdp_Parent.GetNextTicket();
         // The plain command code is written first and is only altered below when a timestamp is
         // present.
         _rParam[l_Offset + 2] = (Byte)30;

         if(_TimeStamp != null)
         {
            // The high bit of the code byte marks that a timestamp follows, for example 30 | 128 =
            // 158. The byte cannot exceed 255, so Convert.ToByte cannot overflow here.
            _rParam[l_Offset + 2] = Convert.ToByte((Byte)_rParam[l_Offset + 2] | 128);

            // The timestamp must sit directly after the code byte. If it were placed after the
            // FIFO flag, the flagged layout would not match.
            _rParam[l_Offset + 3] = _TimeStamp;
            // From here on l_Offset is 1. The FIFO byte then goes to index 4, the serial number to
            // 5, the instance to 6, the slide argument to 7 and the user id to 8.
            l_Offset++;
         }

         // The FIFO flag is sent as a byte, 1 or 0, not as a Boolean.
         if (_AddInFifo)
         {
            _rParam[l_Offset + 3] = (Byte)1;
         }
         else
         {
            _rParam[l_Offset + 3] = (Byte)0;
         }

         // Without a timestamp these four writes land at indices 4 to 7. With one, they land at
         // indices 5 to 8.
         _rParam[l_Offset + 4] = _LsmSerialNum;
         _rParam[l_Offset + 5] = _Instance;
         // The argument object is stored by reference, so Encode reads the CodageStyle that Slide
         // set to INT before calling this builder.
         _rParam[l_Offset + 6] = _TimelineSlide;
         // The user id is boxed as an int. It is the last field in every frame built in this file.
         _rParam[l_Offset + 7] = _userID;
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode Replace(uint _MachineID,
                                LogicSocketStaticType _ApplicationID,
                                Boolean _AddInFifo,
                                IDALsmSerialNum _LsmSerialNum,
                                Byte _Instance,
                                IDATimelineReplaceArg _TimelineReplace,
                                int _userID,
                                out UInt32 _Ticket)
      {
         // Passing null as the timestamp selects the 8-slot layout and leaves the code byte at 37,
         // without the high bit. The ticket and the return code come straight from the timestamped
         // overload.
         return (Replace(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineReplace, _userID, out _Ticket));
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode Replace(uint _MachineID,
                                LogicSocketStaticType _ApplicationID,
                                ILogicTimeStamp _TimeStamp,
                                Boolean _AddInFifo,
                                IDALsmSerialNum _LsmSerialNum,
                                Byte _Instance,
                                IDATimelineReplaceArg _TimelineReplace,
                                int _userID,
                                out UInt32 _Ticket)
      {
         // Same flow as Slide: set INT coding, build the frame, encode, queue, then return the
         // ticket from slot 1. Any failure gives ticket 0.
         ReturnCode l_ReturnCode = ReturnCode.OK;
         object[] l_FrameParam = null;
         Byte[] l_Command_in_Buffer = null;
         try
         {
            _TimelineReplace.CodageStyle = DACodageStyle.INT;
            // The replace frame has the same shape as the slide frame. Only the code byte and the
            // argument type differ.
            MakeFrame_CMD_REPLACE_V1(out l_FrameParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineReplace, _userID);

            ReturnCodeGeneric<byte[]> l_ReturnEncode = Encode(false, l_FrameParam);
            l_ReturnCode = l_ReturnEncode;
            if (l_ReturnCode == ReturnCode.OK)
            {
               l_Command_in_Buffer = l_ReturnEncode.ReturnValue;
               m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID),  l_Command_in_Buffer));
               _Ticket = (UInt32)l_FrameParam[1];
               return ReturnCode.OK;
            }
            else
            {
               _Ticket = 0;
               return l_ReturnCode;
            }
         }
         catch (Exception)
         {
            _Ticket = 0;
            return ReturnCode.NOT_OK;
         }
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      private void MakeFrame_CMD_REPLACE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, Boolean _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineReplaceArg _TimelineReplace, int _userID)
      {
         int l_Offset = 0;
         if (_TimeStamp != null)
         {
            _rParam = new object[9];
         }
         else
         {
            _rParam = new object[8];
         }
         
         _rParam[l_Offset + 0] = (Byte)71;
         _rParam[l_Offset + 1] = m_LogicIpdp_Parent.GetNextTicket();
         // Code 37 is what separates this frame from the slide frame. With a timestamp it becomes
         // 37 | 128 = 165.
         _rParam[l_Offset + 2] = (Byte)37;

         if(_TimeStamp != null)
         {
             // The unboxing cast (Byte) works because slot 2 was stored as a Byte just above. A
             // different boxed type there would throw, and the public method would report NOT_OK.
             _rParam[l_Offset + 2] = Convert.ToByte((Byte)_rParam[l_Offset + 2] | 128);

            _rParam[l_Offset + 3] = _TimeStamp;
            // After the shift, the FIFO byte, serial number, instance, replace argument and user
            // id sit at indices 4 to 8.
            l_Offset++;
         }

         if (_AddInFifo)
         {
            _rParam[l_Offset + 3] = (Byte)1;
         }
         else
         {
            _rParam[l_Offset + 3] = (Byte)0;
         }

         _rParam[l_Offset + 4] = _LsmSerialNum;
         _rParam[l_Offset + 5] = _Instance;
         // The replace argument takes the slot that the slide frame uses for its slide argument:
         // index 6 without a timestamp, 7 with one.
         _rParam[l_Offset + 6] = _TimelineReplace;
         _rParam[l_Offset + 7] = _userID;
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode UpdateEffect(uint _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              Boolean _AddInFifo,
                              IDALsmSerialNum _LsmSerialNum,
                              Byte _Instance,
                              IDATimelineEffectArg _TimelineEffect,
                              int _userID,
                              out UInt32 _Ticket)
      {
         // Forwards with no timestamp and _airEdit false, which picks code byte 36 and the 8-slot
         // layout.
         return (UpdateEffect(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineEffect, _userID, out _Ticket, false));
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode UpdateEffectAirEdit(uint _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              Boolean _AddInFifo,
                              IDALsmSerialNum _LsmSerialNum,
                              Byte _Instance,
                              IDATimelineEffectArg _TimelineEffect,
                              int _userID,
                              out UInt32 _Ticket)
      {
          // Identical to the short UpdateEffect except that _airEdit is true. That swaps the code
          // byte to 105 and leaves the rest of the frame the same.
          return (UpdateEffect(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineEffect, _userID, out _Ticket, true));
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode UpdateEffect(uint _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              ILogicTimeStamp _TimeStamp,
                              Boolean _AddInFifo,
                              IDALsmSerialNum _LsmSerialNum,
                              Byte _Instance,
                              IDATimelineEffectArg _TimelineEffect,
                              int _userID,
                              out UInt32 _Ticket,
                              bool _airEdit)
      {
         // Same flow as Slide. The only addition is the _airEdit flag, which is passed through to
         // the builder and changes nothing but the code byte.
         ReturnCode l_ReturnCode = ReturnCode.OK;
         object[] l_FrameParam = null;
         Byte[] l_Command_in_Buffer = null;
         try
         {
            // A null _TimelineEffect throws here, before any ticket is drawn, and the catch then
            // reports NOT_OK with ticket 0.
            _TimelineEffect.CodageStyle = DACodageStyle.INT;
            MakeFrame_CMD_UPDATE_EFFECT_V1(out l_FrameParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineEffect, _userID, _airEdit);

            ReturnCodeGeneric<byte[]> l_ReturnEncode = Encode(false, l_FrameParam);
            l_ReturnCode = l_ReturnEncode;
            if (l_ReturnCode == ReturnCode.OK)
            {
               l_Command_in_Buffer = l_ReturnEncode.ReturnValue;
               m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_Command_in_Buffer));
               _Ticket = (UInt32)l_FrameParam[1];
               return ReturnCode.OK;
            }
            else
            {
               _Ticket = 0;
               return l_ReturnCode;
            }
         }
         catch (Exception)
         {
            _Ticket = 0;
            return ReturnCode.NOT_OK;
         }
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      private void MakeFrame_CMD_UPDATE_EFFECT_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, Boolean _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineEffectArg _TimelineEffect, int _userID, bool _airEdit)
      {
         // The sizing matches the slide frame: 8 slots, or 9 with a timestamp. The _airEdit choice
         // does not change the length.
         int l_Offset = 0;
         if (_TimeStamp != null)
         {
            _rParam = new object[9];
         }
         else
         {
            _rParam = new object[8];
         }

         _rParam[l_Offset + 0] = (Byte)71;
         _rParam[l_Offset + 1] = m_LogicIpdp_Parent.GetNextTicket();
         // The code is chosen before the timestamp check, so the high bit is added to whichever of
         // the two codes applies.
         if (!_airEdit)
         {
             _rParam[l_Offset + 2] = (Byte)36;
         }
         else
         {
             _rParam[l_Offset + 2] = (Byte)105;
         }
         if (_TimeStamp != null)
         {
            // 36 becomes 36 | 128 = 164, and 105 becomes 105 | 128 = 233. Both stay within a byte.
            _rParam[l_Offset + 2] = Convert.ToByte((Byte)_rParam[l_Offset + 2] | 128);

            _rParam[l_Offset + 3] = _TimeStamp;
            l_Offset++;
         }

         if (_AddInFifo)
         {
            _rParam[l_Offset + 3] = (Byte)1;
         }
         else
         {
            _rParam[l_Offset + 3] = (Byte)0;
         }

         _rParam[l_Offset + 4] = _LsmSerialNum;
         _rParam[l_Offset + 5] = _Instance;
         // The effect argument sits at index 6 without a timestamp, or 7 with one. Encode reads it
         // in the INT coding set by UpdateEffect.
         _rParam[l_Offset + 6] = _TimelineEffect;
         _rParam[l_Offset + 7] = _userID;
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode MuteTrack(uint _MachineID,
                                  LogicSocketStaticType _ApplicationID,
                                  Boolean _AddInFifo,
                                  IDALsmSerialNum _LsmSerialNum,
                                  Byte _Player,
                                  Int16 _Tracks,
                                  Byte _Muted,
                                  int _userID,
                                  out UInt32 _Ticket)
      {
         // Forwards with a null timestamp, which gives the 9-slot layout and code byte 57.
         return (MuteTrack(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Player, _Tracks, _Muted, _userID, out _Ticket));
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode MuteTrack(uint _MachineID,
                                  LogicSocketStaticType _ApplicationID,
                                  ILogicTimeStamp _TimeStamp,
                                  Boolean _AddInFifo,
                                  IDALsmSerialNum _LsmSerialNum,
                                  Byte _Player,
                                  Int16 _Tracks,
                                  Byte _Muted,
                                  int _userID,
                                  out UInt32 _Ticket)
      {
         // MuteTrack takes plain values instead of an argument object. So there is no CodageStyle
         // step, and no argument can throw before the frame is built.
         ReturnCode l_ReturnCode = ReturnCode.OK;
         object[] l_FrameParam = null;
         Byte[] l_Command_in_Buffer = null;
         try
         {
            // The player, track mask and mute byte go into the frame exactly as given. Nothing
            // here checks their ranges.
            MakeFrame_CMD_MUTE_TRACK_V1(out l_FrameParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Player, _Tracks, _Muted, _userID);

            ReturnCodeGeneric<byte[]> l_ReturnEncode = Encode(false, l_FrameParam);
            l_ReturnCode = l_ReturnEncode;
            if (l_ReturnCode == ReturnCode.OK)
            {
               l_Command_in_Buffer = l_ReturnEncode.ReturnValue;
               m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_Command_in_Buffer));
               _Ticket = (UInt32)l_FrameParam[1];
               return ReturnCode.OK;
            }
            else
            {
               _Ticket = 0;
               return l_ReturnCode;
            }
         }
         catch (Exception)
         {
            // With no argument object to dereference, this catch can only be reached from the
            // builder, Encode or EnqueueData.
            _Ticket = 0;
            return ReturnCode.NOT_OK;
         }
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      private void MakeFrame_CMD_MUTE_TRACK_V1(out object[] _rParam,
                                               ILogicTimeStamp _TimeStamp,
                                               Boolean _AddInFifo,
                                               IDALsmSerialNum _LsmSerialNum,
                                               Byte _Player,
                                               Int16 _Tracks,
                                               Byte _Muted,
                                               int _userID)
      {
         // With a timestamp, the user id lands at index 9, the last slot of the 10-element array.
         int l_Offset = 0;
         if (_TimeStamp != null)
         {
            _rParam = new object[10];
         }
         else
         {
            // Nine slots without a timestamp: three fixed slots, then the FIFO byte, serial
            // number, player, tracks, muted byte and user id at indices 3 to 8.
            _rParam = new object[9];
         }
         
         _rParam[l_Offset + 0] = (Byte)71;
         _rParam[l_Offset + 1] = m_LogicIpdp_Parent.GetNextTicket();
         // Code 57. With a timestamp it becomes 57 | 128 = 185.
         _rParam[l_Offset + 2] = (Byte)57;

         if(_TimeStamp != null)
         {
             _rParam[l_Offset + 2] = Convert.ToByte((Byte)_rParam[l_Offset + 2] | 128);

            _rParam[l_Offset + 3] = _TimeStamp;
            l_Offset++;
         }

         if (_AddInFifo)
         {
            _rParam[l_Offset + 3] = (Byte)1;
         }
         else
         {
            _rParam[l_Offset + 3] = (Byte)0;
         }

         _rParam[l_Offset + 4] = _LsmSerialNum;
         // Slot 5 carries the player byte here, where the slide, replace, effect, speed and tag
         // frames carry the instance. MuteTrack has no instance parameter.
         _rParam[l_Offset + 5] = _Player;
         // _Tracks is boxed as Int16, so Encode sees a 16-bit value in this slot.
         _rParam[l_Offset + 6] = _Tracks;
         // _Muted is stored as the Byte given. Nothing limits it to 0 or 1, unlike the FIFO byte,
         // which is derived from a Boolean.
         _rParam[l_Offset + 7] = _Muted;
         _rParam[l_Offset + 8] = _userID;
      }


      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode TrackSelected(uint _MachineID,
                                      LogicSocketStaticType _ApplicationID,
                                      Boolean _AddInFifo,
                                      IDALsmSerialNum _LsmSerialNum,
                                      Byte _Instance,
                                      Byte _Player,
                                      Byte _Tracks,
                                      int _userID,
                                      out UInt32 _Ticket)
      {
         // The Byte _Tracks converts implicitly to the Int16 parameter of the full overload, so
         // the frame slot holds an Int16 either way. For example, 5 is stored as (Int16)5. A null
         // timestamp gives the 9-slot layout and code 58.
         return (TrackSelected(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, _Tracks, _userID, out _Ticket));
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode TrackSelected(uint _MachineID,
                                      LogicSocketStaticType _ApplicationID,
                                      ILogicTimeStamp _TimeStamp,
                                      Boolean _AddInFifo,
                                      IDALsmSerialNum _LsmSerialNum,
                                      Byte _Instance,
                                      Byte _Player,
                                      Int16 _Tracks,
                                      int _userID,
                                      out UInt32 _Ticket)
      {
         // As in MuteTrack, there is no argument object and no CodageStyle step. The frame is
         // built straight from the plain values.
         ReturnCode l_ReturnCode = ReturnCode.OK;
         object[] l_FrameParam = null;
         Byte[] l_Command_in_Buffer = null;
         try
         {
            MakeFrame_CMD_TRACK_SELECTED_V1(out l_FrameParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Player, _Tracks, _userID);

            ReturnCodeGeneric<byte[]> l_ReturnEncode = Encode(false, l_FrameParam);
            l_ReturnCode = l_ReturnEncode;
            if (l_ReturnCode == ReturnCode.OK)
            {
               l_Command_in_Buffer = l_ReturnEncode.ReturnValue;
               m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_Command_in_Buffer));
               _Ticket = (UInt32)l_FrameParam[1];
               return ReturnCode.OK;
            }
            else
            {
               _Ticket = 0;
               return l_ReturnCode;
            }
         }
         catch (Exception)
         {
            _Ticket = 0;
            return ReturnCode.NOT_OK;
         }
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      private void MakeFrame_CMD_TRACK_SELECTED_V1(out object[] _rParam,
                                                   ILogicTimeStamp _TimeStamp,
                                                   Boolean _AddInFifo,
                                                   IDALsmSerialNum _LsmSerialNum,
                                                   Byte _Instance,
                                                   Byte _Player,
                                                   Int16 _Tracks,
                                                   int _userID)
      {
         int l_Offset = 0;
         if (_TimeStamp != null)
         {
            // Ten slots with a timestamp: fixed slots 0 to 2, the timestamp at 3, then the FIFO
            // byte at 4, serial number at 5, instance at 6, player at 7, tracks at 8 and user id
            // at 9. Nine slots without one.
            _rParam = new object[10];
         }
         else
         {
            _rParam = new object[9];
         }
         
         _rParam[l_Offset + 0] = (Byte)71;
         _rParam[l_Offset + 1] = m_LogicIpdp_Parent.GetNextTicket();
         // Code 58. With a timestamp it becomes 58 | 128 = 186.
         _rParam[l_Offset + 2] = (Byte)58;

         if(_TimeStamp != null)
         {
             _rParam[l_Offset + 2] = Convert.ToByte((Byte)_rParam[l_Offset + 2] | 128);

            _rParam[l_Offset + 3] = _TimeStamp;
            l_Offset++;
         }

         if (_AddInFifo)
         {
            _rParam[l_Offset + 3] = (Byte)1;
         }
         else
         {
            _rParam[l_Offset + 3] = (Byte)0;
         }

         _rParam[l_Offset + 4] = _LsmSerialNum;
         _rParam[l_Offset + 5] = _Instance;
         // Both the instance and the player are sent, in that order. The mute frame sends only the
         // player.
         _rParam[l_Offset + 6] = _Player;
         // The same 16-bit boxing as in the mute frame, placed one slot later because of the extra
         // instance byte.
         _rParam[l_Offset + 7] = _Tracks;
         _rParam[l_Offset + 8] = _userID;
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode UpdateSpeed(uint _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              Boolean _AddInFifo,
                              IDALsmSerialNum _LsmSerialNum,
                              Byte _Instance,
                              IDATimelineSpeedArg _TimelineSpeed,
                              int _userID,
                              out UInt32 _Ticket)
      {
         // Forwards with a null timestamp, which gives the 8-slot layout and code byte 64.
         return (UpdateSpeed(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSpeed, _userID, out _Ticket));
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode UpdateSpeed(uint _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              ILogicTimeStamp _TimeStamp,
                              Boolean _AddInFifo,
                              IDALsmSerialNum _LsmSerialNum,
                              Byte _Instance,
                              IDATimelineSpeedArg _TimelineSpeed,
                              int _userID,
                              out UInt32 _Ticket)
      {
         ReturnCode l_ReturnCode = ReturnCode.OK;
         object[] l_FrameParam = null;
         Byte[] l_Command_in_Buffer = null;
         try
         {
            // The speed argument is switched to INT coding in place. If it is null, the assignment
            // throws and the catch returns NOT_OK with ticket 0.
            _TimelineSpeed.CodageStyle = DACodageStyle.INT;
            MakeFrame_CMD_UPDATE_SPEED_V1(out l_FrameParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSpeed, _userID);

            ReturnCodeGeneric<byte[]> l_ReturnEncode = Encode(false, l_FrameParam);
            l_ReturnCode = l_ReturnEncode;
            if (l_ReturnCode == ReturnCode.OK)
            {
               l_Command_in_Buffer = l_ReturnEncode.ReturnValue;
               m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_Command_in_Buffer));
               // The ticket returned is the one encoded in slot 1, so it matches the queued frame.
               _Ticket = (UInt32)l_FrameParam[1];
               return ReturnCode.OK;
            }
            else
            {
               _Ticket = 0;
               return l_ReturnCode;
            }
         }
         catch (Exception)
         {
            _Ticket = 0;
            return ReturnCode.NOT_OK;
         }
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      private void MakeFrame_CMD_UPDATE_SPEED_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, Boolean _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineSpeedArg _TimelineSpeed, int _userID)
      {
         int l_Offset = 0;
         if (_TimeStamp != null)
         {
            _rParam = new object[9];
         }
         else
         {
            _rParam = new object[8];
         }
         
         _rParam[l_Offset + 0] = (Byte)71;
         _rParam[l_Offset + 1] = m_LogicIpdp_Parent.GetNextTicket();
         // Code 64. With a timestamp it becomes 64 | 128 = 192.
         _rParam[l_Offset + 2] = (Byte)64;

         if(_TimeStamp != null)
         {
             _rParam[l_Offset + 2] = Convert.ToByte((Byte)_rParam[l_Offset + 2] | 128);
             
            _rParam[l_Offset + 3] = _TimeStamp;
            l_Offset++;
         }

         if (_AddInFifo)
         {
            _rParam[l_Offset + 3] = (Byte)1;
         }
         else
         {
            _rParam[l_Offset + 3] = (Byte)0;
         }

         _rParam[l_Offset + 4] = _LsmSerialNum;
         _rParam[l_Offset + 5] = _Instance;
         // The speed argument sits at index 6 without a timestamp, or 7 with one.
         _rParam[l_Offset + 6] = _TimelineSpeed;
         _rParam[l_Offset + 7] = _userID;
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode AddTag(uint _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              Boolean _AddInFifo,
                              IDALsmSerialNum _LsmSerialNum,
                              Byte _Instance,
                              IDATimelineTagArg _TimelineTag,
                              int _userID,
                              out UInt32 _Ticket)
      {
         // AddTag, RemoveTag and UpdateTag all take an IDATimelineTagArg. This overload forwards
         // with a null timestamp, which gives code byte 16 and 8 slots.
         return(AddTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket));
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode AddTag(uint _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              ILogicTimeStamp _TimeStamp,
                              Boolean _AddInFifo,
                              IDALsmSerialNum _LsmSerialNum,
                              Byte _Instance,
                              IDATimelineTagArg _TimelineTag,
                              int _userID,
                              out UInt32 _Ticket)
      {
         ReturnCode l_ReturnCode = ReturnCode.OK;
         object[] l_FrameParam = null;
         Byte[] l_Command_in_Buffer = null;
         try
         {
            // The tag object keeps INT coding after this call, because nothing here resets it. The
            // same object passed later to RemoveTag is already in INT coding.
            _TimelineTag.CodageStyle = DACodageStyle.INT;
            MakeFrame_CMD_ADD_TAG_V1(out l_FrameParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);

            ReturnCodeGeneric<byte[]> l_ReturnEncode = Encode(false, l_FrameParam);
            l_ReturnCode = l_ReturnEncode;
            if (l_ReturnCode == ReturnCode.OK)
            {
               l_Command_in_Buffer = l_ReturnEncode.ReturnValue;
               m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_Command_in_Buffer));
               _Ticket = (UInt32)l_FrameParam[1];
               return ReturnCode.OK;
            }
            else
            {
               _Ticket = 0;
               return l_ReturnCode;
            }
         }
         catch (Exception)
         {
            // Ticket 0 here can mean the ticket was never drawn, if the throw came before
            // MakeFrame, or that it was drawn and then discarded.
            _Ticket = 0;
            return ReturnCode.NOT_OK;
         }
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      private void MakeFrame_CMD_ADD_TAG_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, Boolean _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineTagArg _TimelineTag, int _userID)
      {
         int l_Offset = 0;
         if (_TimeStamp != null)
         {
            _rParam = new object[9];
         }
         else
         {
            _rParam = new object[8];
         }
         
         _rParam[l_Offset + 0] = (Byte)71;
         _rParam[l_Offset + 1] = m_LogicIpdp_Parent.GetNextTicket();
         // Code 16. With a timestamp it becomes 16 | 128 = 144.
         _rParam[l_Offset + 2] = (Byte)16;

         if(_TimeStamp != null)
         {
             _rParam[l_Offset + 2] = Convert.ToByte((Byte)_rParam[l_Offset + 2] | 128);

            _rParam[l_Offset + 3] = _TimeStamp;
            l_Offset++;
         }

         if (_AddInFifo)
         {
            _rParam[l_Offset + 3] = (Byte)1;
         }
         else
         {
            _rParam[l_Offset + 3] = (Byte)0;
         }

         _rParam[l_Offset + 4] = _LsmSerialNum;
         _rParam[l_Offset + 5] = _Instance;
         // The tag argument sits at index 6 without a timestamp, or 7 with one.
         _rParam[l_Offset + 6] = _TimelineTag;
         _rParam[l_Offset + 7] = _userID;
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode RemoveTag(uint _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              Boolean _AddInFifo,
                              IDALsmSerialNum _LsmSerialNum,
                              Byte _Instance,
                              IDATimelineTagArg _TimelineTag,
                              int _userID,
                              out UInt32 _Ticket)
      {
         // Forwards with a null timestamp, which gives code byte 17 and the 8-slot layout.
         return(RemoveTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket));
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode RemoveTag(uint _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              ILogicTimeStamp _TimeStamp,
                              Boolean _AddInFifo,
                              IDALsmSerialNum _LsmSerialNum,
                              Byte _Instance,
                              IDATimelineTagArg _TimelineTag,
                              int _userID,
                              out UInt32 _Ticket)
      {
         ReturnCode l_ReturnCode = ReturnCode.OK;
         object[] l_FrameParam = null;
         Byte[] l_Command_in_Buffer = null;
         try
         {
            // A null tag throws here, before the frame is built, and ends in NOT_OK with ticket 0.
            _TimelineTag.CodageStyle = DACodageStyle.INT;
            MakeFrame_CMD_REMOVE_TAG_V1(out l_FrameParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID);

            ReturnCodeGeneric<byte[]> l_ReturnEncode = Encode(false, l_FrameParam);
            l_ReturnCode = l_ReturnEncode;
            if (l_ReturnCode == ReturnCode.OK)
            {
               l_Command_in_Buffer = l_ReturnEncode.ReturnValue;
               m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_Command_in_Buffer));
               _Ticket = (UInt32)l_FrameParam[1];
               return ReturnCode.OK;
            }
            else
            {
               _Ticket = 0;
               return l_ReturnCode;
            }
         }
         catch (Exception)
         {
            _Ticket = 0;
            return ReturnCode.NOT_OK;
         }
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      private void MakeFrame_CMD_REMOVE_TAG_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, Boolean _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineTagArg _TimelineTag, int _userID)
      {
         int l_Offset = 0;
         if (_TimeStamp != null)
         {
            _rParam = new object[9];
         }
         else
         {
            _rParam = new object[8];
         }
         
         _rParam[l_Offset + 0] = (Byte)71;
         _rParam[l_Offset + 1] = m_LogicIpdp_Parent.GetNextTicket();
         // The remove frame differs from the add frame only in this byte: 17 instead of 16, or 145
         // instead of 144 with a timestamp.
         _rParam[l_Offset + 2] = (Byte)17;

         if(_TimeStamp != null)
         {
             _rParam[l_Offset + 2] = Convert.ToByte((Byte)_rParam[l_Offset + 2] | 128);
             
            _rParam[l_Offset + 3] = _TimeStamp;
            l_Offset++;
         }

         if (_AddInFifo)
         {
            _rParam[l_Offset + 3] = (Byte)1;
         }
         else
         {
            _rParam[l_Offset + 3] = (Byte)0;
         }

         _rParam[l_Offset + 4] = _LsmSerialNum;
         _rParam[l_Offset + 5] = _Instance;
         _rParam[l_Offset + 6] = _TimelineTag;
         // The user id closes the frame at index 7, or 8 with a timestamp, as in the add frame.
         _rParam[l_Offset + 7] = _userID;
      }

      //_____________________________________________________________________________
      //
      //_____________________________________________________________________________
      public ReturnCode UpdateTag(uint _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              Boolean _AddInFifo,
                              IDALsmSerialNum _LsmSerialNum,
                              Byte _Instance,
                              IDATimelineTagArg _TimelineTag,
                              int _userID,
                              out UInt32 _Ticket)
      {
         // Forwards with a null timestamp to the UpdateTag overload that takes one, and passes the
         // ticket out parameter straight through.
         return(UpdateTag(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket));
      }

   }
}
