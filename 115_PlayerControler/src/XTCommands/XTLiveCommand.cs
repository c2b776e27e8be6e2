/*
 * Builds batch command items for a live channel, addressed to the player machine and channel of
 * the shared XTStateMachine. Each method fills a fresh list inside a try block, logs exceptions
 * through CLog and returns what was added. Marker, in/out, limit, reset and chain requests map one
 * to one onto batch commands, and the GotoTC overloads send a preload by timecode for the current
 * asset item without computing any bounds. SetLoop, GotoElement, Recue and GotoOut produce no
 * commands.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;

using Log;

using RenlaNix;
using BatchCommand;

using IpdDataObject;

namespace PlayerControler.XTCommands
{
    /// <summary>
    /// Play is not overridden here, so play requests use XTCommandBase directly with no limit check
    /// added in front.
    /// </summary>
    class XTLiveCommand : XTCommandBase
    {
        public XTLiveCommand(PlayerControler.Player.XTStateMachine _XT)
            :base(_XT)
        {
        }

        #region PUBLIC

        public override List<BatchCommandItem> setOut(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeOut, byte _Extended, byte _Format, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            // An exception while building the command is logged, and the caller gets the empty
            // list.
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                cmd.Add(new BatchCommandSetOut(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _TimeCodeOut, _TCType));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        public override List<BatchCommandItem> setIn(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeIn, byte _Extended, byte _Format, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                cmd.Add(new BatchCommandSetIn(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _TimeCodeIn, _TCType));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        //command methods

        //marker out & in
        public override List<BatchCommandItem> MarkOut()
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                cmd.Add(new BatchCommandMarkOut(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        public override List<BatchCommandItem> MarkIn()
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                cmd.Add(new BatchCommandMarkIn(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        public override List<BatchCommandItem> SetLimit(byte _borneType, uint _borneIn, uint _borneOut, bool _EditMode)
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                // The limit type and both bounds are forwarded exactly as given.
                cmd.Add(new BatchCommandSetLimit(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _borneType, _borneIn, _borneOut));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        public override List<BatchCommandItem> SetLoop(byte _loop)
        {
            // No loop command is sent for a live channel; the request always yields an empty list.
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();
            return cmd;
        }

        public override List<BatchCommandItem> ResetInOut(byte _maskReset)
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                cmd.Add(new BatchCommandResetInOut(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _maskReset));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        public override List<BatchCommandItem> Chain(IDLSMEx _IdLSM, uint _field, ushort _speedN, ushort _speedD, byte _borneType, uint _borneIn, uint _borneOut)
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                cmd.Add(new BatchCommandChain(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _IdLSM, _field, _speedN, _speedD, _borneType, _borneIn, _borneOut));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        public override List<BatchCommandItem> GotoTC(TimeCode _TC, int _Pos, Boolean _play, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                // The source is the current asset item's LSM id, serial number and camera.
                IDLSMEx idlsm = new IDLSMEx();
                idlsm.LsmID.Value = m_XT.CurrentAssetItem.LsmID.Value;
                idlsm.LsmSerialNum.Value = m_XT.CurrentAssetItem.LsmSerialNum.Value;
                idlsm.Camera.Value = m_XT.CurrentAssetItem.Camera.Value;

                LsmSerialNum lsm = new LsmSerialNum();
                lsm.SerialNum.Value = m_XT.CurrentAssetItem.LsmSerialNum.Value;

                // Freshly constructed TimeCode values are passed for in and out, and the loop type
                // is 0 rather than the player's clip loop type.
                cmd.Add(new BatchCommandPreloadClipByTc(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, idlsm, _TC, new TimeCode(), new TimeCode(), 0, _play ? (byte)255 : (byte)0, CIPRemoteConstants.SPEED_DENOMI, (ushort)CIPRemoteConstants.SPEED_DENOMI, _TCType, false, false));

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        public override List<BatchCommandItem> GotoTC(TimeCode _TC, int _Pos, Boolean _play, CIPRemoteConstants.TC_PRIMARY _TCType, TimeCode _TCIn, TimeCode _TCOut)
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                // A null _TC adds nothing and returns an empty list; otherwise _TCIn, _TCOut and
                // _TCType are passed as given, with no fallback to the asset limits.
                if (!_TC.IsNull)
                {
                    IDLSMEx idlsm = new IDLSMEx();
                    idlsm.LsmID.Value = m_XT.CurrentAssetItem.LsmID.Value;
                    idlsm.LsmSerialNum.Value = m_XT.CurrentAssetItem.LsmSerialNum.Value;
                    idlsm.Camera.Value = m_XT.CurrentAssetItem.Camera.Value;

                    LsmSerialNum lsm = new LsmSerialNum();
                    lsm.SerialNum.Value = m_XT.CurrentAssetItem.LsmSerialNum.Value;

                    cmd.Add(new BatchCommandPreloadClipByTc(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, idlsm, _TC, _TCIn, _TCOut, 0, _play ? (byte)255 : (byte)0, CIPRemoteConstants.SPEED_DENOMI, (ushort)CIPRemoteConstants.SPEED_DENOMI, _TCType, false, false));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        public override List<BatchCommandItem> GotoElement(ushort _index)
        {
            // GotoElement, Recue and GotoOut all return empty lists here, so callers that add
            // their results to a batch add nothing.
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();
            return cmd;
        }

        public override List<BatchCommandItem> Recue()
        {
            // Returns an empty list; no recue command is built for a live channel.
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();
            return cmd;
        }

        public override List<BatchCommandItem> GotoOut()
        {
            // Returns an empty list; no cue to the out point is built for a live channel.
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();
            return cmd;
        }

        #endregion
    }
}
