/*
 * Wraps one SetEndCue request, which carries a single on/off flag for a player mask. Send forwards
 * that flag to SetEndCue on the player command interface and logs success or failure. Unlike Jump
 * or Step, Send has a single call path: m_TimeStamp is not read here, so a stamp set on this item
 * does not reach the call.
 */
using System;

namespace BatchCommand
{
    public class BatchCommandSetEndCue : BatchCommandItemPlayer
    {
        /// <summary>
        /// Passed to SetEndCue unchanged and written to both log lines.
        /// </summary>
        private bool m_endCueOn_Off;
        public BatchCommandSetEndCue(uint _MachineID, byte _MaskPlayer, bool _endCueOn_Off)
            : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandPlay;

                m_endCueOn_Off = _endCueOn_Off;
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
                // Filled in by SetEndCue and then dropped, because nothing later in Send reads it.
                uint returnIdOpe;
               
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret =
                            _Avsp.MulticamPlayCommand.SetEndCue(m_MachineID,
                                        m_ApplicationID,
                                        m_MaskPlayer,
                                        m_endCueOn_Off,
                                        out returnIdOpe);
                // The flag is logged through bool.ToString, so the text reads "endCueOn_Off :
                // True" or "endCueOn_Off : False".
                if(ret != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command SetEndCue on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer + " because " + ret.ToString()
                                                + " endCueOn_Off : " + m_endCueOn_Off);
                }
                else
                {
                    // This inner try records only a failure of the success log line. Exceptions
                    // from the call itself go to the outer catch.
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command SetEndCue on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer
                                                + " endCueOn_Off : " + m_endCueOn_Off);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }

                
            }
            catch(Exception ex)
            {
                // Exceptions from the SetEndCue call, such as one from a null _Avsp, are logged
                // here.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
