/*
 * Serializes a timeline replace request to and from a flat byte layout that follows the bytes of
 * TimelineArgBase. ToByte appends the base bytes, then the fixed-width fields in a set order, a
 * five-entry timecode offset block, a growing-clip name whose width depends on the coding style,
 * and then each tag's own bytes. FromByte reads the same order back from a start index and returns
 * the absolute index just past what it consumed. The two methods must agree field by field, since
 * the only count stored among the fields written here is the tag count. Each tag's bytes are
 * produced and parsed by a nested TimelineReplaceTagArg.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Cette classe définit les valeurs d'un DATimelineReplaceArg pour la sérialisation Byte
	/// </summary>
	///==========================================================================================
	internal class TimelineReplaceArg : TimelineArgBase, IDATimelineReplaceArg
	{
		#region Constantes

		/// <summary>
		/// Nombre de tracks associé au remplacement
		/// </summary>
		protected static readonly byte NOMBRE_TRACK = 5;
		#endregion Constantes

		#region Variables membres

        /// <summary>Mode de remplacement</summary>
        protected DataPrimitif<byte> m_replaceMode = new DataPrimitif<byte>();

        /// <summary>PreRoll</summary>
        protected DataPrimitif<UInt16> m_preRoll = new DataPrimitif<UInt16>();

        /// <summary>Post Roll</summary>
        protected DataPrimitif<UInt16> m_postRoll = new DataPrimitif<UInt16>();

        /// <summary>nb guardBand</summary>
        protected DataPrimitif<UInt16> m_editGuardBand = new DataPrimitif<UInt16>();

        /// <summary>offset In point</summary>
        protected DataPrimitif<UInt32> m_inPointIrq = new DataPrimitif<UInt32>();

        /// <summary>offset In point audio</summary>
        protected DataPrimitif<UInt32> m_inPointIrqAudio = new DataPrimitif<UInt32>();

        /// <summary>offset of Out Point</summary>
        protected DataPrimitif<UInt32> m_outPointIrq = new DataPrimitif<UInt32>();

        /// <summary>Marque s'il faut muter le selected track</summary>
        protected DataPrimitif<byte> m_MuteOnSelectedTrack = new DataPrimitif<byte>();

        /// <summary>Marque des Traqck à muter</summary>
        protected DataPrimitif<UInt16> m_MuteTracks = new DataPrimitif<UInt16>();

        /// <summary>Marque le Keep Cut into Growing Clip</summary>
        protected DataPrimitif<byte> m_UseOverwrite = new DataPrimitif<byte>();

        /// <summary>Marque Croissance du clip</summary>
        protected DataPrimitif<byte> m_UseGrowingClip = new DataPrimitif<byte>();

        /// <summary>Marque UseTake</summary>
        protected DataPrimitif<byte> m_UseTake = new DataPrimitif<byte>();

        /// <summary>Nom du Growing Clip</summary>
        protected DataPrimitif<string> m_GrowingClipName = new DataPrimitif<string>();
        
        /// <summary>Identifiant du clip Lsm</summary>
        protected DataPrimitif<UInt16> m_GrowingNumClipLsm = new DataPrimitif<UInt16>();

        /// <summary>Identifiant de cam</summary>
        protected DataPrimitif<byte> m_GrowingClipCam = new DataPrimitif<byte>();

        /// <summary>nombre de tag</summary>
        protected DataPrimitif<byte> m_nbrTag = new DataPrimitif<byte>();

        /// <summary>Table d'offset TC pour chaque track</summary>
        private List<UInt16> m_offsetTC = new List<UInt16>();

        /// <summary>Liste de Tag</summary>
        private List<IDATimelineReplaceTagArg> m_Tags = new List<IDATimelineReplaceTagArg>();

		#endregion Variables membres

		#region Constructeurs

		/// <summary>
		/// Constructeur de classe
		/// </summary>
		public TimelineReplaceArg()
            : base()
        {
		}
		#endregion Constructeurs

		#region Interfaces

        #region Propriétés

        [FieldDBNameAttribute(false, "replaceMode", false, false, false, true, true)]
        public DataPrimitif<byte> ReplaceMode
        {
            get { return m_replaceMode; }
        }
        
        /// <summary>
        /// Unlike the byte-wide fields, PreRoll and every other 16- and 32-bit field is written as
        /// zero by ToByte unless its WasChanged is true, so a value that was never set goes out as
        /// 0.
        /// </summary>
        [FieldDBNameAttribute(false, "preRoll", false, false, false, true, true)]
        public DataPrimitif<UInt16> PreRoll
        {
            get { return m_preRoll; }
        }

        [FieldDBNameAttribute(false, "postRoll", false, false, false, true, true)]
        public DataPrimitif<UInt16> PostRoll
        {
            get { return m_postRoll; }
        }

        [FieldDBNameAttribute(false, "EditGuardBand", false, false, false, true, true)]
        public DataPrimitif<UInt16> EditGuardBand
        {
            get { return m_editGuardBand; }
        }

        [FieldDBNameAttribute(false, "InPointIrq", false, false, false, true, true)]
        public DataPrimitif<UInt32> InPointIrq
        {
            get { return m_inPointIrq; }
        }

        [FieldDBNameAttribute(false, "InPointIrqAudio", false, false, false, true, true)]
        public DataPrimitif<UInt32> InPointIrqAudio
        {
            get { return m_inPointIrqAudio; }
        }

        /// <summary>
        /// Carries no DB attribute and is not a wrapper. ToByte writes exactly five entries from
        /// it, padding a shorter list with zeros and ignoring entries past the fifth; for example
        /// {7, 9} goes out as 7, 9, 0, 0, 0. FromByte replaces it with a new five-entry list.
        /// </summary>
        public List<UInt16> OffsetTC
        {
            get { return m_offsetTC; }
            // Accepts null; ToByte then writes five zero entries instead.
            set { m_offsetTC = value; }
        }

        [FieldDBNameAttribute(false, "OutPointIrq", false, false, false, true, true)]
        public DataPrimitif<UInt32> OutPointIrq
        {
            get { return m_outPointIrq; }
        }

        /// <summary>
        /// Byte-wide flags such as this one are appended through the wrapper's conversion to byte,
        /// with no WasChanged test.
        /// </summary>
        [FieldDBNameAttribute(false, "MuteOnSelectedTrack", false, false, false, true, true)]
        public DataPrimitif<byte> MuteOnSelectedTrack
        {
            get { return m_MuteOnSelectedTrack; }
        }

        [FieldDBNameAttribute(false, "MuteTracks", false, false, false, true, true)]
        public DataPrimitif<UInt16> MuteTracks
        {
            get { return m_MuteTracks; }
        }

        [FieldDBNameAttribute(false, "UseOverwrite", false, false, false, true, true)]
        public DataPrimitif<byte> UseOverwrite
        {
            get { return m_UseOverwrite; }
        }

        [FieldDBNameAttribute(false, "UseGrowingClip", false, false, false, true, true)]
        public DataPrimitif<byte> UseGrowingClip
        {
            get { return m_UseGrowingClip; }
        }

        [FieldDBNameAttribute(false, "UseTake", false, false, false, true, true)]
        public DataPrimitif<byte> UseTake
        {
            get { return m_UseTake; }
        }

        /// <summary>
        /// When the name was never changed, ToByte writes an empty string padded to the field width
        /// instead of the value.
        /// </summary>
        [FieldDBNameAttribute(false, "GrowingClipName", false, false, false, true, true)]
        public DataPrimitif<string> GrowingClipName
        {
            get { return m_GrowingClipName; }
        }

        [FieldDBNameAttribute(false, "GrowingNumClipLsm", false, false, false, true, true)]
        public DataPrimitif<UInt16> GrowingNumClipLsm
        {
            get { return m_GrowingNumClipLsm; }
        }

        [FieldDBNameAttribute(false, "GrowingClipCam", false, false, false, true, true)]
        public DataPrimitif<byte> GrowingClipCam
        {
            get { return m_GrowingClipCam; }
        }

        /// <summary>
        /// FromByte uses this byte to decide how many tags to read. ToByte writes it, and then
        /// writes every tag in Tags only when it is above zero, so it has to equal Tags.Count for
        /// the bytes to read back. For example, NbrTag 2 with three tags writes three tags, but
        /// FromByte reads only two and leaves the third's bytes unread.
        /// </summary>
        [FieldDBNameAttribute(false, "NbrTag", false, false, false, true, true)]
        public DataPrimitif<byte> NbrTag
        {
            get { return m_nbrTag; }
        }

        public List<IDATimelineReplaceTagArg> Tags
        {
            get { return m_Tags; }
            // Accepts null; ToByte then writes no tags, although the count byte still goes out.
            set { m_Tags = value; }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Lecture/ecriture des paramètres
        /// </summary>
        /// <returns>Return a byte array</returns>
        public override byte[] ToByte()
        {
            // xValHi is reused for the 32-bit fields and xValue16 for the 16-bit ones.
            UInt32 xValHi;
            UInt16 xValue16 = 0;
            Boolean wasTruncated;
            // The list starts as a copy of the base bytes, so every field of this class follows
            // them.
            List<byte> xlistByteData = new List<byte>(base.ToByte());
            string xStrTruncateLog = string.Empty;
            try
            {
                // Byte-wide fields go through the wrapper's conversion to byte, without the
                // WasChanged test that the wider fields get below.
                xlistByteData.Add(m_replaceMode);
                // Writing 0 for an unchanged field keeps its two bytes in place, so every later
                // field stays at the offset FromByte expects.
                if (m_preRoll.WasChanged)
                    xValue16 = m_preRoll.Value;
                else
                    xValue16 = 0;
                xlistByteData.AddRange(xValue16.IPD_ToByteArray());

                if (m_postRoll.WasChanged)
                    xValue16 = m_postRoll.Value;
                else
                    xValue16 = 0;
                xlistByteData.AddRange(xValue16.IPD_ToByteArray());

                if (m_editGuardBand.WasChanged)
                    xValue16 = m_editGuardBand.Value;
                else
                    xValue16 = 0;
                xlistByteData.AddRange(xValue16.IPD_ToByteArray());

                // The three IRQ offsets take 4 bytes each, 12 bytes in all, read back in the same
                // order.
                if (m_inPointIrq.WasChanged)
                    xValHi = m_inPointIrq.Value;
                else
                    xValHi = 0;
                xlistByteData.AddRange(xValHi.IPD_ToByteArray());

                if (m_inPointIrqAudio.WasChanged)
                    xValHi = m_inPointIrqAudio.Value;
                else
                    xValHi = 0;
                xlistByteData.AddRange(xValHi.IPD_ToByteArray());
                if (m_outPointIrq.WasChanged)
                    xValHi = m_outPointIrq.Value;
                else
                    xValHi = 0;
                xlistByteData.AddRange(xValHi.IPD_ToByteArray());

                // The first NOMBRE_TRACK entries are written, at 2 bytes each, missing ones as zero.
                // FromByte always reads exactly NOMBRE_TRACK entries (5 × 2 = 10 bytes), so the
                // block always spans that many for the rest of the layout to line up.
                if (m_offsetTC != null)
                {
                    for (int i = 0; i < NOMBRE_TRACK; i++)
                    {
                        UInt16 xOffset = i < m_offsetTC.Count ? m_offsetTC[i] : (UInt16)0;
                        xlistByteData.AddRange(xOffset.IPD_ToByteArray());
                    }
                }
                else
                {
                    UInt16 xOffset = 0;
                    for (int i = 0; i < NOMBRE_TRACK; i++)
                        xlistByteData.AddRange(xOffset.IPD_ToByteArray());
                }

                // After the offset block come the one-byte mute flag and the two-byte MuteTracks
                // value, zero if unchanged.
                xlistByteData.Add(m_MuteOnSelectedTrack);
                if (m_MuteTracks.WasChanged)
                    xValue16 = m_MuteTracks.Value;
                else
                    xValue16 = 0;
                xlistByteData.AddRange(xValue16.IPD_ToByteArray());
                // Three single-byte flags written back to back, matching the three one-byte reads
                // in FromByte.
                xlistByteData.Add(m_UseOverwrite);
                xlistByteData.Add(m_UseGrowingClip);
                xlistByteData.Add(m_UseTake);
                // Width trace: ClipNameSize unless the style is eUnicodeWithFlag. In that style it
                // is ClipNameLongSize for an unchanged name or one with no Unicode character, and
                // twice ClipNameLongSize for a name that has one.
                int xClipNameLongSize = CIPRemoteConstants.ClipNameSize;
                if (m_GrowingClipName.WasChanged)
                {
                    if (this.m_CodageStyle == DACodageStyle.eUnicodeWithFlag)
                    {
                        if (m_GrowingClipName.Value.IPD_ContainsUnicodeChar())
                            xClipNameLongSize = CIPRemoteConstants.ClipNameLongSize * 2;
                        else
                            xClipNameLongSize = CIPRemoteConstants.ClipNameLongSize;
                    }
                    // xStrTruncateLog holds the string actually encoded, either the changed name
                    // or empty.
                    xStrTruncateLog = m_GrowingClipName.Value;
                }
                else
                {
                    xStrTruncateLog = string.Empty;
                    if (this.m_CodageStyle == DACodageStyle.eUnicodeWithFlag)
                        xClipNameLongSize = CIPRemoteConstants.ClipNameLongSize;
                }
                // IPD_ToByteArray gets the chosen width and reports through wasTruncated whether
                // the name had to be cut to fit.
                xlistByteData.AddRange(StringExtend.IPD_ToByteArray(xStrTruncateLog, xClipNameLongSize, out wasTruncated));
                // Bit 0 of the Unicode flag is raised on truncation. In the eUnicodeWithFlag style
                // FromByte doubles the name width when that bit is set, so the flag and the width
                // on the wire must agree.
                if (wasTruncated == true)
                    m_UnicodeFlag.IPD_RiseBit(0);

                // After the name come the two-byte LSM clip number (zero if unchanged), the
                // one-byte cam and the one-byte tag count.
                if (m_GrowingNumClipLsm.WasChanged)
                    xValue16 = m_GrowingNumClipLsm.Value;
                else
                    xValue16 = 0;
                xlistByteData.AddRange(xValue16.IPD_ToByteArray());
                xlistByteData.Add(m_GrowingClipCam);
                xlistByteData.Add(m_nbrTag);
                // The tag block goes out only when the count byte is nonzero and the list holds
                // tags. Each tag adds 2 + 4 + 4 + 1 bytes plus TAG_MAX_PARAM_SIZE parameter bytes,
                // as TimelineReplaceTagArg writes them.
                if (m_nbrTag > 0 && m_Tags != null && m_Tags.Count > 0)
                {
                    foreach (IDATimelineReplaceTagArg arg in m_Tags)
                        xlistByteData.AddRange(arg.ToByte());
                }
            }
            catch (Exception e)
            {
                // On any exception the error is logged and the list cleared, so the caller gets an
                // empty array, with no base bytes, rather than a partial record.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                xlistByteData.Clear();
            }
            return xlistByteData.ToArray();
        }

        /// <summary>
        /// Rempli la classe à partir des données binaires reçues
        /// </summary>
        /// <param name="_byteData">Tableau de byte à convertir</param>
        /// <returns>Retourne le nombre de byte lue dans le tableau pour compléter cet objet</returns>
        public override int FromByte(params byte[] _byteData)
        {
            // Starts at index 0, so the absolute index returned also equals the number of bytes
            // read.
            return FromByte(0, _byteData);
        }

        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // base.FromByte returns the index where this class's fields begin, and the parameter
            // is overwritten with it. The value returned at the end therefore counts from the
            // start of the array, not from the original start.
            _startCounterSource = base.FromByte(_startCounterSource, _byteData);
            int xCounterSource = _startCounterSource;
            try
            {
                // There is no bounds check: a short array throws IndexOutOfRangeException, which
                // is caught below. The fixed part is 1 + 3×2 + 3×4 + 10 + 1 + 2 + 3 + 2 + 1 + 1 =
                // 39 bytes, plus the name width, before any tag.
                m_replaceMode.ForceValue = _byteData[xCounterSource];
                xCounterSource++;

                m_preRoll.ForceValue = m_preRoll.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1] });
                xCounterSource += 2;

                m_postRoll.ForceValue = m_postRoll.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1] });
                xCounterSource += 2;

                m_editGuardBand.ForceValue = m_editGuardBand.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1] });
                xCounterSource += 2;

                // 32-bit fields are rebuilt from four consecutive bytes and advance the counter by
                // 4.
                m_inPointIrq.ForceValue = m_inPointIrq.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1], _byteData[xCounterSource + 2], _byteData[xCounterSource + 3] });
                xCounterSource += 4;

                m_inPointIrqAudio.ForceValue = m_inPointIrqAudio.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1], _byteData[xCounterSource + 2], _byteData[xCounterSource + 3] });
                xCounterSource += 4;

                m_outPointIrq.ForceValue = m_outPointIrq.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1], _byteData[xCounterSource + 2], _byteData[xCounterSource + 3] });
                xCounterSource += 4;

                UInt16 xOffset = 0;
                // The list is replaced, not cleared, so a list assigned earlier through OffsetTC
                // is left as it was. The new list always ends up with exactly five entries.
                m_offsetTC = new List<ushort>();
                for (int i = 0; i < NOMBRE_TRACK; i++)
                {
                    xOffset = xOffset.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1] });
                    xCounterSource += 2;
                    m_offsetTC.Add(xOffset);
                }

                m_MuteOnSelectedTrack.ForceValue = _byteData[xCounterSource];
                xCounterSource++;

                m_MuteTracks.ForceValue = m_MuteTracks.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1] });
                xCounterSource += 2;

                m_UseOverwrite.ForceValue = _byteData[xCounterSource];
                xCounterSource += 1;

                m_UseGrowingClip.ForceValue = _byteData[xCounterSource];
                xCounterSource += 1;

                m_UseTake.ForceValue = _byteData[xCounterSource];
                xCounterSource += 1;

                // The name width follows the coding style as ToByte writes it: ClipNameSize, or
                // in the eUnicodeWithFlag style ClipNameLongSize, doubled when bit 0 of the Unicode
                // flag is set.
                int xClipNameLongSize = CIPRemoteConstants.ClipNameSize;
                if (this.m_CodageStyle == DACodageStyle.eUnicodeWithFlag)
                {
                    xClipNameLongSize = CIPRemoteConstants.ClipNameLongSize;
                    if (m_UnicodeFlag.IPD_IsBitRised(0) == true)
                        xClipNameLongSize *= 2;
                }
                // The same bit 0 is passed to the string reader. The counter then advances by the
                // full width whatever the decoded length, matching the padded field that ToByte
                // writes.
                m_GrowingClipName.ForceValue = StringExtend.IPD_FromByteArray(m_GrowingClipName.ForceValue, _byteData, xCounterSource, xClipNameLongSize, m_UnicodeFlag.IPD_IsBitRised(0));
                xCounterSource += xClipNameLongSize;

                m_GrowingNumClipLsm.ForceValue = m_GrowingNumClipLsm.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1] });
                xCounterSource += 2;

                m_GrowingClipCam.ForceValue = _byteData[xCounterSource];
                xCounterSource++;

                m_nbrTag.ForceValue = _byteData[xCounterSource];
                xCounterSource++;

                // A new list replaces any earlier one. The loop runs NbrTag times, from 0 up to
                // 255 tags.
                m_Tags = new List<IDATimelineReplaceTagArg>();
                for (int i = 0; i < m_nbrTag; i++)
                {
                    IDATimelineReplaceTagArg xArgTag = new TimelineReplaceTagArg();
                    // TimelineReplaceTagArg.FromByte returns the number of bytes it consumed, not
                    // an index, hence the +=. If a tag fails it returns Length minus start; for
                    // example, start 100 with Length 120 returns 20, which puts the counter at
                    // 120. Any remaining iterations then start at the array end, each one logs and
                    // returns 0.
                    int xHeaderTagSize = xArgTag.FromByte(xCounterSource, _byteData);
                    xCounterSource += xHeaderTagSize;
                    m_Tags.Add(xArgTag);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // On failure the method returns the array length, so callers that advance by the
                // return value stop at the end. Fields read before the failure keep their new
                // values.
                xCounterSource = _byteData.Length;
            }
            // Absolute index just past the last tag read, or just past the tag count when there
            // are none.
            return xCounterSource;
        }

        #endregion Méthodes

        #endregion Interfaces

    }
}
