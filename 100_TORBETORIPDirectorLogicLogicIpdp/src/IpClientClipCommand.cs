/*
 * Turns clip operations into outgoing encoded packets and turns incoming packets of the same
 * operations back into events. Each sending method fills an object array with the block code, a
 * fresh ticket from the parent, a sub-command number and then its payload in a fixed order. It
 * encodes that array with the inherited Encode, wraps the bytes in an out-buffer addressed to a
 * machine and application, queues it on the parent, and hands the ticket back so the caller can
 * match replies. DataReceived does the reverse: it picks a field-type list by sub-command number,
 * decodes with it, and raises a data or error event through the shared IpClientClipCommandStatic
 * hub. The sub-command numbers and field orders on the sending and receiving sides must stay in
 * step.
 */
using System;
using System.Net.Sockets;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Holds no state of its own beyond the parent reference, so every ticket and every queued
    /// buffer goes through that shared parent.
    /// </summary>
    [Serializable]
    internal class IpClientClipCommand : IpdpEncoder,
                                    ILogicIpClientClipCommand
    {
        /// <summary>
        /// The same parent is handed to the IpdpEncoder base, so encoding and queuing both work
        /// against one parent object.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        /// <summary>
        /// The parent must be non-null for any sending method to work, because each one calls
        /// GetNextTicket and EnqueueData on it.
        /// </summary>
        public IpClientClipCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// IIpClientClipCommand interface
        /// </summary>
        // Data Received Raised by ILogicIpClientClipCommand
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no value, and every numbered case overwrites it with Decode's
            // result; only the default case sets an error code by hand.
            ReturnCodeGeneric<object[]> nRetCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK);
            object[] Ret = null;

            // Not necessary to parse if no one is connected.
            if (!LogicStaticInternal.Instance.IpClientClipCommandStatic.IsSomeoneListeningDataReceived())
            {
                // With no data listener the packet is dropped unparsed and reported as handled, so
                // error listeners get nothing either, even for an unknown sub-command.
                return true;
            }

            // The case numbers are the same values the senders below put in Data[2], and each
            // case's type list follows that sender's Data[3] onward. Adding a field on one side
            // without the other makes Decode read the wrong shape.
            Byte btCommande = _CDataBufferIn.Commande;
            switch (btCommande)
            {
                case 1:     // make clip
                    // Eight fields, in the order makeClip writes them: source IDLSMEx, format,
                    // force flag and growing flag as bytes, user id as Int32, the group list, the
                    // clip, and the origin byte.
                    nRetCode = Decode(0,
                                      0,
                                      0,
                                      false,
                                      _CDataBufferIn,
                                      Ipdp_IDLSMEx,
                                      Ipdp_byte,
                                      Ipdp_byte,
                                      Ipdp_byte,
                                      Ipdp_Int32,
                                      Ipdp_CGroupList,
                                      Ipdp_Clip_V2,
                                      Ipdp_byte
                                      );
                    Ret = nRetCode.ReturnValue;
                    break;

                case 2:     // update clip
                    // Matches updateClip: IDLSMEx, force byte, update-after-make byte, clip,
                    // origin byte.
                    nRetCode = Decode(0,
                                    0,
                                    0,
                                    false,
                                    _CDataBufferIn,
                                    Ipdp_IDLSMEx,
                                    Ipdp_byte,
                                    Ipdp_byte,
                                    Ipdp_Clip_V2,
                                    Ipdp_byte
                                    );
                    Ret = nRetCode.ReturnValue;
                    break;

                case 3:     // move clip
                    // Matches moveClip: source IDLSMEx, destination IDLSMEx, then the force byte.
                    nRetCode = Decode(0,
                                    0,
                                    0,
                                    false,
                                    _CDataBufferIn,
                                    Ipdp_IDLSMEx,
                                    Ipdp_IDLSMEx,
                                    Ipdp_byte
                                    );
                    Ret = nRetCode.ReturnValue;
                    break;

                case 4:     // cancel clip
                    // Matches cancelClip, whose only payload is the operation number.
                    nRetCode = Decode(0,
                                    0,
                                    0,
                                    false,
                                    _CDataBufferIn,
                                    Ipdp_IpNumOpDB
                                    );
                    Ret = nRetCode.ReturnValue;
                    break;

                case 5:     // delete clip
                    // Matches deleteClip: IDLSMEx plus the force-delete byte.
                    nRetCode = Decode(0,
                                    0,
                                    0,
                                    false,
                                    _CDataBufferIn,
                                    Ipdp_IDLSMEx,
                                    Ipdp_byte
                                    );
                    Ret = nRetCode.ReturnValue;
                    break;

                case 6:     // delete all clips
                    // Matches deleteAllClip: serial number plus the force-delete byte.
                    nRetCode = Decode(0,
                                    0,
                                    0,
                                    false,
                                    _CDataBufferIn,
                                    Ipdp_LsmSerialNum,
                                    Ipdp_byte
                                    );
                    Ret = nRetCode.ReturnValue;
                    break;

                case 8:     // modify TC in
                    // Matches modifyTCIn. Its sender stores a TC_PRIMARY enum in the last slot,
                    // and here that slot is read back as a plain byte.
                    nRetCode = Decode(0,
                                    0,
                                    0,
                                    false,
                                    _CDataBufferIn,
                                    Ipdp_LsmSerialNum,
                                    Ipdp_IDLSMEx,
                                    Ipdp_byte,
                                    Ipdp_TimeCode,
                                    Ipdp_TimeCode,
                                    Ipdp_byte
                                    );
                    Ret = nRetCode.ReturnValue;
                    break;

                default:
                    // Any other number falls through to here, 7 included since no sender uses it.
                    // Ret stays null, so only the error branch below can run.
                    nRetCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The listener check is made again after decoding. If the last data listener left in
            // the meantime, even an OK decode takes the error branch and returns false.
            if (LogicStaticInternal.Instance.IpClientClipCommandStatic.IsSomeoneListeningDataReceived() && ((ReturnCode)nRetCode == ReturnCode.OK))
            {
                // The event carries the packet's command byte, a message info built from the
                // buffer's machine, converted application id, timestamp and ticket, and the
                // decoded field array in sender order.
                LogicStaticInternal.Instance.IpClientClipCommandStatic.RaiseEventDataReceived(this,
                                                                                              FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                                                                                            LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                                                                                                _CDataBufferIn.MachineID,
                                                                                                                                                                                ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                                _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                                FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                                _CDataBufferIn.Ticket),
                                                                                                                                            Ret));
                return true;
            }
            else
            {
                // Error listeners are only asked for here, so a failed decode with no error
                // listener just returns false silently.
                if (LogicStaticInternal.Instance.IpClientClipCommandStatic.IsSomeoneListeningDataReceivedError())
                {
                    // The error event gets a one-element array holding the whole
                    // ReturnCodeGeneric, so handlers read the failure code from Ret[0] instead of
                    // from decoded fields.
                    Ret = new object[1];
                    Ret[0] = nRetCode;
                    LogicStaticInternal.Instance.IpClientClipCommandStatic.RaiseEventDataReceivedError(this,
                                                                                                       FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                                                                                                     LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                                                                                                                         _CDataBufferIn.MachineID,
                                                                                                                                                                                                         ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                                                         _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                                                         FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                                                         _CDataBufferIn.Ticket),
                                                                                                                                                     Ret));
                }
                // False is returned for any failure, whether or not an error event was raised.
                return false;
            }
        }

        /// <summary>
        /// IIpClientClipCommand interface
        /// </summary>
        // 0x41 DP_CB_CREATE_CLIP_FROM_CLIP, sub-command 1: make clip
        //-------------------------------------------
        public ReturnCode makeClip(UInt32 _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              IDAIDLSMEx _idLsmSource,
                              byte _Format,
                              byte _ForceIDlsm,
                              IDAClip _clipToCreate,
                              int UserID,
                              int[] _GroupsPublished,
                              byte _OperationComeFrom,
                              out UInt32 _Ticket
                            )
        {
            ReturnCode nRetCode = ReturnCode.NOT_OK;

            try
            {
                // Sends sub-command 1 with the growing flag fixed at 1. The catch here also covers
                // group-list creation, which the inner overload does before entering its own try.
                nRetCode = makeClip(_MachineID, _ApplicationID, _idLsmSource, _Format, _ForceIDlsm, (byte)1, _clipToCreate, UserID, _GroupsPublished, _OperationComeFrom, out _Ticket); 
            }
            catch (Exception)
            {
                // The out parameter must be set on every path. 0 marks "no request queued".
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
            return nRetCode;            
        }

        /// <summary>
        /// Fuller make-clip request that lets the caller choose the growing flag. It returns OK
        /// with the new ticket only once the encoded buffer is queued on the parent.
        /// </summary>
        public ReturnCode makeClip(UInt32 _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              IDAIDLSMEx _idLsmSource,
                              byte _Format,
                              byte _ForceIDlsm,
                              byte _isGrowing,
                              IDAClip _clipToCreate,
                              int UserID,
                              int[] _GroupsPublished,
                              byte _OperationComeFrom,
                              out UInt32 _Ticket
                            )
        {
            ReturnCode nRetCode = ReturnCode.OK;
            // Holds 3 header slots (block code, ticket, sub-command) plus 8 payload slots, 3 + 8 =
            // 11. The payload order must match decode case 1 in DataReceived.
            object[] Data = new object[11];//Data Size must be the number of element in the IDP structure + 2(commande + ticket)

            Byte[] pData = null;
            IDAGroupList groupList = null;
            // A null group array still produces a group list, just one built without ids, so the
            // encoder always gets an object in Data[8].
            if (_GroupsPublished != null)
                groupList = DataAccess.DAFactory.Instance.CreateIDAGroupList("makeClip", _GroupsPublished);
            else
                groupList = DataAccess.DAFactory.Instance.CreateIDAGroupList("makeClip");

            try
            {
                // The request is only built when the clip's serial number has been marked changed.
                // Otherwise nothing is encoded or queued, and the caller gets
                // IPDP_ERROR_CLIP_ID_NOT_FOUND with ticket 0.
                if (_clipToCreate.LsmSerialNum.WasChanged)
                {
                    // This writes to the caller's clip object before encoding, so the new style
                    // stays on it even if encoding then fails.
                    _clipToCreate.CodageStyle = DACodageStyle.eIPDirectorClip;

                    Data[0] = (byte)CIPRemoteConstants.CIPDP_CBLOCK.DP_CB_CREATE_CLIP_FROM_CLIP;
                    // A ticket is taken from the parent before encoding, so a failed encode still
                    // uses up a ticket number.
                    Data[1] = m_LogicIpdp_Parent.GetNextTicket();
                    Data[2] = (byte)1;                 // Sub-command
                    Data[3] = _idLsmSource;     //Old API IDLSMEx object
                    Data[4] = _Format;
                    Data[5] = _ForceIDlsm;
                    Data[6] = _isGrowing;
                    Data[7] = UserID;
                    Data[8] = groupList;
                    Data[9] = _clipToCreate;
                    Data[10] = _OperationComeFrom;

                    // The first argument and the Encode behaviour come from the IpdpEncoder base.
                    // Only the return code is checked before the bytes are used.
                    ReturnCodeGeneric<Byte[]> nEncodeRetCode = Encode(false, Data);
                    nRetCode = nEncodeRetCode;
                    if (nRetCode == ReturnCode.OK)
                    {
                        pData = nEncodeRetCode.ReturnValue;
                        // Queuing is the last step, so a request that fails to encode never
                        // reaches the queue.
                        m_LogicIpdp_Parent.EnqueueData(Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                             _MachineID,
                                                                                                             IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                             pData));
                        // Unboxing requires the boxed ticket to be exactly UInt32. Any other type
                        // throws InvalidCastException, which the catch turns into NOT_OK with
                        // ticket 0.
                        _Ticket = (UInt32)Data[1];
                        return ReturnCode.OK;
                    }
                    else
                    {
                        _Ticket = 0;
                        return nRetCode;
                    }
                }
                else
                {
                    _Ticket = 0;
                    // The clip's serial number was never marked changed, so no packet is built.
                    return ReturnCode.IPDP_ERROR_CLIP_ID_NOT_FOUND;
                }
            }
            catch (Exception)
            {
                // Any exception inside the try, a null clip included, becomes NOT_OK with ticket
                // 0. Whatever ran before the throw, such as taking a ticket or restyling the clip,
                // is not undone.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        // 0x41 DP_CB_CREATE_CLIP_FROM_CLIP, sub-command 2: update clip
        //-------------------------------------------
        public ReturnCode updateClip( UInt32 _MachineID,
                                      LogicSocketStaticType _ApplicationID,
                                      IDAIDLSMEx _idLsm,
                                      byte _ForceIDlsm,
                                      IDAClip _clipToModify,
                                      byte _updateAfterMake,
                                      byte _OperationComeFrom,
                                      out UInt32 _Ticket
                                     )
        {
            ReturnCode nRetCode = ReturnCode.OK;
            // 3 header slots plus 5 payload slots, in decode case 2's order: IDLSMEx, force byte,
            // update-after-make byte, clip, origin byte.
            object[] Data = new object[8];//Data Size must be the number of element in the IDP structure + 2(commande + ticket)
            Byte[] pData = null;

            try
            {
                // Unlike makeClip there is no WasChanged check, so the style is set and the
                // request sent for any clip. A null clip throws here and returns NOT_OK.
                _clipToModify.CodageStyle = DACodageStyle.eIPDirectorClip;

                Data[0] = (byte)CIPRemoteConstants.CIPDP_CBLOCK.DP_CB_CREATE_CLIP_FROM_CLIP;
                // Each call takes its own ticket, and that value is the one returned through
                // _Ticket on success.
                Data[1] = m_LogicIpdp_Parent.GetNextTicket();
                Data[2] = (byte)2;                  // Sub-command
                Data[3] = _idLsm;
                Data[4] = _ForceIDlsm;
                Data[5] = _updateAfterMake;
                Data[6] = _clipToModify;
                Data[7] = _OperationComeFrom;

                ReturnCodeGeneric<Byte[]> nEncodeRetCode = Encode(false, Data);
                nRetCode = nEncodeRetCode;
                if (nRetCode == ReturnCode.OK)
                {
                    pData = nEncodeRetCode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                         _MachineID,
                                                                                                         IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                         pData));
                    _Ticket = (UInt32)Data[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return nRetCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        // 0x41 DP_CB_CREATE_CLIP_FROM_CLIP, sub-command 3: move clip
        //-------------------------------------------
        public ReturnCode moveClip( UInt32 _MachineID,
                                    LogicSocketStaticType _ApplicationID,
                                    IDAIDLSMEx _idLsmSource,
                                    IDAIDLSMEx _idLsmDestination,
                                    byte _ForceIDlsm,
                                    out UInt32 _Ticket
                                   )
        {
            ReturnCode nRetCode = ReturnCode.OK;
            // 3 header slots plus source IDLSMEx, destination IDLSMEx and the force byte, matching
            // decode case 3.
            object[] Data = new object[6];//Data Size must be the number of element in the IDP structure + 2(commande + ticket)
            Byte[] pData = null;

            try
            {
                Data[0] = (byte)CIPRemoteConstants.CIPDP_CBLOCK.DP_CB_CREATE_CLIP_FROM_CLIP;
                // Same ticket handling as the other senders: taken before encoding, returned only
                // after queuing succeeds.
                Data[1] = m_LogicIpdp_Parent.GetNextTicket();
                Data[2] = (byte)3;                  // Sub-command
                Data[3] = _idLsmSource;
                Data[4] = _idLsmDestination;
                Data[5] = _ForceIDlsm;

                ReturnCodeGeneric<Byte[]> nEncodeRetCode = Encode(false, Data);
                nRetCode = nEncodeRetCode;
                if (nRetCode == ReturnCode.OK)
                {
                    pData = nEncodeRetCode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                         _MachineID,
                                                                                                         IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                         pData));
                    _Ticket = (UInt32)Data[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return nRetCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        // 0x41 DP_CB_CREATE_CLIP_FROM_CLIP, sub-command 4: cancel clip
        //-------------------------------------------
        public ReturnCode cancelClip(UInt32 _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              IDAIpNumOpDB _IPNumOpDB,
                              out UInt32 _Ticket)
            {
                ReturnCode nRetCode = ReturnCode.OK;
                // 3 header slots plus the single operation number, matching decode case 4.
                object[] Data = new object[4];//Data Size must be the number of element in the IDP structure + 2(commande + ticket)
                Byte[] pData = null;

                try
                {
                    Data[0] = (byte)CIPRemoteConstants.CIPDP_CBLOCK.DP_CB_CREATE_CLIP_FROM_CLIP;
                    Data[1] = m_LogicIpdp_Parent.GetNextTicket();
                    // Sub-command 4 is a cancel: only the operation number is sent, with no clip
                    // or serial number.
                    Data[2] = (byte)4;                  // Sub-command
                    Data[3] = _IPNumOpDB;

                    ReturnCodeGeneric<Byte[]> nEncodeRetCode = Encode(false, Data);
                    nRetCode = nEncodeRetCode;
                    if (nRetCode == ReturnCode.OK)
                    {
                        pData = nEncodeRetCode.ReturnValue;
                        m_LogicIpdp_Parent.EnqueueData(Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                             _MachineID,
                                                                                                             IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                             pData));
                        _Ticket = (UInt32)Data[1];
                        return ReturnCode.OK;
                    }
                    else
                    {
                        _Ticket = 0;
                        return nRetCode;
                    }
                }
                catch (Exception)
                {
                    _Ticket = 0;
                    return ReturnCode.NOT_OK;
                }
            }

        // 0x41 DP_CB_CREATE_CLIP_FROM_CLIP, sub-command 5: delete clip
        //-------------------------------------------
        public ReturnCode deleteClip( UInt32 _MachineID,
                                      LogicSocketStaticType _ApplicationID,
                                      IDAIDLSMEx _idLsm,
                                      byte _forceDelete,
                                      out UInt32 _Ticket)
            {
                ReturnCode nRetCode = ReturnCode.OK;
                // 3 header slots plus IDLSMEx and the force-delete byte, matching decode case 5.
                object[] Data = new object[5];//Data Size must be the number of element in the IDP structure + 2(commande + ticket)
                Byte[] pData = null;

                try
                {
                    Data[0] = (byte)CIPRemoteConstants.CIPDP_CBLOCK.DP_CB_CREATE_CLIP_FROM_CLIP;
                    Data[1] = m_LogicIpdp_Parent.GetNextTicket();
                    Data[2] = (byte)5;                  // Sub-command
                    Data[3] = _idLsm;
                    // The force-delete byte is passed through untouched; this code gives it no
                    // meaning of its own.
                    Data[4] = _forceDelete;

                    ReturnCodeGeneric<Byte[]> nEncodeRetCode = Encode(false, Data);
                    nRetCode = nEncodeRetCode;
                    if (nRetCode == ReturnCode.OK)
                    {
                        pData = nEncodeRetCode.ReturnValue;
                        m_LogicIpdp_Parent.EnqueueData(Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                             _MachineID,
                                                                                                             IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                             pData));
                        _Ticket = (UInt32)Data[1];
                        return ReturnCode.OK;
                    }
                    else
                    {
                        _Ticket = 0;
                        return nRetCode;
                    }
                }
                catch (Exception)
                {
                    _Ticket = 0;
                    return ReturnCode.NOT_OK;
                }
            }

        // 0x41 DP_CB_CREATE_CLIP_FROM_CLIP, sub-command 6: delete all clips
        //-------------------------------------------
        public ReturnCode deleteAllClip(UInt32 _MachineID,
                                        LogicSocketStaticType _ApplicationID,
                                        IDALsmSerialNum _multicamSerialNum,
                                        byte _forceDelete,
                                        out UInt32 _Ticket)
            {
                ReturnCode nRetCode = ReturnCode.OK;
                // 3 header slots plus the serial number and the force-delete byte, matching decode
                // case 6. Unlike deleteClip it addresses a serial number, not a single IDLSMEx.
                object[] Data = new object[5];//Data Size must be the number of element in the IDP structure + 2(commande + ticket)
                Byte[] pData = null;

                try
                {
                    Data[0] = (byte)CIPRemoteConstants.CIPDP_CBLOCK.DP_CB_CREATE_CLIP_FROM_CLIP;
                    Data[1] = m_LogicIpdp_Parent.GetNextTicket();
                    Data[2] = (byte)6;                  // Sub-command
                    // The serial number takes the slot where deleteClip puts an IDLSMEx, so the
                    // two sub-commands differ only in this field's type and the number in Data[2].
                    Data[3] = _multicamSerialNum;
                    Data[4] = _forceDelete;

                    ReturnCodeGeneric<Byte[]> nEncodeRetCode = Encode(false, Data);
                    nRetCode = nEncodeRetCode;
                    if (nRetCode == ReturnCode.OK)
                    {
                        pData = nEncodeRetCode.ReturnValue;
                        m_LogicIpdp_Parent.EnqueueData(Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                             _MachineID,
                                                                                                             IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                             pData));
                        _Ticket = (UInt32)Data[1];
                        return ReturnCode.OK;
                    }
                    else
                    {
                        _Ticket = 0;
                        return nRetCode;
                    }
                }
                catch (Exception)
                {
                    _Ticket = 0;
                    return ReturnCode.NOT_OK;
                }
            }

        // 0x41 DP_CB_CREATE_CLIP_FROM_CLIP, sub-command 8: modify TC in
        //-------------------------------------------
        public ReturnCode modifyTCIn(UInt32 _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              IDALsmSerialNum _multicamSerialNum,
                              IDAIDLSMEx _idLsm,
                              byte _ForceIDlsm,
                              TimeCode _TCInTOD,
                              TimeCode _TCInUSR,
                              CIPRemoteConstants.TC_PRIMARY _TCPrimary,
                              out UInt32 _Ticket)
            {
                ReturnCode nRetCode = ReturnCode.OK;
                // 3 header slots plus 6 payload slots = 9, in decode case 8's order: serial
                // number, IDLSMEx, force byte, two timecodes, primary selector.
                object[] Data = new object[9];  // Data Size must be the number of element in the IDP 
                                                // structure + 2 (commande + ticket)
                Byte[] pData = null;

                try
                {
                    Data[0] = (byte)CIPRemoteConstants.CIPDP_CBLOCK.DP_CB_CREATE_CLIP_FROM_CLIP;
                    Data[1] = m_LogicIpdp_Parent.GetNextTicket();
                    Data[2] = (byte)8;                  // Sub-command
                    Data[3] = _multicamSerialNum;
                    Data[4] = _idLsm;
                    Data[5] = _ForceIDlsm;
                    Data[6] = _TCInTOD;
                    Data[7] = _TCInUSR;
                    // The primary selector is stored as the TC_PRIMARY enum value, while the
                    // decoder reads this field back as a byte.
                    Data[8] = _TCPrimary;

                    ReturnCodeGeneric<Byte[]> nEncodeRetCode = Encode(false, Data);
                    nRetCode = nEncodeRetCode;
                    if (nRetCode == ReturnCode.OK)
                    {
                        pData = nEncodeRetCode.ReturnValue;
                        // Unlike the other senders here, the buffer goes straight onto the
                        // parent's DataBufferOutArray queue rather than through EnqueueData.
                        m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                             _MachineID,
                                                                                                             IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                             pData));
                        // As with the other senders, the ticket is handed out only after the
                        // buffer is queued; every failure path gives 0.
                        _Ticket = (UInt32)Data[1];
                        return ReturnCode.OK;
                    }
                    else
                    {
                        _Ticket = 0;
                        return nRetCode;
                    }
                }
                catch (Exception)
                {
                    _Ticket = 0;
                    return ReturnCode.NOT_OK;
                }
            }
    }
}
