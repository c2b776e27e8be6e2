/*
 * Serializes a slide request after the TimelineArgBase bytes as 9 bytes: a 4-byte unsigned in
 * point, a 4-byte signed offset and a one-byte clip-creation flag. ToByte and FromByte handle
 * these fields in the same order. FromByte returns the absolute index just past the flag, or the
 * array length on failure.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Cette classe définit les valeurs d'un DATIMelineSlideArg pour la sérialisation Byte
	/// </summary>
	///==========================================================================================
	internal class TimelineSlideArg : TimelineArgBase, IDATimelineSlideArg
    {
        #region Variables membres

        /// <summary>In point pour le slide</summary>
        protected DataPrimitif<UInt32> m_EditInPointIrq = new DataPrimitif<UInt32>();

        /// <summary>offset de position du IN</summary>
        protected DataPrimitif<Int32> m_Offset = new DataPrimitif<Int32>();

        /// <summary>spécifie si l'on peut créer un clip</summary>
        protected DataPrimitif<Boolean> m_ClipCreation = new DataPrimitif<bool>();

        #endregion Variables membres

        #region Constructeurs

        /// <summary>
        /// Constructeur de classe
        /// </summary>
        public TimelineSlideArg()
            : base()
        {
		}

        #endregion Constructeurs

        #region Interfaces

        #region Propriétés

        [FieldDBNameAttribute(false, "EditInPointIrq", false, false, false, false, true)]
		public DataPrimitif<UInt32> EditInPointIrq
		{
			get { return m_EditInPointIrq; }
        }

        [FieldDBNameAttribute(false, "Offset", false, false, false, false, true)]
        public DataPrimitif<Int32> Offset
        {
            get { return m_Offset; }
        }

        [FieldDBNameAttribute(true, "ClipCreation", false, false, false, true, true)]
        public DataPrimitif<Boolean> ClipCreation
        {
            get { return m_ClipCreation; }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Lecture/ecriture des paramètres
        /// </summary>
        /// <returns>Return a byte array</returns>
		public override byte[] ToByte()
		{
            Int32 xValHi;
            UInt32 xValue32 = 0;
            List<byte> xlistByteData = new List<byte>(base.ToByte());
            try
            {
                // The flag is replaced after base.ToByte has already run, so the base bytes are
                // unaffected. It leaves this call as a single zero byte.
                m_UnicodeFlag = new byte[1];
                // An unchanged in point is written as 0, keeping the 4-byte slot in place.
                if (m_EditInPointIrq.WasChanged)
                    xValue32 = m_EditInPointIrq.Value;
                else
                    xValue32 = 0;
                xlistByteData.AddRange(xValue32.IPD_ToByteArray());

                // The offset is signed, so a backward move such as -3 survives the round trip as
                // an Int32 over 4 bytes; it is zero when unchanged.
                if (m_Offset.WasChanged)
                    xValHi = m_Offset.Value;
                else
                    xValHi = 0;
                xlistByteData.AddRange(xValHi.IPD_ToByteArray());
                // Convert.ToByte(bool) gives 1 or 0. Unlike the two fields above, it is written
                // without a WasChanged test.
                xlistByteData.Add(Convert.ToByte(m_ClipCreation.Value));
            }
            catch (Exception e)
            {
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
            return FromByte(0, _byteData);
        }

        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // base.FromByte returns the absolute index where the slide fields start, so the value
            // returned below is absolute too.
            _startCounterSource = base.FromByte(_startCounterSource, _byteData);
            int xCounterSource = _startCounterSource;
            try
            {
                m_EditInPointIrq.ForceValue = m_EditInPointIrq.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1], _byteData[xCounterSource + 2], _byteData[xCounterSource + 3] });
                xCounterSource += 4;

                m_Offset.ForceValue = m_Offset.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1], _byteData[xCounterSource + 2], _byteData[xCounterSource + 3] });
                xCounterSource += 4;

                // Convert.ToBoolean maps any nonzero byte to true, so a 2 reads back as true and
                // is written out again as 1.
                m_ClipCreation.ForceValue = Convert.ToBoolean(_byteData[xCounterSource]);
                xCounterSource++;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // A short array throws on indexing; the error is logged and the array length is
                // returned so the caller stops.
                xCounterSource = _byteData.Length;
            }
            return xCounterSource;
        }

        #endregion Méthodes

        #endregion Interfaces

	}
}
