/*
 * Sends and receives the two channel-change notifications of message family 149: one for an
 * updated channel and one for an updated default recording ID. Outgoing messages are built as
 * object arrays by the MakeFrame_ helpers, turned into bytes by the inherited Encode and queued on
 * the parent CAVSP. Incoming buffers go through DataReceived, which decodes them with the
 * inherited Decode. It then raises one of two static events that all instances share, guarded by
 * one static lock. The field order in each MakeFrame_ helper must match the type list in the
 * matching Decode call.
 */
using System;
using System.Data;

using IpdDataObject;
using CIpRemoteCom;
using RenlaNix;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using System.Data.SqlClient;
using CIpRemoteDb;
using System.Windows.Forms;

namespace CAVSP
{
	[Serializable]
	public class IpClientChannelNotify : AVSPEncoder
	{
		/// <summary>
		/// A single static lock shared by every instance, so adding and removing handlers is
		/// serialized across the whole process.
		/// </summary>
		static public object s_ObjectLock = new object();
		//APPLICATION : IpClientChannelNotify
		public const byte FAMILLE_NUM = 149;
        public const byte CMD_CHANNEL_UPDATED_V1 = 1;
        public const byte CMD_CHANNEL_DFLTREC_UPDATED_V1 = 2;

		private CAVSP m_CAVSP_Parent;

        ///////////////////////////////////////////////////////////////////////////
		//la gestion des handlers est protégée par un verrou
		static public event EventHandler Event_DataReceived
		{
			add{lock(s_ObjectLock){ eEvent_DataReceived += value;}}
			remove{lock(s_ObjectLock){ eEvent_DataReceived -= value;}}
		}
		static public event EventHandler Event_DataReceivedError
		{
			add{lock(s_ObjectLock){eEvent_DataReceivedError += value;}}
			remove{lock(s_ObjectLock){eEvent_DataReceivedError -= value;}}
		}

		/// <summary>
		/// Static backing delegates: a handler added through any instance receives messages decoded
		/// by every instance of this class.
		/// </summary>
		static private event EventHandler eEvent_DataReceived;
		static private event EventHandler eEvent_DataReceivedError;

		public IpClientChannelNotify(CAVSP CAVSP_Parent) : base(CAVSP_Parent)
		{
			m_CAVSP_Parent = CAVSP_Parent;

		}
		/// <summary>
		/// Returns true when the message was decoded and handed to Event_DataReceived, or when
		/// nobody listens. Returns false when decoding failed or the command is unknown. On that
		/// path Event_DataReceivedError, if set, gets the failure code as the only element of
		/// Param.
		/// </summary>
		public bool DataReceived(CDataBufferIn _CDataBufferIn)
		{
			TorvoLinCode Code = TorvoLinReturnCode.General.Default.OK;
			object[] Param = null;
			//pas de handlers (elements en plus optionnels selon version de l'application)
			if(eEvent_DataReceived == null)
				return true; //on a tout traité au plus vite

			// The high bit of Commande is masked off, so for example 0x81 & 0x7F = 1 selects
			// CMD_CHANNEL_UPDATED_V1 just as 0x01 does.
			switch(_CDataBufferIn.Commande & 0x7F)
			{
				case CMD_CHANNEL_UPDATED_V1:
					// The order Int32, byte, byte, Int32, Int32 must match indexes 2 to 6 written
					// by MakeFrame_CMD_CHANNEL_UPDATED_V1.
					Code = Decode(0,0,0,true,_CDataBufferIn,out Param,
						AVSP_Int32,		//SerialNum
						AVSP_byte,		//Type
						AVSP_byte,		//Num
						AVSP_Int32,		//_SourceID
						AVSP_Int32);	//_SourceItemID
					break;
                case CMD_CHANNEL_DFLTREC_UPDATED_V1:
                    Code = Decode(0, 0, 0, true, _CDataBufferIn, out Param,
                        AVSP_Int32);     //ID
                    break;
				default:
					Code = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
			}
			//seul cas où on sait que l'appel a reussi
			EventHandler handlerDataReceived = eEvent_DataReceived;
			if(handlerDataReceived != null && Code == TorvoLinReturnCode.General.Default.OK)
			{
				handlerDataReceived(this, 
					new CEventData(_CDataBufferIn.Commande,
							new object[] {
								new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID,
									_CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket),
								Param }));

				return true;
			}

			//cas non traité par le CAVSP enfant ou cas d'erreur
			EventHandler handlerError = eEvent_DataReceivedError;
			if(handlerError != null)
			{
				// On the error path Param is replaced by a one-element array holding the return
				// code, so error handlers never see partially decoded fields.
				Param = new object[1];
				Param[0] = Code;
				handlerError(this,
					new CEventData(_CDataBufferIn.Commande,
							new object[] {
								new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID,
									_CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket),
								Param }));
			}

			return false;
		}

		/// <summary>
		/// Looks up the source IDs for the channel, then delegates to the five-argument overload.
		/// Returns NOT_OK if an exception occurs before that overload returns, and the exception is
		/// logged.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastChannelUpdated(int _SerialNum, byte _Type, byte _Num)
		{
			TorvoLinCode Code = TorvoLinReturnCode.General.Default.NOT_OK;
            CIpRemoteDb.CIpRemoteDb m_CIpRemoteDb = null;
            SqlDataReader reader = null;
            int iSourceId = -1;
            int iSourceItemId = -1;


            try
            {
                // récupération du SourceId et SourceItemId correspondant au LsmSerialNum
                if (_Type == 0)
                {
                    // The connection is released in the finally block through Destroy, whether or
                    // not the query or the broadcast succeeds.
                    m_CIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("BroadCastChannelUpdated", 6);

                    if (m_CIpRemoteDb.Select(ref reader, "SELECT ID, SourceID FROM SourceItem WHERE Type = @1 AND LsmSerialNum=@2 AND Num=@3",
                        (byte)2, _SerialNum, _Num) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Only the first matching row is read. A row with a NULL column leaves
                        // that ID at -1, and no row at all leaves both at -1.
                        if (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                                iSourceItemId = (int)(reader.GetInt32(0));
                            if (!reader.IsDBNull(1))
                                iSourceId = (int)(reader.GetInt32(1));
                        }

                        // The reader is closed and nulled here, so the finally block does not
                        // close it a second time.
                        reader.Close(); reader = null;
                    }
                }

                Code = BroadCastChannelUpdated(_SerialNum, _Type, _Num, iSourceId, iSourceItemId);

            }
            catch (System.Exception eee)
            {
                Log.CLog.Log.AddException(6, eee);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (m_CIpRemoteDb != null)
                    {
                        m_CIpRemoteDb.Destroy();
                        m_CIpRemoteDb = null;
                    }
                }
                catch (System.Exception eee)
                {
                    Log.CLog.Log.AddException(6, eee);
                }
            }

            return Code;


			
		}

        /// <summary>
        /// Builds and queues a CMD_CHANNEL_UPDATED_V1 frame. Returns OK only when encoding
        /// succeeded and the frame was queued, otherwise the Encode code, or NOT_OK on any
        /// exception.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastChannelUpdated(int _SerialNum, byte _Type, byte _Num, int _SourceID, int _SourceItemID)
        {

            TorvoLinCode Code = TorvoLinReturnCode.General.Default.OK;
            object[] Param = null;
            byte[] byFrame = null;
            try
            {
                //envoie du champ opération
                MakeFrame_CMD_CHANNEL_UPDATED_V1(out Param, _SerialNum, _Type, _Num, _SourceID, _SourceItemID);

                //calcul de encoding de `l'objet message
                Code = Encode(true, Param, out byFrame);

                if (Code == TorvoLinReturnCode.General.Default.OK)
                {
                    // The output buffer is built from the frame alone, with no machine or
                    // application ID, unlike the clip commands, which address a machine.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(byFrame));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return Code;

            }
            catch (System.Exception e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

		/// <summary>
		/// Frame layout: index 0 is the family, 1 the command, 2 to 6 the fields. No ticket slot
		/// appears here, and Encode receives true, matching the true passed to Decode on reception.
		/// </summary>
		void MakeFrame_CMD_CHANNEL_UPDATED_V1(out object[] _rParam, int _SerialNum, byte _Type, byte _Num, int _SourceID, int _SourceItemID)
		{
			_rParam = new object[7];
			_rParam[0] = (byte)FAMILLE_NUM;
			_rParam[1] = (byte)CMD_CHANNEL_UPDATED_V1;
			_rParam[2] = _SerialNum;
			_rParam[3] = _Type;
			_rParam[4] = _Num;
			_rParam[5] = _SourceID;
			_rParam[6] = _SourceItemID;
		}
        //
        // c_DefaultRecEquipementID: int
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastChannelDfltRecUpdated(int _ID)
        {
            TorvoLinCode Code = TorvoLinReturnCode.General.Default.OK;
            object[] Param = null;
            byte[] byFrame = null;
            try
            {
                //envoie du champ opération
                MakeFrame_CMD_CHANNEL_DFLTREC_UPDATED_V1(out Param, _ID);

                //calcul de encoding de `l'objet message
                Code = Encode(true, Param, out byFrame);

                if (Code == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(byFrame));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return Code;

            }
            catch (System.Exception e)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Same layout as the channel frame with one Int32 field at index 2, matching the single
        /// AVSP_Int32 in DataReceived.
        /// </summary>
        void MakeFrame_CMD_CHANNEL_DFLTREC_UPDATED_V1(out object[] _rParam, int _ID)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)FAMILLE_NUM;
            _rParam[1] = (byte)CMD_CHANNEL_DFLTREC_UPDATED_V1;
            _rParam[2] = _ID;
        }

    }

}
