/*
 * Extends the base timeline arguments with an effect's IRQ in point, duration, type, position and
 * a variable list of GPI tag records, all placed after the bytes the base class writes. ToByte
 * appends ten fixed bytes after the base bytes, then one record for each non-null GPI. FromByte
 * reads the base first, then those ten bytes, then NbrTags records of 11 + TAG_MAX_PARAM_SIZE
 * bytes each. It returns the offset just past the last byte read. Errors are logged; ToByte then
 * returns an empty array and FromByte returns the buffer length.
 */
using System;
using System.Collections.Generic;
using System.Linq;



namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	public class TimelineEffectArg : TimelineArgBase
    {
        /// <summary>
        /// MAX_TAG_SIZE sets only the length of the default GPI array. FromByte replaces that array
        /// with one of NbrTags entries, which can hold up to 255.
        /// </summary>
        public static readonly byte MAX_TAG_SIZE = 2;

		[FieldDBName(false, "IrqIn", false, false, false, true, true)]
		public DataPrimitif<UInt32> IrqIn
        {
            get { return m_IrqIn; }
        }

        [FieldDBName(false, "EffectDuration", false, false, false, true, true)]
		public DataPrimitif<UInt16> EffectDuration
        {
            get { return m_EffectDuration; }
        }

        [FieldDBName(false, "EffectType", false, false, false, true, true)]
		public DataPrimitif<Byte> EffectType
        {
            get { return m_EffectType; }
        }

		[FieldDBName(false, "EffectPos", false, false, false, true, true)]
		public DataPrimitif<UInt16> EffectPos
        {
            get { return m_EffectPos; }
        }

        [FieldDBName(false, "NbrTags", false, false, false, true, true)]
		public DataPrimitif<byte> NbrTags
        {
            get { return m_NbrTags; }
        }

        /// <summary>
        /// les tags GPI associés à cet évènement
        /// </summary>
        public TimelineEffectGPI[] GPIs
        {
            get { return m_GPIs; }
            set { m_GPIs = value; }
        }

        #region Attributs
		// attributs heritant de TimelineArgBase

        // attributs relatifs aux objets TimelineEffectArg

		/// <summary>
		/// programmed play/record IRQIN
		/// </summary>
        protected DataPrimitif<UInt32> m_IrqIn = new DataPrimitif<UInt32>();

        /// <summary>
        /// effect playout duration
        /// </summary>
        protected DataPrimitif<UInt16> m_EffectDuration = new DataPrimitif<UInt16>();

		/// <summary>
		/// transition type
		/// </summary>
		protected DataPrimitif<Byte> m_EffectType = new DataPrimitif<Byte>();

		/// <summary>
		/// audio only for fade: 0 video and audio, 1 audio only
		/// </summary>
		protected DataPrimitif<UInt16> m_EffectPos = new DataPrimitif<UInt16>();

		/// <summary>
		/// nombre de tags
		/// </summary>
		protected DataPrimitif<byte> m_NbrTags = new DataPrimitif<byte>();

        /// <summary>
        /// Starts as two null slots. ToByte skips null slots, so a fresh object writes no GPI
        /// records.
        /// </summary>
        private TimelineEffectGPI[] m_GPIs = new TimelineEffectGPI[MAX_TAG_SIZE];
        #endregion

        #region Constructeurs et destructeurs
        /// <summary>
        /// Appel du constructeur parent pour la declaration correct du nom de l'objet
        /// </summary>
        public TimelineEffectArg()
        {

        }
        #endregion

        #region Methodes
        /// <summary>
        /// Conversion d'un objet en buffer binaire
        /// </summary>
        /// <returns>tableau de buffer</returns>
        public override byte[] ToByte()
        {
            UInt16 u16TmpValue = 0;
            UInt32 u32TmpValue = 0;

            // The list starts with the base class bytes, so every field here comes after them.
            List<Byte> m_ByteArray = new List<byte>(base.ToByte());
            try
            {
				// The IRQ in point takes four bytes, or four zeros when it is unchanged.
				if (this.m_IrqIn.WasChanged) { u32TmpValue = this.m_IrqIn.Value; }
				else { u32TmpValue = 0; }
                m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(u32TmpValue));

                if (this.m_EffectDuration.WasChanged) { u16TmpValue = this.m_EffectDuration.Value; }
				else { u16TmpValue = 0; }
				m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(u16TmpValue));
                
				// EffectType goes through an explicit byte conversion of the DataPrimitif instead
				// of the WasChanged test used for its neighbours.
				m_ByteArray.Add((Byte)this.m_EffectType);

				if (this.m_EffectPos.WasChanged) { u16TmpValue = this.m_EffectPos.Value; }
				else { u16TmpValue = 0; }
				m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(u16TmpValue));

                // NbrTags is written from its Value, not counted from m_GPIs. FromByte reads
                // exactly that many records, so the bytes parse back only when it equals the
                // number of non-null entries written below.
                m_ByteArray.Add(this.m_NbrTags.Value);
                // Conversion des GPIs
                if (m_GPIs != null && m_GPIs.Length > 0)
                {
                    foreach (TimelineEffectGPI v_GPIs in m_GPIs)
                    {
                        if(v_GPIs != null)
                        {
                            // Each record is tracks (2), IRQ in (4), offset (4) and type (1),
                            // followed by Param. With a Param of P bytes a record is 11 + P bytes.
                            m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(v_GPIs.TimeLineTracks));
                            m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(v_GPIs.IrqIN));
                            m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(v_GPIs.Offset));
                            m_ByteArray.Add(v_GPIs.Type);
                            // Param is appended at its current length. FromByte expects that
                            // length to be TAG_MAX_PARAM_SIZE.
                            m_ByteArray.AddRange(v_GPIs.Param);

                        }
                    }
                } 
            }
            catch (Exception v_Excp)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, v_Excp);
                // A failure part way through discards both the base bytes and the effect bytes.
                m_ByteArray.Clear();
            }
            return m_ByteArray.ToArray();
        }

        /// <summary>
        /// Conversion de l'objet sous forme de binaire en objet 
        /// </summary>
        /// <param name="_ByteData">donnees binaires</param>
        /// <returns>position de fin de lecture</returns>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Conversion d'un buffer binaire donne a une position donnee
        /// en objet 
        /// </summary>
        /// <param name="_StartCounterSource">position de depart</param>
        /// <param name="_ByteData">buffer de donnee</param>
        /// <returns>position de fin de lecture</returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {

            // The base read runs outside this try, so the catch below covers only the effect
            // fields. The offset the base returns is where those fields begin.
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            int v_StartCounter = _StartCounterSource;
            try
            {
				m_IrqIn.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1], _ByteData[v_StartCounter + 2], _ByteData[v_StartCounter + 3] });
				v_StartCounter += 4;

				m_EffectDuration.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1] });
				v_StartCounter += 2;

                EffectType.ForceValue = _ByteData[v_StartCounter];
            	v_StartCounter ++;

				m_EffectPos.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1] });
				v_StartCounter += 2;

            	m_NbrTags.ForceValue = _ByteData[v_StartCounter];
            	v_StartCounter++;

                // With a count of zero m_GPIs is reset to an empty array.
                m_GPIs = new TimelineEffectGPI[0];
                // The count goes through the DataPrimitif's conversion to a number, both here and
                // in the loop bound.
                if(m_NbrTags > 0)
                {
                    m_GPIs = new TimelineEffectGPI[m_NbrTags];
                    for (int v_itTags = 0; v_itTags < m_NbrTags; v_itTags++)
                    {
                        // A new GPI comes with a zero-filled Param of TAG_MAX_PARAM_SIZE bytes, so
                        // the copy loop below stays inside it.
                        TimelineEffectGPI v_GPI= new TimelineEffectGPI();
                        v_GPI.TimeLineTracks = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1] });
                        v_StartCounter += 2;

                        v_GPI.IrqIN = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1], _ByteData[v_StartCounter + 2], _ByteData[v_StartCounter + 3] });
                        v_StartCounter += 4;
                        v_GPI.Offset = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1], _ByteData[v_StartCounter + 2], _ByteData[v_StartCounter + 3] });
                        v_StartCounter += 4;
                        v_GPI.Type = _ByteData[v_StartCounter];
                        v_StartCounter += 1;
                        for (int v_itParam = 0; v_itParam < TimelineTag.TAG_MAX_PARAM_SIZE; v_itParam++)
                        {
                            // The copy indexes from the current offset without moving it; the
                            // offset advances once after the record is stored.
                            v_GPI.Param[v_itParam] = _ByteData[v_StartCounter + v_itParam];
                        }

                        m_GPIs[v_itTags] = v_GPI;

                        // With NbrTags = 2 and a parameter size P, the loop consumes 2 × (11 + P)
                        // bytes in total.
                        v_StartCounter += TimelineTag.TAG_MAX_PARAM_SIZE;
                    }
                }
            }
            catch (Exception v_Excp)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, v_Excp);
                // A failure inside the loop leaves m_GPIs holding the records completed so far,
                // with null in the remaining slots.
                v_StartCounter = _ByteData.Length;
            }
            return v_StartCounter;
        }
        #endregion
    }
}
