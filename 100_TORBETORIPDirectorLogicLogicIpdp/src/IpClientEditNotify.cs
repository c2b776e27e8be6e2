///////////////////////////////////////////////////////////////////////////////
// File Name : IpClientEditNotify.cs
///////////////////////////////////////////////////////////////////////////////
// Version : 1.0.0
// Date : 17/02/06
///////////////////////////////////////////////////////////////////////////////
// Description: IpClientEditNotify class
///////////////////////////////////////////////////////////////////////////////
// Limitations: none
///////////////////////////////////////////////////////////////////////////////

////////////////////////////////////////////////////////////////////////////////
// Generic namespaces(s).
////////////////////////////////////////////////////////////////////////////////
using System;
using TORBETOR.IPDirector.Infrastructure;

////////////////////////////////////////////////////////////////////////////////
// TORBETOR namespaces
////////////////////////////////////////////////////////////////////////////////
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// This class define the IpClientEditNotify interface
    /// </summary>
    [Serializable()]
    internal class IpClientEditNotify : IpdpEncoder, ILogicIpClientEditNotify
    {
        // Variables
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent; 
        
        /// <summary>
        /// IpClientEditNotify constructor
        /// </summary>
        public IpClientEditNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            // The parent is kept so the BroadCast methods can queue encoded frames on it; the base
            // encoder gets the same object.
            m_LogicIpdp_Parent = LogicIpdp_Parent;            
        }

        //	******************
        // Processing Methods
        // ******************
        /// <summary>
        /// DataReceived processing Method //  Bit range 0-6
        /// </summary>
        /// <param name="_CDataBufferIn"> The data to process </param>
        /// <returns>if processing has been successful true else false </returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // RC_decoded starts as OK with no payload, so only the default case has to set an
            // error code.
            ReturnCodeGeneric<object[]> RC_decoded = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] parameters = null;

            // With no DataReceived listener, decoding is skipped and true is returned.
            if (!LogicStaticInternal.Instance.IpClientEditNotifyStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            // Only bits 0-6 select the case; a Commande of 132 (0x84) masks to 4, edit loaded.
            int command = _CDataBufferIn.Commande & 127;

            // Cases share type lists. Commands 1 and 2 read Int32, Guid and three strings, 3 reads
            // Int32 and Guid, and 4 and 5 read Int32, Guid and Boolean. These match the fields the
            // MakeFrame methods put after the family and command bytes.
            switch (command)
            {
                case 1:     // edit created
                case 2:     // edit updated
                    RC_decoded = Decode(0u, default(InfraSocketStaticType), 0u, true, _CDataBufferIn, new IpdpType[] { Ipdp_Int32, Ipdp_Guid, Ipdp_String,Ipdp_String,Ipdp_String });
                    parameters = RC_decoded.ReturnValue;
                    break;

                case 3:     // edit deleted
                    RC_decoded = Decode(0u, default(InfraSocketStaticType), 0u, true, _CDataBufferIn, new IpdpType[] { Ipdp_Int32, Ipdp_Guid  });
                    parameters = RC_decoded.ReturnValue;
                    break;

                case 4:     // edit loaded
                case 5:     // edit is dirty
                    RC_decoded = Decode(0u, default(InfraSocketStaticType), 0u, true, _CDataBufferIn, new IpdpType[] { Ipdp_Int32, Ipdp_Guid, Ipdp_Boolean });
                    parameters = RC_decoded.ReturnValue;
                    break;

                default:
                    // Commands 0 and 6-127 leave parameters null and fall to the error path.
                    RC_decoded.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The event is raised only if the decode succeeded and a listener is still attached.
            if (LogicStaticInternal.Instance.IpClientEditNotifyStatic.IsSomeoneListeningDataReceived() && (ReturnCode)RC_decoded == ReturnCode.OK)
            {
                // Unlike the D-cut handler, this passes Commande masked with 127, so listeners see
                // 1-5 rather than the raw byte.
                LogicStaticInternal.Instance.IpClientEditNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande & 127, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), parameters));
                return true;
            }
            else
            {
                // The error event carries the ReturnCodeGeneric as its only parameter and is
                // raised only if someone listens for it.
                if (LogicStaticInternal.Instance.IpClientEditNotifyStatic.IsSomeoneListeningDataReceivedError())
                {
                    parameters = new object[1];
                    parameters[0] = RC_decoded;
                    LogicStaticInternal.Instance.IpClientEditNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande & 127, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), parameters));
                }
            }
            // False covers a failed decode, an unknown command, and a listener that went away.
            return false;
        }
        
        /// <summary>
        /// BroadCastEditCreated 
        /// </summary>
        public ReturnCode BroadCastEditCreated(int _id, Guid _guid, string _name, string _varID, string _description)
        {
            // RC is always replaced by the encode result before it is tested.
            ReturnCode RC = ReturnCode.OK;
            object[] parameters = null;
            byte[] dataToSend = null;

            // The flow is build, encode, then queue on the parent. Any exception becomes NOT_OK.
            try
            {
                // Command 1 carries id, guid, name, varID and description, in the order case 1
                // decodes them.
                MakeFrame_CMD_EDIT_CREATED_V1(out parameters, _id, _guid, _name, _varID, _description);

                //	Parse (encode) it to binary format...
                ReturnCodeGeneric<byte[]> RC_Encode = Encode(true, parameters);
                // Only the return code of RC_Encode is kept here; the bytes are read below.
                RC = RC_Encode;

                if (RC == ReturnCode.OK)
                {
                    dataToSend = RC_Encode.ReturnValue;

                    // OK means the buffer was queued under "LogicIpdp", not that it was sent.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", dataToSend));

                    return ReturnCode.OK;
                }
                else
                {
                    // A failed encode returns its own code, and nothing is queued.
                    return RC;
                }
            }
            catch (Exception )
            {
                // Exceptions from building, encoding or queuing all collapse to NOT_OK.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame_CMD_EDIT_CREATED_V1 
        /// </summary>
        private void MakeFrame_CMD_EDIT_CREATED_V1(out object[] _rParam, int _id, Guid _guid, string _name, string _varID, string _description)
        {
            // The array has seven slots: family 159, command 1, Int32 id, Guid, then three
            // strings. Their order must stay in step with the type list for case 1.
            object[] parameters = new object[7];
            parameters[0] = (byte)159;					        // Command family
            parameters[1] = (byte)1;                            // Command
            parameters[2] = _id;                                // value
            parameters[3] = _guid;	                            // Guid
            parameters[4] = _name;                              // string
            parameters[5] = _varID;	                            // string
            parameters[6] = _description;                       // string	
            // The out parameter is set only after every slot is filled.
            _rParam = parameters;
       }

        /// <summary>
        /// BroadCastEditUpdated 
        /// </summary>
        public ReturnCode BroadCastEditUpdated(int _id, Guid _guid, string _name, string _varID, string _description)
        {
            ReturnCode RC = ReturnCode.OK;
            object[] parameters = null;
            byte[] dataToSend = null;
            try
            {
                // Edit updated uses the same seven-field layout with command 2, so the receiver
                // decodes both with one type list.
                MakeFrame_CMD_EDIT_UPDATED_V1(out parameters, _id, _guid, _name, _varID, _description);

                //	Parse (encode) it to binary format...
                ReturnCodeGeneric<byte[]> RC_Encode = Encode(true, parameters);
                RC = RC_Encode;

                if (RC == ReturnCode.OK)
                {
                    dataToSend = RC_Encode.ReturnValue;

                    // Queued exactly like the created frame.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", dataToSend));

                    return ReturnCode.OK;
                }
                else
                {
                    // Encoder failures pass straight back to the caller.
                    return RC;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame_CMD_EDIT_UPDATED_V1 
        /// </summary>
        private void MakeFrame_CMD_EDIT_UPDATED_V1(out object[] _rParam, int _id, Guid _guid, string _name, string _varID, string _description)
        {
            // This differs from the created frame only in the command byte.
            object[] parameters = new object[7];
            parameters[0] = (byte)159;					        // Command family
            parameters[1] = (byte)2;                            // Command
            parameters[2] = _id;                                // value
            parameters[3] = _guid;	                            // Guid
            parameters[4] = _name;                              // string
            parameters[5] = _varID;	                            // string
            parameters[6] = _description;                       // string	
            _rParam = parameters;
         }

        /// <summary>
        /// BroadCastEditDeleted 
        /// </summary>
        public ReturnCode BroadCastEditDeleted(int _id, Guid _guid)
        {
            ReturnCode RC = ReturnCode.OK;
            object[] parameters = null;
            byte[] dataToSend = null;

            try
            {
                // The deleted frame carries only the id and the guid.
                MakeFrame_CMD_EDIT_DELETED_V1(out parameters, _id, _guid);

                //	Parse (encode) it to binary format...
                ReturnCodeGeneric<byte[]> RC_Encode = Encode(true, parameters);
                RC = RC_Encode;

                if (RC == ReturnCode.OK)
                {
                    dataToSend = RC_Encode.ReturnValue;
                    // Queued on the parent once the frame encodes.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", dataToSend));

                    return ReturnCode.OK;
                }
                else
                {
                    // The encoder's failure code goes back unchanged.
                    return RC;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
       
        /// <summary>
        /// MakeFrame_CMD_EDIT_DELETED_V1 
        /// </summary>
        private void MakeFrame_CMD_EDIT_DELETED_V1(out object[] _rParam, int _id, Guid _guid)
        {
            // The array has four slots: family 159, command 3, Int32 id, Guid, matching case 3's
            // type list.
            object[] parameters = new object[4];
            parameters[0] = (byte)159;					        // Command family
            parameters[1] = (byte)3;                            // Command
            parameters[2] = _id;                                // value
            parameters[3] = _guid;	                            // Guid
            _rParam = parameters;
        }

        /// <summary>
        /// BroadCastEditLoaded 
        /// </summary>
        public ReturnCode BroadCastEditLoaded(int _id, Guid _guid, bool _loaded)
        {
            ReturnCode RC = ReturnCode.OK;
            object[] parameters = null;
            byte[] dataToSend = null;

            try
            {
                // The loaded flag goes last, where case 4 expects a Boolean.
                MAKEFRAME_CMD_EDIT_LOADED_V1(out parameters, _id, _guid, _loaded);

                //	Parse (encode) it to binary format...
                ReturnCodeGeneric<byte[]> RC_Encode = Encode(true, parameters);
                RC = RC_Encode;

                if (RC == ReturnCode.OK)
                {
                    dataToSend = RC_Encode.ReturnValue;
                    // The loaded frame is queued only after a successful encode.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", dataToSend));

                    return ReturnCode.OK;
                }
                else
                {
                    // A failed encode is reported with the encoder's own code.
                    return RC;
                }
            }
            catch (Exception )
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame_CMD_EDIT_LOADED_V1 
        /// </summary>
        private void MAKEFRAME_CMD_EDIT_LOADED_V1(out object[] _rParam, int _id, Guid _guid, bool _loaded)
        {
            // The array has five slots: family 159, command 4, id, guid, and the bool.
            object[] parameters = new object[5];
            parameters[0] = (byte)159;					        // Command family
            parameters[1] = (byte)4;                            // Command
            parameters[2] = _id;                                // value
            parameters[3] = _guid;	                            // Guid
            parameters[4] = _loaded;                                // value
            _rParam = parameters;
        }


        /// <summary>
        /// BroadCastEditIsDirty 
        /// </summary>
        public ReturnCode BroadCastEditIsDirty(int _id, Guid _guid, bool _dirty)
        {
            ReturnCode RC = ReturnCode.OK;
            object[] parameters = null;
            byte[] dataToSend = null;

            try
            {
                // The dirty flag travels in the same place as the loaded flag; only the command
                // byte differs.
                MAKEFRAME_CMD_EDIT_ISDIRTY_V1(out parameters, _id, _guid, _dirty);

                //	Parse (encode) it to binary format...
                ReturnCodeGeneric<byte[]> RC_Encode = Encode(true, parameters);
                RC = RC_Encode;

                if (RC == ReturnCode.OK)
                {
                    dataToSend = RC_Encode.ReturnValue;
                    // The dirty frame is queued under the same "LogicIpdp" label as the others.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", dataToSend));

                    return ReturnCode.OK;
                }
                else
                {
                    // The encoder's code is returned when encoding fails.
                    return RC;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame_CMD_EDIT_ISDIRTY_V1 
        /// </summary>
        private void MAKEFRAME_CMD_EDIT_ISDIRTY_V1(out object[] _rParam, int _id, Guid _guid, bool _dirty)
        {
            // Command 5 uses the same five-field layout as command 4, which is why DataReceived
            // decodes cases 4 and 5 together.
            object[] parameters = new object[5];
            parameters[0] = (byte)159;					        // Command family
            parameters[1] = (byte)5;                            // Command
            parameters[2] = _id;                                // value
            parameters[3] = _guid;	                            // Guid
            parameters[4] = _dirty;                             // value
            _rParam = parameters;
        }                                  

    }
}
