using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows;
using TORBETOR.IPDirector.Infrastructure;
using System.Drawing;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Control-layer view of one timeline segment, kept in step with its business element. Failures
    /// in most members are logged and swallowed rather than thrown.
    /// </summary>
    internal class TleBlock : ICtrlTleBlockInternal
    {
        /// <summary>
        /// Code pour les logs
        /// </summary>
        protected string m_LogType = "CtrlData";

        private bool m_RealCutPoint = true;
        /// <summary>
        /// Boolean indiquant si le plan est réel (non-fictif)
        /// </summary>
        public bool RealCutPoint 
        {
            set { m_RealCutPoint = value; }
            get { return m_RealCutPoint; }
        }

        /// <summary>
        /// container
        /// </summary>
        public ICtrlTleNode Parent { get; set; }
        private bool m_Uncommited;
        /// <summary>
        /// Boolean indiquant si le plan est non commité
        /// </summary>
        public bool Uncommited 
        { 
            set { m_Uncommited = value; }
            get { return m_Uncommited; }
        }

        private byte m_InPointParam;
        /// <summary>
        /// Boolean indiquant si le plan à un empoint particulier
        /// </summary>
        public byte InPointParam 
        {
            set { m_InPointParam = value; }
            get { return m_InPointParam; }
        }

        private byte m_OutPointParam;
        /// <summary>
        /// Boolean indiquant si le plan à un outpoint particulier
        /// </summary>
        public byte OutPointParam
        {
            set { m_OutPointParam = value; }
            get { return m_OutPointParam; }
        }

        private bool m_Online = true;
        /// <summary>
        /// Boolean indiquant si le plan est online ou non
        /// </summary>
        public bool Online
        {
            set { m_Online = value; }
            get { return m_Online; }
        }

        private ICtrlTleEffectInternal m_Effect;
        /// <summary>
        /// Objet contenant l'effet potentiellement associé au plan.
        /// </summary>
        public ICtrlTleEffect Effect
        {
            set { m_Effect = (ICtrlTleEffectInternal)value; }
            get { return m_Effect; }
        }

        private ICtrlDataTimelineElemInternal m_Elem;
        /// <summary>
        /// Objet contenant la définition des paramètres du clip d'une TL métier
        /// </summary>
        public ICtrlDataTimelineElem Elem
        {
            set { m_Elem = (ICtrlDataTimelineElemInternal)value; }
            get { return m_Elem; }
        }

        private bool m_IsLastBC;
        /// <summary>
        /// Boolean indiquant si le plan correspond à un BlackClip de début ou de fin.
        /// </summary>
        public bool IsLastBC
        {
            set { m_IsLastBC = value; }
            get { return m_IsLastBC; }
        }

        private bool m_IsLastBlock;
        /// <summary>
        /// Boolean indiquant si le plan est le dernier du mainbatch.
        /// </summary>
        public bool IsLastBlock
        {
            set { m_IsLastBlock = value; }
            get { return m_IsLastBlock; }
        }

        private string m_ClipName;
        /// <summary>
        /// Nom du clip associé au plan
        /// </summary>
        public string ClipName
        {
            set { m_ClipName = value; }
            get { return m_ClipName; }
        }

        private string m_ElementName;
        /// <summary>
        /// Nom contenu dans le champs ElemName
        /// </summary>
        public string ElementName
        {
            set { m_ElementName = value; }
            get { return m_ElementName; }
        }

        private TimeCode m_ClipLimitIn;
        /// <summary>
        /// Limite In absolue du clip concerné par le plan
        /// </summary>
        public TimeCode ClipLimitIn
        {
            set { m_ClipLimitIn = value; }
            get { return m_ClipLimitIn; }
        }

        private TimeCode m_ClipLimitOut;
        /// <summary>
        /// Limite Out absolue du clip concerné par le plan
        /// </summary>
        public TimeCode ClipLimitOut
        {
            set { m_ClipLimitOut = value; }
            get { return m_ClipLimitOut; }
        }

        private TimeCode m_TCIn;
        /// <summary>
        /// TimeCode la plus ancienne du plan
        /// </summary>
        public TimeCode TCIn
        {
            set 
            {
                TimeCode oldTCIn = TimeCode.Empty;
                if(m_TCIn != (TimeCode)null)
                {
                    oldTCIn = (TimeCode)m_TCIn.Clone();
                }

                m_TCIn = (TimeCode)value;

                if (m_Elem != null)
                {
                    // A clone is handed to the element, so later changes to this block's TCIn
                    // object do not reach it.
                    m_Elem.TCIn.Value = (TimeCode)m_TCIn.Clone();

                    /// Gestion du FieldComplement
                    if (!m_Elem.FieldShortIn.IsNull && oldTCIn != TimeCode.Empty)
                    {
                        // The signed distance is taken as a magnitude and then negated if needed.
                        // The uint cast and add wrap around for a negative move, which has the
                        // effect of subtraction.
                        TimeCode TCDuration = TimeCode.SubTimeCode((TimeCode)m_TCIn, (TimeCode)oldTCIn);
                        int TCDurationIRQ = (int)TCDuration.ToIRQWithDate();
                        if (TCDuration.Negative)
                        {
                            TCDurationIRQ *= -1;
                        }
                        m_Elem.FieldShortIn.Value = m_Elem.FieldShortIn.Value + (uint)TCDurationIRQ;
                    }
                }
            }
            get { return m_TCIn; }
        }

        private TimeCode m_TCOut;
        /// <summary>
        /// TimeCode la plus récente du plan
        /// </summary>
        public TimeCode TCOut
        {
            set
            {
                TimeCode oldTCOut = TimeCode.Empty;
                if (m_TCOut != (TimeCode)null)
                {
                    oldTCOut = (TimeCode)m_TCOut.Clone();
                }

                m_TCOut = value;

                if (m_Elem != null)
                {
                    m_Elem.TCOut.Value = (TimeCode)m_TCOut.Clone();

                    /// Gestion du FieldComplement
                    if (!m_Elem.FieldShortOut.IsNull && oldTCOut != (TimeCode)null && oldTCOut != TimeCode.Empty)
                    {
                        TimeCode TCDuration = TimeCode.SubTimeCode((TimeCode)m_TCOut, (TimeCode)oldTCOut);
                        int TCDurationIRQ = (int)TCDuration.ToIRQWithDate();
                        if (TCDuration.Negative)
                        {
                            TCDurationIRQ *= -1;
                        }
                        m_Elem.FieldShortOut.Value = m_Elem.FieldShortOut.Value + (uint)TCDurationIRQ;
                    }
                }
            }
            get { return m_TCOut; }
        }

        private bool m_IsInJobResoreList;
        public bool IsInJobResoreList
        {
            set { m_IsInJobResoreList = value; }
            get { return m_IsInJobResoreList; }
        }

        private CIPRemoteConstants.TC_PRIMARY m_PrimaryTCType;
        /// <summary>
        /// Type du TC primaire associé au plan
        /// </summary>
        public CIPRemoteConstants.TC_PRIMARY PrimaryTCType
        {
            set 
            {
                m_PrimaryTCType = value;
                if(m_Elem != null)
                {
                    // Keeps the element's transmitted TC type in step with this property whenever
                    // an element is attached.
                    m_Elem.TcTypeTransmitted.Value = m_PrimaryTCType;
                }
            }
            get { return m_PrimaryTCType; }
        }

        private TimeCode m_IRQIn;
        /// <summary>
        /// Position in du plan en IRQ
        /// </summary>
        public TimeCode IRQIn
        {
            set 
            {
                m_IRQIn = value;
                if (m_Elem != null && m_IRQIn != (TimeCode)null)
                {
                    // The element stores the IRQ number, not the TimeCode object.
                    m_Elem.IRQIn.Value = m_IRQIn.ToIRQWithDate();
                }
            }
            get { return m_IRQIn; }
        }

        private TimeCode m_FieldDuration;
        /// <summary>
        /// Durée en Field du plan
        /// </summary>
        public TimeCode FieldDuration
        {
            set { m_FieldDuration = value; }
            get { return m_FieldDuration; }
        }

        /// <summary>
        /// Calcul du nombre de fields contenu dans le block.
        /// </summary>
        public void ComputeFieldDuration()
        {
            try
            {
                // Only computes when IRQIn is set. ClipLimitIn must then be non-null, or the
                // exception is logged.
                if (m_IRQIn != (TimeCode)null)
                {
                    ComputeFieldDuration((byte)ClipLimitIn.VideoFormat);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Calcul du nombre de fields contenu dans le block.
        /// </summary>
        /// <param name="_format">Format de la vidéo</param>
        public void ComputeFieldDuration(byte _format)
        {
            try
            {
                // The format argument is not used. The duration is simply TCOut minus TCIn.
                m_FieldDuration = TimeCode.SubTimeCode(m_TCOut, m_TCIn);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Detects if there is a tag with a value 0 
        /// The audio channel numbers are mapped using Track
        /// </summary>
        /// <param name="_swap">Out List of audio numbers to be swapped</param>
        /// <param name="_mute">List of audio numbers for mute</param>
        public void GetGlobalSwapMuteAudios(out List<int> _swap, out List<int> _mute, ICtrlTleTimeline _tl)
        {
            int nbTrackMono = 0;
            int monoStartIndex = 0;
            int monoEndIndex = 0;
            _swap = null;
            _mute = null;

            try
            {
                if (HasGlobalSwap())
                {
                    CtrlStatic.Instance.CtrlTimelineEditStatic.GetTrackMonos(Track, out nbTrackMono, out monoStartIndex, out monoEndIndex, _tl.AudioConfiguration);

                    ICtrlDataTimelineTag tag = GetGlobalSwap();
                    if (tag != null)
                    {
                        // Both lists stay null when there is no global swap tag. The mute list is
                        // never filled here.
                        _mute = new List<int>();
                        _swap = new List<int>();
                        // Walks only the mono channels belonging to this block's track. A channel
                        // counts as swapped when its slot does not hold its own 1-based number.
                        for (int i = monoStartIndex; i < nbTrackMono + monoStartIndex; i++)
                        {
                            if (tag.Param[i] != i + 1)
                            {
                                _swap.Add((int)tag.Param[i]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Detects if there is a tag for the current block
        /// The audio channel numbers are mapped using Track
        /// </summary>
        /// <param name="_tl">Currrent TL</param>
        public bool HasTagWithMute(ICtrlTleTimeline _tl)
        {
            int nbTrackMono = 0;
            int monoStartIndex = 0;
            int monoEndIndex = 0;

            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null)
                {
                    CtrlStatic.Instance.CtrlTimelineEditStatic.GetTrackMonos(Track, out nbTrackMono, out monoStartIndex, out monoEndIndex, _tl.AudioConfiguration);
                    foreach (ICtrlDataTimelineTag tag in m_Elem.TagsSwap)
                    {
                        for (int i = monoStartIndex; i < nbTrackMono + monoStartIndex; i++)
                        {
                            // A channel value of 0 in any swap tag, within this track's mono
                            // range, counts as a mute.
                            if (tag.Param[i] == 0)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Detects if there is a tag with offset parameter equal to 0. This tag is used for global swaps.
        /// </summary>
        public bool HasGlobalSwap()
        {
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (ICtrlDataTimelineTag tag in m_Elem.TagsSwap)
                    {
                        if (tag.Offset.Value == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Detect if a swap info if available at the given offset on this block
        /// </summary>
        /// <param name="_offset">offset to look at</param>
        /// <returns>true if there is a swap at the given offset</returns>
        public bool HasSwapAtOffset(int _offset)
        {
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (ICtrlDataTimelineTag tag in m_Elem.TagsSwap)
                    {
                        if (tag.Offset.Value == _offset)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }
        
        /// <summary>
        /// Detect if a swap info if available at the given irq on the timeline
        /// </summary>
        /// <param name="_IRQ">irq to look at</param>
        /// <returns>true if there is a swap at the given irq</returns>
        public bool HasSwapAtIRQ(TimeCode _IRQ)
        {
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    // Converts the timeline IRQ to a clip position, then to an IRQ offset from
                    // TCIn, which is how tag offsets are stored.
                    TimeCode nowPosInTL = IRQ2TC(_IRQ.ToIRQWithDate());

                    TimeCode swapPosInElem = TimeCode.SubTimeCode(nowPosInTL, TCIn);

                    int swapPosInElemInIRQ = (int)swapPosInElem.ToIRQWithDate();
                    if (swapPosInElem.Negative)
                    {
                        swapPosInElemInIRQ *= -1;
                    }

                    foreach (ICtrlDataTimelineTag tag in m_Elem.TagsSwap)
                    {
                        if (tag.Offset.Value == swapPosInElemInIRQ)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Return the number of tag having an Offset superior or equal to 0
        /// </summary>
        public int GetValidSwapCount()
        {
            int retval = 0;
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (ICtrlDataTimelineTag tag in m_Elem.TagsSwap)
                    {
                        if (tag.Offset.Value >= 0)
                        {
                            retval++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return retval;
        }

        /// <summary>
        /// Return the number of tag having an Offset between 0 and _FieldDuration
        /// </summary>
        public int GetWithinBoundsSwapCount()
        {
            int retval = 0;
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (ICtrlDataTimelineTag tag in m_Elem.TagsSwap)
                    {
                        // Counts only tags that start inside the block: 0 is included, and an
                        // offset equal to the field duration is excluded.
                        if (tag.Offset.Value >= 0 && tag.Offset.Value < (int)m_FieldDuration.ToIRQWithDate())
                        {
                            retval++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return retval;
        }

        /// <summary>
        /// Detects if there is a tag with offset parameter equal to 0. This tag is used for global swaps.
        /// If one is found, returns it.
        /// </summary>
        /// <returns>Le tag du block avec un offset à 0</returns>
        public ICtrlDataTimelineTag GetGlobalSwap()
        {
            try
            {
                if (m_Elem != null && m_Elem.TagsSwap != null && m_Elem.TagsSwap.Count > 0)
                {
                    foreach (ICtrlDataTimelineTag tag in m_Elem.TagsSwap)
                    {
                        if (tag.Offset.Value == 0)
                        {
                            return tag;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        private TimeCode m_IRQDuration;
        /// <summary>
        /// Durée en Field de la TL = Durée original * SpeedN / SpeedD
        /// </summary>
        public TimeCode IRQDuration
        {
            set { m_IRQDuration = value; }
            get { return m_IRQDuration; }
        }

        private short m_SpeedN;
        /// <summary>
        /// Correspond a la numerateur code sur 16 bits. Valeur maxi = 32765  
        /// </summary>
        public short SpeedN
        {
            set { m_SpeedN = value; }
            get { return m_SpeedN; }
        }

        private ushort m_SpeedD;
        /// <summary>
        /// Correspond au dénominateur code sur 16 bits.
        /// </summary>
        public ushort SpeedD
        {
            set { m_SpeedD = value; }
            get { return m_SpeedD; }
        }

        /// <summary>
        /// Convertit un TimeCode en IRQ
        /// </summary>
        /// <param name="_tc">TimeCode à convertir</param>
        /// <returns>Représentation IRQ du TimeCode</returns>
        public uint TC2IRQ(TimeCode _tc)
        {
            uint TC2Irq = 0;
            try
            {
                TC2Irq = TC2IRQ(_tc, false);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return TC2Irq;
        }
        /// <summary>
        /// Convertit un TimeCode en IRQ
        /// </summary>
        /// <param name="_tc">TimeCode à convertir</param>
        /// <param name="_forceEven">Force la création d'un IRQ pair ou non</param>
        /// <returns>Représentation IRQ du TimeCode</returns>
        public uint TC2IRQ(TimeCode _tc, bool _forceEven)
        {
            uint TC2Irq = 0;
            try
            {
                // Get the Irq from the specified position.
                MULTICAM_TC2Irq(0,/* no use */
                                _tc, /* TimeCode de la position à convertir  */
                                0,/* no use */
                                out TC2Irq); /* TC2Irq : Irq de la poistion */

                // Rounds an odd IRQ up to the next even one.
                if (_forceEven && TC2Irq % 2 == 1)
                {
                    TC2Irq++;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return TC2Irq;
        }

        /// <summary>
        /// Convertit un IRQ en TimeCode
        /// </summary>
        /// <param name="_IRQ">IRQ à convertir</param>
        /// <returns>La position correspondant à l'IRQ</returns>
        public TimeCode IRQ2TC(uint _IRQ)
        {
            TimeCode TCIn = null;
            try
            {
                // This overload always forces an even position, unlike TC2IRQ, which never forces
                // one.
                TCIn = IRQ2TC(_IRQ, true);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return TCIn;
        }

        /// <param name="_IRQ">IRQ à convertir</param>
        /// <param name="_forceEven">Force la création d'un IRQ pair ou non</param>
        /// <returns>La position correspondant à l'IRQ</returns>
        public TimeCode IRQ2TC(uint _IRQ, bool _forceEven)
        {
            TimeCode TCIn = null;
            try
            {
                ushort Pos_U16;
                ushort FieldPcx_U16;
                MULTICAM_Irq2TC( _IRQ,/* IRQ à convertir  */
                                 out Pos_U16,/* no use */
                                 out TCIn, /* La position correspondant à l'IRQ  */
                                 out FieldPcx_U16 /* no use */);

                // Steps an odd-parity position back by one. The single-argument overload always
                // asks for this.
                if (_forceEven && TCIn.Parity)
                {
                    TCIn -= 1;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return TCIn;
        }

        /// <summary>
        /// Set speed and effective duration based on given in and out IRQ
        /// </summary>
        /// <param name="_fieldDur">block duration in fields</param>
        /// <param name="_IRQDur">block IRQDuration</param>
        /// <param name="_formatForIRQDuration">block video format</param>
        public void SetSpeedAndEffectiveDuration(TimeCode _fieldDur, TimeCode _IRQDur, byte _formatForIRQDuration)
        {
            uint IRQIn = 0;
            uint IRQOut = 0;

            try
            {
                // Argument names are reused: the field duration goes in as the first count and the
                // IRQ duration as the second. The order matches the overload below.
                IRQOut = _fieldDur.ToIRQWithDate();
                IRQIn = _IRQDur.ToIRQWithDate();
                SetSpeedAndEffectiveDuration(IRQOut, IRQIn, _formatForIRQDuration);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set speed and effective duration based on given in and out IRQ
        /// </summary>
        /// <param name="_fieldDur">block duration in fields</param>
        /// <param name="_IRQDur">block IRQDuration</param>
        /// <param name="_formatForIRQDuration">block video format</param>
        public void SetSpeedAndEffectiveDuration(uint _fieldDur, uint _IRQDur, byte _formatForIRQDuration)
        {
            try
            {
                short Speed_S16_N;
                ushort Speed_U16_D;
                MULTICAM_getEffectiveSpeed(_fieldDur, _IRQDur, out Speed_S16_N, out Speed_U16_D);

                // Sets the business element's speed first, then the local copy. A null m_Elem
                // throws here, which the catch logs, leaving the speed and duration unchanged.
                m_Elem.SpeedN.Value = Speed_S16_N;
                m_Elem.SpeedD.Value = Speed_U16_D;
                m_SpeedN = Speed_S16_N;
                m_SpeedD = Speed_U16_D;
                m_IRQDuration = new TimeCode(_formatForIRQDuration);
                m_IRQDuration.SetIRQ(_IRQDur);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            
        }

        /// <summary>
        /// Set speed and effective duration based on given speed
        /// </summary>
        /// <param name="_SpeedN">Speed numerator</param>
        /// <param name="_SpeedD">Speed denominator</param>
        /// <param name="_formatForIRQDuration">block video format</param>
        public void SetSpeedAndEffectiveDuration(short _SpeedN, ushort _SpeedD, byte _formatForIRQDuration)
        {
            uint IRQEffectiveDuration = 0;
            try
            {
                m_Elem.SpeedN.Value = _SpeedN;
                m_Elem.SpeedD.Value = _SpeedD;

                m_SpeedN = _SpeedN;
                m_SpeedD = _SpeedD;

                // At 100% the effective duration is the field duration. Otherwise it is the IRQ
                // span between TCIn and TCOut mapped with the speed just stored.
                if (m_SpeedN == m_SpeedD)
                {
                    IRQEffectiveDuration = FieldDuration.ToIRQWithDate();
                }
                else
                {
                    // These conversions use the speed assigned just above, so the order of
                    // assignments matters.
                    uint CurrentIRQIn = TC2IRQ(TCIn);
                    uint CurrentIRQOut = TC2IRQ(TCOut);
                    IRQEffectiveDuration = CurrentIRQOut - CurrentIRQIn;
                }

                // The effective duration is rounded up to an even IRQ count. Example: 101 becomes
                // 102.
                if (IRQEffectiveDuration % 2 == 1)
                {
                    IRQEffectiveDuration++;
                }

                // Outside 100%, the ratio is recomputed from the rounded duration, so the stored
                // speed matches the stored IRQDuration exactly and may differ from the value
                // passed in.
                if (m_SpeedN != m_SpeedD) {
                    short Speed_S16_N;
                    ushort Speed_U16_D;
                    MULTICAM_getEffectiveSpeed(FieldDuration.ToIRQWithDate(), IRQEffectiveDuration, out Speed_S16_N, out Speed_U16_D);

                    m_SpeedN = Speed_S16_N;
                    m_SpeedD = Speed_U16_D;
                    m_Elem.SpeedN.Value = m_SpeedN;
                    m_Elem.SpeedD.Value = m_SpeedD;
                }

                m_IRQDuration = new TimeCode(_formatForIRQDuration);
                m_IRQDuration.SetIRQ(IRQEffectiveDuration);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void MULTICAM_Irq2TC(uint _nbIrq_U32, 
                                    out ushort _pos_U16,
                                    out TimeCode _tc,
                                    out ushort _fieldPcx_U16)
        {
            TimeCode tc = null;
            ulong speedN = 1;
            ulong speedD = 1;

            _pos_U16 = 0;

            // Both conversions are relative to this block: TCIn is the origin on the clip side and
            // IRQIn the origin on the timeline side.
            tc = TCIn;
            _ = TCOut; /// TimeCode du Out du clip

            /// La vitesse est passée de façon négative
            if (m_SpeedN > 0 && m_SpeedD != 0)
            {
                speedN = (ulong)m_SpeedN;
                speedD = m_SpeedD;
            }
            ulong deltaIRQ = IRQIn.ToIRQWithDate();

            // Maps an IRQ count back to a position as TCIn + (IRQ - IRQIn) * SpeedN / SpeedD.
            // Example: IRQIn 1000, IRQ 1100, speed 150/300 gives TCIn + 50. The subtraction is
            // unsigned, so an IRQ below IRQIn wraps around instead of giving a negative offset.
            _tc = tc + (long)((_nbIrq_U32 - deltaIRQ) * speedN) / (long)speedD;

            _fieldPcx_U16 = 0;
        }

        /// <summary>
        /// Passage d'un TC à un IRQ
        /// </summary>
        /// <param name="_pos_U16">No Use.
        /// Envoyé par l'Export Process : currentClip->in_point, 
        /// mais le in_point est déjà renseigné dans _tc.
        /// </param>
        /// <param name="_tc">in_point du clip</param>
        /// <param name="_fieldPcx_U16">No Use. 
        /// Envoyé par l'Export Process : currentClip->in_point_offset;
        /// </param>
        /// <param name="_nbIrq_U32">位置对应的IRQ</param>
        public void MULTICAM_TC2Irq(ushort _pos_U16,
                                    TimeCode _tc,
                                    ushort _fieldPcx_U16,
                                    out uint _nbIrq_U32)
        {
            TimeCode tc = null;
            ulong speedN = 1;
            ulong speedD = 1;

            _nbIrq_U32 = 0;

            tc = TCIn;
            _ = TCOut;/// TimeCode du Out du clip

            /// La vitesse est passée de façon négative
            if (m_SpeedN > 0 && m_SpeedD != 0)
            {
                speedN = (ulong)m_SpeedN;
                speedD = m_SpeedD;
            }

            // A missing IRQIn counts as IRQ 0, so the result is then the bare offset from TCIn.
            if (IRQIn == null)
            {
                _nbIrq_U32 = 0;
            }
            else
            {
                _nbIrq_U32 = IRQIn.ToIRQWithDate();
            }

            TimeCode TCDelta = TimeCode.SubTimeCode(_tc, tc);
            int sign = 1;
            if (TCDelta.Negative)
            {
                sign = -1;
            }

            // Inverse of the Irq2TC formula: offset = delta * SpeedD / SpeedN, with the sign of
            // the timecode difference put back by hand because ToIRQWithDate returns an unsigned
            // magnitude. Example: delta 50 at 150/300 gives 100 IRQs past IRQIn.
            long offsetIRQ = (((long)TCDelta.ToIRQWithDate() * (int)speedD * sign) + _fieldPcx_U16) / (int)speedN;
            
            // A position that falls before IRQ 0 is reported as uint.MaxValue rather than a
            // wrapped small number, so callers can tell it apart from a real count.
            if ((int)_nbIrq_U32 + offsetIRQ < 0)
            {
                _nbIrq_U32 = uint.MaxValue;
            }
            else
            {
                _nbIrq_U32 = (uint)(_nbIrq_U32 + offsetIRQ);
            }
        }

        /// <summary>
        /// 基于给出的原始帧数和干净帧数计算拉伸比率
        /// </summary>
        /// <param name="_FieldDur">原始帧数</param>
        /// <param name="_IrqDur">动作时间长度(转换为IRQ之后的时长)</param>
        /// <param name="_mSpeedN_S16">分子</param>
        /// <param name="_mSpeedD_U16">分母</param>
        public void MULTICAM_getEffectiveSpeed(uint _FieldDur,
                                               uint _IrqDur,
                                               out short _mSpeedN_S16,
                                               out ushort _mSpeedD_U16)
        {
            uint divOfOldCode_U32 = 0;

            double myCodeNumerator_R64 = 0;
            double myCodeDivisor_R64 = 0;
            double myCodeResult_R64 = 0;
            double myCodeResultDivisor_R64 = 0;
            double residuOfMy_R64 = 0;

            _mSpeedN_S16 = 0;
            _mSpeedD_U16 = 0;

            myCodeNumerator_R64 = (double)_FieldDur;
            myCodeDivisor_R64 = (double)_IrqDur;

            /* If frame count not equal 0, Time compression/expansion */
            if (myCodeDivisor_R64 == (double)0)
            {
                myCodeDivisor_R64 = myCodeNumerator_R64;
            }

            // A zero source duration leaves both outputs at 0, the same result as every other
            // rejected input.
            if (myCodeNumerator_R64 == (double)0)
            {
                return;
            }

            /* Check the Speed Ratio difference less than 400 multi */
            if ((myCodeNumerator_R64 / myCodeDivisor_R64) > 400)
            {
                return;
            }

            /* Limitation of effect extension */
            if (
                 (myCodeNumerator_R64 > 32767)
                   &&
                 (myCodeDivisor_R64 != (3 * myCodeNumerator_R64))
                   &&
                 (myCodeDivisor_R64 != (2 * myCodeNumerator_R64))
                   &&
                 (myCodeNumerator_R64 != myCodeDivisor_R64)
               )
            {
                return;
            }

            if (
                 (myCodeDivisor_R64 > 32767)
                   &&
                 (myCodeDivisor_R64 != (3 * myCodeNumerator_R64))
                   &&
                 (myCodeDivisor_R64 != (2 * myCodeNumerator_R64))
                   &&
                 (myCodeNumerator_R64 != myCodeDivisor_R64)
               )
            {
                return;
            }

            /* If frame count not equal, Time compression/expansion */
            if (myCodeNumerator_R64 != myCodeDivisor_R64)
            {
                /* Frame count 10 times < Frame count source, Fast Time compression/expansion */
                if ((myCodeNumerator_R64 / myCodeDivisor_R64) <= 10)
                {
                    myCodeResult_R64 = myCodeNumerator_R64;
                    myCodeResultDivisor_R64 = myCodeDivisor_R64;

                    /*Ratio special handling 2 <=> 150 300, 3 <=> 100 300*/
                    if (myCodeResultDivisor_R64 == 2 * myCodeResult_R64)
                    {
                        myCodeResult_R64 = 150;
                        myCodeResultDivisor_R64 = 300;
                    }
                    if (myCodeResultDivisor_R64 == 3 * myCodeResult_R64)
                    {
                        myCodeResult_R64 = 100;
                        myCodeResultDivisor_R64 = 300;
                    }
                }
                else
                {
                    // For ratios over 10, the code first tries a denominator of 1000. Example:
                    // 5000 fields over 400 IRQs gives 12500/1000.
                    myCodeResultDivisor_R64 = 1000;
                    myCodeResult_R64 = myCodeResultDivisor_R64 * myCodeNumerator_R64 / myCodeDivisor_R64;

                    divOfOldCode_U32 = (uint)myCodeResult_R64;

                    residuOfMy_R64 = myCodeResult_R64 - divOfOldCode_U32;

                    /* Existence of bit behind decimal point */
                    if (residuOfMy_R64 != 0)
                    {
                        if (myCodeDivisor_R64 > myCodeNumerator_R64)
                        {
                            myCodeResultDivisor_R64 *= 10;
                            myCodeResult_R64 = myCodeResultDivisor_R64 * myCodeNumerator_R64 / myCodeDivisor_R64;
                        }
                        else
                        {
                            myCodeResultDivisor_R64 += 1000;
                            myCodeResult_R64 = myCodeResultDivisor_R64 * myCodeNumerator_R64 / myCodeDivisor_R64;
                            if (myCodeResult_R64 > 32767)
                            {
                                myCodeResultDivisor_R64 -= 1000;
                                myCodeResult_R64 = myCodeResultDivisor_R64 * myCodeNumerator_R64 / myCodeDivisor_R64;
                            }
                        }
                    }

                    // Fallback denominators 300, then 30, keep the numerator within short range,
                    // at the cost of precision.
                    if (myCodeResult_R64 > 32767)
                    {
                        myCodeResultDivisor_R64 = 300;
                        myCodeResult_R64 = myCodeResultDivisor_R64 * myCodeNumerator_R64 / myCodeDivisor_R64;
                    }

                    if (myCodeResult_R64 > 32767)
                    {
                        myCodeResultDivisor_R64 = 30;
                        myCodeResult_R64 = myCodeResultDivisor_R64 * myCodeNumerator_R64 / myCodeDivisor_R64;
                    }
                }

                // Casting to short truncates the fractional part, so the speed is rounded toward
                // zero.
                _mSpeedN_S16 = (short)myCodeResult_R64;
                _mSpeedD_U16 = (ushort)myCodeResultDivisor_R64;

                return;
            }

            // Equal counts give 100/100. Is100PC relies on the numerator equalling the
            // denominator.
            _mSpeedN_S16 = 100;
            _mSpeedD_U16 = 100;
        }

        /// <summary>
        /// Détecte si le block est à 100%
        /// </summary>
        /// <returns>TRUE si 100%</returns>
        public bool Is100PC()
        {
            try
            {
                // True for any equal pair, including the 0/0 left by a rejected ratio.
                return m_SpeedN == m_SpeedD;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        private int m_Track;
        public int Track
        {
            set { m_Track = value; }
            get { return m_Track; }
        }

        private int m_ColorIndex;
        public int ColorIndex
        {
            set { m_ColorIndex = value; }
            get { return m_ColorIndex; }
        }

        private bool m_IsBlackClip;
        public bool IsBlackClip
        {
            set { m_IsBlackClip = value; }
            get { return m_IsBlackClip; }
        }

        private List<ICtrlTleBlock> m_SynchronizedBlocks;
        /// <summary>
        /// Synchronized blocks used to be written to the db - building the field list
        /// </summary>
        public List<ICtrlTleBlock> SynchronizedBlocks
        {
            set { m_SynchronizedBlocks = value; }
            get { return m_SynchronizedBlocks; }
        }

        private string m_ThumbPath;
        /// <summary>
        /// Path de la thumb associée au plan
        /// </summary>
        public string ThumbPath
        {
            set { m_ThumbPath = value; }
            get { return m_ThumbPath; }
        }

        private Bitmap m_ThumbImage;
        /// <summary>
        /// Image de la thumb associée au plan
        /// </summary>
        public Bitmap ThumbImage
        {
            set { m_ThumbImage = value; }
            get { return m_ThumbImage; }
        }

        private byte m_TagByte;
        public byte TagByte
        {
            set { m_TagByte = value; }
            get { return m_TagByte; }
        }

        /// <summary>
        /// Clone 
        /// </summary>
        public object Clone()
        {
            // Returns null if the factory call fails. A later failure returns a partly filled
            // copy.
            ICtrlTleBlock tmp = null;

            try
            {
                tmp = CtrlFactory.Instance.CreateICtrlTleBlock("Clone");

                tmp.ClipName = m_ClipName;
                tmp.ClipLimitIn = (m_ClipLimitIn == null) ? null : (TimeCode)m_ClipLimitIn.Clone();
                tmp.ClipLimitOut = (m_ClipLimitOut == null) ? null : (TimeCode)m_ClipLimitOut.Clone();
                tmp.ColorIndex = this.m_ColorIndex;
                tmp.Effect = (m_Effect == null) ? null : (ICtrlTleEffect)m_Effect.Clone();
                if (tmp.Effect != null)
                {
                    tmp.Effect.Parent = tmp;
                }
                // Effect and element are deep-copied, and the cloned effect is re-parented to the
                // copy. IRQDuration, ThumbImage and Parent are shared with the source.
                tmp.Elem = CtrlStatic.Instance.CtrlTimelineEditStatic.DuplicateElem(m_Elem);
                tmp.IRQIn = (m_IRQIn == null) ? null : (TimeCode)m_IRQIn.Clone();
                tmp.FieldDuration = (m_FieldDuration == null) ? null : (TimeCode)m_FieldDuration.Clone();
                tmp.ElementName = this.m_ElementName;
                // These go through the setters, so when the duplicated element has field
                // complements, they are adjusted relative to the clone's fresh default values.
                tmp.TCIn = (m_TCIn == null) ? null : (TimeCode)m_TCIn.Clone();
                tmp.TCOut = (m_TCOut == null) ? null : (TimeCode)m_TCOut.Clone();
                tmp.IsBlackClip = m_IsBlackClip;
                tmp.IsLastBC = m_IsLastBC;
                tmp.IsLastBlock = m_IsLastBlock;
                tmp.SpeedD = this.m_SpeedD;
                tmp.SpeedN = this.m_SpeedN;
                tmp.IRQDuration = m_IRQDuration;
                tmp.Online = m_Online;
                tmp.ThumbImage = m_ThumbImage;
                tmp.ThumbPath = this.m_ThumbPath;
                tmp.Track = m_Track;

                tmp.Parent = Parent;
                tmp.InPointParam = InPointParam;
                tmp.OutPointParam = OutPointParam;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return tmp;
        }
        #region ICtrlDataInternal Members

        /// <summary>
        /// Logic TimelineBlock associé
        /// </summary>
        private ILogicTleBlock m_ILogicTleBlock;
        /// <summary>
        /// Initialise l'objet à partir de l'objet logique correspondant
        /// </summary>
        /// <param name="_logicTleBlock">Objet de la couche logique ou récupérer les infos</param>
        public void From(ILogicTleBlock _logicTleBlock)
        {
            try
            {
                m_ILogicTleBlock = _logicTleBlock;

                /// Recopie / Conversion des parametres unitaires
                m_RealCutPoint = m_ILogicTleBlock.RealCutPoint;
                m_Uncommited = m_ILogicTleBlock.Uncommited;
                m_InPointParam = m_ILogicTleBlock.InPointParam;
                m_OutPointParam = m_ILogicTleBlock.OutPointParam;
                m_Online = m_ILogicTleBlock.Online;

                if (m_ILogicTleBlock.Effect != null)
                {
                    // Reuses the existing effect and element objects when present, so references
                    // held elsewhere stay valid.
                    if (m_Effect == null)
                    {
                        Effect = CtrlFactory.Instance.CreateITleEffect(m_LogType);
                    }
                    m_Effect.From(m_ILogicTleBlock.Effect);
                }

                if (m_Elem == null)
                {
                    Elem = CtrlFactory.Instance.CreateTimelineEditICtrlDataTimelineElem(m_LogType);
                }
                m_Elem.From(m_ILogicTleBlock.Elem);
                m_IsLastBC = m_ILogicTleBlock.IsLastBC;
                m_IsLastBlock = m_ILogicTleBlock.IsLastBlock;
                m_ClipName = m_ILogicTleBlock.ClipName;
                m_ElementName = m_ILogicTleBlock.ElementName;
                m_ClipLimitIn = m_ILogicTleBlock.ClipLimitIn;
                m_ClipLimitOut = m_ILogicTleBlock.ClipLimitOut;
                m_TCIn = m_ILogicTleBlock.TCIn;
                m_TCOut = m_ILogicTleBlock.TCOut;
                m_IsInJobResoreList = m_ILogicTleBlock.IsInJobResoreList;
                m_PrimaryTCType = m_ILogicTleBlock.PrimaryTCType;
                m_IRQIn = m_ILogicTleBlock.IRQIn;
                m_FieldDuration = m_ILogicTleBlock.FieldDuration;
                m_IRQDuration =  m_ILogicTleBlock.IRQDuration;
                m_SpeedN = m_ILogicTleBlock.SpeedN;
                m_SpeedD = m_ILogicTleBlock.SpeedD;
                m_Track = m_ILogicTleBlock.Track;
                m_ColorIndex = m_ILogicTleBlock.ColorIndex;
                m_IsBlackClip = m_ILogicTleBlock.IsBlackClip;
                m_ThumbPath = m_ILogicTleBlock.ThumbPath;
                m_ThumbImage = m_ILogicTleBlock.ThumbImage;
                m_TagByte = m_ILogicTleBlock.TagByte;

                List<ICtrlDataTimelineTag> nearbyTags = new List<ICtrlDataTimelineTag>();

                // Level-in tags outside 0..FieldDuration are dropped after loading. This needs
                // FieldDuration from the logic block, so it must come after the copy above.
                if (m_Elem != null && m_Elem.TagsLevelIn != null)
                {
                    /// Remove tags level in not within field duration
                    foreach (ICtrlDataTimelineTag tagLevel in m_Elem.TagsLevelIn)
                    {
                        if (tagLevel.Offset < 0 || tagLevel.Offset > m_FieldDuration.ToIRQWithDate())
                        {
                            nearbyTags.Add(tagLevel);
                        }
                    }

                    // Removal happens in a second loop because removing items while enumerating
                    // the same list throws.
                    foreach (ICtrlDataTimelineTag tagLevel in nearbyTags)
                    {
                        if (m_Elem.TagsLevelIn.Contains(tagLevel))
                        {
                            m_Elem.TagsLevelIn.Remove(tagLevel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Met l'objet actuel à jour dans la couche logique
        /// </summary>
        /// <returns>Objet logique mis à jour</returns>
        public ILogicTleBlock To()
        {
            // Writes back into the logic object this block was loaded from, and creates one only
            // when From was never called.
            ILogicTleBlock newLogic = m_ILogicTleBlock;
            try
            {
                if (newLogic == null)
                {
                    newLogic = Logic.LogicFactory.Instance.CreateITleBlock("TLEBlock.To");
                }

                /// Recopie / Conversion des parametres unitaires
                newLogic.RealCutPoint = m_RealCutPoint;
                newLogic.Uncommited = this.Uncommited;
                newLogic.InPointParam = this.InPointParam;
                newLogic.OutPointParam = this.OutPointParam;
                newLogic.Online = this.Online;

                // A null effect or element leaves the logic object's previous value in place
                // instead of clearing it.
                if (m_Effect != null)
                {
                    newLogic.Effect = m_Effect.To();
                }
                newLogic.PrimaryTCType = this.PrimaryTCType;

                if (m_Elem != null)
                {
                    newLogic.Elem = m_Elem.To();
                }

                newLogic.IsLastBC = this.IsLastBC;
                newLogic.IsLastBlock = this.IsLastBlock;
                newLogic.ClipName = this.ClipName;
                newLogic.ElementName = this.ElementName;
                newLogic.ClipLimitIn = this.ClipLimitIn;
                newLogic.ClipLimitOut = this.ClipLimitOut;
                newLogic.TCIn = this.TCIn;
                newLogic.TCOut = this.TCOut;
                newLogic.IsInJobResoreList = this.IsInJobResoreList;
                newLogic.IRQIn = this.IRQIn;
                newLogic.FieldDuration = this.FieldDuration;
                newLogic.IRQDuration = this.IRQDuration;
                newLogic.SpeedN = this.SpeedN;
                newLogic.SpeedD = this.SpeedD;
                newLogic.Track = this.Track;
                newLogic.ColorIndex = this.ColorIndex;
                newLogic.IsBlackClip = this.IsBlackClip;
                newLogic.ThumbPath = this.ThumbPath;
                newLogic.ThumbImage = this.ThumbImage;
                newLogic.TagByte = this.TagByte;
                
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return newLogic;
        }
        #endregion

        /// <summary>
        /// Set synchronized blocks for the given block
        /// </summary>
        /// <param name="_blocks">List of synchronized blocks</param>
        public void SetSynchronizedBlocks(List<ICtrlTleBlock> _blocks)
        {
            try
            {
                m_SynchronizedBlocks = _blocks;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clear synchronization information for the current block
        /// </summary>
        public void ClearSynchronization()
        {
            try
            {
                // Requires an attached element. Without one, the exception is logged and the
                // synchronized list is not cleared.
                m_Elem.SynchronizeGUID.Value = "";
                m_SynchronizedBlocks = null;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
