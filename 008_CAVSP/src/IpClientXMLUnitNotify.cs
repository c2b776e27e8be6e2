/*
 * Sends and receives XML unit notifications (unit appeared, unit disappeared, warnings changed)
 * within one message family. For outgoing notifications, a private MakeFrame method fills an
 * object array with the family byte, the command byte and the payload. The AVSPEncoder base
 * encodes that array, and the result is queued on the parent CAVSP. The plain methods address the
 * buffer to a machine and application; the Broadcast methods build it with no address. Incoming
 * buffers go through DataReceived, which masks the command byte, decodes the payload in the same
 * layouts the frames use, and raises one of two static events that every instance shares.
 */
using System;
using System.Runtime.CompilerServices;

using RenlaNix;
using TorvoLinReturnCode;
using IpdDataObject;

using RoutingProtocol;


namespace CAVSP
{
    /// <summary>
    /// Summary description for IpClientXMLUnitNotify.
    /// </summary>
    [Serializable()]
    public class IpClientXMLUnitNotify : AVSPEncoder
    {
        /// <summary>
        /// Single static lock guarding subscription to both events for all instances.
        /// </summary>
        public static object s_ObjectLock = new System.Object();

        /// <summary>
        /// Family byte written as element 0 of every XML unit frame.
        /// </summary>
        public const byte FAMILLE_NUM			= 0x81;
        /* Commands list from client to server */
        /* --> No command */
        /* Commands list from server to client */
        public const byte CMD_XMLUNIT_APPEARED_V1       = 0x01;
        public const byte CMD_XMLUNIT_DISAPPEARED_V1    = 0x02;
        public const byte CMD_XMLUNIT_WARNINGS_CHANGED_V1    = 0x03;
        /// <summary>
        /// An incoming 0x04 has no decode case in DataReceived, so it falls to default and is
        /// reported as UNKNOWN_REPLY_TYPE.
        /// </summary>
        public const byte CMD_XMLUNIT_STATUS_CHANGED_V1    = 0x04;

        #region Member Events

        /// <summary>
        /// Static delegates shared by all instances of this class.
        /// </summary>
        private static event System.EventHandler eEvent_DataReceived;
        private static event System.EventHandler eEvent_DataReceivedError;

        public static event System.EventHandler Event_DataReceived
        {
			add { lock(s_ObjectLock) {eEvent_DataReceived += value;} }
			remove { lock(s_ObjectLock) {eEvent_DataReceived -= value;} }
        }
        public static event System.EventHandler Event_DataReceivedError
        {
			add { lock(s_ObjectLock) {eEvent_DataReceivedError += value;} }
			remove { lock(s_ObjectLock) {eEvent_DataReceivedError -= value;} }
        }

        #endregion
        #region Member Variables

        /// <summary>
        /// Parent whose EnqueueData receives both addressed and broadcast buffers.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        #endregion

        #region Constructor/Destructor

        public IpClientXMLUnitNotify(CAVSP CAVSP_Parent):
            base(CAVSP_Parent)
        {
            this.m_CAVSP_Parent = CAVSP_Parent;
        }

        #endregion
        #region Member Methods

        /// <summary>
        /// Decodes an incoming XML unit notification and raises the data event with the values, or
        /// the error event with the return code. Returns true when delivered or when there is no
        /// data handler, and false otherwise.
        /// </summary>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;
			
            object[] l_rData = null;

            // With no data subscriber the buffer is accepted undecoded and the error handler is
            // skipped.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // Only the low seven bits select the case. For example, 0x82 & 0x7F = 0x02 decodes as
            // disappeared, while handlers still receive the unmasked Commande in the event data.
            switch ((_CDataBufferIn.Commande & 0x7F))
            {
                // Appeared and disappeared share one payload, an Int32 unit ID and then a UInt32
                // serial number, in the same order MakeFrame writes them.
                case IpClientXMLUnitNotify.CMD_XMLUNIT_APPEARED_V1:                                      
                case IpClientXMLUnitNotify.CMD_XMLUNIT_DISAPPEARED_V1:
                {
		                //Decode the information.
                        l_ret = Decode(
                            0,
                            0,
                            0,
                            true,
                            _CDataBufferIn,
                            out l_rData,
                         
                            AVSP_Int32,
                            AVSP_UInt32
    						);

                    break;
                }

                // Warnings changed carries one XMLUnitWarnings value, matching
                // MakeFrame_CMD_XMLUNIT_WARNINGS_CHANGED_V1.
                case IpClientXMLUnitNotify.CMD_XMLUNIT_WARNINGS_CHANGED_V1:
                {
		                //Decode the information.
                        l_ret = Decode(
                            0,
                            0,
                            0,
                            true,
                            _CDataBufferIn,
                            out l_rData,
                         
                            AVSP_XMLUnitWarnings
                            );

		                break;
                    }
				
                // Any other masked value, including 0x04, becomes UNKNOWN_REPLY_TYPE.
                default:
                {
                    l_ret = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
                }
            }

            System.EventHandler l_DataReceivedHandler = eEvent_DataReceived;
            System.EventHandler l_DataReceivedErrorHandler = eEvent_DataReceivedError;
            // The handler is called only for an OK decode; any other result falls through to the
            // error branch.
            if ((l_DataReceivedHandler != null) && (l_ret == TorvoLinReturnCode.General.Default.OK))
            {
                l_DataReceivedHandler(this, 
                    new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), l_rData));
                return true;
            }
            else if (l_DataReceivedErrorHandler != null)
            {
                // Error handlers get a one-element array holding the return code in place of the
                // decoded data.
                l_rData = new object[1];
                l_rData[0] = l_ret;
                l_DataReceivedErrorHandler(this, 
                                                         new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID,_CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket), l_rData));
            }
            return false;
        }
			
        /// <summary>
        /// Sends an appeared notification to one machine and application. Returns OK once the
        /// buffer is queued, the encoder's code if encoding fails, and NOT_OK if any exception is
        /// thrown.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode XMLUnitAppeared(uint _MachineID, byte _ApplicationID, int _XMLUnitID, uint _LSMSerialNum)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_DataOut  = null;

            try
            {
                this.MakeFrame_CMD_XMLUNIT_APPEARED_V1(out l_rParam,
                    _XMLUnitID,
                    _LSMSerialNum																							
                    );

                if ((l_ret = base.Encode(true, l_rParam, out l_DataOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_DataOut));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return l_ret;
            }
            catch (Exception l_e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
		
        /// <summary>
        /// Same frame as XMLUnitAppeared, but the out buffer is built from the data alone, with no
        /// machine or application ID.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastXMLUnitAppeared(int _XMLUnitID, uint _LSMSerialNum)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_DataOut  = null;

            try
            {
                this.MakeFrame_CMD_XMLUNIT_APPEARED_V1(out l_rParam, _XMLUnitID, _LSMSerialNum);

                if ((l_ret = base.Encode(true, l_rParam, out l_DataOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(l_DataOut));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return l_ret;
            }
            catch (Exception l_e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Four elements: family, command, unit ID and serial number. There is no ticket slot, so
        /// the command sits at index 1, unlike the timeline and playlist frames.
        /// </summary>
        private void MakeFrame_CMD_XMLUNIT_APPEARED_V1(out object[] _rParam,
														int _XMLUnitID,
														uint _LSMSerialNum)
        {
            int indice = 0;

            _rParam = new object[4];
            _rParam[indice++]        = (byte)  IpClientXMLUnitNotify.FAMILLE_NUM;
            _rParam[indice++]        = (byte)  IpClientXMLUnitNotify.CMD_XMLUNIT_APPEARED_V1;
            _rParam[indice++]        = (int)   _XMLUnitID;
            _rParam[indice++]        = (uint)  _LSMSerialNum;					
        }

        /// <summary>
        /// Addressed disappeared notification; the return codes follow the same rules as
        /// XMLUnitAppeared.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode XMLUnitDisappeared(uint _MachineID, byte _ApplicationID, int _XMLUnitID, uint _LSMSerialNum)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_DataOut  = null;

            try
            {
                this.MakeFrame_CMD_XMLUNIT_DISAPPEARED_V1(out l_rParam, _XMLUnitID, _LSMSerialNum);

                if ((l_ret = base.Encode(true, l_rParam, out l_DataOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_DataOut));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return l_ret;
            }
            catch (Exception l_e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Unaddressed form of XMLUnitDisappeared, queued through the data-only CDataBufferOut
        /// constructor.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastXMLUnitDisappeared(int _XMLUnitID, uint _LSMSerialNum)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_DataOut  = null;

            try
            {
                this.MakeFrame_CMD_XMLUNIT_DISAPPEARED_V1(out l_rParam, _XMLUnitID, _LSMSerialNum);

                if ((l_ret = base.Encode(true, l_rParam, out l_DataOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(l_DataOut));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return l_ret;
            }
            catch (Exception l_e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Same layout as the appeared frame; only the command byte differs.
        /// </summary>
        private void MakeFrame_CMD_XMLUNIT_DISAPPEARED_V1(out object[] _rParam,
            int _XMLUnitID,
            uint _LSMSerialNum)
        {
            int indice = 0;

            _rParam = new object[4];
            _rParam[indice++]        = (byte)  IpClientXMLUnitNotify.FAMILLE_NUM;
            _rParam[indice++]        = (byte)  IpClientXMLUnitNotify.CMD_XMLUNIT_DISAPPEARED_V1;
            _rParam[indice++]        = (int)   _XMLUnitID;
            _rParam[indice++]        = (uint)  _LSMSerialNum;					
        }

        /// <summary>
        /// Addressed warnings notification; the warnings object is the whole payload.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode XMLUnitWarningChanged(uint _MachineID, byte _ApplicationID, IpdDataObject.XMLUnitWarnings _warnings)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_DataOut  = null;

            try
            {
                this.MakeFrame_CMD_XMLUNIT_WARNINGS_CHANGED_V1(out l_rParam,_warnings);

                if ((l_ret = base.Encode(true, l_rParam, out l_DataOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_DataOut));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return l_ret;
            }
            catch (Exception l_e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        
        /// <summary>
        /// Unaddressed form of XMLUnitWarningChanged.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastXMLUnitWarningChanged(IpdDataObject.XMLUnitWarnings _warnings)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ret = TorvoLinReturnCode.General.Default.OK;
            object[] l_rParam = null;
            byte[] l_DataOut  = null;

            try
            {
                this.MakeFrame_CMD_XMLUNIT_WARNINGS_CHANGED_V1(out l_rParam,_warnings);

                if ((l_ret = base.Encode(true, l_rParam, out l_DataOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(l_DataOut));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return l_ret;
            }
            catch (Exception l_e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Three elements: family, command and warnings, with no ticket and no serial number.
        /// </summary>
        private void MakeFrame_CMD_XMLUNIT_WARNINGS_CHANGED_V1(out object[] _rParam,IpdDataObject.XMLUnitWarnings _warnings)
        {
            int indice = 0;

            _rParam = new object[3];
            _rParam[indice++]        = (byte)  IpClientXMLUnitNotify.FAMILLE_NUM;
            _rParam[indice++]        = (byte)  IpClientXMLUnitNotify.CMD_XMLUNIT_WARNINGS_CHANGED_V1;
            _rParam[indice++]        = (IpdDataObject.XMLUnitWarnings)  _warnings;					
        }
        #endregion
    }
}
