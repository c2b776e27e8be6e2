/*
 * Stores the parameters of one Chain request for a player mask on one machine, and passes them
 * unchanged to the Chain call of the player command interface when Send runs. The constructor only
 * copies the arguments and sets the inherited weight and grouping flag. Send picks one of two
 * Chain overloads by whether the inherited m_TimeStamp is set, then writes an error line or a
 * success line to the log. Exceptions in the constructor or in Send are caught and logged, not
 * passed to the caller.
 */
using System;
using IpdDataObject;

namespace BatchCommand
{
    public class BatchCommandChain : BatchCommandItemPlayer
    {
        /// <summary>
        /// These are stored as given, with no range or null checks. They are read only in Send,
        /// both for the call and for the log text.
        /// </summary>
        private IDLSMEx m_IdLSM;
        private UInt32 m_Field;
        private UInt16 m_SpeedN;
        private UInt16 m_SpeedD;
        private Byte m_BorneType;
        private UInt32 m_BorneIn;
        private UInt32 m_BorneOut;
        public BatchCommandChain(uint _MachineID, Byte _MaskPlayer,
                        IDLSMEx _IdLSM, UInt32 _Field, UInt16 _SpeedN, UInt16 _SpeedD,
                        Byte _BorneType, UInt32 _BorneIn, UInt32 _BorneOut)
            : base(_MachineID, _MaskPlayer)
        {
            // If an assignment throws, the exception is logged and the fields not yet assigned
            // keep their default values.
            try
            {
                m_Weight = CommandWeight.BatchCommandChain;

                // Cleared here, as in the SetNext command. Jump, Step, SetLoop, SetLoopClip,
                // StopPlay and the end-cue and post-roll commands leave the inherited flag as it
                // is.
                m_CanBeGrouped = false;

                m_IdLSM = _IdLSM;
                m_Field = _Field;
                m_SpeedN = _SpeedN;
                m_SpeedD = _SpeedD;
                m_BorneType = _BorneType;
                m_BorneIn = _BorneIn;
                m_BorneOut = _BorneOut;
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
                // Filled in by the Chain call, but neither kept nor logged, so the operation id is
                // lost once Send returns.
                uint returnIdOpe;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret;

                // A null stamp selects the overload without it. A set stamp is passed right after
                // the application id, and every other argument keeps the same order.
                if (m_TimeStamp == null)
                {
                    ret = _Avsp.MulticamPlayCommand.Chain(m_MachineID, m_ApplicationID,
                                                            m_MaskPlayer, m_IdLSM, m_Field,
                                                            m_SpeedN, m_SpeedD, m_BorneType,
                                                            m_BorneIn, m_BorneOut,
                                                            out returnIdOpe);
                }
                else
                {
                    ret = _Avsp.MulticamPlayCommand.Chain(m_MachineID, m_ApplicationID, m_TimeStamp,
                                                           m_MaskPlayer, m_IdLSM, m_Field,
                                                            m_SpeedN, m_SpeedD, m_BorneType,
                                                            m_BorneIn, m_BorneOut,
                                                           out returnIdOpe);
                }

                // A non-OK code is logged with every parameter. Speed is written as
                // numerator/denominator, so SpeedN 1 and SpeedD 2 appear as "Speed : 1/2". A null
                // IdLSM concatenates as empty text.
                if ( ret != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command Chain on " + m_MachineID.ToString()
                                                + " with mask " +m_MaskPlayer + " because " + ret.ToString()
                                                + " - IdLSM : " + m_IdLSM
                                                + " - Field : " + m_Field
                                                + " - Speed : " + m_SpeedN +"/"+m_SpeedD
                                                + " - BorneType : " + m_BorneType
                                                + " - BorneIn : " + m_BorneIn
                                                + " - BorneOut : " + m_BorneOut);
                }
                else
                {
                    // The success log has its own try, so a logging failure is recorded here
                    // instead of reaching the outer handler.
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command Chain on " + m_MachineID.ToString()
                                                + " with mask " + m_MaskPlayer
                                                + " - IdLSM : " + m_IdLSM
                                                + " - Field : " + m_Field
                                                + " - Speed : " + m_SpeedN + "/" + m_SpeedD
                                                + " - BorneType : " + m_BorneType
                                                + " - BorneIn : " + m_BorneIn
                                                + " - BorneOut : " + m_BorneOut);
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch(Exception ex)
            {
                // Catches exceptions from the Chain call itself, such as the
                // NullReferenceException raised by a null _Avsp.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
