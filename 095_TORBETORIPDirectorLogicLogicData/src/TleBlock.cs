/*
 * Represents one clip segment on an edit timeline: it wraps a timeline element record (Elem) and
 * keeps local timecodes, clip limits, effect and speed, with the TCIn, TCOut, PrimaryTCType, IRQIn
 * and Track setters mirroring into that record. Blocks are built from an existing element, from
 * clip info, as a black gap, or from another block, and every constructor sets Parent to null.
 * Speed is a numerator/denominator pair that SetSpeedAndEffectiveDuration derives through
 * MULTICAM_getEffectiveSpeed, and the MULTICAM conversions use it with TCIn and IRQIn to map
 * timeline IRQ counts to source timecode and back. Most methods log exceptions through the shared
 * infrastructure log and return a default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TC_PRIMARY = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TC_PRIMARY;
using AssetItemSLSMType = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemSLSMType;
using LSM_Video = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.LSM_Video;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Clone builds its copy through the logic factory and property setters, while the copying
    /// constructor that takes an ILogicTleBlock fills fields directly; both obtain the element
    /// through DuplicateElem.
    /// </summary>
    class TleBlock : TleNode, ICloneable, ILogicTleBlock
    {
        //
        // Property
        //
        private Boolean m_RealCutPoint = true;
        /// <summary>
        /// Flag that is true by default; setting it does not touch Elem, and neither the
        /// constructors nor Clone change it.
        /// </summary>
        public Boolean RealCutPoint
        {
            get
            {
                return m_RealCutPoint;
            }
            set
            {
                m_RealCutPoint = value;
            }
        }

        private Boolean m_Uncommited = false;
        /// <summary>
        /// Flag that is false by default; like RealCutPoint it lives on the block only, not on the
        /// element.
        /// </summary>
        public Boolean Uncommited
        {
            get
            {
                return m_Uncommited;
            }
            set
            {
                m_Uncommited = value;
            }
        }

        //
        // Properties
        //
        private Byte m_InPointParam;
        private Byte m_OutPointParam;
        /// <summary>
        /// Byte parameters held on the block only; Clone carries both over, and no constructor sets
        /// them.
        /// </summary>
        public Byte InPointParam { get { return m_InPointParam; } set { m_InPointParam = value; } }
        public Byte OutPointParam { get { return m_OutPointParam; } set { m_OutPointParam = value; } }
        //
        // Member
        //
        private Boolean m_Online = true;
        /// <summary>
        /// True by default; Clone copies it, while the copying constructor leaves the default.
        /// </summary>
        public Boolean Online
        {
            get
            {
                return m_Online;
            }
            set
            {
                m_Online = value;
            }
        }
        private ILogicTleEffect m_Effect;
        /// <summary>
        /// Null when the block has no effect. Assigning here changes only the block: the element's
        /// EffectType, EffectPos, EffectDuration and effect GPI tags stay as they were, whereas
        /// ClearEffect and TransferEffect update both sides together.
        /// </summary>
        public ILogicTleEffect Effect
        {
            get
            {
                return m_Effect;
            }
            set
            {
                m_Effect = value;
            }
        }
        private ILogicDataTimelineElem m_Elem;
        /// <summary>
        /// The underlying timeline element record. The setter only stores the reference; TCIn,
        /// TCOut, PrimaryTCType, IRQIn and Track write into whichever element is held at the moment
        /// they are set, and skip that step while Elem is null.
        /// </summary>
        public ILogicDataTimelineElem Elem
        {
            get
            {
                return m_Elem;
            }
            set
            {
                m_Elem = value;
            }
        }

        private Boolean m_IsLastBC;
        /// <summary>
        /// Set only by the black-gap constructor from its _isLastBC argument; Clone copies it.
        /// </summary>
        public Boolean IsLastBC
        {
            get
            {
                return m_IsLastBC;
            }
            set
            {
                m_IsLastBC = value;
            }
        }
        private Boolean m_IsLastBlock;
        public Boolean IsLastBlock
        {
            get
            {
                return m_IsLastBlock;
            }
            set
            {
                m_IsLastBlock = value;
            }
        }
        private String m_ClipName;
        /// <summary>
        /// The element constructor takes this from the element's ElemLabel, not from its ClipName,
        /// and copies the element's ClipName onto the block's own element separately.
        /// </summary>
        public String ClipName
        {
            get { return m_ClipName; }
            set { m_ClipName = value; }
        }
        private String m_ElementName;
        public String ElementName
        {
            get
            {
                return m_ElementName;
            }
            set
            {
                m_ElementName = value;
            }
        }

        private TimeCode m_ClipLimitIn;
        /// <summary>
        /// Source clip bounds. ComputeFieldDuration() reads ClipLimitIn.VideoFormat, so a null
        /// value there makes that call log an exception and leave FieldDuration as it was. The
        /// black-gap constructor sets the limits to hours 0 and 24 through SetDateTime.
        /// </summary>
        public TimeCode ClipLimitIn
        {
            get { return m_ClipLimitIn; }
            set { m_ClipLimitIn = value; }
        }
        private TimeCode m_ClipLimitOut;
        public TimeCode ClipLimitOut
        {
            get { return m_ClipLimitOut; }
            set { m_ClipLimitOut = value; }
        }
       
        private TimeCode m_TCIn;
        /// <summary>
        /// Source in-point. The setter also writes a clone to Elem.TCIn and shifts
        /// Elem.FieldShortIn by as much as the in-point moved, so FieldShortIn follows it.
        /// </summary>
        public TimeCode TCIn
        {
            get
            {
                return m_TCIn;
            }
            set
            {
                // The old value is kept before the overwrite so the move can be measured;
                // TimeCode.Empty stands for no previous in-point, and then FieldShortIn is left
                // unchanged.
                TimeCode previousTCin = TimeCode.Empty;
                if (m_TCIn != null) previousTCin = (TimeCode)m_TCIn.Clone();
                m_TCIn = value;
                if (m_Elem != null)
                {
                    m_Elem.TCIn.Value = (TimeCode)m_TCIn.Clone();
                    if (!m_Elem.FieldShortIn.IsNull && previousTCin != TimeCode.Empty)
                    {
                        TimeCode tcDif = TimeCode.SubTimeCode(m_TCIn, previousTCin);
                        // SubTimeCode gives the size of the gap with a separate Negative flag, so
                        // the signed IRQ count is rebuilt here. Moving the in-point 4 IRQ later
                        // adds 4 to FieldShortIn; moving it 4 earlier casts -4 to uint, and the
                        // unchecked unsigned addition wraps, which still lowers FieldShortIn by 4.
                        int diffIRQ = (int)tcDif.ToIRQWithDate() * (tcDif.Negative ? -1 : 1);
                        m_Elem.FieldShortIn.Value = m_Elem.FieldShortIn.Value + (uint)diffIRQ;
                    }
                }
            }
        }

        private TimeCode m_TCOut;
        /// <summary>
        /// Source out-point; mirrored into Elem.TCOut, with FieldShortOut adjusted by the same rule
        /// that TCIn applies to FieldShortIn.
        /// </summary>
        public TimeCode TCOut
        {
            get
            {
                return m_TCOut;
            }
            set
            {
                TimeCode previousTCin = TimeCode.Empty;
                if (m_TCOut != null) previousTCin = (TimeCode)m_TCOut.Clone();
                m_TCOut = value;
                if (m_Elem != null)
                {
                    m_Elem.TCOut.Value = (TimeCode)m_TCOut.Clone();
                    // As with TCIn, no adjustment happens when there was no previous out-point.
                    if (!m_Elem.FieldShortOut.IsNull && previousTCin != null && previousTCin != TimeCode.Empty)
                    {
                        TimeCode tcDif = TimeCode.SubTimeCode(m_TCOut, previousTCin);
                        int diffIRQ = (int)tcDif.ToIRQWithDate() * (tcDif.Negative ? -1 : 1);
                        m_Elem.FieldShortOut.Value = m_Elem.FieldShortOut.Value + (uint)diffIRQ;
                    }
                }
            }
        }
        private Boolean m_IsInJobResoreList = false;
        /// <summary>
        /// Taken at construction from the element's IsInJobRestoreList or from the clip info, and
        /// copied by the copying constructor.
        /// </summary>
        public Boolean IsInJobResoreList
        {
            get
            {
                return m_IsInJobResoreList;
            }
            set
            {
                m_IsInJobResoreList = value;
            }
        }
       
        private TC_PRIMARY m_PrimaryTCType;
        /// <summary>
        /// The setter also writes the value to Elem.TcTypeTransmitted when an element is held.
        /// </summary>
        public TC_PRIMARY PrimaryTCType 
        {
            get
            {
                return m_PrimaryTCType;
            }
           set
            {
                m_PrimaryTCType = value;
                if (m_Elem != null)
                {
                    m_Elem.TcTypeTransmitted.Value = m_PrimaryTCType;
                }
            }
        }
        private TimeCode m_IRQIn;
        /// <summary>
        /// Position of the block's start on the timeline, held as a TimeCode whose ToIRQWithDate
        /// gives the IRQ count. Setting a non-null value pushes that count to Elem.IRQIn and
        /// re-stamps all tags through UpdateTags; setting null stores null and leaves the element
        /// untouched.
        /// </summary>
        public TimeCode IRQIn
        {
            get
            {
                return m_IRQIn;
            }
            set
            {
                m_IRQIn = value;
                if (m_Elem != null && m_IRQIn != (TimeCode)null)
                {
                    m_Elem.IRQIn.Value = m_IRQIn.ToIRQWithDate();
                    UpdateTags();
                }
            }
        }

        private TimeCode m_FieldDuration;
        /// <summary>
        /// Source length, TCOut minus TCIn, written by ComputeFieldDuration. This setter does not
        /// recompute speed or IRQDuration; SetSpeedAndEffectiveDuration reads this value when
        /// numerator and denominator are equal.
        /// </summary>
        public TimeCode FieldDuration
        {
            get
            {
                return m_FieldDuration;
            }
            set
            {
                m_FieldDuration = value;
            }
        }
        //
        public void ComputeFieldDuration() 
        {
            // Does nothing until IRQIn has been set, which is why the clip-info constructor calls
            // it again after assigning IRQIn.
            try
            {
                if (m_IRQIn != null)
                {
                    this.ComputeFieldDuration((byte)ClipLimitIn.VideoFormat);
                }
            }
            catch (Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
        }
        public void ComputeFieldDuration(byte _format)
        {
            try
            {
                // Example: TCIn 10:00:00:00 and TCOut 10:00:02:00 give a two-second FieldDuration;
                // an out-point before the in-point gives a TimeCode with its Negative flag set.
                m_FieldDuration = TimeCode.SubTimeCode(m_TCOut, m_TCIn);
            }
            catch (Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
        }

        //
        private TimeCode m_IRQDuration;
        /// <summary>
        /// Length the block takes on the timeline, in the timeline's format; written by
        /// SetSpeedAndEffectiveDuration.
        /// </summary>
        public TimeCode IRQDuration
        {
            get
            {
                return m_IRQDuration;
            }
            set
            {
                m_IRQDuration = value;
            }
        }

        //
        private Int16 m_SpeedN;
        /// <summary>
        /// Speed as the ratio SpeedN/SpeedD, where equal values mean normal speed (see Is100PC).
        /// These setters change only the block; SetSpeedAndEffectiveDuration writes both the block
        /// and Elem.SpeedN/SpeedD.
        /// </summary>
        public Int16 SpeedN { get { return m_SpeedN; } set { m_SpeedN = value; } }
        private UInt16 m_SpeedD;
        public UInt16 SpeedD { get { return m_SpeedD; } set { m_SpeedD = value; } }

        //
        private Int32 m_Track;
        //SetTrack replace Track Work correctly needed for CgDynamic 
        public int Track
        {
            get 
            {
                return m_Track; 
            }
            set
            {
                SetTrack(value); 
            }
        }
        /// <summary>
        /// Stores the track number, rewrites TrackNum on every level-in tag from the timeline's
        /// ToTracks result, then points Elem.Track at the track object with that index in the
        /// timeline reference.
        /// </summary>
        public void SetTrack(int _value)
        {
            try
            {
                m_Track = _value;
                if (m_Elem != null && m_Elem.TagsLevelIn != null)
                {
                    foreach (ILogicDataTimelineTag tagLevelIn in m_Elem.TagsLevelIn)
                    {
                        if (tagLevelIn != null)
                            tagLevelIn.TrackNum.Value = LogicStatic.Instance.Timeline.ToTracks(_value).ReturnValue;
                    }
                }
                ILogicTleTimeline tl = this.GetTimeLine();
                // The index must be below the reference's track count, and a timeline with a
                // reference must be reachable; in any other case the element's track object is set
                // to null.
                if (tl != null && tl.TimeLineReference != null && tl.TimeLineReference.Tracks != null && _value < tl.TimeLineReference.Tracks.Count && Elem != null)
                {
                    Elem.Track = tl.TimeLineReference.Tracks[_value];
                }
                else if (Elem != null)
                {
                    Elem.Track = null;
                }
            }
            catch (Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
        }

        //
        private int m_ColorIndex;
        /// <summary>
        /// The element constructor sets it to the track number; the clip-info and black-gap
        /// constructors leave it at 0.
        /// </summary>
        public int ColorIndex
        {
            get
            {
                //REMARK : INDEX COULD BE SET BY UI INTERFACE, NOT ARRAND
                return m_ColorIndex;
            }
            set
            {
                m_ColorIndex = value;
            }
        }

        //
        private bool m_IsBlackClip;
        /// <summary>
        /// True for the black-gap constructor, and for the element constructor when the element's
        /// ClipLouthID equals the marker string that the black-gap constructor passes to
        /// CreateElem. SetGUID writes an empty GUID for black clips.
        /// </summary>
        public bool IsBlackClip
        {
            get
            {
                return m_IsBlackClip;
            }
            set
            {
                m_IsBlackClip = value;
            }
        }

        //
        private List<ILogicTleBlock> m_SynchronizedBlocks;
        /// <summary>
        /// Holds the list reference passed in; ClearSynchronization sets it back to null together
        /// with the element's SynchronizeGUID.
        /// </summary>
        public List<ILogicTleBlock> SynchronizedBlocks
        {
            get
            {
                return m_SynchronizedBlocks;
            }
            set
            {
                m_SynchronizedBlocks = value;
            }
        }

        //
        private string m_ThumbPath;
        public string ThumbPath
        {
            get
            {
                return m_ThumbPath;
            }
            set
            {
                m_ThumbPath = value;
            }
        }
        private System.Drawing.Bitmap m_ThumbImage;
        /// <summary>
        /// Clone and the copying constructor assign the same Bitmap instance, so all copies of a
        /// block share one image object.
        /// </summary>
        public System.Drawing.Bitmap ThumbImage
        {
            get
            {
                return m_ThumbImage;
            }
            set
            {
                m_ThumbImage = value;
            }
        }

        //
        private byte m_TagByte;
        public byte TagByte
        {
            get
            {
                return m_TagByte;
            }
            set
            {
                m_TagByte = value;
            }
        }

        //
        public static int compteur = 1;

        //
        //Builders
        //
        public TleBlock()
        {
             // Starts with no element and no timecodes; a caller must assign Elem before the
             // mirrored setters begin updating it.
             m_Elem = null;
             if (m_Elem != null)
             {
                 if (m_Elem.TagsSwap == null)
                 {
                     m_Elem.TagsSwap = new List<ILogicDataTimelineTag>();
                 }
                 if (m_Elem.TagsGPI == null)
                 {
                     m_Elem.TagsGPI = new List<ILogicDataTimelineTag>();
                 }
                 if (m_Elem.TagsEffectGPI == null)
                 {
                     m_Elem.TagsEffectGPI = new List<ILogicDataTimelineTag>();
                 }
                 if (m_Elem.TagsLevelIn == null)
                 {
                     m_Elem.TagsLevelIn = new List<ILogicDataTimelineTag>();
                 }
                 if (m_Elem.TagsLevelOut == null)
                 {
                     m_Elem.TagsLevelOut = new List<ILogicDataTimelineTag>();
                 }
             }
            // Every constructor leaves the block detached from any parent node.
            Parent = null;
        }

        //
        ///<summary>
        ///Use to send a TimeLineElement
        ///</summary>
        //
        public TleBlock(ILogicDataTimelineElem _elem, byte _TimeLineFormat, TimeCode _curTC, int _track, short _speedN, ushort _speedD) :
            this(_elem, _TimeLineFormat, _curTC, _track, uint.MaxValue, _speedN, _speedD)
        {
            // uint.MaxValue is the no-duration value: the main constructor then takes speed from
            // _speedN/_speedD instead of deriving it from a duration.
            Parent = null;
        }
        public TleBlock(ILogicDataTimelineElem _elem, byte _TimeLineFormat, TimeCode _curTC, int _track, uint _irqDur)
            : this(_elem, _TimeLineFormat, _curTC, _track, _irqDur, -1, 0)
        {
            // -1 over 0 is the no-speed pair. It matters only when _irqDur is uint.MaxValue;
            // defaults are then chosen from the channel type.
            Parent = null;
        }
        public TleBlock(ILogicDataTimelineElem _elem, byte _TimeLineFormat, TimeCode _curTC, int _track, uint _irqDur, short _speedN, ushort _speedD)
        {
            //
            if (_elem != null)
            {
                //
                m_Elem = LogicStatic.Instance.TleBlock.DuplicateElem(_elem);
                //
                m_ClipName = _elem.ElemLabel.Value;
                // The block's element comes from DuplicateElem. From here on, source values are
                // read from _elem while tag and effect work happens on m_Elem. Both local names
                // take the element label.
                m_ElementName = _elem.ElemLabel.Value;
                m_Elem.ClipName.Value = _elem.ClipName.Value;
                m_Elem.VarID.Value = _elem.VarID.Value;
                //
                if (_elem.ClipLouthID == "@BLKCLP!")
                {
                    // The marker compared here is the ClipLouthID that the black-gap constructor
                    // gives its own elements.
                    m_IsBlackClip = true;
                }
                else
                {
                    m_IsBlackClip = false;
                }
                //
                m_Track = _track;
                // Colour follows the track number here.
                m_ColorIndex = _track;
                m_IsInJobResoreList = _elem.IsInJobRestoreList.Value;

                //Effect
                TimeCode fxDur = new TimeCode(_TimeLineFormat);
                // The element stores the effect length as an IRQ count, which is turned into a
                // TimeCode in the timeline format. An effect is considered only for effect types 0
                // or 1 on track 0, or 0, 1 or 4 on higher tracks; any other combination leaves
                // m_Effect null.
                fxDur.SetIRQ((uint)m_Elem.EffectDuration.Value);
                //
                if ((_track == 0 && (m_Elem.EffectType.Value == 0 || m_Elem.EffectType.Value == 1)) ||
                   (_track > 0 && (m_Elem.EffectType.Value == 4 || m_Elem.EffectType.Value == 0 || m_Elem.EffectType.Value == 1)))
                {
                    // Position 0 together with a zero length means the element carries no effect.
                    if (m_Elem.EffectPos.Value == 0 && fxDur.ToIRQWithDate() == 0)
                    {
                        m_Effect = null;
                    }
                    else
                    {
                        // The new effect's Parent is set to this block, linking it into the same
                        // node tree.
                        m_Effect = (ILogicTleEffect)LogicFactory.Instance.CreateITleEffect("TleBlock",
                             m_Elem.EffectType.Value, (LogicEffectPosition)m_Elem.EffectPos.Value, fxDur);
                        //
                        ((ILogicTleNode)m_Effect).Parent = (ILogicTleNode)this;
                        //
                        if (_elem.TagsEffectGPI != null && _elem.TagsEffectGPI.Count > 0)
                        {
                            // With exactly two effect GPI tags, the one with the smaller offset
                            // becomes GpiStart and the other GpiEnd; equal offsets fall to the
                            // else branch, which makes the second tag the start. From each tag,
                            // Param[0] becomes the integer argument, Param[1] the GPI type, and
                            // Param[2..3] a 16-bit value through IPD_ToInt16.
                            if (_elem.TagsEffectGPI.Count == 2)
                            {
                                if (_elem.TagsEffectGPI[0].Offset.Value < _elem.TagsEffectGPI[1].Offset.Value)
                                {
                                    byte[] startValueBytes = { _elem.TagsEffectGPI[0].Param[2], _elem.TagsEffectGPI[0].Param[3] };
                                    byte[] endValueBytes = { _elem.TagsEffectGPI[1].Param[2], _elem.TagsEffectGPI[1].Param[3] };
                                    m_Effect.GpiStart = (ILogicTleEffectGPI)LogicFactory.Instance.CreateITleEffectGPI("TleBlock",
                                            (int)_elem.TagsEffectGPI[0].Param[0],
                                            (LogicGPIType)_elem.TagsEffectGPI[0].Param[1],
                                            (int)ByteArray4Extend.IPD_ToInt16(startValueBytes));

                                    m_Effect.GpiEnd = (ILogicTleEffectGPI)LogicFactory.Instance.CreateITleEffectGPI("TleBlock",
                                            (int)_elem.TagsEffectGPI[1].Param[0],
                                            (LogicGPIType)_elem.TagsEffectGPI[1].Param[1],
                                            (int)ByteArray4Extend.IPD_ToInt16(endValueBytes));
                                }
                                else
                                {
                                    byte[] startValueBytes = { _elem.TagsEffectGPI[1].Param[2], _elem.TagsEffectGPI[1].Param[3] };
                                    byte[] endValueBytes = { _elem.TagsEffectGPI[0].Param[2], _elem.TagsEffectGPI[0].Param[3] };
                                    m_Effect.GpiStart = (ILogicTleEffectGPI)LogicFactory.Instance.CreateITleEffectGPI("TleBlock",
                                            (int)_elem.TagsEffectGPI[1].Param[0],
                                            (LogicGPIType)_elem.TagsEffectGPI[1].Param[1],
                                            (int)ByteArray4Extend.IPD_ToInt16(startValueBytes));

                                    m_Effect.GpiEnd = (ILogicTleEffectGPI)LogicFactory.Instance.CreateITleEffectGPI("TleBlock",
                                            (int)_elem.TagsEffectGPI[0].Param[0],
                                            (LogicGPIType)_elem.TagsEffectGPI[0].Param[1],
                                            (int)ByteArray4Extend.IPD_ToInt16(endValueBytes));
                                
                                }
                            }
                            else
                            {
                                // With one tag, or more than two, only the first tag is used. The
                                // effect position and that tag's offset decide whether it becomes
                                // the start or the end GPI, and the other side is set to null.
                                byte[] param = { _elem.TagsEffectGPI[0].Param[2], _elem.TagsEffectGPI[0].Param[3] };
                                switch (m_Effect.Pos)
                                {
                                    // MIDDLE: offset 0 gives a start GPI, and any other offset
                                    // gives an end GPI.
                                    case LogicEffectPosition.MIDDLE:
                                        if (_elem.TagsEffectGPI[0].Offset.Value == 0)
                                        {
                                            m_Effect.GpiStart = (ILogicTleEffectGPI)LogicFactory.Instance.CreateITleEffectGPI("TleBlock",
                                                        (int)_elem.TagsEffectGPI[0].Param[0],
                                                        (LogicGPIType)_elem.TagsEffectGPI[0].Param[1],
                                                        (int)ByteArray4Extend.IPD_ToInt16(param));

                                            m_Effect.GpiEnd = null;
                                        }
                                        else
                                        {
                                            m_Effect.GpiStart = null;
                                            m_Effect.GpiEnd = (ILogicTleEffectGPI)LogicFactory.Instance.CreateITleEffectGPI("TleBlock",
                                                        (int)_elem.TagsEffectGPI[0].Param[0],
                                                        (LogicGPIType)_elem.TagsEffectGPI[0].Param[1],
                                                        (int)ByteArray4Extend.IPD_ToInt16(param));
                                        }
                                        break;

                                    // START is the reverse of MIDDLE: offset 0 gives an end GPI,
                                    // and any other offset gives a start GPI.
                                    case LogicEffectPosition.START:
                                        if (_elem.TagsEffectGPI[0].Offset.Value == 0)
                                        {
                                            m_Effect.GpiStart = null;
                                            m_Effect.GpiEnd = (ILogicTleEffectGPI)LogicFactory.Instance.CreateITleEffectGPI("TleBlock",
                                                        (int)_elem.TagsEffectGPI[0].Param[0],
                                                        (LogicGPIType)_elem.TagsEffectGPI[0].Param[1],
                                                        (int)ByteArray4Extend.IPD_ToInt16(param));
                                        }
                                        else
                                        {
                                            m_Effect.GpiStart = (ILogicTleEffectGPI)LogicFactory.Instance.CreateITleEffectGPI("TleBlock",
                                                        (int)_elem.TagsEffectGPI[0].Param[0],
                                                        (LogicGPIType)_elem.TagsEffectGPI[0].Param[1],
                                                        (int)ByteArray4Extend.IPD_ToInt16(param));
                                            m_Effect.GpiEnd = null;
                                        }
                                        break;

                                    // END: a negative offset gives a start GPI; zero or positive
                                    // gives an end GPI.
                                    case LogicEffectPosition.END:
                                        if (_elem.TagsEffectGPI[0].Offset.Value < 0)
                                        {
                                            m_Effect.GpiStart = (ILogicTleEffectGPI)LogicFactory.Instance.CreateITleEffectGPI("TleBlock",
                                                        (int)_elem.TagsEffectGPI[0].Param[0],
                                                        (LogicGPIType)_elem.TagsEffectGPI[0].Param[1],
                                                        (int)ByteArray4Extend.IPD_ToInt16(param));

                                            m_Effect.GpiEnd = null;
                                        }
                                        else
                                        {
                                            m_Effect.GpiStart = null;
                                            m_Effect.GpiEnd = (ILogicTleEffectGPI)LogicFactory.Instance.CreateITleEffectGPI("TleBlock",
                                                        (int)_elem.TagsEffectGPI[0].Param[0],
                                                        (LogicGPIType)_elem.TagsEffectGPI[0].Param[1],
                                                        (int)ByteArray4Extend.IPD_ToInt16(param));
                                        }
                                        break;

                                    // Any other position leaves GpiStart and GpiEnd as the factory
                                    // created them.
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
                //TimeCodes
                m_TCIn = (TimeCode)_elem.TCIn.Value.Clone();
                // In and out timecodes are taken from the element's values as clones.
                m_TCOut = (TimeCode)_elem.TCOut.Value.Clone();
                m_PrimaryTCType = (TC_PRIMARY)_elem.TcTypeTransmitted;
                // Missing clip limits are replaced by default TimeCode objects, so later reads of
                // ClipLimitIn.VideoFormat have an object to read.
                if (_elem.ClipLimitIn != null)
                {
                    m_ClipLimitIn = (TimeCode)_elem.ClipLimitIn.Value.Clone();
                }
                else
                {
                    m_ClipLimitIn = new TimeCode();
                }
                if (_elem.ClipLimitOut != null)
                {
                    m_ClipLimitOut = (TimeCode)_elem.ClipLimitOut.Value.Clone();
                }
                else
                {
                    m_ClipLimitOut = new TimeCode();
                }
                //
                m_IRQIn = _curTC;

                //
                CheckOdd();
                //
                this.ComputeFieldDuration((byte)m_ClipLimitIn.VideoFormat);
                //
                if (_irqDur != uint.MaxValue)
                {
                    // the duration need to be used to compute speedN/D
                    SetSpeedAndEffectiveDuration(m_FieldDuration.ToIRQWithDate(), _irqDur, _TimeLineFormat);
                }
                else
                {
                    // -1/0 is the no-speeds pair. Defaults are written into the caller's _elem,
                    // not into m_Elem: numerator 100, with denominator 300 for DVS, 200 for SD_2x
                    // and 100 otherwise. The call below stores the pair on m_Elem and, when the
                    // values differ, re-derives it from the durations; for example, field duration
                    // 100 with 100/300 maps to 300 IRQ and yields 100/300 again.
                    if (_speedN == -1 && _speedD == 0)  // didn't receive speeds, set it to 1x
                    {
                        _elem.SpeedN.Value = 100;
                        if (_elem.NbChannelAV.Value == AssetItemSLSMType.DVS)
                            _elem.SpeedD.Value = 300;
                        else if (_elem.NbChannelAV.Value == AssetItemSLSMType.SD_2x)
                            _elem.SpeedD.Value = 200;
                        else
                            _elem.SpeedD.Value = 100;

                    }
                    else
                    {
                        // Speeds supplied by the caller are also written to _elem before they are
                        // applied.
                        _elem.SpeedN.Value = _speedN;
                        _elem.SpeedD.Value = _speedD;   
                    }
                    // need to use speedN/D to compute effective rush duration
                    SetSpeedAndEffectiveDuration(_elem.SpeedN.Value, _elem.SpeedD.Value, _TimeLineFormat);
                }


                //cut level in for unused tags (ie: tags outside of clip bounds)
                List<ILogicDataTimelineTag> tagsLevelInToDelete = new List<ILogicDataTimelineTag>();
                // Level-in tags whose offset is negative or beyond the field duration are
                // collected first, then removed from m_Elem's list wherever that list holds the
                // same tag object. With a field duration of 100, offsets -2 and 102 are removed,
                // while 0 and 100 stay because both bounds are inclusive.
                if (_elem != null && _elem.TagsLevelIn != null)
                {
                    foreach (ILogicDataTimelineTag level in _elem.TagsLevelIn)
                    {
                        if (level.Offset < 0 || level.Offset > m_FieldDuration.ToIRQWithDate())
                        {
                            tagsLevelInToDelete.Add(level);
                        }
                    }

                    foreach (ILogicDataTimelineTag level in tagsLevelInToDelete)
                    {
                        if (m_Elem.TagsLevelIn.Contains(level))
                        {
                            m_Elem.TagsLevelIn.Remove(level);
                        }
                    }
                }


                //Delcaration TagsList if null (Bug Ri)
                if (m_Elem != null)
                {
                    // Makes sure all five tag lists exist on the element, so later code can add to
                    // them without creating them first.
                    if (m_Elem.TagsSwap == null)
                    {
                        m_Elem.TagsSwap = new List<ILogicDataTimelineTag>();
                    }
                    if (m_Elem.TagsGPI == null)
                    {
                        m_Elem.TagsGPI = new List<ILogicDataTimelineTag>();
                    }
                    if (m_Elem.TagsEffectGPI == null)
                    {
                        m_Elem.TagsEffectGPI = new List<ILogicDataTimelineTag>();
                    }
                    if (m_Elem.TagsLevelIn == null)
                    {
                        m_Elem.TagsLevelIn = new List<ILogicDataTimelineTag>();
                    }
                    if (m_Elem.TagsLevelOut == null)
                    {
                        m_Elem.TagsLevelOut = new List<ILogicDataTimelineTag>();
                    }
                }


            }
            Parent = null;
        }

        //
        //BC : _fieldDur is in Tc should be in Primaire !!!!
        //
        ///<summary>
        ///Use to change timeline clipinfo to ITleBlock 
        ///</summary>
        //
        public TleBlock(ILogicTimelineClipInfo _ci, byte _TimeLineFormat, ushort _sourceTracks, uint _irqDur)
            : this(_ci, _TimeLineFormat, _sourceTracks, _irqDur, null, null)
        {
        }
        //
        ///<summary>
        ///Use to change timeline clipinfo to ITleBlock 
        ///</summary>
        //
        //
        public TleBlock(ILogicTimelineClipInfo _ci, byte _TimeLineFormat, ushort _sourceTracks, uint _irqDur, TimeCode _tcIn, TimeCode _tcOut)
        {
            //
            if (_ci != null)
            {
                //
                m_ClipName = _ci.Name;
                // A block made from clip info always starts on track 0 with colour 0 and is never
                // a black clip.
                m_ElementName = _ci.Name;
                //
                m_IsBlackClip = false;
                m_ColorIndex = 0;
                m_Track = 0;
                m_IsInJobResoreList = _ci.IsInJobResoreList;
                //
                if (_tcIn == null || _tcOut == null)
                {
                    // Unless both override timecodes are given, the clip info's own TCIn/TCOut
                    // objects are assigned directly; when both are given, clones of the overrides
                    // are used.
                    m_TCIn = _ci.TCIn;
                    m_TCOut = _ci.TCOut;
                }
                else
                {
                    m_TCIn = (TimeCode)_tcIn.Clone();
                    m_TCOut = (TimeCode)_tcOut.Clone();
                }
                //
                m_ClipLimitIn = _ci.LimitIn;
                // The limits are assigned directly and are cloned only when handed to CreateElem.
                m_ClipLimitOut = _ci.LimitOut;
                m_PrimaryTCType = _ci.PrimaryType;
                //
                CheckOdd();
                //IRQIn is calculated later on GeneratorOut
                //(when displacement CI before -> calculate IRQIn can be false)
                m_IRQIn = (TimeCode)TimeCode.Empty.Clone();
                // IRQIn is still null when CheckOdd runs just above, so its ComputeFieldDuration
                // step does nothing. The duration is computed after CreateElem, once IRQIn holds
                // an empty timecode in the timeline format.
                m_IRQIn.VideoFormat = (LSM_Video)_TimeLineFormat;
                //
                //                
                Int16 sPCSALD = 100;
                // Initial speed is 100 over 100, with the denominator raised to 300 for DVS and
                // 200 for SD_2x; CreateElem stores this pair on the element.
                UInt16 nPCSALD = 100;
                if (_ci.NbChannelAV == AssetItemSLSMType.DVS)
                {
                    nPCSALD = 300;
                }
                else if (_ci.NbChannelAV == AssetItemSLSMType.SD_2x)
                {
                    nPCSALD = 200;
                }
                //
                m_Elem = CreateElem(false, (TimeCode)m_TCIn.Clone(), (TimeCode)m_TCOut.Clone(), _ci.Id, _ci.MediaItemID, _ci.ClipLouthID, (TimeCode)m_ClipLimitIn.Clone(), (TimeCode)m_ClipLimitOut.Clone(), _ci.BorneIn, _ci.BorneOut, m_PrimaryTCType, new TimeCode(), sPCSALD, nPCSALD, m_Track, m_ElementName, _ci.ClipProtectIn, _ci.DisplayLSMKey, _ci.LsmSerialNum, _ci.VarID, _ci.DiffStatus, (TimeCode)_ci.TCSourceTOD.Clone(), (TimeCode)_ci.TCSourceUSR.Clone());
                //               
                this.ComputeFieldDuration();
                m_Elem.SourceTracks.Value = _sourceTracks;
                m_Elem.NbChannelAV.Value = _ci.NbChannelAV;
                m_Elem.UserType.Value = (byte)(UInt32)0;
                // When a real IRQ duration is given, speed comes from the field duration measured
                // against it; otherwise the pair stored by CreateElem is applied.
                if (_irqDur != uint.MaxValue)
                {
                    // the duration need to be used to compute speedN/D
                    SetSpeedAndEffectiveDuration(m_FieldDuration.ToIRQWithDate(), _irqDur, _TimeLineFormat);
                }
                else
                {
                    SetSpeedAndEffectiveDuration(m_Elem.SpeedN.Value, m_Elem.SpeedD.Value, _TimeLineFormat);
                }

                //Delcaration TagsList if null (Bug Ri), again
                if (m_Elem != null)
                {
                    if (m_Elem.TagsSwap == null)
                    {
                        m_Elem.TagsSwap = new List<ILogicDataTimelineTag>();
                    }
                    if (m_Elem.TagsGPI == null)
                    {
                        m_Elem.TagsGPI = new List<ILogicDataTimelineTag>();
                    }
                    if (m_Elem.TagsEffectGPI == null)
                    {
                        m_Elem.TagsEffectGPI = new List<ILogicDataTimelineTag>();
                    }
                    if (m_Elem.TagsLevelIn == null)
                    {
                        m_Elem.TagsLevelIn = new List<ILogicDataTimelineTag>();
                    }
                    if (m_Elem.TagsLevelOut == null)
                    {
                        m_Elem.TagsLevelOut = new List<ILogicDataTimelineTag>();
                    }
                }
            }
            Parent = null;
        }
        //
        public TleBlock(TimeCode _elemTC, TimeCode _duration, int _track, byte _TimeLineFormat, ILogicDataTimelineTrack _timelinetrackref, bool _isLastBC)
        {
            // Builds a black gap: no clip name, fixed clip limits, and an element created with the
            // black flag.
            m_IsBlackClip = true;
            m_IsLastBC = _isLastBC;
            m_ClipName = "";
            m_ElementName = "";
            m_ColorIndex = _track;
            // Clip limits are set to hours 0 and 24, which enclose the in and out points placed
            // around hour 12 below.
            m_ClipLimitIn = new TimeCode(_TimeLineFormat);
            m_ClipLimitIn.SetDateTime(0, 0, 0, 0, false);
            m_ClipLimitOut = new TimeCode(_TimeLineFormat);
            m_ClipLimitOut.SetDateTime(24, 0, 0, 0, false);
            m_TCIn = new TimeCode(_TimeLineFormat);
            // In and out are placed around 12:00:00:00, with half the duration before that point
            // and half after.
            m_TCIn.SetDateTime(12, 0, 0, 0, false);
            UInt32 frames = 0;
            
            if (_duration != null)
            {
                // _duration can arrive as odd from AS: sometimes the half frame is half a frame off from the odd value
                frames = _duration.ToIRQWithDate() / 2;
            }
            
            // An odd half is split unevenly so that the in-point stays an even number of IRQ
            // before noon. Duration 200 gives 100 on each side. Duration 202 gives a half of 101,
            // so in = noon - 100 and out = noon + 102, still 202 apart.
            UInt32 frames2 = frames;
            // Set IRQ value only if frames are odd
            if (frames % 2 == 1)
            {
                frames--;
                frames2++;
            }
            m_TCIn.SetIRQ((UInt32)m_TCIn.ToIRQWithDate() - frames);
            m_TCOut = new TimeCode(_TimeLineFormat);
            m_TCOut.SetDateTime(12, 0, 0, 0, false);
            m_TCOut.SetIRQ((UInt32)m_TCOut.ToIRQWithDate() + frames2);
            //
            m_IRQIn = _elemTC;
            m_FieldDuration = _duration;
            m_ColorIndex = 0;
            m_Track = _track;
            m_PrimaryTCType = TC_PRIMARY.TC_PRIMARY_BLACK;
            // The black element gets clip and media IDs of -1, the black ClipLouthID marker, a
            // field range from 0 to the in/out span in IRQ, IRQIn from _elemTC, speed 100/100 and
            // load status LOAD_BLACK_ADDED. The timeline's own track reference then replaces the
            // track object that CreateElem built.
            m_Elem = CreateElem(true, (TimeCode)m_TCIn.Clone(), (TimeCode)m_TCOut.Clone(), -1, -1, "@BLKCLP!", (TimeCode)m_ClipLimitIn.Clone(), (TimeCode)m_ClipLimitOut.Clone(), 0, TimeCode.SubTimeCode(m_TCOut, m_TCIn).ToIRQWithDate(), m_PrimaryTCType, m_IRQIn, (Int16)100, (UInt16)100, m_Track, m_ElementName, 0, "000Z/00", 0, "", (byte)LoadClipStatus.LOAD_BLACK_ADDED, (TimeCode)m_ClipLimitIn.Clone(), (TimeCode)m_ClipLimitIn.Clone());
            //
            m_Elem.Track = _timelinetrackref;
            m_Elem.NbChannelAV.Value = AssetItemSLSMType.SD_SINGLE;
            m_Elem.UserType.Value = (byte)(UInt32)0;
            // With speed 100/100, the IRQ duration is FieldDuration's IRQ count, raised by one
            // when odd.
            SetSpeedAndEffectiveDuration(m_Elem.SpeedN.Value, m_Elem.SpeedD.Value, _TimeLineFormat);

            //Delcaration TagsList if null (Bug Ri), again
            if (m_Elem != null)
            {
                if (m_Elem.TagsSwap == null)
                {
                    m_Elem.TagsSwap = new List<ILogicDataTimelineTag>();
                }
                if (m_Elem.TagsGPI == null)
                {
                    m_Elem.TagsGPI = new List<ILogicDataTimelineTag>();
                }
                if (m_Elem.TagsEffectGPI == null)
                {
                    m_Elem.TagsEffectGPI = new List<ILogicDataTimelineTag>();
                }
                if (m_Elem.TagsLevelIn == null)
                {
                    m_Elem.TagsLevelIn = new List<ILogicDataTimelineTag>();
                }
                if (m_Elem.TagsLevelOut == null)
                {
                    m_Elem.TagsLevelOut = new List<ILogicDataTimelineTag>();
                }
            }
            Parent = null;
        }
        //
        //Builders Clone
        //
        public TleBlock(ILogicTleBlock _block, byte _TimeLineFormat)
        {
            // Copies another block: the element is duplicated, and timecodes and limits are cloned
            // when present.
            if (_block != null)
            {
                if (_block.Elem != null)
                {
                    m_Elem = LogicStatic.Instance.TleBlock.DuplicateElem(_block.Elem);
                }
                m_IsBlackClip = _block.IsBlackClip;
                m_ClipName = _block.ClipName;
                m_ElementName = _block.ElementName;
                m_ThumbPath = _block.ThumbPath;
                m_ThumbImage = _block.ThumbImage;
                m_IsInJobResoreList = _block.IsInJobResoreList;

                if (_block.ClipLimitIn != null)
                {
                    m_ClipLimitIn = (TimeCode)_block.ClipLimitIn.Clone();
                }
                if (_block.ClipLimitOut != null)
                {
                    m_ClipLimitOut = (TimeCode)_block.ClipLimitOut.Clone();
                }
                if (_block.TCIn != null)
                {
                    m_TCIn = (TimeCode)_block.TCIn.Clone();
                }
                if (_block.TCOut != null)
                {
                    m_TCOut = (TimeCode)_block.TCOut.Clone();
                }
                m_PrimaryTCType = _block.PrimaryTCType;

                if (_block.IRQIn != null)
                {
                    m_IRQIn = (TimeCode)_block.IRQIn.Clone();
                }
                if (_block.FieldDuration != null)
                {
                    m_FieldDuration = (TimeCode)_block.FieldDuration.Clone();
                }
                // Speed is reapplied from the source block's element, so _block.Elem must not be
                // null here. This argument is read outside any try, and a null element would throw
                // out of the constructor.
                SetSpeedAndEffectiveDuration(_block.Elem.SpeedN.Value, _block.Elem.SpeedD.Value, _TimeLineFormat);
                //
                CheckOdd();
                m_ColorIndex = _block.ColorIndex;
                // m_Track is assigned directly rather than through SetTrack, so tag track numbers
                // and Elem.Track are not rewritten here.
                m_Track = _block.Track;
                //Delcaration TagsList if null (Bug Ri)
                if (m_Elem != null)
                {
                    if (m_Elem.TagsSwap == null)
                    {
                        m_Elem.TagsSwap = new List<ILogicDataTimelineTag>();
                    }
                    if (m_Elem.TagsGPI == null)
                    {
                        m_Elem.TagsGPI = new List<ILogicDataTimelineTag>();
                    }
                    if (m_Elem.TagsEffectGPI == null)
                    {
                        m_Elem.TagsEffectGPI = new List<ILogicDataTimelineTag>();
                    }
                    if (m_Elem.TagsLevelIn == null)
                    {
                        m_Elem.TagsLevelIn = new List<ILogicDataTimelineTag>();
                    }
                    if (m_Elem.TagsLevelOut == null)
                    {
                        m_Elem.TagsLevelOut = new List<ILogicDataTimelineTag>();
                    }
                }

            }
            Parent = null;
        }
        //
        public void GetGlobalSwapMuteAudios(out List<int> _swap, out List<int> _mute, ILogicTleTimeline _tl)
        {
            // Both outputs stay null unless the element has a swap tag at offset 0.
            _swap = null;
            _mute = null;
            try
            {
                if (this.HasGlobalSwap())
                {
                    int nbChannels;
                    int beginIndex;
                    int endIndex;
                    // GetTrackMonos gives how many mono channels this track has and where they
                    // start within the timeline's audio configuration.
                    LogicStatic.Instance.TimelineEdit.GetTrackMonos((int)this.m_Track, out nbChannels, out beginIndex, out endIndex, _tl.AudioConfiguration);

                    ILogicDataTimelineTag swapTag = this.GetGlobalSwap();
                    if (swapTag != null)
                    {
                        _mute = new List<int>();
                        _swap = new List<int>();

                        // Entry i is expected to hold i+1, and any other value is added to _swap.
                        // Example: beginIndex 2 and two channels with Param[2]=4 and Param[3]=4:
                        // index 2 expects 3 and adds 4, index 3 expects 4 and adds nothing, so
                        // _swap is [4].
                        for (int i = beginIndex; i < nbChannels + beginIndex; ++i)
                        {
                            if (swapTag.Param[i] != (i + 1))
                            {
                                _swap.Add((int)swapTag.Param[i]);
                            }

                        }
                    }

                }
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
        }
        //
        public bool HasTagWithMute(ILogicTleTimeline _tl)
        {
            try
            {
                // True when any swap tag, at any offset, holds 0 in one of this track's channel
                // slots.
                if (m_Elem != null && m_Elem.TagsSwap != null)
                {
                    int nbChannels;
                    int beginIndex;
                    int endIndex;
                    LogicStatic.Instance.TimelineEdit.GetTrackMonos(m_Track, out nbChannels, out beginIndex, out endIndex, _tl.AudioConfiguration);
                    foreach (ILogicDataTimelineTag swapTag in m_Elem.TagsSwap)
                    {
                        for (var i = beginIndex; i < nbChannels + beginIndex; ++i)
                        {
                            if (swapTag.Param[i] == 0x0000)
                            {
                                return true;
                            }

                        }
                    }

                }
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }

            return false;
        }
        //
        public bool HasGlobalSwap()
        {
            try
            {
                // A swap tag at offset 0, the block's start, counts as global; GetGlobalSwap
                // returns the first such tag.
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (ILogicDataTimelineTag tagSwap in m_Elem.TagsSwap)
                    {
                        if (tagSwap.Offset.Value == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return false;
        }
        //
        public bool HasSwapAtOffset(int _offset)
        {
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (ILogicDataTimelineTag tagSwap in m_Elem.TagsSwap)
                    {
                        if (tagSwap.Offset.Value == _offset)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return false;
        }
        //
        public bool HasSwapAtIRQ(TimeCode _IRQ)
        {
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    // The timeline IRQ is turned into source timecode with even forcing, then into
                    // a signed offset from TCIn to compare with tag offsets. Example: IRQIn 1000,
                    // speed 100/100 and query 1010 give TCIn + 10 and an offset of 10; a result
                    // with odd parity is first stepped back by one.
                    TimeCode cIRQ = this.IRQ2TC(_IRQ.ToIRQWithDate());//logicBlock.count convert in TC
                    TimeCode diffTag = TimeCode.SubTimeCode(cIRQ, m_TCIn);
                    int offset = (int)diffTag.ToIRQWithDate();
                    if (diffTag.Negative)
                    {
                        offset *= -1;
                    }
                    foreach (ILogicDataTimelineTag tagSwap in m_Elem.TagsSwap)
                    {
                        if (tagSwap.Offset.Value == offset)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return false;
        }
        //
        public int GetValidSwapCount()
        {
            int count = 0;
            try
            {
                // Counts tags with non-negative offsets, including those beyond the block's end;
                // GetWithinBoundsSwapCount also drops those.
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (ILogicDataTimelineTag tagSwap in m_Elem.TagsSwap)
                    {
                        if (tagSwap.Offset.Value >= 0)
                        {
                            count++;
                        }
                    }
                } 
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return count;

        }
        //
        public int GetWithinBoundsSwapCount()
        {
            int count = 0;
            try
            {
                // Counts offsets from 0 up to, but excluding, the field duration: with a duration
                // of 100, offsets 0 and 99 count and 100 does not.
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (ILogicDataTimelineTag tagSwap in m_Elem.TagsSwap)
                    {
                        //here the <= is changed into < to fix desync with TagsSwap
                        if (tagSwap.Offset.Value >= 0 && tagSwap.Offset.Value < m_FieldDuration.ToIRQWithDate())// may because comparing blank swap
                        {
                            count++;
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return count;

        }
        //
        public ILogicDataTimelineTag GetGlobalSwap()
        {
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (ILogicDataTimelineTag tagSwap in m_Elem.TagsSwap)
                    {
                        if (tagSwap.Offset.Value == 0)
                        {
                            return tagSwap;
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return null;
        }
        //
        private void CheckOdd()
        {
            try
            {
                // The parity check is skipped when the element's LsmID contains "cam" in any case,
                // or "000"; the LsmID that the black-gap constructor passes to CreateElem contains
                // "000". Otherwise, the first odd value among the clip limits, TCIn and TCOut
                // throws, the exception is logged, and the ComputeFieldDuration call below is
                // skipped for this run.
                if (Elem == null || Elem.LsmID.IsNull || (!Elem.LsmID.Value.ToLower().Contains("cam") && !Elem.LsmID.Value.Contains("000")))
                {
                    if (this.ClipLimitIn.Parity == true) throw new Exception("cliptcin odd");
                    if (this.ClipLimitOut.Parity == true) throw new Exception("cliptcout odd");
                    if (this.TCIn.Parity == true) throw new Exception("fieldin odd");
                    if (this.TCOut.Parity == true) throw new Exception("fieldout odd");
                }

                this.ComputeFieldDuration();
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
        }
        //
        private void UpdateTags()
        {
            try
            {
                // Writes the current IRQIn count into every tag of the swap, level-in, GPI and
                // effect-GPI lists, so the tags carry the block's timeline start.
                if (m_Elem != null && m_Elem.TagsSwap != null)
                {
                    foreach (ILogicDataTimelineTag tagSwap in m_Elem.TagsSwap)
                    {
                        tagSwap.IRQIn.Value = m_IRQIn.ToIRQWithDate();
                    }
                }
                if (m_Elem != null && m_Elem.TagsLevelIn != null)
                {
                    foreach (ILogicDataTimelineTag tagLevelIn in m_Elem.TagsLevelIn)
                    {
                        tagLevelIn.IRQIn.Value = m_IRQIn.ToIRQWithDate();
                    }
                }
                if (m_Elem != null && m_Elem.TagsGPI != null)
                {
                    foreach (ILogicDataTimelineTag tagGPI in m_Elem.TagsGPI)
                    {
                        tagGPI.IRQIn.Value = m_IRQIn.ToIRQWithDate();
                    }
                }
                if (m_Elem != null && m_Elem.TagsEffectGPI != null)
                {
                    foreach (ILogicDataTimelineTag tagEffectGPI in m_Elem.TagsEffectGPI)
                    {
                        tagEffectGPI.IRQIn.Value = m_IRQIn.ToIRQWithDate();
                    }
                }
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
        }
        //
        public void SetSynchronizedBlocks(List<ILogicTleBlock> _blocks)
        {
            try
            {
                m_SynchronizedBlocks = _blocks;
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
        }
        //
        public void ClearSynchronization()
        {
            try
            {
                // Needs an element; without one, the exception is logged and SynchronizedBlocks
                // keeps its list.
                m_Elem.SynchronizeGUID.Value = "";
                SynchronizedBlocks = null;
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
        }
        //
        public void ClearEffect()
        {
            try
            {
                // Nothing is done when no effect object is attached.
                if (Effect == null)
                    return;
                // Each effect GPI tag's selection entry is removed from the timeline's list first,
                // while the tags are still reachable through Elem, before the list is dropped
                // below.
                ILogicTleTagSelection tagSel = null;
                ILogicTleTimeline tleTimeline = this.GetTimeLine();
                if (tleTimeline != null && Elem != null && Elem.TagsEffectGPI != null)
                {
                    foreach (ILogicDataTimelineTag tagEffectGPI in Elem.TagsEffectGPI)
                    {
                        //
                        if (tleTimeline.TagGPIFXListContains(tagEffectGPI, out tagSel))
                        {
                            tleTimeline.TagGPIFXList.Remove(tagSel);
                        }
                    }
                }
                //
                this.Effect = null;
                // The element's effect fields are then reset: no tag list, zero duration and
                // position, and type UNDEFINE.
                this.Elem.TagsEffectGPI = null;
                this.Elem.EffectDuration.Value = 0;
                this.Elem.EffectPos.Value = 0;
                this.Elem.EffectType.Value = (byte)LogicVideoEffect.UNDEFINE;
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
        }
        //
        public void TransferEffect(ILogicTleBlock _b)
        {

            try
            {
                // Moves the effect from _b to this block: the effect object, the effect GPI tag
                // list and the effect fields are copied over, the tags are re-stamped with this
                // block's IRQIn, and then _b's side is cleared.
                this.Effect = _b.Effect;
                this.Elem.TagsEffectGPI = _b.Elem.TagsEffectGPI;
                if (this.Elem.TagsEffectGPI != null)
                {
                    foreach (ILogicDataTimelineTag tagEffectGPI in this.Elem.TagsEffectGPI)
                    {
                        tagEffectGPI.IRQIn.Value = this.IRQIn.ToIRQWithDate();
                    }
                }
                this.Elem.EffectDuration.Value = _b.Elem.EffectDuration.Value;
                this.Elem.EffectPos.Value = _b.Elem.EffectPos.Value;
                this.Elem.EffectType.Value = _b.Elem.EffectType.Value;
                //
                _b.Effect = null;
                // Only _b's reference to the tag list is cleared; this block keeps the same list
                // object taken above.
                _b.Elem.TagsEffectGPI = null;
                _b.Elem.EffectDuration.Value = 0;
                _b.Elem.EffectPos.Value = 0;
                _b.Elem.EffectType.Value = (byte)LogicVideoEffect.UNDEFINE;
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
        }
        //
        public void SetGUID(string _Guid)
        {
            try
            {
                // Non-black blocks with an element get the given GUID; black blocks get an empty
                // one.
                if (m_Elem != null && !this.IsBlackClip)
                {
                    m_Elem.SynchronizeGUID.Value = _Guid;
                }
                else
                {
                    m_Elem.SynchronizeGUID.Value = "";
                }
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
        }
        //
        public static ILogicDataTimelineElem CreateElem(Boolean _black,
            TimeCode _TCIn, TimeCode _TCOut,
            int _clipID,
            int _mediaItemID,
            String _clipLouthID,
            TimeCode _limitIn,
            TimeCode _limitOut,
            UInt32 _fieldIn,
            UInt32 _fieldOut,
            TC_PRIMARY _primaryTcType,
            TimeCode _IRQIn,
            Int16 _speedN,
            UInt16 _speedD,
            Int32 _trackNumber,
            String _label,
            Int32 _clipProtectIn,
            String _lsmid,
            UInt32 _serialnum,
            String _varID,
            byte _diffStatus,
            TimeCode _tcSourceTOD,
            TimeCode _tcSourceUSR)
        {
            try
            {
                //
                ILogicDataTimelineElem dataElem = LogicFactory.Instance.CreateILogicDataTimelineElem("CreateElem");
                // Builds a new element from the given values: the label fills both ElemLabel and
                // ClipName, and the limits fill both ClipLimitIn/Out and ClipTCIn/Out.
                dataElem.ElemLabel.Value = _label;
                dataElem.ClipName.Value = _label;
                dataElem.Black.Value = _black;
                dataElem.TCIn.Value = _TCIn;
                dataElem.TCOut.Value = _TCOut;
                dataElem.ClipID.Value = _clipID;
                dataElem.MediaItemID.Value = _mediaItemID;
                dataElem.ClipLouthID.Value = _clipLouthID;
                dataElem.ClipLimitIn.Value = _limitIn; //used to calculate time and field convert to time
                dataElem.ClipLimitOut.Value = _limitOut;
                dataElem.ClipProtectIn.Value = _clipProtectIn;
                dataElem.FieldShortIn.Value = _fieldIn;
                dataElem.FieldShortOut.Value = _fieldOut;
                dataElem.ClipTCIn.Value = _limitIn;
                dataElem.ClipTCOut.Value = _limitOut;
                dataElem.TcTypeTransmitted.Value = _primaryTcType;
                // Element IDs come from the static compteur, which is shared by all blocks and
                // starts at 1, so the first element created gets 1 and the next gets 2.
                dataElem.ID.Value = compteur++;
                dataElem.SpeedN.Value = _speedN;
                dataElem.SpeedD.Value = _speedD;
                //
                dataElem.VarID.Value = _varID;
                //
                if (_IRQIn != null)
                    dataElem.IRQIn.Value = _IRQIn.ToIRQWithDate();
                //
                ILogicDataTimelineTrack dataTrack = LogicFactory.Instance.CreateILogicDataTimelineTrack("CreateElem");
                // Each element gets a new track object with the track number cut to UInt16 and the
                // element's own LsmTrackNum; IRQIn is written only when a timecode is given.
                dataTrack.TrackNumber.Value = (UInt16)_trackNumber;
                dataTrack.LsmTrackNum.Value = dataElem.LsmTrackNum.Value;
                dataElem.Track = dataTrack;
                //
                dataElem.Status.Value = (UInt16)ELEM_DB_STATUS.UI_RUSH_DB;
                // Status is always UI_RUSH_DB for elements made here.
                dataElem.LsmID.Value = _lsmid;
                dataElem.LsmSerialNum.Value = _serialnum;
                dataElem.DiffStatus.Value = _diffStatus;
                dataElem.TCSourceTOD.Value = _tcSourceTOD;
                dataElem.TCSourceUSR.Value = _tcSourceUSR;
                return dataElem;
            }
            catch
            {
            }
            // Any exception in the body yields null, without logging.
            return null;
        }
        //
        //Clone
        //
        public object Clone()
        {
            ILogicTleBlock clone = null;
            try
            {
                // The copy is made through the factory and its property setters, so the order of
                // assignments matters: Elem is set before IRQIn, TCIn, TCOut and Track, so that
                // their setters write into the copy's element.
                clone = LogicFactory.Instance.CreateITleBlock("Clone");
                clone.ClipName = m_ClipName;
                clone.ClipLimitIn = m_ClipLimitIn == null ? null : (TimeCode)m_ClipLimitIn.Clone();
                clone.ClipLimitOut = m_ClipLimitOut == null ? null : (TimeCode)m_ClipLimitOut.Clone();
                clone.ColorIndex = m_ColorIndex;
                clone.Effect = m_Effect == null ? null : (ILogicTleEffect)m_Effect.Clone();
                if (clone.Effect != null)
                    ((ILogicTleNode)clone.Effect).Parent = (ILogicTleNode)clone;

                clone.Elem = LogicStatic.Instance.TleBlock.DuplicateElem(m_Elem);
                // This block's track object is saved because the Track setter below goes through
                // SetTrack, which can replace or clear clone.Elem.Track; the saved object is put
                // back afterwards.
                ILogicDataTimelineTrack TmpTrack = Elem.Track;
                clone.IRQIn = m_IRQIn == null ? null : (TimeCode)m_IRQIn.Clone();
                clone.FieldDuration = m_FieldDuration == null ? null : (TimeCode)m_FieldDuration.Clone();
                clone.ElementName = m_ElementName;
                clone.TCIn = m_TCIn == null ? null : (TimeCode)m_TCIn.Clone();
                clone.TCOut = m_TCOut == null ? null : (TimeCode)m_TCOut.Clone();
                clone.IsBlackClip = m_IsBlackClip;
                clone.IsLastBC = m_IsLastBC;
                clone.IsLastBlock = m_IsLastBlock;
                clone.SpeedD = m_SpeedD;
                clone.SpeedN = m_SpeedN;
                clone.IRQDuration = m_IRQDuration;
                clone.Online = m_Online;
                clone.ThumbImage = m_ThumbImage;
                clone.ThumbPath = m_ThumbPath;
                clone.Track = m_Track;
                clone.Elem.Track = TmpTrack;
                ((ILogicTleNode)clone).Parent = this.Parent;
                clone.InPointParam = this.InPointParam;
                clone.OutPointParam = this.OutPointParam;
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return clone;
        }

        //
        //
        //
        public UInt32 TC2IRQ(TimeCode _tc)
        {
            UInt32 foo = 0;
            try
            {
                foo = this.TC2IRQ(_tc, false);
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return foo;
        }
        //
        public UInt32 TC2IRQ(TimeCode _tc, bool _forceEven)
        {
            // Maps source timecode to a timeline IRQ count through MULTICAM_TC2Irq. With
            // _forceEven, an odd result is rounded up, so 1011 becomes 1012. The one-argument
            // overload does not force.
            UInt32 irq = 0;
            try
            {
                this.MULTICAM_TC2Irq(0, _tc, 0, out irq);
                if (_forceEven && irq % 2 == 1)
                {
                    irq++;
                }
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return irq;
        }
        //
        public TimeCode IRQ2TC(UInt32 _IRQ)
        {
            TimeCode tc = null;
            try
            {
                // Unlike TC2IRQ, the one-argument form here forces an even result.
                tc = this.IRQ2TC(_IRQ, true);
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return tc;
        }
        //
        public TimeCode IRQ2TC(UInt32 _IRQ, bool _forceEven)
        {
            TimeCode tc = null;
            try
            {
                UInt16 pos;
                UInt16 fieldPcx;
                this.MULTICAM_Irq2TC(_IRQ, out pos, out tc, out fieldPcx);

                // An odd-parity timecode is stepped back one unit, so forcing here moves toward
                // the start, while forcing in TC2IRQ moves forward.
                if (_forceEven && tc.Parity)
                {
                    tc = tc - 1;
                }
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return tc;
        }
        //
        public bool SetSpeedAndEffectiveDuration(TimeCode _fieldDur, TimeCode _IRQDur, byte _formatForIRQDuration)
        {
            UInt32 dur = 0;
            UInt32 field = 0;
            try
            {
                // Both durations are reduced to IRQ counts before the numeric overload is called.
                field = _fieldDur.ToIRQWithDate();
                dur = _IRQDur.ToIRQWithDate();
                return SetSpeedAndEffectiveDuration(field, dur, _formatForIRQDuration);
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return false;
        }
        //
        public bool SetSpeedAndEffectiveDuration(UInt32 _fieldDur, UInt32 _IRQDur, byte _formatForIRQDuration)
        {
            try
            {
                Int16 speedN;
                UInt16 speedD;
                // Speed is stored on the block and element only when a ratio was found, but
                // IRQDuration is set to _IRQDur either way.
                bool ret = MULTICAM_getEffectiveSpeed(_fieldDur, _IRQDur, out speedN, out speedD);
                if (ret)
                {
                    m_Elem.SpeedN.Value = speedN;
                    m_Elem.SpeedD.Value = speedD;
                    m_SpeedN = speedN;
                    m_SpeedD = speedD;
                }

                m_IRQDuration = new TimeCode(_formatForIRQDuration);
                m_IRQDuration.SetIRQ(_IRQDur);
                return ret;
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return false;
        }
        //
        public bool SetSpeedAndEffectiveDuration(Int16 _SpeedN, UInt16 _SpeedD, byte _formatForIRQDuration)
        {
            UInt32 dur = 0;
            bool retFunctionVal = true;
            try
            {
                //stockage values before changing it
                Int16 oldSpeedN = m_Elem.SpeedN.Value;
                // The old pairs are saved so that a failed recomputation can restore both the
                // block and the element.
                UInt16 oldSpeedD = m_Elem.SpeedD.Value;
                //
                Int16 oldMSpeedN = m_SpeedN;
                UInt16 oldMSpeedD = m_SpeedD;
                //set new speed (avoid extrems value here) // SDK define Poss value ( -1000 to +3000 and 30 and 300)
                m_Elem.SpeedN.Value = _SpeedN;
                // The new pair must be in place before the duration branch, because TC2IRQ reads
                // m_SpeedN and m_SpeedD.
                m_Elem.SpeedD.Value = _SpeedD;
                m_SpeedN = _SpeedN;
                m_SpeedD = _SpeedD;
                //
                if (m_SpeedN == m_SpeedD)
                {
                    // When numerator and denominator are equal, the IRQ length is the field
                    // duration; otherwise it is the distance between TCIn and TCOut mapped through
                    // TC2IRQ with the new speed.
                    dur = this.FieldDuration.ToIRQWithDate();
                }
                else
                {
                    UInt32 tcInIrq = TC2IRQ(this.TCIn);
                    UInt32 tcOutIrq = TC2IRQ(this.TCOut);
                    dur = tcOutIrq - tcInIrq;
                }
                // An odd IRQ length is rounded up to even.
                if (dur % 2 == 1)
                {
                    dur++;
                }
                if (m_SpeedN != m_SpeedD)
                {
                    Int16 speedN;
                    UInt16 speedD;
                    // For unequal pairs, the ratio is re-derived from the field duration and the
                    // IRQ length. Example: field duration 100 with 100/200 maps to 200 IRQ, and
                    // MULTICAM_getEffectiveSpeed(100, 200) returns 150/300, which replaces
                    // 100/200.
                    retFunctionVal = MULTICAM_getEffectiveSpeed(this.FieldDuration.ToIRQWithDate(), dur, out speedN, out speedD);
                    m_SpeedN = speedN;
                    m_SpeedD = speedD;
                    m_Elem.SpeedN.Value = m_SpeedN;
                    m_Elem.SpeedD.Value = m_SpeedD;
                }
                if (retFunctionVal)
                {
                    m_IRQDuration = new TimeCode(_formatForIRQDuration);
                    m_IRQDuration.SetIRQ(dur);
                }
                else
                {
                    // On failure, the saved pairs are restored and IRQDuration keeps its previous
                    // value.
                    m_SpeedN = oldMSpeedN;
                    m_SpeedD = oldMSpeedD;
                    m_Elem.SpeedN.Value = oldSpeedN;
                    m_Elem.SpeedD.Value = oldSpeedD;
                }
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return retFunctionVal;
        }
        //
        public void MULTICAM_Irq2TC(UInt32 _nbIrq_U32, out UInt16 _pos_U16, out TimeCode _tc, out UInt16 _fieldPcx_U16)
        {
            // Maps a timeline IRQ count to source timecode as TCIn + (IRQ - IRQIn) * SpeedN /
            // SpeedD; localSpeedD_U64 holds SpeedN and localSpeedN_U64 holds SpeedD. Example:
            // IRQIn 1000, speed 150/300 and IRQ 1100 give TCIn + 50. IRQIn must be set, and
            // _pos_U16 and _fieldPcx_U16 are always returned as 0.
            UInt64 localIRQIn_U64 = 0;
            TimeCode inTC = null;
            UInt64 localSpeedD_U64 = 1;
            UInt64 localSpeedN_U64 = 1;


            _pos_U16 = 0;
            inTC = this.TCIn;
            TimeCode outTC = this.TCOut;
            // The speed is loaded only for a positive N and a non-zero D. Otherwise both stay 1 (100%).
            if (m_SpeedN > 0 && m_SpeedD != 0)
            {
                localSpeedD_U64 = (UInt64)m_SpeedN;
                localSpeedN_U64 = m_SpeedD;
            }
            localIRQIn_U64 = (UInt64)this.IRQIn.ToIRQWithDate();
            _tc = inTC + (long)((UInt64)(_nbIrq_U32 - (UInt64)localIRQIn_U64) * (UInt64)localSpeedD_U64) / (int)localSpeedN_U64;
            _fieldPcx_U16 = 0;
        }
        //
        public void MULTICAM_TC2Irq(UInt16 _pos_U16, TimeCode _tc, UInt16 _fieldPcx_U16, out UInt32 _nbIrq_U32)
        {
            // Inverse of MULTICAM_Irq2TC: IRQIn + (tc - TCIn) * SpeedD / SpeedN, with
            // _fieldPcx_U16 added before the division. Example: IRQIn 1000, speed 150/300 and tc
            // 20 units before TCIn give -20 * 300 / 150 = -40, so the result is 960.
            UInt64 localIrqIn_U64 = 0;
            TimeCode inTC = null;
            UInt64 localSpeedD_U64 = 1;
            UInt64 localSpeedN_U64 = 1;

            _nbIrq_U32 = 0;
            inTC = this.TCIn;
            TimeCode outTC = this.TCOut;
            if (m_SpeedN > 0 && m_SpeedD != 0)
            {
                localSpeedD_U64 = (UInt64)m_SpeedN;
                localSpeedN_U64 = m_SpeedD;
            }
            // A missing IRQIn counts as 0.
            if (this.IRQIn == null)
            {
                _nbIrq_U32 = 0;
            }
            else
            {
                _nbIrq_U32 = this.IRQIn.ToIRQWithDate();
            }

            TimeCode tcDiff = TimeCode.SubTimeCode(_tc, inTC);
            int isNeg = 1;
            if (tcDiff.Negative)
                isNeg = -1;
            Int64 foo = ((Int64)tcDiff.ToIRQWithDate() * (Int32)localSpeedN_U64 * (Int64)isNeg + (Int64)_fieldPcx_U16) / (Int32)localSpeedD_U64;
            // A result below zero is returned as UInt32.MaxValue: with IRQIn 10 and an offset of
            // -40, the caller gets MaxValue instead of a wrapped number.
            if ((Int32)_nbIrq_U32 + foo < 0)
            {
                _nbIrq_U32 = UInt32.MaxValue;
            }
            else
            {
                _nbIrq_U32 = (UInt32)((Int64)_nbIrq_U32 + foo);
            }
        }
        //
        public static bool MULTICAM_getEffectiveSpeed(UInt32 _FieldDur, UInt32 _IrqDur, out Int16 _mSpeedN_S16, out UInt16 _mSpeedD_U16)
        {
            // conversion to float to avoid div by 0

            UInt32 Ival_U32 = 0;
            // Chooses SpeedN/SpeedD so that their ratio equals field duration over IRQ duration,
            // with both values fitting in 16 bits; equal durations give 100/100. Returns false for
            // a zero field duration, a ratio above 400, or a field or IRQ duration above 32767,
            // unless the IRQ duration is equal to, twice, or three times the field duration.
            Double dblFieldDur = 0;
            Double dblIrqDur = 0;
            Double localI = 0;
            Double localD = 0;
            Double bestErr = 0;

            _mSpeedN_S16 = 0;
            _mSpeedD_U16 = 0;
            // Hard to draw this on paper 
            // Simple algo : 
            // I'd like to have
            // 10 ->50 the speed is a simple modulo 3 fixed point : n/d and n != d
            //. before 10, a modulo with value lesser than 1 is choose
            //. after 50, the modulo is often a simple integer
            dblFieldDur = _FieldDur;
            dblIrqDur = _IrqDur;
            // don't try to be too smart !
            if (dblIrqDur == 0)
            {
                // A zero IRQ duration therefore ends up as 100/100.
                dblIrqDur = dblFieldDur;   // ON (pour passer le test qui suit)
            }
            if (dblFieldDur == 0)
            {
                //
                return false;
            }
            if (dblFieldDur / dblIrqDur > 400)
            {
                // >40x
                return false;
            }
            if (dblFieldDur > 32767 && dblIrqDur != 3 * dblFieldDur && dblIrqDur != 2 * dblFieldDur && dblFieldDur != dblIrqDur)
            {
                // >3276,7x
                return false;
            }
            if (dblIrqDur > 32767 && dblIrqDur != 3 * dblFieldDur && dblIrqDur != 2 * dblFieldDur && dblFieldDur != dblIrqDur)
            {
                // <0,0000305176
                return false;
            }
            if (dblFieldDur != dblIrqDur)
            {
                // Up to 10x, the ratio is the two durations themselves, truncated to 16 bits, so
                // field 100 over IRQ 120 gives 100/120. An IRQ duration of exactly twice the field
                // becomes 150/300, and three times becomes 100/300.
                if (dblFieldDur / dblIrqDur <= 10)
                {
                    // Cover our . cases (every frame round function, % 3 with speed 2x, 3x )
                    localD = dblFieldDur;
                    localI = dblIrqDur;
                    if (localI == 2 * localD)
                    {
                        localD = 150;
                        localI = 300;
                    }
                    if (localI == 3 * localD)
                    {
                        localD = 100;
                        localI = 300;
                    }
                }
                else
                {
                    // Above 10x, the denominator starts at 1000 and the numerator is 1000 times
                    // the ratio, so field 1500 over IRQ 100 gives 15000/1000.
                    localI = 1000;

                    localD = localI * dblFieldDur / dblIrqDur;

                    Ival_U32 = (UInt32)(localD);

                    bestErr = localD - Ival_U32;
                    if (bestErr != 0)
                    {

                        if (dblIrqDur > dblFieldDur)
                        {
                            localI *= 10;
                            localD = localI * dblFieldDur / dblIrqDur;

                        }
                        else
                        {
                            // A fractional numerator is retried with denominator 2000, falling
                            // back to 1000 if that exceeds 32767. Field 1000 over IRQ 70 gives
                            // 14285.7, which becomes 28571.4 at 2000 and is truncated to
                            // 28571/2000.
                            localI += 1000;
                            localD = localI * dblFieldDur / dblIrqDur;
                            if (localD > 32767)
                            {
                                localI -= 1000;
                                localD = localI * dblFieldDur / dblIrqDur;
                            }

                        }
                    }
                    // Numerators still above 32767 are retried with denominator 300, then 30:
                    // field 4000 over IRQ 100 gives 40000 at 1000, and 12000/300 after the first
                    // retry.
                    if (localD > 32767)
                    {
                        localI = 300;
                        localD = localI * dblFieldDur / dblIrqDur;

                    }
                    if (localD > 32767)
                    {
                        localI = 30;
                        localD = localI * dblFieldDur / dblIrqDur;


                    }
                }
                // The cast truncates any fraction left in the numerator.
                _mSpeedN_S16 = (Int16)localD;
                //u16 Numerator 
                _mSpeedD_U16 = (UInt16)localI;   //u16 Denominator

            }
            else
            {
                _mSpeedN_S16 = 100;
                _mSpeedD_U16 = 100;
            }
            return true;
        }
        //
        /// <summary>
        /// Check if speedN and speedD are parity 
        /// </summary>
        public Boolean Is100PC()
        {
            // Normal speed means an equal numerator and denominator, whatever their size: 100/100
            // and 150/150 count, while 150/300 does not.
            try
            {
                if (m_SpeedN != m_SpeedD)
                    return false;
                else
                    return true;
            }
            catch (Exception _Ex)
            {
               InfraStaticPublic.Instance.Log.AddException(_Ex);
            }
            return false;
        }


    }
}
