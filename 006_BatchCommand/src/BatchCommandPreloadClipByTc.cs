/*
 * Wraps a clip preload addressed by timecodes instead of numeric bounds as a batch item that
 * cannot be grouped. The constructor stores clones of the three timecodes along with the clip
 * identifier, loop and play flags, speed fraction, primary timecode type and the two trailing
 * flags. Send passes them to PreloadClipByTC on the multicam play interface, choosing the
 * timestamped overload only when the base class timestamp is set. The result code decides between
 * an error line and a success line, each listing every stored value.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using IpdDataObject;
using RenlaNix;
using CLog = Log.CLog;

namespace BatchCommand
{
	public class BatchCommandPreloadClipByTc : BatchCommandItemPlayer
	{
		private IpdDataObject.IDLSMEx m_IdLSM;
		private Int16	m_SpeedN;
		private UInt16	m_SpeedD;
		private TimeCode m_TC;
		private TimeCode m_TCIn;
		private TimeCode m_TCOut;
        /// <summary>
        /// Kept as its enum type here and narrowed to a byte only when passed to PreloadClipByTC,
        /// while the logs print the enum value.
        /// </summary>
        private CIPRemoteConstants.TC_PRIMARY	m_TCType;
		private byte	m_LoopType;
		private byte	m_Play;
        private bool m_ResetInOutSetByUser;
        private bool m_loadOnTrainIfPossible;

        public BatchCommandPreloadClipByTc(UInt32 _MachineID, byte _MaskPlayer, IpdDataObject.IDLSMEx _IdLSM, TimeCode _TC, TimeCode _TCIn, TimeCode _TCOut, byte _LoopType, byte _Play, Int16 _SpeedN, UInt16 _SpeedD, CIPRemoteConstants.TC_PRIMARY _TCType, Boolean _ResetInOutSetByUser, Boolean _loadOnTrainIfPossible)
            : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = BatchCommandItem.CommandWeight.BatchCommandPreloadClipByTc;
                m_CanBeGrouped = false;
                m_ResetInOutSetByUser = _ResetInOutSetByUser;
                m_IdLSM = _IdLSM;
                m_SpeedN = _SpeedN;
                m_SpeedD = _SpeedD;
                // Each timecode is stored as the result of Clone rather than the caller's
                // reference; a null timecode throws here, the catch logs it, and every field
                // assigned after that line keeps its default.
                m_TC = (TimeCode)_TC.Clone();
                m_TCIn = (TimeCode)_TCIn.Clone();
                // For example, with _TCOut null, m_TC and m_TCIn are set but m_TCOut, loop type,
                // play, timecode type and the train flag stay at their defaults.
                m_TCOut = (TimeCode)_TCOut.Clone();
                m_LoopType = _LoopType;
                m_Play = _Play;
                m_TCType = _TCType;
                m_loadOnTrainIfPossible = _loadOnTrainIfPossible;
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
                    // The cast timecode type goes between loop type and play, unlike the
                    // constructor where it comes after the speed; keep this order if the signature
                    // changes.
                    returnValue = _Avsp.MulticamPlayCommand.PreloadClipByTC(m_MachineID, m_ApplicationID, m_MaskPlayer, m_IdLSM,
                        m_TC, m_TCIn, m_TCOut, m_LoopType, (byte)m_TCType, m_Play, m_SpeedN, m_SpeedD, m_ResetInOutSetByUser, m_loadOnTrainIfPossible, out errorValue);
                }
                else
                {
                    returnValue = _Avsp.MulticamPlayCommand.PreloadClipByTC(m_MachineID, m_ApplicationID, m_TimeStamp, m_MaskPlayer, m_IdLSM,
                        m_TC, m_TCIn, m_TCOut, m_LoopType, (byte)m_TCType, m_Play, m_SpeedN, m_SpeedD, m_ResetInOutSetByUser, m_loadOnTrainIfPossible, out errorValue);
                }
                if (returnValue != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "Could not send command PreloadClipByTc on " + m_MachineID + " with mask " + m_MaskPlayer + " because " + returnValue + " - IdLSM : " + m_IdLSM +
                        " - TC : " + m_TC + " - TCIn : " + m_TCIn + " - TCOut : " + m_TCOut + " - LoopType : " + m_LoopType +
                        " - TCType : " + m_TCType + " - Play : " + m_Play + " - Speed : " + m_SpeedN + "/" + m_SpeedD +
                        " - ResetInOutSetByUser : " + m_ResetInOutSetByUser + " - loadOnTrainIfPossible : " + m_loadOnTrainIfPossible);
                }
                else
                    try
                    {
                        // Timecodes are formatted by their own string conversion inside the
                        // concatenation.
                        CLog.Log.AddLog(m_LogType, "Send command PreloadClipByTc on " + m_MachineID + " with mask " + m_MaskPlayer + " - IdLSM : " + m_IdLSM +
                            " - TC : " + m_TC + " - TCIn : " + m_TCIn + " - TCOut : " + m_TCOut + " - LoopType : " + m_LoopType +
                            " - TCType : " + m_TCType + " - Play : " + m_Play + " - Speed : " + m_SpeedN + "/" + m_SpeedD +
                            " - ResetInOutSetByUser : " + m_ResetInOutSetByUser + " - loadOnTrainIfPossible : " + m_loadOnTrainIfPossible);
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
