/*
 * Wraps one SetLoop request that carries a byte loop value for a player mask. Send calls SetLoop
 * on the player command interface, using the stamped overload only when the inherited m_TimeStamp
 * is set, and then logs the result. The value is passed through unchanged, and exceptions are
 * caught and logged.
 */
using System;

namespace BatchCommand
{
    public class BatchCommandSetLoop : BatchCommandItemPlayer
    {
        /// <summary>
        /// Limited to 0–255 by its type. Send passes it to SetLoop and logs it as a decimal number.
        /// </summary>
        private Byte m_Loop;
        public BatchCommandSetLoop(uint _MachineID, byte _MaskPlayer, byte _Loop)
            : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandSetLoop;

                m_Loop = _Loop;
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
                // Receives the operation id from SetLoop. It is discarded.
                uint returnIdOpe;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret;

                // A null stamp calls the overload without one. A set stamp is passed after the
                // application id.
                if (m_TimeStamp == null)
                {
                    ret = _Avsp.MulticamPlayCommand.SetLoop(m_MachineID, m_ApplicationID,
                                        m_MaskPlayer, m_Loop,
                                        out returnIdOpe);
                }
                else
                {
                    ret = _Avsp.MulticamPlayCommand.SetLoop(m_MachineID, m_ApplicationID,
                                                           m_TimeStamp,
                                        m_MaskPlayer, m_Loop,
                                        out returnIdOpe);
                }

                    
                // Any code other than OK is logged as an error that includes the loop value, for
                // example "Loop : 1".
                if(ret!= TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command SetLoop on " + m_MachineID.ToString()
                                + " with mask " + m_MaskPlayer + " because " + ret.ToString()
                                 + " - Loop : " + m_Loop);
                }
                else
                {
                    // This inner try contains only the success log call, so a logging failure is
                    // recorded on its own.
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command SetLoop on " + m_MachineID.ToString()
                                + " with mask " + m_MaskPlayer
                                 + " - Loop : " + m_Loop);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch(Exception ex)
            {
                // Catches exceptions from the SetLoop call, for example a null _Avsp.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
