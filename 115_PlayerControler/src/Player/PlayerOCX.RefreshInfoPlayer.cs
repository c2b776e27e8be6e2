using LogType = Log.CLog.LogType;
using static RenlaNix.CIPRemoteConstants;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Drawing;
using System.Windows.Forms;
using CAVSP;
using IPClipManager;
using ErrorManager;
using Log;
using IpdDataObject;
using LicenceMgr;
using UserManager;
using MagicManager;
using RenlaNix;
using CIpDbParamManager;
using IpdUtilities;
using RemoteBInterface;
using ScreenManager;
using LorviDor;
using DragDropManager;
using PlayerControler.Player;
#if SDTI_NETWORK
using XFileManager;
using JalreDor;
#endif
#if STATUS_POLLING
using StatusPollingII;
#endif
#if PLAYLIST_II
using PlaylistII;
#endif
using ChannelManager;
using PriorityManager;
using PlayerControler;

using MonitoringManager;
using ShuttlePro;
using BatchCommand;
using ComponentManager;
using MMEPlayerWrapper;
using TimeLineObjects;
using EdlManager;
using System.Xml.Serialization;

namespace PlayerControler.Player
{
    internal partial class PlayerOCX : PlayerBase, IShuttleProCommandHandler, IMonitorable
    , RemoteBInterface.IRemoteBCommandHandler
    {
        #region Private Methods
        /// <summary>
        /// Reset les infos de in et out et déclenche la récupération de IT
        /// </summary>
        public void RefreshInfoPlayer()
        {
            m_AskingForInfoPlayer = true;
            try
            {
                DateTime StartTime = DateTime.Now;

                DateTime EndTime = DateTime.Now;
                if (this.m_ActivateFullLog)
                {
                    string msg = "Before Asking GetInfoPlayer";
                    new MonitoringManager.Message(LogType.MON_INFO, DateTime.Now, msg, Color.White);
                    MonitorManager.Instance.SendMessage(this, msg);
                    Log.CLog.Log.AddLog(m_LogType, msg);
                }
                // GetInfoPlayer start time. 
                if (this.m_PlayerOCX.IsHandleCreated)
                {
                    m_OCXState = (Errors)m_PlayerOCX.GetState();
                }

                StartTime = DateTime.Now;
                MMEPlayerStatusStruct infoPlayerWrapper = m_PlayerOCX.GetPlayerStatus();
                m_OldPlayerStatus.ClipIn_Legacy  = infoPlayerWrapper.ClipIn_Legacy ;
                m_OldPlayerStatus.ClipIn_TOD = infoPlayerWrapper.ClipIn_TOD ;
                m_OldPlayerStatus.ClipIn_User = infoPlayerWrapper.ClipIn_User ;
                m_OldPlayerStatus.ClipOut_Legacy = infoPlayerWrapper.ClipOut_Legacy ;
                m_OldPlayerStatus.ClipOut_TOD = infoPlayerWrapper.ClipOut_TOD ;
                m_OldPlayerStatus.ClipOut_User = infoPlayerWrapper.ClipOut_User ;
                m_OldPlayerStatus.LSMOffsetTc = infoPlayerWrapper.LSMOffsetTc ;
                m_OldPlayerStatus.MediaCurrent_Legacy= infoPlayerWrapper.MediaCurrent_Legacy ;
                m_OldPlayerStatus.MediaCurrent_TOD = infoPlayerWrapper.MediaCurrent_TOD ;
                m_OldPlayerStatus.MediaCurrent_User = infoPlayerWrapper.MediaCurrent_User ;
                m_OldPlayerStatus.MediaIn_Legacy = infoPlayerWrapper.MediaIn_Legacy ;
                m_OldPlayerStatus.MediaIn_TOD = infoPlayerWrapper.MediaIn_TOD ;
                m_OldPlayerStatus.MediaIn_User = infoPlayerWrapper.MediaIn_User ;
                m_OldPlayerStatus.MediaOut_Legacy = infoPlayerWrapper.MediaOut_Legacy ;
                m_OldPlayerStatus.MediaOut_TOD = infoPlayerWrapper.MediaOut_TOD ;
                m_OldPlayerStatus.MediaOut_User = infoPlayerWrapper.MediaOut_User ;
                m_OldPlayerStatus.Player = infoPlayerWrapper.Player ;
                m_OldPlayerStatus.PlayerState = infoPlayerWrapper.PlayerState ;
                m_OldPlayerStatus.Train_capacity = infoPlayerWrapper.Train_capacity ;
                m_OldPlayerStatus.Speed = infoPlayerWrapper.Speed;

                if (m_OldPlayerStatus.Player == IntPtr.Zero
                    && m_OldPlayerPtr == IntPtr.Zero)
                {
                    return;
                }

                m_OldPlayerPtr = m_OldPlayerStatus.Player;

                InfoPlayer _NewInfoPlayer = new InfoPlayer();
                if (IsPlayerReady || ( m_LoadManagement.CurrentPlaylistElem != null && (m_LoadManagement.CurrentPlaylistElem.IsVirtualClip || m_LoadManagement.CurrentPlaylistElem.IsBlackClip)  ) )
                {
                    m_CptTmp++;
                    if (m_CptTmp > 30)
                    {
                        m_CptTmp = 0;
                    }

                    #region TC Management

                    byte videoFormat = (byte)GetVideoFormat();

                    short[] speed = DecimalToFraction(m_OldPlayerStatus.Speed, 0.00001);
                    if (speed.Length == 2)
                    {
                        short[] frac = FractionToXTFraction(speed[0], speed[1]);
                        _NewInfoPlayer.SpeedN.Value = frac[0];
                        _NewInfoPlayer.SpeedD.Value = frac[1];
                    }

                    UInt64 idPlayLst = (UInt64)m_CurrentElemPlaylist.ID.Value;

                    // Encode TODTC
                    _NewInfoPlayer.Tc.Value.TOD.Value.SetVideoFormat(videoFormat);

                    // Encode USRTC
                    _NewInfoPlayer.Tc.Value.USR.Value = TimeCode.Empty;

                    // Encode TODTCIN set by user
                    _NewInfoPlayer.InSetByUser.Value.SetVideoFormat(videoFormat);

                    // Encode TODTCOUT set by user
                    _NewInfoPlayer.OutSetByUser.Value.SetVideoFormat(videoFormat);

                    #region InfoPlayer Status

                    UInt64 TmpULng = 0;

                    _NewInfoPlayer.Tc.Value.PrimaryTcType.Value = m_LoadManagement.CurrentAsset.PrimaryType.Value;

                    // Set the TOD tc
                    m_OldTcTOD = m_OldPlayerStatus.MediaCurrent_TOD;

                    TimeCode TmpTC = new TimeCode();
                    if (m_OldTcTOD != UInt64.MaxValue)
                    {
                        TmpTC.FromUInt64ForOCX(m_OldTcTOD);
                        TmpTC.SetVideoFormat(this.GetVideoFormat());
                        if (TmpTC.IsDateNull())
                            TmpTC.SetDate(m_LoadManagement.CurrentAssetItem.AssetItemTodLimitIn.Value.ToDateTime());

                        _NewInfoPlayer.Tc.Value.TOD.Value = TmpTC;
                    }

                    // Set the USR tc
                    m_OldTcUSR = m_OldPlayerStatus.MediaCurrent_User;

                    TmpTC = new TimeCode();
                    if (m_OldTcUSR != UInt64.MaxValue)
                    {
                        TmpTC.FromUInt64ForOCX(m_OldTcUSR);
                        TmpTC.SetVideoFormat(this.GetVideoFormat()); // set video format
                        if (TmpTC.IsDateNull())
                            TmpTC.SetDate(m_LoadManagement.CurrentAssetItem.AssetItemUserLimitIn.Value.ToDateTime());

                        _NewInfoPlayer.Tc.Value.USR.Value = TmpTC;
                    }

                    // Clone pour prevenir les mise à jour de référence
                    _NewInfoPlayer.Tc.Value = (TimeCodeGlobalInfo)_NewInfoPlayer.Tc.Value.Clone();

                    // Encode le ClipIn field in
                    TmpULng = 0;
                    if (m_LoadManagement.CurrentAsset.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TOD)
                        TmpULng = m_OldPlayerStatus.ClipIn_TOD;
                    else
                        TmpULng = m_OldPlayerStatus.ClipIn_User;

                    TimeCode TCIn = new TimeCode();
                    TCIn.FromUInt64ForOCX(TmpULng);

                    TimeCode TCInTOD = new TimeCode();
                    TCInTOD.FromUInt64ForOCX(m_OldPlayerStatus.ClipIn_TOD);

                    if (TCIn == TimeCode.Empty)
                    {
                        if (m_LoadManagement.CurrentElemIDONAIR > 0)
                        {
                            _NewInfoPlayer.InSetByUser.Value = CurrentAsset.PrimaryType == (int)CIPRemoteConstants.TC_PRIMARY.TOD ? CurrentAssetItem.AssetItemTodTCIn.Value : CurrentAssetItem.AssetItemUserTCIn.Value;
                            _NewInfoPlayer.InSetByUserTOD.Value = CurrentAssetItem.AssetItemTodTCIn.Value;
                        }
                        else if (CurrentAssetItem.Type.Value == AssetItemType.MEDIA && CurrentAssetItem.LsmID.Value == 0) //Media ni sur VTR
                        {
                            _NewInfoPlayer.InSetByUser.Reset();
                            _NewInfoPlayer.InSetByUserTOD.Reset();
                        }
                        else
                        {
                            _NewInfoPlayer.InSetByUser.Value = CurrentAsset.PrimaryType == (int)CIPRemoteConstants.TC_PRIMARY.TOD ? CurrentAssetItem.AssetItemTodLimitIn.Value : CurrentAssetItem.AssetItemUserLimitIn.Value;
                            _NewInfoPlayer.InSetByUserTOD.Value = CurrentAssetItem.AssetItemTodLimitIn.Value;
                        }
                    }
                    else
                    {
                        _NewInfoPlayer.InSetByUser.Value.FromUInt64ForOCX(TmpULng);
                        _NewInfoPlayer.InSetByUserTOD.Value.FromUInt64ForOCX(m_OldPlayerStatus.ClipIn_TOD);
                        if (_NewInfoPlayer.InSetByUser.Value.IsDateNull())
                        {
                            _NewInfoPlayer.InSetByUser.Value.SetDate(m_LoadManagement.CurrentAsset.LimitIn.Value.ToDateTime());
                            if (_NewInfoPlayer.InSetByUser.Value < m_LoadManagement.CurrentAsset.LimitIn.Value)
                            {
                                _NewInfoPlayer.InSetByUser.Value.AddDay(1);
                            }
                        }
                        if (_NewInfoPlayer.InSetByUserTOD.Value.IsDateNull())
                        {
                            _NewInfoPlayer.InSetByUserTOD.Value.SetDate(m_LoadManagement.CurrentAsset.LimitIn.Value.ToDateTime());
                            if (_NewInfoPlayer.InSetByUserTOD.Value < m_LoadManagement.CurrentAsset.LimitIn.Value)
                            {
                                _NewInfoPlayer.InSetByUserTOD.Value.AddDay(1);
                            }
                        }
                    }
                    _NewInfoPlayer.InSetByUserField.Value = m_OldInPointInField;

                    // Encode le ClipOut field out
                    TmpULng = 0;
                    if (m_LoadManagement.CurrentAsset.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TOD)
                        TmpULng = m_OldPlayerStatus.ClipOut_TOD;
                    else
                        TmpULng = m_OldPlayerStatus.ClipOut_User;

                    TimeCode TCOut = new TimeCode();
                    TCOut.FromUInt64ForOCX(TmpULng);

                    TimeCode TCOutTOD = new TimeCode();
                    TCOutTOD.FromUInt64ForOCX(m_OldPlayerStatus.ClipOut_TOD);

                    if (TCOut == TimeCode.Empty)
                    {
                        if (m_LoadManagement.CurrentElemIDONAIR > 0)
                        {
                            _NewInfoPlayer.OutSetByUser.Value = CurrentAsset.PrimaryType == (int)CIPRemoteConstants.TC_PRIMARY.TOD ? CurrentAssetItem.AssetItemTodTCOut.Value : CurrentAssetItem.AssetItemUserTCOut.Value;
                            _NewInfoPlayer.OutSetByUserTOD.Value = CurrentAssetItem.AssetItemTodTCOut.Value;
                        }
                        else if (CurrentAssetItem.Type.Value == AssetItemType.MEDIA && CurrentAssetItem.LsmID.Value == 0) //Media ni sur VTR
                        {
                            _NewInfoPlayer.OutSetByUser.Reset();
                            _NewInfoPlayer.OutSetByUserTOD.Reset();
                        }
                        else
                        {
                            _NewInfoPlayer.OutSetByUser.Value = CurrentAsset.PrimaryType == (int)CIPRemoteConstants.TC_PRIMARY.TOD ? CurrentAssetItem.AssetItemTodLimitOut.Value : CurrentAssetItem.AssetItemUserLimitOut.Value;
                            _NewInfoPlayer.OutSetByUserTOD.Value = CurrentAssetItem.AssetItemTodLimitOut.Value;
                        }
                    }
                    else
                    {
                        _NewInfoPlayer.OutSetByUser.Value.FromUInt64ForOCX(TmpULng);
                        _NewInfoPlayer.OutSetByUserTOD.Value.FromUInt64ForOCX(m_OldPlayerStatus.ClipOut_TOD);
                        // Sur les FE le out est + la dernière image par la console graphique, or ce n'est pas le cas sur les tablettes et le PC;
                        // DÉCISION : En mode sans SDTI on veut avoir toujours la première image après le out
                        if (_NewInfoPlayer.InSetByUser.Value.ToIRQ() % 2 != 0)
                        {
                            _NewInfoPlayer.InSetByUser.Value = _NewInfoPlayer.InSetByUser.Value - 1;
                        }

                        if (_NewInfoPlayer.OutSetByUser.Value.ToIRQ() % 2 != 0)
                        {
                            _NewInfoPlayer.OutSetByUser.Value = _NewInfoPlayer.OutSetByUser.Value + 1;
                        }
                        if (_NewInfoPlayer.OutSetByUser.Value.IsDateNull())
                        {
                            _NewInfoPlayer.OutSetByUser.Value.SetDate(m_LoadManagement.CurrentAsset.LimitOut.Value.ToDateTime());
                            if (_NewInfoPlayer.OutSetByUser.Value < m_LoadManagement.CurrentAsset.LimitIn.Value)
                            {
                                _NewInfoPlayer.OutSetByUser.Value.AddDay(1);
                            }
                        }
                        if (_NewInfoPlayer.OutSetByUserTOD.Value.IsDateNull())
                        {
                            _NewInfoPlayer.OutSetByUserTOD.Value.SetDate(m_LoadManagement.CurrentAsset.LimitOut.Value.ToDateTime());
                            if (_NewInfoPlayer.OutSetByUserTOD.Value < m_LoadManagement.CurrentAsset.LimitIn.Value)
                            {
                                _NewInfoPlayer.OutSetByUserTOD.Value.AddDay(1);
                            }
                        }
                    }
                    _NewInfoPlayer.OutSetByUserField.Value = m_OldOutPointInField;

                    _NewInfoPlayer.IsTimeLine.Value = 0;

                    if (m_LoadManagement.CurrentAssetItem.Type.Value == AssetItemType.MEDIA && m_LoadManagement.CurrentAssetItem.LsmID.Value == 0
                        || m_LoadManagement.CurrentAssetItem.AssetItemTodLimitOut.IsNull) 
                    {
                        //Bien prendre en compte la config DROP ou NON DROP
                        // Encode le MEDIAIn field in
                        TmpULng = m_OldPlayerStatus.MediaIn_Legacy - m_OldPlayerStatus.LSMOffsetTc;
                        if (TmpULng != UInt64.MaxValue)
                            _NewInfoPlayer.LimitInOnAir.Value = (uint)TmpULng;

                        // Encode le MEDIAOut field out
                        TmpULng = m_OldPlayerStatus.MediaOut_Legacy - m_OldPlayerStatus.LSMOffsetTc;
                        if (TmpULng != UInt64.MaxValue)
                        {
                            _NewInfoPlayer.LimitOutOnAir.Value = (uint)TmpULng;
                            _NewInfoPlayer.CurFieldOutProtectOnAir.Value = (uint)TmpULng;
                        }

                        // Encode le MEDIA field current
                        TmpULng = m_OldPlayerStatus.MediaCurrent_Legacy - m_OldPlayerStatus.LSMOffsetTc;
                        if (TmpULng != UInt64.MaxValue)
                            _NewInfoPlayer.Field.Value = (uint)TmpULng;
                        if( m_LoadManagement.CurrentPlaylistElem != null && (bool)m_LoadManagement.CurrentPlaylistElem.IsVirtualClip)
                        {
                            _NewInfoPlayer.Field.Value = (uint)(m_LoadManagement.CurrentPlaylistElem.VideoBorneIn.Value + TmpULng);
                        }
                    }
                    else
                    {
                        // Encode le MEDIAPreviewIn
                        _NewInfoPlayer.TcInOnAir.Value = new TimeCodeGlobalInfo(m_LoadManagement.CurrentAssetItem.AssetItemTodLimitIn.Value,
                                                                        m_LoadManagement.CurrentAssetItem.AssetItemUserLimitIn.Value,
                                                                        m_LoadManagement.CurrentAsset.PrimaryType.Value);

                        // Encode le MEDIAPreviewOut
                        _NewInfoPlayer.TcOutOnAir.Value = new TimeCodeGlobalInfo(m_LoadManagement.CurrentAssetItem.AssetItemTodLimitOut.Value,
                                                                        m_LoadManagement.CurrentAssetItem.AssetItemUserLimitOut.Value,
                                                                        m_LoadManagement.CurrentAsset.PrimaryType.Value);

                        // Encode le MEDIA field current NEXT VERSION
                        _NewInfoPlayer.Field.Value = (uint)(m_OldPlayerStatus.MediaCurrent_Legacy - m_OldPlayerStatus.LSMOffsetTc);
                    }

                    // The player "MEDIA" out, always TOD
                    TimeCode _MediaOutTOD = new TimeCode(videoFormat),
                        _MediaOutUSR = new TimeCode(videoFormat);

                    _MediaOutTOD.FromUInt64ForOCX(m_OldPlayerStatus.MediaOut_TOD);
                    _MediaOutUSR.FromUInt64ForOCX(m_OldPlayerStatus.MediaOut_User);
                    m_OldMediaOut = new TimeCodeGlobalInfo(_MediaOutTOD, _MediaOutUSR, m_TCDisplayMode);

                    //Encode RemainingTimeType.Value RemainingTime.Value
                    if ((m_LoadManagement.CurrentAssetItem.Type.Value == AssetItemType.MEDIA && m_LoadManagement.CurrentAssetItem.LsmID.Value == 0))//Media ni sur VTR
                    {
                        if (!_NewInfoPlayer.InSetByUserTOD.IsNull && !_NewInfoPlayer.OutSetByUser.IsNull)
                        {
                            if (_NewInfoPlayer.Tc.Value.TOD.Value < _NewInfoPlayer.InSetByUserTOD.Value - 1)
                            {
                                _NewInfoPlayer.RemainingTimeType.Value = (byte)1; //REMAINING_IN
                                _NewInfoPlayer.RemainingTime.Value.SetVideoFormat(videoFormat);
                                _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)(_NewInfoPlayer.InSetByUserTOD.Value - _NewInfoPlayer.Tc.Value.TOD.Value));
                            }
                            else if (_NewInfoPlayer.Tc.Value.TOD.Value < _NewInfoPlayer.OutSetByUser.Value)
                            {
                                _NewInfoPlayer.RemainingTimeType.Value = (byte)2; //REMAINING_OUT
                                _NewInfoPlayer.RemainingTime.Value.SetVideoFormat(videoFormat);
                                _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)(_NewInfoPlayer.OutSetByUser.Value - _NewInfoPlayer.Tc.Value.TOD.Value));
                            }
                            else
                            {
                                _NewInfoPlayer.RemainingTimeType.Value = (byte)3;  // OUT_PASSED
                                _NewInfoPlayer.RemainingTime.Value.SetVideoFormat(videoFormat);
                                _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)(_NewInfoPlayer.Tc.Value.TOD.Value - _NewInfoPlayer.OutSetByUser.Value));
                            }
                        }
                        else if (!_NewInfoPlayer.InSetByUserTOD.IsNull)
                        {
                            if (_NewInfoPlayer.Tc.Value.TOD.Value < _NewInfoPlayer.InSetByUserTOD.Value)
                            {
                                _NewInfoPlayer.RemainingTimeType.Value = (byte)1; //REMAINING_IN
                                _NewInfoPlayer.RemainingTime.Value.SetVideoFormat(videoFormat);
                                _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)(_NewInfoPlayer.InSetByUserTOD.Value - _NewInfoPlayer.Tc.Value.TOD.Value));
                            }
                            else
                            {
                                _NewInfoPlayer.RemainingTimeType.Value = (byte)2; //REMAINING_OUT
                                _NewInfoPlayer.RemainingTime.Value.SetVideoFormat(videoFormat);
                                _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)(_NewInfoPlayer.Tc.Value.TOD.Value - _NewInfoPlayer.InSetByUserTOD.Value));
                            }
                        }
                        else if (!_NewInfoPlayer.OutSetByUser.IsNull)
                        {
                            if (_NewInfoPlayer.Tc.Value.TOD.Value < _NewInfoPlayer.OutSetByUser.Value)
                            {
                                _NewInfoPlayer.RemainingTimeType.Value = (byte)2; //REMAINING_OUT
                                _NewInfoPlayer.RemainingTime.Value.SetVideoFormat(videoFormat);
                                _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)(_NewInfoPlayer.OutSetByUser.Value - _NewInfoPlayer.Tc.Value.TOD.Value));
                                _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)(_NewInfoPlayer.OutSetByUser.Value - _NewInfoPlayer.Tc.Value.PrimaryTc.Value));
                            }
                            else
                            {
                                _NewInfoPlayer.RemainingTimeType.Value = (byte)3; // OUT_PASSED
                                _NewInfoPlayer.RemainingTime.Value.SetVideoFormat(videoFormat);
                                _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)(_NewInfoPlayer.Tc.Value.TOD.Value - _NewInfoPlayer.OutSetByUser.Value));
                            }
                        }
                        else // Dans le cas des source auto, quand on a pas de in out definit, le temps restant est donné par le TJ
                        {
                            _NewInfoPlayer.RemainingTimeType.Value = (byte)5; // TIME_JAM_CAPACITY
                            if (m_IsLive)
                            {
                                if ((UInt32)m_OldPlayerStatus.Train_capacity != UInt32.MaxValue)
                                {
                                    _NewInfoPlayer.RemainingTime.Value.SetVideoFormat(videoFormat);
                                    _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)m_OldPlayerStatus.Train_capacity);
                                }
                                else
                                    _NewInfoPlayer.RemainingTime.Value = TimeCode.Empty;
                            }
                            else
                            {
                                _NewInfoPlayer.RemainingTimeType.Value = (byte)2; //REMAINING_OUT
                                _NewInfoPlayer.RemainingTime.Value.SetVideoFormat(videoFormat);
                                _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)(_MediaOutTOD - _NewInfoPlayer.Tc.Value.TOD.Value));
                            }
                        }
                    }
                    else
                    {
                        if (_NewInfoPlayer.Tc.Value.TOD.Value < m_TCIn.TOD.Value - 1)
                        {
                            _NewInfoPlayer.RemainingTimeType.Value = (byte)1; //REMAINING_IN
                            _NewInfoPlayer.RemainingTime.Value.SetVideoFormat(videoFormat);
                            _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)(m_TCIn.TOD.Value - _NewInfoPlayer.Tc.Value.TOD.Value));
                        }
                        else if (m_TCOut.TOD.Value != TimeCode.Empty)
                        {
                            if (_NewInfoPlayer.Tc.Value.TOD.Value < m_TCOut.TOD.Value)
                            {
                                _NewInfoPlayer.RemainingTimeType.Value = (byte)2; //REMAINING_OUT
                                _NewInfoPlayer.RemainingTime.Value.SetVideoFormat(videoFormat);
                                _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)(m_TCOut.TOD.Value - _NewInfoPlayer.Tc.Value.TOD.Value));
                            }
                            else
                            {
                                _NewInfoPlayer.RemainingTimeType.Value = (byte)3; // OUT_PASSED
                                _NewInfoPlayer.RemainingTime.Value.SetVideoFormat(videoFormat);
                                _NewInfoPlayer.RemainingTime.Value.SetIRQ((uint)(_NewInfoPlayer.Tc.Value.TOD.Value - m_LoadManagement.CurrentAssetItem.AssetItemTodTCOut.Value));
                            }
                        }
                        else
                        {
                            _NewInfoPlayer.RemainingTimeType.Value = (byte)2; //REMAINING_OUT
                            _NewInfoPlayer.RemainingTime.Value = TimeCode.Empty;
                        }
                    }

                    switch (OCXState)
                    {
                        case Errors.PLAY_OK:
                        case Errors.PAUSE_OK:
                            // NextScore  UInt32      Current FIELD remain until next BORNE_INI or BORNE_OUT
                            break;
                        default:
                            // NextScore  UInt32      Unknown FIELD remain until next BORNE_INI or BORNE_OUT
                            break;
                    }

                    if (m_IsLive && _NewInfoPlayer.SpeedD.Value != 0 && (_NewInfoPlayer.SpeedN.Value != _NewInfoPlayer.SpeedD.Value))
                    {
                        m_IsLive = false;
                        this.RaiseStatePlayerChanged(enumStatePlayer.PLAYING_LIVE, enumStatePlayer.PLAYING_CLIP);
                    }

                    #endregion //InfoPlayer Status

                    #endregion //TC Management

                    #region Media Management

                    if (m_LoadManagement.CurrentAssetItem.Type.Value == AssetItemType.MEDIA)
                    {
                        _NewInfoPlayer.IdClip.Value = m_LoadManagement.CurrentAssetItem.GetIDLSMEx();

                        // Détermine l'id du clip du snapshot est le in out du clip en cours lui meme
                        if (_NewInfoPlayer.IdClip.Value.LsmID == (short)0)
                        {
                            if (m_IsLive)
                            {
                                m_SnapAssetItem = (int)m_LoadManagement.CurrentAssetItem.ID;
                                m_SnapTcTOD = m_OldTcTOD;
                                m_SnapTcUSR = m_OldTcUSR;
                            }
                        }
                    }
                    else
                    {
                        _NewInfoPlayer.IdClip.Value = new IDLSMEx();
                        _NewInfoPlayer.IdClip.Value.Camera.Value = 'A';
                        _NewInfoPlayer.IdClip.Value.LsmID.Value = (short)110;
                        _NewInfoPlayer.IdClip.Value.LsmSerialNum.Value = 16090;
                    }

                    #endregion //Media Management

                    #region SDI status

                    _NewInfoPlayer.VideoFormatTc.Value = (byte)GetVideoFormat();
                    _NewInfoPlayer.VideoFormatTcClip.Value = (byte)GetVideoFormat();

                    #endregion
                }
                else
                {
                    _NewInfoPlayer.InSetByUser.Value.SetIRQ(0);
                    _NewInfoPlayer.InSetByUserField.Value = 0xFFFFFFFF;
                    _NewInfoPlayer.IsTimeLine.Value = 0;

                    _NewInfoPlayer.OutSetByUser.Value.SetIRQ(0);
                    _NewInfoPlayer.OutSetByUserField.Value = 0xFFFFFFFF;

                    _NewInfoPlayer.IdClip.Value = new IDLSMEx();

                    switch (OCXState)
                    {
                        case Errors.PLAY_OK:
                        case Errors.PAUSE_OK:
                            //NextScore  UInt32      Current FIELD remain until next BORNE_INI or BORNE_OUT
                            break;
                        default:
                            //NextScore  UInt32      Unknown FIELD remain until next BORNE_INI or BORNE_OUT
                            break;
                    }

                    _NewInfoPlayer.SpeedN.Value = 0;
                    _NewInfoPlayer.SpeedN.Value = 0;
                    _NewInfoPlayer.VideoFormatTc.Value = 0;
                    _NewInfoPlayer.VideoFormatTcClip.Value = 0;
                }

                short NrmNumedit = 1, NrmDenedit = 1;
                if (m_LoadManagement.CurrentElemIDONAIR > 0)
                {
                    NrmDenedit = Math.Abs(_NewInfoPlayer.SpeedN.Value == 0
                       ? m_LoadManagement.CurrentPlaylistElem.SpeedD.Value
                       : _NewInfoPlayer.SpeedD.Value);
                    NrmNumedit = Math.Abs(_NewInfoPlayer.SpeedN.Value == 0
                       ? m_LoadManagement.CurrentPlaylistElem.SpeedN.Value
                       : _NewInfoPlayer.SpeedN.Value);

                    if (DiffModePlayer == enumDiffModePlayer.PLST_EDIT
                      && NrmDenedit <= 0 && m_PlaylistControler.PlaylistItem.ID.Value > 0)
                    {
                        PlaylistControler.CPlaylistControler.GetSpeedOfPreviousElem(m_PlaylistControler.PlaylistItem,
                            (PlaylistCtrlPlaylistElem)m_LoadManagement.CurrentPlaylistElem, out NrmDenedit, out NrmNumedit);
                    }
                }
                if (_NewInfoPlayer.Field.Value == 0)
                {
                    _NewInfoPlayer.TimeNextTransition.Value = 0;
                }
                else if (m_LoadManagement.CurrentAssetItem.ID.Value > 0)
                {
                    if (!m_LoadManagement.CurrentAssetItem.BorneOut.IsNull && m_LoadManagement.CurrentAssetItem.BorneOut.Value != 0 &&
                        !_NewInfoPlayer.Field.IsNull && NrmNumedit != 0 &&
                        _NewInfoPlayer.Field.Value <= m_LoadManagement.CurrentAssetItem.BorneOut.Value && m_LoadManagement.CurrentAssetItem.BorneOut.Value < 0xFFFFFFFF)
                    {
                        _NewInfoPlayer.TimeNextTransition.Value = (uint)((m_LoadManagement.CurrentAssetItem.BorneOut.Value - _NewInfoPlayer.Field.Value) * NrmDenedit / NrmNumedit);
                    }
                    else
                    {
                        _NewInfoPlayer.TimeNextTransition.Value = 0;
                    }
                }
                else if (m_LoadManagement.CurrentElemIDONAIR > 0)
                {
                    if (m_LoadManagement.CurrentPlaylistElem.IsVirtualClip == true
                     || m_LoadManagement.CurrentPlaylistElem.IsBlackClip.Value)
                    {
                        if (!m_LoadManagement.CurrentPlaylistElem.VideoBorneOut.IsNull && !m_LoadManagement.CurrentPlaylistElem.VideoBorneIn.IsNull && !_NewInfoPlayer.Field.IsNull &&
                          m_LoadManagement.CurrentPlaylistElem.VideoBorneOut.Value - m_LoadManagement.CurrentPlaylistElem.VideoBorneIn.Value >= _NewInfoPlayer.Field.Value && NrmNumedit != 0)
                        {
                            if (m_LoadManagement.CurrentPlaylistElem.VideoBorneOut.Value != 0xFFFFFFFF)
                            {
                                _NewInfoPlayer.TimeNextTransition.Value =
                                    (uint)((m_LoadManagement.CurrentPlaylistElem.VideoBorneOut.Value - m_LoadManagement.CurrentPlaylistElem.VideoBorneIn.Value - _NewInfoPlayer.Field.Value + 1) * NrmDenedit / NrmNumedit);
                            }
                            else
                                _NewInfoPlayer.TimeNextTransition.Value = 0;
                        }
                        else if (NrmNumedit != 0 && _NewInfoPlayer.Field.Value <= m_LoadManagement.CurrentPlaylistElem.VideoBorneOut.Value)
                            _NewInfoPlayer.TimeNextTransition.Value = (uint)((m_LoadManagement.CurrentPlaylistElem.VideoBorneOut.Value - _NewInfoPlayer.Field.Value + 1) * NrmDenedit / NrmNumedit);
                        else
                            _NewInfoPlayer.TimeNextTransition.Value = 0;
                    }
                }

                #region Notif in out
                try
                {
                    if (!m_OldInPoint.Equals(_NewInfoPlayer.InSetByUser.Value))
                    {
                        if (!_NewInfoPlayer.InSetByUser.Value.IsNull)
                        {
                            if (_NewInfoPlayer.InSetByUser.Value >= _NewInfoPlayer.OutSetByUser.Value && m_RefreshInfoPlay)//Assurer qu'on avait push l'info sur le player
                            {
                                ResetInOut(2);
                            }

                            if (m_OldPlayerStatus.ClipIn_TOD == 0)
                            {
                                if (m_LoadManagement.CurrentElemIDONAIR > 0)
                                {
                                    m_OldInPointInField = m_LoadManagement.CurrentAssetItem.BorneIn.Value;
                                }
                                else
                                {
                                    m_OldInPointInField = m_LoadManagement.CurrentAssetItem.ProtectIn.Value;
                                }
                            }
                            else
                            {
                                m_OldInPointInField = (uint)(m_OldPlayerStatus.ClipIn_Legacy - (uint)m_OldPlayerStatus.LSMOffsetTc);
                            }

                            _NewInfoPlayer.InSetByUserField.Value = m_OldInPointInField;
                        }
                        else
                        {
                            m_OldInPointInField = uint.MaxValue;
                            _NewInfoPlayer.InSetByUserField.Value = m_OldInPointInField;
                        }
                        m_OldInPoint = _NewInfoPlayer.InSetByUser.Value;

                        this.RaiseInSetByUser(m_OldInPoint);
                        this.RaiseInSetByUserInField(_NewInfoPlayer.InSetByUserField.Value);
                    }
                    if (!m_OldOutPoint.Equals(_NewInfoPlayer.OutSetByUser.Value))
                    {
                        if (!_NewInfoPlayer.OutSetByUser.Value.IsNull)
                        {
                            if (m_OldPlayerStatus.ClipOut_TOD == 0)
                            {
                                if (m_LoadManagement.CurrentElemIDONAIR > 0)
                                {
                                    m_OldOutPointInField = m_LoadManagement.CurrentAssetItem.BorneOut.Value;
                                }
                                else
                                {
                                    m_OldOutPointInField = m_LoadManagement.CurrentAssetItem.ProtectOut.Value;
                                }
                            }
                            else
                            {
                                m_OldOutPointInField = (uint)(m_OldPlayerStatus.ClipOut_Legacy - (uint)m_OldPlayerStatus.LSMOffsetTc);
                            }

                            _NewInfoPlayer.OutSetByUserField.Value = m_OldOutPointInField;
                            if (_NewInfoPlayer.InSetByUser.Value >= _NewInfoPlayer.OutSetByUser.Value && m_RefreshInfoPlay)//Assurer qu'on avait push l'info sur le player
                            {
                                ResetInOut(1);
                            }
                        }
                        else
                        {
                            m_OldOutPointInField = uint.MaxValue;
                            _NewInfoPlayer.OutSetByUserField.Value = m_OldOutPointInField;
                        }
                        m_OldOutPoint = _NewInfoPlayer.OutSetByUser.Value;

                        this.RaiseOutSetByUser(m_OldOutPoint);
                        this.RaiseOutSetByUserInField(_NewInfoPlayer.OutSetByUserField.Value);
                    }

                    if (m_RefreshInfoPlay)
                    {
                        m_InfoPlayUpToDate = true;
                    }
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
                #endregion
                m_OldInfoPlayer = _NewInfoPlayer;
                EndTime = DateTime.Now;
                if (this.m_ActivateFullLog)
                {
                    string msg = "After Asking GetInfoPlayer (" + m_OCXState.ToString() + ")---- Call Duration : "
                        + (EndTime - StartTime).TotalMilliseconds + "ms";
                    new MonitoringManager.Message(LogType.MON_INFO, DateTime.Now, msg, Color.White);
                    MonitorManager.Instance.SendMessage(this, msg);
                    Log.CLog.Log.AddLog(m_LogType, msg);
                }

                RefreshIDLsmFromInfoPlayer();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
            finally
            {
                try
                {
                    m_AskingForInfoPlayer = false;
                }
                catch (Exception Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
            }
        }
        #endregion
    }
}
