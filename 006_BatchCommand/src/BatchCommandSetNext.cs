/*
 * Stores the parameters of one SetNextClip request: a clip id, a type, a speed ratio, an IRQ delay
 * and two bounds for a player mask. Send passes them unchanged to SetNextClip on the player
 * command interface. The constructor also clears the inherited grouping flag, as the Chain command
 * does. Send uses the stamped overload only when the inherited m_TimeStamp is set, and it logs
 * every parameter on both failure and success. Exceptions are caught and logged.
 */
using System;
using IpdDataObject;

namespace BatchCommand
{
    public class BatchCommandSetNext : BatchCommandItemPlayer
    {
        /// <summary>
        /// Stored with no null or range checks. The unsigned types bound the speeds to 0–65535 and
        /// the delay and bounds to 0–4294967295.
        /// </summary>
        private IDLSMEx m_IdClip;
        private byte m_TypeNext;
        private UInt16 m_speedN;
        private UInt16 m_speedD;
        private UInt32 m_IrqDelay;
        private UInt32 m_borneIn;
        private UInt32 m_borneOut;
        public BatchCommandSetNext(uint _MachineID, Byte _MaskPlayer,
                        IDLSMEx _IdClip, byte _TypeNext, UInt16 _speedN, UInt16 _speedD,
                        UInt32 _IrqDelay, UInt32 _borneIn, UInt32 _borneOut)
            : base(_MachineID, _MaskPlayer)
        {
            // If an assignment throws, the exception is logged and the later fields keep their
            // defaults.
            try
            {
                m_Weight = CommandWeight.BatchCommandSetNext;

                // Cleared, as in the Chain command. The other commands in this group leave the
                // inherited flag untouched.
                m_CanBeGrouped = false;

                m_IdClip = _IdClip;
                m_TypeNext = _TypeNext;
                m_speedN = _speedN;
                m_speedD = _speedD;
                m_IrqDelay = _IrqDelay;
                m_borneIn = _borneIn;
                m_borneOut = _borneOut;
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
                // Receives the operation id from SetNextClip. Send neither stores nor logs it.
                uint returnIdOpe;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret;

                // A null stamp selects the overload without it. A set stamp goes right after the
                // application id, and the other arguments keep their order.
                if (m_TimeStamp == null)
                {
                    ret = _Avsp.MulticamPlayCommand.SetNextClip(m_MachineID, m_ApplicationID,
                                                            m_MaskPlayer, m_IdClip, m_TypeNext,
                                                            m_speedN, m_speedD, m_IrqDelay,
                                                            m_borneIn, m_borneOut,
                                                            out returnIdOpe);
                }
                else
                {
                    ret = _Avsp.MulticamPlayCommand.SetNextClip(m_MachineID, m_ApplicationID, m_TimeStamp,
                                                           m_MaskPlayer, m_IdClip, m_TypeNext,
                                                           m_speedN, m_speedD, m_IrqDelay,
                                                           m_borneIn, m_borneOut,
                                                           out returnIdOpe);
                }

                // A non-OK code is logged with all parameters. The speed appears as "Speed : 1/2"
                // when m_speedN is 1 and m_speedD is 2. A null IdClip concatenates as empty text.
                if(ret != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command SetNext on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer + " because " + ret.ToString()
                                                + " - IdClip : " + m_IdClip
                                                + " - TypeNext : " + m_TypeNext
                                                + " - Speed : " + m_speedN +"/"+m_speedD
                                                + " - IrqDelay : " + m_IrqDelay
                                                + " - borneIn : " + m_borneIn
                                                + " - borneOut : " + m_borneOut);
                }
                else
                {
                    // The success log has its own try, so a failure while writing it is logged
                    // here and not by the outer catch.
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command SetNext on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer
                                                + " - IdClip : " + m_IdClip
                                                + " - TypeNext : " + m_TypeNext
                                                + " - Speed : " + m_speedN + "/" + m_speedD
                                                + " - IrqDelay : " + m_IrqDelay
                                                + " - borneIn : " + m_borneIn
                                                + " - borneOut : " + m_borneOut);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }

                
            }
            catch(Exception ex)
            {
                // Catches exceptions from the SetNextClip call, such as a null _Avsp.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
