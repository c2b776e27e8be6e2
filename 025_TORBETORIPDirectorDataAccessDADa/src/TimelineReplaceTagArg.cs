using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Cette classe définit les valeurs d'un TimelineReplaceTagArg pour la sérialisation Byte
    /// </summary>
    ///==========================================================================================
    internal class TimelineReplaceTagArg : TimelineArgBase, IDATimelineReplaceTagArg
    {
        #region Variables membres

        /// <summary>Offset of Track</summary>
        protected DataPrimitif<UInt16> m_TagTrack = new DataPrimitif<UInt16>();

        /// <summary>Offset of IRQ IN</summary>
        protected DataPrimitif<UInt32> m_IRQIn = new DataPrimitif<UInt32>();

        /// <summary>Offset</summary>
        protected DataPrimitif<UInt32> m_Offset = new DataPrimitif<UInt32>();

        /// <summary>Paramètre du tag</summary>
        private byte[] m_Param = new byte[(int)TimelineTag.TAG_MAX_PARAM_SIZE];
        /// <summary>
        /// Constructeur de classe
        /// </summary>
        public TimelineReplaceTagArg()
            : base()
        {
        }

        #endregion Variables membres

        #region Interfaces

        #region Propriétés

        /// <summary>
        /// Track du tag
        /// </summary>
        [FieldDBNameAttribute(false, "TagTrack", false, true, false, false, true)]
        public DataPrimitif<UInt16> TagTrack
        {
            get { return m_TagTrack; }
        }

        /// <summary>
        /// ID de l'IRQ IN
        /// </summary>
        [FieldDBNameAttribute(false, "IRQIn", false, true, false, false, true)]
        public DataPrimitif<UInt32> IRQIn
        {
            get { return m_IRQIn; }
        }

        /// <summary>
        /// Offset par rapport à l'un des 3 IRQ du Timeline
        /// </summary>
        [FieldDBNameAttribute(false, "Offset", false, true, false, false, true)]
        public DataPrimitif<UInt32> Offset
        {
            get { return m_Offset; }
        }
        /// <summary>
        /// Param du tag
        /// </summary>
        public byte[] Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Lecture/ecriture des paramètres
        /// </summary>
        /// <returns>Return a byte array</returns>
        public override byte[] ToByte()
        {
            // A tag has no base header. Its layout is track (2), IRQ in (4), offset (4), type (1),
            // then the parameter block.
            List<byte> xlistByteData = new List<byte>();
            try
            {
                xlistByteData.AddRange(m_TagTrack.Value.IPD_ToByteArray());
                xlistByteData.AddRange(m_IRQIn.Value.IPD_ToByteArray());
                xlistByteData.AddRange(m_Offset.Value.IPD_ToByteArray());
                xlistByteData.Add(m_Type.Value);
                // The parameter array is written as is. FromByte always reads TAG_MAX_PARAM_SIZE
                // bytes, so an array of another length shifts every field after it.
                xlistByteData.AddRange(m_Param);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // On failure an empty array is returned, and the enclosing ToByte would then write
                // this tag as zero bytes.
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

        /// <summary>
        /// Unlike the argument classes, this returns the count of bytes consumed (11 +
        /// TAG_MAX_PARAM_SIZE on success), not an absolute position. Callers add it to their own
        /// counter.
        /// </summary>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int xCounterSource = _startCounterSource;
            try
            {
                m_TagTrack.ForceValue = m_TagTrack.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1] });
                xCounterSource += 2;

                m_IRQIn.ForceValue = m_IRQIn.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1], _byteData[xCounterSource + 2], _byteData[xCounterSource + 3] });
                xCounterSource += 4;

                m_Offset.ForceValue = m_Offset.ForceValue.IPD_FromByteArray(new byte[] { _byteData[xCounterSource], _byteData[xCounterSource + 1], _byteData[xCounterSource + 2], _byteData[xCounterSource + 3] });
                xCounterSource += 4;

                m_Type.ForceValue = _byteData[xCounterSource];
                xCounterSource++;

                // Parameter bytes are copied into the existing m_Param array, so the array must be
                // at least TAG_MAX_PARAM_SIZE long.
                int I = 0;
                for (int iTmp = xCounterSource; iTmp < xCounterSource + TimelineTag.TAG_MAX_PARAM_SIZE; iTmp++)
                {
                    m_Param[I] = _byteData[iTmp];
                    I++;
                }
                xCounterSource += TimelineTag.TAG_MAX_PARAM_SIZE;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // On failure the count becomes the remainder of the array from the start position,
                // which moves the caller's counter to the end of the data.
                xCounterSource = _byteData.Length;
            }
            return xCounterSource - _startCounterSource;
        }

        #endregion Méthodes

        #endregion Interfaces

    }
}
