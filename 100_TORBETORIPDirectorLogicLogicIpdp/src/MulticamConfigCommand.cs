/*
 * Builds multicam configuration requests, queues them for a target machine and application, and
 * routes incoming frames of this family to listeners. Each public send method calls a private
 * MakeFrame_ helper, which fills an object array with the family byte, a ticket from the parent,
 * the command byte and then the payload. The send method passes that array to the inherited
 * Encode, wraps the resulting bytes in an outgoing buffer and hands the buffer to the parent's
 * queue. The ticket at index 1 is given back to the caller so that a later reply can be matched to
 * its request. The V1 overloads that take a time stamp set bit 7 of the command byte and put the
 * stamp ahead of any payload.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Both this class and the base encoder hold the same parent, and all ticket numbering, queuing
    /// and SetConfig's sent-command record go through it.
    /// </summary>
    [Serializable]
    class MulticamConfigCommand : IpdpEncoder, ILogicMulticamConfigCommand
    {
        // Family byte of these frames (FAMILLE_NUM of the older CAVSP part 008).
        private const byte Ipdp_TicketCommand = 0x27;

        /// <summary>
        /// Flags ORed into the command byte at index 2. With 0x80 set, request code 23 goes out as
        /// 151, and the time stamp object then takes index 3 of the parameter array.
        /// </summary>
        private static class ePropertyBitIpdpCommandType
        {
            // Bit 7 of the command byte: a time stamp follows.
            internal const byte IPDP_TYPE_HAS_TIMESTAMP = 0x80;
        }

        // Command codes of this family (values as in the older CAVSP part 008).
        internal static class IpdpCommandType
        {
            /// <summary>
            /// Request codes written at index 2 of the parameter array. Only the V1 codes 22 to 24
            /// have builders that accept a time stamp.
            /// </summary>
            internal const byte CMD_GET_CONFIG = 3, CMD_SET_CONFIG = 4, CMD_GET_MULTICAM_ACTIVE_CONFIG_V1 = 22,
                CMD_GET_MULTICAM_CONFIG_LIST_V1 = 23, CMD_SET_MULTICAM_ACTIVE_CONFIG_V1 = 24;
        }

        /// <summary>
        /// Set once in the constructor and used by every send method for tickets and queuing.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        /// <summary>
        /// Gives the same parent to the base encoder and keeps a reference of its own for the send
        /// methods.
        /// </summary>
        public MulticamConfigCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// Routes an incoming frame by its command byte and raises the data event or the error
        /// event on the shared multicam command static. A code the switch does not list sets
        /// IPDP_UNKNOWN_REPLY_TYPE, which skips the data event and leads to the error path and a
        /// false return.
        /// </summary>
        public Boolean DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<Object[]> rc_Decode = new ReturnCodeGeneric<Object[]>(ReturnCode.OK, null);
            Object[] _param = null;
            // Checked before any decoding, so a frame nobody would receive is reported as handled
            // (true) at no cost.
            if (!LogicStaticInternal.Instance.MulticamConfigCommandStatic.IsSomeoneListeningDataReceived())
            {
                return (true);
            }

            switch (_CDataBufferIn.Commande)
            {

                default:
                    rc_Decode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The data event fires only when the decode status is OK. The message info carries the
            // machine, application, time stamp and ticket, so a listener can match it to the
            // ticket a send method returned.
            if ((LogicStaticInternal.Instance.MulticamConfigCommandStatic.IsSomeoneListeningDataReceived()) && ((ReturnCode)rc_Decode == ReturnCode.OK))
            {
                LogicStaticInternal.Instance.MulticamConfigCommandStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, new Object[] {
                    LogicFactoryInternal.Instance.CreateILogicMsgInfo(m_LogType, _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), _param }));
                return (true);
            }

            if (LogicStaticInternal.Instance.MulticamConfigCommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // On failure the parameter array is replaced by the return code alone, so error
                // listeners get the status instead of data.
                _param = new Object[] { rc_Decode };

                LogicStaticInternal.Instance.MulticamConfigCommandStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, new Object[] {
                    LogicFactoryInternal.Instance.CreateILogicMsgInfo(m_LogType, _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), _param }));
            }
            // False marks the frame as not decoded, whether or not an error listener was told.
            return (false);


        }

        //
        // Get the current configuration on machine with ID _MachineID
        //
        public ReturnCode GetConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket)
        {
            // If building, encoding or queuing throws, the exception is logged and the method
            // returns NOT_OK with ticket 0.
            ReturnCode retcode;

            try
            {
                Object[] _param = null;
                Byte[] _ptFrameOut = null;
                // false requests a plain read, so the count field holds only the number of
                // configured tags.
                MakeFrame_CMD_GET_CONFIG(out _param, false);
                ReturnCodeGeneric<Byte[]> rcEncode = Encode(false, _param);
                // ReturnCodeGeneric converts to bool for this test. On failure its code is handed
                // back to the caller unchanged.
                if (rcEncode)
                {
                    _ptFrameOut = rcEncode.ReturnValue;
                    IInfraDataBufferOut _CDataBufferOut = InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(m_LogType, _MachineID, ConvertSocketStaticType(_ApplicationID), _ptFrameOut);

                    // The frame is only queued here. The reply comes back later carrying the same
                    // ticket.
                    m_LogicIpdp_Parent.EnqueueData(_CDataBufferOut);

                    // Index 1 holds the ticket the frame builder drew from the parent, and handing
                    // it back lets the caller match the reply.
                    _Ticket = (uint)_param[1];
                    retcode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    retcode = rcEncode;
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, e);
                _Ticket = 0;
                retcode = ReturnCode.NOT_OK;
            }
            return (retcode);
        }

        // Get the current configuration on machine with ID _MachineID.
        // And ask for a ChangeConfigMulticamRespond if an IDP on a different machine change the configuration
        //   
        public ReturnCode GetConfigAndNotifyChangeOnlyToThisMachineId(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket)
        {
            ReturnCode retcode;

            try
            {
                Object[] _param = null;
                Byte[] _ptFrameOut = null;
                // true sets the top bit of the count field, which asks the target to report
                // configuration changes made from another machine back to this machine.
                MakeFrame_CMD_GET_CONFIG(out _param, true);
                ReturnCodeGeneric<Byte[]> rcEncode = Encode(false, _param);
                if (rcEncode)
                {
                    _ptFrameOut = rcEncode.ReturnValue;
                    IInfraDataBufferOut _CDataBufferOut = InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(m_LogType, _MachineID, ConvertSocketStaticType(_ApplicationID), _ptFrameOut);

                    m_LogicIpdp_Parent.EnqueueData(_CDataBufferOut);

                    _Ticket = (uint)_param[1];
                    retcode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    retcode = rcEncode;
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, e);
                _Ticket = 0;
                retcode = ReturnCode.NOT_OK;
            }

            return (retcode);
        }

        /// <summary>
        /// Lays out the array as family, ticket, command, count, then one tag per slot, with one
        /// slot for each entry of the shared ConfigTags list, so the request always asks for every
        /// configured tag. Example: 3 tags without notify give a 7-slot array whose count is 3.
        /// With notify the count becomes 0x80000003 and the tag slots stay the same.
        /// </summary>
        private void MakeFrame_CMD_GET_CONFIG(out Object[] _rParam, bool notifyThisMachineId)
        {
            try
            {
                int idxParam = 0;
                _rParam = new Object[4 + DAStatic.Instance.IDAConfigStatic.ConfigTags.Length];

                _rParam[idxParam] = (byte)Ipdp_TicketCommand;             // I [1..2] : DWORD
                _rParam[idxParam + 1] = m_LogicIpdp_Parent.GetNextTicket();

                _rParam[idxParam + 2] = (byte)IpdpCommandType.CMD_GET_CONFIG;      // C [3]  : BYTE
                uint nb_Param = (uint)DAStatic.Instance.IDAConfigStatic.ConfigTags.Length;
                if (notifyThisMachineId)
                {
                    // Bit 31 carries the notify request and the low bits still give the count, so
                    // 2 tags become 0x80000002.
                    uint notifyThisMachineIdParam =  (nb_Param | 0x80000000);
                    _rParam[idxParam + 3] = notifyThisMachineIdParam;
                }
                else
                {
                    _rParam[idxParam + 3] = nb_Param;              // nb parameters [4] : Byte
                }
                idxParam = 4;

                for (int i = 0; i < DAStatic.Instance.IDAConfigStatic.ConfigTags.Length; i++)
                {
                    DACONFIGPARAM config_Index = DAStatic.Instance.IDAConfigStatic.ConfigTags[i];
                    // Enum.GetName returns null for a value with no name, and a null in this
                    // concatenation shows up as empty text in the log.
                    InfraStaticPublic.Instance.Log.AddLog(IpdpEncoder.m_LogType, "Asking config tag: " + Enum.GetName(typeof(DACONFIGPARAM), config_Index) + "  = " + (uint)config_Index);
                    // Tags start at index 4, right after the count, in the same order as
                    // ConfigTags.
                    _rParam[idxParam + i] = (uint)config_Index;
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, e);
                // On failure the out array is empty and has no ticket at index 1.
                _rParam = new Object[] { };
            }
        }


        //
        // Set config
        //
        public ReturnCode SetConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, List<IDAConfigTag> _configElems)
        {
            // Unlike the get methods, this returns no ticket. After a successful queue it records
            // the request with the parent through AddfieldSelectorCommandSend, passing the ticket,
            // machine, application and family byte.
            ReturnCode retcode;

            try
            {
                Object[] _param = null;
                Byte[] _ptFrameOut = null;
                Byte[] _dataSended;
                MakeFrame_CMD_SET_CONFIG(_configElems, out _param);
                ReturnCodeGeneric<Byte[]> rcEncode = Encode(false, _param);
                if (rcEncode)
                {
                    _ptFrameOut = rcEncode.ReturnValue;
                    IInfraDataBufferOut _CDataBufferOut = InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(m_LogType, _MachineID, ConvertSocketStaticType(_ApplicationID), _ptFrameOut);

                    m_LogicIpdp_Parent.EnqueueData(_CDataBufferOut);

                    _dataSended = new Byte[] { };
                    // The record is made only after the frame has been queued. When encoding
                    // fails, nothing is registered.
                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((uint)_param[1], _dataSended, _MachineID, _ApplicationID, (byte)Ipdp_TicketCommand, new Object[] { }));

                    uint _ticket = (uint)_param[1];
                    retcode = ReturnCode.OK;
                }
                else
                {
                    retcode = rcEncode;
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, e);
                retcode = ReturnCode.NOT_OK;
            }

            return (retcode);
        }

        //
        // Make Frame Set Config
        //
        private void MakeFrame_CMD_SET_CONFIG(List<IDAConfigTag> _configElems, out Object[] _rParam)
        {
            // Uses the same header layout as the get request, but each slot after the count holds
            // an IDAConfigTag object, which Encode serializes. The count is the length of the
            // list. A null list throws on the first access to Count, and the catch then returns an
            // empty array.
            try
            {
                int idxParam = 0;
                _rParam = new Object[4 + _configElems.Count];
                
                _rParam[idxParam] = (byte)Ipdp_TicketCommand;     // I   
                _rParam[idxParam + 1] = m_LogicIpdp_Parent.GetNextTicket();

                _rParam[idxParam + 2] = (byte)IpdpCommandType.CMD_SET_CONFIG; 
                _rParam[idxParam + 3] = (uint)_configElems.Count;   
                idxParam = 4;
                for (int i = 0; i < _configElems.Count; i++)
                {
                    _rParam[idxParam + i] = _configElems[i];
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, e);
                _rParam = new Object[] { };
            }
        }




        // =========  ACTIVE CONFIG  ===

        //
        // Get Active Multicam Config (For V1 Protocol)
        //
        public ReturnCode GetMulticamActiveConfig(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, out UInt32 _Ticket)
        {
            // Passing null selects the three-slot frame with the plain command byte 22.
            return GetMulticamActiveConfig(_MachineID, _ApplicationID, null, out _Ticket);
        }


        //
        // Get Active Multicam Config (For V1 Protocol)
        //
        public ReturnCode GetMulticamActiveConfig(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            // Follows the same send path as GetConfig, except that exceptions are caught without
            // logging and give NOT_OK with ticket 0.
            ReturnCode retcode;
            Object[] _param = null;
            Byte[] _ptFrameOut = null;

            try
            {
                MakeFrame_CMD_GET_MULTICAM_ACTIVE_CONFIG_V1(out _param, _TimeStamp);
                ReturnCodeGeneric<Byte[]> rcEncode = Encode(false, _param);
                if (rcEncode)
                {
                    _ptFrameOut = rcEncode.ReturnValue;
                    IInfraDataBufferOut _CDataBufferOut = InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(m_LogType, _MachineID, ConvertSocketStaticType(_ApplicationID), _ptFrameOut);

                    m_LogicIpdp_Parent.EnqueueData(_CDataBufferOut);

                    _Ticket = (uint)_param[1];
                    retcode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    retcode = rcEncode;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;
                retcode = ReturnCode.NOT_OK;
            }

            return (retcode);
        }

        /// <summary>
        /// Builds three slots (family, ticket, command), or four when a time stamp is given.
        /// Example: with a stamp, command 22 becomes 22 | 0x80 = 150 and the stamp goes to index 3.
        /// The cast to the concrete TimeStamp type throws InvalidCastException for any other
        /// ILogicTimeStamp class, and the caller's catch turns that into NOT_OK.
        /// </summary>
        private void MakeFrame_CMD_GET_MULTICAM_ACTIVE_CONFIG_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp)
        {
            int idxParam = 0;

            if (_TimeStamp != null)
                _rParam = new Object[4];
            else
                _rParam = new Object[3];

            _rParam[idxParam] = (byte)Ipdp_TicketCommand;     // I   
            _rParam[idxParam + 1] = m_LogicIpdp_Parent.GetNextTicket();


            _rParam[idxParam + 2] = (byte)IpdpCommandType.CMD_GET_MULTICAM_ACTIVE_CONFIG_V1;
            if (_TimeStamp != null)
            {
                _rParam[idxParam + 2] = (byte)((byte)_rParam[idxParam + 2] | (byte)ePropertyBitIpdpCommandType.IPDP_TYPE_HAS_TIMESTAMP);
                _rParam[idxParam + 3] = (TimeStamp)_TimeStamp;
                idxParam++;
            }
            
        }


        //
        // Get Multicam Config List (For V1 Protocol)
        //
        public ReturnCode GetMulticamConfigList(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, out UInt32 _Ticket)
        {
            // Passing null selects the three-slot frame with the plain command byte 23.
            return GetMulticamConfigList(_MachineID, _ApplicationID, null , out _Ticket);
        }
        
        //
        // Get Multicam Config List (For V1 Protocol)
        //
        public ReturnCode GetMulticamConfigList(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            // Follows the same send and failure path as GetMulticamActiveConfig: ticket 0 and the
            // encoder's code, or NOT_OK, when the request is not queued.
            ReturnCode retcode = ReturnCode.OK;
            Object[] _param = null;
            Byte[] _ptFrameOut = null;

            try
            {
                MakeFrame_CMD_GET_MULTICAM_CONFIG_LIST_V1(out _param, _TimeStamp);
                ReturnCodeGeneric<Byte[]> rcEncode = Encode(false, _param);
                if (rcEncode)
                {
                    _ptFrameOut = rcEncode.ReturnValue;
                    IInfraDataBufferOut _CDataBufferOut = InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(m_LogType, _MachineID, ConvertSocketStaticType(_ApplicationID), _ptFrameOut);

                    m_LogicIpdp_Parent.EnqueueData(_CDataBufferOut);

                    _Ticket = (uint)_param[1];
                    retcode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    retcode = rcEncode;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;
                retcode = ReturnCode.NOT_OK;
            }

            return (retcode);
        }

        /// <summary>
        /// Uses the same layout as the active-config request, with code 23. With a stamp the
        /// command byte is 23 | 0x80 = 151 and the array has four slots.
        /// </summary>
        private void MakeFrame_CMD_GET_MULTICAM_CONFIG_LIST_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp)
        {
            int idxParam = 0;

            if (_TimeStamp != null)
                _rParam = new Object[4];
            else
                _rParam = new Object[3];

            _rParam[idxParam] = (byte)Ipdp_TicketCommand;     // I   
            _rParam[idxParam + 1] = m_LogicIpdp_Parent.GetNextTicket();


            _rParam[idxParam + 2] = (byte)IpdpCommandType.CMD_GET_MULTICAM_CONFIG_LIST_V1;
            if (_TimeStamp != null)
            {
                _rParam[idxParam + 2] = (byte)((byte)_rParam[idxParam + 2] | (byte)ePropertyBitIpdpCommandType.IPDP_TYPE_HAS_TIMESTAMP);
                _rParam[idxParam + 3] = (TimeStamp)_TimeStamp;
                idxParam++;
            }
        }



        //
        // Set Active Multicam Config (For V1 Protocol)
        //
        public ReturnCode SetMulticamActiveConfig(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _activeConfig, UInt32 _nbRec, UInt32 _nbPlay, UInt32 _nbMonos, out UInt32 _Ticket)
        {
            // Passing null sends the four values without a time stamp, in a 7-slot frame.
            return SetMulticamActiveConfig(_MachineID, _ApplicationID, null, _activeConfig, _nbRec, _nbPlay, _nbMonos, out _Ticket);
        }

        //
        // Set Active Multicam Config (For V1 Protocol)
        //
        public ReturnCode SetMulticamActiveConfig(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, UInt32 _activeConfig, UInt32 _nbRec, UInt32 _nbPlay, UInt32 _nbMonos, out UInt32 _Ticket)
        {
            // Exceptions from the builder, such as a failed time stamp cast, are caught without
            // logging and give NOT_OK with ticket 0.
            ReturnCode retcode = ReturnCode.OK;
            Object[] _param = null;
            Byte[] _ptFrameOut = null;

            try
            {
                MakeFrame_CMD_SET_MULTICAM_ACTIVE_CONFIG_V1(out _param, _TimeStamp, _activeConfig, _nbRec, _nbPlay, _nbMonos);
                ReturnCodeGeneric<Byte[]> rcEncode = Encode(false, _param);
                if (rcEncode)
                {
                    _ptFrameOut = rcEncode.ReturnValue;
                    IInfraDataBufferOut _CDataBufferOut = InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(m_LogType, _MachineID, ConvertSocketStaticType(_ApplicationID), _ptFrameOut);

                    m_LogicIpdp_Parent.EnqueueData(_CDataBufferOut);

                    _Ticket = (uint)_param[1];
                    retcode = ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    retcode = rcEncode;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;
                retcode = ReturnCode.NOT_OK;
            }

            return (retcode);
        }

        /// <summary>
        /// Lays out the header, the optional stamp, then activeConfig, nbRec, nbPlay and nbMonos as
        /// uint. Without a stamp the four values sit at indices 3 to 6 of 7 slots; with a stamp
        /// they sit at 4 to 7 of 8 slots.
        /// </summary>
        private void MakeFrame_CMD_SET_MULTICAM_ACTIVE_CONFIG_V1(out Object[] _rParam,ILogicTimeStamp _TimeStamp, UInt32 _activeConfig, UInt32 _nbRec, UInt32 _nbPlay, UInt32 _nbMonos)
        {
            int idxParam = 0;

            if (_TimeStamp != null)
                _rParam = new Object[8];
            else
                _rParam = new Object[7];

            _rParam[idxParam] = (byte)Ipdp_TicketCommand;     // I   
            _rParam[idxParam + 1] = m_LogicIpdp_Parent.GetNextTicket();


            _rParam[idxParam + 2] = (byte)IpdpCommandType.CMD_SET_MULTICAM_ACTIVE_CONFIG_V1;
            if (_TimeStamp != null)
            {
                _rParam[idxParam + 2] = (byte)((byte)_rParam[idxParam + 2] | (byte)ePropertyBitIpdpCommandType.IPDP_TYPE_HAS_TIMESTAMP);
                _rParam[idxParam + 3] = (TimeStamp)_TimeStamp;
                // Moving the index on by one keeps the values after the stamp. Without this step,
                // activeConfig would overwrite the stamp at index 3 and the last slot would stay
                // null.
                idxParam++;
            }
            // The payload offsets count from idxParam, so the same four lines work with or without
            // a stamp.
            _rParam[idxParam + 3] = _activeConfig;
            _rParam[idxParam + 4] = _nbRec;
            _rParam[idxParam + 5] = _nbPlay;
            _rParam[idxParam + 6] = _nbMonos;
        }

    }
}
