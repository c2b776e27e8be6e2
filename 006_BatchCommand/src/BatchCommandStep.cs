/*
 * Wraps one Step request that carries a signed increment for a player mask. It has the same shape
 * as the Jump command but its own weight and target call. Send uses the stamped Step overload only
 * when m_TimeStamp is set, logs the outcome, and catches and logs exceptions.
 */
using System;

namespace BatchCommand
{
    public class BatchCommandStep : BatchCommandItemPlayer
    {
        /// <summary>
        /// Signed and passed to Step with no sign or range check.
        /// </summary>
        private int m_Inc;
        public BatchCommandStep(uint _MachineID, byte _MaskPlayer, int _Inc)
            : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandStep;
                
                m_Inc = _Inc;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                // Filled in by Step and then dropped.
                uint returnIdOpe;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret;

                // A null stamp selects the overload without it. Otherwise the stamp is passed
                // after the application id.
                if (m_TimeStamp == null)
                {
                    ret = _Avsp.MulticamPlayCommand.Step(m_MachineID,m_ApplicationID,
                                        m_MaskPlayer, m_Inc,
                                        out returnIdOpe);
                }
                else
                {
                    ret = _Avsp.MulticamPlayCommand.Step(m_MachineID, m_ApplicationID,
                                                           m_TimeStamp,
                                       m_MaskPlayer, m_Inc,
                                       out returnIdOpe);
                }

                // A non-OK code is logged with the increment, for example "Inc : 1".
                if (ret != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command Step on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer + " because " + ret.ToString()
                                                + " - Inc : " + m_Inc);
                }
                else
                {
                    // A separate try keeps a failure while logging success apart from failures of
                    // the Step call.
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command Step on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer
                                                + " - Inc : " + m_Inc);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch(Exception ex)
            {
                // Catches exceptions from the Step call, such as a null _Avsp.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
