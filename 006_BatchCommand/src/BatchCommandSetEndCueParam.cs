/*
 * Wraps one SetEndCueParams request that carries a GPI number, a GPI type and a duration for a
 * player mask. The constructor stores the three values and sets the inherited weight. Send makes a
 * single SetEndCueParams call with no timestamp overload, logs the result, and catches and logs
 * any exception.
 */
using System;

namespace BatchCommand
{
    public class BatchCommandSetEndCueParam : BatchCommandItemPlayer
    {
        /// <summary>
        /// The byte types bound numGPI and Typegpi to 0–255, and the UInt16 type bounds duration to
        /// 0–65535. No other check is made before the call.
        /// </summary>
        private byte m_numGPI;

        private byte m_Typegpi;
        private UInt16 m_duration;
        public BatchCommandSetEndCueParam(uint _MachineID, byte _MaskPlayer, byte _numGPI, byte _TypeGpi, UInt16 _duration)
            : base(_MachineID, _MaskPlayer)
        {
            // If an assignment throws, the exception is logged and the remaining fields stay at 0.
            try
            {
                m_Weight = CommandWeight.BatchCommandPlay;
                
                m_duration = _duration;

                m_numGPI = _numGPI;

                m_Typegpi = _TypeGpi;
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
                // Receives the operation id from SetEndCueParams. It is not used afterwards.
                uint returnIdOpe;
               
                // m_TimeStamp is not passed, so this command always uses the overload without a
                // stamp. The arguments follow the order numGPI, Typegpi, duration.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret =
                            _Avsp.MulticamPlayCommand.SetEndCueParams(m_MachineID,m_ApplicationID,m_MaskPlayer,
                                        m_numGPI, m_Typegpi, m_duration, out returnIdOpe);
                // A non-OK code is logged together with all three values, for example "numGPI : 2
                // - Typegpi : 1 - duration : 50".
                if(ret != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command SetEndCueParam on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer + " because "+ ret.ToString()
                                                + " - numGPI : " + m_numGPI
                                                + " - Typegpi : " + m_Typegpi
                                                + " - duration : " + m_duration);
                }
                else
                {
                    // The success log line has its own try, so a logging failure does not reach
                    // the outer handler.
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command SetEndCueParam on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer
                                                + " - numGPI : " + m_numGPI
                                                + " - Typegpi : " + m_Typegpi
                                                + " - duration : " + m_duration);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }

                
            }
            catch(Exception ex)
            {
                // Catches exceptions from the SetEndCueParams call, such as a null _Avsp.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
