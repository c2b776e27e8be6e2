/*
 * Encodes and decodes the system messages of the 0x10 family. Each outbound method builds an
 * object array of family byte, ticket and command code, then the payload. It passes the array to
 * the inherited Encode and pushes the bytes onto the parent CAVSP's output queue. Ask-style
 * methods take a fresh ticket from the parent and return it through an out parameter so the caller
 * can match the reply, while reply methods echo the ticket they are given. Inbound buffers go to
 * DataReceived, which picks a Decode field layout by command byte and raises one of two static
 * events shared by every instance.
 */
using System;
using RenlaNix;
using IpdDataObject;
using RoutingProtocol;

using CIpRemoteCom;

namespace CAVSP
{
    [Serializable]
	public class SystemCommand : AVSPEncoder
    {
        /// <summary>
        /// This lock is shared by every instance and guards only adding and removing handlers.
        /// Raising an event copies the delegate into a local first, so a concurrent unsubscribe
        /// cannot null it between the check and the call.
        /// </summary>
        public static object s_ObjectLock = new object(); // Lock mapping
        public static event EventHandler Event_DataReceived
        {
            add { lock (s_ObjectLock) { eEvent_DataReceived += value; } }
            remove { lock (s_ObjectLock) { eEvent_DataReceived -= value; } }
        }
        public static event EventHandler Event_DataReceivedError
        {
            add { lock (s_ObjectLock) { eEvent_DataReceivedError += value; } }
            remove { lock (s_ObjectLock) { eEvent_DataReceivedError -= value; } }
        }
        private static event EventHandler eEvent_DataReceived;
        private static event EventHandler eEvent_DataReceivedError;

        #region Constantes


        /// <summary>
        /// This family byte is slot 0 of every outbound frame built here; it equals 0x10.
        /// </summary>
        public const byte FAMILLE_NUM = (byte)AVSPFamily.SystemCommand;

        #region Command

        //Serveur->AWS
        public const byte CMD_OPEN_PORT_ASK_V1                      = 1;
        public const byte CMD_OPEN_PORT_REPLY_V1                    = 2;
        public const byte CMD_PING_ASK_V1                           = 3;
        public const byte CMD_PING_REPLY_V1                         = 4;
        public const byte CMD_PING_LSM_ASK_V1                       = 6;
        public const byte CMD_PING_LSM_REPLY_V1                     = 7;

        //LSM->AWS
        public const byte CMD_BROADCAST_SYSTEM_MESSAGE_XT_MANAGED   = 8;

        //AWS->Serveur
        public const byte CMD_SET_REMOTE_CONFIGURATION              = 5;
        /// <summary>
        /// Command codes are grouped by direction, not by value, so 5 and 9 sit apart from their
        /// numeric neighbours; every code from 1 to 12 except 0 and 13 and up is defined.
        /// </summary>
        public const byte CMD_SYSTEM_MESSAGE_XT_MANAGED             = 9;

        //Serveur xxx -> Multicam
        public const byte CMD_SDTI_NETOWRK_DATAS_CHANGED            = 10;
        
        //notification erreur utilisateur du serveur
        public const byte CMD_BROADCAST_ERROR                       = 11;
        
        //Assistant AVSP->Serveur
        public const byte CMD_SDTI_NETOWRK_DATAS_REQUIRED           = 12;
        #endregion

        #region XT Managed
        public const int XT_Managed = 1;
        public const int XT_NotManageable = 2;
        public const int XT_NotYetManaged = 3;
        #endregion

        #endregion

        #region Variables

        /// <summary>
        /// The parent supplies ticket numbers through GetNextTicket and owns the output queue that
        /// every send method feeds.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        #endregion

        #region Constructeurs

        /// <summary>
        /// The same parent goes to the base encoder and is also kept here for ticket and queue
        /// access.
        /// </summary>
        public SystemCommand(CAVSP CAVSP_Parent) : base(CAVSP_Parent)
        {
            this.m_CAVSP_Parent = CAVSP_Parent;
        }
        #endregion

        #region Traitement des données réccuperées
        /// <summary>
        /// Decodes one inbound system frame and raises an event. It returns true when the data
        /// event was raised or when nobody listens for data, and false when decoding failed or the
        /// command is unknown.
        /// </summary>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu = null;

            // With no data subscriber, the method returns before decoding; even an unknown command
            // then reports success, and the error event is not raised.
            if( eEvent_DataReceived == null)
                return true;
               
            // Each case lists the payload field types in wire order, and that list must match the
            // array built by the sending method for the same command.
            switch (_CDataBufferIn.Commande)
            {
                // Both codes share one layout because BroadCastSystemMessageXtManaged reuses the
                // plain frame and only swaps the command byte. The layout is int error code, byte,
                // 21-char name and uint machine id, as written by
                // MakeFrame_CMD_SYSTEM_MESSAGE_XT_MANAGED.
                case CMD_SYSTEM_MESSAGE_XT_MANAGED:
                case CMD_BROADCAST_SYSTEM_MESSAGE_XT_MANAGED:
                    code = Decode((uint)0, (byte)0, (uint)0, true, _CDataBufferIn, out pTabContenu, AVSP_Int32,                    
                                                                                                     AVSP_byte,
                                                                                                     new AVSPType(AVSPEncoderType.AVSP_achar, 21),
                                                                                                     AVSP_UInt32);
                    break;
                // The layout is int code, ulong date and a string field, matching the int, ulong
                // and string[] written by MakeFrame_CMD_BROADCAST_ERROR.
                case CMD_BROADCAST_ERROR:
                    code = Decode((uint)0, (byte)0, (uint)0, true, _CDataBufferIn, out pTabContenu,    AVSP_Int32,
                                                                                                        AVSP_UInt64,
                                                                                                        AVSP_aString);
                    break;

                case CMD_SDTI_NETOWRK_DATAS_CHANGED:
                    code = Decode((uint)0, (byte)0, (uint)0, true, _CDataBufferIn, out pTabContenu, AVSP_SdtiNetworkDatas);
                    break;
              
                // Fixed lengths 48 and 20 match the padded char arrays OpenPortReply writes. The
                // two trailing bytes arrive in frame order, which is _NumUser first, then
                // _UserNum.
                case CMD_OPEN_PORT_REPLY_V1:
                    code = Decode((uint)0, (byte)0, (uint)0, true, _CDataBufferIn, out pTabContenu,    new AVSPType(AVSPEncoderType.AVSP_achar, 48),
                                                                                                        new AVSPType(AVSPEncoderType.AVSP_achar, 20),
                                                                                                        AVSP_Version, 
                                                                                                        AVSP_Version, 
                                                                                                        AVSP_byte, 
                                                                                                        AVSP_byte);
                    break;
                // Two bytes, machine then player, as SetRemoteConfiguration writes them.
                case CMD_SET_REMOTE_CONFIGURATION:
                    code = Decode((uint)0, (byte)0, (uint)0, true, _CDataBufferIn, out pTabContenu, AVSP_byte,
                                                                                                     AVSP_byte);
                    break;

                // These commands carry no payload, so pTabContenu stays null and subscribers get
                // null as the content element.
                case CMD_OPEN_PORT_ASK_V1:
                case CMD_PING_ASK_V1:
                case CMD_PING_REPLY_V1:
                case CMD_PING_LSM_ASK_V1:
                case CMD_PING_LSM_REPLY_V1:
                    code = TorvoLinReturnCode.General.Default.OK;
                    break;
                case CMD_SDTI_NETOWRK_DATAS_REQUIRED:
                    code = TorvoLinReturnCode.General.Default.OK;
                    break;
                // An unrecognised command byte takes the error path below and makes the method
                // return false.
                default:
                    code = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            EventHandler dataHandler = eEvent_DataReceived;
            // The error branch runs both when decoding returned a non-OK code and, in principle,
            // when the handler copy is null.
            if ((dataHandler != null) && (code == TorvoLinReturnCode.General.Default.OK))
            {
                // Event data is the command byte plus a two-element array of message info
                // (machine, application, timestamp, ticket) and the decoded field array.
                dataHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, new object[] { new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), pTabContenu }));
                return true;
            }
            else
            {
                EventHandler errorHandler = eEvent_DataReceivedError;
                if (errorHandler != null)
                {
                    // On error, the content array is replaced by a one-element array holding the
                    // failure code, so error subscribers read the code at index 0 of the second
                    // element.
                    pTabContenu = new object[] { code };
                    errorHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, new object[] { new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), pTabContenu }));
                }
                // The method returns false even when no error handler is attached.
                return false;
            }
        }
        #endregion

        #region Fonction de la classe
        /// <summary>
        /// Sends an open-port request with no payload over TCP. On success, _Ticket is the number
        /// stamped in the frame. On an encode failure or exception it is 0 and nothing is queued.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OpenPortAsk(uint _MachineID, byte _ApplicationID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu;
            byte[] pData = null;

            try
            {
                //Encodage de la trame
                pTabContenu = new object[] { FAMILLE_NUM,
                                             m_CAVSP_Parent.GetNextTicket(),
                                             CMD_OPEN_PORT_ASK_V1};

                if ((code = Encode(true, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pData, RoutingProtocol.ProtocolCmdType.CMD_TCP));
                    //Sauvegarde du ticket qui sera un référent pour la fonction de traitement des données reçues
                    _Ticket = (uint)pTabContenu[1];

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return code;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Answers an open-port request by echoing the caller's ticket and sending name, serial
        /// number, two versions and two user bytes.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode OpenPortReply(uint _MachineID, byte _ApplicationID, uint _Ticket, string  _Name, string  _SerialNum, IpdDataObject.Version _VersionAVSP, IpdDataObject.Version _VersionApp, byte _UserNum, byte _NumUser)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu;
            byte[] pData = null;

            try
            {
                // New char arrays start filled with '\0', so short strings are padded to the fixed
                // 48 and 20 lengths.
                char[] temp, _temp_1 = new char[48], _temp_2 = new char[20];
                #region Encodage de la trame
                // Nom de la session
                temp = _Name.ToCharArray();
                // Longer names are cut to 48 characters. For example, "Studio" copies 6 chars and
                // leaves 42 '\0', while a 60-char name keeps only its first 48. A null name throws
                // and returns NOT_OK.
                if (temp.Length < 48)
                    System.Array.Copy(temp, 0, _temp_1, 0, temp.Length);
                else
                    System.Array.Copy(temp, 0, _temp_1, 0, 48);

                // Numéro de série
                temp = _SerialNum.ToCharArray();
                if (temp.Length < 20)
                    System.Array.Copy(temp, 0, _temp_2, 0, temp.Length);
                else
                    System.Array.Copy(temp, 0, _temp_2, 0, 20);

                // _NumUser is written before _UserNum, the reverse of the parameter order; the
                // decode side reads the two bytes in this frame order.
                pTabContenu = new object[] { FAMILLE_NUM, 
                                             _Ticket,
                                             CMD_OPEN_PORT_REPLY_V1,
                                             _temp_1,
                                             _temp_2,
                                             _VersionAVSP,
                                             _VersionApp,
                                             _NumUser,
                                             _UserNum};
                #endregion

                if ((code = Encode(true, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pData, RoutingProtocol.ProtocolCmdType.CMD_TCP));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return code;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Same shape as OpenPortAsk, but the buffer is built with the overload taking a true flag
        /// instead of a protocol type.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PingAsk(uint _MachineID, byte _ApplicationID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu;
            byte[] pData = null;

            try
            {
                pTabContenu = new object[] { FAMILLE_NUM,
                                             m_CAVSP_Parent.GetNextTicket(),
                                             CMD_PING_ASK_V1};

                if ((code = Encode(true, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pData, true));
                    //Sauvegarde du ticket qui sera un référent pour la fonction de traitement des données reçues
                    _Ticket = (uint)pTabContenu[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return code;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }

        /// <summary>
        /// The reply carries the requester's ticket and no new ticket is drawn; the frame array is
        /// built outside the try because it cannot fail.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PingReply(uint _MachineID, byte _ApplicationID, uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu = new object[] { FAMILLE_NUM,
                                                  _Ticket,
                                                  CMD_PING_REPLY_V1};
            byte[] pData = null;

            try
            {
                if ((code = Encode(true, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pData));
                    
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return code;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Sends an LSM ping with a fresh ticket, using the plain addressed buffer constructor.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PingLSMAsk(uint _MachineID, byte _ApplicationID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu;
            byte[] pData = null;

            try
            {
                pTabContenu = new object[] { FAMILLE_NUM,
                                             m_CAVSP_Parent.GetNextTicket(),
                                             CMD_PING_LSM_ASK_V1};

                if ((code = Encode(true, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pData));
                    //Sauvegarde du ticket qui sera un référent pour la fonction de traitement des données reçues
                    _Ticket = (uint)pTabContenu[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return code;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Echoes the given ticket back for an LSM ping; the layout is the same as PingReply except
        /// for the command code.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode PingLSMReply(uint _MachineID, byte _ApplicationID, uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu = new object[] { FAMILLE_NUM, 
                                                  _Ticket,
                                                  CMD_PING_LSM_REPLY_V1};
            byte[] pData = null;

            try
            {
                if ((code = Encode(true, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pData));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return code;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Sends the machine and player bytes after the header; the receiving case decodes them as
        /// two bytes in this order.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetRemoteConfiguration(uint _MachineID, byte _ApplicationID, byte _Machine, byte _Player, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu;
            byte[] pData = null;

            try
            {
                pTabContenu = new object[] { FAMILLE_NUM,
                                             m_CAVSP_Parent.GetNextTicket(),
                                             CMD_SET_REMOTE_CONFIGURATION,
                                             _Machine,
                                             _Player};

                if ((code = Encode(true, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pData));
                    //Sauvegarde du ticket qui sera un référent pour la fonction de traitement des données reçues
                    _Ticket = (uint)pTabContenu[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return code;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Sends the XT-managed system message to no specific destination, because the buffer is
        /// built from the bytes alone. _machineID is carried in the payload, not used for routing.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastSystemMessageXtManaged(int _errCode, byte _lsmUserNetNbr, string _lsmName, uint _machineID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu = null;
            byte[] pData = null;

            try
            {
                MakeFrame_CMD_SYSTEM_MESSAGE_XT_MANAGED(out pTabContenu, _errCode, _lsmUserNetNbr, _lsmName, _machineID);
                // The shared builder writes CMD_SYSTEM_MESSAGE_XT_MANAGED at slot 2, and this line
                // overwrites it with the broadcast code. The payload stays identical, and the
                // receiver decodes both codes the same way.
                pTabContenu[2] = CMD_BROADCAST_SYSTEM_MESSAGE_XT_MANAGED;

                if ((code = Encode(true, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(pData));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return code;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the XT-managed frame with a fresh ticket. The LSM name is cut or '\0'-padded to
        /// exactly 21 chars, matching the AVSP_achar length 21 used when decoding.
        /// </summary>
        private void MakeFrame_CMD_SYSTEM_MESSAGE_XT_MANAGED(out object[] _rParam, int _errCode, byte _lsmUserNetNbr, string _lsmName, uint _machineID)
        {
            char[] temp, _temp = new char[21];
            // Nom du LSM
            temp = _lsmName.ToCharArray();
            if (temp.Length < 21)
                System.Array.Copy(temp, 0, _temp, 0, temp.Length);
            else
                System.Array.Copy(temp, 0, _temp, 0, 21);

            _rParam = new object[]{ FAMILLE_NUM, 
                                    m_CAVSP_Parent.GetNextTicket(),
                                    CMD_SYSTEM_MESSAGE_XT_MANAGED,
                                    _errCode,
                                    _lsmUserNetNbr,
                                    _temp,
                                    _machineID};
        
        }
        /// <summary>
        /// Envoi d'un contenu SDTI 
        /// </summary>
        /// <param name="_SdtiNetworkDatas">Données Sdti</param>
        /// <returns>Code distance le succes ou le code d'erreur en cas d'echec</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastSdtiNetworkDatasChanged(IpdDataObject.SdtiNetworkDatas _SdtiNetworkDatas)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu = null;
            byte[] pData = null;
            try
            {
                MakeFrame_CMD_SDTI_NETOWRK_DATAS_CHANGED(out pTabContenu, _SdtiNetworkDatas);
                if ((code = Encode(true, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(pData));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return code;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Envoi d'un contenu SDTI 
        /// </summary>
        /// <param name="_MachineID">Id Machine</param>
        /// <param name="_ApplicationID">Id Application</param>
        /// <param name="_SdtiNetworkDatas">Données Sdti</param>
        /// <returns>Code distance le succes ou le code d'erreur en cas d'echec</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SdtiNetworkDatasChanged(uint _MachineID, byte _ApplicationID, IpdDataObject.SdtiNetworkDatas _SdtiNetworkDatas)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu = null;
            byte[] pData = null;

            try
            {
                MakeFrame_CMD_SDTI_NETOWRK_DATAS_CHANGED(out pTabContenu, _SdtiNetworkDatas);
                if ((code = Encode(true, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pData));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return code;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Both SDTI senders use this builder, so both frames carry a fresh ticket and the whole
        /// SdtiNetworkDatas object as the only payload field.
        /// </summary>
        private void MakeFrame_CMD_SDTI_NETOWRK_DATAS_CHANGED(out object[] _rParam, IpdDataObject.SdtiNetworkDatas _SdtiNetworkDatas)
        {
            _rParam = new object[]{ FAMILLE_NUM, 
                                    m_CAVSP_Parent.GetNextTicket(),
                                    CMD_SDTI_NETOWRK_DATAS_CHANGED,
                                    _SdtiNetworkDatas};
        }


        /// <summary>
        /// Asks one machine for its SDTI network data. This is the only sender here that passes
        /// false to Encode, and its frame carries ticket 0.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AskFromSdtiNetworkData(uint _MachineID, byte _ApplicationID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu = null;
            byte[] pData = null;            
            try
            {
                MakeFrame_CMD_SDTI_NETOWRK_DATAS_REQUIRED(out pTabContenu);
                if ((code = Encode(false, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pData));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return code;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        private void MakeFrame_CMD_SDTI_NETOWRK_DATAS_REQUIRED(out object[] _rParam)
        {
            _rParam = new object[]{ FAMILLE_NUM, 
                                    0u, // Pas de ticket
                                    CMD_SDTI_NETOWRK_DATAS_REQUIRED
                                    };
        }

        /// <summary>
        /// Sends an error report to one machine and application; BroadCastError builds the same
        /// frame without addressing.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SendError(uint _MachineID, byte _ApplicationID, int _errCode, ulong _errDate, string[] _Param)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu = null;
            byte[] pData = null;

            try
            {
                MakeFrame_CMD_BROADCAST_ERROR(out pTabContenu, _errCode, _errDate, _Param);
                if ((code = Encode(true, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, pData));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return code;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastError(int _errCode, ulong _errDate, string[] _Param)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            object[] pTabContenu = null;
            byte[] pData = null;

            try
            {
                MakeFrame_CMD_BROADCAST_ERROR(out pTabContenu, _errCode, _errDate, _Param);
                if ((code = Encode(true, pTabContenu, out pData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    //Enregistrement dans la queue de sortie
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(pData));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return code;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// The string array is passed as one field; the decode side reads that field as
        /// AVSP_aString.
        /// </summary>
        private void MakeFrame_CMD_BROADCAST_ERROR(out object[] _rParam, int _errCode, ulong _errDate, string[] _Param)
        {
            _rParam = new object[]{ FAMILLE_NUM, 
                                    m_CAVSP_Parent.GetNextTicket(),
                                    CMD_BROADCAST_ERROR,
                                    _errCode,
                                    _errDate,
                                    _Param};
        }
        #endregion


    }
}
