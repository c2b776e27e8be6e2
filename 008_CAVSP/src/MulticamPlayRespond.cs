using System;
using System.Threading;
using IpdDataObject;
using RenlaNix;
using CAVSP;

namespace CAVSP
{
    /// <summary>
    /// Instances decode replies of family 196 and encode two of them; decoded results are broadcast
    /// through static events rather than per-instance ones.
    /// </summary>
    [Serializable]
    public class MulticamPlayRespond : AVSPEncoder
    {
        /// <summary>
        /// Objet de synchronisation (cohérence des données)
        /// </summary>
        public static object s_ObjectLock = new object();

        #region Constant
        /// <summary>
        /// Famille de message relative à la classe MulticamPlayRespond
        /// </summary>
        public const byte FAMILLE_NUM = 196;

        // *************************************************
        // *************   RESPONSE COMMAND    *************
        // *************************************************

        //! <summary>
        //! Réponse de la commande 'GetInfoPlay' (NAS->Client).
        //!(Dernière mise à jour: V1.00 - 14/02/12).
        //! 1 > TimeStamp (IpdDataObject.TimeStamp). 
        //! 2 > Information sur les players (IpdDataObject.InfoPlayers).
        //! </summary>
        public const byte CMD_REPLY_GET_INFO_PLAY_V1 = 1;

        //! <summary>
        //! Réponse de la commande 'GetAudioOutputLevel' (NAS->Client).
        //!(Dernière mise à jour: V1.00 - 05/07/12).
        //! 1 > TimeStamp (IpdDataObject.TimeStamp).
        //! 2 > niveaux des sorties audio (IpdDataObject.PlayerAudioOutputLevels).
        //! </summary>
        public const byte CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1 = 2;

        //! <summary>
        //! Réponse de la commande 'InfoTimeLine V1' (NAS->Client):Signal la position de la barre de défilemen
        //!(Dernière mise à jour: V1.00 - 06/12/2013).
        //! 1 > Information sur la barre de défilement (CInfoTimeLine).
        //! </summary>
        public const byte CMD_REPLY_GET_INFO_TIME_LINE_V1 = 4;

        #endregion

        /// <summary>
        /// Déclenché lorsqu'une trame a été acceptée.
        /// Un CEventData est envoyé en paramètre. CEventData.Value est du type 'object[]' référençant 2 éléments distincts ([0]=CMsgInfo; [1]=object[] des données décodées).
        /// </summary>
        private static EventHandler eEvent_DataReceived;

        /// <summary>
        /// Subscription is serialized on the shared static lock, so handlers are shared by every
        /// instance of this class and by every parent connection.
        /// </summary>
        public static event EventHandler Event_DataReceived
        {
            add
            {
                // Monitor.Enter sits before the try so that Exit runs only when the lock was
                // actually taken.
                Monitor.Enter(s_ObjectLock);
                try
                {
                    eEvent_DataReceived += value;
                }
                finally
                {
                    Monitor.Exit(s_ObjectLock);
                }
            }
            remove
            {
                Monitor.Enter(s_ObjectLock);
                try
                {
                    eEvent_DataReceived -= value;
                }
                finally
                {
                    Monitor.Exit(s_ObjectLock);
                }
            }
        }

        /// <summary>
        /// Déclenché lorsque l'analyse d'une trame a détecté une erreur.
        /// Un CEventData est envoyé en paramètre. CEventData.Value est du type 'object[]' référençant 2 éléments distincts ([0]=CMsgInfo; [1]=object[] contenant le code d'erreur).
        /// </summary>
        private static EventHandler eEvent_DataReceivedError;

        public static event EventHandler Event_DataReceivedError
        {
            add
            {
                Monitor.Enter(s_ObjectLock);
                try
                {
                    eEvent_DataReceivedError += value;
                }
                finally
                {
                    Monitor.Exit(s_ObjectLock);
                }
            }
            remove
            {
                Monitor.Enter(s_ObjectLock);
                try
                {
                    eEvent_DataReceivedError -= value;
                }
                finally
                {
                    Monitor.Exit(s_ObjectLock);
                }
            }
        }

        /// <summary>
        /// Kept alongside the base reference because outgoing frames are queued through this
        /// parent.
        /// </summary>
        CAVSP m_CAVSP_Parent;

	    public MulticamPlayRespond(CAVSP CAVSP_Parent) 
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        /// <summary>
        /// Décodage d'une trame reçue.
        /// </summary>
        /// <param name="_CDataBufferIn">
        /// Trame reçue à décoder.
        /// </param>
        /// <returns>
        /// <see langword="False"/>, la trame reçue n'a pas pu être décodée.
        /// <para><see langword="True"/>, la trame reçue a bien été décodée ou aucun abonné n'est enregistré (en cas d'erreur, vérifiez l'envoie de l'événement 'public static event EventHandler Event_DataReceivedError').</para>
        /// </returns>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;

            // With no DataReceived subscriber the frame is not decoded at all and true is
            // returned, so an error subscriber alone never hears about bad or unknown frames.
            if (eEvent_DataReceived == null)
                return true;

            // Only commands 1, 2 and 4 are known replies; any other value yields
            // UNKNOWN_REPLY_TYPE and goes down the error path.
            switch (_CDataBufferIn.Commande)
            {
                case CMD_REPLY_GET_INFO_PLAY_V1:
                    {
                        rCode = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out rParam, AVSP_TimeStamp, AVSP_InfoPlayers);
                        break;
                    }

                case CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1:
                    {
                        rCode = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out rParam, AVSP_TimeStamp, AVSP_PlayerAudioOutputLevels);
                        break;
                    }

                case CMD_REPLY_GET_INFO_TIME_LINE_V1:
                    {
                        // The timeline reply is decoded with zero machine, application and ticket
                        // values and without a timestamp field, unlike the other two replies, so
                        // its payload holds only the timeline object.
                        rCode = Decode(0x00000000, 0x00, 0x00000000, false, _CDataBufferIn, out rParam, AVSP_CInfoTimeLine);
                        break;
                    }
                default:
                    {
                        rCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                        break;
                    }
            }

            // The null test is repeated because a subscriber may have been removed while decoding
            // ran; the delegate is read again, once, into a local.
            EventHandler handlerDataReceived = eEvent_DataReceived;
            EventHandler handlerDataReceivedError = eEvent_DataReceivedError;
            if ((handlerDataReceived != null) && (rCode == TorvoLinReturnCode.General.Default.OK))
            {
                handlerDataReceived(this, new CEventData(_CDataBufferIn.Commande, new object[] { new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam }));
                return true;
            }
            else if (handlerDataReceivedError != null)
            {
                // The decoded parameters are discarded on failure; error subscribers receive a
                // one-element array holding only the return code.
                rParam = new object[1] { rCode };

                handlerDataReceivedError(this, new CEventData(_CDataBufferIn.Commande, new object[] { new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam }));
            }

            // False is returned on any decode failure or unknown command, whether or not an error
            // subscriber was notified.
            return false;
        }

        /// <summary>
        /// Encode et envoie la réponse de la commande 'GetInfoPlay'.
        /// </summary>
        /// <param name="_MachineID">Identificateur de la machine-sources. Valeur 'IpdDataObject.IpRemoteMachineID.IpdAll' indique que les clients qui sont abonnés recevront le message.</param>
        /// <param name="_ApplicationID">Identificateur de l'application cible.</param>
        /// <param name="_Ticket">Numéro de ticket de la trame à envoyer</param> 
        /// <param name="_TimeStamp">TimeStamp (V1.00)</param>
        /// <param name="_InfoPlayers">Information sur les players (V1.00)</param>
        /// <returns>
        /// <para><see cref="TorvoLinReturnCode.General.Default.OK">TorvoLinReturnCode.General.Default.OK</see>: trame correctement envoyée.</para>
        /// <para>Autre code: Problème lors de l'encodage de la trame (vérifier la valeur des paramètres d'entrées).</para>
        /// <para><see cref="TorvoLinReturnCode.General.Default.NOT_OK">TorvoLinReturnCode.General.Default.NOT_OK</see>: Problème inconnu lors de l'envoie de la trame.</para>
        /// </returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetInfoPlay(uint _MachineID, byte _ApplicationID, uint _Ticket, TimeStamp _TimeStamp, InfoPlayers _InfoPlayers)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            object[] rTabParam = null;
            byte[] rResult = null;

            try
            {
                // Frame layout is fixed: family, ticket, command, then the payload fields in the
                // order the decoder expects for command 1.
                MakeFrame_CMD_REPLY_GET_INFO_PLAY_V1(out rTabParam, _Ticket, _TimeStamp, _InfoPlayers);

                // The false flag passed here matches the one used when decoding, so encode and
                // decode treat the frame the same way.
                if ((rCode = Encode(false, rTabParam, out rResult)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Sending is asynchronous: OK means the frame was queued on the parent, not
                    // that it reached the target machine.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rResult));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return rCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Index order must stay family, ticket, command, timestamp, info players; the decoder for
        /// command 1 reads the timestamp before the player info.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_INFO_PLAY_V1(out object[] _rParam, uint _Ticket, TimeStamp _TimeStamp, InfoPlayers _InfoPlayers)
        {
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_GET_INFO_PLAY_V1;
            _rParam[3] = _TimeStamp;
            _rParam[4] = _InfoPlayers;
        }

        /// <summary>
        /// Encode et envoie la réponse de la commande 'GetAudioOutputLevel'.
        /// </summary>
        /// <param name="_MachineID">Identificateur de la machine-sources. Valeur 'IpdDataObject.IpRemoteMachineID.IpdAll' indique que les clients qui sont abonnés recevront le message.</param>
        /// <param name="_ApplicationID">Identificateur de l'application cible.</param>
        /// <param name="_Ticket">Numéro de ticket de la trame à envoyer</param> 
        /// <param name="_TimeStamp">TimeStamp (V1.00)</param>
        /// <param name="_AudioOutputLevels">information sur le niveau des sorties audio</param>
        /// <returns>
        /// <para><see cref="TorvoLinReturnCode.General.Default.OK">TorvoLinReturnCode.General.Default.OK</see>: trame correctement envoyée.</para>
        /// <para>Autre code: Problème lors de l'encodage de la trame (vérifier la valeur des paramètres d'entrées).</para>
        /// <para><see cref="TorvoLinReturnCode.General.Default.NOT_OK">TorvoLinReturnCode.General.Default.NOT_OK</see>: Problème inconnu lors de l'envoie de la trame.</para>
        /// </returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetAudioOutputLevel(uint _MachineID, byte _ApplicationID, uint _Ticket, TimeStamp _TimeStamp, PlayerAudioOutputLevels _AudioOutputLevels)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rCode = TorvoLinReturnCode.General.Default.OK;
            object[] rTabParam = null;
            byte[] rResult = null;

            try
            {
                // Same fixed layout as the info reply, with the audio levels as the final payload
                // field.
                MakeFrame_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1(out rTabParam, _Ticket, _TimeStamp, _AudioOutputLevels);

                if ((rCode = Encode(false, rTabParam, out rResult)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only the machine and application identifiers address the frame; the ticket
                    // travels inside the encoded bytes.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, rResult));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                    return rCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Five slots: family 196, ticket, command 2, timestamp, then audio levels, in the order
        /// command 2 is decoded.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1(out object[] _rParam, uint _Ticket, TimeStamp _TimeStamp, PlayerAudioOutputLevels _AudioOutputLevels)
        {
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1;
            _rParam[3] = _TimeStamp;
            _rParam[4] = _AudioOutputLevels;
        }
    }
}
