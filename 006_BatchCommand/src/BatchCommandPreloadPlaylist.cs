/*
 * Wraps a playlist preload as a batch item. The constructor records the playlist number, start
 * position, field, three mode bytes, play flag, speed fraction and loop type, and Send forwards
 * them to PreloadPLst on the multicam play interface. It is the only class here that sets
 * m_CanBeGroupedOnSameXT. Send switches to the timestamped overload when the base class timestamp
 * is set and logs either the failure code or a success line with all parameters.
 */
using System;
using CLog = Log.CLog;

namespace BatchCommand
{
	public class BatchCommandPreloadPlaylist : BatchCommandItemPlayer
	{
		private byte	m_NumPLst;
        private UInt16 m_Position;
		private UInt32	m_Field;
		private Int16	m_SpeedN;
		private UInt16	m_SpeedD;
        private byte m_ModeSwitch2Diff;
		private byte	m_ModeEdit;
		/// <summary>
		/// Holds the _ModeDiff constructor argument; the name differs, but it is the same value
		/// logged as ModeDifft.
		/// </summary>
		private byte	m_ModeDifft;
		private byte	m_Play;
		private byte	m_LoopType;

        public BatchCommandPreloadPlaylist(UInt32 _MachineID, byte _MaskPlayer, byte _NumPLst, UInt16 _Position, UInt32 _Field
            , byte _ModeSwitch2Diff, byte _ModeEdit, byte _ModeDiff, byte _Play, Int16 _SpeedN, UInt16 _SpeedD, byte _LoopType):base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = BatchCommandItem.CommandWeight.BatchCommandPreloadPlaylist;
                // Sets m_CanBeGrouped true and m_CanBeGroupedOnSameXT false; neither flag is read
                // in this class.
                m_CanBeGrouped = true;
                m_CanBeGroupedOnSameXT = false;
                m_NumPLst = _NumPLst;
                m_Position = _Position;
                m_Field = _Field;
                m_SpeedN = _SpeedN;
                m_SpeedD = _SpeedD;
                m_ModeSwitch2Diff = _ModeSwitch2Diff;
                m_ModeEdit = _ModeEdit;
                m_ModeDifft = _ModeDiff;
                m_Play = _Play;
                m_LoopType = _LoopType;
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
		}

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                uint errorValue;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnValue;
                if (m_TimeStamp == null)
                {
                    // Loop type is passed last, after the speed, which matches the constructor's
                    // parameter order.
                    returnValue = _Avsp.MulticamPlayCommand.PreloadPLst(m_MachineID, m_ApplicationID, m_MaskPlayer, m_NumPLst, m_Position,
                        m_Field, m_ModeSwitch2Diff, m_ModeEdit, m_ModeDifft, m_Play, m_SpeedN, m_SpeedD, m_LoopType, out errorValue);
                }
                else
                {
                    returnValue = _Avsp.MulticamPlayCommand.PreloadPLst(m_MachineID, m_ApplicationID, m_TimeStamp, m_MaskPlayer, m_NumPLst, m_Position,
                        m_Field, m_ModeSwitch2Diff, m_ModeEdit, m_ModeDifft, m_Play, m_SpeedN, m_SpeedD, m_LoopType, out errorValue);
                }
                // A success for playlist 2 at position 0 logs "... - NumPLst : 2 - Position : 0
                // ..."; on failure, the returned code follows "because".
                if (returnValue != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Could not send command PreloadPlaylist on " + m_MachineID + " with mask " + m_MaskPlayer +
                        " because " + returnValue + " - NumPLst : " + m_NumPLst + " - Position : " + m_Position + " - Field : " + m_Field + " - ModeSwitch2Diff : " + m_ModeSwitch2Diff +
                        " - ModeEdit : " + m_ModeEdit + " - ModeDifft : " + m_ModeDifft + " - Play : " + m_Play + " - Speed : " + m_SpeedN + "/" + m_SpeedD + " - LoopType : " + m_LoopType);
                }
                else
                    try
                    {
                        CLog.Log.AddLog(m_LogType, "Send command PreloadPlaylist on " + m_MachineID + " with mask " + m_MaskPlayer +
                             " - NumPLst : " + m_NumPLst + " - Position : " + m_Position + " - Field : " + m_Field + " - ModeSwitch2Diff : " + m_ModeSwitch2Diff +
                            " - ModeEdit : " + m_ModeEdit + " - ModeDifft : " + m_ModeDifft + " - Play : " + m_Play + " - Speed : " + m_SpeedN + "/" + m_SpeedD + " - LoopType : " + m_LoopType);
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
            }
            catch (Exception e)
            {
                // Catches failures from the call itself or from building the error line; the
                // success line has its own handler above.
                CLog.Log.AddException(m_LogType, e);
            }
		}
	}
}
