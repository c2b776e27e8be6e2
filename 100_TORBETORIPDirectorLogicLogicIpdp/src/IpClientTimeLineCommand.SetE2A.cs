/*
 * Builds a timeline E2A set command, encodes it and queues the bytes on the parent for the given
 * machine and socket type, returning the frame's ticket. SetE2A has MakeFrame_CMD_TIMELINE_SET_E2A
 * fill a parameter array, passes that array to Encode and enqueues the buffer only on success. An
 * encode failure or any exception returns ticket 0.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal partial class IpClientTimeLineCommand : IpdpEncoder, ILogicIpClientTimeLineCommand
    {

        public ReturnCode SetE2A(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, int _userID, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] tbParam = null;
            byte[] tbbBuffer = null;
            try
            {
                MakeFrame_CMD_TIMELINE_SET_E2A(out tbParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _OnOff, _userID);
                ReturnCodeGeneric<byte[]> BuffReturn = Encode(false, tbParam);
                // The generic result converts to a plain ReturnCode, so only an OK encode reaches
                // the enqueue.
                rc = BuffReturn;
                if (rc == ReturnCode.OK)
                {
                    tbbBuffer = BuffReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), tbbBuffer));
                    // The ticket is read back from slot 1, where the frame builder stored the
                    // parent's next ticket.
                    _Ticket = (UInt32)tbParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                // Thrown errors are reduced to NOT_OK with no ticket.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }




        private void MakeFrame_CMD_TIMELINE_SET_E2A(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
                                   IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, int _userID)
        {
            int iOffset = 0;
            if (_TimeStamp != null)
            {
                // A timestamp takes one extra slot, so the frame has 9 entries instead of 8.
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }
            _rParam[iOffset + 0] = (byte)71;
            _rParam[iOffset + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iOffset + 2] = (byte)72;
            if (_TimeStamp != null)
            {
                // The high bit of the second code flags that a timestamp follows: 72 | 128 = 200.
                _rParam[iOffset + 2] = Convert.ToByte((byte)(_rParam[iOffset + 2]) | 128);
                _rParam[iOffset + 3] = _TimeStamp;
                // The later fields shift one slot, so the user ID goes to slot 8 instead of 7.
                iOffset += 1;
            }
            if (_AddInFifo == true)
            {
                // The FIFO flag is sent as byte 1 or 0.
                _rParam[iOffset + 3] = (byte)1;
            }
            else
            {
                _rParam[iOffset + 3] = (byte)0;
            }
            _rParam[iOffset + 4] = _LsmSerialNum;
            _rParam[iOffset + 5] = _Instance;
            _rParam[iOffset + 6] = _OnOff;
            _rParam[iOffset + 7] = _userID;
        }
    }
}
