/*
 * Wraps one end-cue preroll setting as a batch command for the players selected by a mask on one
 * machine. The constructor only stores the value and sets the weight, and Send later forwards it
 * through the CAVSP multicam play interface and logs the outcome. Exceptions are logged rather
 * than propagated.
 */
using System;

using CLog = Log.CLog;
using CAVSP;

namespace BatchCommand
{
    public class BatchCommandSetEndCuePreroll : BatchCommandItemPlayer
    {
        /// <summary>
        /// Preroll value captured at construction and passed unchanged to SetEndCuePreRoll; it
        /// stays 0 only until the constructor assigns it.
        /// </summary>
        private UInt16 m_ValPreroll = 0;

        public BatchCommandSetEndCuePreroll(UInt32 _MachineID, Byte _MaskPlayer, UInt16 _ValPreroll)
            : base(_MachineID, _MaskPlayer)
        {
            try
            {
                // Uses the same BatchCommandPlay weight as the timeline play-sync command.
                m_Weight = CommandWeight.BatchCommandPlay;
                m_ValPreroll = _ValPreroll;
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
                // m_ApplicationID is inherited from the base class; this constructor never sets
                // it.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode res = _Avsp.MulticamPlayCommand.SetEndCuePreRoll(m_MachineID, m_ApplicationID, m_MaskPlayer, m_ValPreroll, out timeOut);
                // Any code other than the general OK value, cast to the TorvoLin code type for the
                // comparison, counts as a failure.
                if (res != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // The failure line includes the returned code and the preroll value, so the
                    // rejected call can be matched to its inputs.
                    CLog.Log.AddError(m_LogType, "Could not send command SetEndCuePreroll on " + m_MachineID.ToString() + " with mask " + m_MaskPlayer.ToString() + " because " + res.ToString() + " - ValPreroll : " + m_ValPreroll.ToString() );
                }
                else
                {
                    try
                    {
                        CLog.Log.AddLog(m_LogType, "Send command SetEndCuePreroll on " + m_MachineID.ToString() + " with mask " + m_MaskPlayer.ToString() + " - ValPreroll : " + m_ValPreroll.ToString());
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
