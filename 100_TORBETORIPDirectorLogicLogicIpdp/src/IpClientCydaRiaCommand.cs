/*
 * Turns record-control requests into encoded frames for one encoder and turns that encoder's
 * replies into events. StartRecord, StopRecord and GetStatus each follow the same path: a
 * MakeFrame helper fills an object array, the inherited Encode turns it into bytes, the bytes are
 * queued on the parent, and the ticket the parent issued for that frame is handed back.
 * DataReceived goes the other way. It picks a type list from the reply's command byte, decodes
 * with the inherited Decode, and raises either the data event or the error event on the shared
 * IpClientCydaRiaCommandStatic instance. Send failures come back as ReturnCode values with ticket
 * 0, and no exception leaves the send methods.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region Class IpClientCydaRiaCommand

    /// <summary>
    /// Builds encoder request frames (start record, stop record, get status) and passes decoded
    /// replies to subscribers of the shared IpClientCydaRiaCommandStatic events.
    /// </summary>
    [Serializable()]
    class IpClientCydaRiaCommand : IpdpEncoder, ILogicIpClientCydaRiaCommand
    {
        // Command codes of this family (values as in the older CAVSP part 008).
        internal static class IpdpCydariaClientControl
        {
            /// <summary>
            /// The outgoing frames use the same numbers, 1, 2 and 4, as their command byte for
            /// start record, stop record and get status. No method in this class sends code 5.
            /// </summary>
            internal const byte CMD_ENCODER_START_RECORD_RPLY = 1, CMD_ENCODER_STOP_RECORD_RPLY = 2,
                CMD_ENCODER_GET_STATUS_RPLY = 4, CMD_ENCODER_SET_CFG_RPLY = 5;
        }

        /// <summary>
        /// The parent issues ticket numbers and owns the outgoing queue; it is also the object
        /// given to the base encoder.
        /// </summary>
        ILogicIpdpStaticPrivate m_Parent;


        public IpClientCydaRiaCommand(ILogicIpdpStaticPrivate parent)
            : base(parent)
        {
            // A separate reference is kept because the send methods need GetNextTicket and
            // EnqueueData from the parent.
            m_Parent = parent;
        }




        #region ILogicIpClientCydaRiaCommand Members whom reacts on the logic part

        /// <summary>
        /// DataReceived
        /// Das Ereigniss welches einlaufende Daten (Messages) an die Registrierten Empfänger des 
        /// Ereignisses (event) weiter reicht.
        /// </summary>
        /// <param name="bufferIn">
        /// Eingabepuffer
        /// Der InfraDataBuffer wird aus der Schicht (Layer) InfraRemoteCom übergeben. 
        /// In diesem befinden sich alle notwendigen Daten die eine Message charakterisieren.
        /// </param>
        /// <returns>
        /// Ergebnis der Abarbeitung.
        /// Darf NICHT verwendet werden. Nur für internen Rückgabe.
        /// </returns>
        public bool DataReceived(IInfraDataBufferIn bufferIn)
        {
            // This starts as OK with no values, so any decoded reply that Decode leaves OK reaches
            // the data event. Only the default branch changes the code without decoding.
            ReturnCodeGeneric<object[]> return_code = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);

            object[] offsets = null;

            // When nobody subscribes to the data event, the reply is dropped undecoded and
            // reported as handled, even if an error subscriber exists.
            if (!LogicStaticInternal.Instance.IpClientCydaRiaCommandStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            // The command byte is compared as it arrives, with no masking.
            switch (bufferIn.Commande)
            {
                case (byte)IpdpCydariaClientControl.CMD_ENCODER_START_RECORD_RPLY:
                    // The start-record reply payload is an Int32, two int arrays and a version-2
                    // clip. These are the same kinds, in the same order, that StartRecord sends
                    // after the frame header.
                    return_code = Decode(0, 0, 0, false, bufferIn, new IpdpType[] { IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_aint, IpdpEncoder.Ipdp_aint, IpdpEncoder.Ipdp_Clip_V2 });
                    offsets = return_code.ReturnValue;
                    break;

                case (byte)IpdpCydariaClientControl.CMD_ENCODER_STOP_RECORD_RPLY:
                    // The stop-record reply carries a single Int32.
                    return_code = Decode(0, 0, 0, false, bufferIn, new IpdpType[] { IpdpEncoder.Ipdp_Int32 });
                    offsets = return_code.ReturnValue;
                    break;

                case (byte)IpdpCydariaClientControl.CMD_ENCODER_GET_STATUS_RPLY:
                    // The get-status reply carries two Int32 values.
                    return_code = Decode(0, 0, 0, false, bufferIn, new IpdpType[] { IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32 });
                    offsets = return_code.ReturnValue;
                    break;
                case (byte)IpdpCydariaClientControl.CMD_ENCODER_SET_CFG_RPLY:
                    // The set-config reply has no payload fields, so an empty type list is
                    // decoded.
                    return_code = Decode(0, 0, 0, false, bufferIn, new IpdpType[] { });
                    offsets = return_code.ReturnValue;
                    break;

                default:
                    // For an unknown command byte nothing is decoded and offsets stays null, so
                    // only the error block below can fire.
                    return_code.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // if event is subscribed and no Errors
            if (LogicStaticInternal.Instance.IpClientCydaRiaCommandStatic.IsSomeoneListeningDataReceived())
                if (return_code == ReturnCode.OK)
                {
                    // The event data carries the raw command byte, the sender's machine,
                    // application, timestamp and ticket, and the decoded values in type-list
                    // order.
                    LogicStaticInternal.Instance.IpClientCydaRiaCommandStatic.RaiseEventDataReceived(
                        this,
                        FactoryPrivate.Instance.CreateILogicEventData(
                                                                    bufferIn.Commande,
                                                                    LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", bufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(bufferIn.ApplicationID), bufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(bufferIn.TimeStampValue), bufferIn.Ticket), (object[])offsets));

                    // The method returns true only here or at the early exit. Every path that
                    // reaches the error block returns false, whether or not an error subscriber
                    // exists.
                    return true;
                }

            // Error no event is Subscribed
            if (LogicStaticInternal.Instance.IpClientCydaRiaCommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // Error subscribers get the whole ReturnCodeGeneric as the single element instead
                // of decoded values.
                offsets = new object[] { return_code };

                LogicStaticInternal.Instance.IpClientCydaRiaCommandStatic.RaiseEventDataReceivedError(
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData(
                                                                bufferIn.Commande,
                                                                LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", bufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(bufferIn.ApplicationID), bufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(bufferIn.TimeStampValue), bufferIn.Ticket), (object[])offsets));

            }

            return false;
        }

        /// <summary>
        /// This overload sends the start-record frame without a timestamp.
        /// </summary>
        public ReturnCode StartRecord(uint _MachineID, LogicSocketStaticType _ApplicationID, int _SourceItemID, IDAClip _Clip, int[] _PlaylistTargetIDs, int[] _BinTargetIDs, out uint _ticket)
        {
            return StartRecord(_MachineID, _ApplicationID, null, _SourceItemID, _Clip, _PlaylistTargetIDs, _BinTargetIDs, out _ticket);
        }

        /// <summary>
        /// Startet die Aufzeichung
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_SourceItemID"></param>
        /// <param name="_Clip"></param>
        /// <param name="_PlaylistTargetIDs"></param>
        /// <param name="_BinTargetIDs"></param>
        /// <param name="_ticket"></param>
        /// <returns></returns>
        public ReturnCode StartRecord(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp, int _sourceItemID, IDAClip _Clip, int[] _PlaylistTargetIDs, int[] _BinTargetIDs, out uint _ticket)
        {
            ReturnCode eRC = ReturnCode.OK;
            object[] oParam = null;
            byte[] toSend = null;

            try
            {
                // The caller's clip is switched to coding style v2 before framing, which lines up
                // with the Ipdp_Clip_V2 type in the reply list. A null clip throws here and ends
                // as NOT_OK with ticket 0.
                _Clip.CodageStyle = DACodageStyle.v2;

                // GetNextTicket is called while framing, before encoding, so the parent issues a
                // ticket even when Encode later fails.
                MakeFrame_CMD_START_RECORD_V01(out oParam, _timeStamp, _sourceItemID, _Clip, _PlaylistTargetIDs, _BinTargetIDs);

                // Encode to Clip V2

                ReturnCodeGeneric<byte[]> encoded_data = Encode(false, oParam);
                // The ReturnCodeGeneric is converted to its ReturnCode. A non-OK encode skips
                // queuing and returns that code with ticket 0.
                eRC = encoded_data;

                if (eRC == ReturnCode.OK)
                {
                    toSend = encoded_data.ReturnValue;

                    // Only a successfully encoded frame is queued, and it is addressed to one
                    // machine and application.
                    m_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), toSend));

                    // The ticket is read back from index 1, where the frame builder stored the
                    // value from GetNextTicket.
                    _ticket = (uint)oParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _ticket = 0;
                    return eRC;
                }
            }
            catch (System.Exception)
            {
                // Any exception from framing, encoding or queuing ends here. The caller sees
                // NOT_OK and ticket 0, never the exception.
                _ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }



        private void MakeFrame_CMD_START_RECORD_V01(out object[] objects, ILogicTimeStamp _timeStamp, int _sourceItemID, IDAClip _Clip, int[] _PlaylistTargetIDs, int[] _BinTargetIDs)
        {
            // shift is 0 or 1: a timestamp adds one slot after the command byte and moves every
            // later field right by one.
            int shift = 0;			// the length to 'undock'

            // Without a timestamp the frame is [0x51, ticket, 1, source, playlists, bins, clip], 7
            // items. With one it is [0x51, ticket, 0x81, timestamp, source, playlists, bins,
            // clip], 8 items.
            if (_timeStamp != null)
                objects = new object[8];
            else
                objects = new object[7];		// allocate buffer

            objects[shift] = (byte)0x51; 				// 0x51

            objects[shift + 1] = m_Parent.GetNextTicket();		// Ticketnumber			
            objects[shift + 2] = (byte)1;

            if (_timeStamp != null)
            {
                // Setting 0x80 on the command byte marks that a timestamp field follows, so 1
                // becomes 0x81.
                objects[shift + 2] = Convert.ToByte((byte)objects[shift + 2] | 0x80);
                objects[shift + 3] = _timeStamp;
                shift++;
            }

            //UINT  Quelle der RecordItemID. Es ist ja ein Quelliten eines Channels. 1..n
            objects[shift + 3] = _sourceItemID;

            // A null target list is sent as an empty array, so this slot always holds an int
            // array.
            if (_PlaylistTargetIDs == null)
            {
                objects[shift + 4] = new int[0];
            }
            else
            {
                objects[shift + 4] = _PlaylistTargetIDs;
            }

            // Bin targets get the same null-to-empty rule as playlist targets.
            if (_BinTargetIDs == null)
            {
                objects[shift + 5] = new int[0];
            }
            else
            {
                objects[shift + 5] = _BinTargetIDs;
            }

            // The clip is always the last element, at index 6 or 7.
            objects[shift + 6] = _Clip;
        }


        /// <summary>
        /// This overload sends the stop-record frame without a timestamp.
        /// </summary>
        public ReturnCode StopRecord(uint _MachineID, LogicSocketStaticType _ApplicationID, int _SourceItemID, out uint _ticket)
        {
            return StopRecord(_MachineID, _ApplicationID, null, _SourceItemID, out _ticket);
        }

        public ReturnCode StopRecord(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp, int _sourceItemID, out uint _ticket)
        {
            ReturnCode eRC = ReturnCode.OK;
            object[] oParam = null;
            byte[] toSend = null;

            try
            {
                // The flow is the same as StartRecord (build, encode, queue, then return the
                // ticket from index 1), but no clip is touched.
                MakeFrame_CMD_STOP_RECORD_V01(out oParam, _timeStamp, _sourceItemID);

                ReturnCodeGeneric<byte[]> encoded_data = Encode(false, oParam);
                eRC = encoded_data;
                if (eRC == ReturnCode.OK)
                {
                    toSend = encoded_data.ReturnValue;

                    m_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), toSend));


                    _ticket = (uint)oParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _ticket = 0;
                    return eRC;
                }
            }
            catch (System.Exception)
            {
                _ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }


        /// <summary>
        /// Without a timestamp the frame is [0x51, ticket, 2, source], 4 items. With one it is
        /// [0x51, ticket, 0x82, timestamp, source], 5 items.
        /// </summary>
        private void MakeFrame_CMD_STOP_RECORD_V01(out object[] objects, ILogicTimeStamp _timeStamp, int _sourceItemID)
        {
            int shift = 0;			// the length to 'undock'

            if (_timeStamp != null)
                objects = new object[5];
            else
                objects = new object[4];            // allocate buffer

            objects[shift] = (byte)0x51;										// 0x51

            objects[shift + 1] = m_Parent.GetNextTicket();		// Ticketnumber			
            objects[shift + 2] = (byte)2;

            if (_timeStamp != null)
            {
                objects[shift + 2] = Convert.ToByte((byte)objects[shift + 2] | 0x80);
                // The timestamp is cast to the concrete TimeStamp, unlike StartRecord, which
                // stores the interface. Any other ILogicTimeStamp implementation throws
                // InvalidCastException, which StopRecord turns into NOT_OK with ticket 0.
                objects[shift + 3] = (TimeStamp)_timeStamp;
                shift++;
            }

            //UINT  Quelle der RecordItemID. Es ist ja ein Quelliten eines Channels. 1..n

            objects[shift + 3] = _sourceItemID;

        }



        public ReturnCode GetStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, int _AssetItemID, out uint _ticket)
        {
            ReturnCode eRC = ReturnCode.OK;
            object[] oParam = null;
            byte[] toSend = null;

            try
            {
                // The request is the bare three-item header built below. The reply for command 4
                // is decoded as two Int32 values.
                MakeFrame_CMD_GET_STATUS_V01(out oParam);

                ReturnCodeGeneric<byte[]> encoded_data = Encode(false, oParam);
                eRC = encoded_data;
                if (eRC == ReturnCode.OK)
                {

                    toSend = encoded_data.ReturnValue;
                    m_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), toSend));

                    // The ticket comes from index 1, just as it does for the record commands.
                    _ticket = (uint)oParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _ticket = 0;
                    return eRC;
                }
            }
            catch (System.Exception)
            {
                _ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }


        private void MakeFrame_CMD_GET_STATUS_V01(out object[] objects)
        {
            // The frame has three items, 0x51, a fresh ticket and command 4, and there is no
            // timestamp variant.
            objects = new object[3];		// allocate buffer

            objects[0] = (byte)0x51;		// 0x51

            objects[1] = m_Parent.GetNextTicket();		// Ticketnumber			
            objects[2] = (byte)4;
        }



        #endregion
    }
    #endregion

    #region Class IpClientCydaRiaCommandStatic

    // Delegation
    class IpClientCydaRiaCommandStatic : CommandEvent<ILogicIpClientCydaRiaCommand>, ILogicIpClientCydaRiaCommandStatic
    {
        /// <summary>
        /// This class adds nothing of its own. DataReceived reaches its single instance through
        /// LogicStaticInternal.Instance to check subscribers and raise events.
        /// </summary>
        public IpClientCydaRiaCommandStatic()
        {
        }
    }

    #endregion
}
