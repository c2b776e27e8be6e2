/*
 * Wraps one Jump request for a player mask. The constructor stores a signed increment and sets the
 * inherited weight. Send forwards the increment to the Jump call of the player command interface,
 * with or without the inherited timestamp, and then logs the outcome. The increment is passed
 * through with no sign or range check.
 */
using System;

namespace BatchCommand
{
    public class BatchCommandJump : BatchCommandItemPlayer
    {
        /// <summary>
        /// Signed, so both negative and positive values reach Jump as given.
        /// </summary>
        private int m_Inc;
        public BatchCommandJump(uint _MachineID, byte _MaskPlayer, int _Inc)
            : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandJump;
                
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
                uint returnIdOpe;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret;

                // A null m_TimeStamp selects the overload without a stamp. Otherwise the stamp is
                // inserted after the application id.
                if (m_TimeStamp == null)
                {
                    ret = _Avsp.MulticamPlayCommand.Jump(m_MachineID,m_ApplicationID,
                                        m_MaskPlayer, m_Inc,
                                        out returnIdOpe);
                }
                else
                {
                    ret = _Avsp.MulticamPlayCommand.Jump(m_MachineID, m_ApplicationID,
                                                           m_TimeStamp,
                                        m_MaskPlayer, m_Inc,
                                        out returnIdOpe);
                }


                // A non-OK code is logged with the increment, for example "Inc : -5". In both
                // branches the returned operation id is discarded.
                if (ret != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command Jump on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer + " because " + ret.ToString()
                                                + " - Inc : " + m_Inc);
                }
                else
                {
                    // A separate try keeps a failure while logging success from being reported as
                    // a failure of the Jump call.
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command Jump on " + m_MachineID.ToString()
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
                // Catches exceptions from the Jump call, for example a null _Avsp, and logs them
                // instead of throwing.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
