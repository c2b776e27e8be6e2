/*
 * Wraps one SetPostRoll request that carries a post-roll type and a next-break flag for a player
 * mask. Send makes a single SetPostRoll call with no timestamp overload, logs the result, and
 * catches and logs any exception.
 */
using System;

namespace BatchCommand
{
    public class BatchCommandSetPostRoll : BatchCommandItemPlayer
    {
        /// <summary>
        /// Range 0–65535 by type. Send passes it unchanged.
        /// </summary>
        private UInt16 m_postRollType;
        /// <summary>
        /// Passed unchanged and logged as True or False.
        /// </summary>
        private bool m_nextBreak;
        public BatchCommandSetPostRoll(uint _MachineID, byte _MaskPlayer, UInt16 _postRollType, bool _nextBreak)
            : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandPlay;
                
                m_postRollType = _postRollType;

                m_nextBreak = _nextBreak;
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
                // Filled in by SetPostRoll and then discarded.
                uint returnIdOpe;

                // m_TimeStamp is not read here, so any stamp set on this item is not sent. The
                // arguments are the type first, then the flag.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret =
                            _Avsp.MulticamPlayCommand.SetPostRoll(m_MachineID, m_ApplicationID,
                                        m_MaskPlayer, m_postRollType, m_nextBreak,
                                        out returnIdOpe);
                // A non-OK code is logged together with both values, for example "postRollType : 2
                // - nextBreak : False".
                if(ret != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command SetPostRoll on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer + " because " + ret.ToString()
                                                + " - postRollType : " + m_postRollType
                                                + " - nextBreak : " + m_nextBreak);
                }
                else
                {
                    // A separate try keeps a failure while logging success apart from failures of
                    // the SetPostRoll call.
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command SetPostRoll on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer
                                                + " - postRollType : " + m_postRollType
                                                + " - nextBreak : " + m_nextBreak);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }

                
            }
            catch(Exception ex)
            {
                // Catches exceptions from the SetPostRoll call, such as a null _Avsp.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
