/*
 * Serializes and parses a timeline effect argument as a flat byte record that follows the base
 * timeline argument's own bytes. ToByte appends the base bytes, then five scalar fields, then one
 * fixed-layout record for each non-null GPI entry. FromByte reads the same layout in the same
 * order, lets the tag-count byte decide how many GPI records follow, and returns the index just
 * past the last byte it consumed. Both methods log exceptions instead of throwing: ToByte then
 * returns an empty array, and FromByte reports the whole buffer as consumed. TimelineEffectGPI
 * only holds the fields of one GPI record.
 */
using System;

using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class TimelineEffectArg : TimelineArgBase, IDATimelineEffectArg
    {
        /// <summary>
        /// In the shown code this only sets the initial length of m_GPIs; FromByte sizes the array
        /// from the stream instead.
        /// </summary>
        public static readonly byte MAX_TAG_SIZE = 2;

        #region RS submissions for ipdirector creation
        #region Fields
        /// <summary>
        /// The scalar fields are DataPrimitif wrappers. In ToByte, WasChanged decides whether the
        /// value or a zero is written, and FromByte stores what it reads through ForceValue.
        /// </summary>
        protected DataPrimitif<UInt32> m_IrqIn = new DataPrimitif<uint>();
        protected DataPrimitif<UInt16> m_EffectDuration = new DataPrimitif<UInt16>();
        protected DataPrimitif<Byte> m_EffectType = new DataPrimitif<Byte>();
        protected DataPrimitif<UInt16> m_EffectPos = new DataPrimitif<UInt16>();
        protected DataPrimitif<Byte> m_NbrTags = new DataPrimitif<Byte>();
        /// <summary>
        /// Starts as MAX_TAG_SIZE null slots. ToByte skips null entries, so a freshly built object
        /// writes no GPI records.
        /// </summary>
        private IDATimelineEffectGPI[] m_GPIs = new IDATimelineEffectGPI[MAX_TAG_SIZE];
        #endregion

        #region Properties
        [FieldDBName(false, "IrqIn", false, false, false,true,true)]
        public DataPrimitif<UInt32> IrqIn
        {
            get { return m_IrqIn; }
        }
        [FieldDBName(false, "EffectDuration", false, false, false,true,true)]
        public DataPrimitif<UInt16> EffectDuration
        {
            get { return m_EffectDuration; }
        }
        [FieldDBName(false, "EffectType", false, false, false,true,true)]
        public DataPrimitif<Byte> EffectType
        {
            get { return m_EffectType; }
        }
        [FieldDBName(false, "EffectPos", false, false, false,true,true)]
        public DataPrimitif<UInt16> EffectPos
        {
            get { return m_EffectPos; }
        }
        [FieldDBName(false, "NbrTags", false, false, false,true,true)]
        public DataPrimitif<Byte> NbrTags
        {
            get { return m_NbrTags; }
        }
        public IDATimelineEffectGPI[] GPIs 
        { 
            get { return this.m_GPIs; }   
            set { this.m_GPIs = value; }
        }
        #endregion
        #endregion

        #region Constructor
        #region Creation
        /// <summary>
        /// Constructor
        /// </summary>
        public TimelineEffectArg()
            : base()
        {

        }
        #endregion
        #endregion

        #region RS submissions for ipdirector creation
        #region Export byte
        /// <summary>
        /// The layout after the base bytes is IrqIn (4), EffectDuration (2), EffectType (1),
        /// EffectPos (2) and NbrTags (1), 10 bytes in all, followed by the GPI records. FromByte
        /// must read the same order.
        /// </summary>
        public override byte[] ToByte()
        {
            UInt16 tmpBuffer16 = 0;
            UInt32 tmpBuffer32 = 0;
            List<byte> oReturn = new List<byte>(base.ToByte());
            try
            {
                #region gestion forceValue
                if (m_IrqIn.WasChanged)
                    tmpBuffer32 = m_IrqIn.Value;
                else
                    tmpBuffer32= 0 ;
                // A field that was never changed goes out as zero, not as its current value.
                oReturn.AddRange(UInt32Extend.IPD_ToByteArray(tmpBuffer32));

                if (m_EffectDuration.WasChanged)
                    tmpBuffer16 = m_EffectDuration.Value;
                else
                    tmpBuffer16 = 0;
                oReturn.AddRange(UInt16Extend.IPD_ToByteArray(tmpBuffer16));

                // EffectType is written through the wrapper's own conversion to Byte, without the
                // WasChanged check that IrqIn, EffectDuration and EffectPos use.
                oReturn.Add((Byte)this.m_EffectType);

                if (m_EffectPos.WasChanged)
                    tmpBuffer16 = m_EffectPos.Value;
                else
                    tmpBuffer16 = 0;
                oReturn.AddRange(UInt16Extend.IPD_ToByteArray(tmpBuffer16));

                // The count is written from Value whatever the GPI array holds. FromByte reads
                // exactly this many GPI records, so it must equal the number of non-null GPIs
                // written below for the bytes to parse back.
                oReturn.Add((Byte)this.m_NbrTags.Value);
                #endregion

                TimelineEffectGPI tmpGpi;
                if (this.m_GPIs != null
                    && this.m_GPIs.Length > 0)
                {
                    foreach (IDATimelineEffectGPI child in this.m_GPIs)
                    {
                        // Each element must actually be a TimelineEffectGPI. Any other
                        // implementation makes the cast throw, and the catch then discards the
                        // whole output.
                        tmpGpi = (TimelineEffectGPI)child;
                        if (tmpGpi != null)
                        {
                            oReturn.AddRange(TORBETOR.IPDirector.Infrastructure.InfraLibrary.UInt16Extend.IPD_ToByteArray(tmpGpi.TimeLineTracks));
                            oReturn.AddRange(TORBETOR.IPDirector.Infrastructure.InfraLibrary.UInt32Extend.IPD_ToByteArray(tmpGpi.IrqIN));
                            oReturn.AddRange(TORBETOR.IPDirector.Infrastructure.InfraLibrary.UInt32Extend.IPD_ToByteArray(tmpGpi.Offset));
                            oReturn.Add(tmpGpi.Type);
                            // Param goes out at its full length, but FromByte always reads
                            // TAG_MAX_PARAM_SIZE bytes. Param must keep that length, or every
                            // later field is read out of place.
                            oReturn.AddRange(tmpGpi.Param);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(DataObjectBase<IDATimelineArgBase, TimelineArgBase>.m_LogType, e);
                // The base bytes are dropped too, so a failure anywhere yields an empty array
                // rather than a partial record.
                oReturn.Clear();
            }

            return oReturn.ToArray();
        }
        #endregion

        #region From byte
        public override int FromByte(params byte[] _byteData)
        {
            // Parsing starts at offset 0 of the buffer.
            return FromByte(0, _byteData);
        }
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // The base class reads its prefix first and returns the index where this class's
            // fields begin. For example, if it returns 20, the scalars occupy bytes 20 to 29 and
            // the first GPI record starts at 30.
            _startCounterSource = base.FromByte(_startCounterSource, _byteData);
            int startCounter = _startCounterSource;
            try
            {
                // IrqIn => 4 bytes
                this.m_IrqIn.ForceValue = TORBETOR.IPDirector.Infrastructure.InfraLibrary.UInt32Extend.IPD_FromByteArray(this.m_IrqIn.ForceValue
                    ,   _byteData[startCounter]
                    ,   _byteData[startCounter + 1]
                    ,   _byteData[startCounter + 2]
                    ,   _byteData[startCounter + 3]);
                startCounter += 4;

                // EffectDuration => 2 bytes
                this.m_EffectDuration.ForceValue = TORBETOR.IPDirector.Infrastructure.InfraLibrary.UInt16Extend.IPD_FromByteArray(this.m_EffectDuration.ForceValue
                    , _byteData[startCounter]
                    , _byteData[startCounter + 1]);
                startCounter += 2;

                // EffectType => byte
                this.EffectType.ForceValue = _byteData[startCounter];
                startCounter++;

                // EffectPos => 2 bytes
                this.m_EffectPos.ForceValue = TORBETOR.IPDirector.Infrastructure.InfraLibrary.UInt16Extend.IPD_FromByteArray(this.m_EffectPos.ForceValue
                    , _byteData[startCounter]
                    , _byteData[startCounter + 1]);
                startCounter += 2;

                // NbrTags => byte
                this.m_NbrTags.ForceValue = _byteData[startCounter];
                startCounter++;

                #region Gpi
                // The comparisons and loop bound go through the conversion on DataPrimitif, so
                // they use the count just forced from the stream. A count of zero empties the array.
                this.m_GPIs = new TimelineEffectGPI[0];
                if (this.m_NbrTags > 0)
                {
                    // The tag array is resized to the count read from the stream, which may exceed
                    // MAX_TAG_SIZE; when the count is zero the array is emptied.
                    this.m_GPIs = new TimelineEffectGPI[this.m_NbrTags];
                    for (int i = 0; i < this.m_NbrTags; i++)
                    {
                        // Each record takes 11 + TAG_MAX_PARAM_SIZE bytes: 2 for tracks, 4 for
                        // IrqIN, 4 for Offset and 1 for Type, then the parameters.
                        TimelineEffectGPI gpi = new TimelineEffectGPI();
                        // TimeLineTracks => 2 bytes
                        gpi.TimeLineTracks = TORBETOR.IPDirector.Infrastructure.InfraLibrary.UInt16Extend.IPD_FromByteArray(gpi.TimeLineTracks, new byte[]
                        {
                        _byteData[startCounter]
                        , _byteData[startCounter + 1]

                        });
                        startCounter += 2;

                        // IrqIN => 4 bytes
                        gpi.IrqIN = TORBETOR.IPDirector.Infrastructure.InfraLibrary.UInt32Extend.IPD_FromByteArray(gpi.IrqIN, new byte[]
                        {
                        _byteData[startCounter]
                        , _byteData[startCounter + 1]
                        , _byteData[startCounter + 2]
                        , _byteData[startCounter + 3]

                        });
                        startCounter += 4;

                        // Offset => 4 bytes
                        gpi.Offset = TORBETOR.IPDirector.Infrastructure.InfraLibrary.UInt32Extend.IPD_FromByteArray(gpi.Offset, new byte[]
                        {
                        _byteData[startCounter]
                        , _byteData[startCounter + 1]
                        , _byteData[startCounter + 2]
                        , _byteData[startCounter + 3]
                        });
                        startCounter += 4;

                        // Type => byte
                        gpi.Type = _byteData[startCounter];
                        startCounter++;

                        // Param => TAG_MAX_PARAM_SIZE bytes
                        for (int j = 0; j < TimelineTag.TAG_MAX_PARAM_SIZE; j++)
                        {
                            // This fills the array the new GPI already allocated, so it relies on
                            // that array being TAG_MAX_PARAM_SIZE long.
                            gpi.Param[j] = _byteData[startCounter + j];
                        }
                        this.m_GPIs[i] = gpi;
                        // The offset moves past the parameters only after the record is stored, so
                        // on a short buffer the failing record is never placed in the array.
                        startCounter += TimelineTag.TAG_MAX_PARAM_SIZE;
                    }
                }
                else
                {
                    this.m_GPIs = new TimelineEffectGPI[0];
                }
                #endregion
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(DataObjectBase<IDATimelineArgBase, TimelineArgBase>.m_LogType, e);
                // Reporting the full length tells callers that nothing usable is left. Fields
                // forced before the failure keep their new values, and m_GPIs may be only partly
                // filled.
                startCounter = _byteData.Length;
            }
            return startCounter;
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Holds one GPI record: a 16-bit track value, two 32-bit values, a type byte and a parameter
    /// block. TimelineEffectArg.ToByte writes these fields in that order, and FromByte rebuilds
    /// them the same way.
    /// </summary>
    internal class TimelineEffectGPI : IDATimelineEffectGPI
    { 
        #region Fields
        private ushort m_TimeLineTracks;
        private uint m_IrqIN;
        private uint m_Offset;
        private byte m_Type;
        /// <summary>
        /// The block is preallocated at TAG_MAX_PARAM_SIZE so FromByte can fill it by index.
        /// Replacing it through the setter with an array of another length changes both the written
        /// size and the read behaviour.
        /// </summary>
        private byte[] m_Param = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];
        #endregion

        #region Properties
        public ushort TimeLineTracks
        {
            get { return m_TimeLineTracks; }
            set { m_TimeLineTracks = value; }
        }
        public uint IrqIN
        {
            get { return m_IrqIN; }
            set { m_IrqIN = value; }
        }
        public uint Offset
        {
            get { return m_Offset; }
            set { m_Offset = value; }
        }
        public byte Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        public byte[] Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }
        #endregion
    }
}
