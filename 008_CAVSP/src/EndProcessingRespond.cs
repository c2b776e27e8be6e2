/*
 * Handles the end-of-processing reply family, 0xFC. EndProcessing encodes the family number and
 * ticket and queues the frame on the parent CAVSP. DataReceived raises a static event for an
 * incoming buffer. Because the event is static, every instance shares one subscriber list, and
 * s_ObjectLock guards each add and remove.
 */
using System;
using System.Data.SqlTypes;
using CIpRemoteCom;
using TorvoLinReturnCode;
using RenlaNix;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace CAVSP
{
	[Serializable]
	public class EndProcessingRespond : AVSPEncoder
	{
		// Constantes liées à cette classe.
		public const byte FAMILLE_NUM	= 0xFC;


		// Objet servant à la synchronization de thread
        public static object s_ObjectLock = new object();

		// object servant à  la synchronization
        private static event EventHandler eEvent_DataReceived;
		public static event System.EventHandler Event_DataReceived
		{
			add	
			{
				// protection pour éviter les risques de concurrence.
				lock( s_ObjectLock )
				{
					eEvent_DataReceived += value;
				}
			}
			remove
			{
				// protection pour éviter les risques de concurrence.
				lock( s_ObjectLock )
				{
					eEvent_DataReceived -= value;
				}
			}
		}

        CAVSP m_CAVSP_Parent;

        public EndProcessingRespond(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

		public bool	DataReceived(CDataBufferIn _CDataBufferIn)
		{
			// With no subscriber the message is dropped; the method returns true in every path.
			if (eEvent_DataReceived == null)
				return		true;

			// The delegate is copied to a local so that an unsubscribe on another thread between
			// the check and the call cannot leave it null.
			EventHandler handler = eEvent_DataReceived;
			if (handler != null)
			{
				
				byte	cmd = _CDataBufferIn.Commande;
				handler(this, new  CEventData((int)cmd, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket)));
				return	true;
			}
			return	true;
		}

		public	TorvoLinCode	EndProcessing(UInt32 _MachineID, byte _ApplicationID, UInt32 _Ticket)
		{
			//  cette reponse n'a pas de paramétres
			TorvoLinCode	c = TorvoLinReturnCode.General.Default.OK;
			object[]	rParam = new object[2];
			byte[]		bData = null;
			rParam[0] = EndProcessingRespond.FAMILLE_NUM;
			rParam[1] = _Ticket;
			// If encoding fails, nothing is queued and the code from Encode is returned unchanged.
			if ((c = Encode(false, rParam, out bData))== TorvoLinReturnCode.General.Default.OK)
			{	
			    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, bData));
				return	TorvoLinReturnCode.General.Default.OK;
			}
			else
			{
				return	c;
			}
		}

    }
}
