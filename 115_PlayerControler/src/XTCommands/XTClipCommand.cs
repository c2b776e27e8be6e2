/*
 * Turns player requests for a clip channel into lists of batch command items addressed to the
 * player machine and channel held by the shared XTStateMachine. Each override builds a fresh list,
 * adds its command objects, logs any exception through CLog and returns whatever was added, so a
 * failure gives an empty or partial list rather than a throw. The two GotoTC overloads read the
 * current asset item or asset to fill in the in and out bounds of a preload command, and Recue and
 * GotoOut reuse the first overload. Play can put limit commands from CheckLimitsForPlay ahead of
 * the base play commands.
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
    class XTClipCommand : XTCommandBase
    {
        /// <summary>
        /// Direction category used by CheckLimitsForPlay: a positive speed numerator gives PLAY,
        /// and anything else, including zero, gives FR.
        /// </summary>
        private enum TypeOfLimit
        { 
            PLAY,
            FF,
            FR
        }

        public XTClipCommand(PlayerControler.Player.XTStateMachine _XT)
            :base(_XT)
        {
        }

        #region PUBLIC

        public override List<BatchCommandItem> setOut(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeOut, byte _Extended, byte _Format, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            // The list is created before the try block so it can still be returned when building
            // the command throws; the caller then gets an empty list and the exception appears
            // only in the log.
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
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {

                // A loop value of 255 is sent as 1; every other value passes unchanged, for
                // example 3 stays 3.
                if (_loop == 255)
                {
                    _loop = 1;
                }

                cmd.Add(new BatchCommandSetLoopClip(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, _loop));

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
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
                TimeCode tcIn = m_XT.CurrentAssetItem.AssetItemTodLimitIn.Value;
                TimeCode tcOut = m_XT.CurrentAssetItem.AssetItemTodLimitOut.Value;

                // The comparisons below use cueTc, the Clone result, while the preload command is
                // built with _TC as passed in.
                TimeCode cueTc = (TimeCode)_TC.Clone();
                if (_TCType == CIPRemoteConstants.TC_PRIMARY.TOD) //if TOD
                {
                    // A cue with no date gets the date of the TOD limit in, and is moved one day
                    // forward if it then falls before that limit, so a time just after midnight
                    // lands after a limit set late the previous day; e.g. limit in 23:50 on day D
                    // and cue 00:10 becomes 00:10 on D+1.
                    if (cueTc.IsDateNull())
                    {
                        cueTc.SetDate(m_XT.CurrentAssetItem.AssetItemTodLimitIn.Value.ToDateTime());

                        if (cueTc < m_XT.CurrentAssetItem.AssetItemTodLimitIn.Value)
                        {
                            cueTc.AddDay(1);
                        }
                    }

                    // A cue before the asset item's TC in takes the wider limit in as its lower
                    // bound; from TC in onward, TC in itself is the bound.
                    if (cueTc < m_XT.CurrentAssetItem.AssetItemTodTCIn.Value)
                    {
                        uint _borneInType = m_XT.CurrentAssetItem.ProtectIn.Value;
                        tcIn = m_XT.CurrentAssetItem.AssetItemTodLimitIn.Value;
                    }
                    else
                    {
                        uint _borneInType = m_XT.CurrentAssetItem.BorneIn.Value;
                        tcIn = m_XT.CurrentAssetItem.AssetItemTodTCIn.Value;
                    }

                    // From TodTCOut - 1 onward the upper bound widens to the limit out; GotoOut
                    // cues exactly at TodTCOut - 1, so it always takes this branch.
                    if (cueTc >= (m_XT.CurrentAssetItem.AssetItemTodTCOut.Value - 1))
                    {
                        uint _borneOutType = m_XT.CurrentAssetItem.ProtectOut.Value;
                        tcOut = m_XT.CurrentAssetItem.AssetItemTodLimitOut.Value;

                    }
                    else
                    {
                        uint _borneOutType = m_XT.CurrentAssetItem.BorneOut.Value;
                        tcOut = m_XT.CurrentAssetItem.AssetItemTodTCOut.Value;
                    }
                }
                else //ELT
                {
                    // Same date fix and bound selection as the TOD branch, but against the asset
                    // item's user timecode fields.
                    if (cueTc.IsDateNull())
                    {
                        cueTc.SetDate(m_XT.CurrentAssetItem.AssetItemUserLimitIn.Value.ToDateTime());

                        if (cueTc < m_XT.CurrentAssetItem.AssetItemUserLimitIn.Value)
                        {
                            cueTc.AddDay(1);
                        }
                    }

                    if (cueTc < m_XT.CurrentAssetItem.AssetItemUserTCIn.Value)
                    {
                        uint _borneInType = m_XT.CurrentAssetItem.ProtectIn.Value;
                        tcIn = m_XT.CurrentAssetItem.AssetItemUserLimitIn.Value;
                    }
                    else
                    {
                        uint _borneInType = m_XT.CurrentAssetItem.BorneIn.Value;
                        tcIn = m_XT.CurrentAssetItem.AssetItemUserTCIn.Value;
                    }

                    if (cueTc >= (m_XT.CurrentAssetItem.AssetItemUserTCOut.Value - 1))
                    {
                        uint _borneOutType = m_XT.CurrentAssetItem.ProtectOut.Value;
                        tcOut = m_XT.CurrentAssetItem.AssetItemUserLimitOut.Value;
                    }
                    else
                    {
                        uint _borneOutType = m_XT.CurrentAssetItem.BorneOut.Value;
                        tcOut = m_XT.CurrentAssetItem.AssetItemUserTCOut.Value;
                    }
                }

                // The clip is identified by the current asset item's LSM id, serial number and
                // camera.
                IDLSMEx idlsm = new IDLSMEx();
                idlsm.LsmID.Value = m_XT.CurrentAssetItem.LsmID.Value;
                idlsm.LsmSerialNum.Value = m_XT.CurrentAssetItem.LsmSerialNum.Value;
                idlsm.Camera.Value = m_XT.CurrentAssetItem.Camera.Value;

                LsmSerialNum lsm = new LsmSerialNum();
                lsm.SerialNum.Value = m_XT.CurrentAssetItem.LsmSerialNum.Value;

                // The preload carries _TC as the cue point, the chosen bounds, the player's
                // current clip loop type, 255 or 0 depending on _play, and SPEED_DENOMI for both
                // speed arguments.
                cmd.Add(new BatchCommandPreloadClipByTc(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, idlsm, _TC, tcIn, tcOut, m_XT.InfoPlayer.ClipLoopType.Value, _play ? (byte)255 : (byte)0, CIPRemoteConstants.SPEED_DENOMI, (ushort)CIPRemoteConstants.SPEED_DENOMI, _TCType, false, false));

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType,ex);
            }
            return cmd;
        }

        public override List<BatchCommandItem> GotoTC(TimeCode _TC, int _Pos, Boolean _play, CIPRemoteConstants.TC_PRIMARY _TCType, TimeCode _TCIn, TimeCode _TCOut)
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                IDLSMEx idlsm = new IDLSMEx();
                idlsm.LsmID.Value = m_XT.CurrentAssetItem.LsmID.Value;
                idlsm.LsmSerialNum.Value = m_XT.CurrentAssetItem.LsmSerialNum.Value;
                idlsm.Camera.Value = m_XT.CurrentAssetItem.Camera.Value;

                LsmSerialNum lsm = new LsmSerialNum();
                lsm.SerialNum.Value = m_XT.CurrentAssetItem.LsmSerialNum.Value;

                // _TCIn is resolved first so that a null _TC falls back to it; if both are null
                // the cue point becomes the asset's LimitIn, and a null _TCOut becomes LimitOut.
                // The defaults here come from CurrentAsset, not CurrentAssetItem as in the other
                // overload.
                _TCIn = _TCIn.IsNull  ? m_XT.CurrentAsset.LimitIn.Value : _TCIn;
                _TC = _TC.IsNull      ? _TCIn                             : _TC;
                _TCOut = _TCOut.IsNull? m_XT.CurrentAsset.LimitOut.Value : _TCOut;

                // The TC type sent is the player's current primary TC type from InfoPlayer, not
                // the _TCType argument.
                cmd.Add(new BatchCommandPreloadClipByTc(m_XT.PlayerMachineID, m_XT.PlayerChannelNumber, idlsm, _TC, _TCIn, _TCOut, m_XT.InfoPlayer.ClipLoopType.Value, _play ? (byte)255 : (byte)0, CIPRemoteConstants.SPEED_DENOMI, (ushort)CIPRemoteConstants.SPEED_DENOMI, m_XT.InfoPlayer.Tc.Value.PrimaryTcType.Value, false, false));

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        public override List<BatchCommandItem> GotoElement(ushort _index)
        {
            // No command is built for this request on a clip channel; callers receive an empty
            // list.
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();
            return cmd;
        }

        public override List<BatchCommandItem> Recue()
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                // Cues at the asset item's TOD TC in with _play false, so the preload flag is 0.
                cmd.AddRange(GotoTC(m_XT.CurrentAssetItem.AssetItemTodTCIn.Value, -1, false, CIPRemoteConstants.TC_PRIMARY.TOD));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        public override List<BatchCommandItem> GotoOut()
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                // The cue TodTCOut - 1 meets GotoTC's >= test, so the limit out becomes the upper
                // bound of the preload.
                cmd.AddRange(GotoTC(m_XT.CurrentAssetItem.AssetItemTodTCOut.Value - 1, -1, false, CIPRemoteConstants.TC_PRIMARY.TOD));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        public override List<BatchCommandItem> Play(short _speedN, ushort _speedD, bool _HiPriority, bool _IsPlayVar, bool _checkLimit)
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();
            try
            {
                // Limit commands are added first so they come before the base play commands in the
                // batch; if base.Play throws, the list keeps only the limit commands.
                if (_checkLimit == true)
                    cmd.AddRange(CheckLimitsForPlay(_speedN, _speedD, _IsPlayVar));

                cmd.AddRange(base.Play(_speedN, _speedD, _HiPriority, _IsPlayVar, _checkLimit));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return cmd;
        }

        private List<BatchCommandItem> CheckLimitsForPlay(short _SpeedN, ushort _SpeedD, Boolean _IsPlayVar)
        {
            List<BatchCommandItem> cmd = new List<BatchCommandItem>();

            try
            {
                // _offset widens the out-side window so that a position one unit before TCOut
                // already counts as near the out point.
                int _offset = 1;

                InfoPlayer _actual = m_XT.InfoPlayer;

                // Example: speed 2/1 gives PLAY with ratio 2, and -1/1 gives FR with ratio -1.
                TypeOfLimit _type = _SpeedN > 0 ? TypeOfLimit.PLAY : TypeOfLimit.FR;

                Boolean _isCheckIn = _type == TypeOfLimit.FR;
                // Out-protection is first wanted for any forward speed other than exactly 1 that
                // is not variable play; the _SpeedD > 0 test keeps a zero denominator out of this
                // first rule.
                Boolean _isCheckOut = _type == TypeOfLimit.PLAY && _SpeedD > 0 && _SpeedN * 1d / _SpeedD != 1d && !_IsPlayVar;



                // Any ratio other than 1 outside variable play forces both checks, reverse speeds
                // included. The division is done in double, so a _SpeedD of 0 gives infinity or
                // NaN instead of throwing, and both still compare unequal to 1. Example: 1/2 gives
                // 0.5, so both limits switch to their protect values.
                if (_SpeedN * 1d / _SpeedD != 1d && !_IsPlayVar)
                {
                    _isCheckIn = true;
                    _isCheckOut = true;
                }
               
                // If not already set, out-protection turns on when the player's position lies
                // between TCOut - 1 and LimitOut; exactly at TCOut it turns on only for PLAY.
                if (!_isCheckOut && _actual.Tc.Value.PrimaryTc.Value >= m_XT.CurrentAsset.TCOut.Value - _offset
                    && _actual.Tc.Value.PrimaryTc.Value <= m_XT.CurrentAsset.LimitOut.Value)
                {
                    if (_actual.Tc.Value.PrimaryTc.Value == m_XT.CurrentAsset.TCOut.Value)
                    {
                        if (_type == TypeOfLimit.PLAY)
                            _isCheckOut = true;
                        else
                            _isCheckOut = false;
                    }
                    else
                        _isCheckOut = true;
                }

                // Only reached for PLAY, since FR already set _isCheckIn: a position between
                // LimitIn and TCIn turns in-protection on, except exactly at TCIn, where it stays
                // off. Example: speed 1/1 at TCIn keeps BorneIn.
                if (!_isCheckIn && _actual.Tc.Value.PrimaryTc.Value <= m_XT.CurrentAsset.TCIn.Value
                   && _actual.Tc.Value.PrimaryTc.Value >= m_XT.CurrentAsset.LimitIn.Value)
                {
                    if (_actual.Tc.Value.PrimaryTc.Value == m_XT.CurrentAsset.TCIn.Value)
                    {
                        if (_type == TypeOfLimit.PLAY)
                            _isCheckIn = false;
                        else
                            _isCheckIn = true;
                    }
                    else
                        _isCheckIn = true;
                }

                // Both bounds are always sent with BORNE_INOUT; each starts from the asset item's
                // Borne value and is replaced by its Protect value when the matching check is set.
                byte _borneType = Convert.ToByte(CIPRemoteConstants.BorneType.BORNE_INOUT);
                uint _borneIn = Convert.ToUInt32(m_XT.CurrentAssetItem.BorneIn.Value);
                uint _borneOut = Convert.ToUInt32(m_XT.CurrentAssetItem.BorneOut.Value);

                if (_isCheckIn)
                    _borneIn = Convert.ToUInt32(m_XT.CurrentAssetItem.ProtectIn.Value);

                if (_isCheckOut)
                    _borneOut = Convert.ToUInt32((uint)m_XT.CurrentAssetItem.ProtectOut);

                // The limit goes through this class's SetLimit with edit mode false, giving one
                // BatchCommandSetLimit or an empty list.
                cmd.AddRange(SetLimit(_borneType, _borneIn, _borneOut,false));
                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return cmd;
        }

        #endregion

    }
}
