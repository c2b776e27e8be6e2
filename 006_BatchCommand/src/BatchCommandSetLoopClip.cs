/*
 * Wraps one SetLoopClip request that carries a byte loop value for a player mask. It has the same
 * shape as the SetLoop command but uses its own weight and calls SetLoopClip. Send chooses the
 * stamped overload only when m_TimeStamp is set, logs success or the returned error code, and
 * catches and logs exceptions.
 */
using System;

namespace BatchCommand
{
    public class BatchCommandSetLoopClip : BatchCommandItemPlayer
    {
        /// <summary>
        /// Limited to 0–255 by its type and passed to SetLoopClip unchanged.
        /// </summary>
        private Byte m_Loop;
        public BatchCommandSetLoopClip(uint _MachineID, byte _MaskPlayer, byte _Loop)
            : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandSetLoopClip;
                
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
                // Filled in by SetLoopClip but never read afterwards.
                uint returnIdOpe;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret;

                // A null m_TimeStamp selects the overload without a stamp. Otherwise the stamp
                // follows the application id.
                if (m_TimeStamp == null)
                {
                    ret = _Avsp.MulticamPlayCommand.SetLoopClip(m_MachineID,m_ApplicationID,
                                        m_MaskPlayer, m_Loop,
                                        out returnIdOpe);
                }
                else
                {
                    ret = _Avsp.MulticamPlayCommand.SetLoopClip(m_MachineID, m_ApplicationID,
                                                           m_TimeStamp,
                                        m_MaskPlayer, m_Loop,
                                        out returnIdOpe);
                }


                // A non-OK code is logged together with the loop value, so the log shows what was
                // sent, for example "Loop : 3".
                if (ret != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command SetLoopClip on " + m_MachineID.ToString()
                                + " with mask " + m_MaskPlayer + " because "+ ret.ToString()
                                 + " - Loop : " + m_Loop);
                }
                else
                {
                    // A separate try keeps a failure while logging success apart from failures of
                    // the SetLoopClip call.
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command SetLoopClip on " + m_MachineID.ToString()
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
                // Catches exceptions from the SetLoopClip call, such as a null _Avsp.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
