/*
 * Builds OSD and timeline command frames and queues them for a remote machine. Each command has a
 * short public overload that passes a null timestamp on to a full overload. The full overload
 * calls a private MakeFrame method to fill an object array, hands that array to the base class
 * Encode, and on success wraps the bytes in a CDataBufferOut with the machine and application IDs
 * and enqueues it on m_CAVSP_Parent. Every frame starts with command byte 71, then a ticket from
 * m_CAVSP_Parent.GetNextTicket, then a per-command sub-command byte whose high bit is set when a
 * timestamp follows. The ticket in slot 1 is returned to the caller; the caller gets 0 when
 * encoding fails or an exception is thrown.
 */
using System;
using System.Runtime.InteropServices;
using CIpRemoteCom;
using IpdDataObject.Classes;

namespace CAVSP
{
    /// <summary>
    /// Timeline Class
    /// </summary>
    public partial class IpClientTimeLineCommand : AVSPEncoder
    {

        /// <summary>
        /// Because it is static, one lock object is shared by every instance of the class. Because
        /// it is public, code outside this class can lock on the same object and so serialize work
        /// with anything else that locks on it.
        /// </summary>
        public static object s_ObjectLock = new object();
        
        #region OSDISPLAY

        /// <summary>
        /// method to create new CmdOsdDisplayMode object
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Player"></param>
        /// <param name="_Mode"></param>
        /// <param name="_userID"></param>
        private void MakeFrame_CMD_OSD_DISPLAY_MODE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, byte _Mode, int _userID)
        {
            // Write cursor into the frame. The first two stores post-increment it to 2. Every
            // store after the sub-command byte pre-increments it, so slot 2 is written once and
            // never overwritten by a later field.
            int startIndex = 0;
            // The array length must equal the number of stores below. The 9 slots are command,
            // ticket, sub-command, FIFO flag, serial, instance, player, mode and user ID, and a
            // timestamp adds one slot at index 3. A length that is too short throws
            // IndexOutOfRangeException; one that is too long leaves a trailing null slot for
            // Encode.
            if (_TimeStamp != null)
                _rParam = new object[10];
            else
                _rParam = new object[9];

            // Command byte 71 is the same in every frame built in this class; only the sub-command
            // byte in slot 2 differs between them.
            _rParam[startIndex++] = (byte)71;  /* Command */
            // GetNextTicket is called once per frame build, before encoding, so it runs even when
            // Encode then fails. The public callers read this slot back as the ticket they return.
            _rParam[startIndex++] = m_CAVSP_Parent.GetNextTicket(); /* Ticket */
            // Sub-command 38 is stored at slot 2 without moving the cursor, because the timestamp
            // branch may rewrite this same slot.
            _rParam[startIndex] = (byte)38;
            if (_TimeStamp != null)
            {
                // With a timestamp the high bit of the sub-command is set: 38 | 128 = 166. The |
                // operator yields an int, so Convert.ToByte turns it back into a byte; the
                // unboxing (byte) cast works because slot 2 holds a boxed byte.
                _rParam[startIndex] = Convert.ToByte((byte)_rParam[startIndex] | 128);
                // The timestamp goes in slot 3, which moves every later field up by one slot.
                _rParam[++startIndex] = _TimeStamp;
            }
            // The FIFO flag lands in slot 3 without a timestamp or slot 4 with one. It is stored
            // as the byte value of BooleanParameters TRUE or FALSE, not as a bool.
            if (_AddInFifo)
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.TRUE;
            else
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.FALSE;

            // The remaining fields follow in a fixed order, and Encode receives the array as
            // built, so reordering these lines changes what Encode gets in each position.
            _rParam[++startIndex] = _LsmSerialNum;
            _rParam[++startIndex] = _Instance;
            _rParam[++startIndex] = _Player;
            _rParam[++startIndex] = _Mode;
            // The user ID fills the last slot: index 8 without a timestamp or 9 with one, which is
            // the array length minus one in both cases.
            _rParam[++startIndex] = _userID;
        }
        /// <summary>
        /// method to set OSD in
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Player"></param>
        /// <param name="_IrqIn"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OSDSetIn(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqIn, int _userID, out uint _Ticket)
        {
            // Forwards with a null timestamp, so the built frame takes its 9-slot form and
            // sub-command 49 keeps its high bit clear.
            return OSDSetIn(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, _IrqIn, _userID, out _Ticket);
        }

        /// <summary>
        /// method to set OSD in
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Player"></param>
        /// <param name="_IrqIn"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OSDSetIn(uint _MachineID,
            byte _ApplicationID,
            IpdDataObject.TimeStamp _TimeStamp,
            bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum,
            byte _Instance,
            byte _Player,
            uint _IrqIn,
            int _userID,
            out uint _Ticket)
        {
            // Starts as OK but is overwritten by the Encode result before it is tested.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode function_ret = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] ipc_param = null;

            // Building, encoding, enqueuing and reading back the ticket all sit inside this try.
            // Any exception from them becomes NOT_OK with ticket 0 instead of reaching the caller.
            try
            {
                // Fills rParam with the Set In frame. The ticket is drawn inside this call, so it
                // exists even if Encode fails next.
                this.MakeFrame_CMD_OSD_SET_IN_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                    _Player, _IrqIn, _userID);
                // encode data
                function_ret = base.Encode(false, rParam, out ipc_param);
                // Only an OK encode queues data. Any other code from Encode is passed straight
                // back to the caller unchanged.
                if (function_ret == TorvoLinReturnCode.General.Default.OK)
                {
                    // Hands the encoded bytes, tagged with the target machine and application IDs,
                    // to the parent's outbound queue. This method returns as soon as EnqueueData
                    // returns.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, ipc_param));
                    // Slot 1 holds the ticket stored by the frame builder. The (uint) unboxing
                    // cast succeeds only if that boxed value is exactly a uint; otherwise it
                    // throws into the catch below.
                    _Ticket = (uint)rParam[1]; // return ticket
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // When encoding fails, nothing is queued and the caller gets ticket 0 with the
                    // Encode return code, even though the frame builder already called
                    // GetNextTicket.
                    _Ticket = (uint)0;
                    return function_ret;
                }
            }
            catch (Exception)
            {
                // The out parameter must still be assigned on the exception path, so it is set to
                // 0. The specific exception is dropped in favour of NOT_OK.
                _Ticket = (uint)0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// method to create new OSD set in
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Player"></param>
        /// <param name="_IrqIn"></param>
        /// <param name="_userID"></param>
        private void MakeFrame_CMD_OSD_SET_IN_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqIn, int _userID)
        {
            // Same slot layout as the display-mode frame, with _IrqIn in the slot after the
            // player: 9 slots without a timestamp, 10 with one.
            int startIndex = 0;
            if (_TimeStamp != null)
                _rParam = new object[10];
            else
                _rParam = new object[9];

            _rParam[startIndex++] = (byte)71;  /* Command */
            _rParam[startIndex++] = m_CAVSP_Parent.GetNextTicket(); /* Ticket */
            // Sub-command 49 marks a Set In frame; a timestamp turns it into 49 | 128 = 177.
            _rParam[startIndex] = (byte)49;
            if (_TimeStamp != null)
            {
                _rParam[startIndex] = Convert.ToByte((byte)_rParam[startIndex] | 128);
                // Traced with a timestamp: slot 2 = 177, slot 3 = timestamp, FIFO flag 4, serial
                // 5, instance 6, player 7, _IrqIn 8, user ID 9.
                _rParam[++startIndex] = _TimeStamp;
            }
            // Without a timestamp each field sits one slot lower, from the FIFO flag at 3 to the
            // user ID at 8.
            if (_AddInFifo)
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.TRUE;
            else
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.FALSE;

            _rParam[++startIndex] = _LsmSerialNum;
            _rParam[++startIndex] = _Instance;
            _rParam[++startIndex] = _Player;
            // _IrqIn is boxed as a uint, so its type in the array stays distinct from the
            // byte-typed instance and player before Encode sees it.
            _rParam[++startIndex] = _IrqIn;
            _rParam[++startIndex] = _userID;
        }
        /// <summary>
        /// method to set OSD out
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Player"></param>
        /// <param name="_IrqOut"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OSDSetOut(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqOut, int _userID, out uint _Ticket)
        {
            // Passes a null timestamp, so the Set Out frame uses 9 slots and sub-command 50 keeps
            // its high bit clear.
            return OSDSetOut(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, _IrqOut, _userID, out _Ticket);
        }

        /// <summary>
        /// method to create new CmdOSDSetOut
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Player"></param>
        /// <param name="_IrqOut"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OSDSetOut(uint _MachineID,
            byte _ApplicationID,
            IpdDataObject.TimeStamp _TimeStamp,
            bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum,
            byte _Instance,
            byte _Player,
            uint _IrqOut,
            int _userID,
            out uint _Ticket)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode function_ret = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] ipc_param = null;

            // As in OSDSetIn, this try turns any exception from frame building, encoding or
            // queuing into NOT_OK with ticket 0.
            try
            {
                this.MakeFrame_CMD_OSD_SET_OUT_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                    _Player, _IrqOut, _userID);
                // encode data
                function_ret = base.Encode(false, rParam, out ipc_param);
                // An encode result other than OK is returned as it is, and nothing reaches the
                // parent's queue.
                if (function_ret == TorvoLinReturnCode.General.Default.OK)
                {
                    // The CDataBufferOut pairs the encoded bytes with _MachineID and
                    // _ApplicationID. Those IDs go only into this wrapper; the frame builder never
                    // receives them.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, ipc_param));
                    // Returns the same ticket value that was passed to Encode in slot 1.
                    _Ticket = (uint)rParam[1]; // return ticket
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // Every non-OK return from these command methods comes with ticket 0.
                    _Ticket = (uint)0;
                    return function_ret;
                }
            }
            catch (Exception)
            {
                _Ticket = (uint)0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// method to create new Out SetOut
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Player"></param>
        /// <param name="_IrqOut"></param>
        /// <param name="_userID"></param>
        private void MakeFrame_CMD_OSD_SET_OUT_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, uint _IrqOut, int _userID)
        {
            // The cursor starts at 0; after the command and ticket it rests on slot 2, where the
            // sub-command is written.
            int startIndex = 0;
            // Slot count is 9 for command, ticket, sub-command, FIFO flag, serial, instance,
            // player, _IrqOut and user ID, plus 1 for an optional timestamp.
            if (_TimeStamp != null)
                _rParam = new object[10];
            else
                _rParam = new object[9];

            _rParam[startIndex++] = (byte)71;  /* Command */
            _rParam[startIndex++] = m_CAVSP_Parent.GetNextTicket(); /* Ticket */
            // Sub-command 50 selects Set Out; with a timestamp it becomes 50 | 128 = 178.
            _rParam[startIndex] = (byte)50;
            if (_TimeStamp != null)
            {
                _rParam[startIndex] = Convert.ToByte((byte)_rParam[startIndex] | 128);
                // The pre-increment moves the cursor from 2 to 3 before storing, which leaves the
                // marked sub-command in slot 2 intact.
                _rParam[++startIndex] = _TimeStamp;
            }

            if (_AddInFifo)
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.TRUE;
            else
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.FALSE;

            _rParam[++startIndex] = _LsmSerialNum;
            _rParam[++startIndex] = _Instance;
            _rParam[++startIndex] = _Player;
            // _IrqOut sits at slot 7 without a timestamp or slot 8 with one, boxed as a uint.
            _rParam[++startIndex] = _IrqOut;
            // The user ID closes the frame at slot 8, or at slot 9 when a timestamp is present.
            _rParam[++startIndex] = _userID;
        }
        /// <summary>
        /// method to clear InOut
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Player"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OSDClearInOut(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, int _userID, out uint _Ticket)
        {
            // Null-timestamp form; the clear frame then has 8 slots and sub-command 51.
            return OSDClearInOut(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, _userID, out _Ticket);
        }

        /// <summary>
        /// method to clear InOut
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Player"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OSDClearInOut(uint _MachineID,
            byte _ApplicationID,
            IpdDataObject.TimeStamp _TimeStamp,
            bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum,
            byte _Instance,
            byte _Player,
            int _userID,
            out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode function_ret = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] ipc_param = null;

            // Exceptions from building, encoding or EnqueueData are absorbed here and reported as
            // NOT_OK.
            try
            {
                // Builds the clear frame, which carries nothing after the player except the user
                // ID.
                this.MakeFrame_CMD_OSD_CLEAR_INOUT_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                    _Player, _userID);
                // encode data
                function_ret = base.Encode(false, rParam, out ipc_param);
                // The Encode return code alone decides whether anything is queued for the remote
                // machine.
                if (function_ret == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, ipc_param));
                    // The ticket comes back only on this OK path, after the frame has been handed
                    // to EnqueueData.
                    _Ticket = (uint)rParam[1]; // return ticket
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // The ticket drawn during frame building is not reported here; the caller sees
                    // 0.
                    _Ticket = (uint)0;
                    return function_ret;
                }
            }
            catch (Exception)
            {
                _Ticket = (uint)0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// method to create new clear InOut
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_Player"></param>
        /// <param name="_userID"></param>
        private void MakeFrame_CMD_OSD_CLEAR_INOUT_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, int _userID)
        {
            int startIndex = 0;
            // One slot fewer than Set In or Set Out, because no _Irq value follows the player: 8
            // slots, or 9 with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            _rParam[startIndex++] = (byte)71;  /* Command */
            _rParam[startIndex++] = m_CAVSP_Parent.GetNextTicket(); /* Ticket */
            // Sub-command 51; marked for a timestamp it is 51 | 128 = 179.
            _rParam[startIndex] = (byte)51;
            if (_TimeStamp != null)
            {
                _rParam[startIndex] = Convert.ToByte((byte)_rParam[startIndex] | 128);
                _rParam[++startIndex] = _TimeStamp;
            }
            // The FIFO flag goes in slot 3, or slot 4 after a timestamp.
            if (_AddInFifo)
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.TRUE;
            else
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.FALSE;

            _rParam[++startIndex] = _LsmSerialNum;
            _rParam[++startIndex] = _Instance;
            _rParam[++startIndex] = _Player;
            // The user ID is the last slot, 7 without a timestamp or 8 with one, which matches the
            // 8- or 9-slot array.
            _rParam[++startIndex] = _userID;
        }
        /// <summary>
        /// method to On Air
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_OnOff"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OSDOnAir(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, int _userID, out uint _Ticket)
        {
            // Forwards with a null timestamp; _OnOff is passed through unchanged as a byte.
            return OSDOnAir(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _OnOff, _userID, out _Ticket);
        }

        /// <summary>
        /// method to On Air
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_OnOff"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OSDOnAir(uint _MachineID,
            byte _ApplicationID,
            IpdDataObject.TimeStamp _TimeStamp,
            bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum,
            byte _Instance,
            byte _OnOff,
            int _userID,
            out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode function_ret = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] ipc_param = null;

            // Same guard as the other commands: any exception yields NOT_OK and ticket 0.
            try
            {
                // Builds the on-air frame, which has no player field; _OnOff takes the slot after
                // the instance.
                this.MakeFrame_CMD_OSD_ONAIR_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                    _OnOff, _userID);
                // encode data
                function_ret = base.Encode(false, rParam, out ipc_param);
                // Nothing is queued unless Encode reports OK.
                if (function_ret == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queues the encoded on-air frame for _MachineID and _ApplicationID.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, ipc_param));
                    // The ticket is read back from slot 1 of the frame built above.
                    _Ticket = (uint)rParam[1]; // return ticket
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // The Encode failure code is returned unchanged, with ticket 0.
                    _Ticket = (uint)0;
                    return function_ret;
                }
            }
            catch (Exception)
            {
                // Ticket 0 on the exception path keeps the out parameter assigned, as C# requires.
                _Ticket = (uint)0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// method to create new on air
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_OnOff"></param>
        /// <param name="_userID"></param>
        private void MakeFrame_CMD_OSD_ONAIR_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, int _userID)
        {
            int startIndex = 0;
            // 8 slots: command, ticket, sub-command, FIFO flag, serial, instance, _OnOff and user
            // ID; 9 with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];
            _rParam[startIndex++] = (byte)71;  /* Command */
            _rParam[startIndex++] = m_CAVSP_Parent.GetNextTicket(); /* Ticket */
            // Sub-command 52, or 52 | 128 = 180 with a timestamp.
            _rParam[startIndex] = (byte)52;
            if (_TimeStamp != null)
            {
                _rParam[startIndex] = Convert.ToByte((byte)_rParam[startIndex] | 128);
                _rParam[++startIndex] = _TimeStamp;
            }
            // The FIFO flag is at slot 3, or slot 4 after a timestamp, as a byte value of
            // BooleanParameters.
            if (_AddInFifo)
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.TRUE;
            else
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.FALSE;

            _rParam[++startIndex] = _LsmSerialNum;
            _rParam[++startIndex] = _Instance;
            // _OnOff goes to slot 6, or 7 with a timestamp, as the caller passed it; no range
            // check is made here.
            _rParam[++startIndex] = _OnOff;
            _rParam[++startIndex] = _userID;
        }
        #endregion
        #region TIMELINE

        /// <summary>
        /// method to MergeTimeline
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_MergeArg"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MergeTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, TimelineMergeArg _MergeArg, int _userID, out uint _Ticket)
        {
            // Null-timestamp overload for the merge command; the frame then has 8 slots.
            return MergeTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _MergeArg, _userID, out _Ticket);
        }

        /// <summary>
        /// method to MergeTimeline
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_MergeArg"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MergeTimeline(uint _MachineID,
            byte _ApplicationID,
            IpdDataObject.TimeStamp _TimeStamp,
            bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum,
            byte _Instance,
            TimelineMergeArg _MergeArg,
            int _userID,
            out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode function_ret = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] ipc_param = null;

            // Any exception while building, encoding or queuing the merge frame ends in NOT_OK
            // with ticket 0.
            try
            {
                // Builds the merge frame. The whole _MergeArg object occupies one slot, so turning
                // its contents into bytes is left to Encode.
                this.MakeFrame_CMD_TIMELINE_MERGE(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                    _MergeArg, _userID);
                // encode data
                function_ret = base.Encode(false, rParam, out ipc_param);
                // Only an OK encode lets the merge frame reach the queue.
                if (function_ret == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queues the merge bytes for the target machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, ipc_param));
                    // Returns the ticket stored in slot 1 by MakeFrame_CMD_TIMELINE_MERGE.
                    _Ticket = (uint)rParam[1]; // return ticket
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // Encode failure: the code is passed back and the ticket is reported as 0.
                    _Ticket = (uint)0;
                    return function_ret;
                }
            }
            catch (Exception)
            {
                // Exception path: NOT_OK, ticket 0.
                _Ticket = (uint)0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// method to create new Merge Timeline
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_MergeArg"></param>
        /// <param name="_userID"></param>
        private void MakeFrame_CMD_TIMELINE_MERGE(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, TimelineMergeArg _MergeArg, int _userID)
        {
            int startIndex = 0;
            // 8 slots: command, ticket, sub-command, FIFO flag, serial, instance, _MergeArg and
            // user ID; 9 with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            _rParam[startIndex++] = (byte)71;  /* Command */
            _rParam[startIndex++] = m_CAVSP_Parent.GetNextTicket(); /* Ticket */
            // Sub-command 67; with a timestamp it becomes 67 | 128 = 195.
            _rParam[startIndex] = (byte)67;
            if (_TimeStamp != null)
            {
                // The high bit is set before the timestamp is stored, so slot 2 reads 195 and slot
                // 3 holds the timestamp.
                _rParam[startIndex] = Convert.ToByte((byte)_rParam[startIndex] | 128);
                _rParam[++startIndex] = _TimeStamp;
            }
            if (_AddInFifo)
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.TRUE;
            else
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.FALSE;

            _rParam[++startIndex] = _LsmSerialNum;
            _rParam[++startIndex] = _Instance;
            // _MergeArg is placed as a single element at slot 6, or 7 with a timestamp; a null
            // _MergeArg is stored as null without a check here.
            _rParam[++startIndex] = _MergeArg;
            // The user ID is last, at slot 7 or 8.
            _rParam[++startIndex] = _userID;
        }

        /// <summary>
        /// method to Commit
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_CommitArg"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Commit(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, TimelineCommitArg _CommitArg, int _userID, out uint _Ticket)
        {
            // Null-timestamp overload for the commit command.
            return Commit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _CommitArg, _userID, out _Ticket);
        }

        /// <summary>
        /// method to Commit
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_CommitArg"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Commit(uint _MachineID,
            byte _ApplicationID,
            IpdDataObject.TimeStamp _TimeStamp,
            bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum,
            byte _Instance,
            TimelineCommitArg _CommitArg,
            int _userID,
            out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode function_ret = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] ipc_param = null;

            // Exceptions in building, encoding or queuing the commit frame become NOT_OK with
            // ticket 0.
            try
            {
                // Builds the commit frame; _CommitArg is passed on as one object for Encode to
                // handle.
                this.MakeFrame_CMD_TIMELINE_COMMIT(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                    _CommitArg, _userID);
                // encode data
                function_ret = base.Encode(false, rParam, out ipc_param);
                // The commit frame is queued only when Encode returns OK.
                if (function_ret == TorvoLinReturnCode.General.Default.OK)
                {
                    // Hands the commit bytes to the parent's outbound queue with the machine and
                    // application IDs.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, ipc_param));
                    // Returns the ticket from slot 1 of the commit frame.
                    _Ticket = (uint)rParam[1]; // return ticket
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // The Encode failure code is returned with ticket 0.
                    _Ticket = (uint)0;
                    return function_ret;
                }
            }
            catch (Exception)
            {
                // Exception path: NOT_OK and ticket 0.
                _Ticket = (uint)0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// method to create new timeline commit
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_CommitArg"></param>
        /// <param name="_userID"></param>
        private void MakeFrame_CMD_TIMELINE_COMMIT(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, TimelineCommitArg _CommitArg, int _userID)
        {
            int startIndex = 0;
            // Same 8- or 9-slot shape as the merge frame, with _CommitArg in place of _MergeArg.
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            _rParam[startIndex++] = (byte)71;  /* Command */
            _rParam[startIndex++] = m_CAVSP_Parent.GetNextTicket(); /* Ticket */
            // Sub-command 68; marked for a timestamp it is 68 | 128 = 196.
            _rParam[startIndex] = (byte)68;
            if (_TimeStamp != null)
            {
                // Sets the high bit on slot 2 and then stores the timestamp in slot 3, so every
                // later field moves up by one.
                _rParam[startIndex] = Convert.ToByte((byte)_rParam[startIndex] | 128);
                _rParam[++startIndex] = _TimeStamp;
            }
            // The FIFO flag goes to slot 3, or 4 after a timestamp.
            if (_AddInFifo)
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.TRUE;
            else
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.FALSE;

            _rParam[++startIndex] = _LsmSerialNum;
            _rParam[++startIndex] = _Instance;
            // _CommitArg is stored as one element at slot 6, or 7 with a timestamp.
            _rParam[++startIndex] = _CommitArg;
            // The user ID fills the final slot, 7 or 8.
            _rParam[++startIndex] = _userID;
        }

        /// <summary>
        /// method to call Request GC Progress
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_GCArg"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RequestGCProgress(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, TimelineGrowingClipArg _GCArg, int _userID, out uint _Ticket)
        {
            // Null-timestamp overload for the progress request; the frame then has 8 slots and
            // sub-command 69.
            return RequestGCProgress(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _GCArg, _userID, out _Ticket);
        }

        /// <summary>
        /// method to call Request GC Progress
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_GCArg"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RequestGCProgress(uint _MachineID,
            byte _ApplicationID,
            IpdDataObject.TimeStamp _TimeStamp,
            bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum,
            byte _Instance,
            TimelineGrowingClipArg _GCArg,
            int _userID,
            out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode function_ret = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] ipc_param = null;

            // Exceptions while building, encoding or queuing the request end in NOT_OK with ticket
            // 0.
            try
            {
                // Builds the progress-request frame with _GCArg as one object element.
                this.MakeFrame_CMD_TIMELINE_REQUEST_GC_PROGRESS(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                    _GCArg, _userID);
                // encode data
                function_ret = base.Encode(false, rParam, out ipc_param);
                // Only an OK encode queues the request.
                if (function_ret == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queues the encoded request for the target machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, ipc_param));
                    // Returns the ticket from slot 1 of the request frame.
                    _Ticket = (uint)rParam[1]; // return ticket
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // The Encode failure code is returned with ticket 0.
                    _Ticket = (uint)0;
                    return function_ret;
                }
            }
            catch (Exception)
            {
                // Exception path: NOT_OK and ticket 0.
                _Ticket = (uint)0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// method to create new Timeline Request GC Progress
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_GCArg"></param>
        /// <param name="_userID"></param>
        private void MakeFrame_CMD_TIMELINE_REQUEST_GC_PROGRESS(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, TimelineGrowingClipArg _GCArg, int _userID)
        {
            int startIndex = 0;
            // 8 slots: command, ticket, sub-command, FIFO flag, serial, instance, _GCArg and user
            // ID; 9 with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            _rParam[startIndex++] = (byte)71;  /* Command */
            _rParam[startIndex++] = m_CAVSP_Parent.GetNextTicket(); /* Ticket */
            // Sub-command 69; with a timestamp it becomes 69 | 128 = 197.
            _rParam[startIndex] = (byte)69;
            if (_TimeStamp != null)
            {
                // Marks slot 2 and then stores the timestamp at slot 3.
                _rParam[startIndex] = Convert.ToByte((byte)_rParam[startIndex] | 128);
                _rParam[++startIndex] = _TimeStamp;
            }

            // The FIFO flag is at slot 3, or slot 4 with a timestamp.
            if (_AddInFifo)
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.TRUE;
            else
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.FALSE;

            _rParam[++startIndex] = _LsmSerialNum;
            _rParam[++startIndex] = _Instance;
            // _GCArg goes to slot 6, or 7 with a timestamp, as a single element.
            _rParam[++startIndex] = _GCArg;
            // The user ID is last, at slot 7 or 8.
            _rParam[++startIndex] = _userID;
        }

        /// <summary>
        /// method to call Pull class
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_PullArg"></param>
        /// <param name="_serialNumMaster"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Pull(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, TimelinePullArg _PullArg, int _serialNumMaster,
            int _userID, out uint _Ticket)
        {
            // Forwards with a null timestamp. _serialNumMaster is carried through to the frame,
            // which is why Pull has one more parameter than the other timeline commands.
            return Pull(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _PullArg, _serialNumMaster,
                _userID, out _Ticket);
        }

        /// <summary>
        /// method to call Pull class
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_PullArg"></param>
        /// <param name="_serialNumMaster"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Pull(uint _MachineID,
            byte _ApplicationID,
            IpdDataObject.TimeStamp _TimeStamp,
            bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum,
            byte _Instance,
            TimelinePullArg _PullArg,
            int _serialNumMaster,
            int _userID,
            out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode function_ret = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] ipc_param = null;

            // Any exception while building, encoding or queuing the pull frame becomes NOT_OK with
            // ticket 0.
            try
            {
                // Builds the pull frame, which carries both _PullArg and _serialNumMaster.
                this.MakeFrame_CMD_TIMELINE_PULL(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                    _PullArg, _serialNumMaster, _userID);
                // encode data
                function_ret = base.Encode(false, rParam, out ipc_param);
                // Only an OK encode puts the pull frame on the queue.
                if (function_ret == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queues the pull bytes for _MachineID and _ApplicationID.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, ipc_param));
                    // Returns the ticket from slot 1 of the pull frame.
                    _Ticket = (uint)rParam[1]; // return ticket
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // The Encode failure code is returned with ticket 0.
                    _Ticket = (uint)0;
                    return function_ret;
                }
            }
            catch (Exception)
            {
                // Exception path: NOT_OK and ticket 0.
                _Ticket = (uint)0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// method to create new timeline pull
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_PullArg"></param>
        /// <param name="_serialNumMaster"></param>
        /// <param name="_userID"></param>
        private void MakeFrame_CMD_TIMELINE_PULL(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, TimelinePullArg _PullArg, int _serialNumMaster, int _userID)
        {
            int startIndex = 0;
            // One slot more than the other timeline frames because of _serialNumMaster: 9 slots
            // without a timestamp, 10 with one.
            if (_TimeStamp != null)
                _rParam = new object[10];
            else
                _rParam = new object[9];

            _rParam[startIndex++] = (byte)71;  /* Command */
            _rParam[startIndex++] = m_CAVSP_Parent.GetNextTicket(); /* Ticket */
            // Sub-command 70; with a timestamp it becomes 70 | 128 = 198.
            _rParam[startIndex] = (byte)70;
            if (_TimeStamp != null)
            {
                // Traced with a timestamp: slot 2 = 198, slot 3 = timestamp, FIFO flag 4, serial
                // 5, instance 6, _PullArg 7, _serialNumMaster 8, user ID 9.
                _rParam[startIndex] = Convert.ToByte((byte)_rParam[startIndex] | 128);
                _rParam[++startIndex] = _TimeStamp;
            }
            // Without a timestamp the FIFO flag is at slot 3 and every later field sits one slot
            // lower than in the traced case.
            if (_AddInFifo)
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.TRUE;
            else
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.FALSE;

            _rParam[++startIndex] = _LsmSerialNum;
            _rParam[++startIndex] = _Instance;
            // _PullArg is stored as one element, at slot 6 or 7.
            _rParam[++startIndex] = _PullArg;
            // _serialNumMaster is stored as a boxed int between _PullArg and the user ID, at slot
            // 7 or 8.
            _rParam[++startIndex] = _serialNumMaster;
            // The user ID ends the frame at slot 8, or 9 with a timestamp, which matches the 9- or
            // 10-slot array.
            _rParam[++startIndex] = _userID;
        }
        /// <summary>
        /// method to set E2A
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_OnOff"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetE2A(uint _MachineID, byte _ApplicationID, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, int _userID, out uint _Ticket)
        {
            // Null-timestamp overload; _OnOff passes through unchanged to the E2A frame.
            return SetE2A(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _OnOff, _userID, out _Ticket);
        }

        /// <summary>
        /// method to set E2A
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_OnOff"></param>
        /// <param name="_userID"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetE2A(uint _MachineID, byte _ApplicationID,
            IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
            byte _OnOff, int _userID, out uint _Ticket)
        {
            // The flow is the same as the other commands even though the parameters are laid out
            // on fewer lines.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode function_ret = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] ipc_param = null;

            // Exceptions while building, encoding or queuing the E2A frame become NOT_OK with
            // ticket 0.
            try
            {
                // Builds the E2A frame; like the on-air frame, it has _OnOff in the slot after the
                // instance.
                this.MakeFrame_CMD_TIMELINE_SET_E2A(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                    _OnOff, _userID);
                // encode data
                function_ret = base.Encode(false, rParam, out ipc_param);
                // Only an OK encode queues the E2A frame.
                if (function_ret == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queues the encoded E2A frame for the target machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, ipc_param));
                    // Returns the ticket from slot 1 of the E2A frame.
                    _Ticket = (uint)rParam[1]; // return ticket
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // The Encode failure code is returned with ticket 0.
                    _Ticket = (uint)0;
                    return function_ret;
                }
            }
            catch (Exception)
            {
                // Exception path: NOT_OK and ticket 0.
                _Ticket = (uint)0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// method to create new timeline set E2A
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_TimeStamp"></param>
        /// <param name="_AddInFifo"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_Instance"></param>
        /// <param name="_OnOff"></param>
        /// <param name="_userID"></param>
        private void MakeFrame_CMD_TIMELINE_SET_E2A(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo,
            IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _OnOff, int _userID)
        {
            int startIndex = 0;
            // 8 slots: command, ticket, sub-command, FIFO flag, serial, instance, _OnOff and user
            // ID; 9 with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            _rParam[startIndex++] = (byte)71;  /* Command */
            _rParam[startIndex++] = m_CAVSP_Parent.GetNextTicket(); /* Ticket */
            // Sub-command 72; with a timestamp it becomes 72 | 128 = 200, which still fits in a
            // byte, so Convert.ToByte does not throw.
            _rParam[startIndex] = (byte)72;
            if (_TimeStamp != null)
            {
                // Sets the high bit on slot 2 and then puts the timestamp at slot 3.
                _rParam[startIndex] = Convert.ToByte((byte)_rParam[startIndex] | 128);
                _rParam[++startIndex] = _TimeStamp;
            }
            // The FIFO flag goes to slot 3, or 4 after a timestamp.
            if (_AddInFifo)
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.TRUE;
            else
                _rParam[++startIndex] = (byte)IpdDataObject.Classes.BooleanParameters.FALSE;

            _rParam[++startIndex] = _LsmSerialNum;
            _rParam[++startIndex] = _Instance;
            // _OnOff is stored as given at slot 6, or 7 with a timestamp.
            _rParam[++startIndex] = _OnOff;
            // The user ID is the final slot, 7 or 8, the array length minus one.
            _rParam[++startIndex] = _userID;
        }
        #endregion
    }
}
