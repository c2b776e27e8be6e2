using System;
using System.Collections.Generic;
using System.Linq;


namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Classe pour les arguments de la commande Timeline Cut
    /// </summary>
    [Serializable]
    public class TimelineCutArg : TimelineArgBase
    {
        /// <summary>
        /// identifiant de point de cut
        /// </summary>
        [FieldDBName(false, "PointIRQIn", false, false, false, false, true)]
        public DataPrimitif<UInt32> PointIRQIn
        {
            get { return m_PointIRQIn; }
        }

        #region Attributs
        // attributs heritant de TimelineArgBase

        // attributs relatifs aux objets TimelineCutArg
        /// <summary>
        /// identifiant de point de cut
        /// </summary>
        protected DataPrimitif<UInt32> m_PointIRQIn = new DataPrimitif<UInt32>();

        #endregion
        
        #region Constructeurs et destructeurs
        /// <summary>
        /// Appel du constructeur parent pour la declaration correct du nom de l'objet
        /// </summary>
        public TimelineCutArg()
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
            // The base record comes first, and the cut point is appended after it.
            List<Byte> m_ByteArray = new List<byte>(base.ToByte());
            try
            {
                UInt32 u32TmpValue = 0;

                // Prise en compte des String Unicode
                m_UnicodeFlag = new Byte[1];

                // 16-19 -> point de cut
                if (m_PointIRQIn.WasChanged)
                    u32TmpValue = m_PointIRQIn.Value;
                else
                    u32TmpValue = 0;
                // Unset means zero is written; the cut point ends up at 16-19, as marked above.
                m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(u32TmpValue));
            }
            catch (Exception v_Excp)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, v_Excp);
                // A failure clears the base bytes too, so the result is either complete or empty.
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

            // The base fields are read first, and the cut point starts at whatever offset the base
            // returns.
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            int v_StartCounter = _StartCounterSource;
            try
            {
                // 16-19 -> point de cut
                m_PointIRQIn.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1], _ByteData[v_StartCounter + 2], _ByteData[v_StartCounter + 3] });
                v_StartCounter += 4;
            }
            catch (Exception v_Excp)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, v_Excp);
                // A short buffer moves the offset to the buffer end so that outer parsers stop.
                v_StartCounter = _ByteData.Length;
            }
            return v_StartCounter;
        }
        #endregion
    }
}
