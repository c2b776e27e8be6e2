/*
 * Wraps a PreloadClip request as a batch item that cannot be grouped. The constructor copies the
 * clip identifier, field, bounds, loop and play flags, speed fraction and the two trailing flags
 * into fields, and Send replays them in one call on the multicam play interface, in the same order
 * as the constructor's parameters. Send uses the timestamped overload only when the base class
 * timestamp is set. Both outcomes are logged with every stored value, so a preload can be traced
 * from the log alone.
 */
using System;
using CLog = Log.CLog;

namespace BatchCommand
{
	public class BatchCommandPreloadClip : BatchCommandItemPlayer
	{
		private IpdDataObject.IDLSMEx m_IdLSM;
		private UInt32	m_Field;
		/// <summary>
		/// Speed is kept as a signed numerator over an unsigned denominator and logged as "N/D";
		/// for example, -1 and 2 give "Speed : -1/2".
		/// </summary>
		private Int16	m_SpeedN;
		private UInt16	m_SpeedD;
		/// <summary>
		/// Bound type, in value and out value travel together to PreloadClip in this order.
		/// </summary>
		private byte	m_BorneType;
		private UInt32	m_BorneIn;
		private UInt32	m_BorneOut;
		private byte	m_LoopType;
		private byte	m_Play;
        private bool m_ResetInOutSetByUser;
        private bool m_loadOnTrainIfPossible;
			
		public BatchCommandPreloadClip(UInt32 _MachineID, byte _MaskPlayer, IpdDataObject.IDLSMEx _IdLSM, UInt32 _Field, byte _BorneType, UInt32 _BorneIn, UInt32 _BorneOut, byte _LoopType, byte _Play, Int16 _SpeedN, UInt16 _SpeedD, Boolean _ResetInOutSetByUser, Boolean _loadOnTrainIfPossible):base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = BatchCommandItem.CommandWeight.BatchCommandPreloadClip;
                // Grouping is switched off explicitly, whatever the base class default is.
                m_CanBeGrouped = false;
                m_ResetInOutSetByUser = _ResetInOutSetByUser;
                m_IdLSM = _IdLSM;
                m_Field = _Field;
                m_SpeedN = _SpeedN;
                m_SpeedD = _SpeedD;
                m_BorneType = _BorneType;
                m_BorneIn = _BorneIn;
                m_BorneOut = _BorneOut;
                m_LoopType = _LoopType;
                m_Play = _Play;
                m_loadOnTrainIfPossible = _loadOnTrainIfPossible;
            }
            catch (System.Exception e)
            {
                // A failure while copying is logged and swallowed, leaving the fields assigned
                // after it at their defaults.
                CLog.Log.AddException(m_LogType, e);
            }
		}

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                uint errorValue;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnValue;
                if (m_TimeStamp == null)
                {
                    returnValue = _Avsp.MulticamPlayCommand.PreloadClip(m_MachineID, m_ApplicationID, m_MaskPlayer, m_IdLSM,
                        m_Field, m_BorneType, m_BorneIn, m_BorneOut, m_LoopType, m_Play, m_SpeedN, m_SpeedD, m_ResetInOutSetByUser, m_loadOnTrainIfPossible, out errorValue);
                }
                else
                {
                    returnValue = _Avsp.MulticamPlayCommand.PreloadClip(m_MachineID, m_ApplicationID, m_TimeStamp, m_MaskPlayer, m_IdLSM,
                        m_Field, m_BorneType, m_BorneIn, m_BorneOut, m_LoopType, m_Play, m_SpeedN, m_SpeedD, m_ResetInOutSetByUser, m_loadOnTrainIfPossible, out errorValue);
                }
                // Any code other than OK counts as failure; the error line puts the returned code
                // ahead of the parameter dump.
                if (returnValue != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Could not send command PreloadClip on " + m_MachineID + " with mask " + m_MaskPlayer + " because " + returnValue + " - IdLSM : " + m_IdLSM + " - Field : " + m_Field +
                        " - BorneType : " + m_BorneType + " - BorneIn : " + m_BorneIn + " - BorneOut : " + m_BorneOut + " - LoopType : " + m_LoopType + " - Play : " + m_Play + " - Speed : " + m_SpeedN + "/" + m_SpeedD +
                        " - ResetInOutSetByUser : " + m_ResetInOutSetByUser + " - loadOnTrainIfPossible : " + m_loadOnTrainIfPossible);
                }
                else
                    try
                    {
                        // Logging is wrapped separately, so an exception while building or writing
                        // the success line is caught here rather than by the outer handler.
                        CLog.Log.AddLog(m_LogType, "Send command PreloadClip on " + m_MachineID + " with mask " + m_MaskPlayer + " - IdLSM : " + m_IdLSM + " - Field : " + m_Field +
                            " - BorneType : " + m_BorneType + " - BorneIn : " + m_BorneIn + " - BorneOut : " + m_BorneOut + " - LoopType : " + m_LoopType + " - Play : " + m_Play + " - Speed : " + m_SpeedN + "/" + m_SpeedD +
                        " - ResetInOutSetByUser : " + m_ResetInOutSetByUser + " - loadOnTrainIfPossible : " + m_loadOnTrainIfPossible);
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
		}
	}
}
