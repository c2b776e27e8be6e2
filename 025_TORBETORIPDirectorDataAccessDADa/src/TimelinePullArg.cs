using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Classe TimelinePullArg definit la structure de formation des timelines
    /// </summary>
    internal class TimelinePullArg : TimelineArgBase, IDATimelinePullArg
    {
        
        /// <summary>
        /// NetNumberSrc
        /// </summary>
        [FieldDBNameAttribute(false, "NetNumberSrc", false, false, false, true, true)]
        public Infrastructure.InfraLibrary.DataPrimitif<byte> NetNumberSrc
        {
            get { return m_NetNumberSrc; }
        }
        /// <summary>
        /// NetNumberSrc
        /// </summary>
        protected Infrastructure.InfraLibrary.DataPrimitif<byte> m_NetNumberSrc = new Infrastructure.InfraLibrary.DataPrimitif<byte>();

        /// <summary>
        /// NumTimeLineSrc
        /// </summary>
        [FieldDBNameAttribute(false, "NumTimeLineSrc", false, false, false, true, true)]
        public Infrastructure.InfraLibrary.DataPrimitif<byte> NumTimeLineSrc
        {
            get { return m_NumTimeLineSrc; }
        }
        /// <summary>
        /// NumTimeLineSrc
        /// </summary>
        protected Infrastructure.InfraLibrary.DataPrimitif<byte> m_NumTimeLineSrc = new Infrastructure.InfraLibrary.DataPrimitif<byte>();

        /// <summary>
        /// DuplicateRec
        /// </summary>
        [FieldDBNameAttribute(false, "DuplicateRec", false, false, false, true, true)]
        public Infrastructure.InfraLibrary.DataPrimitif<byte> DuplicateRec
        {
            get { return m_DuplicateRec; }
        }
        /// <summary>
        /// DuplicateRec
        /// </summary>
        protected Infrastructure.InfraLibrary.DataPrimitif<byte> m_DuplicateRec = new Infrastructure.InfraLibrary.DataPrimitif<byte>();



        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public TimelinePullArg()
            : base()
        {

        }



        #region methode virtuelle

        /// <summary>
        /// Sérialisation binaire en tableau de byte en prenant en compte la position de départ
        /// </summary>
        /// <returns>la structure en byte</returns>
        public override byte[] ToByte()
        {
            // The base fields are written first and the three bytes below follow them, and
            // FromByte reads in the same order, so the two methods must change together.
            List<byte> _List = new List<byte>(base.ToByte());
            try
            {
                // on utilise un pointeur de positionnement ( obligatoire ) !
                // on peut utiliser le message length si on a besoin de repère de Début de message dans le flux.
                _List.Add(m_NetNumberSrc);
                _List.Add(m_NumTimeLineSrc);
                _List.Add(m_DuplicateRec);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On failure the whole output, including the base bytes, is discarded and an empty
                // array is returned.
                _List.Clear();
            }
            return _List.ToArray();
        }

        /// <summary>
        /// Dé-sérialisation binaire de la classe en prenant en compte la position de départ
        /// </summary>
        /// <param name="_byteData">le byte Array des datas</param>
        /// <returns>la nouvelle position de départ pour les données suivantes</returns>
        public override int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }



        /// <summary>
        /// Dé-sérialisation binaire de la classe en prenant en compte la position de départ
        /// </summary>
        /// <param name="_StartCounterSource">le départ dans le tableau Byte</param>
        /// <param name="_byteData">le byte Array des datas</param>
        /// <returns>la nouvelle position de départ pour les données suivantes</returns>
        public override int FromByte(int _StartCounterSource, byte[] _byteData)
        {
            // The base part is decoded first and its returned position is where the three bytes of
            // this class start.
            _StartCounterSource = base.FromByte(_StartCounterSource, _byteData);  // obligatoire
            int pointeurBuf = _StartCounterSource;
            try
            {
                // on incrément le pointeur de positionnement ( obligatoire ) !
                // on peut utiliser le message length si on a besoin de repère de Début de message dans le flux.
                m_NetNumberSrc.ForceValue = _byteData[pointeurBuf];
                pointeurBuf++;
                m_NumTimeLineSrc.ForceValue = _byteData[pointeurBuf];
                pointeurBuf++;
                m_DuplicateRec.ForceValue = _byteData[pointeurBuf];
                pointeurBuf++;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // A buffer too short for the three bytes ends here: the error is logged and the
                // end of the buffer is returned, leaving any fields already read set.
                pointeurBuf = _byteData.Length;
            }
            return pointeurBuf;
        }

        #endregion

    }
}
