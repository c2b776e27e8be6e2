/*
 * Builds GPI and TTL GPI request frames for a multicam machine, sends them over the IPDP link, and
 * reports replies to listeners on MulticamGPICommandStatic. Each public request method follows the
 * same path: a MakeFrame helper fills an object array with command byte 38, a ticket from the
 * parent and a sub-command byte. Encode then turns that array into bytes, and the parent's
 * EnqueueData queues the outgoing buffer. The three GET requests also record a field selector with
 * the parent under the same ticket. Every request returns that ticket through its out parameter,
 * or 0 on failure. Overloads without a timestamp forward a null timestamp, which yields the
 * shorter frame.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    internal class MulticamGPICommand : IpdpEncoder, ILogicMulticamGPICommand
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Parent used to draw tickets, queue outgoing buffers and record sent field selectors; the
        /// same object is also handed to the IpdpEncoder base.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        #endregion



        #region CONSTRUCTOR / DESTRUCTOR

        public MulticamGPICommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            this.m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #endregion




        #region DATA HANDLING

        /// <summary>
        /// This method is called when data has been receive on the socket. The IPDP panel uses this method to post the respond.
        /// </summary>
        /// <param name="_CDataBufferIn">Data buffer received on the socket</param>
        /// <returns>false if error posting reply</returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // A plain ReturnCode here, so the error event below carries a ReturnCode rather than a
            // ReturnCodeGeneric as in the reply handlers.
            ReturnCode L_ResultDecodedMsg = ReturnCode.OK;

            object[] L_Result = null;

            //***********************************************************************
            // CHECK LISTENER
            //***********************************************************************
            // We ask here to be confirm that someone is waiting for the reply of the 
            // command we have send previously
            if (!LogicStaticInternal.Instance.MulticamGPICommandStatic.IsSomeoneListeningDataReceived())
                return true;

            //***********************************************************************
            // IDENTIFY MESSAGE
            //***********************************************************************
            switch (_CDataBufferIn.Commande)
            {
                default:
                    L_ResultDecodedMsg = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            //***********************************************************************
            // NOTIFY REPLY
            //***********************************************************************
            if (LogicStaticInternal.Instance.MulticamGPICommandStatic.IsSomeoneListeningDataReceived() && (L_ResultDecodedMsg == ReturnCode.OK))
            {
                // Same event shape as the other reply handlers: command code, a message info built
                // from the buffer's machine, application, timestamp and ticket, and L_Result.
                LogicStaticInternal.Instance.MulticamGPICommandStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), L_Result));
                return true;
            }

            //***********************************************************************
            // NOTIFY ERROR
            //***********************************************************************
            if (LogicStaticInternal.Instance.MulticamGPICommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // One-element array carrying the return code to error listeners.
                L_Result = new object[1];
                L_Result[0] = L_ResultDecodedMsg;

                LogicStaticInternal.Instance.MulticamGPICommandStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), L_Result));
            }
            // False whenever the reply was not delivered through the data event, even if an error
            // listener was notified.
            return false;
        }
        #endregion




        #region [CMD_GET_GPI_IN_INFO]

        /// <summary>
        /// Forwards a null timestamp, so the four-element frame without a timestamp slot is built.
        /// </summary>
        public ReturnCode GetGpiInfoIn(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _mask, out uint _Ticket)
        {
            return GetGpiInfoIn(_MachineID, _ApplicationID, (ILogicTimeStamp)null, _mask, out _Ticket);
        }

        /// <summary>
        /// GET request for GPI input info. Example: with no timestamp and mask 0x03, the frame is
        /// {38, ticket, 1, 0x03}. After a successful encode it is queued, the selector {0x03} is
        /// recorded under the ticket, and the ticket is returned with OK.
        /// </summary>
        public ReturnCode GetGpiInfoIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _mask, out uint _Ticket)
        {
            //***********************************************************************
            // AFFECT RESULT VALUE
            //***********************************************************************
            ReturnCode L_Result = ReturnCode.OK;


            //***********************************************************************
            // CREATE DATA TO SEND
            //***********************************************************************
            object[] L_OObjects = null;


            //---------------------------------------------------------------
            // CHECK INPUTS
            //---------------------------------------------------------------

            // NO TEST


            byte[] L_Result_Encoding = null;
            // Holds the one-byte selector recorded with the parent after the send.
            byte[] L_OSelector = null;

            // Framing, encoding, queueing and registration all sit inside the try, so any
            // exception ends in NOT_OK with a ticket of 0. That includes the unboxing casts of
            // slot 1, which need GetNextTicket's value to be a boxed uint.
            try
            {
                //---------------------------------------------------------------
                // FRAME THE COMMAND
                //---------------------------------------------------------------
                MakeFrame_CMD_GET_GPI_IN_INFO(out L_OObjects, _TimeStamp, _mask);

                //---------------------------------------------------------------
                // ENCODE THE COMMAND
                //---------------------------------------------------------------
                ReturnCodeGeneric<byte[]> L_rEncodeCommand = Encode(false, L_OObjects);
                // The generic encode result is assigned as a ReturnCode, and only that code
                // decides whether anything is sent.
                L_Result = L_rEncodeCommand;

                //---------------------------------------------------------------
                // SEND DATA
                //---------------------------------------------------------------
                if (L_Result == ReturnCode.OK)
                {
                    //---------------------------------------------------------------
                    // SEND DATA
                    //---------------------------------------------------------------
                    L_Result_Encoding = L_rEncodeCommand.ReturnValue;

                    // The outgoing buffer is tagged "LogicIpdp" and addressed by machine id and by
                    // the application id converted through the base class.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), L_Result_Encoding));

                    //---------------------------------------------------------------
                    // REGISTER REQUEST
                    //---------------------------------------------------------------
                    L_OSelector = new byte[1];
                    L_OSelector[0] = _mask;

                    // Recorded only after the data is queued. The record uses the ticket read back
                    // from frame slot 1, the mask as a one-byte selector, machine and application
                    // ids, and command byte 38, the same value as frame slot 0.
                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((uint)L_OObjects[1], L_OSelector, _MachineID, _ApplicationID, (byte)38));

                    //---------------------------------------------------------------
                    // RETURN RESULT
                    //---------------------------------------------------------------
                    _Ticket = (uint)L_OObjects[1];
                    // OK only when encoding succeeded and the queue and registration calls
                    // returned without throwing.
                    return ReturnCode.OK;
                }
                else
                {
                    // An encode failure keeps its own return code instead of NOT_OK; the out
                    // ticket must still be assigned, so 0 is used.
                    _Ticket = 0;
                    return L_Result;
                }
            }
            catch (Exception Exc)
            {
                // The exception itself is not kept; callers see only NOT_OK.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// CMD_GET_GPI_IN_INFO
        /// </summary>
        /// <param name="_TimeStamp"></param>
        /// <param name="_mask"></param>
        private void MakeFrame_CMD_GET_GPI_IN_INFO(out object[] _rParam, ILogicTimeStamp _TimeStamp, byte _mask)
        {
            // Offset that shifts the payload one slot to the right when a timestamp is inserted.
            int I_Index = 0;

            //***********************************************************************
            // CREATE DATA TO SEND
            //***********************************************************************
            if (_TimeStamp == null)
                _rParam = new object[4];
            else
                _rParam = new object[5];

            //***********************************************************************
            // PASS COMMAND ATTRIBUTE
            //***********************************************************************
            _rParam[I_Index] = (byte)38;
            // Slot 1 holds the ticket; the caller reads it back from this index to return and
            // record it, so its position must not change.
            _rParam[I_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Sub-command 1 is the GPI input GET within command 38.
            _rParam[I_Index + 2] = (byte)1;

            if (_TimeStamp != null)
            {
                // With a timestamp the sub-command byte gets its 0x80 bit set (1 becomes 0x81,
                // i.e. 129) and the timestamp takes slot 3.
                _rParam[I_Index + 2] = Convert.ToByte((byte)_rParam[I_Index + 2] | 0x80);
                _rParam[I_Index + 3] = _TimeStamp;
                // After the increment the mask lands in slot 4 of the five-element array instead
                // of slot 3 of the four-element one.
                I_Index++;
            }

            _rParam[I_Index + 3] = _mask;
        }
        #endregion



        #region [CMD_SET_GPI_IN_INFO]

        /// <summary>
        /// Forwards a null timestamp, giving the five-element frame.
        /// </summary>
        public ReturnCode SetGpiInfoIn(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAInfoGPIIns _InfoGPIIns, out uint _Ticket)
        {
            return SetGpiInfoIn(_MachineID, _ApplicationID, (ILogicTimeStamp)null, _InfoGPIIns, out _Ticket);
        }

        /// <summary>
        /// SET request for GPI input info. Unlike the GET requests it records no field selector
        /// with the parent. Framing reads _InfoGPIIns inside the try, so a null object or an empty
        /// FieldSelector throws and returns NOT_OK with ticket 0 before anything is queued.
        /// </summary>
        public ReturnCode SetGpiInfoIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDAInfoGPIIns _InfoGPIIns, out uint _Ticket)
        {
            //***********************************************************************
            // AFFECT RESULT VALUE
            //***********************************************************************   
            ReturnCode L_Result = ReturnCode.OK;


            //***********************************************************************
            // CREATE DATA TO SEND
            //***********************************************************************
            object[] L_OObjects = null;


            //---------------------------------------------------------------
            // CHECK INPUTS
            //---------------------------------------------------------------

            // NO TEST


            byte[] L_Result_Encoding = null;

            try
            {
                //---------------------------------------------------------------
                // FRAME THE COMMAND
                //---------------------------------------------------------------
                MakeFrame_CMD_SET_GPI_IN_INFO(out L_OObjects, _TimeStamp, _InfoGPIIns);

                //---------------------------------------------------------------
                // ENCODE THE COMMAND
                //---------------------------------------------------------------
                ReturnCodeGeneric<byte[]> L_rEncodeCommand = Encode(false, L_OObjects);
                // As in the GET methods, a failed encode skips the send and returns its own code.
                L_Result = L_rEncodeCommand;

                //---------------------------------------------------------------
                // SEND DATA
                //---------------------------------------------------------------
                if (L_Result == ReturnCode.OK)
                {
                    //---------------------------------------------------------------
                    // SEND DATA
                    //---------------------------------------------------------------
                    L_Result_Encoding = L_rEncodeCommand.ReturnValue;

                    // Only the encoded bytes are queued; the ticket is returned without any
                    // selector record.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), L_Result_Encoding));

                    //---------------------------------------------------------------
                    // RETURN RESULT
                    //---------------------------------------------------------------
                    _Ticket = (uint)L_OObjects[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return L_Result;
                }
            }
            catch (Exception Exc)
            {
                // The exception is swallowed and the ticket reset to 0, as in every request method
                // here.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// CMD_SET_GPI_IN_INFO
        /// </summary>
        /// <param name="_TimeStamp"></param>
        /// <param name="_InfoGPIIns"></param>      
        private void MakeFrame_CMD_SET_GPI_IN_INFO(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDAInfoGPIIns _InfoGPIIns)
        {
            // Builds {38, ticket, 2, selector, info}, or with a timestamp {38, ticket, 0x82,
            // timestamp, selector, info}.
            int I_Index = 0;

            //***********************************************************************
            // CREATE DATA TO SEND
            //***********************************************************************
            if (_TimeStamp == null)
                _rParam = new object[5];
            else
                _rParam = new object[6];

            //***********************************************************************
            // PASS COMMAND ATTRIBUTE
            //***********************************************************************
            _rParam[I_Index] = (byte)38;
            _rParam[I_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Sub-command 2 marks the GPI input SET.
            _rParam[I_Index + 2] = (byte)2;

            if (_TimeStamp != null)
            {
                _rParam[I_Index + 2] = Convert.ToByte((byte)_rParam[I_Index + 2] | 0x80);
                _rParam[I_Index + 3] = _TimeStamp;
                I_Index++;
            }

            // Only the first field selector byte goes into the frame, and the whole info object
            // follows in the next slot.
            _rParam[I_Index + 3] = _InfoGPIIns.FieldSelector[0]; ;
            _rParam[I_Index + 4] = _InfoGPIIns;
        }
        #endregion

        #region [CMD_GET_GPI_OUT_INFO]

        /// <summary>
        /// Forwards a null timestamp, giving the four-element frame.
        /// </summary>
        public ReturnCode GetGpiInfoOut(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _mask, out uint _Ticket)
        {
            return GetGpiInfoOut(_MachineID, _ApplicationID, (ILogicTimeStamp)null, _mask, out _Ticket);
        }

        /// <summary>
        /// GET for GPI output info; same flow as GetGpiInfoIn, except that the frame uses
        /// sub-command 3.
        /// </summary>
        public ReturnCode GetGpiInfoOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _mask, out uint _Ticket)
        {
            //***********************************************************************
            // AFFECT RESULT VALUE
            //***********************************************************************
            ReturnCode L_Result = ReturnCode.OK;


            //***********************************************************************
            // CREATE DATA TO SEND
            //***********************************************************************
            object[] L_OObjects = null;


            //---------------------------------------------------------------
            // CHECK INPUTS
            //---------------------------------------------------------------

            // NO TEST


            byte[] L_Result_Encoding = null;
            // One-byte selector recorded with the parent after a successful send.
            byte[] L_OSelector = null;

            try
            {
                //---------------------------------------------------------------
                // FRAME THE COMMAND
                //---------------------------------------------------------------
                MakeFrame_CMD_GET_GPI_OUT_INFO(out L_OObjects, _TimeStamp, _mask);

                //---------------------------------------------------------------
                // ENCODE THE COMMAND
                //---------------------------------------------------------------
                ReturnCodeGeneric<byte[]> L_rEncodeCommand = Encode(false, L_OObjects);
                L_Result = L_rEncodeCommand;

                //---------------------------------------------------------------
                // SEND DATA
                //---------------------------------------------------------------
                if (L_Result == ReturnCode.OK)
                {
                    //---------------------------------------------------------------
                    // SEND DATA
                    //---------------------------------------------------------------
                    L_Result_Encoding = L_rEncodeCommand.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), L_Result_Encoding));

                    //---------------------------------------------------------------
                    // REGISTER REQUEST
                    //---------------------------------------------------------------
                    L_OSelector = new byte[1];
                    L_OSelector[0] = _mask;

                    // Recorded with command byte 38 like the input GET; the record holds no
                    // sub-command, so it does not itself distinguish input from output requests.
                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((uint)L_OObjects[1], L_OSelector, _MachineID, _ApplicationID, (byte)38));

                    //---------------------------------------------------------------
                    // RETURN RESULT
                    //---------------------------------------------------------------
                    _Ticket = (uint)L_OObjects[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    // Encode failures are returned unchanged with ticket 0.
                    return L_Result;
                }
            }
            catch (Exception Exc)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// CMD_GET_GPI_OUT_INFO
        /// </summary>
        /// <param name="_TimeStamp"></param>
        /// <param name="_mask"></param>
        private void MakeFrame_CMD_GET_GPI_OUT_INFO(out object[] _rParam, ILogicTimeStamp _TimeStamp, byte _mask)
        {
            // With a timestamp and mask 0x0F the frame becomes {38, ticket, 0x83, timestamp,
            // 0x0F}; without one it is {38, ticket, 3, 0x0F}.
            int I_Index = 0;

            //***********************************************************************
            // CREATE DATA TO SEND
            //***********************************************************************
            if (_TimeStamp == null)
                _rParam = new object[4];
            else
                _rParam = new object[5];

            //***********************************************************************
            // PASS COMMAND ATTRIBUTE
            //***********************************************************************
            _rParam[I_Index] = (byte)38;
            _rParam[I_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[I_Index + 2] = (byte)3;

            if (_TimeStamp != null)
            {
                _rParam[I_Index + 2] = Convert.ToByte((byte)_rParam[I_Index + 2] | 0x80);
                _rParam[I_Index + 3] = _TimeStamp;
                I_Index++;
            }

            _rParam[I_Index + 3] = _mask;
        }
        #endregion



        #region [CMD_SET_GPI_OUT_INFO]

        /// <summary>
        /// Forwards a null timestamp, giving the five-element frame.
        /// </summary>
        public ReturnCode SetGpiInfoOut(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAInfoGPIOuts _InfoGPIOuts, out uint _Ticket)
        {
            return SetGpiInfoOut(_MachineID, _ApplicationID, (ILogicTimeStamp)null, _InfoGPIOuts, out _Ticket);
        }

        /// <summary>
        /// SET for GPI outputs; same pattern as SetGpiInfoIn with sub-command 4 and an
        /// IDAInfoGPIOuts payload, and no selector record.
        /// </summary>
        public ReturnCode SetGpiInfoOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDAInfoGPIOuts _InfoGPIOuts, out uint _Ticket)
        {
            //***********************************************************************
            // AFFECT RESULT VALUE
            //***********************************************************************   
            ReturnCode L_Result = ReturnCode.OK;


            //***********************************************************************
            // CREATE DATA TO SEND
            //***********************************************************************
            object[] L_OObjects = null;


            //---------------------------------------------------------------
            // CHECK INPUTS
            //---------------------------------------------------------------

            // NO TEST


            byte[] L_Result_Encoding = null;

            try
            {
                //---------------------------------------------------------------
                // FRAME THE COMMAND
                //---------------------------------------------------------------
                MakeFrame_CMD_SET_GPI_OUT_INFO(out L_OObjects, _TimeStamp, _InfoGPIOuts);

                //---------------------------------------------------------------
                // ENCODE THE COMMAND
                //---------------------------------------------------------------
                ReturnCodeGeneric<byte[]> L_rEncodeCommand = Encode(false, L_OObjects);
                L_Result = L_rEncodeCommand;

                //---------------------------------------------------------------
                // SEND DATA
                //---------------------------------------------------------------
                if (L_Result == ReturnCode.OK)
                {
                    //---------------------------------------------------------------
                    // SEND DATA
                    //---------------------------------------------------------------
                    L_Result_Encoding = L_rEncodeCommand.ReturnValue;

                    // Queued under the caller's machine id and converted application id; the
                    // returned ticket is the one stored in slot 1.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), L_Result_Encoding));

                    //---------------------------------------------------------------
                    // RETURN RESULT
                    //---------------------------------------------------------------
                    _Ticket = (uint)L_OObjects[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return L_Result;
                }
            }
            catch (Exception Exc)
            {
                // Also reached when _InfoGPIOuts is null or its FieldSelector is empty, because
                // framing runs inside the try.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// CMD_SET_GPI_OUT_INFO
        /// </summary>
        /// <param name="_TimeStamp"></param>
        /// <param name="_InfoGPIOuts"></param>      
        private void MakeFrame_CMD_SET_GPI_OUT_INFO(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDAInfoGPIOuts _InfoGPIOuts)
        {
            // Builds {38, ticket, 4, selector, info}, or the six-element form with 0x84 and a
            // timestamp at slot 3.
            int I_Index = 0;

            //***********************************************************************
            // CREATE DATA TO SEND
            //***********************************************************************
            if (_TimeStamp == null)
                _rParam = new object[5];
            else
                _rParam = new object[6];

            //***********************************************************************
            // PASS COMMAND ATTRIBUTE
            //***********************************************************************
            _rParam[I_Index] = (byte)38;
            _rParam[I_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[I_Index + 2] = (byte)4;

            if (_TimeStamp != null)
            {
                _rParam[I_Index + 2] = Convert.ToByte((byte)_rParam[I_Index + 2] | 0x80);
                _rParam[I_Index + 3] = _TimeStamp;
                I_Index++;
            }

            // FieldSelector must hold at least one byte; only index 0 is sent, followed by the
            // whole output info object.
            _rParam[I_Index + 3] = _InfoGPIOuts.FieldSelector[0];
            _rParam[I_Index + 4] = _InfoGPIOuts;
        }
        #endregion



        #region [CMD_GET_TTL_GPI]

        /// <summary>
        /// GET for TTL GPI takes no timestamp and no mask; the frame is only {38, ticket, 5}.
        /// </summary>
        public ReturnCode GetTtlGpi(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket)
        {
            //***********************************************************************
            // AFFECT RESULT VALUE
            //***********************************************************************
            ReturnCode L_Result = ReturnCode.OK;


            //***********************************************************************
            // CREATE DATA TO SEND
            //***********************************************************************
            object[] L_OObjects = null;


            //---------------------------------------------------------------
            // CHECK INPUTS
            //---------------------------------------------------------------

            // NO TEST


            byte[] L_Result_Encoding = null;
            // Becomes an empty array, because this request has no mask to record.
            byte[] L_OSelector = null;

            try
            {
                //---------------------------------------------------------------
                // FRAME THE COMMAND
                //---------------------------------------------------------------
                MakeFrame_CMD_GET_TTL_GPI(out L_OObjects);

                //---------------------------------------------------------------
                // ENCODE THE COMMAND
                //---------------------------------------------------------------
                ReturnCodeGeneric<byte[]> L_rEncodeCommand = Encode(false, L_OObjects);
                L_Result = L_rEncodeCommand;

                //---------------------------------------------------------------
                // SEND DATA
                //---------------------------------------------------------------
                if (L_Result == ReturnCode.OK)
                {
                    //---------------------------------------------------------------
                    // SEND DATA
                    //---------------------------------------------------------------
                    L_Result_Encoding = L_rEncodeCommand.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), L_Result_Encoding));

                    //---------------------------------------------------------------
                    // REGISTER REQUEST
                    //---------------------------------------------------------------
                    L_OSelector = new byte[0];

                    // Recorded with a zero-length selector under the ticket and command byte 38.
                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((uint)L_OObjects[1], L_OSelector, _MachineID, _ApplicationID, (byte)38));

                    //---------------------------------------------------------------
                    // RETURN RESULT
                    //---------------------------------------------------------------
                    _Ticket = (uint)L_OObjects[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return L_Result;
                }
            }
            catch (Exception Exc)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// CMD_GET_TTL_GPI
        /// </summary>             
        private void MakeFrame_CMD_GET_TTL_GPI(out object[] _rParam)
        {
            // Stays 0; this frame has no optional slots.
            int I_Index = 0;

            //***********************************************************************
            // CREATE DATA TO SEND
            //***********************************************************************
            _rParam = new object[3];

            //***********************************************************************
            // PASS COMMAND ATTRIBUTE
            //***********************************************************************
            _rParam[I_Index] = (byte)38;
            _rParam[I_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Sub-command 5 has no timestamp variant, so the 0x80 bit is never set here.
            _rParam[I_Index + 2] = (byte)5;
        }
        #endregion




        #region [CMD_SET_TTL_GPI]

        /// <summary>
        /// SET for TTL GPI sends the caller's byte as the only payload, in the frame {38, ticket,
        /// 6, _input}; like the other SET requests it records no selector.
        /// </summary>
        public ReturnCode SetTtlGpi(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _input, out uint _Ticket)
        {
            //***********************************************************************
            // AFFECT RESULT VALUE
            //***********************************************************************
            ReturnCode L_Result = ReturnCode.OK;


            //***********************************************************************
            // CREATE DATA TO SEND
            //***********************************************************************
            object[] L_OObjects = null;


            //---------------------------------------------------------------
            // CHECK INPUTS
            //---------------------------------------------------------------

            // NO TEST


            byte[] L_Result_Encoding = null;

            try
            {
                //---------------------------------------------------------------
                // FRAME THE COMMAND
                //---------------------------------------------------------------
                MakeFrame_CMD_SET_TTL_GPI(out L_OObjects, _input);

                //---------------------------------------------------------------
                // ENCODE THE COMMAND
                //---------------------------------------------------------------
                ReturnCodeGeneric<byte[]> L_rEncodeCommand = Encode(false, L_OObjects);
                // Converts the encode result to its return code, which gates the send below.
                L_Result = L_rEncodeCommand;

                //---------------------------------------------------------------
                // SEND DATA
                //---------------------------------------------------------------
                if (L_Result == ReturnCode.OK)
                {
                    //---------------------------------------------------------------
                    // SEND DATA
                    //---------------------------------------------------------------
                    L_Result_Encoding = L_rEncodeCommand.ReturnValue;

                    // Queued the same way as every other request in this class.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), L_Result_Encoding));

                    //---------------------------------------------------------------
                    // RETURN RESULT
                    //---------------------------------------------------------------
                    _Ticket = (uint)L_OObjects[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return L_Result;
                }
            }
            catch (Exception Exc)
            {
                // Any exception from framing, encoding or queueing lands here.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// CMD_SET_TTL_GPI
        /// </summary>      
        private void MakeFrame_CMD_SET_TTL_GPI(out object[] _rParam, byte _input)
        {
            // Fixed four-element frame with no timestamp slot.
            int I_Index = 0;

            //***********************************************************************
            // CREATE DATA TO SEND
            //***********************************************************************
            _rParam = new object[4];

            //***********************************************************************
            // PASS COMMAND ATTRIBUTE
            //***********************************************************************
            _rParam[I_Index] = (byte)38;
            _rParam[I_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[I_Index + 2] = (byte)6;
            // _input goes into slot 3 unchecked, so any byte value 0 to 255 reaches Encode.
            _rParam[I_Index + 3] = _input;
        }
        #endregion
    }
}
