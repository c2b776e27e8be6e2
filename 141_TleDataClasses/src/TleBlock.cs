/*
 * Models one block on a timeline track and keeps it in step with a TimelineElem that holds the
 * block's persisted fields; most setters and speed methods write through to that element. Blocks
 * are built from a copy of a TimelineElem, from a ClipInfo, from a black-clip duration or from
 * another block, and each constructor ends by filling empty tag lists and clearing Parent. Timing
 * rests on three values that work together: TCIn/TCOut (source in and out points), IRQIn (start
 * position on the timeline) and the speed ratio SpeedN/SpeedD. SetSpeedAndEffectiveDuration
 * derives the speed and IRQDuration from them, and the MULTICAM_ methods convert between source
 * TimeCode and timeline IRQ count. Swap, GPI, effect-GPI and level tags live in the element's
 * lists and are looked up by offset from TCIn; many methods catch exceptions and log them through
 * CLog instead of throwing.
 */
using IpdDataObject;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using static RenlaNix.CConvert;
using System;
using System.Collections.Generic;
using CLog = Log.CLog;
using System.Drawing;
using TimeLineObjects;
using System.Resources;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
    /// <summary>
    /// Timeline block built on TleNode, from which it takes Parent and GetTimeLine; Clone satisfies
    /// ICloneable by building a fresh block and duplicating the element through DuplicateElem.
    /// </summary>
    public class TleBlock : TleNode, ICloneable
    {
        /// <summary>
        /// Tag passed to CLog.Log.AddException by each catch block that logs in this class.
        /// </summary>
        private const string ClassName = "TleBlock";
        /// <summary>
        /// Starts true; the element and ClipInfo constructors set it to true again, and only the
        /// RealCutPoint setter changes it afterwards.
        /// </summary>
        private Boolean m_RealCutPoint = true;

        private Boolean m_Uncommited;

        /// <summary>
        /// Copied by Clone through the InPointParam property; no other method in this class reads
        /// it.
        /// </summary>
        private Byte m_InPointParam;

        private Byte m_OutPointParam;

        /// <summary>
        /// Starts true; the element and ClipInfo constructors set it to true again, and Clone
        /// copies it.
        /// </summary>
        private Boolean m_Online = true;

        /// <summary>
        /// Null when the element carries no effect that needs a TleEffect (see the element
        /// constructor's test); when an effect is built, its Parent is set back to this block.
        /// </summary>
        private TleEffect m_Effect;
        
        /// <summary>
        /// Element that mirrors this block; the TCIn, TCOut, PrimaryTCType and IRQIn setters,
        /// SetTrack and the speed methods write into it. It is null after the default constructor
        /// until Elem is assigned.
        /// </summary>
        private TimelineElem m_Elem;
        
        /// <summary>
        /// Set by the black-clip constructor from its last argument, or through IsLastBC; Clone
        /// copies it.
        /// </summary>
        private bool m_IsLastBC;

        private bool m_IsLastBlock;
        
        /// <summary>
        /// Filled from the element label or the ClipInfo name at construction, and "BLACKCLIP" for
        /// black blocks; ElementName takes the same value.
        /// </summary>
        private string m_ClipName;

        private string m_ElementName;

        /// <summary>
        /// Start and end limits of the source clip; black blocks use 00:00:00:00 and 24:00:00:00 in
        /// the timeline format.
        /// </summary>
        private TimeCode m_ClipLimitIn;

        private TimeCode m_ClipLimitOut;

        /// <summary>
        /// Source in and out points; FieldDuration is derived as TCOut minus TCIn, and MULTICAM_
        /// conversions use TCIn as the source origin.
        /// </summary>
        private TimeCode m_TCIn;

        private TimeCode m_TCOut;

        /// <summary>
        /// Copied from the element's IsInJobRestoreList, from the ClipInfo, or from another block
        /// in the copy constructor.
        /// </summary>
        private bool m_IsInJobResoreList;

        /// <summary>
        /// Mirrored into the element's TcTypeTransmitted by the setter; black blocks use TOD.
        /// </summary>
        private TC_PRIMARY m_PrimaryTCType;

        /// <summary>
        /// Timeline position where the block starts, kept as a TimeCode. Its ToIRQWithDate count is
        /// the IRQ origin for MULTICAM_Irq2TC and MULTICAM_TC2Irq and is what the sort comparisons
        /// order on.
        /// </summary>
        private TimeCode m_IRQIn;
        
        /// <summary>
        /// Source length, TCOut minus TCIn, set by ComputeFieldDuration; black blocks take the
        /// duration passed to their constructor directly.
        /// </summary>
        private TimeCode m_FieldDuration;
        
        /// <summary>
        /// Length on the timeline in IRQ units, set only by the SetSpeedAndEffectiveDuration
        /// overloads; Clone shares the same object with the copy.
        /// </summary>
        private TimeCode m_IRQDuration;

        /// <summary>
        /// Speed ratio numerator and denominator, read as N / D; equal values mean normal speed
        /// (Is100PC), and each speed method also writes them into the element.
        /// </summary>
        private short m_SpeedN;

        private ushort m_SpeedD;

        /// <summary>
        /// Track index, changed after construction only through SetTrack, which also rebinds the
        /// element's track.
        /// </summary>
        private int m_Track;

        /// <summary>
        /// The element constructor starts it equal to the track index; the ClipInfo and black-clip
        /// constructors leave it at 0.
        /// </summary>
        private int m_ColorIndex;

        private bool m_IsBlackClip;

        /// <summary>
        /// Reference to a caller-supplied list, set by SetSynchronizedBlocks and dropped by
        /// ClearSynchronization; the list is not copied.
        /// </summary>
        private List<TleBlock> m_SynchronizedBlocks;

        private string m_ThumbPath;

        /// <summary>
        /// The copy constructor and Clone hand the same Bitmap object to the new block.
        /// </summary>
        private Bitmap m_ThumbImage;

        private Byte m_TagByte;

        /// <summary>
        /// Static counter shared by all blocks; CreateElem assigns the current value as the new
        /// element's ID and then increments it.
        /// </summary>
        public static int compteur = 1;

        #region ==================== PROPERTIES ========================

        /// <summary>
        /// RealCutPoint
        /// </summary>
        public Boolean RealCutPoint
        {
            set { this.m_RealCutPoint = value; }
            get { return this.m_RealCutPoint; }
        }

        /// <summary>
        /// Uncommited
        /// </summary>
        public Boolean Uncommited
        {
            set { this.m_Uncommited = value; }
            get { return this.m_Uncommited; }
        }

        /// <summary>
        /// InPointParam
        /// </summary>
        public Byte InPointParam
        {
            set { this.m_InPointParam = value; }
            get { return this.m_InPointParam; }
        }

        /// <summary>
        /// OutPointParam
        /// </summary>
        public Byte OutPointParam
        {
            set { this.m_OutPointParam = value; }
            get { return this.m_OutPointParam; }
        }

        /// <summary>
        /// Online
        /// </summary>
        public Boolean Online
        {
            set { this.m_Online = value; }
            get { return this.m_Online; }
        }

        /// <summary>
        /// Effect
        /// </summary>
        public TleEffect Effect
        {
            set { m_Effect = value; }
            get { return m_Effect; }
        }

        /// <summary>
        /// Elem
        /// </summary>
        public TimelineElem Elem
        {
            set { this.m_Elem = value; }
            get { return this.m_Elem; }
        }

        /// <summary>
        /// The IP Director clip of the element, 0 for a block without element (black).
        /// </summary>
        public int IPClipID
        {
            // Returns 0 when there is no element or its ClipID holds no value, otherwise the
            // element's ClipID.
            get { return (this.m_Elem == null || this.m_Elem.ClipID.IsNull) ? 0 : this.m_Elem.ClipID.Value; }
        }

        /// <summary>
        /// IsLastBC
        /// </summary>
        public bool IsLastBC
        {
            set { this.m_IsLastBC = value; }
            get { return this.m_IsLastBC; }
        }

        /// <summary>
        /// IsLastBlock
        /// </summary>
        public bool IsLastBlock
        {
            set { m_IsLastBlock = value; }
            get { return m_IsLastBlock; }
        }

        /// <summary>
        /// ClipName
        /// </summary>
        public string ClipName
        {
            set { this.m_ClipName = value; }
            get { return this.m_ClipName; }
        }

        /// <summary>
        /// ElementName
        /// </summary>
        public string ElementName
        {
            set { this.m_ElementName = value; }
            get { return this.m_ElementName; }
        }

        /// <summary>
        /// ClipLimitIn
        /// </summary>
        public TimeCode ClipLimitIn
        {
            set { this.m_ClipLimitIn = value; }
            get { return this.m_ClipLimitIn; }
        }

        /// <summary>
        /// ClipLimitOut
        /// </summary>
        public TimeCode ClipLimitOut
        {
            set { this.m_ClipLimitOut = value; }
            get { return this.m_ClipLimitOut; }
        }

        /// <summary>
        /// TCIn
        /// </summary>
        public TimeCode TCIn
        {
            set
            {
                // The old value is kept so the element's FieldShortIn can be shifted by the same
                // signed amount as TCIn. When m_TCIn is still null there is no delta, and only the
                // element's TCIn is set.
                TimeCode __OldTCIn = null;
                if (m_TCIn != null)
                    __OldTCIn = (TimeCode)m_TCIn.Clone();
                this.m_TCIn = value;
                if (m_Elem != null)
                {
                    // The element gets a clone of the new value rather than the same reference
                    // that m_TCIn holds.
                    m_Elem.TCIn.Value = (TimeCode)m_TCIn.Clone();
                    if (!m_Elem.FieldShortIn.IsNull && __OldTCIn != null)
                    {
                        // Example: TCIn moved 4 fields later gives a positive delta of 4 and
                        // FieldShortIn grows by 4; moved 4 fields earlier, the delta is flagged
                        // Negative, __deltaIRQ becomes -4 and FieldShortIn shrinks by 4.
                        TimeCode __delta = TimeCode.SubTimeCode(m_TCIn, __OldTCIn);
                        int __deltaIRQ = (int)__delta.ToIRQWithDate() * ((__delta.Negative) ? -1 : 1);
                        m_Elem.FieldShortIn.Value = (uint)((int)m_Elem.FieldShortIn.Value + (uint)__deltaIRQ);
                    }
                }
            }
            get { return m_TCIn; }
        }

        /// <summary>
        /// TCOut
        /// </summary>
        public TimeCode TCOut
        {
            set
            {
                // Same scheme as TCIn: the old value is kept so the element's FieldShortOut can be
                // shifted by the signed change, and with no earlier value only the element's TCOut
                // is set.
                TimeCode __OldTCOut = null;
                if (m_TCOut != null)
                    __OldTCOut = (TimeCode)m_TCOut.Clone();
                m_TCOut = value;
                if (m_Elem != null)
                {
                    m_Elem.TCOut.Value = (TimeCode)m_TCOut.Clone();
                    if (!m_Elem.FieldShortOut.IsNull && __OldTCOut != null)
                    {
                        // Example: TCOut moved 6 fields later raises FieldShortOut by 6; moved 6
                        // fields earlier, Negative turns the count into -6 and FieldShortOut drops
                        // by 6.
                        TimeCode __delta = TimeCode.SubTimeCode(m_TCOut, __OldTCOut);
                        int __deltaIRQ = (int)__delta.ToIRQWithDate() * ((__delta.Negative) ? -1 : 1);
                        m_Elem.FieldShortOut.Value = (uint)((int)m_Elem.FieldShortOut.Value + (uint)__deltaIRQ);
                    }
                }
            }
            get { return m_TCOut; }
        }

        /// <summary>
        /// IsInJobResoreList
        /// </summary>
        public bool IsInJobResoreList
        {
            set { this.m_IsInJobResoreList = value; }
            get { return this.m_IsInJobResoreList; }
        }

        /// <summary>
        /// PrimaryTCType
        /// </summary>
        public TC_PRIMARY PrimaryTCType
        {
            set 
            {
                m_PrimaryTCType = value;
                // Without an element only the block's own field changes.
                if (m_Elem != null)
                    m_Elem.TcTypeTransmitted.Value = m_PrimaryTCType;
            }
            get { return m_PrimaryTCType; }
        }

        /// <summary>
        /// IRQIn
        /// </summary>
        public TimeCode IRQIn
        {
            set 
            {
                // Without an element only the field changes; with one, the IRQ count goes into the
                // element and UpdateTags stamps it into every tag of the swap, level-in, GPI and
                // effect-GPI lists.
                m_IRQIn = value;
                if (m_Elem != null)
                {
                    m_Elem.IRQIn.Value = m_IRQIn.ToIRQWithDate();
                    UpdateTags();
                }
               
            }
            get { return m_IRQIn; }
        }

        /// <summary>
        /// FieldDuration
        /// </summary>
        public TimeCode FieldDuration
        {
            set { this.m_FieldDuration = value; }
            get { return this.m_FieldDuration; }
        }

        /// <summary>
        /// Compute FieldDuration
        /// </summary>
        public void ComputeFieldDuration()
        {
            // Does nothing until IRQIn is set; it passes ClipLimitIn's format to the overload, so
            // a null ClipLimitIn throws here and is logged.
            try
            {
                if (m_IRQIn != null)
                {
                    ComputeFieldDuration((byte)ClipLimitIn.VideoFormat);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        public void ComputeFieldDuration(byte _format)
        {
            try
            {
                // The result is TCOut minus TCIn; for TCIn 10:00:00:00 and TCOut 10:00:02:00 it is
                // a two-second TimeCode. If either is null the exception is logged and
                // m_FieldDuration keeps its previous value.
                m_FieldDuration = TimeCode.SubTimeCode(m_TCOut, m_TCIn);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        /// <summary>
        /// Gets the IRQ duration of the TleBlock.
        /// </summary>
        public TimeCode IRQDuration
        {
            // Read-only; set through SetSpeedAndEffectiveDuration.
            get { return m_IRQDuration; }
        }

        /// <summary>
        /// Gets the N value of the speed ratio. The ratio is N / D
        /// </summary>
        public short SpeedN
        {
            get { return m_SpeedN; }
        }

        /// <summary>
        /// Gets the D value of the speed ratio. The ratio is N / D
        /// </summary>
        public ushort SpeedD
        {
            get { return m_SpeedD; }
        }

        /// <summary>
        /// Track
        /// </summary>
        public int Track
        {
            get { return m_Track; }
        }

        /// <summary>
        /// SetTrack
        /// </summary>
        public void SetTrack(int _value)
        {
            try
            {
                // Each level-in tag gets the track number converted by TimeLineUtil.ToTracks, so
                // the tags follow the block to its new track.
                m_Track = _value;
                if (m_Elem != null && m_Elem.TagsLevelIn != null)
                {
                    foreach (TimelineTag tbm in m_Elem.TagsLevelIn)
                    {
                        if (tbm != null)
                            tbm.TrackNum.Value = TimeLineUtil.ToTracks(_value);
                        
                    }
                }
                // The element is bound to the timeline's own TimelineTrack when the timeline, its
                // reference and its track list exist and the index is below the track count;
                // otherwise the element's Track is set to null.
                TleTimeLine __tl = GetTimeLine();
                if (__tl != null && __tl.TimeLineReference != null &&
                    __tl.TimeLineReference.Tracks != null &&
                    _value < __tl.TimeLineReference.Tracks.Count && (Elem != null))
                {
                    Elem.Track = __tl.TimeLineReference.Tracks[_value];
                }
                else
                {
                    Elem.Track = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        /// <summary>
        /// ColorIndex
        /// </summary>
        public int ColorIndex
        {
            set { this.m_ColorIndex = value; }
            get { return this.m_ColorIndex; }
        }

        /// <summary>
        /// IsBlackClip
        /// </summary>
        public bool IsBlackClip
        {
            set { this.m_IsBlackClip = value; }
            get { return this.m_IsBlackClip; }
        }

        /// <summary>
        /// SynchronizedBlocks
        /// </summary>
        public List<TleBlock> SynchronizedBlocks
        {
            get { return this.m_SynchronizedBlocks; }
        }

        /// <summary>
        /// ThumbPath
        /// </summary>
        public string ThumbPath
        {
            set { this.m_ThumbPath = value; }
            get { return this.m_ThumbPath; }
        }

        /// <summary>
        /// ThumbImage
        /// </summary>
        public Bitmap ThumbImage
        {
            set { this.m_ThumbImage = value; }
            get { return this.m_ThumbImage; }
        }

        /// <summary>
        /// TagByte
        /// </summary>
        public byte TagByte
        {
            set { this.m_TagByte = value; }
            get { return this.m_TagByte; }
        }

        #endregion

        /// <summary>
        /// Default constructor. Needed for serialization.
        /// </summary>
        public TleBlock()
            : base()
        {
            // A block built here starts without an element, so the TCIn, TCOut, IRQIn and
            // PrimaryTCType setters only change the block's fields until Elem is assigned; Clone
            // starts from this constructor and fills the fields afterwards.
            m_Elem = null;
            if (m_Elem != null)
            {
                if (m_Elem.TagsSwap == null)
                    m_Elem.TagsSwap = new List<TimelineTag>();
                if (m_Elem.TagsGPI == null)
                    m_Elem.TagsGPI = new List<TimelineTag>();
                if (m_Elem.TagsEffectGPI == null)
                    m_Elem.TagsEffectGPI = new List<TimelineTag>();
                if (m_Elem.TagsLevelIn == null)
                    m_Elem.TagsLevelIn = new List<TimelineTag>();
                if (m_Elem.TagsLevelOut == null)
                    m_Elem.TagsLevelOut = new List<TimelineTag>();
            }
            Parent = null;
        }

        /// <summary>
        /// Constructor for copy based on a TimelineElem.
        /// </summary>
        /// <param name="_elem"></param>
        /// <param name="_TimeLineFormat"></param>
        /// <param name="_curTC"></param>
        /// <param name="_track"></param>
        /// <param name="_speedN"></param>
        /// <param name="_speedD"></param>
        public TleBlock(TimelineElem _elem, byte _TimeLineFormat, TimeCode _curTC, int _track, short _speedN, ushort _speedD)
            : this(_elem, _TimeLineFormat, _curTC, _track, uint.MaxValue, _speedN, _speedD)
        {
            // Passes uint.MaxValue as the IRQ duration, which tells the private constructor to
            // take the given speed instead of deriving one from a duration.
            Parent = null;
        }

        /// <summary>
        /// Passes -1 and 0 as speed; when _irqDur is uint.MaxValue that pair makes the private
        /// constructor choose a default speed from the clip's channel type.
        /// </summary>
        public TleBlock(TimelineElem _elem, byte _TimeLineFormat, TimeCode _curTC, int _track, uint _irqDur)
            : this(_elem, _TimeLineFormat, _curTC, _track, _irqDur, -1, 0)
        {
            Parent = null;
        }

        /// <summary>
        /// Constructor for copy based on a TimelineElem.
        /// </summary>
        /// <param name="_elem"></param>
        /// <param name="_TimeLineFormat"></param>
        /// <param name="_curTC"></param>
        /// <param name="_track"></param>
        /// <param name="_irqDur"></param>
        private TleBlock(TimelineElem _elem, byte _TimeLineFormat, TimeCode _curTC, int _track, uint _irqDur, short _speedN, ushort _speedD)
            : base()
        {
            m_RealCutPoint = true;

            // Online
            m_Online = true;

            // The block works on a duplicate of the caller's element, with its own tag lists;
            // label, clip name and VarID are then copied across again.
            m_Elem = DuplicateElem(_elem);
            m_ClipName = _elem.ElemLabel.Value ;
            m_ElementName = _elem.ElemLabel.Value ;
            m_Elem.ClipName.Value = _elem.ClipName.Value;
            m_Elem.VarID.Value = _elem.VarID.Value;
            // A black block is recognised by the same ClipLouthID marker the black-clip
            // constructor gives to CreateElem.
            m_IsBlackClip =_elem.ClipLouthID.Value == "@BLKCLP!";

            m_Track = _track;
            m_ColorIndex = _track;
            m_IsInJobResoreList = _elem.IsInJobRestoreList.Value;
            // The element stores the effect duration as an IRQ count; it is turned into a TimeCode
            // in the timeline format for TleEffect.
            TimeCode __TCEffDuration = new TimeCode(_TimeLineFormat);
            __TCEffDuration.SetIRQ( (uint)m_Elem.EffectDuration.Value);
            // No TleEffect is built only when the effect type is in the set accepted for the track
            // (track 0: below 2; other tracks: 0, 1 or 4), the position is 0 and the duration is
            // 0. Example: track 0, type 1, position 0, duration 0 gives null; the same with a
            // duration of 10 IRQ builds an effect.
            if (((_track == 0 && m_Elem.EffectType.Value < 2) || (_track > 0 && (m_Elem.EffectType.Value == 4 || m_Elem.EffectType.Value == 0 || m_Elem.EffectType.Value == 1)))
                && m_Elem.EffectPos.Value == 0 && __TCEffDuration.ToIRQWithDate() == 0)
            {
                m_Effect = null;
            }
            else
            {
                m_Effect = new TleEffect(
                    m_Elem.EffectType.Value, 
                    (TimeLineConstants.EffectPosition)m_Elem.EffectPos.Value,
                    __TCEffDuration);
                m_Effect.Parent = this;

                // Each GPI tag is read the same way: Param[0] is the first argument, Param[1] is
                // cast to GPIType, and Param[2] and Param[3] are joined by
                // Converter.ByteArrayToInt16.
                if (_elem.TagsEffectGPI != null && _elem.TagsEffectGPI.Count > 0)
                {
                    // With exactly two tags the one with the smaller offset becomes the start;
                    // when both offsets are equal the else branch makes the second tag the start.
                    if (_elem.TagsEffectGPI.Count == 2)
                    {
                        // two GPI with effect has to be: one start one end
                        if (_elem.TagsEffectGPI[0].Offset.Value < _elem.TagsEffectGPI[1].Offset.Value)
                        {
                            // first tag is the start tag
                            byte[] __t1 = new byte[2] { _elem.TagsEffectGPI[0].Param[2], _elem.TagsEffectGPI[0].Param[3] };
                            byte[] __t2 = new byte[2] { _elem.TagsEffectGPI[1].Param[2], _elem.TagsEffectGPI[1].Param[3] };
                            m_Effect.GpiStart = new TleEffectGPI(_elem.TagsEffectGPI[0].Param[0],
                                (TimeLineConstants.GPIType)_elem.TagsEffectGPI[0].Param[1],
                                Converter.ByteArrayToInt16(__t1));
                            m_Effect.GpiEnd = new TleEffectGPI(_elem.TagsEffectGPI[1].Param[0],
                                (TimeLineConstants.GPIType)_elem.TagsEffectGPI[1].Param[1],
                                Converter.ByteArrayToInt16(__t2));
                        }
                        else
                        {
                            // second tag is the start tag
                            byte[] __t3 = new byte[2] { _elem.TagsEffectGPI[1].Param[2], _elem.TagsEffectGPI[1].Param[3] };
                            byte[] __t4 = new byte[2] { _elem.TagsEffectGPI[0].Param[2], _elem.TagsEffectGPI[0].Param[3] };
                            m_Effect.GpiStart = new TleEffectGPI(_elem.TagsEffectGPI[1].Param[0],
                                (TimeLineConstants.GPIType)_elem.TagsEffectGPI[1].Param[1],
                                Converter.ByteArrayToInt16(__t3));
                            m_Effect.GpiEnd = new TleEffectGPI(_elem.TagsEffectGPI[0].Param[0],
                                (TimeLineConstants.GPIType)_elem.TagsEffectGPI[0].Param[1],
                                Converter.ByteArrayToInt16(__t4));
                        }
                    }
                    else
                    {
                        // With one tag, or more than two, only the first tag is used, and the
                        // effect position plus the tag offset decide start or end: Mix_In offset 0
                        // is a start, Mix_Out offset 0 is an end, and Mix_Center negative is a
                        // start. Other positions leave GpiStart and GpiEnd unset.
                        byte[] __t5 = new byte[2] { _elem.TagsEffectGPI[0].Param[2], _elem.TagsEffectGPI[0].Param[3] };
                        switch (m_Effect.Pos)
                        {
                            case TimeLineConstants.EffectPosition.Mix_In:
                                if (_elem.TagsEffectGPI[0].Offset.Value == 0)
                                {
                                    m_Effect.GpiStart = new TleEffectGPI(_elem.TagsEffectGPI[0].Param[0],
                                        (TimeLineConstants.GPIType)_elem.TagsEffectGPI[0].Param[1],
                                        Converter.ByteArrayToInt16(__t5));
                                    m_Effect.GpiEnd = null;
                                }
                                else
                                {
                                    // this is the end
                                    m_Effect.GpiStart = null;
                                    m_Effect.GpiEnd = new TleEffectGPI(_elem.TagsEffectGPI[0].Param[0],
                                        (TimeLineConstants.GPIType)_elem.TagsEffectGPI[0].Param[1],
                                        Converter.ByteArrayToInt16(__t5));
                                }
                                break;
                            case TimeLineConstants.EffectPosition.Mix_Out:
                                if (_elem.TagsEffectGPI[0].Offset.Value == 0)
                                {
                                    // this is the end
                                    m_Effect.GpiStart = null;
                                    m_Effect.GpiEnd = new TleEffectGPI(_elem.TagsEffectGPI[0].Param[0],
                                        (TimeLineConstants.GPIType)_elem.TagsEffectGPI[0].Param[1],
                                        Converter.ByteArrayToInt16(__t5));
                                }
                                else
                                {
                                    m_Effect.GpiStart = new TleEffectGPI(_elem.TagsEffectGPI[0].Param[0],
                                        (TimeLineConstants.GPIType)_elem.TagsEffectGPI[0].Param[1],
                                        Converter.ByteArrayToInt16(__t5));
                                    m_Effect.GpiEnd = null;
                                }
                                break;
                            case TimeLineConstants.EffectPosition.Mix_Center:
                                if (_elem.TagsEffectGPI[0].Offset.Value < 0)
                                {
                                    m_Effect.GpiStart = new TleEffectGPI(_elem.TagsEffectGPI[0].Param[0],
                                        (TimeLineConstants.GPIType)_elem.TagsEffectGPI[0].Param[1],
                                        Converter.ByteArrayToInt16(__t5));
                                    m_Effect.GpiEnd = null;
                                }
                                else
                                {
                                    m_Effect.GpiStart = null;
                                    m_Effect.GpiEnd = new TleEffectGPI(_elem.TagsEffectGPI[0].Param[0],
                                        (TimeLineConstants.GPIType)_elem.TagsEffectGPI[0].Param[1],
                                        Converter.ByteArrayToInt16(__t5));
                                }
                                break;
                        }
                    }
                }
            }

            // Timecodes are cloned from the source element; a missing ClipLimitIn or ClipLimitOut
            // field becomes a new TimeCode().
            m_TCIn = (TimeCode)_elem.TCIn.Value.Clone();
            m_TCOut = (TimeCode)_elem.TCOut.Value.Clone();
            if (_elem.ClipLimitIn != null)
                m_ClipLimitIn = (TimeCode)_elem.ClipLimitIn.Value.Clone();
            else
                m_ClipLimitIn = new TimeCode();
            if (_elem.ClipLimitOut != null)
                m_ClipLimitOut = (TimeCode)_elem.ClipLimitOut.Value.Clone();
            else
                m_ClipLimitOut = new TimeCode();

            // IRQIn takes the passed reference itself, not a clone.
            m_IRQIn = _curTC;

            CheckOdd();
            // FieldDuration has to exist before SetSpeedAndEffectiveDuration runs, because both
            // paths below read it.
            ComputeFieldDuration((byte)m_ClipLimitIn.VideoFormat);
            // A given IRQ duration makes the speed follow from FieldDuration and that duration.
            // Otherwise the given speed is used, or the default N = 100 with D = 300 for AAV, 200
            // for AV and 100 otherwise. Example: an AV clip with no speed gives 100/200. These
            // defaults are written into the caller's _elem, and SetSpeedAndEffectiveDuration then
            // copies them into m_Elem.
            if (_irqDur != uint.MaxValue)
            {
                SetSpeedAndEffectiveDuration(m_FieldDuration.ToIRQWithDate(), _irqDur, _TimeLineFormat);
            }
            else
            {
                if ((_speedN == -1) && (_speedD == 0))
                {
                    _elem.SpeedN.Value = 100;
                    if (_elem.NbChannelAV.Value == AssetItemSLSMType.AAV)
                        _elem.SpeedD.Value = 300;
                    else if (_elem.NbChannelAV.Value == AssetItemSLSMType.AV)
                        _elem.SpeedD.Value = 200;
                    else
                        _elem.SpeedD.Value = 100;
                }
                else
                {
                    _elem.SpeedN.Value = _speedN;
                    _elem.SpeedD.Value = _speedD;
                }
                SetSpeedAndEffectiveDuration(_elem.SpeedN.Value, _elem.SpeedD.Value, _TimeLineFormat);
            }

            // Tags are chosen from the caller's element and removed from the duplicate only where
            // its list reports them as contained. Example: FieldDuration 100 IRQ with offsets -2,
            // 50 and 120 selects -2 and 120, while an offset of exactly 100 stays.
            List<TimelineTag> __toRemove = new List<TimelineTag>();
            if (_elem != null && _elem.TagsLevelIn != null)
            {
                // remove not in bounds tags
                foreach (TimelineTag __tag in _elem.TagsLevelIn)
                {
                    if( __tag.Offset < 0 || __tag.Offset > m_FieldDuration.ToIRQWithDate() )
                        __toRemove.Add(__tag);
                }
                foreach (TimelineTag __tagtoRemove in __toRemove)
                {
                    if (m_Elem.TagsLevelIn.Contains(__tagtoRemove))
                        m_Elem.TagsLevelIn.Remove(__tagtoRemove);
                }
            }

            // Empty lists replace null ones so later code can iterate every tag list without null
            // checks.
            if (m_Elem != null)
            {
                if (m_Elem.TagsSwap == null)
                    m_Elem.TagsSwap = new List<TimelineTag>();
                if (m_Elem.TagsGPI== null)
                    m_Elem.TagsGPI = new List<TimelineTag>();
                if (m_Elem.TagsEffectGPI == null)
                    m_Elem.TagsEffectGPI = new List<TimelineTag>();
                if (m_Elem.TagsLevelIn == null)
                    m_Elem.TagsLevelIn = new List<TimelineTag>();
                if (m_Elem.TagsLevelOut == null)
                    m_Elem.TagsLevelOut = new List<TimelineTag>();
            }
            // The new block is not attached to any parent; the caller inserts it.
            Parent = null;
        }

        /// <summary>
        /// Constructor for copy based upon a ClipInfo.
        /// </summary>
        /// <param name="_ci"></param>
        /// <param name="_ctrlr"></param>
        /// <param name="_TimeLineFormat"></param>
        /// <param name="_sourceTracks"></param>
        /// <param name="_irqDur"></param>
        public TleBlock(ClipInfo _ci, ITimeLineController _ctrlr, byte _TimeLineFormat, ushort _sourceTracks, uint _irqDur) :
            this(_ci, _ctrlr, _TimeLineFormat, _sourceTracks, _irqDur, null, null)
        {
        }

        /// <summary>
        /// Constructor adding TCIN and TCOUT
        /// </summary>
        /// <param name="_ci"></param>
        /// <param name="_ctrlr"></param>
        /// <param name="_TimeLineFormat"></param>
        /// <param name="_sourceTracks"></param>
        /// <param name="_irqDur"></param>
        /// <param name="_tcIn"></param>
        /// <param name="_tcOut"></param>
        public TleBlock(ClipInfo _ci, ITimeLineController _ctrlr, byte _TimeLineFormat, ushort _sourceTracks, uint _irqDur, TimeCode _tcIn, TimeCode _tcOut)
            : base()
        {
            m_RealCutPoint = true;

            // Online
            m_Online = true;

            m_ClipName = _ci.Name;
            m_ElementName = _ci.Name;

            m_IsBlackClip = false;
            m_ColorIndex = 0;
            m_Track = 0;

            m_IsInJobResoreList = _ci.IsInJobResoreList;
            // If either point is missing, both come from the ClipInfo as the same references;
            // otherwise both given points are cloned.
            if (_tcIn == null || _tcOut == null)
            {
                m_TCIn = _ci.TCIn;
                m_TCOut = _ci.TCOut;
            }
            else
            {
                m_TCIn = (TimeCode)_tcIn.Clone();
                m_TCOut = (TimeCode)_tcOut.Clone();
            }
            m_ClipLimitIn = _ci.LimitIn;
            m_ClipLimitOut = _ci.LimitOut;
            m_PrimaryTCType = _ci.PrimaryType;

            // CheckOdd runs before IRQIn is set, so its ComputeFieldDuration call skips;
            // FieldDuration is computed once the element exists.
            CheckOdd();

            // IRQIn starts as a clone of TimeCode.Empty carrying the timeline's video format,
            // until the block is placed.
            m_IRQIn = (TimeCode)TimeCode.Empty.Clone();
            m_IRQIn.VideoFormat = (LSM_Video)_TimeLineFormat;
            // Default speed is 100 over 300 for AAV, 200 for AV and 100 otherwise, the same
            // mapping as the element constructor uses.
            short __speedN = 100;
            ushort __speedD = 100;
            if (_ci.NbChannelAV == AssetItemSLSMType.AAV)
                __speedD = 300;
            else if (_ci.NbChannelAV == AssetItemSLSMType.AV)
                __speedD = 200;
            // The element receives clones of the timecodes and limits, BorneIn and BorneOut as
            // FieldShortIn/FieldShortOut, a new TimeCode as IRQIn, the default speed and track 0.
            m_Elem = CreateElem(false, (TimeCode)m_TCIn.Clone(), (TimeCode)m_TCOut.Clone(), _ci.Id, _ci.MediaItemID, _ci.ClipLouthID, (TimeCode)m_ClipLimitIn.Clone(), (TimeCode)m_ClipLimitOut.Clone(), _ci.BorneIn, _ci.BorneOut, m_PrimaryTCType, new TimeCode(), __speedN, __speedD, m_Track, m_ElementName, _ci.ClipProtectIn, _ci.DisplayLSMKey, _ci.LsmSerialNum, _ci.VarID, _ci.DiffStatus, (TimeCode)_ci.TCSourceTOD.Clone(), (TimeCode)_ci.TCSourceUSR.Clone());
            // IRQIn is now set, so this call does compute FieldDuration, which
            // SetSpeedAndEffectiveDuration needs.
            ComputeFieldDuration();
            m_Elem.SourceTracks.Value = _sourceTracks;
            m_Elem.NbChannelAV.Value = _ci.NbChannelAV;
            m_Elem.UserType.Value = 0; // Black or Clip

            // A given IRQ duration derives the speed from FieldDuration; otherwise the default
            // speed written into the element is applied and IRQDuration follows from it.
            if (_irqDur != uint.MaxValue)
            {
                SetSpeedAndEffectiveDuration(m_FieldDuration.ToIRQWithDate(), _irqDur, _TimeLineFormat);
            }
            else
            {
                SetSpeedAndEffectiveDuration(m_Elem.SpeedN.Value, m_Elem.SpeedD.Value, _TimeLineFormat);
            }

            if (m_Elem != null)
            {
                if (m_Elem.TagsSwap == null)
                    m_Elem.TagsSwap = new List<TimelineTag>();
                if (m_Elem.TagsGPI == null)
                    m_Elem.TagsGPI = new List<TimelineTag>();
                if (m_Elem.TagsEffectGPI == null)
                    m_Elem.TagsEffectGPI = new List<TimelineTag>();
                if (m_Elem.TagsLevelIn == null)
                    m_Elem.TagsLevelIn = new List<TimelineTag>();
                if (m_Elem.TagsLevelOut == null)
                    m_Elem.TagsLevelOut = new List<TimelineTag>();
            }
            Parent = null;
        }

        /// <summary>
        /// Constructor for copy based on a TimeCode, a track number for audio.
        /// </summary>
        /// <param name="_elemTC"></param>
        /// <param name="_duration"></param>
        /// <param name="_track"></param>
        /// <param name="_TimeLineFormat"></param>
        /// <param name="_timelinetrackref"></param>
        /// <param name="_isLastBC"></param>
        public TleBlock(TimeCode _elemTC, TimeCode _duration, int _track, byte _TimeLineFormat, TimelineTrack _timelinetrackref, bool _isLastBC)
            : base()
        {
            // BLACKCLIP
            m_IsBlackClip = true;
            m_IsLastBC = _isLastBC;
            m_ClipName = "BLACKCLIP";
            m_ElementName = "BLACKCLIP";
            m_ColorIndex = _track;

            // Limits span the whole day, 00:00:00:00 to 24:00:00:00, so any black length fits
            // inside them.
            m_ClipLimitIn = new TimeCode(_TimeLineFormat);
            m_ClipLimitIn.SetDateTime(0, 0, 0, 0, false);
            m_ClipLimitOut = new TimeCode(_TimeLineFormat);
            m_ClipLimitOut.SetDateTime(24, 0, 0, 0, false);

            // TCIn and TCOut are set around 12:00:00:00 with about half the duration on each side,
            // keeping both offsets even. Example: 10 IRQ gives a half of 5, which is odd, so TCIn
            // sits 4 before noon and TCOut 6 after, 10 in total; 8 IRQ gives 4 on each side.
            m_TCIn = new TimeCode(_TimeLineFormat);
            m_TCIn.SetDateTime(12, 0, 0, 0, false);
            uint __deltaIrq = _duration.ToIRQWithDate() / 2;
            uint __deltaIrqEven = __deltaIrq;
            if ((__deltaIrq % 2) == 1)
            {
                __deltaIrq--;
                __deltaIrqEven++;
            }
            m_TCIn.SetIRQ(m_TCIn.ToIRQWithDate() - __deltaIrq);
            m_TCOut = new TimeCode(_TimeLineFormat);
            m_TCOut.SetDateTime(12, 0, 0, 0, false);
            m_TCOut.SetIRQ(m_TCOut.ToIRQWithDate() + __deltaIrqEven);
            // IRQIn and FieldDuration take the passed references directly.
            m_IRQIn = _elemTC;
            m_FieldDuration = _duration;

            m_ColorIndex = 0;
            m_Track = _track;
            m_PrimaryTCType = TC_PRIMARY.TOD;
            // The black element gets clip and media ids of -1, the black marker ClipLouthID,
            // FieldShortIn 0, FieldShortOut equal to TCOut minus TCIn in IRQ, speed 100/100, and
            // TOD and USR source timecodes set from the clip start limit.
            m_Elem = CreateElem(true,
                (TimeCode)m_TCIn.Clone(),
                (TimeCode)m_TCOut.Clone(),
                -1,
                -1,
                "@BLKCLP!",
                (TimeCode)m_ClipLimitIn.Clone(),
                (TimeCode)m_ClipLimitOut.Clone(), 0,
                TimeCode.SubTimeCode(m_TCOut, m_TCIn).ToIRQWithDate(),
                this.m_PrimaryTCType,
                m_IRQIn,
                100, 100,
                m_Track,
                m_ElementName,
                0,
                "000Z/00",
                0,
                "",
                2,
                (TimeCode)m_ClipLimitIn.Clone(),
                (TimeCode)m_ClipLimitIn.Clone());
            // The caller's TimelineTrack replaces the track object CreateElem built.
            m_Elem.Track = _timelinetrackref;
            m_Elem.NbChannelAV.Value = AssetItemSLSMType.AAAV;
            m_Elem.UserType.Value = 0; // Black or Clip
            // Speed 100/100 takes the equal-speed path, so IRQDuration is FieldDuration rounded up
            // to an even IRQ count.
            SetSpeedAndEffectiveDuration(m_Elem.SpeedN.Value, m_Elem.SpeedD.Value, _TimeLineFormat);

            if (m_Elem != null)
            {
                if (m_Elem.TagsSwap == null)
                    m_Elem.TagsSwap = new List<TimelineTag>();
                if (m_Elem.TagsGPI == null)
                    m_Elem.TagsGPI = new List<TimelineTag>();
                if (m_Elem.TagsEffectGPI == null)
                    m_Elem.TagsEffectGPI = new List<TimelineTag>();
                if (m_Elem.TagsLevelIn == null)
                    m_Elem.TagsLevelIn = new List<TimelineTag>();
                if (m_Elem.TagsLevelOut == null)
                    m_Elem.TagsLevelOut = new List<TimelineTag>();
            }
            Parent = null;
        }

        /// <summary>
        /// Constructor for copy based on a TleBlock.
        /// </summary>
        /// <param name="_block"></param>
        public TleBlock(TleBlock _block,byte _TimeLineFormat)
            : base()
        {
            if (_block.Elem != null)
            {
                // Without a source element m_Elem stays null; the speed call below still reads the
                // source block's element.
                m_Elem = DuplicateElem(_block.Elem);
            }
            m_IsBlackClip = _block.IsBlackClip;
            m_ClipName = _block.ClipName;
            m_ElementName = _block.ElementName;
            m_ThumbPath = _block.ThumbPath;
            // The thumbnail Bitmap is shared with the source block, not copied.
            m_ThumbImage = _block.m_ThumbImage;
            m_IsInJobResoreList = _block.m_IsInJobResoreList;
            if (_block.ClipLimitIn != null)
                m_ClipLimitIn = (TimeCode)_block.ClipLimitIn.Clone();
            if (_block.ClipLimitOut != null)
                m_ClipLimitOut = (TimeCode)_block.ClipLimitOut.Clone();
            if (_block.TCIn != null)
                m_TCIn = (TimeCode)_block.TCIn.Clone();
            if (_block.TCOut != null)
                m_TCOut = (TimeCode)_block.TCOut.Clone();
            m_PrimaryTCType = _block.PrimaryTCType;
            if (_block.IRQIn != null)
                m_IRQIn = (TimeCode)_block.IRQIn.Clone();
            if (_block.FieldDuration != null)
                m_FieldDuration = (TimeCode)_block.FieldDuration.Clone();

            // Speed comes from the source element's ratio and IRQDuration is recomputed for the
            // given format, then CheckOdd recomputes FieldDuration when IRQIn is set.
            SetSpeedAndEffectiveDuration(_block.Elem.SpeedN.Value, _block.Elem.SpeedD.Value, _TimeLineFormat);
            CheckOdd();
            m_ColorIndex = _block.ColorIndex;
            m_Track = _block.Track;
            if (m_Elem != null)
            {
                if (m_Elem.TagsSwap == null)
                    m_Elem.TagsSwap = new List<TimelineTag>();
                if (m_Elem.TagsGPI == null)
                    m_Elem.TagsGPI = new List<TimelineTag>();
                if (m_Elem.TagsEffectGPI == null)
                    m_Elem.TagsEffectGPI = new List<TimelineTag>();
                if (m_Elem.TagsLevelIn == null)
                    m_Elem.TagsLevelIn = new List<TimelineTag>();
                if (m_Elem.TagsLevelOut == null)
                    m_Elem.TagsLevelOut = new List<TimelineTag>();
            }
            Parent = null;
        }

        /// <summary>
        /// Both outputs stay null unless a global swap tag, one at offset 0, exists.
        /// </summary>
        public void GetGlobalSwapMuteAudios(out List<int> _swap, out List<int> _mute, TleTimeLine _tl)
        {
            _swap = null;
            _mute = null;
            try
            {
                if (HasGlobalSwap() == true)
                {
                    int __nbTracks;
                    int __firstTrackPos;
                    int __nbChannelsByTrack;
                    // TleUtil.GetTrackMonos gives the channel positions that belong to this track
                    // in the timeline's audio configuration.
                    TleUtil.GetTrackMonos(m_Track, out __nbTracks, out __firstTrackPos, out __nbChannelsByTrack, _tl.AudioConfiguration);
                    TimelineTag __tag = GetGlobalSwap();
                    if (__tag != null)
                    {
                        _mute = new List<int>();
                        _swap = new List<int>();
                        for (int __i = __firstTrackPos; __i < __nbTracks + __firstTrackPos; __i++)
                        {
                            // A position holding its own number plus one counts as unswapped.
                            // Example: first position 2, two channels, Param[2] = 3 and Param[3] =
                            // 5 adds only 5 to _swap; _mute is created but left empty here.
                            if (__tag.Param[__i] != (__i + 1))
                            {
                                _swap.Add((int)__tag.Param[__i]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        /// <summary>
        /// HasTagWithMute
        /// </summary>
        /// <returns></returns>
        public bool HasTagWithMute(TleTimeLine _tl)
        {
            try
            {
                // Returns true as soon as any swap tag, at any offset, holds a zero byte in one of
                // this track's channel positions.
                if (m_Elem != null && m_Elem.TagsSwap != null)
                {
                    int __nbTracks;
                    int __firstTrackPos;
                    int __nbChannelsByTrack;
                    TleUtil.GetTrackMonos(m_Track, out __nbTracks, out __firstTrackPos, out __nbChannelsByTrack, _tl.AudioConfiguration);
                    foreach (TimelineTag __tag in m_Elem.TagsSwap)
                    {
                        for (int __i = __firstTrackPos; __i < __nbTracks + __firstTrackPos; __i++)
                        {
                            if (__tag.Param[__i] == 0)
                                return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
            return false;
        }


        /// <summary>
        /// HasGlobalSwap
        /// </summary>
        /// <returns></returns>
        public bool HasGlobalSwap()
        {
            try
            {
                // A swap tag at offset 0 counts as global; GetGlobalSwap returns the first such
                // tag.
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (TimelineTag __tag in m_Elem.TagsSwap)
                    {
                        if (__tag.Offset.Value == 0)
                            return true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
            return false;
        }

        /// <summary>
        /// Test if there is a swap tag at this offset
        /// </summary>
        /// <param name="_offset"></param>
        /// <returns></returns>
        public bool HasSwapAtOffset(int _offset)
        {
            try
            {
                // Offsets are compared exactly, in fields from TCIn.
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (TimelineTag __tag in m_Elem.TagsSwap)
                    {
                        if (__tag.Offset.Value == _offset)
                            return true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
            return false;
        }

        /// <summary>
        /// Test if there is a swap tag at this offset
        /// </summary>
        /// <param name="_IRQ"></param>
        /// <returns></returns>
        public bool HasSwapAtIRQ(TimeCode _IRQ)
        {
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    // The timeline IRQ is turned into a source TimeCode through IRQ2TC, which
                    // rounds to even, and TCIn is subtracted to give a signed field offset.
                    // Example: IRQIn 1000, speed 100/100 and _IRQ 1010 give TCIn plus 10 fields,
                    // so offset 10.
                    TimeCode __curTC = IRQ2TC(_IRQ.ToIRQWithDate());
                    TimeCode __delta = TimeCode.SubTimeCode(__curTC, m_TCIn);
                    int __offset = (int)__delta.ToIRQWithDate();
                    if (__delta.Negative)
                        __offset *= -1;
                    foreach (TimelineTag __tag in m_Elem.TagsSwap)
                    {
                        if (__tag.Offset.Value == __offset)
                            return true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
            return false;
        }

        /// <summary>
        /// GetValidSwapCount
        /// </summary>
        /// <returns></returns>
        public int GetValidSwapCount()
        {
            int __nb = 0;
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (TimelineTag __tag in m_Elem.TagsSwap)
                    {
                        // Counts tags at offset 0 or later, with no upper bound.
                        if (__tag.Offset.Value >= 0)
                            __nb++;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
            return __nb;
        }

        /// <summary>
        /// GetWithinBoundsSwapCount
        /// </summary>
        /// <returns></returns>
        public int GetWithinBoundsSwapCount()
        {
            int __nb = 0;
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (TimelineTag __tag in m_Elem.TagsSwap)
                    {
                        // The upper bound is exclusive here: a tag at exactly FieldDuration is not
                        // counted.
                        if (__tag.Offset.Value >= 0 && __tag.Offset.Value < (int)m_FieldDuration.ToIRQWithDate())
                            __nb++;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
            return __nb;
        }

        /// <summary>
        /// GetGlobalSwap
        /// </summary>
        /// <returns></returns>
        public TimelineTag GetGlobalSwap()
        {
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (TimelineTag __tag in m_Elem.TagsSwap)
                    {
                        if (__tag.Offset.Value == 0)
                            return __tag;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
            return null;
        }

        /// <summary>
        /// CheckOdd
        /// </summary>
        private void CheckOdd()
        {
            try
            {
                // The parity check is skipped when the element's LsmID contains "cam" in any case
                // or "000". Otherwise the first odd limit or point throws, the exception is
                // logged, and ComputeFieldDuration is not reached.
                if (!(Elem != null &&
                    !Elem.LsmID.IsNull &&
                    (Elem.LsmID.Value.ToLower().Contains("cam") || Elem.LsmID.Value.Contains("000"))))
                {
                    if (ClipLimitIn.Parity)
                        throw new Exception("cliptcin odd");
                    if (ClipLimitOut.Parity)
                        throw new Exception("cliptcout odd");
                    if (TCIn.Parity)
                        throw new Exception("fieldin odd");
                    if (TCOut.Parity)
                        throw new Exception("fieldout odd");
                }
                // Recomputes FieldDuration, but only once IRQIn is set.
                ComputeFieldDuration();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        /// <summary>
        /// UpdateTags
        /// </summary>
        private void UpdateTags()
        {
            try
            {
                // Only the swap, level-in, GPI and effect-GPI lists are restamped; TagsLevelOut
                // and Locators keep their IRQIn.
                if (m_Elem != null && m_Elem.TagsSwap != null)
                {
                    foreach (TimelineTag __tag in m_Elem.TagsSwap)
                    {
                        __tag.IRQIn.Value = m_IRQIn.ToIRQWithDate();
                    }
                }
                if (m_Elem != null && m_Elem.TagsLevelIn != null)
                {
                    foreach (TimelineTag __tag in m_Elem.TagsLevelIn)
                    {
                        __tag.IRQIn.Value = m_IRQIn.ToIRQWithDate();
                    }
                }
                if (m_Elem != null && m_Elem.TagsGPI != null)
                {
                    foreach (TimelineTag __tag in m_Elem.TagsGPI)
                    {
                        __tag.IRQIn.Value = m_IRQIn.ToIRQWithDate();
                    }
                }
                if (m_Elem != null && m_Elem.TagsEffectGPI != null)
                {
                    foreach (TimelineTag __tag in m_Elem.TagsEffectGPI)
                    {
                        __tag.IRQIn.Value = m_IRQIn.ToIRQWithDate();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        /// <summary>
        /// SetSynchronizedBlocks
        /// </summary>
        /// <param name="_blocks"></param>
        public void SetSynchronizedBlocks(List<TleBlock> _blocks)
        {
            try
            {
                // Stores the caller's list reference; later changes to that list show through
                // SynchronizedBlocks.
                m_SynchronizedBlocks = _blocks;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        /// <summary>
        /// ClearSynchronization
        /// </summary>
        public void ClearSynchronization()
        {
            try
            {
                // Empties the element's synchronisation GUID and drops the block list.
                m_Elem.SynchronizeGUID.Value = "";
                m_SynchronizedBlocks = null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        public void SetGUID(string _Guid)
        {
            try
            {
                // Black blocks get an empty GUID, so they never join a synchronisation group.
                if (m_Elem != null && !IsBlackClip)
                {
                    m_Elem.SynchronizeGUID.Value = _Guid;
                }
                else
                {
                    m_Elem.SynchronizeGUID.Value = "";
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        /// <summary>
        /// ClearEffect
        /// </summary>
        public void ClearEffect()
        {
            try
            {
                // Without an effect the element's effect fields are left as they are.
                if (Effect == null)
                    return;
                TleTagSelection __tag = null;
                // Selection entries in the timeline's GPI FX list that match this block's effect
                // tags are removed first, so nothing refers to them after the element's list is
                // cleared.
                TleTimeLine __tl = GetTimeLine();
                if (__tl != null && Elem != null && Elem.TagsEffectGPI != null)
                {
                    foreach (TimelineTag __oldtag in Elem.TagsEffectGPI)
                    {
                        if (__tl.TagGPIFXListContains(__oldtag, out __tag))
                        {
                            __tl.TagGPIFXList.Remove(__tag);
                        }
                    }
                }
                // Resets to duration 0, position 0 and type 1; an element in this state rebuilt on
                // track 0 passes the element constructor's test and gets no TleEffect.
                Effect = null;
                Elem.TagsEffectGPI = null;
                Elem.EffectDuration.Value = 0;
                Elem.EffectPos.Value = 0;
                Elem.EffectType.Value = 1;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        /// <summary>
        /// TransferEffect
        /// </summary>
        /// <param name="_b"></param>
        public void TransferEffect(TleBlock _b)
        {
            try
            {
                // The same TleEffect object and the same GPI tag list move to this block, and each
                // tag is restamped with this block's IRQIn.
                Effect = _b.Effect;
                Elem.TagsEffectGPI = _b.Elem.TagsEffectGPI;
                if (Elem.TagsEffectGPI != null)
                {
                    foreach (TimelineTag __tag in Elem.TagsEffectGPI)
                    {
                        __tag.IRQIn.Value = IRQIn.ToIRQWithDate();
                    }
                }
                Elem.EffectDuration.Value = _b.Elem.EffectDuration.Value;
                Elem.EffectPos.Value = _b.Elem.EffectPos.Value;
                Elem.EffectType.Value = _b.Elem.EffectType.Value;
                // The source block is reset to the same state ClearEffect leaves: no effect, no
                // effect tags, duration 0, position 0, type 1.
                _b.Effect = null;
                _b.Elem.TagsEffectGPI = null;
                _b.Elem.EffectDuration.Value = 0;
                _b.Elem.EffectPos.Value = 0;
                _b.Elem.EffectType.Value = 1;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        /// <summary>
        /// Creates a TimelineElem object.
        /// </summary>
        /// <param name="_black"></param>
        /// <param name="_TCIn"></param>
        /// <param name="_TCOut"></param>
        /// <param name="_clipID"></param>
        /// <param name="_mediaItemID"></param>
        /// <param name="_clipLouthID"></param>
        /// <param name="_limitIn"></param>
        /// <param name="_limitOut"></param>
        /// <param name="_fieldIn"></param>
        /// <param name="_fieldOut"></param>
        /// <param name="_primaryTcType"></param>
        /// <param name="_IRQIn"></param>
        /// <param name="_speedN"></param>
        /// <param name="_speedD"></param>
        /// <param name="_trackNumber"></param>
        /// <param name="_label"></param>
        /// <param name="_clipProtectIn"></param>
        /// <param name="_lsmid"></param>
        /// <param name="_serialnum"></param>
        /// <param name="_varID"></param>
        /// <param name="_diffStatus"></param>
        /// <param name="_tcSourceTOD"></param>
        /// <param name="_tcSourceUSR"></param>
        /// <returns></returns>
        public static TimelineElem CreateElem(bool _black,
            TimeCode _TCIn,
            TimeCode _TCOut,
            int _clipID,
            int _mediaItemID,
            string _clipLouthID,
            TimeCode _limitIn,
            TimeCode _limitOut,
            uint _fieldIn,
            uint _fieldOut,
            TC_PRIMARY _primaryTcType,
            TimeCode _IRQIn,
            short _speedN,
            ushort _speedD,
            int _trackNumber,
            string _label,
            int _clipProtectIn,
            string _lsmid,
            int _serialnum,
            string _varID,
            byte _diffStatus,
            TimeCode _tcSourceTOD,
            TimeCode _tcSourceUSR)
        {
            try
            {
                // Builds a new element from the given values; any exception makes the method
                // return null.
                TimelineElem __elem = new TimelineElem();
                __elem.ElemLabel.Value = _label;
                // The label is used as both ElemLabel and ClipName.
                __elem.ClipName.Value = _label;
                __elem.Black.Value = _black;
                __elem.TCIn.Value = _TCIn;
                __elem.TCOut.Value = _TCOut;
                __elem.ClipID.Value = _clipID;
                __elem.MediaItemID.Value = _mediaItemID;
                __elem.ClipLouthID.Value = _clipLouthID;
                __elem.ClipLimitIn.Value = _limitIn;
                __elem.ClipLimitOut.Value = _limitOut;
                __elem.ClipProtectIn.Value = _clipProtectIn;
                __elem.FieldShortIn.Value = _fieldIn;
                __elem.FieldShortOut.Value = _fieldOut;
                // ClipTCIn and ClipTCOut receive the same limit objects as ClipLimitIn and
                // ClipLimitOut.
                __elem.ClipTCIn.Value = _limitIn;
                __elem.ClipTCOut.Value = _limitOut;
                __elem.TcTypeTransmitted.Value = _primaryTcType;
                // Post-increment: with compteur at 5 the element gets ID 5 and compteur becomes 6.
                __elem.ID.Value = compteur++;
                __elem.SpeedN.Value = _speedN;
                __elem.SpeedD.Value = _speedD;
                __elem.VarID.Value = _varID;
                // With a null IRQIn the element's IRQIn is left unset.
                if (_IRQIn != null)
                    __elem.IRQIn.Value = _IRQIn.ToIRQWithDate();
                // A fresh TimelineTrack carries the track number, cast to ushort, and the
                // element's LsmTrackNum.
                TimelineTrack __track = new TimelineTrack();
                __track.TrackNumber.Value = (ushort)_trackNumber;
                __track.LsmTrackNum.Value = __elem.LsmTrackNum.Value;
                __elem.Track = __track;

                __elem.Status.Value = 1;
                __elem.LsmID.Value = _lsmid;
                __elem.LsmSerialNum.Value = _serialnum;
                __elem.DiffStatus.Value = _diffStatus;
                __elem.TCSourceTOD.Value = _tcSourceTOD;
                __elem.TCSourceUSR.Value = _tcSourceUSR;

                return __elem;

            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Clone a TimelineElem object.
        /// </summary>
        /// <param name="_elem"></param>
        /// <returns></returns>
        public static TimelineElem DuplicateElem(TimelineElem _elem)
        {
            try
            {
                // Field-by-field copy that keeps the source ID; any exception makes it return
                // null.
                TimelineElem __elem = new TimelineElem();
                __elem.ID.Value = _elem.ID.Value;
                __elem.BackColor = _elem.BackColor;
                __elem.Black.Value = _elem.Black;
                if (_elem.TCIn != null && _elem.TCIn.Value != null)
                    __elem.TCIn.Value = (TimeCode)_elem.TCIn.Value.Clone();
                if (_elem.TCOut != null && _elem.TCOut.Value != null)
                    __elem.TCOut.Value = (TimeCode)_elem.TCOut.Value.Clone();
                if (_elem.FieldShortIn != null)
                    __elem.FieldShortIn.Value = _elem.FieldShortIn.Value;
                if (_elem.FieldShortOut != null)
                    __elem.FieldShortOut.Value = _elem.FieldShortOut.Value;
                if (_elem.ClipName != null)
                {
                    __elem.ClipName.Value = _elem.ClipName.Value;
                }
                if (_elem.VarID != null)
                {
                    __elem.VarID.Value = _elem.VarID.Value;
                }
                __elem.ClipID.Value = _elem.ClipID;
                __elem.MediaItemID.Value = _elem.MediaItemID;
                __elem.ClipLouthID.Value = _elem.ClipLouthID.Value;
                __elem.LsmID.Value = _elem.LsmID.Value;
                if (_elem.ClipLimitIn != null)
                    __elem.ClipLimitIn.Value = (TimeCode)_elem.ClipLimitIn.Value.Clone();
                if (_elem.ClipLimitOut != null)
                    __elem.ClipLimitOut.Value = (TimeCode)_elem.ClipLimitOut.Value.Clone();
                __elem.ClipProtectIn.Value = _elem.ClipProtectIn.Value;
                if (_elem.ClipTCIn != null)
                    __elem.ClipTCIn.Value = (TimeCode)_elem.ClipTCIn.Value.Clone();
                if (_elem.ClipTCOut != null)
                    __elem.ClipTCOut.Value = (TimeCode)_elem.ClipTCOut.Value.Clone();
                __elem.ElemLabel.Value = _elem.ElemLabel;
                __elem.ForeColor = _elem.ForeColor;
                __elem.Synchro.Value = _elem.Synchro.Value;
                __elem.TcTypeTransmitted.Value = _elem.TcTypeTransmitted.Value;
                __elem.LsmElemNum.Value = _elem.LsmElemNum.Value;
                __elem.Muted.Value = _elem.Muted;
                __elem.SpeedD.Value = _elem.SpeedD.Value;
                __elem.SpeedN.Value = _elem.SpeedN.Value;
                __elem.NbChannelAV.Value = _elem.NbChannelAV;
                __elem.TypeMachine = _elem.TypeMachine;
                if (_elem.UserType.IsNull)
                    __elem.UserType.Value = 0;
                else
                    __elem.UserType.Value = _elem.UserType.Value;
                // Each tag list is deep-copied through TimelineTag.Clone and sorted by ascending
                // offset; a null list stays null.
                if (_elem.TagsSwap != null)
                {
                    __elem.TagsSwap = new List<TimelineTag>();
                    foreach (TimelineTag __tag in _elem.TagsSwap)
                    {
                        __elem.TagsSwap.Add((TimelineTag)__tag.Clone());
                    }
                    __elem.TagsSwap.Sort(SortAscTimelineTagComparison);
                }
                else
                    __elem.TagsSwap = null;
                if (_elem.TagsLevelIn != null)
                {
                    __elem.TagsLevelIn = new List<TimelineTag>();
                    foreach (TimelineTag __tag in _elem.TagsLevelIn)
                    {
                        __elem.TagsLevelIn.Add((TimelineTag)__tag.Clone());
                    }
                    __elem.TagsLevelIn.Sort(SortAscTimelineTagComparison);
                }
                else
                    __elem.TagsLevelIn = null;
                if (_elem.TagsGPI != null)
                {
                    __elem.TagsGPI = new List<TimelineTag>();
                    foreach (TimelineTag __tag in _elem.TagsGPI)
                    {
                        __elem.TagsGPI.Add((TimelineTag)__tag.Clone());
                    }
                    __elem.TagsGPI.Sort(SortAscTimelineTagComparison);
                }
                else
                    __elem.TagsGPI = null;
                if (_elem.TagsEffectGPI != null)
                {
                    __elem.TagsEffectGPI = new List<TimelineTag>();
                    foreach (TimelineTag __tag in _elem.TagsEffectGPI)
                    {
                        __elem.TagsEffectGPI.Add((TimelineTag)__tag.Clone());
                    }
                    __elem.TagsEffectGPI.Sort(SortAscTimelineTagComparison);
                }
                else
                    __elem.TagsEffectGPI = null;
                if (_elem.Locators != null)
                {
                    __elem.Locators = new List<TimelineTag>();
                    foreach (TimelineTag __tag in _elem.Locators)
                    {
                        __elem.Locators.Add((TimelineTag)__tag.Clone());
                    }
                    __elem.Locators.Sort(SortAscTimelineTagComparison);
                }
                else
                    __elem.Locators = null;
                if (_elem.IRQIn != null)
                    __elem.IRQIn.Value = _elem.IRQIn.Value;
                __elem.SourceTracks.Value = _elem.SourceTracks.Value;
                __elem.AudioTracks.Value = _elem.AudioTracks.Value;
                if (_elem.EffectDuration != null)
                    __elem.EffectDuration.Value = _elem.EffectDuration.Value;
                if (_elem.EffectPos != null)
                    __elem.EffectPos.Value = _elem.EffectPos.Value;
                if (_elem.EffectType != null)
                    __elem.EffectType.Value = _elem.EffectType.Value;
                if (_elem.TCSourceTOD.Value != null)
                    __elem.TCSourceTOD.Value = (TimeCode)_elem.TCSourceTOD.Value.Clone();
                if (_elem.TCSourceUSR.Value != null)
                    __elem.TCSourceUSR.Value = (TimeCode)_elem.TCSourceUSR.Value.Clone();
                __elem.MSListID.Value = _elem.MSListID.Value;

                // The Track reference is shared, not duplicated.
                __elem.Track = _elem.Track;

                __elem.TimelineTrackID.Value = _elem.TimelineTrackID.Value;
                __elem.SynchronizeGUID.Value = _elem.SynchronizeGUID.Value;
                __elem.LsmSerialNum.Value = _elem.LsmSerialNum.Value;
                __elem.Status.Value = _elem.Status.Value;
                __elem.PercentageCopiing.Value = _elem.PercentageCopiing.Value;
                __elem.DiffStatus.Value = _elem.DiffStatus.Value;
                __elem.UseClipName.Value = _elem.UseClipName.Value;

                return __elem;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Build LSMTracNum. Defined in the XMF documentation. Used in the TimelineElem class.
        /// Used for hot swap audio list id.
        /// </summary>
        /// <param name="_TimeLineNum">TrackType(1..3 1 = V, 2 = A, 3 = T) 0x00XXX000</param>
        /// <param name="_TrackNumber">Track Number (For Audio tracks this field has to be increment by clip "Number of audio tracks"...). 0x00000XXX</param>
        /// <returns>16 bits LsmTrackNum</returns>
        public static ushort BuildLsmTrackNum(int _TimeLineNum, int _TrackNumber)
        {
            try
            {
                // Example: timeline number 2 and track 3 give 3 * 1000 + 2 = 3002.
                return (ushort)((_TrackNumber * 1000) + _TimeLineNum);
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Sort Asc on IRQ
        /// </summary>
        /// <param name="_t1"></param>
        /// <param name="_t2"></param>
        /// <returns></returns>
        public static int SortAscTleBlockComparison(TleBlock _t1, TleBlock _t2)
        {
            try
            {
                // The uint difference wraps, and the int cast restores the sign when the gap fits
                // in an int: 100 - 300 wraps to 4294967096, which casts to -200. Any exception,
                // such as a null IRQIn, makes the pair compare as equal.
                return (int)(_t1.IRQIn.ToIRQWithDate() - _t2.IRQIn.ToIRQWithDate());
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Sort Desc on IRQ
        /// </summary>
        /// <param name="_t1"></param>
        /// <param name="_t2"></param>
        /// <returns></returns>
        public static int SortDescTleBlockComparison(TleBlock _t1, TleBlock _t2)
        {
            try
            {
                return (int)(_t2.IRQIn.ToIRQWithDate() - _t1.IRQIn.ToIRQWithDate());
            }
            catch
            {
            }
            return 0;
        }

        public static int SortAscTrackComparison(TleBlock _t1, TleBlock _t2)
        {
            try
            {
                if (_t1.Track < _t2.Track)
                    return -1;
                else if (_t1.Track > _t2.Track)
                    return 1;
                else
                    return (int)(_t1.IRQIn.ToIRQWithDate() - _t2.IRQIn.ToIRQWithDate());
            }
            catch
            {
            }
            return 0;
        }

        public static int SortDescTrackComparison(TleBlock _t1, TleBlock _t2)
        {
            try
            {
                // Higher tracks sort first, while blocks on the same track still sort by ascending
                // IRQIn.
                if (_t1.Track < _t2.Track)
                    return 1;
                else if (_t1.Track > _t2.Track)
                    return -1;
                else
                    return (int)(_t1.IRQIn.ToIRQWithDate() - _t2.IRQIn.ToIRQWithDate());
            }
            catch
            {
            }
            return 0;
        }

        public static int SortDescTimeLineElemComparison(TimelineElem _t1, TimelineElem _t2)
        {
            try
            {
                // Orders elements by descending IRQIn value; an exception makes the pair compare
                // as equal.
                return (int)(_t2.IRQIn.Value - _t1.IRQIn.Value);
            }
            catch
            {
            }
            return 0;
        }

        public static int SortAscTimeLineElemComparison(TimelineElem _t1, TimelineElem _t2)
        {
            try
            {
                return (int)(_t1.IRQIn.Value - _t2.IRQIn.Value);
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// SortAscTimelineTagComparison
        /// </summary>
        /// <param name="_t1"></param>
        /// <param name="_t2"></param>
        /// <returns></returns>
        public static int SortAscTimelineTagComparison(TimelineTag _t1, TimelineTag _t2)
        {
            try
            {
                // Offsets are subtracted directly, giving ascending order by offset from TCIn.
                return _t1.Offset.Value - _t2.Offset.Value;
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Convert a TimeCode into an IRQ value.
        /// </summary>
        /// <param name="_tc"></param>
        /// <returns></returns>
        public uint TC2IRQ(TimeCode _tc)
        {
            uint __IRQ = 0;
            try
            {
                // Converts without even rounding; on failure the result is 0.
                __IRQ = TC2IRQ(_tc, false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
            return __IRQ;
        }

        /// <summary>
        /// Convert a TimeCode into an IRQ value.
        /// 
        /// _forceEven forces an IRQ value to an even number
        /// </summary>
        /// <param name="_tc"></param>
        /// <param name="_forceEven">default value = false - used to force an even number (jump to hot swap if it is in source for codec/fpga).</param>
        /// <returns></returns>
        public uint TC2IRQ(TimeCode _tc, bool _forceEven)
        {
            uint __IRQ = 0;
            try
            {
                // The conversion uses this block's TCIn, IRQIn and speed. With _forceEven an odd
                // count is rounded up, so 1001 becomes 1002.
                MULTICAM_TC2Irq(0, _tc,0,out __IRQ);
                if (_forceEven && (__IRQ % 2) == 1)
                    __IRQ = __IRQ + 1;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
            return __IRQ;
        }

        /// <summary>
        /// Convert an IRQ value into a TimeCode.
        /// </summary>
        /// <param name="_IRQ"></param>
        /// <returns></returns>
        public TimeCode IRQ2TC(uint _IRQ)
        {
            TimeCode __tc = null;
            try
            {
                // Converts with even rounding; on failure the result is null.
                __tc = IRQ2TC(_IRQ, true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
            return __tc;
        }

        /// <summary>
        /// Convert an IRQ value into a TimeCode.
        /// </summary>
        /// <param name="_IRQ"></param>
        /// <param name="_forceEven"></param>
        /// <returns></returns>
        public TimeCode IRQ2TC(uint _IRQ, bool _forceEven)
        {
            TimeCode __tc = null;
            try
            {
                ushort __position,__fieldpcx;
                MULTICAM_Irq2TC(_IRQ, out __position, out __tc, out __fieldpcx);
                // An odd-field TimeCode is moved back one field.
                if (_forceEven && __tc.Parity)
                    __tc -= 1;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
            return __tc;
        }

        /// <summary>
        /// SetSpeedAndEffectiveDuration
        /// </summary>
        /// <param name="_fieldDur"></param>
        /// <param name="_IRQDur"></param>
        /// <param name="_formatForIRQDuration"></param>
        public void SetSpeedAndEffectiveDuration(TimeCode _fieldDur, TimeCode _IRQDur, byte _formatForIRQDuration)
        {
            uint __IRQDur=0;
            uint __fieldDur = 0;
            try
            {
                // Converts both durations to IRQ counts and forwards them to the uint overload.
                __fieldDur = _fieldDur.ToIRQWithDate();
                __IRQDur = _IRQDur.ToIRQWithDate();
                SetSpeedAndEffectiveDuration(__fieldDur, __IRQDur, _formatForIRQDuration);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        /// <summary>
        /// SetSpeedAndEffectiveDuration
        /// </summary>
        /// <param name="_fieldDur"></param>
        /// <param name="_IRQDur"></param>
        /// <param name="_formatForIRQDuration"></param>
        public void SetSpeedAndEffectiveDuration(uint _fieldDur, uint _IRQDur, byte _formatForIRQDuration)
        {
            try
            {
                short __sn;
                ushort __sd;
                // Speed is derived from the two durations and stored in both the element and the
                // block. IRQDuration is the given count, not rounded to even. Example: field 150
                // and IRQ 300 give 150/300.
                MULTICAM_getEffectiveSpeed(_fieldDur, _IRQDur, out __sn, out __sd);
                m_Elem.SpeedN.Value = __sn;
                m_Elem.SpeedD.Value = __sd;
                m_SpeedN = __sn;
                m_SpeedD = __sd;
                m_IRQDuration = new TimeCode(_formatForIRQDuration);
                m_IRQDuration.SetIRQ(_IRQDur);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        /// <summary>
        /// SetSpeedAndEffectiveDuration
        /// </summary>
        /// <param name="_SpeedN"></param>
        /// <param name="_SpeedD"></param>
        /// <param name="_formatForIRQDuration"></param>
        public void SetSpeedAndEffectiveDuration(short _SpeedN, ushort _SpeedD, byte _formatForIRQDuration)
        {
            uint __IRQDur = 0;
            try
            {
                // The speed is stored before any conversion because TC2IRQ, through
                // MULTICAM_TC2Irq, reads m_SpeedN and m_SpeedD.
                m_Elem.SpeedN.Value = _SpeedN;
                m_Elem.SpeedD.Value = _SpeedD;
                m_SpeedN = _SpeedN;
                m_SpeedD = _SpeedD;
                if (m_SpeedN == m_SpeedD)
                {
                    __IRQDur = FieldDuration.ToIRQWithDate();
                }
                else
                {
                    // For a non-normal speed the IRQ length is TC2IRQ(TCOut) minus TC2IRQ(TCIn);
                    // the IRQIn origin cancels out. Example: FieldDuration 75 at 50/100 gives 150.
                    uint __IRQIn=TC2IRQ(TCIn);
                    uint __IRQOut=TC2IRQ(TCOut);
                    __IRQDur = __IRQOut - __IRQIn;
                }
                // An odd IRQ length is rounded up to even.
                if ((__IRQDur % 2) == 1)
                    __IRQDur = __IRQDur + 1;

                // for not loosing information
                if (m_SpeedN != m_SpeedD)
                {
                     short __sn;
                    ushort __sd;
                    // The ratio is derived again from FieldDuration and the rounded length so the
                    // stored speed matches IRQDuration. Example: 75 and 150 give 150/300.
                    MULTICAM_getEffectiveSpeed(FieldDuration.ToIRQWithDate(), __IRQDur, out __sn, out __sd);
                    m_SpeedN = __sn;
                    m_SpeedD = __sd;
                    m_Elem.SpeedN.Value = m_SpeedN;
                    m_Elem.SpeedD.Value = m_SpeedD;
                }

                m_IRQDuration = new TimeCode(_formatForIRQDuration);
                m_IRQDuration.SetIRQ(__IRQDur);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
        }

        /// <summary>
        /// MULTICAM_Irq2TC
        /// </summary>
        /// <param name="_nbIrq_U32"></param>
        /// <param name="_pos_U16"></param>
        /// <param name="_tc"></param>
        /// <param name="_fieldPcx_U16"></param>
        public void MULTICAM_Irq2TC(uint _nbIrq_U32, out ushort _pos_U16, out TimeCode _tc, out ushort _fieldPcx_U16)
        {
            ulong __nbIrq = 0;
            TimeCode __FirstFieldTC = null;
            ulong __CodecspeedN_U64 = 0;
            ulong __CodecspeedD_U64 = 0;

            _pos_U16 = 0;
            // Result = TCIn + (IRQ - IRQIn) * N / D. Example: IRQIn 1000, speed 50/100 and IRQ
            // 1020 give TCIn plus 10 fields. A non-positive N or D sets both factors to 0; the
            // division by zero throws and IRQ2TC logs it and returns null.
            __FirstFieldTC = TCIn; //From of the current block in the TLE or from swap block w tag

            _ = TCOut;

            //
            // Setting speed
            //
            if (m_SpeedN > 0 && m_SpeedD > 0)
            {
                __CodecspeedN_U64 = (ulong)m_SpeedN;
                __CodecspeedD_U64 = (ulong)m_SpeedD;
            }
            else
            {
                __CodecspeedN_U64 = 0;
                __CodecspeedD_U64 = 0;
            }

            //
            // Compute TC
            //
            __nbIrq = IRQIn.ToIRQWithDate();
            _tc = __FirstFieldTC + (long)((_nbIrq_U32 - __nbIrq) * __CodecspeedN_U64) / (long)__CodecspeedD_U64;
            _fieldPcx_U16 = 0;
        }

        /// <summary>
        /// MULTICAM_TC2Irq
        /// </summary>
        /// <param name="_pos_U16"></param>
        /// <param name="_tc"></param>
        /// <param name="_fieldPcx_U16"></param>
        /// <param name="_nbIrq_U32"></param>
        public void MULTICAM_TC2Irq(ushort _pos_U16, TimeCode _tc, ushort _fieldPcx_U16, out uint _nbIrq_U32)
        {
            TimeCode __FirstFieldTC = null;
            ulong __CodecSped_U64 = 0;
            ulong __CodecspeedD_U64 = 0;

            _nbIrq_U32 = 0;
            // Inverse of MULTICAM_Irq2TC: IRQ = IRQIn + signed(tc - TCIn) * D / N. Example: TCIn
            // plus 10 fields at 50/100 with IRQIn 1000 gives 1000 + 10 * 100 / 50 = 1020. A null
            // IRQIn makes the origin 0, and a zero N throws, which TC2IRQ logs before returning 0.
            __FirstFieldTC = TCIn; //From of the current block in the TLE or from swap block w tag

            _= TCOut;

            //
            // Setting speed
            //
            if (m_SpeedN > 0 && m_SpeedD > 0)
            {
                __CodecSped_U64 = (ulong)m_SpeedN;
                __CodecspeedD_U64 = (ulong)m_SpeedD;
            }
            else
            {
                __CodecSped_U64 = 0;
                __CodecspeedD_U64 = 0;
            }

            //
            // Compute TC
            // here the format of the block can be different of the product format
            //
            if (IRQIn == null)
                _nbIrq_U32 = 0;
            else
                _nbIrq_U32 = IRQIn.ToIRQWithDate();
            TimeCode __delta = TimeCode.SubTimeCode(_tc, __FirstFieldTC);
            int __sign = 1;
            if (__delta.Negative)
                __sign = -1;
            long __fieldscalculation = ((long)__delta.ToIRQWithDate() * (int)__CodecspeedD_U64 * __sign + _fieldPcx_U16) / (int)__CodecSped_U64;

            // A result before IRQ 0 cannot fit in a uint, so uint.MaxValue is returned instead.
            if ((int)_nbIrq_U32 + __fieldscalculation < 0)
            {
                _nbIrq_U32 = uint.MaxValue;
                return;
            }
                
            _nbIrq_U32 = (uint)(_nbIrq_U32 + __fieldscalculation);

        }

        /// <summary>
        /// Compute SpeedN and SpeedD
        /// </summary>
        /// <param name="_FieldDur"></param>
        /// <param name="_IrqDur"></param>
        /// <param name="_mSpeedN_S16"></param>
        /// <param name="_mSpeedD_U16"></param>
        public static void MULTICAM_getEffectiveSpeed(uint _FieldDur, uint _IrqDur, out short _mSpeedN_S16, out ushort _mSpeedD_U16)
        {
            // Finds N and D with N / D close to field / IRQ; every early return leaves 0/0.
            uint __res = 0;
            double __Field_U32 = 0;
            double __Irq_U32 = 0;
            double __Speed = 0;
            double __speedN = 0;
            double __speedTemp = 0;

            _mSpeedN_S16 = 0;
            _mSpeedD_U16 = 0;

            __Field_U32 = _FieldDur;
            __Irq_U32 = _IrqDur;

            // An IRQ duration of 0 counts as equal to the field duration, which gives 100/100.
            if (__Irq_U32 == 0)
                __Irq_U32 = __Field_U32;

            //
            // protection 
            //
            if (__Field_U32 == 0)
                return;

            // Field more than 400 times IRQ returns 0/0. Values above 32767 also return 0/0 unless
            // IRQ is 1, 2 or 3 times the field.
            if ((__Field_U32 / __Irq_U32) > 400)
            {
                // speed < NO_OUTPUT 
                // works as long as we use the sames vtrs
                return;
            }
            else if ((__Field_U32 > 32767) && (__Irq_U32 != (3 * __Field_U32))
                && (__Irq_U32 != (2 * __Field_U32)) && (__Field_U32 != __Irq_U32))
            {
                // do not compute 
                return;
            }
            else if ((__Irq_U32 > 32767) && (__Irq_U32 != (3 * __Field_U32))
                && (__Irq_U32 != (2 * __Field_U32)) && (__Field_U32 != __Irq_U32))
            {
                return;
            }
            else if (__Field_U32 != __Irq_U32)
            {
                // Attention
                // 50fps to 25 = duration 50fps = 150 frame 25 fps =75
                // field = 75 irq = 150 => speed = 50%
                // 2*75/300*100 = 50
                //
                if ((__Field_U32 / __Irq_U32) <= 10)
                {
                    // maybe precision problem here but works in all the other cases !!
                    __speedN = __Field_U32;
                    // For ratios up to 10, N is the field count and D the IRQ count. IRQ twice the
                    // field becomes 150/300, and three times becomes 100/300. Example: field 75
                    // and IRQ 100 give 75/100.
                    __speedTemp = __Irq_U32;
                    if (__speedTemp == (2 * __speedN))
                    {
                        __speedN = 150;
                        __speedTemp = 300;
                    }
                    if (__speedTemp == (3 * __speedN))
                    {
                        __speedN = 100;
                        __speedTemp = 300;
                    }
                }
                else
                {
                    // Ratios above 10 start with D = 1000. A fractional N retries with D = 2000,
                    // falling back to 1000 if N passes 32767. D then drops to 300 and then 30
                    // while N stays above 32767. Example: field 3001 and IRQ 300 give 10003.33, so
                    // D becomes 2000 and N 20006.
                    __speedTemp = 1000;
                    __speedN = (__speedTemp * __Field_U32) / __Irq_U32;
                    __res = (uint)__speedN;
                    __Speed = __speedN - __res;
                    // equals 0 means it works - else tried to precise more
                    if (__Speed != 0)
                    {
                        if (__Irq_U32 > __Field_U32)
                        {
                            __speedTemp *= 10;
                            __speedN = (__speedTemp * __Field_U32) / __Irq_U32;
                        }
                        else
                        {
                            __speedTemp += 1000;
                            __speedN = (__speedTemp * __Field_U32) / __Irq_U32;
                            if (__speedN > 32767)
                            {
                                __speedTemp -= 1000;
                                __speedN = (__speedTemp * __Field_U32) / __Irq_U32;
                            }
                        }
                    }
                    // Example: field 10000 and IRQ 300 give 33333.33; D 2000 overflows back to
                    // 1000, still too large, so D becomes 300 with N = 10000.
                    if (__speedN > 32767)
                    {
                        __speedTemp = 300;
                        __speedN = (__speedTemp * __Field_U32) / __Irq_U32;
                    }
                    if (__speedN > 32767)
                    {
                        __speedTemp = 30;
                        __speedN = (__speedTemp * __Field_U32) / __Irq_U32;
                    }
                }
                // The cast to short drops any fractional part of N.
                _mSpeedN_S16 = (short)__speedN;
                _mSpeedD_U16 = (ushort)__speedTemp;
            }
            else
            {
                // Equal durations give 100/100.
                _mSpeedN_S16 = 100;
                _mSpeedD_U16 = 100;
            }
        }

        /// <summary>
        /// Is100PC
        /// </summary>
        /// <returns></returns>
        public bool Is100PC()
        {
            try
            {
                // True when N equals D: 100/100 is true, while 150/300 is false even though it is
                // half speed.
                return (m_SpeedN == m_SpeedD);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(ClassName, ex);
            }
            return false;
        }

        /// <summary>
        /// Clone it.
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            TleBlock __myobject = null;
            try
            {
                // Starts from the default constructor. Fields set below are copied, and others
                // such as m_PrimaryTCType, m_IsInJobResoreList and m_TagByte keep that
                // constructor's defaults.
                __myobject = new TleBlock();
                __myobject.m_ClipName=m_ClipName;
                __myobject.m_ClipLimitIn=(m_ClipLimitIn==null)?null:m_ClipLimitIn.Clone() as TimeCode;
                __myobject.m_ClipLimitOut=(m_ClipLimitOut==null)?null:m_ClipLimitOut.Clone() as TimeCode;
                __myobject.m_ColorIndex=m_ColorIndex;
                // The cloned effect is reparented to the copy so it does not point back to this
                // block.
                __myobject.m_Effect=(m_Effect==null)?null:(TleEffect)m_Effect.Clone();
                if( __myobject.m_Effect!=null)
                    __myobject.m_Effect.Parent=__myobject;
                // The element is duplicated, while IRQDuration and the thumbnail Bitmap below are
                // shared with this block.
                __myobject.m_Elem =DuplicateElem(m_Elem);
                __myobject.m_IRQIn=(m_IRQIn==null)?null:m_IRQIn.Clone() as TimeCode;
                __myobject.m_FieldDuration = (m_FieldDuration == null) ? null : m_FieldDuration.Clone() as TimeCode;
                __myobject.m_ElementName = m_ElementName;
                __myobject.m_TCIn=(m_TCIn==null)?null:m_TCIn.Clone() as TimeCode;
                __myobject.m_TCOut=(m_TCOut==null)?null:m_TCOut.Clone() as TimeCode;
                __myobject.m_IsBlackClip=m_IsBlackClip;
                __myobject.m_IsLastBC=m_IsLastBC;
                __myobject.m_IsLastBlock=m_IsLastBlock;
                __myobject.m_SpeedD=m_SpeedD;
                __myobject.m_SpeedN=m_SpeedN;
                __myobject.m_IRQDuration=m_IRQDuration;
                __myobject.m_Online = m_Online;
                __myobject.m_ThumbImage=m_ThumbImage;
                __myobject.m_ThumbPath =m_ThumbPath;
                __myobject.m_Track=m_Track;
                // The copy reports the same Parent but is not inserted into any parent by this
                // method.
                __myobject.Parent = Parent;
                __myobject.InPointParam = this.InPointParam;
                __myobject.OutPointParam = this.OutPointParam;
            }
            catch (Exception ex)
            {
                // If a step throws, the logged exception leaves a partly filled copy, and that
                // copy is still returned.
                CLog.Log.AddException(ClassName, ex);
            }
            return __myobject;
        }
    }
}
