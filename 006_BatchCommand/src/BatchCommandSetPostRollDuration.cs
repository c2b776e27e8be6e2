/*
 * Wraps one SetPostRollDuration request that carries a signed 16-bit duration for a player mask.
 * Send makes one SetPostRollDuration call without a timestamp, logs success or the returned error
 * code, and catches and logs any exception.
 */
using System;

namespace BatchCommand
{
    public class BatchCommandSetPostRollDuration : BatchCommandItemPlayer
    {
        /// <summary>
        /// Signed, range -32768 to 32767. A negative value is stored and sent as given.
        /// </summary>
        private Int16 m_postRollDuration;
        public BatchCommandSetPostRollDuration(uint _MachineID, byte _MaskPlayer, Int16 _postRollDuration)
            : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandPlay;
                
                m_postRollDuration = _postRollDuration;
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
                // Receives the operation id from the call. It is not used afterwards.
                uint returnIdOpe;

                // m_TimeStamp is not passed, so this command uses the unstamped form in every
                // case.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret =
                            _Avsp.MulticamPlayCommand.SetPostRollDuration(m_MachineID, m_ApplicationID,
                                        m_MaskPlayer, m_postRollDuration,
                                        out returnIdOpe);
                // A non-OK code is logged with the duration, for example "postRollDuration : -1".
                if(ret != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command SetPostRollDuration on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer + " because " + ret.ToString()
                                                + " - postRollDuration : " + m_postRollDuration);
                }
                else
                {
                    // This inner try covers only the success log, so its failure is logged apart
                    // from failures of the call.
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command SetPostRollDuration on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer
                                                + " - postRollDuration : " + m_postRollDuration);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }

                
            }
            catch(Exception ex)
            {
                // Catches exceptions from the SetPostRollDuration call, such as a null _Avsp.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
