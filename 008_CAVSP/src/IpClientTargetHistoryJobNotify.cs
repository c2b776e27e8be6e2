/*
 * Sends and decodes family 131 notices about target history jobs: created or updated (one job or a
 * list), refresh all, and target list updated. Each send method builds an object array, encodes it
 * with the inherited Encode and queues the bytes on the CAVSP parent. The bytes go either to one
 * machine and application or, in the Broadcast variants, in a buffer built from the bytes alone.
 * Unlike the play commands, these frames carry no ticket: slot 1 holds the command code directly.
 * Incoming buffers are matched on the command code's low seven bits, decoded and reported through
 * two static events shared by every instance.
 */
using System;
using System.Collections.Generic;

using ipd = IpdDataObject;
using CIpRemoteDb;
using CIpRemoteCom;
using TorvoLinReturnCode;
using CAVSP;
using RenlaNix;


namespace CAVSP
{
    /// <summary>
    /// Each notice has a single-job and a list form that use different command codes. The MakeFrame
    /// overloads choose the code from the argument type, so callers pick the form by what they
    /// pass.
    /// </summary>
    [Serializable]
    public class IpClientTargetHistoryJobNotify : AVSPEncoder
    {
        #region Const
        //
        // Famille Infos diffusees par l'ADS
        //
        public const byte FAMILLE_NUM = 131;

        //
        // Commande ADS
        //
        public const byte CMD_TARGETHISTORYJOB_CREATED_V1 = 1;
        /// <summary>
        /// Code 3 carries no payload. It is the code sent by XMLUnitWarningChanged and
        /// BroadcastXMLUnitWarningChanged.
        /// </summary>
        public const byte CMD_TARGETHISTORYJOB_UPDATED_V1 = 2;
        public const byte CMD_TARGETHISTORYJOB_REFRESHALL_V1 = 3;

        /// <summary>
        /// The list forms use their own codes, 4 and 5, so a receiver can choose the array layout
        /// AVSP_aTargetHistoryJob instead of the single-job one.
        /// </summary>
        public const byte CMD_TARGETHISTORYJOBS_CREATED_V1 = 4;
        public const byte CMD_TARGETHISTORYJOBS_UPDATED_V1 = 5;

        /// <summary>
        /// Code 6 has only a broadcast sender and, like code 3, no payload.
        /// </summary>
        public const byte CMD_TARGET_LIST_UPDATED = 6;
        #endregion

        /// <summary>
        /// One static lock guards subscription to both events for all instances. Raising copies the
        /// handler to a local and does not lock.
        /// </summary>
        public static object s_ObjectLock = new object();

        #region Event_Reveived

        // parent
        CAVSP m_CAVSP_Parent;

        // Evenement CONSOLE ECOUTE
        static event EventHandler eEvent_DataReceived;
        /// <summary>
        /// Static, so one subscription receives notices decoded by any instance. Having no
        /// subscriber here also turns DataReceived into a no-op that returns true.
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

        // Evenement ERREUR CONSOLE ECOUTE
        static event EventHandler eEvent_DataReceivedError;
        /// <summary>
        /// Raised with the return code when a notice cannot be decoded or has an unknown code.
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

        #endregion Event_Reveived

        /// <summary>
        /// The parent is stored for queuing output; the base class receives it too.
        /// </summary>
        public IpClientTargetHistoryJobNotify(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        //--------------------------------------------------------------------
        // Function : DataReceived
        // Object   : 
        // Ret      : FALSE si l'objet doit etre detruit, sinon autre chose
        // History  : 
        //--------------------------------------------------------------------
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;

            // Without a success subscriber nothing is decoded or reported, including errors.
            if (eEvent_DataReceived == null)
                return true;

            //
            // Traitement du resultat
            //
            switch (_CDataBufferIn.Commande & 127)
            {

                #region TargetHistoryJob

                //--------------------------------------------------------------------
                case CMD_TARGETHISTORYJOB_CREATED_V1:
                    // The switch masks the code with 127, so a code with the high bit set, such as
                    // 129, is handled as 1. The event still reports the unmasked Commande. This
                    // case decodes a single TargetHistoryJob.
                    rReturnCode = Decode(0, 0, 0, true, _CDataBufferIn,
                        out rParam,
                        new AVSPType[] { 
                            AVSPEncoder.AVSP_TargetHistoryJob
                        });
                    break;

                // The list form decodes one field of type AVSP_aTargetHistoryJob.
                case CMD_TARGETHISTORYJOBS_CREATED_V1:
                    rReturnCode = Decode(0, 0, 0, true, _CDataBufferIn,
                        out rParam,
                        new AVSPType[] { 
                            AVSPEncoder.AVSP_aTargetHistoryJob
                        });
                    break;
                //--------------------------------------------------------------------
                case CMD_TARGETHISTORYJOB_UPDATED_V1:
                    // Same single-job layout as the created notice; only the code differs.
                    rReturnCode = Decode(0, 0, 0, true, _CDataBufferIn,
                        out rParam,
                        new AVSPType[] { 
                            AVSPEncoder.AVSP_TargetHistoryJob
                            });
                    break;
                // Same array layout as code 4, under the update code.
                case CMD_TARGETHISTORYJOBS_UPDATED_V1:
                    rReturnCode = Decode(0, 0, 0, true, _CDataBufferIn,
                        out rParam,
                        new AVSPType[] { 
                            AVSPEncoder.AVSP_aTargetHistoryJob
                            });
                    break;

                case CMD_TARGETHISTORYJOB_REFRESHALL_V1:
                    // Decode is called without a field layout, matching frames built with only
                    // family and command.
                    rReturnCode = Decode(0, 0, 0, true, _CDataBufferIn, out rParam);
                    break;
                //--------------------------------------------------------------------
                case CMD_TARGET_LIST_UPDATED:
                    // Same payload-less decode as refresh all.
                    rReturnCode = Decode(0, 0, 0, true, _CDataBufferIn, out rParam);
                    break;
                #endregion TargetHistoryJob

                default:
                    // Any code outside 1 to 6 after masking skips decoding and goes to the error
                    // path.
                    rReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            // si recu
            EventHandler handler = eEvent_DataReceived;
            // On success, handlers get the raw command and a two-item array: the header as
            // CMsgInfo, then the decoded values.
            if (handler != null && rReturnCode == TorvoLinReturnCode.General.Default.OK)
            {
                handler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande,
                   new object[]{
                    new CMsgInfo(_CDataBufferIn.MachineID , 
                                    _CDataBufferIn.ApplicationID ,
                                    _CDataBufferIn.HasTimeStamp,
                                    _CDataBufferIn.TimeStampValue ,
                                    _CDataBufferIn.Ticket),
                        rParam
                    }));
                return true;
            }

            // Erreur ?
            EventHandler errorHandler = eEvent_DataReceivedError;
            // rParam becomes a one-item array holding the failure code before the error event is
            // raised. False is returned even when no error handler is attached.
            if (errorHandler != null)
            {
                rParam = new object[] { rReturnCode };
                errorHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande,
                        new object[]{
                    new CMsgInfo(_CDataBufferIn.MachineID , 
                                    _CDataBufferIn.ApplicationID ,
                                    _CDataBufferIn.HasTimeStamp,
                                    _CDataBufferIn.TimeStampValue ,
                                    _CDataBufferIn.Ticket),
                        rParam
                    }));
            }
            return false;
        }

        #region TargetHistoryJob

        //-----------------------------------
        // Target History Job Created
        //-----------------------------------

        // 1 seul target
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Created(uint _MachineID, byte _ApplicationID, ipd.TargetHistoryJob _TargetHistoryJob)
        {
            // Sends one job to a given machine and application. It returns OK once queued,
            // Encode's code if encoding fails, or NOT_OK on any exception.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_TARGETHISTORYJOB_CREATED_V1(out param, _TargetHistoryJob);

                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the same frame as Created. The output buffer is given only the bytes, with no
        /// machine or application, which is the only difference from the addressed form.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastCreated(ipd.TargetHistoryJob _TargetHistoryJob)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_TARGETHISTORYJOB_CREATED_V1(out param, _TargetHistoryJob);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_TARGETHISTORYJOB_CREATED_V1(out object[] _rParam, ipd.TargetHistoryJob _TargetHistoryJob)
        {
            // Three slots: family, command, then the job object itself, which Encode must turn
            // into bytes. There is no ticket slot, unlike the play-command frames.
            _rParam = new object[3];
            _rParam[0] = FAMILLE_NUM;                                       // famille message
            _rParam[1] = CMD_TARGETHISTORYJOB_CREATED_V1;
            _rParam[2] = _TargetHistoryJob;
        }


        // liste de targets
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Created(uint _MachineID, byte _ApplicationID, List<ipd.TargetHistoryJob> _TargetHistoryJobs)
        {
            // The list overload resolves to the List MakeFrame overload, so it sends code 4 rather
            // than 1.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_TARGETHISTORYJOB_CREATED_V1(out param, _TargetHistoryJobs);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast form of the list notice; it frames with code 4 like the addressed list
        /// overload.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastCreated(List<ipd.TargetHistoryJob> _TargetHistoryJobs)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_TARGETHISTORYJOB_CREATED_V1(out param, _TargetHistoryJobs);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Despite sharing the single-job method's name, this overload writes
        /// CMD_TARGETHISTORYJOBS_CREATED_V1 (4) and stores the whole list in slot 2.
        /// </summary>
        private void MakeFrame_CMD_TARGETHISTORYJOB_CREATED_V1(out object[] _rParam, List<ipd.TargetHistoryJob> _TargetHistoryJobs)
        {
            _rParam = new object[3];
            _rParam[0] = FAMILLE_NUM;                                       // famille message
            _rParam[1] = CMD_TARGETHISTORYJOBS_CREATED_V1;
            _rParam[2] = _TargetHistoryJobs;
        }

        //-----------------------------------
        // Target History Job Updated
        //-----------------------------------

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Updated(uint _MachineID, byte _ApplicationID, ipd.TargetHistoryJob _TargetHistoryJob)
        {
            // Sends one updated job with code 2 to a given machine and application, with the same
            // return codes as Created.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_TARGETHISTORYJOB_UPDATED_V1(out param, _TargetHistoryJob);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast form of the single-job update: the output buffer gets no machine or
        /// application.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastUpdated(ipd.TargetHistoryJob _TargetHistoryJob)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_TARGETHISTORYJOB_UPDATED_V1(out param, _TargetHistoryJob);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_TARGETHISTORYJOB_UPDATED_V1(out object[] _rParam, ipd.TargetHistoryJob _TargetHistoryJob)
        {
            // Three slots with code 2 and the single job, matching the AVSP_TargetHistoryJob
            // layout decoded for that code.
            _rParam = new object[3];
            _rParam[0] = FAMILLE_NUM;                                       // famille message
            _rParam[1] = CMD_TARGETHISTORYJOB_UPDATED_V1;
            _rParam[2] = _TargetHistoryJob;
        }

        //----------------------------------------------------------------

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Updated(uint _MachineID, byte _ApplicationID, List<ipd.TargetHistoryJob> _TargetHistoryJobs)
        {
            // The list overload frames with code 5 through the List MakeFrame overload.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_TARGETHISTORYJOB_UPDATED_V1(out param, _TargetHistoryJobs);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast form of the list update, sent with code 5.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastUpdated(List<ipd.TargetHistoryJob> _TargetHistoryJobs)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_TARGETHISTORYJOB_UPDATED_V1(out param, _TargetHistoryJobs);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_TARGETHISTORYJOB_UPDATED_V1(out object[] _rParam, List<ipd.TargetHistoryJob> _TargetHistoryJobs)
        {
            // Writes CMD_TARGETHISTORYJOBS_UPDATED_V1 (5) and the whole list, which the receiver
            // decodes as AVSP_aTargetHistoryJob.
            _rParam = new object[3];
            _rParam[0] = FAMILLE_NUM;                                       // famille message
            _rParam[1] = CMD_TARGETHISTORYJOBS_UPDATED_V1;
            _rParam[2] = _TargetHistoryJobs;
        }


        //-----------------------------------
        // Target History Job Refresh All
        //-----------------------------------

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode XMLUnitWarningChanged(uint _MachineID, byte _ApplicationID)
        {
            // Sends the payload-less refresh-all frame (code 3) to one machine and application.
            // The same return rules apply: OK, Encode's code, or NOT_OK on an exception.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_TARGETHISTORYJOB_REFRESHALL_V1(out param);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        

        /// <summary>
        /// Broadcasts the same refresh-all frame (code 3) with no machine or application.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastXMLUnitWarningChanged()
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_TARGETHISTORYJOB_REFRESHALL_V1(out param);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_TARGETHISTORYJOB_REFRESHALL_V1(out object[] _rParam)
        {
            // Only two slots, family and command, which is why the matching decode case passes no
            // field layout.
            _rParam = new object[2];
            _rParam[0] = FAMILLE_NUM;                                       // famille message
            _rParam[1] = CMD_TARGETHISTORYJOB_REFRESHALL_V1;                // command
        }

        /// <summary>
        /// Broadcasts code 6. There is no addressed form of this notice.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastTargetListUpdated()
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] param = null;
            byte[] output = null;

            try
            {
                MakeFrame_CMD_TARGET_LIST_UPDATED(out param);
                //travaux
                if ((rReturnCode = Encode(true, param, out output)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(output));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return rReturnCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_TARGET_LIST_UPDATED(out object[] _rParam)
        {
            // Two slots, family and command, with no payload.
            _rParam = new object[2];
            _rParam[0] = FAMILLE_NUM;                                       // famille message
            _rParam[1] = CMD_TARGET_LIST_UPDATED;                   // command
        }
                
        #endregion TargetHistoryJob
       
        
    }
}
