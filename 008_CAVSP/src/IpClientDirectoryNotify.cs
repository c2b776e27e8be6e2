/*
 * Converts directory and file change notifications between typed arguments and encoded frames for
 * command family 157, in both directions. On the receive side, DataReceived decodes an incoming
 * buffer against a type list chosen by its command code and hands the result to subscribers of two
 * static events, one for success and one for errors. On the send side, each Broadcast method has a
 * MakeFrame helper build an object array of family, command and arguments. The method then encodes
 * that array with the inherited Encode and queues the bytes on the parent CAVSP. A frame's
 * argument order must match the type list DataReceived uses for the same command, or the receiver
 * fails to decode it.
 */
using System;
using CIpRemoteCom;
using TorvoLinReturnCode;
using IpdDataObject;
using RenlaNix;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace CAVSP
{
    [Serializable]
    public class IpClientDirectoryNotify : AVSPEncoder
    {
        /// <summary>
        /// Family number written into slot 0 of every frame this class builds; the command
        /// constants below are only meaningful within this family.
        /// </summary>
        public const byte FAMILLE_NUM = 157;

        // Param : 
        //      index [0][int] ID du répertoire
        //      index [1][int] ID     du répertoire parent
        //      index [2][Directory] Répertoire
        public const byte CMD_DIRECTORY_CREATED_V1 = 1;

        // Param : 
        //      index [0][int] ID du répertoire
        //      index [1][directory] Répertoire
        public const byte CMD_DIRECTORY_UPDATED_V1 = 2;

        // Param : 
        //      index [0][int] ID du répertoire
        public const byte CMD_DIRECTORY_DELETED_V1 = 3;

        /// <summary>
        /// Carries no arguments: DataReceived decodes it against an empty type list and its frame
        /// holds only the family and command slots.
        /// </summary>
        public const byte CMD_CHANGED_MADE_BY_REMOTE_INSTALLER_V1 = 4;

        // Param : 
        //      index [0][int] ID de l'objet créé
        public const byte CMD_FILE_CREATED_V1 = 5;

        // Param : 
        //      index [0][int] ID de l'objet modifié
        public const byte CMD_FILE_UPDATED_V1 = 6;

        // Param : 
        //      index [0][int] ID de l'objet supprimé
        //      index [1][ID de DIO.Cmd_LogMediaBeingDeleted
        public const byte CMD_FILE_DELETED_V1 = 7;

        // Param : 
        //      index [0][int] ID de l'objet supprimé
        //      index[1][ID de DIO.Cmd_LogMediaBeingDeleted
        public const byte CMD_FILE_DELETED_FAILED_V1 = 8;

        /// <summary>
        /// Guards subscription changes on both events below; it is static, so one lock covers every
        /// instance of this class.
        /// </summary>
        public static object s_ObjectLock = new object();
        /// <summary>
        /// Backing delegates are static, so every instance raises to the same subscribers; the
        /// sender argument is what tells instances apart.
        /// </summary>
        private static event EventHandler eEvent_DataReceived;
        private static event EventHandler eEvent_DataReceivedError;
        /// <summary>
        /// Raised after a successful decode. It also gates decoding: with no subscriber here,
        /// DataReceived returns true without decoding anything, even if error subscribers exist.
        /// </summary>
        public static event EventHandler Event_DataReceived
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
        /// <summary>
        /// Raised when decoding fails or the command code is unknown, but only if
        /// Event_DataReceived has at least one subscriber, since otherwise DataReceived returns
        /// before decoding.
        /// </summary>
        public static event EventHandler Event_DataReceivedError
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
        /// Owner of the outgoing queue; every Broadcast method enqueues its encoded frame here
        /// after a successful Encode.
        /// </summary>
        CAVSP m_CAVSP_Parent = null;

        /// <summary>
        /// The same parent goes to the AVSPEncoder base and to the field used for enqueueing.
        /// </summary>
        public IpClientDirectoryNotify(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        /// <summary>
        /// Returns true when the buffer was decoded and delivered to a DataReceived subscriber, or
        /// when nobody listens at all; returns false for a failed decode or an unknown command,
        /// whether or not an error subscriber exists.
        /// </summary>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            // Starts as OK and is overwritten by every case of the switch, so after it this holds
            // either the Decode result or UNKNOWN_REPLY_TYPE.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] aArgs = null;

            // Without success subscribers the buffer is not decoded and no error event is raised,
            // so an unknown command code also yields true here.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // Only the command code selects the type list; each list must match, in order and
            // type, the slots its MakeFrame method writes after family and command.
            switch (_CDataBufferIn.Commande)
            {
                //*****************************************************
                // CMD_DIRECTORY_CREATED_V1     = 1
                // Param : 
                //      index [0][int] ID du répertoire
                //      index [1][int] ID     du répertoire parent
                //      index [2][Directory] Répertoire
                case IpClientDirectoryNotify.CMD_DIRECTORY_CREATED_V1:
                    {
                        //**************************** DECODAGE ***********************
                        TorbetorCode = Decode(
                            0,
                            0,
                            0,
                            true,
                            _CDataBufferIn,
                            out aArgs,
                            new AVSPType[]
                            {
                                AVSPEncoder.AVSP_Int32,
                                AVSPEncoder.AVSP_Int32,
                                AVSPEncoder.AVSP_Directory
                            });
                        break;
                    }

                //*****************************************************************
                // CMD_DIRECTORY_UPDATED_V1 = 2
                // Param : 
                //      index [0][int] ID du répertoire
                //      index [1][directory] Répertoire
                case IpClientDirectoryNotify.CMD_DIRECTORY_UPDATED_V1:
                    {
                        //**************************** DECODAGE ***********************
                        TorbetorCode = Decode(
                            0,
                            0,
                            0,
                            true,
                            _CDataBufferIn,
                            out aArgs,
                            new AVSPType[]
                            {
                                AVSPEncoder.AVSP_Int32,
                                AVSPEncoder.AVSP_Directory
                            });
                        break;
                    }

                //******************************************************************
                // CMD_DIRECTORY_DELETED_V1     = 3
                // Param : 
                //      index [0][int] ID du répertoire
                case IpClientDirectoryNotify.CMD_DIRECTORY_DELETED_V1:
                    {
                        //**************************** DECODAGE ***********************
                        TorbetorCode = Decode(
                            0,
                            0,
                            0,
                            true,
                            _CDataBufferIn,
                            out aArgs,
                            new AVSPType[]
                            {
                                AVSPEncoder.AVSP_Int32
                            });
                        break;
                    }

                //******************************************************************
                // CMD_CHANGED_MADE_BY_REMOTE_INSTALLER_V1     = 4
                case IpClientDirectoryNotify.CMD_CHANGED_MADE_BY_REMOTE_INSTALLER_V1:
                    {
                        // The empty type list means no arguments are expected after the command
                        // code.
                        TorbetorCode = Decode(
                            0,
                            0,
                            0,
                            true,
                            _CDataBufferIn,
                            out aArgs,
                            new AVSPType[]
                            {
                            });
                        break;
                    }
                //******************************************************************
                // CMD_FILE_CREATED_V1     = 5
                // Param : 
                //      index [0][int] ID de l'objet créé
                case IpClientDirectoryNotify.CMD_FILE_CREATED_V1:
                    {
                        //**************************** DECODAGE ***********************
                        TorbetorCode = Decode(
                            0,
                            0,
                            0,
                            true,
                            _CDataBufferIn,
                            out aArgs,
                            new AVSPType[]
                            {
                                AVSPEncoder.AVSP_Int32
                            });
                        break;
                    }

                //******************************************************************
                // CMD_FILE_UPDATED_V1 = 6
                // Param : 
                //      index [0][int] ID de l'objet modifié
                case IpClientDirectoryNotify.CMD_FILE_UPDATED_V1:
                    {
                        //**************************** DECODAGE ***********************
                        TorbetorCode = Decode(
                            0,
                            0,
                            0,
                            true,
                            _CDataBufferIn,
                            out aArgs,
                            new AVSPType[]
                            {
                                AVSPEncoder.AVSP_Int32
                            });
                        break;
                    }

                //******************************************************************
                // CMD_FILE_DELETED_V1     = 7
                // Param : 
                //      index [0][int] ID de l'objet supprimé
                //      index [1][uint] ID de DIO.Cmd_LogMediaBeingDeleted
                case IpClientDirectoryNotify.CMD_FILE_DELETED_V1:
                    {
                        //**************************** DECODAGE ***********************
                        TorbetorCode = Decode(
                            0,
                            0,
                            0,
                            true,
                            _CDataBufferIn,
                            out aArgs,
                            new AVSPType[]
                            {
                                AVSPEncoder.AVSP_Int32,
                                AVSPEncoder.AVSP_UInt32
                            });
                        // Slot 1 is decoded as UInt32, matching the uint ticket written by
                        // MakeFrame_CMD_FILE_DELETED_V1; the untargeted BroadcastFileDeleted sends
                        // 0 there.
                        break;
                    }

                //******************************************************************
                // CMD_FILE_DELETED_FAILED_V1 = 8
                // Param : 
                //      index [0][int] ID de l'objet supprimé
                //      index[1][ID de DIO.Cmd_LogMediaBeingDeleted
                case IpClientDirectoryNotify.CMD_FILE_DELETED_FAILED_V1:
                    {
                        //**************************** DECODAGE ***********************
                        TorbetorCode = Decode(
                            0,
                            0,
                            0,
                            true,
                            _CDataBufferIn,
                            out aArgs,
                            new AVSPType[]
                            {
                                AVSPEncoder.AVSP_Int32,
                                AVSPEncoder.AVSP_UInt32
                            });
                        // Same layout as CMD_FILE_DELETED_V1: an Int32 item ID followed by a
                        // UInt32 ticket.
                        break;
                    }

                // Any command code outside 1 to 8 ends here, and the buffer is not decoded.
                default:
                    {
                        // This code reaches error subscribers in the same payload slot a failed
                        // Decode result would use.
                        TorbetorCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                        break;
                    }
            }

            // Success requires both a subscriber and an OK decode. The handler is copied to a local
            // before the check, so a concurrent unsubscribe cannot leave it null at the call; the
            // add/remove lock does not cover invocation.
            EventHandler handlerDataReceived = eEvent_DataReceived;
            // If the last success subscriber leaves after the early check but before the copy
            // above, this test fails even with an OK code, and the OK code is then sent to the
            // error event.
            if (handlerDataReceived != null && TorbetorCode == TorvoLinReturnCode.General.Default.OK)
            {
                // The payload is a two-element array: [0] is a CMsgInfo built from the buffer's
                // sender machine, application, optional timestamp and ticket; [1] is the decoded
                // argument array, in the order of the type list used.
                handlerDataReceived(
                    this,
                    new RenlaNix.CEventData(
                        _CDataBufferIn.Commande,
                        new object[]
                        {
                            new CMsgInfo(
                                _CDataBufferIn.MachineID,
                                _CDataBufferIn.ApplicationID,
                                _CDataBufferIn.HasTimeStamp,
                                _CDataBufferIn.TimeStampValue,
                                _CDataBufferIn.Ticket),
                            aArgs
                        }));

                // Returning here means error subscribers are not told anything about this buffer.
                return true;

            }

            // Reached both for a failed decode and for an unknown command code. The payload keeps
            // the same two-element shape as on success, but [1] holds a single-element array with
            // the TorvoLinCode instead of decoded values. The method returns false whether or not
            // anyone listens here.
            EventHandler handlerDataReceivedError = eEvent_DataReceivedError;
            // With no error subscriber the failure is only visible through the false return value.
            if (handlerDataReceivedError != null)
            {
                // Replaces any partial decode result, so error subscribers never see decoded
                // arguments, only the code.
                aArgs = new object[] { TorbetorCode };

                handlerDataReceivedError(
                    this,
                    new RenlaNix.CEventData(
                        _CDataBufferIn.Commande,
                        new object[]
                        {
                            new CMsgInfo(
                                _CDataBufferIn.MachineID,
                                _CDataBufferIn.ApplicationID,
                                _CDataBufferIn.HasTimeStamp,
                                _CDataBufferIn.TimeStampValue,
                                _CDataBufferIn.Ticket),
                            aArgs
                        }));
            }

            // Both failure causes, a failed decode and an unknown command, end here with false.
            return false;
        }



        /// <summary>
        /// Sends a directory-created notice. Like every Broadcast method here it runs three steps:
        /// build the object array, Encode it, and on OK queue the bytes on the parent. The result
        /// is OK, the Encode code if encoding failed (nothing is queued then), or NOT_OK if any
        /// step threw.
        /// </summary>
        public TorvoLinCode BroadCastDirectoryCreated(int _ID, int _ParentID, Directory _NewDirectory)
        {
            // Holds the Encode result so that a failure code can be returned as is.
            TorvoLinCode MethodeReturn = TorvoLinReturnCode.General.Default.OK;
            object[] aArgs = null;
            byte[] aVal = null;
            try
            {
                // fabrication de la trame spécifique
                MakeFrame_CMD_DIRECTORY_CREATED_V1(out aArgs, _ID, _ParentID, _NewDirectory);

                // encodage de la trame
                if ((MethodeReturn = Encode(true, aArgs, out aVal)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // enfile dans la séquence de sortie du module
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aVal));

                    // OK here means only that the frame was encoded and handed to the parent's
                    // queue.
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // Passes the Encode failure code through unchanged; no frame was queued.
                    return MethodeReturn;
                }
            }
            catch (Exception e)
            {
                // Any exception from framing, encoding or enqueueing becomes NOT_OK; the exception
                // itself is not passed on to the caller.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }

        /// <summary>
        /// Builds the five-slot array [family, command, ID, parent ID, directory]; for example ID
        /// 12 under parent 3 gives [157, 1, 12, 3, directory].
        /// </summary>
        private void MakeFrame_CMD_DIRECTORY_CREATED_V1(out object[] _rParam, 
            int _ID, int _ParentID, Directory _NewDirectory)
        {
            _rParam = new object[5];

            //---------------------------------------
            // CMD_DIRECTORY_CREATED_V1
            // Families
            _rParam[0] = IpClientDirectoryNotify.FAMILLE_NUM;
            // Code Commande
            _rParam[1] = IpClientDirectoryNotify.CMD_DIRECTORY_CREATED_V1;

            // arguments
            _rParam[2] = _ID;
            // Parent ID must follow the directory ID, matching the Int32, Int32 order DataReceived
            // decodes for command 1.
            _rParam[3] = _ParentID;
            // The directory object goes last, matching AVSP_Directory in the third position of the
            // decode list.
            _rParam[4] = _NewDirectory;
        }

        /// <summary>
        /// Sends a directory-updated notice through the same build, Encode and queue steps, with
        /// the same return codes as BroadCastDirectoryCreated.
        /// </summary>
        public TorvoLinCode BroadCastDirectoryUpdated(int _ID, Directory _UpdatedDirectory)
        {
            TorvoLinCode MethodeReturn = TorvoLinReturnCode.General.Default.OK;
            object[] aArgs = null;
            byte[] aVal = null;
            try
            {
                // fabrication de la trame spécifique
                MakeFrame_CMD_DIRECTORY_UPDATED_V1(out aArgs, _ID, _UpdatedDirectory);

                // encodage de la trame
                if ((MethodeReturn = Encode(true, aArgs, out aVal)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // enfile dans la séquence de sortie du module
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aVal));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return MethodeReturn;
                }
            }
            catch (Exception e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }

        /// <summary>
        /// Four slots: [family, command, ID, directory], with no parent ID, unlike the created
        /// frame.
        /// </summary>
        private void MakeFrame_CMD_DIRECTORY_UPDATED_V1(out object[] _rParam, int _ID, Directory _UpdatedDirectory)
        {
            _rParam = new object[4];

            //---------------------------------------
            // CMD_DIRECTORY_UPDATED_V1
            // Families
            _rParam[0] = IpClientDirectoryNotify.FAMILLE_NUM;
            // Code Commande
            _rParam[1] = IpClientDirectoryNotify.CMD_DIRECTORY_UPDATED_V1;

            // arguments
            _rParam[2] = _ID;
            // Matches the Int32, Directory order DataReceived decodes for command 2.
            _rParam[3] = _UpdatedDirectory;
        }

        /// <summary>
        /// Sends a directory-deleted notice carrying only the directory ID; returns OK, the Encode
        /// failure code, or NOT_OK on an exception.
        /// </summary>
        public TorvoLinCode BroadCastDirectoryDeleted(int _ID)
        {
            TorvoLinCode MethodeReturn = TorvoLinReturnCode.General.Default.OK;
            object[] aArgs = null;
            byte[] aVal = null;
            try
            {
                // fabrication de la trame spécifique
                MakeFrame_CMD_DIRECTORY_DELETED_V1(out aArgs, _ID);

                // encodage de la trame
                if ((MethodeReturn = Encode(true, aArgs, out aVal)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // enfile dans la séquence de sortie du module
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aVal));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return MethodeReturn;
                }
            }
            catch (Exception e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }

        /// <summary>
        /// Three slots; for example ID 42 gives [157, 3, 42], which DataReceived decodes against a
        /// single Int32.
        /// </summary>
        private void MakeFrame_CMD_DIRECTORY_DELETED_V1(out object[] _rParam, int _ID)
        {
            _rParam = new object[3];

            //---------------------------------------
            // CMD_DIRECTORY_DELETED_V1
            // Families
            _rParam[0] = IpClientDirectoryNotify.FAMILLE_NUM;
            // Code Commande
            _rParam[1] = IpClientDirectoryNotify.CMD_DIRECTORY_DELETED_V1;

            // arguments
            _rParam[2] = _ID;
        }

        /// <summary>
        /// Sends the argument-free command 4 notice through the same build, Encode and queue steps.
        /// </summary>
        public TorvoLinCode BroadCastChangedMadeByRemoteInstaller()
        {
            TorvoLinCode MethodeReturn = TorvoLinReturnCode.General.Default.OK;
            object[] aArgs = null;
            byte[] aVal = null;
            try
            {
                // fabrication de la trame spécifique
                MakeFrame_CMD_CHANGED_MADE_BY_REMOTE_INSTALLER_V1(out aArgs);

                // encodage de la trame
                if ((MethodeReturn = Encode(true, aArgs, out aVal)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // enfile dans la séquence de sortie du module
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aVal));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return MethodeReturn;
                }
            }
            catch (Exception e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }

        /// <summary>
        /// Only two slots, so Encode receives no arguments after the command code, matching the
        /// empty decode list on the receive side.
        /// </summary>
        private void MakeFrame_CMD_CHANGED_MADE_BY_REMOTE_INSTALLER_V1(out object[] _rParam)
        {
            _rParam = new object[2];

            //---------------------------------------
            // CMD_CHANGED_MADE_BY_REMOTE_INSTALLER_V1
            // Families
            _rParam[0] = IpClientDirectoryNotify.FAMILLE_NUM;
            // Code Commande
            _rParam[1] = IpClientDirectoryNotify.CMD_CHANGED_MADE_BY_REMOTE_INSTALLER_V1;
        }

        /// <summary>
        /// Sends a file-created notice for one media item ID, queued without target machine or
        /// application.
        /// </summary>
        public TorvoLinCode BroadcastFileCreated(int _mediaItemID)
        {
            TorvoLinCode MethodeReturn = TorvoLinReturnCode.General.Default.OK;
            object[] aArgs = null;
            byte[] aVal = null;
            try
            {
                // fabrication de la trame spécifique
                MakeFrame_CMD_FILE_CREATED_V1(out aArgs, _mediaItemID);

                // encodage de la trame
                if ((MethodeReturn = Encode(true, aArgs, out aVal)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // enfile dans la séquence de sortie du module
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aVal));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return MethodeReturn;
                }
            }
            catch (Exception e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }

        /// <summary>
        /// Three slots: [157, 5, item ID], matching a single Int32 on the receive side.
        /// </summary>
        private void MakeFrame_CMD_FILE_CREATED_V1(out object[] _rParam, int _mediaItemID)
        {
            _rParam = new object[3];

            //---------------------------------------
            // CMD_FILE_CREATED_V1
            // Families
            _rParam[0] = IpClientDirectoryNotify.FAMILLE_NUM;
            // Code Commande
            _rParam[1] = IpClientDirectoryNotify.CMD_FILE_CREATED_V1;

            // arguments
            _rParam[2] = _mediaItemID;
        }

        /// <summary>
        /// Sends a file-updated notice for one media item ID, with the same steps and return codes
        /// as the other Broadcast methods.
        /// </summary>
        public TorvoLinCode BroadcastFileUpdated(int _mediaItemID)
        {
            TorvoLinCode MethodeReturn = TorvoLinReturnCode.General.Default.OK;
            object[] aArgs = null;
            byte[] aVal = null;
            try
            {
                // fabrication de la trame spécifique
                MakeFrame_CMD_FILE_UPDATED_V1(out aArgs, _mediaItemID);

                // encodage de la trame
                if ((MethodeReturn = Encode(true, aArgs, out aVal)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // enfile dans la séquence de sortie du module
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aVal));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return MethodeReturn;
                }
            }
            catch (Exception e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }

        /// <summary>
        /// Three slots: [157, 6, item ID], matching a single Int32 on the receive side.
        /// </summary>
        private void MakeFrame_CMD_FILE_UPDATED_V1(out object[] _rParam, int _mediaItemID)
        {
            _rParam = new object[3];

            //---------------------------------------
            // CMD_FILE_UPDATED_V1
            // Families
            _rParam[0] = IpClientDirectoryNotify.FAMILLE_NUM;
            // Code Commande
            _rParam[1] = IpClientDirectoryNotify.CMD_FILE_UPDATED_V1;

            // arguments
            _rParam[2] = _mediaItemID;
        }

        /// <summary>
        /// Unlike the untargeted sends, this queues the frame with a machine ID and application ID
        /// through the three-argument CDataBufferOut constructor. The ticket travels inside the
        /// frame and is not part of the queue addressing.
        /// </summary>
        public TorvoLinCode BroadcastFileDeletedFailed(uint _MachineID, byte _ApplicationID, int _mediaItemID, uint _ticket)
        {
            TorvoLinCode MethodeReturn = TorvoLinReturnCode.General.Default.OK;
            object[] aArgs = null;
            byte[] aVal = null;
            try
            {
                // fabrication de la trame spécifique
                MakeFrame_CMD_FILE_DELETED_FAILED_V1(out aArgs, _mediaItemID, _ticket);

                // encodage de la trame
                if ((MethodeReturn = Encode(true, aArgs, out aVal)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // enfile dans la séquence de sortie du module
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, aVal));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return MethodeReturn;
                }
            }
            catch (Exception e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }

        /// <summary>
        /// Four slots: [157, 8, item ID, ticket]; the ticket stays a uint so that it matches
        /// AVSP_UInt32 in the decode list.
        /// </summary>
        private void MakeFrame_CMD_FILE_DELETED_FAILED_V1(out object[] _rParam, int _mediaItemID, uint _ticket)
        {
            _rParam = new object[4];

            //---------------------------------------
            // CMD_FILE_DELETED_FAILED_V1
            // Families
            _rParam[0] = IpClientDirectoryNotify.FAMILLE_NUM;
            // Code Commande
            _rParam[1] = IpClientDirectoryNotify.CMD_FILE_DELETED_FAILED_V1;

            // arguments
            _rParam[2] = _mediaItemID;
            // Boxing a uint here instead of an int keeps the encoded type in line with the UInt32
            // the receiver expects.
            _rParam[3] = _ticket;
        }

        /// <summary>
        /// Targeted form of the file-deleted notice: the frame is queued with machine and
        /// application IDs, and the caller's ticket is written into the frame.
        /// </summary>
        public TorvoLinCode BroadcastFileDeleted(uint _MachineID, byte _ApplicationID, int _mediaItemID, uint _ticket)
        {
            TorvoLinCode MethodeReturn = TorvoLinReturnCode.General.Default.OK;
            object[] aArgs = null;
            byte[] aVal = null;
            try
            {
                // fabrication de la trame spécifique
                MakeFrame_CMD_FILE_DELETED_V1(out aArgs, _mediaItemID, _ticket);

                // encodage de la trame
                if ((MethodeReturn = Encode(true, aArgs, out aVal)) == TorvoLinReturnCode.General.Default.OK)
                {
                    
                    // enfile dans la séquence de sortie du module
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, aVal));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return MethodeReturn;
                }
            }
            catch (Exception e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }

        /// <summary>
        /// Untargeted form of the file-deleted notice: it writes ticket 0 and queues the frame with
        /// the one-argument CDataBufferOut, so receivers see [item ID, 0].
        /// </summary>
        public TorvoLinCode BroadcastFileDeleted(int _mediaItemID)
        {
            TorvoLinCode MethodeReturn = TorvoLinReturnCode.General.Default.OK;
            object[] aArgs = null;
            byte[] aVal = null;
            try
            {
                // fabrication de la trame spécifique
                MakeFrame_CMD_FILE_DELETED_V1(out aArgs, _mediaItemID, 0);

                // encodage de la trame
                if ((MethodeReturn = Encode(true, aArgs, out aVal)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // enfile dans la séquence de sortie du module
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(aVal));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return MethodeReturn;
                }
            }
            catch (Exception e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }

        /// <summary>
        /// Used by both BroadcastFileDeleted overloads; it differs from the failed variant only in
        /// the command code in slot 1.
        /// </summary>
        private void MakeFrame_CMD_FILE_DELETED_V1(out object[] _rParam, int _mediaItemID, uint _ticket)
        {
            _rParam = new object[4];

            //---------------------------------------
            // CMD_FILE_DELETED_V1
            // Families
            _rParam[0] = IpClientDirectoryNotify.FAMILLE_NUM;
            // Code Commande
            _rParam[1] = IpClientDirectoryNotify.CMD_FILE_DELETED_V1;

            // arguments
            _rParam[2] = _mediaItemID;
            // Written as uint, so the literal 0 passed by the untargeted overload is also encoded
            // as UInt32.
            _rParam[3] = _ticket;
        }

    }
}
