/*
 * Wraps a Next request for one machine and player mask as a batch item. The constructor records
 * the element ID and the command weight, and Send later forwards them through the multicam play
 * interface of the CAVSP object it is given. Send picks the immediate or the timestamped overload
 * depending on whether the base class timestamp is set, then logs either the failure code or a
 * success line.
 */
using System;
using CLog = Log.CLog;

namespace BatchCommand
{
	/// <summary>
	/// Summary description for BatchCommandNext.
	/// </summary>
	public class BatchCommandNext : BatchCommandItemPlayer
	{
		/// <summary>
		/// Element ID passed unchanged to Next and echoed in both log messages.
		/// </summary>
		private UInt32 m_IDElem;

        /// <summary>
        /// Leaves m_CanBeGrouped at whatever the base class gives it; use the four-argument
        /// overload to set it explicitly.
        /// </summary>
        public BatchCommandNext(UInt32 _MachineID, byte _MaskPlayer, UInt32 _IDElem)
            : base(_MachineID, _MaskPlayer)
		{
            try
            {
                m_Weight = BatchCommandItem.CommandWeight.BatchCommandNext;
                m_IDElem = _IDElem;
            }
            catch (System.Exception e)
            {
                // Exceptions are logged, not rethrown, so a failure here does not stop
                // construction.
                CLog.Log.AddException(m_LogType, e);
            }
		}

        public BatchCommandNext(UInt32 _MachineID, byte _MaskPlayer, UInt32 _IDElem, bool _canbeGroup)
            : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = BatchCommandItem.CommandWeight.BatchCommandNext;
                m_IDElem = _IDElem;
                m_CanBeGrouped = _canbeGroup;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        // Send the command to the player
        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                uint errorValue;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnValue;
                // If the timestamp is not set, the command is send immediatly
                if (m_TimeStamp == null)
                {
                    returnValue = _Avsp.MulticamPlayCommand.Next(m_MachineID, m_ApplicationID, m_MaskPlayer, m_IDElem, out errorValue);
                }
                else
                {   // If the timestamp is set, the command is send at the specified timestamp
                    returnValue = _Avsp.MulticamPlayCommand.Next(m_MachineID, m_ApplicationID, m_TimeStamp, m_MaskPlayer, m_IDElem, out errorValue);
                }
                // Any code other than OK is treated as failure; for machine 3, mask 1 and element
                // 7, a success logs "Send command Next on 3 with mask 1 - IDElem : 7".
                if (returnValue != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Could not send command Next on " + m_MachineID + " with mask " + m_MaskPlayer + " because " + returnValue + " - IDElem : " + m_IDElem);
                }
                else
                    try
                    {
                        CLog.Log.AddLog(m_LogType, "Send command Next on " + m_MachineID + " with mask " + m_MaskPlayer + " - IDElem : " + m_IDElem);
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
