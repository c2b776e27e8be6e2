/*
 * Packages a synchronized timeline play request as a batch command. The constructor captures the
 * timeline number, delta, instance and FIFO flag alongside the machine and player mask, and Send
 * passes them in that order to CAVSP's PlaySync. The returned code decides whether an error line
 * or a normal log line is written, and exceptions from the call or from logging are caught and
 * logged.
 */
using System;

using CLog = Log.CLog;
using CAVSP;

namespace BatchCommand
{
    public class BatchCommandTLPlaySync : BatchCommandItemPlayer
    {
        /// <summary>
        /// These four PlaySync arguments are stored as given with no range checks, so the Byte ones
        /// are limited only by their type to 0 through 255.
        /// </summary>
        private Byte m_numTL = 0;
        private UInt32 m_Delta = 0;
        private Byte m_instance = 0;
        private Byte m_addInFifo = 0;

        public BatchCommandTLPlaySync(UInt32 _MachineID, Byte _maskPlayer, Byte _numTL, UInt32 _Delta, Byte _instance, Byte _addInFifo)
            : base(_MachineID, _maskPlayer)
        {
            try
            {
                // Shares the BatchCommandPlay weight with the end-cue preroll command.
                m_Weight = CommandWeight.BatchCommandPlay;
                m_numTL = _numTL;
                m_Delta = _Delta;
                m_instance = _instance;
                m_addInFifo = _addInFifo;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                UInt32 timeOut;
                // The argument order follows PlaySync: machine, application, mask, then numTL,
                // Delta, instance and addInFifo.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode res = _Avsp.MulticamPlayCommand.PlaySync(m_MachineID, m_ApplicationID, m_MaskPlayer, m_numTL, m_Delta, m_instance, m_addInFifo, out timeOut);
                if (res != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // The error line echoes every parameter plus the returned code.
                    CLog.Log.AddError(m_LogType, "Could not send command TLPlaySync on " + m_MachineID.ToString() + " with mask " + m_MaskPlayer.ToString() + " because " + res.ToString() + " - numTL : " + m_numTL.ToString() + " - Delta : " + m_Delta.ToString() + " - instance : " + m_instance.ToString() + " - addInFifo : " + m_addInFifo.ToString());
                }
                else
                {
                    // An exception while writing the success line is caught here and logged, so it
                    // stays separate from the outer handler that covers the PlaySync call itself.
                    try
                    {
                        CLog.Log.AddLog(m_LogType, "Send command TLPlaySync on " + m_MachineID.ToString() + " with mask " + m_MaskPlayer.ToString() + " - numTL : " + m_numTL.ToString() + " - Delta : " + m_Delta.ToString() + " - instance : " + m_instance.ToString() + " - addInFifo : " + m_addInFifo.ToString());
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
