using System;
using CIpRemoteCom;
using TorvoLinReturnCode;
using RenlaNix;
using IpdDataObject;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;
using General = TorvoLinReturnCode.General;

namespace CAVSP
{
    /// <summary>
    /// Classe de gestion d'évènements provenant d'une application Classe8 via IpRemoteCom.
    ///  
    /// Décode le trame AVS-P IpRemoteCom et déclanche un evenement.
    /// </summary>
    [Serializable]
    public class MulticamDBClipNotify : AVSPEncoder
    {
        #region Réponses famille = 128
        /// <summary>
        /// Numéro de famille commande = 128 (0x80)
        /// </summary>
        public const byte FAMILLE_NUM = 128;

        /// <summary>
        /// Indiquer que la création d'un ou des clips est terminée 
        /// Réponse à la requête CIpRemoteCmdMakeClip
        /// {1}{MachineID}{ApplicationID} HasTimeStamp = {boolean} if HasTimeStamp True then {TimeStampValue} {numOpDB} [[{Clip}[, {Clip}]...][1 
        /// 
        /// Un même datagramme peut communiquer plusieurs clips
        /// Note:
        /// Pour accéder au premier Clip de la liste, il faut faire:
        /// string premierClip = _CAVSPRep.m_Params[6].ToString();
        /// 
        /// Pour accéder au second:
        /// string deuxiemeClip = _CAVSPRep.m_Params[7].ToString();
        /// 
        /// Pour accéder au troisième:
        /// string deuxiemeClip = _CAVSPRep.m_Params[8].ToString();
        /// .
        /// .
        /// .
        /// </summary>
        public const byte CMD_MAKE_CLIP_FINISHED_V1 = 1;

        /// <summary>
        /// Indiquer qu'une erreur s'est produite lors de la création d'un clips
        /// Réponse à la requête CIpRemoteCmdMakeClip
        ///     {2}{ErrorCode}{Ticket}{Clip}
        ///     
        /// La trame indique un code d'erreur sous forme d'un entier Int16 mis à la suite du numéro de commande et un clip.
        /// 
        /// 
        /// </summary>
        public const byte CMD_MAKE_CLIP_ERROR_V1 = 2;

        /// <summary>
        /// Indiquer au programme avec IpRemoteCom qu'un clip a été créé (ajouté)
        /// {3}{MachineID}{ApplicationID}{numOpDB}{Clip}
        /// </summary>
        public const byte CMD_MAKE_CLIP_NOTIFY_V1 = 3;

        /// <summary>
        /// Indiquer que la mise à jour d'un clip (ou des clips) est terminée
        /// Réponse à la requête CIpRemoteCmdUpdateClip
        ///     {4}{MachineID}{ApplicationID}{numOpDB}{Clip_old}[{Clip_new}...[{Clip_old}[{Clip_new}...]] 
        /// La trame indique un code d'erreur
        /// Note:
        /// Un couple Clip_old et un Clip_new correspond à un paramètre, par exemple:
        /// string premièreMAJ = _CAVSPRep.m_Params[6].ToString() + " > "
        /// + _CAVSPRep.m_Params[7].ToString();
        /// 
        /// string deuxièmeMAJ = _CAVSPRep.m_Params[8].ToString() + " > "
        /// + _CAVSPRep.m_Params[9].ToString();
        /// .
        /// .
        /// .
        /// </summary>
        public const byte CMD_UPDATE_CLIP_FINISHED_V1 = 4;

        /// <summary>
        /// Indiquer qu'une erreur s'est produite lors de la mise à jour d'un ou des clips
        /// Réponse à la requête CIpRemoteCmdUpdateClip
        ///     {5}{ErrorCode}{Clip_old}{Clip_new}
        /// La trame indique un code d'erreur
        /// </summary>
        public const byte CMD_UPDATE_CLIP_ERROR_V1 = 5;

        /// <summary>
        /// Indiquer au programme avec IpRemoteCom qu'un clip (ou des clips) a été mis à jour
        /// - Clip significatif: m_Clip uséd in AVSP.m_Params[]
        /// {6}{MachineID}{ApplicationID}{numOpDB}{Clip_old}[{Clip_new}..][{Clip_old}[{Clip_new}...]]
        /// </summary>
        public const byte CMD_UPDATE_CLIP_NOTIFY_V1 = 6;

        /// <summary>
        /// Indiquer que la copie ou le déplacement d'un ou des clips est finie 
        /// Réponse à la requête CIpRemoteCmdMove
        /// {7}{MachineID}{ApplicationID}{numOpDB}{Ticket}{IDLSM}{Clip}..}
        /// </summary>
        public const byte CMD_MOVE_CLIP_FINISHED_V1 = 7;

        /// <summary>
        /// Indiquer  qu'une erreur s'est produite lors de la copie ou du déplacement d'un ou des clips
        /// Réponse à la requête CIpRemoteCmdMove
        /// {8}{ErrorCode}{Ticket}{IDLSM_Source}{IDLSM_Destination}
        /// The datagram gives an error code
        /// </summary>
        public const byte CMD_MOVE_CLIP_ERROR_V1 = 8;

        /// <summary>
        /// Indiquer que la copie ou le déplacement d'un ou des clips est finie
        ///  - Clip significative: m_Clip used in AVSP.m_Params[]
        /// {9}{MachineID}{ApplicationID}{numOpDB}{IDLSM}{Clip}{Clip}...
        /// </summary>
        public const byte CMD_MOVE_CLIP_NOTIFY_V1 = 9;

        /// <summary>
        /// Indiquer que la demande d'annulation de mise à jour d'un ou des clips est terminée 
        /// Réponse à la requête CIpRemoteCmdCancelClip
        ///          {10}{MachineID}{ApplicationID}{numOpDb}{Clip}
        /// </summary>
        public const byte CMD_CANCEL_CLIP_FINISHED_V1 = 10;

        /// <summary>
        /// Indiquer qu'une erreur s'est produite lors de la demande d'annulation de transfert de mise à jour d'un ou des clips
        /// Réponse à la requête CIpRemoteCmdCancelClip
        ///     {11}{ErrorCode}{Clip}
        /// </summary>
        public const byte CMD_CANCEL_CLIP_ERROR_V1 = 11;

        /// <summary>
        /// Indiquer que la suppression d'un ou des clips est terminée 
        /// Réponse à la requête CIpRemoteCmdDeleteClip
        /// {12}{MachineID}{ApplicationID}{numOpDB}{IDLSM}{suppressionType}
        /// 
        /// La trame indique un code d'erreur
        /// </summary>
        public const byte CMD_DELETE_CLIP_FINISHED_V1 = 12;

        /// <summary>
        /// Indiquer qu'une erreur s'est produite lors de la suppression un 
        /// ou des clips
        /// Réponse à la requête CIpRemoteCmdDeleteClip
        ///     {13}{ErrorCode}{IDLSM}
        /// </summary>
        public const byte CMD_DELETE_CLIP_ERROR_V1 = 13;

        /// <summary>
        /// Indiquer qu'un clip (ou des clips) a été supprimé.
        /// - Clip significatif: m_Clip uséd in AVSP.m_Params[]
        /// {14}{MachineID}{ApplicationID}{numOpDB}{IDLSM}{suppressionType}
        /// </summary>
        public const byte CMD_DELETE_CLIP_NOTIFY_V1 = 14;

        /// <summary>
        /// Indiquer que la suppression de tous les clips est terminée 
        /// Réponse à la requête CIpRemoteCmdDeleteAllClip
        /// {15}{MachineID}{ApplicationID}{numOpDB}{IDLSMSerialNum}
        /// </summary>
        public const byte CMD_DELETE_ALL_CLIP_FINISHED_V1 = 15;

        /// <summary>
        /// Indiquer qu'une erreur s'est produite lors de la suppression de tous les clips
        /// Réponse à la requête CIpRemoteCmdDeleteAllClip
        ///     {16}{ErrorCode}{LsmSerialNum}
        /// La trame indique un code d'erreur
        /// </summary>
        public const byte CMD_DELETE_ALL_CLIP_ERROR_V1 = 16;

        /// <summary>
        /// Indiquer que tous les clips ont été supprimés
        /// - Clip significatif: m_Clip uséd in AVSP.m_Params[]
        /// {17}{MachineID}{ApplicationID}{numOpDB}{LsmSerialNum}
        /// </summary>
        public const byte CMD_DELETE_ALL_CLIP_NOTIFY_V1 = 17;

        /// <summary>
        /// Indiquer qu'une requête CIpRemoteCmdReserveClip a engendré la création de 1 à N clips (si le MediaMap est variable)
        /// Réponse à la requête CIpRemoteCmdReserveClip
        ///     {18}{MachineID}{ApplicationID}{numOpDB}{Ticket}{Clip}{Clip}...{Clip}
        /// La trame indique le Ticket et la liste des clips créés
        /// 
        /// Note:
        /// 
        /// Pour accéder au premier Clip de la liste, il faut faire:
        /// string premierClip = _CAVSPRep.m_Params[6].ToString();
        /// 
        /// Pour accéder au second:
        /// string deuxiemeClip = _CAVSPRep.m_Params[7].ToString();
        /// 
        /// Pour accéder au troisième:
        /// string deuxiemeClip = _CAVSPRep.m_Params[8].ToString();
        /// </summary>
        public const byte CMD_RESERVE_CLIP_FINISHED_V1 = 18;

        /// <summary>
        /// Indiquer qu'une erreur s'est produite lors du traitement d'un  CIpRemoteCmdReserveClip
        /// Réponse à la requête CIpRemoteCmdReserveClip
        ///     {19}{ErrorCode}{Ticket}{Clip}
        /// La trame indique un code d'erreur
        /// </summary>
        public const byte CMD_RESERVE_CLIP_ERROR_V1 = 19;

        /// <summary>
        /// Multicam Database is copying or moving clips from a SrcStreamDrive to destStreamDrive
        /// {20}{MachineID}{ApplicationID}{srcIdLsm}{destIdLsm}
        /// </summary>
        public const byte CMD_COPY_MOVE_START_V1 = 20;

        /// <summary>
        /// SrcStreamDrive and destStreamDrive percentage copy clips finished
        /// {21}{MachineID}{ApplicationID}{srcIdLsm}{destIdLsm}{UintPercentFinished}{Int32 BytesWritten}
        /// </summary>
        public const byte CMD_COPY_MOVE_PROGRESS_V1 = 21;

        /// <summary>
        /// Copy and move command finished
        /// {22}{MachineID}{ApplicationID}{srcIdLsm}{destIdLsm}{retCode}{numOpDBCopySrc}
        /// </summary>
        public const byte CMD_COPY_MOVE_END_V1 = 22;

        /// <summary>
        /// Multicam Database failed when trying to copy or move clips from a SrcStreamDrive to destStreamDrive
        /// {23}{machineID}{applicationID}{srcid}{destid}{errorCode}{numOpDBCopySrc}
        /// </summary>
        public const byte CMD_COPY_MOVE_FAILED_V1 = 23;

        /// <summary>
        /// test Api
        /// </summary>
        public const byte CMD_MAKECLIPONLINE_START_V1 = 24;

        /// <summary>
        /// test api
        /// </summary>
        public const byte CMD_MAKECLIPONLINE_END_V1 = 25;

        /// <summary>
        /// test api
        /// </summary>
        public const byte CMD_MAKECLIPONLINE_FAILED_V1 = 26;

        /// <summary>
        /// Indiquer que la mise à jour d'un clip (ou des clips) d'un LSM est terminée
        /// Réponse à la requête CIpRemoteCmdUpdateAllClip
        ///		{27}{MachineID}{ApplicationID}{numOpDB}{LsmSerialNum}{PageMask}{MemberMask}{Clip_old}{Clip_new}
        /// </summary>
        public const byte CMD_UPDATE_ALL_CLIP_FINISHED_V1 = 27;

        /// <summary>
        /// Indiquer qu'une erreur s'est produite lors de la mise à jour d'un clip (ou des clips) d'un LSM.
        /// Réponse à la requête CIpRemoteCmdUpdateAllClip
        ///     {28}{MachineID}{ApplicationID}{numOpDB}{LsmSerialNum}{PageMask}{MemberMask}{Clip_old}{Clip_new}{ErrorCode}
        /// La trame indique un code d'erreur
        /// </summary>
        public const byte CMD_UPDATE_ALL_CLIP_ERROR_V1 = 28;

        /// <summary>
        /// Indiquer qu'un clip (ou des clips) d'un LSM a été mis à jour
        /// {29}{MachineID}{ApplicationID}{numOpDB}{LsmSerialNum}{PageMask}{MemberMask}{Clip_old}{Clip_new}
        /// </summary>
        public const byte CMD_UPDATE_ALL_CLIP_NOTIFY_V1 = 29;

        /// <summary>
        /// Indiquer qu'une requete de suppression de clips (voir IpRemoteCmdDeleteClip_V2) a produit un nombre n d'erreurs qui rend impossible
        /// la suppression complète des clips présents dans la requête.
        ///
        /// Chaque error est transmise comme un couple 
        /// {30}{UmId}{ErrorCode}.
        /// 
        /// {30}{Umid}{ErrorCode}{Umid}{Errorcode}...{Umid}{ErrorCode}
        /// </summary>
        public const byte CMD_DELETE_CLIP_ERROR_INFOS_V1 = 30;

        /// <summary>
        /// Indiquer à un contrôleur à distance qu'une requête standard de suppression de clips sur un PageList lui a elevé clips.
        ///
        /// Normalement, dans ce cas, la database devrait envoyer uniquement un évènement de suppression de ces clips sur la
        /// playlist (ceexecpendant cet evt n'existe pas).
        /// 
        /// Afin d'assurer la cohérence de l'état de la playlist, la database fait dans ce cas la suppression des clips de la playlist,
        /// il s'agit d'un effet de bord. Pour celà, le database envoit un évènement de suppression individuel ClipRemoved (suppression unitaire d'un
        /// seul element de la page) pour chaque clip en question, c'est à dire que 31 peut engendrer plusieurs 31.
        /// 
        /// Cet événement sert donc unqiuement à notifier le controleur à distance que ces clips doivents êtres considérés comme supprimés 
        /// de la playlist et non à les supprimer à sa charge puisque la database l'a déjà fait d'elle meme.
        /// 
        /// {31}{suppressionType}{Umid}
        /// </summary>
        public const byte CMD_PLST_ELEM_REMOVED_DUE_TO_DELETE_CLIP = 31;
        #endregion

        private CAVSP             m_CAVSP_Parent;

        /// <summary>
        /// Public and static: any code holding this lock also blocks subscription and
        /// unsubscription on both events below.
        /// </summary>
        static public object      s_ObjectLock = new Object();

        #region Data reception events
        /// <summary>
        /// The events are static, so every MulticamDBClipNotify instance raises the same subscriber
        /// list; adding and removing handlers is serialised on s_ObjectLock.
        /// </summary>
        static public event EventHandler Event_DataReceived
        {
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived += value;
                }
            }
            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived -= value;
                }
            }
        }
        static public event EventHandler Event_DataReceivedError
        {
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError += value;
                }
            }
            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError -= value;
                }
            }
        }

        /// <summary>
        /// Backing delegates for the public accessors above; DataReceived reads them to decide
        /// whether to decode and which event to raise.
        /// </summary>
        static private event EventHandler eEvent_DataReceived = null;
        static private event EventHandler eEvent_DataReceivedError = null;

        #endregion

        #region Initialisation
       /// <summary>
       /// Constructeur
       /// 
       /// Définie l'objet CAVSP utilisé pour décoder et envoyer les trames ZIP
       /// </summary>
       /// <param name="CAVSP_Parent"></param>
        public MulticamDBClipNotify(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            // Kept so the send methods can put encoded frames on the parent's outgoing queue.
            m_CAVSP_Parent = CAVSP_Parent;
        }
        #endregion

        /// <summary>
        /// Méthode pour le décodage des trames ZIPs
        /// Appelée par la couche de communication (via l'objet event generique).
        /// Vérifie que une variable Event est non nulle déjà
        /// initialisée et vérifie si le décodage est correct (OK ou pas).
        /// </summary>
        /// <param name="_CDataBufferIn">Objet pour gérer IpV4</param>
        /// <returns>Si tout s'est bien passé</returns>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {

            // Stays OK only if the selected case decodes successfully; the default case overwrites
            // it with an error code.
            TorvoLinCode ret = General.Default.OK;
            
            object[] _CAVSPRep = null;

            //important
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // Each case gives the field types in the exact order they appear in the frame after
            // the command byte; changing a type or its position shifts every following field.
            switch (_CDataBufferIn.Commande)
            {
                #region Responses received from Multicam
                case 0x01:  // CMD_MAKE_CLIP_FINISHED_V1 
                    // Make clip finished: the decoded fields follow this type list in order,
                    // starting at the first entry after the header.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_UInt16, AVSP_Clip_V1, AVSP_UInt32, AVSP_byte);
                    break;

                case 0x02:  // CMD_MAKE_CLIP_ERROR_V1
                    // Make clip error: the Int16 error code comes first, then the UInt16 and the
                    // clip.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_Int16, AVSP_UInt16, AVSP_Clip_V1);
                    break;
                #endregion

                #region Notification from Multicam

                case 0x03:  // CMD_MAKE_CLIP_NOTIFY_V1 
                    // Make clip notify layout; the leading UInt32 is read before the clip.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_Clip_V1,AVSP_UInt32,AVSP_byte);
                    break;

                #endregion

                #region Responses received from Multicam

                case 0x12://CMD_RESERVE_CLIP_FINISHED_V1 = 18;
                    // Reserve clip finished shares the UInt32, UInt16, clip order of the make-clip
                    // response.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_UInt16, AVSP_Clip_V1);
                    break;

                case 0x13://CMD_RESERVE_CLIP_ERROR_V1 = 19;
                    // Reserve clip error has the same shape as make clip error: Int16 error code,
                    // UInt16, clip.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_Int16, AVSP_UInt16, AVSP_Clip_V1);
                    break;

                #endregion

                #region Notification from Multicam

                case 0x04:  // CMD_UPDATE_CLIP_FINISHED_V1 
                    // Update finished carries two clips after the UInt32, read as the pair old
                    // then new.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_Clip_V1, AVSP_Clip_V1);
                    break;

                case 0x05:  // CMD_UPDATE_CLIP_ERROR_V1
                    // Update error: error code, then old clip, then new clip.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_Int16, AVSP_Clip_V1, AVSP_Clip_V1);
                    break;

                case 0x06:  // CMD_UPDATE_CLIP_NOTIFY_V1
                    // Update notify uses the same layout as update finished.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_Clip_V1,
                        AVSP_Clip_V1);
                    break;

                case 0x07://CMD_MOVE_CLIP_FINISHED_V1 = 7;
                    // Move finished: UInt32, UInt16, an IDLSMEx, then the clip, in that order.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_UInt16,
                        AVSP_IDLSMEx, AVSP_Clip_V1);
                    break;

                case 0x08://CMD_MOVE_CLIP_ERROR_V1 = 8;
                    // Move error ends with two IDLSMEx values, read as source then destination.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_Int16, AVSP_UInt16,
                        AVSP_IDLSMEx, AVSP_IDLSMEx);
                    break;

                case 0x09://CMD_MOVE_CLIP_NOTIFY_V1 = 9;
                    // Move notify has no UInt16 between the UInt32 and the IDLSMEx, unlike move
                    // finished.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_IDLSMEx,
                        AVSP_Clip_V1);
                    break;

                #endregion

                #region Responses received from Multicam

                case 0x0F://CMD_DELETE_ALL_CLIP_FINISHED_V1 = 15;
                    // Delete all finished identifies the disk by an LsmSerialNum rather than an
                    // IDLSMEx.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_LsmSerialNum);
                    break;

                case 0x10://CMD_DELETE_ALL_CLIP_ERROR_V1 = 16;
                    // Delete all error: Int16 error code followed by the LsmSerialNum.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_Int16, AVSP_LsmSerialNum);
                    break;

                case 0x0A:   // CMD_CANCEL_CLIP_FINISHED_V1  = 10;
                    // Cancel finished carries only a clip.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_Clip_V1);
                    break;

                case 0x0B://CMD_CANCEL_CLIP_ERROR_V1 = 11;
                    // Cancel error: Int16 error code, then the clip.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_Int16, AVSP_Clip_V1);
                    break;

                case 0x0C://CMD_DELETE_CLIP_FINISHED_V1 = 12;
                    // Delete finished ends with a single byte read after the IDLSMEx.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_IDLSMEx, AVSP_byte);
                    break;

                case 0x0D://CMD_DELETE_CLIP_ERROR_V1 = 13;
                    // Delete error: Int16 error code, then the IDLSMEx.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_Int16, AVSP_IDLSMEx);
                    break;

                #endregion

                #region Notification from Multicam

                case 0x0E://CMD_DELETE_CLIP_NOTIFY_V1 = 14;
                    // Delete notify decodes exactly like delete finished.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_IDLSMEx, AVSP_byte);
                    break;

                #endregion

                #region Notification from Multicam

                case 0x11://CMD_DELETE_ALL_CLIP_NOTIFY_V1 = 17;
                    // Delete all notify decodes exactly like delete all finished.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_LsmSerialNum);
                    break;

                #endregion

                #region Notification from Multicam
                case 0x14://CMD_COPY_MOVE_START_V1 = 20;
                    // Copy/move start, end and failed share one layout: two IDLSMEx, a byte and an
                    // Int32.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_IDLSMEx, AVSP_IDLSMEx, AVSP_byte, AVSP_Int32);
                    break;

                case 0x15://CMD_COPY_MOVE_PROGRESS_V1 = 21;
                    // Progress carries one more byte than start, placed before the Int32.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_IDLSMEx, AVSP_IDLSMEx, AVSP_byte, AVSP_byte, AVSP_Int32);
                    break;

                case 0x16://CMD_COPY_MOVE_END_V1 = 22;
                    // Same type list as copy/move start.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_IDLSMEx, AVSP_IDLSMEx, AVSP_byte, AVSP_Int32);
                    break;

                case 0x17://CMD_COPY_MOVE_FAILED_V1 = 23;
                    // Same type list as copy/move start and end.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_IDLSMEx, AVSP_IDLSMEx, AVSP_byte, AVSP_Int32);
                    break;

                // Commands 24, 25 and 26 fall through to one shared decode of a UInt16 and an
                // Int32.
                case 0x18://CMD_MAKECLIPONLINE_START_V1 = 24;
                case 0x19://CMD_MAKECLIPONLINE_END_V1 = 25;
                case 0x1A://CMD_MAKECLIPONLINE_FAILED_V1 = 26;
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt16, AVSP_Int32);
                    break;
               #endregion

                #region Responses received from Multicam

                case 0x1B:   // CMD_UPDATE_ALL_CLIP_FINISHED_V1
                    // Update all finished: UInt32, LsmSerialNum, a UInt16, a UInt64, then the old
                    // and new clips.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_LsmSerialNum, AVSP_UInt16, AVSP_UInt64, AVSP_Clip_V1, AVSP_Clip_V1);
                    break;

                case 0x1C:  // CMD_UPDATE_ALL_CLIP_ERROR_V1
                    // Update all error appends the Int16 error code after the two clips, unlike
                    // the other error replies where it comes first.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_LsmSerialNum, AVSP_UInt16, AVSP_UInt64, AVSP_Clip_V1, AVSP_Clip_V1, AVSP_Int16);
                    break;

                case 0x1D:  // CMD_UPDATE_ALL_CLIP_NOTIFY_V1 
                    // Update all notify decodes exactly like update all finished.
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, AVSP_UInt32, AVSP_LsmSerialNum, AVSP_UInt16, AVSP_UInt64, AVSP_Clip_V1, AVSP_Clip_V1);
                    break;

                #endregion
                #region Error info on delete command
                case 0x1E://CMD_DELETE_CLIP_ERROR_INFOS_V1 = 30;
                    // Command 30 is the only layout given as a prebuilt AVSPType array; the
                    // decoded values come back in _CAVSPRep in the order of this array.
                    AVSPType[] lesParametresDecodes = new AVSPType[]{
                        AVSP_UInt32,
                        AVSP_ZalneVelLoaded};
                    ret = this.Decode(0,0,0,false,_CDataBufferIn,
                        out _CAVSPRep, lesParametresDecodes);
                    break;
                case 0x1F:// remove element from still due to delete clip
                    // Command 31 reads a fixed-width AVSP_achar field of 8 characters and then one
                    // byte, the same order in which PlstElemRemovedDueToDeleteClipNotify writes
                    // its UmID and suppression type.
                    AVSPType[] elementDeleted = new AVSPType[]{
                        new AVSPType(AVSPEncoder.AVSPEncoderType.AVSP_achar, 8),
                        AVSPEncoder.AVSP_byte};
                    ret = this.Decode(0, 0, 0, false, _CDataBufferIn,
                        out _CAVSPRep, elementDeleted);
                    break;
                #endregion
                // Any command number not listed above ends up here, so the error event receives
                // UNKNOWN_REPLY_TYPE instead of a payload.
                default:
                    ret = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            #region Return value on reception
            // A subscriber is only called with the decoded parameters when Decode returned OK; any
            // other code goes to the error path below.
            EventHandler handlerReceived = eEvent_DataReceived;
            if ((handlerReceived != null) && (ret == General.Default.OK))
            {
                // The event carries the command number as an int plus the frame header (machine,
                // application, timestamp flag and value, ticket), so one handler can serve every
                // command of family 128 by switching on that number.
                handlerReceived(this, new RenlaNix.CEventData((int)_CDataBufferIn.Commande,
                    new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), _CAVSPRep));
                return true;
            }

            EventHandler handlerReceivedError = eEvent_DataReceivedError;
            if (handlerReceivedError != null)
            {
                // Traitement reception valeur null ou erreur
                _CAVSPRep = new object[1];

                _CAVSPRep[0] = ret;
                handlerReceivedError(this, new RenlaNix.CEventData((int)_CDataBufferIn.Commande,
                    new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), _CAVSPRep));

            }
            // False is returned whenever decoding failed, whether or not anyone listens to
            // Event_DataReceivedError.
            return false;
            #endregion
        }
       #region Fonction de notification d'envoi datagramme
        /// <summary>
        /// Notifier à une application Classe8 qu'un clip est créé.
        /// _MachineID   : id de la machine à notifier 
        /// _ApplicationID   : Application à notifier (toujours CIpRemoteCom)
        /// _numOpDB : numero a attribuer a la commande cote DB (toujours 0)
        /// _Ticket : Ticket (réponse à une commande),
        /// _Clip                   : le clip créé
        /// _fromRestore         : 0=>creation from a stream, 1=>creation from a restore buffer 
        /// # define CEV_AVSP_CMD_CLIP_MAKE_FINISHED_V2  0x01 * V2 adds restoreBool + ticket + numOpDB  *
        /// </summary>
        public TorvoLinCode makeClipFinished(uint _MachineID, byte _ApplicationID, uint _numOpDB,
            ushort _Ticket, Clip _clipToNotify, byte _fromRestore)
        {
            TorvoLinCode ret = General.Default.OK;

            // Slot 0 holds the family, slot 1 the command and the remaining slots the fields in
            // wire order; the array size must equal the number of fields written.
            object[] _CAVSPCmd = new object[5];

            byte[] _CAVSPRawData;

            try
            {
                // This sets the encoding style on the caller's own Clip object, so the change is
                // still there after the call returns.
                _clipToNotify.CodageStyle = CodageStyle.StreamReadable;

                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_MAKE_CLIP_FINISHED_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _Ticket;
                _CAVSPCmd[4] = _clipToNotify;

                // The frame is queued only when Encode succeeds; an encode error code is returned
                // unchanged, and nothing is sent.
                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    // The destination is given by the machine and application IDs passed in, not
                    // by anything inside the payload.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }

        /// <summary>
        /// Notifier à une application Classe8 qu'un clip actuellement en création
        /// ou en restauration n'a pas été créé pour un raison d'erreur.
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier (toujours CIpRemoteCom)
        /// 
        ///  - _errorCode : Le code d'erreur (voir TorvoLinRetCode.IpRemoteCom.MulticamDB.) 
        ///  # define CEV_AVSP_CMD_CLIP_MAKE_ERROR_V2  0x02 * V2 adds ticket */
        /// </summary>
        public TorvoLinCode makeClipError(uint _MachineID, byte _ApplicationID, short _errorCode, ushort _Ticket, Clip _clipToNotify)
        {
            TorvoLinCode ret = General.Default.OK;

            // Family, command, error code, ticket and clip: five slots.
            object[] _CAVSPCmd = new object[5];

            byte[] _CAVSPRawData;

            try
            {
                // The clip must be switched to StreamReadable before encoding, as in every sender
                // that carries a clip.
                _clipToNotify.CodageStyle = CodageStyle.StreamReadable;
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_MAKE_CLIP_ERROR_V1;
                _CAVSPCmd[2] = _errorCode;
                _CAVSPCmd[3] = _Ticket;
                _CAVSPCmd[4] = _clipToNotify;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }
        /// <summary>
        /// Notifier une application externe qu'un clip a été crée en dehors de son contexte 
        /// (appel factice ou création via la DB).
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier (toujours CIpRemoteCom)
        /// 
        ///    - clip : le clip créé
        /// # define CEV_AVSP_CMD_CLIP_MAKE_NOTIFY          0x03  * toujours v2 *
        /// </summary>
        public TorvoLinCode makeClipNotify(uint _MachineID, byte _ApplicationID, uint _numOpDB, Clip _clipToNotify)
        {
            TorvoLinCode ret = General.Default.OK;

            // Four slots: this notification has no ticket.
            object[] _CAVSPCmd = new object[4];

            byte[] _CAVSPRawData;

            try
            {
                _clipToNotify.CodageStyle = CodageStyle.StreamReadable;
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_MAKE_CLIP_NOTIFY_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _clipToNotify;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }

        /// <summary>
        /// Notifier à une application Classe8 qu'un clip ou une liste de clips 
        /// a été modifiés
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier (toujours CIpRemoteCom)
        /// 
        ///    - clip : le clip créé
        /// # define CEV_AVSP_CMD_CLIP_UPDATE_FINISHED_V2   0x04 * V2 adds numOpDB + oldClip *
        /// </summary>
        public TorvoLinCode updateClipFinished(uint _MachineID, byte _ApplicationID, uint _numOpDB,
            Clip _oldClip, Clip _newClip)
        {
            TorvoLinCode ret = General.Default.OK;

            // Old clip is written before new clip; receivers read them as a pair in that order.
            object[] _CAVSPCmd = new object[5];

            byte[] _CAVSPRawData;

            try
            {
                // Both clips are switched to StreamReadable, so both caller objects are left
                // changed.
                _oldClip.CodageStyle = CodageStyle.StreamReadable;
                _newClip.CodageStyle = CodageStyle.StreamReadable;

                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_UPDATE_CLIP_FINISHED_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _oldClip;
                _CAVSPCmd[4] = _newClip;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }

        /// <summary>
        /// Notifier à une application Classe8 qu'une erreur est survenu lors
        /// d'un update.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier (toujours CIpRemoteCom)
        /// 
        ///  - _errorCode : Le code d'erreur (voir TorvoLinRetCode.IpRemoteCom.MulticamDB.) 
        /// # define CEV_AVSP_CMD_CLIP_UPDATE_ERROR_V2     0x05 * V2 adds oldClip *
        /// </summary>
        public TorvoLinCode updateClipError(uint _MachineID, byte _ApplicationID, short _errorCode,
            Clip _oldClip, Clip _newClip)
        {
            TorvoLinCode ret = General.Default.OK;

            // The error code takes slot 2, where the success reply has the operation number.
            object[] _CAVSPCmd = new object[5];

            byte[] _CAVSPRawData;

            try
            {
                _oldClip.CodageStyle = CodageStyle.StreamReadable;
                _newClip.CodageStyle = CodageStyle.StreamReadable;

                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_UPDATE_CLIP_ERROR_V1;
                _CAVSPCmd[2] = _errorCode;
                _CAVSPCmd[3] = _oldClip;
                _CAVSPCmd[4] = _newClip;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }

        /// <summary>
        /// Notifier l'Application Classe8 associée au service IpRemoteCom (par exemple)
        /// qu'un ou plusieurs clips a ou ont été mis à jour.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier (toujours CIpRemoteCom)
        /// 
        ///    - clip : le clip créé
        /// 
        /// # define CEV_AVSP_CMD_CLIP_UPDATE_NOTIFY_V2        0x06 * V2 adds numOpDB + oldClip *
        /// </summary>
        public TorvoLinCode updateClipNotify(uint _MachineID, byte _ApplicationID, uint _numOpDB,
            Clip _oldClip, Clip _newClip)
        {
            TorvoLinCode ret = General.Default.OK;

            // Same slot layout as updateClipFinished, with only the command number different.
            object[] _CAVSPCmd = new object[5];

            byte[] _CAVSPRawData;

            try
            {
                _oldClip.CodageStyle = CodageStyle.StreamReadable;
                _newClip.CodageStyle = CodageStyle.StreamReadable;
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_UPDATE_CLIP_NOTIFY_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _oldClip;
                _CAVSPCmd[4] = _newClip;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }

        /// <summary>
        /// Notifier l'Application associée à l'interfaceIpRemoteCom (par exemple)
        /// que le déplacement d'un clip a été fini.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// 
        ///    - clip : le clip créé
        /// # define CEV_AVSP_CMD_CLIP_MOVE_FINISHED_V2        0x07 * V2 adds numOpDB + idLsmSource+ ticket*
        /// </summary>
        public TorvoLinCode moveClipFinished(uint _MachineID, byte _ApplicationID, uint _numOpDB,
            ushort _Ticket, IDLSMEx _idLsmSource, Clip _clipDestination)
        {
            TorvoLinCode ret = General.Default.OK;

            // Six slots: operation number, ticket, source IDLSMEx, then the destination clip.
            object[] _CAVSPCmd = new object[6];

            byte[] _CAVSPRawData;

            try
            {
                // Only the destination clip is a Clip here; the source is an IDLSMEx and needs no
                // encoding style.
                _clipDestination.CodageStyle = CodageStyle.StreamReadable;

                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_MOVE_CLIP_FINISHED_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _Ticket;
                _CAVSPCmd[4] = _idLsmSource;
                _CAVSPCmd[5] = _clipDestination;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }

        }

        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// qu'un déplacement d'un clip a provoquée une erreur : erreur
        /// détaillée par un code.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// 
        ///  - _errorCode : Le code d'erreur (voir TorvoLinRetCode.IpRemoteCom.MulticamDB.) 
        /// # define CEV_AVSP_CMD_CLIP_MOVE_ERROR_V2             0x08 * V2 adds ticket + idLsmSource + idLsmDestination *
        /// </summary>
        public TorvoLinCode moveClipError(uint _MachineID, byte _ApplicationID, short _errorCode,
            ushort _Ticket, IDLSMEx _idLsmSource, IDLSMEx _idLsmDestination)
        {
            TorvoLinCode ret = General.Default.OK;

            // No clip is sent, so no encoding style is set; both disks go as IDLSMEx, source
            // first.
            object[] _CAVSPCmd = new object[6];

            byte[] _CAVSPRawData;

            try
            {
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_MOVE_CLIP_ERROR_V1;
                _CAVSPCmd[2] = _errorCode;
                _CAVSPCmd[3] = _Ticket;
                _CAVSPCmd[4] = _idLsmSource;
                _CAVSPCmd[5] = _idLsmDestination;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }
        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// qu'un clip a été déplacé en dehors d'une requête IpRemoteCom, par exemple sur demande de la database.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// 
        ///    - clip : le clip créé
        /// # define CEV_AVSP_CMD_CLIP_MOVE_NOTIFY_V2            0x09 * V2 adds numOpDB + idLsmSource *
        /// </summary>
        public TorvoLinCode moveClipNotify(uint _MachineID, byte _ApplicationID, uint _numOpDB,
            IDLSMEx _idLsmSource, Clip _clipDestination)
        {
            TorvoLinCode ret = General.Default.OK;

            // Five slots: operation number, source IDLSMEx, destination clip; no ticket.
            object[] _CAVSPCmd = new object[5];

            byte[] _CAVSPRawData;

            try
            {
                _clipDestination.CodageStyle = CodageStyle.StreamReadable;

                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_MOVE_CLIP_NOTIFY_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _idLsmSource;
                _CAVSPCmd[4] = _clipDestination;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }

        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// que l'annulation d'un clip en cours de transfert par un IpRemoteCommand@CancelClip est
        /// opérationnelle.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// 
        ///    - clip : le clip créé
        /// # define CEV_AVSP_CMD_CLIP_CANCEL_FINISHED_V2        0x0A * V2 adds exception messages*
        /// </summary>
        public TorvoLinCode cancelClipFinished(uint _MachineID, byte _ApplicationID, Clip _targetClipCancelled)
        {
            TorvoLinCode ret = General.Default.OK;

            // Three slots: only family, command and the cancelled clip.
            object[] _CAVSPCmd = new object[3];

            byte[] _CAVSPRawData;

            try
            {
                _targetClipCancelled.CodageStyle = CodageStyle.StreamReadable;
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_CANCEL_CLIP_FINISHED_V1;
                _CAVSPCmd[2] = _targetClipCancelled;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }
        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// que l'annulation d'un clip en cours de transfert par un IpRemoteCom@CancelClip n'a pas
        /// pu aboutir suite à une erreur détaillée par un code _errorCode.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// 
        ///  - _errorCode : Le code d'erreur (voir TorvoLinRetCode.IpRemoteCom.MulticamDB.)  
        /// # define CEV_AVSP_CMD_CLIP_CANCEL_ERROR_V2           0x0B * V2 adds exception messages*
        /// </summary>
        public TorvoLinCode cancelClipError(uint _MachineID, byte _ApplicationID, short _errorCode, Clip _targetClip)
        {
            TorvoLinCode ret = General.Default.OK;

            // Error code in slot 2, clip in slot 3.
            object[] _CAVSPCmd = new object[4];

            byte[] _CAVSPRawData;

            try
            {
                _targetClip.CodageStyle = CodageStyle.StreamReadable;
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_CANCEL_CLIP_ERROR_V1;
                _CAVSPCmd[2] = _errorCode;
                _CAVSPCmd[3] = _targetClip;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }
        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// que des clips de disque spécifié par idLsm ont tous été supprimés avec succès .
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// 
        ///  - _suppressionType: eClipSupressionType_t
        /// # define CEV_AVSP_CMD_CLIP_DELETE_FINISHED_V2       0x0C * V2 adds suppressionType + numOpDB * 
        /// </summary>
        public TorvoLinCode deleteClipFinished(uint _MachineID, byte _ApplicationID, uint _numOpDB,
            IDLSMEx _idLsmToNotify, byte _suppressionType)
        {
            TorvoLinCode ret = General.Default.OK;

            // The suppression type byte goes last, after the IDLSMEx.
            object[] _CAVSPCmd = new object[5];

            byte[] _CAVSPRawData;

            try
            {
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_DELETE_CLIP_FINISHED_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _idLsmToNotify;
                _CAVSPCmd[4] = _suppressionType;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }


        }

        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// que la suppression d'un clip sur un LSM spécifié par _idLsm n'a pas pu aboutir 
        /// suite à une erreur détaillée par un code _errorCode.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// 
        ///  - _errorCode : Le code d'erreur (voir TorvoLinRetCode.IpRemoteCom.MulticamDB.) 
        /// # define CEV_AVSP_CMD_CLIP_DELETE_ERROR_V2 0x0D
        /// </summary>
        public TorvoLinCode deleteClipError(uint _MachineID, byte _ApplicationID, short _errorCode, IDLSMEx _idLsm)
        {
            TorvoLinCode ret = General.Default.OK;

            // No operation number: error code, then the IDLSMEx.
            object[] _CAVSPCmd = new object[4];

            byte[] _CAVSPRawData;

            try
            {
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_DELETE_CLIP_ERROR_V1;
                _CAVSPCmd[2] = _errorCode;
                _CAVSPCmd[3] = _idLsm;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }
        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// qu'un clip supprimé en dehors des IpRemoteCommand@DeleteAllClip et IpRemoteCommand@DeleteClip
        /// (par exemple supprimé par la database par copie ou transparence) .
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// 
        ///  - _suppressionType: eClipSupressionType_t
        /// # define CEV_AVSP_CMD_CLIP_DELETE_NOTIFY_V2     0x0E
        /// </summary>
        public TorvoLinCode deleteClipNotify(uint _MachineID, byte _ApplicationID, uint _numOpDB,
            IDLSMEx _idLsmToNotify, byte _suppressionType)
        {
            TorvoLinCode ret = General.Default.OK;

            // Same layout as deleteClipFinished, with only the command number different.
            object[] _CAVSPCmd = new object[5];

            byte[] _CAVSPRawData;

            try
            {
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_DELETE_CLIP_NOTIFY_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _idLsmToNotify;
                _CAVSPCmd[4] = _suppressionType;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }

        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// que des clips de disque spécifié par _multicamSerialNum ont tous été supprimés avec succès.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// 
        ///  - _suppressionType : eClipSupressionType_t
        /// # define CEV_AVSP_CMD_CLIP_DELETE_ALL_FINISHED_V2 0x0F
        /// </summary>
        public TorvoLinCode deleteAllClipFinished(uint _MachineID, byte _ApplicationID, uint _numOpDB, LsmSerialNum _multicamSerialNum)
        {
            TorvoLinCode ret = General.Default.OK;

            // The disk is sent as an LsmSerialNum, not an IDLSMEx.
            object[] _CAVSPCmd = new object[4];

            byte[] _CAVSPRawData;

            try
            {
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_DELETE_ALL_CLIP_FINISHED_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _multicamSerialNum;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }

        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// que la suppression de tous les clips sur un LSM spécifié par _multicamSerialNum n'a 
        /// pas pu aboutir suite à une erreur détaillée par un code _errorCode.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// 
        ///  - _errorCode : Le code d'erreur (voir TorvoLinRetCode.IpRemoteCom.MulticamDB.) 
        /// # define CEV_AVSP_CMD_CLIP_DELETE_ALL_ERROR_V2 0x10
        /// </summary>
        public TorvoLinCode deleteAllClipError(uint _MachineID, byte _ApplicationID, short _errorCode, LsmSerialNum _multicamSerialNum)
        {
            TorvoLinCode ret = General.Default.OK;

            // Error code in slot 2, LsmSerialNum in slot 3.
            object[] _CAVSPCmd = new object[4];

            byte[] _CAVSPRawData;

            try
            {
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_DELETE_ALL_CLIP_ERROR_V1;
                _CAVSPCmd[2] = _errorCode;
                _CAVSPCmd[3] = _multicamSerialNum;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }
        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// que des clips de disque spécifié par _multicamSerialNum ont tous été supprimés avec succès 
        /// hors de l'application d'une requête mais justement par exemple par la performer pour 
        /// exécuter une copie.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// 
        ///  - _suppressionType : eClipSupressionType_t
        /// # define CEV_AVSP_CMD_CLIP_DELETE_ALL_NOTIFY_V2   0x11
        /// </summary>
        public TorvoLinCode deleteAllClipNotify(uint _MachineID, byte _ApplicationID,
            uint _numOpDB, LsmSerialNum _multicamSerialNum)
        {
            TorvoLinCode ret = General.Default.OK;

            // Same layout as deleteAllClipFinished, with only the command number different.
            object[] _CAVSPCmd = new object[4];

            byte[] _CAVSPRawData;

            try
            {
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_DELETE_ALL_CLIP_NOTIFY_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _multicamSerialNum;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }
        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// qu'un ou des clip(s) réservé(s) plus tôt via une requête IpRemoteCommand@ReserveClip a été (ont été) 
        /// correctement transféré(s) sur le(s) disque(s) cible.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// # define CEV_AVSP_CMD_CLIP_RESERVE_FINISHED_V2    0x12
        /// </summary>
        public TorvoLinCode reserveClipFinished(uint _MachineID, byte _ApplicationID, uint _numOpDB,
            ushort _Ticket, Clip _clipToNotify)
        {
            TorvoLinCode ret = General.Default.OK;

            // Same slot order as makeClipFinished: operation number, ticket, clip.
            object[] _CAVSPCmd = new object[5];

            byte[] _CAVSPRawData;

            try
            {
                _clipToNotify.CodageStyle = CodageStyle.StreamReadable;
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_RESERVE_CLIP_FINISHED_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _Ticket;
                _CAVSPCmd[4] = _clipToNotify;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }

        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// qu'un transfert spécifié par IpRemoteCommand@ReserveClip sur le(s) disque(s) cible et
        /// désigné par _Ticket n'a pas pu être exécuté suite à erreur détaillée par un code _errorCode.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// 
        ///  - _errorCode : Le code d'erreur (voir TorvoLinRetCode.IpRemoteCom.MulticamDB.) 
        /// # define CEV_AVSP_CMD_CLIP_RESERVE_ERROR_V2      0x13
        /// </summary>
        public TorvoLinCode reserveClipError(uint _MachineID, byte _ApplicationID, short _errorCode,
            ushort _Ticket, Clip _clipToNotify)
        {
            TorvoLinCode ret = General.Default.OK;

            // Same slot order as makeClipError: error code, ticket, clip.
            object[] _CAVSPCmd = new object[5];

            byte[] _CAVSPRawData;

            try
            {
                _clipToNotify.CodageStyle = CodageStyle.StreamReadable;
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_RESERVE_CLIP_ERROR_V1;
                _CAVSPCmd[2] = _errorCode;
                _CAVSPCmd[3] = _Ticket;
                _CAVSPCmd[4] = _clipToNotify;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }
        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// mais au lieu de notifier des clips d'un disque spécifié par _multicamSerialNum et d'un clip
        /// donné, notifier des clips au niveau des pages 
        /// (jeux de 64 enregistrements rémanents minimum  séquentiels d'un disque),
        /// dont le numéro is donné par pageMask et le bit dans cette page donné par memberMask,
        /// a été correctement mis à jour dans les pages du disque dont l'identification
        /// est _multicamSerialNum.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// # define CEV_AVSP_CMD_CLIP_UPDATE_ALL_FINISHED_V2 0x1B
        /// </summary>
        public TorvoLinCode updateAllClipFinished(uint _MachineID, byte _ApplicationID, uint _numOpDB,
            LsmSerialNum _multicamSerialNum, ushort _pageMask, ulong _memberMask,
            Clip _oldClip, Clip _newClip)
        {
            TorvoLinCode ret = General.Default.OK;

            // Eight slots: operation number, serial number, UInt16 page mask, UInt64 member mask,
            // old clip, new clip.
            object[] _CAVSPCmd = new object[8];

            byte[] _CAVSPRawData;

            try
            {
                _oldClip.CodageStyle = CodageStyle.StreamReadable;
                _newClip.CodageStyle = CodageStyle.StreamReadable;
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_UPDATE_ALL_CLIP_FINISHED_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _multicamSerialNum;
                _CAVSPCmd[4] = _pageMask;
                _CAVSPCmd[5] = _memberMask;
                _CAVSPCmd[6] = _oldClip;
                _CAVSPCmd[7] = _newClip;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }

        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// mais au lieu de notifier des clips d'un disque spécifié par _multicamSerialNum et d'un clip
        /// donné, notifier des clips au niveau des pages 
        /// (jeux de 64 enregistrements rémanents minimum  séquentiels d'un disque),
        /// dont le numéro is donné par pageMask et le bit dans cette page donné par memberMask,
        /// n'a pas pu être mis à jour dans les pages du disque dont l'identification
        /// est _multicamSerialNum suite à une erreur détaillée par un code _errorCode.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// # define CEV_AVSP_CMD_CLIP_UPDATE_ALL_ERROR_V2 0x1C
        /// </summary>
        public TorvoLinCode updateAllClipError(uint _MachineID, byte _ApplicationID, uint _numOpDB,
            LsmSerialNum _multicamSerialNum, ushort _pageMask, ulong _memberMask,
            Clip _oldClip, Clip _newClip, short _errorCode)
        {
            TorvoLinCode ret = General.Default.OK;

            // Nine slots; the error code is the last field, after both clips, matching case 0x1C
            // in DataReceived.
            object[] _CAVSPCmd = new object[9];

            byte[] _CAVSPRawData;

            try
            {
                _oldClip.CodageStyle = CodageStyle.StreamReadable;
                _newClip.CodageStyle = CodageStyle.StreamReadable;
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_UPDATE_ALL_CLIP_ERROR_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _multicamSerialNum;
                _CAVSPCmd[4] = _pageMask;
                _CAVSPCmd[5] = _memberMask;
                _CAVSPCmd[6] = _oldClip;
                _CAVSPCmd[7] = _newClip;
                _CAVSPCmd[8] = _errorCode;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }

        /// <summary>
        /// Notifier l'Application associée à l'interface AppliInterfaceIpRemoteCom (par exemple)
        /// mais au lieu de notifier des clips d'un disque spécifié par _multicamSerialNum et d'un clip
        /// donné, notifier des clips au niveau des pages 
        /// (jeux de 64 enregistrements rémanents minimum  séquentiels d'un disque),
        /// dont le numéro is donné par pageMask et le bit dans cette page donné par memberMask,
        /// a été correctement mis à jour dans les pages du disque dont l'identification
        /// est _multicamSerialNum sans erreur, c'est à dire il y a un point entrée dans les menus
        /// engendré par un IpRemoteCommand@UpdateAllClip.
        /// 
        ///  - machineID : id de la machine à notifier
        /// 
        ///  - _ApplicationID : Application à notifier 
        /// # define CEV_AVSP_CMD_CLIP_UPDATE_ALL_NOTIFY_V2 0x1D 
        /// </summary>
        public TorvoLinCode updateAllClipNotify(uint _MachineID, byte _ApplicationID, uint _numOpDB,
            LsmSerialNum _multicamSerialNum, ushort _pageMask, ulong _memberMask,
            Clip _oldClip, Clip _newClip)
        {
            TorvoLinCode ret = General.Default.OK;

            // Same layout as updateAllClipFinished, with only the command number different.
            object[] _CAVSPCmd = new object[8];

            byte[] _CAVSPRawData;

            try
            {
                _oldClip.CodageStyle = CodageStyle.StreamReadable;
                _newClip.CodageStyle = CodageStyle.StreamReadable;

                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_UPDATE_ALL_CLIP_NOTIFY_V1;
                _CAVSPCmd[2] = _numOpDB;
                _CAVSPCmd[3] = _multicamSerialNum;
                _CAVSPCmd[4] = _pageMask;
                _CAVSPCmd[5] = _memberMask;
                _CAVSPCmd[6] = _oldClip;
                _CAVSPCmd[7] = _newClip;

                if ((ret = Encode(true, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }

        /// <summary>
        /// CMD_CLIP_PLST_ELEM_REMOVED_DUE_TO_DELETE_CLIP = 31;
        /// Indiquer à un contrôleur à distance qu'une requête standard de suppression de clips sur un PageList lui a elevé clips.
        ///
        /// Normalement, dans ce cas, la database devrait envoyer uniquement un évènement de suppression de ces clips sur la
        /// playlist (ceexecpendant cet evt n'existe pas).
        /// 
        /// Afin d'assurer la cohérence de l'état de la playlist, la database fait dans ce cas la suppression des clips de la playlist,
        /// il s'agit d'un effet de bord. Pour celà, le database envoit un évènement de suppression individuel ClipRemoved (suppression unitaire d'un
        /// seul element de la page) pour chaque clip en question, c'est à dire que 31 peut engendrer plusieurs 31.
        /// 
        /// Cet événement sert donc unqiuement à notifier le controleur à distance que ces clips doivents êtres considérés comme supprimés 
        /// de la playlist et non à les supprimer à sa charge puisque la database l'a déjà fait d'elle meme.
        /// </summary>
        public TorvoLinCode PlstElemRemovedDueToDeleteClipNotify(uint _MachineID, byte _ApplicationID,
            string _UmID, byte _suppressionType)
        {
            TorvoLinCode ret = General.Default.OK;

            // Four slots: family, command, the UmID string and the suppression type byte.
            object[] _CAVSPCmd = new object[4];

            byte[] _CAVSPRawData;

            try
            {
                _CAVSPCmd[0] = FAMILLE_NUM;
                _CAVSPCmd[1] = CMD_PLST_ELEM_REMOVED_DUE_TO_DELETE_CLIP;
                _CAVSPCmd[2] = _UmID;
                _CAVSPCmd[3] = _suppressionType;

                // This is the only sender that passes false as the first argument of Encode; every
                // other notification here passes true. Keep this flag in step with the 8-character
                // field that case 0x1F in DataReceived expects.
                if ((ret = Encode(false, _CAVSPCmd, out _CAVSPRawData)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _CAVSPRawData));
                    return General.Default.OK;
                }
                else return ret;
            }
            catch (Exception) { return General.Default.NOT_OK; }
        }
        #endregion
    }
    }
