/*
 * Stateless helpers for timeline data. They pack a timeline and track number into one LSM track
 * number, deep-copy an ILogicDataTimelineElem, and supply comparison methods for List.Sort on
 * blocks, elements and tags. Every method catches all exceptions and returns 0 or null, so a
 * failure shows up as an equal comparison or a missing copy rather than an exception.
 * DuplicateElem reuses the tag comparison, reached through LogicStatic.Instance.TleBlock, to keep
 * each copied tag list in offset order.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Classe permettant de gérer les actions sur les LogicDataTimelineElem utilisé dans des LogicTimeline
    /// </summary>
    class TleBlockStatic : ILogicTleBlockStatic
    {
        #region Methods

        /// <summary>
        /// Construit le tracknum du LSM a partir du timeline, et de la track.
        /// </summary>
        public ushort BuildLsmTrackNum(int _TimeLineNum, int _TrackNumber)
        {
            try
            {
                // The track goes in the thousands and the timeline in the units: track 2, timeline
                // 5 gives 2*1000+5 = 2005. The two stay separable only while the timeline number
                // is below 1000, since track 1 timeline 1000 and track 2 timeline 0 both give
                // 2000.
                return (ushort)((_TrackNumber * 1000) + _TimeLineNum);
            }
            catch { }
            // Reached only if the computation throws; the caller then gets 0.
            return 0;
        }

        /// <summary>
        /// Duplique un LogicDataTimelineElem
        /// </summary>
        public ILogicDataTimelineElem DuplicateElem(ILogicDataTimelineElem _elem)
        {
            try
            {
                // The factory returns a blank element, and each step below writes into one of its
                // existing holders rather than replacing it. If a holder were missing, the
                // exception would end the copy and the method would return null.
                ILogicDataTimelineElem toReturn = LogicFactory.Instance.CreateILogicDataTimelineElem("CreateElem");

                #region ID ( ElemID )
                // The ID is copied as is, so the duplicate carries the same element ID as the
                // source.
                toReturn.ID.Value = _elem.ID.Value;
                #endregion

                #region BackColor
                toReturn.BackColor = _elem.BackColor;
                #endregion

                #region Black
                toReturn.Black.Value = _elem.Black;
                #endregion

                #region TCIn
                // Timecodes are cloned rather than shared, so later edits to the duplicate's
                // timecodes leave the source untouched. A null holder or null value leaves the
                // factory's value in place.
                if (_elem.TCIn != null && _elem.TCIn.Value != null)
                    toReturn.TCIn.Value = (TimeCode)_elem.TCIn.Value.Clone();
                #endregion

                #region TCOut
                if (_elem.TCOut != null && _elem.TCOut.Value != null)
                    toReturn.TCOut.Value = (TimeCode)_elem.TCOut.Value.Clone();
                #endregion

                #region FieldShortIn
                // Plain values are copied only when the source holder exists; otherwise the target
                // keeps what the factory set.
                if (_elem.FieldShortIn != null)
                    toReturn.FieldShortIn.Value = _elem.FieldShortIn.Value;
                #endregion

                #region FieldShortOut
                if (_elem.FieldShortOut != null)
                    toReturn.FieldShortOut.Value = _elem.FieldShortOut.Value;
                #endregion

                #region ClipName
                if (_elem.ClipName != null)
                    toReturn.ClipName.Value = _elem.ClipName.Value;
                #endregion

                #region VarID
                if (_elem.VarID != null)
                    toReturn.VarID.Value = _elem.VarID.Value;
                #endregion

                #region ClipID
                // ClipID and MediaItemID are cast to int before being stored in the target
                // holders.
                toReturn.ClipID.Value = (int)_elem.ClipID;
                #endregion

                #region MediaItemID
                toReturn.MediaItemID.Value = (int)_elem.MediaItemID;
                #endregion

                #region ClipLouthID
                toReturn.ClipLouthID.Value = _elem.ClipLouthID.Value;
                #endregion

                #region LsmID
                toReturn.LsmID.Value = _elem.LsmID.Value;
                #endregion

                #region ClipLimitIn
                // Both the holder and the inner Value are tested for null, as for TCIn.
                if (_elem.ClipLimitIn != null && _elem.ClipLimitIn.Value != null)
                    toReturn.ClipLimitIn.Value = (TimeCode)_elem.ClipLimitIn.Value.Clone();
                #endregion

                #region ClipLimitOut
                if (_elem.ClipLimitOut != null && _elem.ClipLimitOut.Value != null)
                    toReturn.ClipLimitOut.Value = (TimeCode)_elem.ClipLimitOut.Value.Clone();
                #endregion

                #region ClipProtectIn
                toReturn.ClipProtectIn.Value = _elem.ClipProtectIn.Value;
                #endregion

                #region ClipTCIn
                if (_elem.ClipTCIn != null && _elem.ClipTCIn.Value != null)
                    toReturn.ClipTCIn.Value = (TimeCode)_elem.ClipTCIn.Value.Clone();
                #endregion

                #region ClipTCOut
                if (_elem.ClipTCOut != null && _elem.ClipTCOut.Value != null)
                    toReturn.ClipTCOut.Value = (TimeCode)_elem.ClipTCOut.Value.Clone();
                #endregion

                #region ElemLabel
                toReturn.ElemLabel.Value = _elem.ElemLabel;
                #endregion

                #region ForeColor
                toReturn.ForeColor = _elem.ForeColor;
                #endregion

                #region Synchro
                toReturn.Synchro.Value = _elem.Synchro.Value;
                #endregion

                #region TcTypeTransmitted
                toReturn.TcTypeTransmitted.Value = _elem.TcTypeTransmitted.Value;
                #endregion

                #region LsmElemNum
                toReturn.LsmElemNum.Value = _elem.LsmElemNum.Value;
                #endregion

                #region Muted
                toReturn.Muted.Value = _elem.Muted;
                #endregion

                #region SpeedD
                toReturn.SpeedD.Value = _elem.SpeedD.Value;
                #endregion

                #region SpeedN
                toReturn.SpeedN.Value = _elem.SpeedN.Value;
                #endregion

                #region NbChannelAV
                // The source value is cast to CIPRemoteConstants.AssetItemSLSMType to match the
                // target holder.
                toReturn.NbChannelAV.Value = (CIPRemoteConstants.AssetItemSLSMType)_elem.NbChannelAV;
                #endregion

                #region TypeMachine
                toReturn.TypeMachine = _elem.TypeMachine;
                #endregion

                #region UserType
                // A null UserType on the source becomes 0 on the copy instead of staying null.
                if (_elem.UserType.IsNull)
                    toReturn.UserType.Value = 0;
                else
                    toReturn.UserType.Value = _elem.UserType.Value;
                #endregion

                #region Tags
                // Each tag list is rebuilt as a new list of cloned tags, so the copy shares no tag
                // objects with the source, and is then sorted ascending by Offset. A null list
                // stays null rather than becoming empty. The same pattern repeats for the four tag
                // lists that follow.
                if (_elem.TagsSwap != null)
                {
                    toReturn.TagsSwap = new List<ILogicDataTimelineTag>();
                    foreach (ILogicDataTimelineTag dtt in _elem.TagsSwap)
                        toReturn.TagsSwap.Add(dtt.Clone().ReturnValue);

                    // For example, tags at offsets 40, 10 and 25 end up ordered 10, 25, 40.
                    toReturn.TagsSwap.Sort(new Comparison<ILogicDataTimelineTag>(LogicStatic.Instance.TleBlock.SortAscTimelineTagComparison));
                }
                else
                    toReturn.TagsSwap = null;
                #endregion

                #region TagsLevelIn
                if (_elem.TagsLevelIn != null)
                {
                    toReturn.TagsLevelIn = new List<ILogicDataTimelineTag>();
                    foreach (ILogicDataTimelineTag dtt in _elem.TagsLevelIn)
                        toReturn.TagsLevelIn.Add(dtt.Clone().ReturnValue);

                    toReturn.TagsLevelIn.Sort(new Comparison<ILogicDataTimelineTag>(LogicStatic.Instance.TleBlock.SortAscTimelineTagComparison));
                }
                else
                    toReturn.TagsLevelIn = null;
                #endregion

                #region TagsGPI
                if (_elem.TagsGPI != null)
                {
                    toReturn.TagsGPI = new List<ILogicDataTimelineTag>();
                    foreach (ILogicDataTimelineTag dtt in _elem.TagsGPI)
                        toReturn.TagsGPI.Add(dtt.Clone().ReturnValue);

                    toReturn.TagsGPI.Sort(new Comparison<ILogicDataTimelineTag>(LogicStatic.Instance.TleBlock.SortAscTimelineTagComparison));
                }
                else
                    toReturn.TagsGPI = null;
                #endregion

                #region TagsEffectGPI
                if (_elem.TagsEffectGPI != null)
                {
                    toReturn.TagsEffectGPI = new List<ILogicDataTimelineTag>();
                    foreach (ILogicDataTimelineTag dtt in _elem.TagsEffectGPI)
                        toReturn.TagsEffectGPI.Add(dtt.Clone().ReturnValue);

                    toReturn.TagsEffectGPI.Sort(new Comparison<ILogicDataTimelineTag>(LogicStatic.Instance.TleBlock.SortAscTimelineTagComparison));
                }
                else
                    toReturn.TagsEffectGPI = null;
                #endregion

                #region Locators
                if (_elem.Locators != null)
                {
                    toReturn.Locators = new List<ILogicDataTimelineTag>();
                    foreach (ILogicDataTimelineTag dtt in _elem.Locators)
                        toReturn.Locators.Add(dtt.Clone().ReturnValue);

                    toReturn.Locators.Sort(new Comparison<ILogicDataTimelineTag>(LogicStatic.Instance.TleBlock.SortAscTimelineTagComparison));
                }
                else
                    toReturn.Locators = null;
                #endregion

                #region IRQIn
                // IRQIn is copied as a value, so the duplicate starts at the same IRQ position the
                // sort comparisons below use.
                if (_elem.IRQIn != null)
                    toReturn.IRQIn.Value = _elem.IRQIn.Value;
                #endregion

                #region SourceTracks
                toReturn.SourceTracks.Value = _elem.SourceTracks.Value;
                #endregion

                #region AudioTracks
                toReturn.AudioTracks.Value = _elem.AudioTracks.Value;
                #endregion

                #region EffectDuration
                if (_elem.EffectDuration != null)
                    toReturn.EffectDuration.Value = _elem.EffectDuration.Value;
                #endregion

                #region EffectPos
                if (_elem.EffectPos != null)
                    toReturn.EffectPos.Value = _elem.EffectPos.Value;
                #endregion

                #region EffectType
                if (_elem.EffectType != null)
                    toReturn.EffectType.Value = _elem.EffectType.Value;
                #endregion

                #region TCSourceTod
                // Only the inner Value is tested here, so the source's TCSourceTOD holder has to
                // exist or the copy ends in the catch below.
                if (_elem.TCSourceTOD.Value != null)
                    toReturn.TCSourceTOD.Value = (TimeCode)_elem.TCSourceTOD.Value.Clone();
                #endregion

                #region TCSourceUSR
                if (_elem.TCSourceUSR.Value != null)
                    toReturn.TCSourceUSR.Value = (TimeCode)_elem.TCSourceUSR.Value.Clone();
                #endregion

                #region MSListID
                toReturn.MSListID.Value = _elem.MSListID.Value;
                #endregion

                #region Track
                // A null Track is carried over as null; otherwise the track is cloned so the
                // duplicate gets its own track object.
                if (_elem.Track == null)
                    toReturn.Track = _elem.Track;
                else
                    toReturn.Track = _elem.Track.Clone().ReturnValue;
                #endregion

                #region TimelineTrackID
                toReturn.TimelineTrackID.Value = _elem.TimelineTrackID.Value;
                #endregion

                #region SynchronizeGUID
                toReturn.SynchronizeGUID.Value = _elem.SynchronizeGUID.Value;
                #endregion

                #region LsmSerialNum
                toReturn.LsmSerialNum.Value = _elem.LsmSerialNum.Value;
                #endregion

                #region Status
                toReturn.Status.Value = _elem.Status.Value;
                #endregion

                #region PercentageCopiing
                // Status, copy percentage and diff status are copied too, so the duplicate reports
                // the same state as the source until it is updated.
                toReturn.PercentageCopiing.Value = _elem.PercentageCopiing.Value;
                #endregion

                #region DiffStatus
                toReturn.DiffStatus.Value = _elem.DiffStatus.Value;
                #endregion

                #region UseClipName
                toReturn.UseClipName.Value = _elem.UseClipName.Value;
                #endregion

                return toReturn;
            }
            catch
            {
            }
            // Any exception during the copy discards the partly filled element and yields null, so
            // callers must test the result.
            return null;
        }

        /// <summary>
        /// Tri ascendant pour ILogicTleBlock
        /// Clips sorted with IRQIn timecode
        /// </summary>
        public int SortAscTleBlockComparison(ILogicTleBlock _t1, ILogicTleBlock _t2)
        {
            try
            {
                // The difference of the two IRQ-with-date values, cast to int, gives the sign
                // List.Sort needs. IRQs 100 and 250 give -150, so _t1 sorts first. If either block
                // or its IRQIn throws, the pair is treated as equal.
                return (int)(_t1.IRQIn.ToIRQWithDate() - _t2.IRQIn.ToIRQWithDate());
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Tri descendant pour ILogicTleBlock
        /// </summary>
        public int SortDescTleBlockComparison(ILogicTleBlock _t1, ILogicTleBlock _t2)
        {
            try
            {
                // The operands are swapped against the ascending version, so the later IRQ sorts
                // first: 100 and 250 give 150, placing _t1 after _t2.
                return (int)(_t2.IRQIn.ToIRQWithDate() - _t1.IRQIn.ToIRQWithDate());
            }
            catch { }
            return 0;
        }
        /// <summary>
        /// Tri Ascendant pour ILogicTleBlock
        /// Clips sorted with Track value
        /// </summary>
        public int SortAscTrackComparison(ILogicTleBlock _t1, ILogicTleBlock _t2)
        {
            try
            {
                // Track decides first, and only blocks on the same track are ordered by IRQIn.
                // Blocks on tracks 1 and 3 compare as -1 whatever their IRQs.
                if (_t1.Track < _t2.Track)
                    return -1;
                if (_t1.Track > _t2.Track)
                    return 1;
                return (int)(_t1.IRQIn.ToIRQWithDate() - _t2.IRQIn.ToIRQWithDate());
            }
            catch { }
            return 0;
        }
        /// <summary>
        /// Tri descendant pour ILogicTleBlock
        /// </summary>
        public int SortDescTrackComparison(ILogicTleBlock _t1, ILogicTleBlock _t2)
        {
            try
            {
                // Track order is reversed here, but within one track the IRQIn tie-break stays
                // ascending, as in SortAscTrackComparison.
                if (_t1.Track < _t2.Track)
                    return 1;
                if (_t1.Track > _t2.Track)
                    return -1;
                return (int)(_t1.IRQIn.ToIRQWithDate() - _t2.IRQIn.ToIRQWithDate());
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Tri descendant pour ILogicDataTimelineElem
        /// </summary>
        public int SortDescTimeLineElemComparison(ILogicDataTimelineElem _t1, ILogicDataTimelineElem _t2)
        {
            try
            {
                // Same descending rule as for blocks, applied to the element's IRQIn value rather
                // than to ToIRQWithDate.
                return (int)(_t2.IRQIn.Value - _t1.IRQIn.Value);
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Tri ascendant pour ILogicDataTimelineElem
        /// </summary>
        public int SortAscTimeLineElemComparison(ILogicDataTimelineElem _t1, ILogicDataTimelineElem _t2)
        {
            try
            {
                // Ascending: IRQIn values 300 and 120 give 180, so _t1 sorts after _t2.
                return (int)(_t1.IRQIn.Value - _t2.IRQIn.Value);
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Tri ascendant sur les timelineTag
        /// </summary>
        public int SortAscTimelineTagComparison(ILogicDataTimelineTag _t1, ILogicDataTimelineTag _t2)
        {
            try
            {
                // Offsets are subtracted directly as ints, so no cast is involved. Offsets 25 and
                // 10 give 15, and the tag at 10 comes first.
                return _t1.Offset.Value - _t2.Offset.Value;
            }
            catch { }
            return 0;
        }

        #endregion
    }
}
