/*
 * Wraps one StopPlay request for a player mask on one machine. It has no parameters of its own.
 * Send calls StopPlay on the player command interface, using the stamped overload only when the
 * inherited m_TimeStamp is set, logs the result, and catches and logs exceptions.
 */
using System;
using IpdDataObject;

namespace BatchCommand
{
    public class BatchCommandStopPlay : BatchCommandItemPlayer
    {
        /// <summary>
        /// Only the weight is set here. The machine id and mask are passed to the base constructor.
        /// </summary>
        public BatchCommandStopPlay(uint _MachineID, Byte _MaskPlayer)
            : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandStopPlay;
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
                // Receives the operation id from StopPlay. It is discarded.
                uint returnIdOpe;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret;

                // A null stamp calls the overload without one. A set stamp is passed between the
                // application id and the mask.
                if (m_TimeStamp == null)
                {
                    ret = _Avsp.MulticamPlayCommand.StopPlay(m_MachineID,
                                                m_ApplicationID,
                                                m_MaskPlayer,
                                                out returnIdOpe);
                }
                else
                {
                    ret = _Avsp.MulticamPlayCommand.StopPlay(m_MachineID,
                                            m_ApplicationID,
                                            m_TimeStamp,
                                            m_MaskPlayer,
                                            out returnIdOpe);
                }

                // The error line has no parameters to report beyond the machine id, the mask and
                // the returned code.
                if ( ret != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command StopPlay on " + m_MachineID.ToString()
                                                + " with mask " +m_MaskPlayer
                                                + " because " +ret.ToString());
                }
                else
                {
                    // This inner try holds only the success log call, so a logging failure is
                    // recorded on its own.
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command StopPlay on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch(Exception ex)
            {
                // Catches exceptions from the StopPlay call, such as the NullReferenceException
                // raised by a null _Avsp.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
