/*
 * Wraps a Take request as a batch item that carries a single TakeInfos object. Send hands that
 * object, with the machine ID, application ID and player mask, to Take on the multicam play
 * interface. The timestamped overload is used only when the base class timestamp is set, and the
 * outcome is logged by machine and mask.
 */
using System;
using IpdDataObject;
using CLog = Log.CLog;

namespace BatchCommand
{
    /// <summary>
    /// Summary description for BatchCommandTake.
    /// </summary>
    public class BatchCommandTake : BatchCommandItemPlayer
    {
        /// <summary>
        /// Assigned directly from the constructor argument and passed to Take as is; its contents
        /// are not included in either log message.
        /// </summary>
        private TakeInfos m_TakeInfos;

        public BatchCommandTake(UInt32 _MachineID, byte _MaskPlayer, TakeInfos _TakeInfos)
            : base(_MachineID, _MaskPlayer)
        {
            try
            {
                // Grouping is left to the base class default.
                m_Weight = BatchCommandItem.CommandWeight.BatchCommandTake;
                m_TakeInfos = _TakeInfos;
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
                    returnValue = _Avsp.MulticamPlayCommand.Take(m_MachineID, m_ApplicationID, m_MaskPlayer, m_TakeInfos, out errorValue);
                }
                else
                {   // If the timestamp is set, the command is send at the specified timestamp
                    returnValue = _Avsp.MulticamPlayCommand.Take(m_MachineID, m_ApplicationID, m_TimeStamp, m_MaskPlayer, m_TakeInfos, out errorValue);
                }
                if (returnValue != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // Since the message omits the take details, a failed Take is identified only
                    // by machine, mask and return code.
                    CLog.Log.AddError(m_LogType, "Could not send command Take on " + m_MachineID + " with mask " + m_MaskPlayer + " because " + returnValue);
                }
                else
                    try
                    {
                        CLog.Log.AddLog(m_LogType, "Send command Take on " + m_MachineID + " with mask " + m_MaskPlayer);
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
