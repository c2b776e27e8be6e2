/*
 * Builds and queues two outgoing frames of the multicam timeline family: a pull request and an E2A
 * set carrying an on/off byte. Each public method has its MakeFrame helper fill an object array in
 * a fixed order: family code, a ticket from the parent, command code, optional timestamp, FIFO
 * flag, serial number, instance, then the command's own argument. The array goes to Encode, and on
 * success the bytes go to the parent's EnqueueData, addressed by machine and converted application
 * id. The ticket in slot 1 is handed back through _Ticket, while any failure or exception gives
 * ticket 0.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal partial class MulticamTimeLineCommand : IpdpEncoder, ILogicMulticamTimeLineCommand
    {
        // Family and command codes of these frames (values as in the older CAVSP part 008).
        private static class CommandTypeID { internal const byte CMD_MULTICAM_TIMELINE = 0x2A; }
        /// <summary>
        /// With a timestamp the command byte is OR-ed with 0x80, so PULL becomes 0xC6 and SET_E2A
        /// becomes 0xC8.
        /// </summary>
        private static class CommandTimelineTypeID { internal const byte PULL = 0x46, SET_E2A = 0x48; }


        /// <summary>
        /// Returns as soon as the encoded frame is queued, and no reply is awaited here.
        /// </summary>
        public ReturnCode Pull(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelinePullArg _PullArg, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] rParam = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_TIMELINE_PULL(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _PullArg);
                // Encode serialises the array in slot order, so the order set by
                // MakeFrame_CMD_TIMELINE_PULL is the wire order, and its result converts to a
                // ReturnCode for the check below.
                ReturnCodeGeneric<byte[]> rcg = Encode(false, rParam);
                rc = rcg;
                if (rc == ReturnCode.OK)
                {
                    buffer = rcg.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                           _MachineID,
                                                                                           ConvertSocketStaticType(_ApplicationID),
                                                                                           buffer));
                    // The ticket always sits in slot 1, because the optional timestamp is inserted
                    // only after the command byte.
                    _Ticket = (UInt32) rParam[1];
                    return ReturnCode.OK;
                }
                // An encode failure is passed back unchanged with ticket 0, and nothing is queued.
                _Ticket = 0;
                return rc;
              }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Without a timestamp the layout is [0x2A, ticket, 0x46, fifo, serial, instance, pullArg]
        /// in 7 slots. With one it is [0x2A, ticket, 0xC6, timestamp, fifo, serial, instance,
        /// pullArg] in 8 slots.
        /// </summary>
        private void MakeFrame_CMD_TIMELINE_PULL(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelinePullArg _PullArg)
        {
            int index = 0;

            if (null == _TimeStamp) { _rParam = new object[7]; }
            else                    { _rParam = new object[8]; }
            _rParam[index] = (byte)CommandTypeID.CMD_MULTICAM_TIMELINE;
            // Each frame built takes a fresh ticket from the parent, even if encoding later fails.
            _rParam[index+1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index+2] = (byte)CommandTimelineTypeID.PULL;
            if (null != _TimeStamp)
            {
                _rParam[index+2] = Convert.ToByte((byte)_rParam[index+2] | 0x80); // if timestamp enable
                _rParam[index+3] = _TimeStamp;
                // Moves every later field one slot to the right to leave room for the timestamp.
                index++;
            }
            // The bool goes into the frame as byte 1 or 0.
            if(_AddInFifo)
            {_rParam[index+3] = (byte)1;}
            else
            {_rParam[index+3] = (byte)0;}
            _rParam[index+4] = _LsmSerialNum;
            _rParam[index+5] = _Instance;
            _rParam[index+6] = _PullArg;
        }

        /// <summary>
        /// Passes a null timestamp, so the frame is the 7-slot form with the plain 0x48 command
        /// byte.
        /// </summary>
        public ReturnCode SetE2A(uint _MachineID,
                                 LogicSocketStaticType _ApplicationID,
                                 bool _AddInFifo,
                                 IDALsmSerialNum _LsmSerialNum, 
                                 byte _Instance,
                                 byte _OnOff,
                                 out uint _Ticket)
        {
            return SetE2A(_MachineID,
                          _ApplicationID,
                          null, // ILogicTimeStamp _TimeStamp,
                          _AddInFifo,
                          _LsmSerialNum,
                          _Instance,
                          _OnOff,
                          out _Ticket);
        }
        /// <summary>
        /// Follows the same build, encode, queue and ticket steps as Pull, with only the command
        /// code and last argument differing.
        /// </summary>
        public ReturnCode SetE2A(uint _MachineID,
                                 LogicSocketStaticType _ApplicationID,
                                 ILogicTimeStamp _TimeStamp,
                                 bool _AddInFifo,
                                 IDALsmSerialNum _LsmSerialNum, 
                                 byte _Instance,
                                 byte _OnOff,
                                 out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] rParam = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_TIMELINE_SET_E2A(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _OnOff);
                ReturnCodeGeneric<byte[]> rcg = Encode(false, rParam);
                rc = rcg;
                if (rc == ReturnCode.OK)
                {
                    buffer = rcg.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                            _MachineID,
                                                                                            ConvertSocketStaticType(_ApplicationID),
                                                                                            buffer));
                    _Ticket = (UInt32) rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
              }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Same layout as the pull frame, but with SET_E2A and the _OnOff byte as the last field,
        /// copied as given with no range check.
        /// </summary>
        private void MakeFrame_CMD_TIMELINE_SET_E2A(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance , byte _OnOff)
        {
            int index = 0;

            if (null == _TimeStamp) { _rParam = new object[7]; }
            else                    { _rParam = new object[8]; }

            _rParam[index]   = (byte)CommandTypeID.CMD_MULTICAM_TIMELINE;
            _rParam[index+1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index+2] = (byte)CommandTimelineTypeID.SET_E2A;
            if (null != _TimeStamp)
            {
                _rParam[index+2] = Convert.ToByte((byte)_rParam[index+2] | 0x80); // if timestamp enable
                _rParam[index+3] = _TimeStamp;
                index++;
            }
            if(_AddInFifo)
            {_rParam[index+3] = (byte)1;}
            else
            {_rParam[index+3] = (byte)0;}
            _rParam[index+4] = _LsmSerialNum;
            _rParam[index+5] = _Instance;
            _rParam[index+6] = _OnOff;
        }
    }
}
