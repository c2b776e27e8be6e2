/*
 * Adapts one player of a CRollControler to the IChannelView callback interface, ignoring nearly
 * every notification and passing on only capacity, first clip-ID, linked-channel, lock and
 * loop-mode changes. Most forwarding handlers first look up which CPlayerControler key this view
 * is stored under in the controller's m_PlayerControlerViews dictionary, by scanning for an entry
 * whose value is this very instance. They then call the matching controller method with that key
 * and the player index given at construction. Until the view is present as a value in that
 * dictionary, those handlers do nothing. Exceptions in forwarding handlers are caught and logged,
 * never rethrown to the caller.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TimeCodeGlobalInfo = IpdDataObject.TimeCodeGlobalInfo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using RenlaNix;
using PlayerControler;
using IpdDataObject;
using CLog = Log.CLog;

namespace RollControler
{
    /// <summary>
    /// A view that holds no UI of its own: its only job is to route selected player events back to
    /// the owning controller, tagged with the player index.
    /// </summary>
    public class CChannelView : IChannelView
    {
        /// <summary>
        /// Controller that receives forwarded events and owns the dictionary searched by the
        /// handlers; it is dereferenced without a null check, so a null here surfaces as a logged
        /// exception in each handler.
        /// </summary>
        CRollControler m_rollCtrl = null;
        /// <summary>
        /// Player index passed unchanged with every forwarded call; it is not checked here, so any
        /// range rule belongs to the controller.
        /// </summary>
        int m_IndexPLayer;
        public CChannelView(CRollControler _rollCtrl, int _indexPlayer)
        {
            m_rollCtrl = _rollCtrl;
            m_IndexPLayer = _indexPlayer;
        }

        /// <summary>
        /// Always reports ddcNONE, so this view never takes part as a drag-and-drop component.
        /// </summary>
        public DragDropComponent DragDropComponent
        {
            get { return DragDropComponent.ddcNONE; }
        }

        /// <summary>
        /// This handler and every other one whose body is only a nothing comment ignore the
        /// notification; only handlers that call m_rollCtrl have any effect.
        /// </summary>
        public void CurrentElemIDONAIRChanged(int _PlaylistElemID)
        {
            //nothing
        }

        public void NextElemIDChanged(int _PlaylistElemID)
        {
            //nothing
        }

        public void ElemPlsABRollUpdated(int _PlaylistElemID)
        {
            //nothing
        }

        public void ActivateViewPlayer()
        {
            //nothing
        }

        public void AsRunLogSatusChanged(byte _AsRunLogStatus)
        {
            //nothing
        }

        public void BorneInChanged(uint _Fields)
        {
            //nothing
        }

        public void BorneOutChanged(uint _Fields)
        {
            //nothing
        }

        /// <summary>
        /// Forwards the remaining capacity time code and its type byte to the controller, together
        /// with the key this view is registered under and its player index.
        /// </summary>
        public void CapacityChanged(TimeCode _Tc, byte _RemainingType)
        {
            try
            {
                // ContainsValue returns early when the view is not registered, so no call reaches
                // the controller; the check and the following scan each walk the dictionary,
                // costing two passes in the worst case.
                if (m_rollCtrl.m_PlayerControlerViews.ContainsValue(this))
                {
                    // Reverse lookup from value to key. Because of the break, if the same view
                    // were stored under two keys, only the first key met in enumeration order
                    // would get the call.
                    IEnumerator<KeyValuePair<CPlayerControler, CChannelView>> enumerator = m_rollCtrl.m_PlayerControlerViews.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current.Value == this)
                        {
                            m_rollCtrl.CapacityChanged(enumerator.Current.Key, m_IndexPLayer, _Tc, _RemainingType);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every caught exception is logged under the same static log type and swallowed,
                // so the notifying code never sees a failure from this view.
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void ChangeLoopButtonState(bool _State)
        {
            //nothing
        }

        public void ClearAllPopupLinkedClip()
        {
            //nothing
        }

        public void ClearAllPopupTrain()
        {
            //nothing
        }

        /// <summary>
        /// Starts true and is cleared by the first ClipIDChanged that finds this view registered;
        /// the shown code never sets it back, so the link notification from that path fires at most
        /// once per instance.
        /// </summary>
        bool m_FirstInfoPlayReceived = true;
        /// <summary>
        /// The clip ID and machine number are ignored; the call only serves as a first sign that
        /// the player is sending play information.
        /// </summary>
        public void ClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
            try
            {
                if (m_rollCtrl.m_PlayerControlerViews.ContainsValue(this))
                {
                    IEnumerator<KeyValuePair<CPlayerControler, CChannelView>> enumerator = m_rollCtrl.m_PlayerControlerViews.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current.Value == this)
                        {
                            // Example: clip IDs A then B arrive while registered. A finds the flag
                            // true, clears it and notifies the controller; B finds it false and
                            // only breaks. If A arrives before registration, the flag stays true
                            // and B triggers the notification instead.
                            if (m_FirstInfoPlayReceived)
                            {
                                m_FirstInfoPlayReceived = false;
                                // Reuses the same controller entry point as the
                                // LinkedChannelChanged handler, so the first clip ID counts as a
                                // linked-channel change.
                                m_rollCtrl.LinkedChannelChanged(enumerator.Current.Key, m_IndexPLayer);
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        public void ClipIPInfoChanged(CClipIPInfos _ClipIPInfo)
        {
            //nothing
        }

        public void ClipNameChanged(string _ClipName)
        {
            //nothing
        }

        public void ClipProtectedStatusChanged(short _protectedStatus)
        {
            //nothing
        }

        public void ConfigChanged(bool _State)
        {
            //nothing
        }

        public void DiffModePlayerChanged(enumDiffModePlayer _NewState)
        {
            //nothing
        }

        public void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
            //nothing
        }

        public void EmptyGridGC()
        {
            //nothing
        }

        public void EnableMenu(bool _Sate)
        {
            //nothing
        }

        public void EndCueDurationChanged(ushort _duration)
        {
            //nothing
        }

        public void EndCueStateChanged(byte _status)
        {
            //nothing
        }

        public void FillGridGC(ArrayList _aCh, CChannelInfos _DDChannel, int _group)
        {
            //nothing
        }

        public void GangButtonChange(bool _State)
        {
            //nothing
        }

        public void HighlightCurrentChannel(CChannelInfos _CurrentChannel)
        {
            //nothing
        }

        public void ImgModeChanged(CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
            //nothing
        }

        public void LatestCreatedClipChanged(CClipSummary _LatestClip)
        {
            //nothing
        }

        public void LimitInChanged(TimeCode _Value, byte _VideoFormat)
        {
            //nothing
        }

        public void LimitOutChanged(TimeCode _Value, byte _VideoFormat)
        {
            //nothing
        }

        public void LinkToPlaylistFromPlayerControler(int _plID)
        {
            //nothing
        }

        /// <summary>
        /// Unlike the clip-ID path, this forwards on every call, with no once-only flag.
        /// </summary>
        public void LinkedChannelChanged()
        {
            try
            {
                if (m_rollCtrl.m_PlayerControlerViews.ContainsValue(this))
                {
                    IEnumerator<KeyValuePair<CPlayerControler, CChannelView>> enumerator = m_rollCtrl.m_PlayerControlerViews.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current.Value == this)
                        {
                            m_rollCtrl.LinkedChannelChanged(enumerator.Current.Key, m_IndexPLayer);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void LiveTrainChanged(string _TrainName)
        {
            //nothing
        }

        /// <summary>
        /// Passes the new lock type to the controller with this view's key and player index, using
        /// the same lookup and logging pattern as the capacity handler.
        /// </summary>
        public void LockChanged(LockType _LockType)
        {
            try
            {
                if (m_rollCtrl.m_PlayerControlerViews.ContainsValue(this))
                {
                    IEnumerator<KeyValuePair<CPlayerControler, CChannelView>> enumerator = m_rollCtrl.m_PlayerControlerViews.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current.Value == this)
                        {
                            m_rollCtrl.LockChanged(enumerator.Current.Key, m_IndexPLayer, _LockType);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// The loop mode value is ignored and no key lookup is done: the controller rechecks
        /// looping itself, even when this view is not in the dictionary.
        /// </summary>
        public void LoopModeChanged(byte _LoopMode)
        {
            try
            {
                m_rollCtrl.CheckLoopOnCanal();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void MakeClipApplied()
        {
            //nothing
        }

        public void MemoryFieldInChanged(uint _Fields, byte _VideoFormat)
        {
            //nothing
        }

        public void MemoryFieldOutChanged(uint _Fields, byte _VideoFormat)
        {
            //nothing
        }

        public void MemoryTCInChanged(TimeCode _Value, byte _VideoFormat)
        {
            //nothing
        }

        public void MemoryTCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
            //nothing
        }

        public void MessageBoxShowError(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon)
        {
            //nothing
        }

        public void MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton)
        {
            //nothing
        }

        public void MessageBoxShowWarning(string _texte, string _caption)
        {
            //nothing
        }

        public void NextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
            //nothing
        }

        public void OnAirStatusChanged(bool _IsChannelOnAir)
        {
            //nothing
        }

        public void PGMPRVMode(bool _State)
        {
            //nothing
        }

        public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
        {
            //nothing
        }

        /// <summary>
        /// Player state and speed changes are dropped, so the controller learns nothing about
        /// playback from this view.
        /// </summary>
        public void PlayerStateChanged(enumStatePlayer _State, InfoPlayer _InfoPlayer)
        {
            //nothing
        }

        public void PopupLinkedClip(IDLSMEx _IDLsm, string _MenuItem, int _nbitem)
        {
            //nothing
        }

        public void PopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem)
        {
            //nothing
        }

        public void PopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem)
        {
            //nothing
        }

        public void PostRollDurationChanged(ushort _duration)
        {
            //nothing
        }

        public void PostRollPlayingSatusChanged(byte _PostRollPlaying)
        {
            //nothing
        }

        public void PostRollStateChanged(byte _status)
        {
            //nothing
        }

        public void ProtectInChanged(uint _Fields)
        {
            //nothing
        }

        public void ProtectOutChanged(uint _Fields)
        {
            //nothing
        }

        public void RecStatusChanged(byte _StatusRec)
        {
            //nothing
        }

        public void SecondControlActif()
        {
            //nothing
        }

        public void ShowGangedChannels(bool _bShow)
        {
            //nothing
        }

        public void ShuttlePro(bool _ShuttleProState)
        {
            //nothing
        }

        public void SpeedChanged(enumStatePlayer _State, int _SpeedN, int _SpeedD)
        {
            //nothing
        }

        public void SpeedFFLabelChanged(string _Speed)
        {
            //nothing
        }

        public void SpeedFRLabelChanged(string _Speed)
        {
            //nothing
        }

        public void TCInChanged(TimeCode _Value, byte _VideoFormat)
        {
            //nothing
        }

        public void TCOutChanged(TimeCode _Value, byte _VideoFormat)
        {
            //nothing
        }

        public void TimeCodeChanged(TimeCodeGlobalInfo _Tc)
        {
            //nothing
        }

        public void TimeCodeInFieldChanged(uint _Fields)
        {
            //nothing
        }

        public void UpdateElemPL(TimeCode _tcIn, TimeCode _tcOut)
        {
            //nothing
        }

        public void UpdateGC_Infos(List<CChannelInfos> _lChInfos)
        {
            //nothing
        }

        public void VideoFormatChanged(byte _VideoFormat)
        {
            //nothing
        }

        /// <summary>
        /// Log type passed to CLog for every exception caught in this class; being static, all
        /// instances share it.
        /// </summary>
        static int m_LogType = 188;
    }
}
