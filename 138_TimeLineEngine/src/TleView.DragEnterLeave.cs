/*
 * Decides whether the timeline view's render panel accepts an item dragged over it, and handles
 * mouse clicks on the track area of the right panel. DragEnter reads the first exchange object
 * from the drag data and checks the lock, channel, edit and replace modes and the full-track
 * state. For clips, playlist items and timeline elements it then builds a TleBlock, wraps it in
 * m_ActionObject and sets m_Action to DragAssetItem, so that later drag handling can place the
 * block. DragLeave clears those two fields and redraws. MouseDown toggles the full-track audio
 * overlay, the volume overlay or muting for the clicked track. Every handler returns early when
 * checkMouseState() is true and logs exceptions instead of letting them escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using TimeLineObjects;
using TleDataClasses;
using TimeLine;
using CLog = Log.CLog;
using UndoManager;
using RenlaNix;
using ErrorManager;
using String = System.String;
using TORVOLINMessageBox;
using UserManager;
using ScreenManager;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public partial class TleView : UserControl, ITimeLineChild, ITLEView
    {
        #region Drag & Drop

        /// <summary>
        /// Accepts a drag by setting e.Effect to All or refuses it with None. Some paths return or
        /// finish without touching e.Effect: the mouse-state check, a locked timeline, a channel
        /// that is not ready, a Playlist item and a PlaylistOnDitto item.
        /// </summary>
        private void panelRender_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // When checkMouseState() reports true, the whole drag-enter is ignored and neither
                // state nor e.Effect is changed.
                if (checkMouseState())
                {
                    return;
                }

                // A locked timeline or a channel that is not ready also leaves e.Effect untouched
                // and builds no action object.
                if (m_controller.ITimeLineController.isLocked() || !m_controller.ITimeLineController.HasChannelReady())
                    return;

                // Get CExchange object
                if (e.Data.GetDataPresent(typeof(CExchangeObjects)))
                {
                    // Only the first exchange object is examined, so a drag of several items is
                    // judged by its first element.
                    CExchangeObjects lstExchange = (CExchangeObjects)e.Data.GetData(typeof(CExchangeObjects));
                    CExchangeObject c = lstExchange[0];
                    CLog.Log.AddLog(m_LogType, "panelRender_DragEnter : c.Type = " + c.Type +
                                ", HasChannel = " + m_controller.ITimeLineController.HasChannel() +
                                ", IsEditMode = " + m_controller.TleModeManager.IsEditMode +
                                ", IsReplaceMode = " + m_controller.TleModeManager.IsReplaceMode +
                                ", FullTrack = " + m_FullTrack);

                    // Selected transitions mean trim mode is active, and it is left before any
                    // drag action object is built.
                    if (m_controller.TleModeManager.SelectedTransitions != null &&
                        m_controller.TleModeManager.SelectedTransitions.Length > 0)
                    {
                        m_controller.LeaveTrimMode();
                    }
                    // A playlist dragged while a channel exists only discards any pending action
                    // object; the effect is not set here.
                    if (c.Type == ExchangeObjectType.Playlist && m_controller.ITimeLineController.HasChannel())
                    {
                        m_ActionObject = null;
                    }
                    else if (c.Type == ExchangeObjectType.CAsset && m_controller.ITimeLineController.HasChannel()
                        && m_controller.TleModeManager.IsEditMode && !m_controller.TleModeManager.IsReplaceMode 
                        && m_FullTrack == -1 && m_model.TimeLine != null)
                    {
                        // Clip branch. It runs only in edit mode, outside replace mode, with no
                        // track in full-track mode (m_FullTrack is -1) and with a timeline loaded.
                        bool isFourEdit = false;
                        ushort tracks;
                        // The track count comes from the timeline item when one is attached.
                        // Otherwise ushort.MaxValue is passed to TleBlock.
                        if (((TimelineElem)c.Timeline_item) != null)
                        {
                            tracks = (ushort)((TimelineElem)c.Timeline_item).SourceTracks;
                        }
                        else
                        {
                            tracks = ushort.MaxValue;
                        }
                        // The asset's primary key is resolved to the on-air, primary, clip-type
                        // asset item ID, and the clip details are then fetched with that ID.
                        int id = m_controller.ITimeLineController.GetAssetItemIDFromAssetID(c.PrimaryKey, CIPRemoteConstants.Mode.eOnAir, CIPRemoteConstants.Role.ePrimary, CIPRemoteConstants.AssetItemType.eCLIP);
                        ClipInfo clipInfo = m_controller.ITimeLineController.GetClipInfo(id);

                        // Only on-air server clips with a non-zero LsmID are accepted. When
                        // clipInfo is null these checks are skipped.
                        if (clipInfo != null)
                        {
                            if (clipInfo.Type != CIPRemoteConstants.AssetItemType.eCLIP
                                || clipInfo.Mode != CIPRemoteConstants.Mode.eOnAir
                                || clipInfo.TypeMachine != CIPRemoteConstants.TypeMachine.eServer
                                || clipInfo.LsmID == 0)
                            {
                                e.Effect = DragDropEffects.None;
                                return;
                            }
                        }

                        // On a format mismatch the localized error has "%1" replaced by the clip's
                        // video format in parentheses, and the drag is refused.
                        if (clipInfo != null && !TleUtil.CheckFormats(clipInfo.VideoFormat, m_model.TimeLine.Format))
                        {
                            m_controller.ITimeLineController.SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_WRONGFORMAT").Replace("%1", "(" + clipInfo.VideoFormat + ")"));
                            e.Effect = DragDropEffects.None;
                            return;
                        }

                        TleBlock block;
                        // A clip with an empty TCOut skips the progressive rounding, the
                        // minimum-length check and the mark test, and gets a block with
                        // uint.MaxValue as its length argument.
                        if (clipInfo.TCOut == TimeCode.Empty)
                        {
                            isFourEdit = false;
                            block = new TleBlock(clipInfo, m_controller.ITimeLineController, m_model.TimeLine.Format, tracks, uint.MaxValue);
                        }
                        else
                        {
                            //Tenue2 : Convert clipinfo current timecode to IRQevenTC
                            m_controller.RoundTCForProgressiveMode(clipInfo);

                            // Length is TCOut minus TCIn, compared in IRQ units with the
                            // controller's minimum clip length. For example, a difference of 8
                            // against a minimum of 10 refuses the drop.
                            int actualLength = (int) (clipInfo.TCOut - clipInfo.TCIn);
                            if (clipInfo != null && actualLength < (int)TleController.MinClipLength.ToIRQ())
                            {
                                e.Effect = DragDropEffects.None;
                                return;
                            }

                            // Marks that satisfy HasMarks for the minimum clip length turn the
                            // drop into a four-point edit.
                            if (m_model.TimeLine.HasMarks(TleController.MinClipLength))
                            {
                                isFourEdit = true;
                            }
                            else
                            {
                                isFourEdit = false;
                            }

                            if (isFourEdit)
                            {
                                // In a four-point edit the block length is the mark span in IRQ
                                // units. With marks IN 100 and OUT 150, the length argument is the
                                // IRQ value of 50.
                                block = new TleBlock(clipInfo, m_controller.ITimeLineController, m_model.TimeLine.Format, tracks, TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC, m_model.TimeLine.MarkINTC).ToIRQ());
                                // IRQIn is reset to a fresh timecode in the timeline's format for
                                // the four-point case.
                                block.IRQIn = new TimeCode(m_model.TimeLine.Format);
                            }
                            else
                            {
                                block = new TleBlock(clipInfo, m_controller.ITimeLineController, m_model.TimeLine.Format, tracks, uint.MaxValue);
                            }
                        }
                        // The action object carries one magnet slot and a timecode list of the
                        // same length, 1, for the single dragged block. Clip drops are never
                        // three-point edits.
                        m_ActionObject = new TleActionObject(block);
                        m_ActionObject.ThreePtEdit = false;
                        m_ActionObject.FourPtEdit = isFourEdit;
                        m_ActionObject.ActionMagnet = new bool[1];
                        m_ActionObject.ActionTCList = new TimeCode[m_ActionObject.ActionMagnet.Length];

                        // DragAssetItem marks a drag as in progress. panelRender_DragLeave resets
                        // this field to None.
                        m_Action = TleAction.DragAssetItem;
                        e.Effect = DragDropEffects.All;
                    }
                    else if (c.Type == ExchangeObjectType.CPlayListItem && m_controller.ITimeLineController.HasChannel()
                        && m_controller.TleModeManager.IsEditMode && !m_controller.TleModeManager.IsReplaceMode
                        && m_FullTrack == -1 && m_model.TimeLine != null)
                    {
                        // Playlist-item branch. It has the same guards as the clip branch, but the
                        // clip is looked up directly by PrimaryKey, and rounding runs before the
                        // checks whatever TCOut holds.
                        bool isFourEdit = false;
                        ushort tracks;
                        if (((TimelineElem)c.Timeline_item) != null)
                        {
                            tracks = (ushort)((TimelineElem)c.Timeline_item).SourceTracks;
                        }
                        else
                        {
                            tracks = ushort.MaxValue;
                        }
                        // Unlike the clip branch, PrimaryKey here is passed straight to
                        // GetClipInfo without conversion to an asset item ID.
                        ClipInfo clipInfo = m_controller.ITimeLineController.GetClipInfo(c.PrimaryKey);

                        //Tenue2 : Convert clipinfo current timecode to IRQevenTC
                        m_controller.RoundTCForProgressiveMode(clipInfo);

                        if (clipInfo != null)
                        {
                            if (clipInfo.Type != CIPRemoteConstants.AssetItemType.eCLIP
                                || clipInfo.Mode != CIPRemoteConstants.Mode.eOnAir
                                || clipInfo.TypeMachine != CIPRemoteConstants.TypeMachine.eServer
                                || clipInfo.LsmID == 0)
                            {
                                e.Effect = DragDropEffects.None;
                                return;
                            }
                        }

                        if (clipInfo != null && !TleUtil.CheckFormats(clipInfo.VideoFormat, m_model.TimeLine.Format))
                        {
                            m_controller.ITimeLineController.SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_WRONGFORMAT").Replace("%1", "(" + clipInfo.VideoFormat + ")"));
                            e.Effect = DragDropEffects.None;
                            return;
                        }

                        // Here the minimum-length check runs unconditionally, including when TCOut
                        // is empty, whereas the clip branch skips it in that case.
                        int actualLength = (int)(clipInfo.TCOut - clipInfo.TCIn);
                        if (clipInfo != null && actualLength < (int)TleController.MinClipLength.ToIRQ())
                        {
                            e.Effect = DragDropEffects.None;
                            return;
                        }

                        // Marks that satisfy HasMarks make this a four-point edit, in the same way
                        // as the clip branch.
                        if (m_model.TimeLine.HasMarks(TleController.MinClipLength))
                        {
                            isFourEdit = true;
                        }
                        else
                        {
                            isFourEdit = false;
                        }

                        TimeCode AudioTCin;
                        TimeCode AudioTCout;

                        // Audio in and out timecodes are taken from the playlist element only when
                        // both primary values are present. Otherwise both are passed to TleBlock
                        // as null.
                        if (c.PlayListItem_item != null && ((PlaylistCtrlPlaylistElem)c.PlayListItem_item).AudioTCInPrimary != null && ((PlaylistCtrlPlaylistElem)c.PlayListItem_item).AudioTCOutPrimary != null)
                        {
                            AudioTCin = ((PlaylistCtrlPlaylistElem)c.PlayListItem_item).AudioTCInPrimary;
                            AudioTCout = ((PlaylistCtrlPlaylistElem)c.PlayListItem_item).AudioTCOutPrimary;
                        }
                        else
                        {
                            AudioTCin = null;
                            AudioTCout = null;
                        }

                        TleBlock block;
                        // The four-point path sizes the block from the mark span and resets IRQIn.
                        // Otherwise the length argument is uint.MaxValue.
                        if (isFourEdit)
                        {
                            block = new TleBlock(clipInfo, m_controller.ITimeLineController,
                                m_model.TimeLine.Format, tracks, TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC, m_model.TimeLine.MarkINTC).ToIRQ(), AudioTCin, AudioTCout);
                            block.IRQIn = new TimeCode(m_model.TimeLine.Format);
                        }
                        else
                        {
                            block = new TleBlock(clipInfo, m_controller.ITimeLineController, m_model.TimeLine.Format, tracks, uint.MaxValue, AudioTCin, AudioTCout);
                        }
                        // The action object is set up as in the clip branch: no three-point edit
                        // and a single magnet and timecode slot.
                        m_ActionObject = new TleActionObject(block);
                        m_ActionObject.ThreePtEdit = false;
                        m_ActionObject.FourPtEdit = isFourEdit;
                        m_ActionObject.ActionMagnet = new bool[1];
                        m_ActionObject.ActionTCList = new TimeCode[m_ActionObject.ActionMagnet.Length];

                        m_Action = TleAction.DragAssetItem;
                        e.Effect = DragDropEffects.All;
                    }
                    else if (c.Type == ExchangeObjectType.CTimeLine && m_controller.ITimeLineController.HasChannel()
                        && m_controller.TleModeManager.IsEditMode && !m_controller.TleModeManager.IsReplaceMode
                        && m_FullTrack == -1 && m_model.TimeLine != null)
                    {
                        // Timeline-element branch. It works out whether the drop is a four-point
                        // edit, a three-point edit or a plain insert, using the element's TCIn and
                        // TCOut, the marks and the now line.
                        bool isFourEdit = false;
                        bool isThreeEdit = false;

                        TimelineElem tliCurrent;

                        if (((TimelineElem)c.Timeline_item) != null)
                        {
                            // Work is done on the element returned by TleBlock.DuplicateElem,
                            // marked MOVED, rather than on c.Timeline_item itself.
                            tliCurrent = TleBlock.DuplicateElem((TimelineElem)c.Timeline_item);
                            tliCurrent.Status.Value = TimelineElemStatus.MOVED;
                            // The timecodes are logged here and again after adjustment, so both
                            // versions appear in the log.
                            CLog.Log.AddLog(m_LogType, "D&D BLOCK BEFORE- TCIN=" + tliCurrent.TCIn.Value + " TCOUT=" + tliCurrent.TCOut.Value);
                            //check if TC are correct
                            // -> ClipIdentification is not empty
                            // -> TC IN and TC OUT are not all empty
                            if (tliCurrent.ClipLouthID.IsNull || tliCurrent.ClipLouthID.Value == ""
                                || (tliCurrent.TypeMachine != CIPRemoteConstants.TypeMachine.eServer)
                                || (tliCurrent.TCIn.IsNull && tliCurrent.TCOut.IsNull))
                            {
                                // The drop is refused for an empty clip ID, a non-server machine,
                                // or an element whose TCIn and TCOut are both null.
                                e.Effect = DragDropEffects.None;
                                return;
                            }
                            //Tenue2 Convert Timecode to odd for not Progressive mode
                            if (tliCurrent.TCIn.Value.Parity)
                            {
                                // When Parity is set, TCIn moves forward one unit and TCOut moves
                                // back one, so the range only shrinks.
                                tliCurrent.TCIn.Value = tliCurrent.TCIn.Value + 1;
                            }

                            if (tliCurrent.TCOut.Value.Parity)
                            {
                                tliCurrent.TCOut.Value = tliCurrent.TCOut.Value - 1;
                            }
                            // The player's current timecode is used both for the format check and
                            // to fill timecodes when both are null. A null value skips the format
                            // check.
                            TimeCode playerCurrenttimecode = m_controller.ITimeLineController.getPlayerCurrentTc();

                            if (playerCurrenttimecode != null && !TleUtil.CheckFormats((byte)playerCurrenttimecode.VideoFormat, m_model.TimeLine.Format))
                            {
                                e.Effect = DragDropEffects.None;
                                return;
                            }

                            // Both timecodes present: the drop is refused when TimeCode.IsS(TCOut,
                            // TCIn) holds. Otherwise it becomes a four-point edit if marks exist,
                            // or else a plain insert subject to the minimum length.
                            if (!tliCurrent.TCOut.IsNull && !tliCurrent.TCIn.IsNull)
                            {
                                if (TimeCode.IsS(tliCurrent.TCOut, tliCurrent.TCIn))
                                {
                                    e.Effect = DragDropEffects.None;
                                    return;
                                }
                                // With valid marks the minimum-length check on the element is
                                // skipped, because the mark span defines the length.
                                if (m_model.TimeLine.HasMarks(TleController.MinClipLength))
                                {
                                    isFourEdit = true;
                                    e.Effect = DragDropEffects.All;
                                }
                                else
                                {
                                    // Same length rule as the other branches: the TCOut minus TCIn
                                    // difference must reach the minimum clip length in IRQ units.
                                    int actualLength = (int)(tliCurrent.TCOut.Value - tliCurrent.TCIn.Value);
                                    if (actualLength < (int)TleController.MinClipLength.ToIRQ())
                                    {
                                        e.Effect = DragDropEffects.None;
                                        return;
                                    }
                                    e.Effect = DragDropEffects.All;
                                    // With no marks and a long enough range, the element's own
                                    // timecodes are used as they stand.
                                    isThreeEdit = false;
                                }
                            }
                            else if (tliCurrent.TCOut.IsNull && tliCurrent.TCIn.IsNull)
                            {
                                //38366
                                long subMarkTC = m_model.TimeLine.MarkOUTTC - m_model.TimeLine.MarkINTC;
                                // Both timecodes null: the range is built around the player's
                                // current timecode from where the marks sit relative to the now
                                // line. Example: MarkIN equals now at 200, MarkOUT is 260 and the
                                // player is at 1000, giving 1000 to 1060.
                                if (m_model.TimeLine.HasMarks(TleController.MinClipLength) && m_model.TimeLine.MarkINTC == m_model.TimeLine.NowLineTC)
                                {
                                    // If the player timecode is null, both timecodes stay null and
                                    // isThreeEdit stays false, but the drop still goes ahead.
                                    if (playerCurrenttimecode != null)
                                    {
                                        tliCurrent.TCIn.Value = playerCurrenttimecode;
                                        tliCurrent.TCOut.Value = playerCurrenttimecode + subMarkTC;
                                        isThreeEdit = true;
                                    }

                                }
                                else if (m_model.TimeLine.HasMarks(TleController.MinClipLength) && m_model.TimeLine.MarkOUTTC == m_model.TimeLine.NowLineTC)
                                {
                                    // MarkOUT on the now line puts the span before the player.
                                    // With the same numbers the range is 940 to 1000.
                                    if (playerCurrenttimecode != null)
                                    {
                                        tliCurrent.TCIn.Value = playerCurrenttimecode - subMarkTC;
                                        tliCurrent.TCOut.Value = playerCurrenttimecode;
                                        isThreeEdit = true;
                                    }

                                }
                                else if (m_model.TimeLine.HasMarks(TleController.MinClipLength) && m_model.TimeLine.MarkINTC < m_model.TimeLine.NowLineTC && m_model.TimeLine.MarkOUTTC > m_model.TimeLine.NowLineTC)
                                {
                                    // Now line strictly between the marks keeps the same offsets
                                    // around the player. MarkIN 200, now 230 and MarkOUT 260 with
                                    // the player at 1000 give 970 to 1030.
                                    if (playerCurrenttimecode != null)
                                    {
                                        tliCurrent.TCIn.Value = playerCurrenttimecode - (m_model.TimeLine.NowLineTC - m_model.TimeLine.MarkINTC);
                                        tliCurrent.TCOut.Value = playerCurrenttimecode + (m_model.TimeLine.MarkOUTTC - m_model.TimeLine.NowLineTC);
                                        isThreeEdit = true;
                                    }

                                }
                                else
                                {
                                    // Without valid marks, or with the now line outside them, an
                                    // element with no timecodes cannot be placed.
                                    e.Effect = DragDropEffects.None;
                                    return;
                                }
                            }
                            else if (m_model.TimeLine.HasMarks(TleController.MinClipLength))
                            {
                                // Exactly one timecode missing with valid marks: the missing side
                                // is filled from the mark span. TCIn 500 with marks 100 to 150
                                // gives TCOut 550 before SetEven adjusts it.
                                if (tliCurrent.TCOut.IsNull)
                                {
                                    tliCurrent.TCOut.Value = TimeCode.AddTimeCode(tliCurrent.TCIn.Value, TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC, m_model.TimeLine.MarkINTC));
                                    m_model.SetEven(tliCurrent.TCOut.Value);
                                    if (tliCurrent.TCOut.Value > tliCurrent.ClipLimitOut)
                                    {
                                        // When the filled TCOut passes ClipLimitOut,
                                        // setTrainLouthId is called on the element.
                                        m_controller.ITimeLineController.setTrainLouthId(tliCurrent);
                                    }
                                    isThreeEdit = true;
                                }
                                else if (tliCurrent.TCIn.IsNull)
                                {
                                    // A missing TCIn is TCOut minus the mark span and is then
                                    // passed through SetEven. Falling below ClipLimitIn triggers
                                    // setTrainLouthId.
                                    tliCurrent.TCIn.Value = TimeCode.SubTimeCode(tliCurrent.TCOut.Value, TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC, m_model.TimeLine.MarkINTC));
                                    m_model.SetEven(tliCurrent.TCIn.Value);
                                    if (tliCurrent.TCIn.Value < tliCurrent.ClipLimitIn)
                                    {
                                        m_controller.ITimeLineController.setTrainLouthId(tliCurrent);
                                    }
                                    isThreeEdit = true;
                                }
                            }
                            else if (m_model.TimeLine.MarkINTC != null && m_model.TimeLine.MarkOUTTC == null && m_model.TimeLine.NowLineTC > (TimeCode)m_model.TimeLine.MarkINTC)
                            {
                                // Only MarkIN set with the now line after it: the span is the now
                                // line minus MarkIN. For example, MarkIN 100 and now 140 give a
                                // span of 40 added to TCIn.
                                if (tliCurrent.TCOut.IsNull)
                                {
                                    tliCurrent.TCOut.Value = TimeCode.AddTimeCode(tliCurrent.TCIn.Value, TimeCode.SubTimeCode(m_model.TimeLine.NowLineTC, m_model.TimeLine.MarkINTC));
                                    m_model.SetEven(tliCurrent.TCOut.Value);
                                    if (tliCurrent.TCOut.Value > tliCurrent.ClipLimitOut)
                                    {
                                        m_controller.ITimeLineController.setTrainLouthId(tliCurrent);
                                    }
                                    isThreeEdit = true;
                                }
                                else if (tliCurrent.TCIn.IsNull)
                                {
                                    tliCurrent.TCIn.Value = TimeCode.SubTimeCode(tliCurrent.TCOut.Value, TimeCode.SubTimeCode(m_model.TimeLine.NowLineTC, m_model.TimeLine.MarkINTC));
                                    m_model.SetEven(tliCurrent.TCIn.Value);
                                    if (tliCurrent.TCIn.Value < tliCurrent.ClipLimitIn)
                                    {
                                        m_controller.ITimeLineController.setTrainLouthId(tliCurrent);
                                    }
                                    isThreeEdit = true;
                                }
                            }
                            else if (m_model.TimeLine.MarkOUTTC != null && m_model.TimeLine.MarkINTC == null && m_model.TimeLine.NowLineTC < (TimeCode)m_model.TimeLine.MarkOUTTC)
                            {
                                // Only MarkOUT set with the now line before it: the span is
                                // MarkOUT minus the now line. For example, now 100 and MarkOUT 130
                                // give a span of 30.
                                if (tliCurrent.TCOut.IsNull)
                                {
                                    tliCurrent.TCOut.Value = TimeCode.AddTimeCode(tliCurrent.TCIn.Value, TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC, m_model.TimeLine.NowLineTC));
                                    m_model.SetEven(tliCurrent.TCOut.Value);
                                    if (tliCurrent.TCOut.Value > tliCurrent.ClipLimitOut)
                                    {
                                        m_controller.ITimeLineController.setTrainLouthId(tliCurrent);
                                    }
                                    isThreeEdit = true;
                                }
                                else if (tliCurrent.TCIn.IsNull)
                                {
                                    tliCurrent.TCIn.Value = TimeCode.SubTimeCode(tliCurrent.TCOut.Value, TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC, m_model.TimeLine.NowLineTC));
                                    m_model.SetEven(tliCurrent.TCIn.Value);
                                    if (tliCurrent.TCIn.Value < tliCurrent.ClipLimitIn)
                                    {
                                        m_controller.ITimeLineController.setTrainLouthId(tliCurrent);
                                    }
                                    isThreeEdit = true;
                                }
                            }
                            else
                            {
                                // In the remaining cases, marks that are too small for the minimum
                                // clip length refuse the drop.
                                if (m_model.TimeLine.HasMarksTooSmall(TleController.MinClipLength))
                                {
                                    e.Effect = DragDropEffects.None;
                                    return;
                                }
                                // The only case still accepted is an APPENDED element with an
                                // empty TCOut, which is treated as an append with no three- or
                                // four-point edit.
                                if (tliCurrent.DiffStatus.Value == TimelineElemStatus.APPENDED && tliCurrent.TCOut.Value == TimeCode.Empty)
                                {
                                    //append
                                    isFourEdit = false;
                                }
                                else
                                {
                                    e.Effect = DragDropEffects.None;
                                    return;
                                }

                            }

                            CLog.Log.AddLog(m_LogType, "D&D BLOCK AFTER- TCIN=" + tliCurrent.TCIn.Value + " TCOUT=" + tliCurrent.TCOut.Value);

                            TleBlock block = null;
                            if (isFourEdit)
                            {
                                // Timeline-element blocks are built from the element itself, with
                                // a null controller and 0 tracks, unlike the clip and
                                // playlist-item branches.
                                block = new TleBlock(tliCurrent, m_model.TimeLine.Format, null, 0, TimeCode.SubTimeCode(m_model.TimeLine.MarkOUTTC, m_model.TimeLine.MarkINTC).ToIRQ());
                                block.IRQIn = new TimeCode(m_model.TimeLine.Format);
                            }
                            else
                            {
                                block = new TleBlock(tliCurrent, m_model.TimeLine.Format, null, 0, uint.MaxValue);
                                // An APPENDED element also has its IRQIn reset to a fresh timecode
                                // in the timeline's format.
                                if (block.Elem.DiffStatus.Value == TimelineElemStatus.APPENDED)
                                {
                                    block.IRQIn = new TimeCode(m_model.TimeLine.Format);
                                }
                            }

                            m_ActionObject = new TleActionObject(block);
                            // Only this branch can set ThreePtEdit, and it does so when one of the
                            // fill-in paths above computed a timecode.
                            m_ActionObject.ThreePtEdit = isThreeEdit;
                            m_ActionObject.FourPtEdit = isFourEdit;
                            m_ActionObject.ActionMagnet = new bool[1];
                            m_ActionObject.ActionTCList = new TimeCode[m_ActionObject.ActionMagnet.Length];

                            m_Action = TleAction.DragAssetItem;
                            e.Effect = DragDropEffects.All;
                        }
                        else
                        {

                            // With no timeline item attached there is nothing to build, so the
                            // drag is refused.
                            e.Effect = DragDropEffects.None;
                        }


                    }
                    else if (c.Type == ExchangeObjectType.CManagedClip)
                    {
                        // Managed clips are accepted without building an action object or changing
                        // m_Action.
                        e.Effect = DragDropEffects.All;
                    }
                    else if (c.Type == ExchangeObjectType.PlaylistOnDitto)
                    {
                        // For PlaylistOnDitto only m_DDPlaylistAllowed is updated, true when the
                        // playlist is not offline. e.Effect is not set on this path.
                        if (!TimeLineDBManager.TimeLineDBMgr.isPlaylistOffline(c.PrimaryKey))
                            m_DDPlaylistAllowed = true;
                        else
                            m_DDPlaylistAllowed = false;
                    }
                    else
                        e.Effect = DragDropEffects.None;

                }
                else
                {
                    // Drag data that does not carry CExchangeObjects is refused.
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged only. e.Effect and the action fields keep whatever was
                // assigned before the failure.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Cancels a drag over the panel. It resets m_Action and m_ActionObject, which DragEnter
        /// set, then redraws and renders without the dragged block.
        /// </summary>
        private void panelRender_DragLeave(object sender, EventArgs e)
        {
            try
            {
                if (checkMouseState())
                    return;
                m_Action = TleAction.None;
                // The cursor is restored only when the mouse is not locked.
                if (!m_LockMouse)
                    Cursor = Cursors.Default;

                m_ActionObject = null;

                // Timeline, tracks and effects are redrawn before Render so that the rendered
                // frame no longer shows the drag preview.
                RedrawTimeLineAndTracks();
                RedrawEffects();

                Render();
                // Without a border the control raises its click notification on leave as well.
                if (!m_withBorder)
                    RaiseControlClick();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Mouse Events

        /// <summary>
        /// Only the middle track zone reacts. The timeline strip with the upper selection box, and
        /// the stake strip with the lower selection box, are ignored.
        /// </summary>
        private void panelRight_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (checkMouseState())
                {
                    return;
                }
                if (m_model.TimeLine == null)
                {
                    return;
                }
                // Zone test by Y: up to the timeline height plus the upper selection-box height is
                // the top zone; from the total height minus the lower selection-box height
                // downward is the stake zone.
                if (e.Location.Y <= m_TleGraphics.TLHeight + m_TleGraphics.SelectionBoxZoneUpperHeight)
                {
                    //timeline part and selection box
                }
                else if (e.Location.Y >= m_TleGraphics.TotalHeight - m_TleGraphics.SelectionBoxZoneLowerHeight)
                {
                    //stake part
                }
                else
                {
                    //track part
                    if (m_Action == TleAction.None && !m_controller.TleModeManager.IsReplaceMode)
                    {
                        // Clicks in the track zone are handled only with no drag or other action
                        // in progress and outside replace mode, and they first leave trim mode.
                        Controller.LeaveTrimMode();
                        TimeCode tc;
                        int track;
                        // The screen point is converted to a timecode and a track index. Only left
                        // clicks on an index inside the track list continue.
                        m_TleZoom.ScreenToWorld(e.X, e.Y, out tc, out track);
                        if (e.Button == MouseButtons.Left && track >= 0 &&
                            track < m_model.TimeLine.TrackList.Count)
                        {
                            // Player tracks have no FullAudio, FullVolume or Mute buttons handled
                            // here.
                            if (m_model.TimeLine.TrackList[track].Type != TleTrackType.Player)
                            {
                                // The FullAudio button toggles: clicking it again on the track
                                // already full in Full mode leaves full-track mode. Otherwise the
                                // selection is cleared and the swap overlay is shown with the
                                // track label.
                                if (m_TleGraphics.IsPointInRect(e.Location, m_TleGraphics.GetButtonRect(TimeLineIcons.FullAudio, m_TleGraphics.GetTrackOriginFromTrack(track))))
                                {
                                    if (m_FullTrack == track && m_FullTrackMode == TleFullTrackMode.Full)
                                    {
                                        //leave full track mode
                                        m_FullTrack = -1;
                                        SetLeftPanelOverlay(null, "", false);
                                    }
                                    else
                                    {
                                        //go in full track mode
                                        PerformClearSelectedAndRefresh();
                                        m_FullTrack = track;
                                        m_FullTrackMode = TleFullTrackMode.Full;
                                        SetLeftPanelOverlay(pnlSwap,
                                                            m_model.TimeLine.TrackList[track].Label, true);
                                    }
                                }
                                else if (m_TleGraphics.IsPointInRect(e.Location, m_TleGraphics.GetButtonRect(TimeLineIcons.FullVolume, m_TleGraphics.GetTrackOriginFromTrack(track))))
                                {
                                    // The FullVolume button works the same way for VolumeSetup
                                    // mode, and it also loads that track's audio levels when
                                    // entering.
                                    if (m_FullTrack == track && m_FullTrackMode == TleFullTrackMode.VolumeSetup)
                                    {
                                        //leave full track mode
                                        m_FullTrack = -1;
                                        SetLeftPanelOverlay(null, "", false);
                                    }
                                    else
                                    {
                                        //go in full track mode
                                        PerformClearSelectedAndRefresh();
                                        m_FullTrack = track;
                                        m_FullTrackMode = TleFullTrackMode.VolumeSetup;
                                        SetLeftPanelOverlay(pnlVolume,
                                                            m_model.TimeLine.TrackList[track].Label, true);
                                        SetAudioLevelsTrackMode(track);
                                    }
                                }
                                else if (m_TleGraphics.IsPointInRect(e.Location, m_TleGraphics.GetButtonRect(TimeLineIcons.Mute, m_TleGraphics.GetTrackOriginFromTrack(track))))
                                {
                                    // Mute flips the track's flag and sends the new state with a
                                    // bit mask for that track. Track 3 gives 1 << 3, which is 8.
                                    if (m_model.TimeLine.TrackList[track].Muted)
                                    {
                                        m_model.TimeLine.TrackList[track].Muted = false;
                                        m_controller.ITimeLineController.MuteTrack(false, (short)(1 << track));
                                    }
                                    else
                                    {
                                        m_model.TimeLine.TrackList[track].Muted = true;
                                        m_controller.ITimeLineController.MuteTrack(true, (short)(1 << track));
                                    }
                                }

                                // The timeline, right panel and render are refreshed after any
                                // left click on a non-player track, even when no button was hit.
                                RedrawTimeLineAndTracks();
                                RedrawRightPanel();
                                Render();
                            }

                        }
                    }
                }
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Both numeric controls get their Tag set to true on every exit path, including
                // early returns and exceptions.
                numMin.Tag = true;
                numMax.Tag = true;
            }
        }
        #endregion
    }
}
