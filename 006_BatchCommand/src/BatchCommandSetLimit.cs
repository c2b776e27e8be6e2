/*
 * Wraps a change of play bounds as a non-groupable batch item. The constructor stores the bound
 * type and the in and out values, and Send forwards them to SetLimit on the multicam play
 * interface, using the timestamped overload only when the base class timestamp is set. Success and
 * failure are both logged with the three values.
 */
using System;
using CLog = Log.CLog;

namespace BatchCommand
{
	public class BatchCommandSetLimit : BatchCommandItemPlayer
	{
		/// <summary>
		/// The three bound fields are passed to SetLimit unchanged, in the order type, in, out.
		/// </summary>
		private byte		m_BorneType;
		private UInt32	    m_BorneIn;
		private UInt32		m_BorneOut;
			
		public BatchCommandSetLimit(UInt32 _MachineID, byte _MaskPlayer, byte _BorneType, UInt32 _BorneIn, UInt32 _BorneOut):base(_MachineID, _MaskPlayer)
		{
			try
			{
				m_Weight = BatchCommandItem.CommandWeight.BatchCommandSetLimit;
				m_CanBeGrouped = false;
				m_BorneType = _BorneType;
                m_BorneIn = _BorneIn;
                m_BorneOut = _BorneOut;
			}
			catch(System.Exception e) 
			{
				// Logged and swallowed, so construction does not fail.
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
                    returnValue = _Avsp.MulticamPlayCommand.SetLimit(m_MachineID, m_ApplicationID, m_MaskPlayer, m_BorneType, m_BorneIn, m_BorneOut, out errorValue);
                }
                else
                {
                    returnValue = _Avsp.MulticamPlayCommand.SetLimit(m_MachineID, m_ApplicationID, m_TimeStamp, m_MaskPlayer, m_BorneType, m_BorneIn, m_BorneOut, out errorValue);
                }
                // For bound type 1, in 100 and out 200, a successful call logs "... - BorneType :
                // 1 - BorneIn : 100 - BorneOut : 200".
                if (returnValue != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Could not send command SetLimit on " + m_MachineID + " with mask " + m_MaskPlayer + " because " + returnValue +
                        " - BorneType : " + m_BorneType + " - BorneIn : " + m_BorneIn + " - BorneOut : " + m_BorneOut);
                }
                else
                    try
                    {
                        CLog.Log.AddLog(m_LogType, "Send command SetLimit on " + m_MachineID + " with mask " + m_MaskPlayer + " - BorneType : " + m_BorneType + " - BorneIn : " + m_BorneIn + " - BorneOut : " + m_BorneOut);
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
