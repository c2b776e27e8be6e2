/*
 * Implements the bin-rules command family, 0x4C, which has one command, PerformBinRules. Sending
 * builds a five-element parameter array: family, a ticket from the parent, command, element type
 * and id array. It encodes that array, queues it on the parent CAVSP and returns the ticket so the
 * caller can match replies. Receiving decodes a command against its expected field types and then
 * raises either the static data event or the static error event. Both subscriber lists are shared
 * across instances and guarded by s_ObjectLock.
 */
using System;
using System.Data.SqlTypes;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using Microsoft.Win32;
using CIpRemoteCom;
using TorvoLinReturnCode;
using RenlaNix;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace CAVSP
{
    [Serializable]
    public class IpClientBinCommand : AVSPEncoder
    {
        // Constantes liées à cette classe.
        public const byte FAMILLE_NUM = 0x4C;

        // Constantes liées aux commandes de cette famille.
        public const byte CMD_PERFORM_BIN_RULES_V1 = 0x01;


        //|----------------------------------------------------------------------------------------
        //|	Variables
        //|----------------------------------------------------------------------------------------



        // Objet servant à la synchronization de thread
        public static object s_ObjectLock = new object();


        // object servant à  la synchronization
        private static event EventHandler eEvent_DataReceived;
        // object servant à  la synchronization
        private static event EventHandler eEvent_DataReceivedError;


        //|----------------------------------------------------------------------------------------
        //|	Evenements
        //|----------------------------------------------------------------------------------------;

        public static event System.EventHandler Event_DataReceived
        {
            add
            {
                // protection pour éviter les risques de concurrence.
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived += value;
                }
            }
            remove
            {
                // protection pour éviter les risques de concurrence.
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived -= value;
                }
            }
        }

        public static event System.EventHandler Event_DataReceivedError
        {
            add
            {
                // protection pour éviter les risques de concurrence.
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError += value;
                }
            }
            remove
            {
                // protection pour éviter les risques de concurrence.
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError -= value;
                }
            }
        }

        // Reference sur le CAVSP parent
        private CAVSP m_CAVSP_Parent;

        public IpClientBinCommand(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

		public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            TorvoLinCode CReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;

            // With no data subscriber the message is neither decoded nor reported, not even as an
            // error, and true is returned.
            if (eEvent_DataReceived == null)
                return true;

            byte	cmd = _CDataBufferIn.Commande;
			switch(cmd)
			{
                    // Message de réception de la commande PerformBinRules
				case CMD_PERFORM_BIN_RULES_V1:
					int		MachineID = 0;
					int		ApplicationID = 0;
					int		Ticket = 0;
					bool	HasTimeStamp = true;
					// aType lists the expected field types in order, one byte then an int array,
					// which Decode uses to fill rParam.
					AVSPType[] aType = new AVSPType[] { 
                        AVSPEncoder.AVSP_byte, 
                        AVSPEncoder.AVSP_aint };
					
					// On success rParam holds the decoded values that become the event's
					// parameters; on failure CReturnCode holds the reason.
					CReturnCode = this.Decode( (UInt32)MachineID, (byte)ApplicationID, (uint)Ticket, HasTimeStamp, _CDataBufferIn, out rParam, aType );
					break;
			
				default:
					// Any other command byte becomes the UNKNOWN_REPLY_TYPE code, which reaches
					// subscribers only through the error event.
					CReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
			}


			// Handlers are copied to locals so that a concurrent unsubscribe cannot null them
			// between the check and the call.
			EventHandler dataReceivedHandler = eEvent_DataReceived;
			// The data event needs both a subscriber and an OK code. It carries the command byte,
			// the header copied into CMsgInfo and the decoded parameters.
			if (dataReceivedHandler != null && CReturnCode == TorvoLinReturnCode.General.Default.OK)
			{
				dataReceivedHandler(this, new  CEventData((int)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam));
				return	true;
			}
			
			EventHandler errorHandler = eEvent_DataReceivedError;
			if (errorHandler != null)
			{
				// En cas d’erreur on retourne le code erreur à l’utilisateur
				rParam = new object[1];
				rParam[0] = CReturnCode;
				errorHandler(this, new  CEventData((int)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), rParam));
			}
			
			// false is returned on any failure, whether or not an error subscriber exists.
			return	false;

        }

        /// <summary>
        /// On an Encode failure the method passes that code back, and on any exception it returns
        /// NOT_OK; in both cases _Ticket is 0.
        /// </summary>
        public TorvoLinCode PerformBinRules(UInt32 _MachineID, byte _ApplicationID, CIPRemoteConstants.PerformBinRulesEventElemType _Type, int[] _IDs, out UInt32 _Ticket)
        {
            TorvoLinCode c = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] bData = null;
            try
            {
                MakeFrame_CMD_PERFORM_BIN_RULES_V1(out rParam, _Type, _IDs);
                if ((c = this.Encode(false, rParam, out bData)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, bData));
                    // The ticket is read back from the frame, so the caller gets exactly the value
                    // that was encoded.
                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return c;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }


        // Composition de la trame IP pour la commande CMD_PERFORM_BIN_RULES_V1
        private void MakeFrame_CMD_PERFORM_BIN_RULES_V1(out Object[] _rParam, CIPRemoteConstants.PerformBinRulesEventElemType _Type, int[] _IDs)
        {
            // Order matters: Encode receives the elements in this sequence, family first and
            // ticket second, and PerformBinRules reads the ticket back from index 1.
            _rParam = new Object[5];
            _rParam[0] = (byte)IpClientBinCommand.FAMILLE_NUM;
            _rParam[1] = m_CAVSP_Parent.GetNextTicket(); // Ticket
            _rParam[2] = (byte)CMD_PERFORM_BIN_RULES_V1;
            // The element-type enum is narrowed to a byte for the frame.
            _rParam[3] = (byte)_Type;
            _rParam[4] = _IDs;
        }        
    }
}
