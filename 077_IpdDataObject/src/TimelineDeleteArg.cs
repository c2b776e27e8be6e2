using System;
using System.Collections.Generic;
using System.Linq;


namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Classe pour les arguments de la commande Timeline Delete
    /// </summary>
    [Serializable]
    public class TimelineDeleteArg : TimelineArgBase
    {
        /// <summary>
        /// identifiant de point de cut
        /// </summary>
        [FieldDBName(false, "PointIRQIn", false, false, false, false, true)]
        public DataPrimitif<UInt32> PointIRQIn
        {
            get { return m_PointIRQIn; }
        }

        /// <summary>
        /// identifiant de point de cut
        /// </summary>
        [FieldDBName(false, "PointIRQOut", false, false, false, false, true)]
        public DataPrimitif<UInt32> PointIRQOut
        {
            get { return m_PointIRQOut; }
        }

        /// <summary>
        /// mode de suppression
        /// </summary>
        [FieldDBName(false, "DeleteMode", false, false, false, false, false)]
        public DataPrimitif<Byte> DeleteMode
        {
            get { return m_DeleteMode; }
        }

        #region Attributs
        // attributs heritant de TimelineArgBase

        // attributs relatifs aux objets TimelineDeleteArg
        /// <summary>
        /// identifiant de point de cut
        /// </summary>
        protected DataPrimitif<UInt32> m_PointIRQIn = new DataPrimitif<UInt32>();

        /// <summary>
        /// identifiant de point de cut
        /// </summary>
        protected DataPrimitif<UInt32> m_PointIRQOut = new DataPrimitif<UInt32>();

        /// <summary>
        /// mode de suppression
        /// </summary>
        protected DataPrimitif<Byte> m_DeleteMode = new DataPrimitif<Byte>();

        #endregion

        #region Constructeurs et destructeurs
        /// <summary>
        /// Appel du constructeur parent pour la declaration correct du nom de l'objet
        /// </summary>
        public TimelineDeleteArg()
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
            // Order after the base: in-point, out-point, then mode.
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
                m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(u32TmpValue));

                // 20-23 -> point de cut
                if (m_PointIRQOut.WasChanged)
                    u32TmpValue = m_PointIRQOut.Value;
                else
                    u32TmpValue = 0;
                // The same temporary is reused and reassigned on both branches, so the in-point
                // value never carries over.
                m_ByteArray.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(u32TmpValue));

                // 24 -> deletemode
                if (m_DeleteMode.WasChanged)
                    m_ByteArray.Add(m_DeleteMode.Value);
                else
                    m_ByteArray.Add(0);
            }
            catch (Exception v_Excp)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, v_Excp);
                // A failure empties the whole buffer, base bytes included.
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

            // The base is parsed first, and the delete fields follow at its returned offset.
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            int v_StartCounter = _StartCounterSource;
            try
            {
                // 16-19 -> point de cut
                m_PointIRQIn.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1], _ByteData[v_StartCounter + 2], _ByteData[v_StartCounter + 3] });
                v_StartCounter += 4;

                // 20-23 -> point de cut
                m_PointIRQOut.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[v_StartCounter], _ByteData[v_StartCounter + 1], _ByteData[v_StartCounter + 2], _ByteData[v_StartCounter + 3] });
                v_StartCounter += 4;

                // 24 -> deletemode
                m_DeleteMode.ForceValue = _ByteData[v_StartCounter];
                // On success this is the base end plus 9.
                v_StartCounter++;
            }
            catch (Exception v_Excp)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, v_Excp);
                // On a failure the offset jumps to the buffer end, and fields read before it keep
                // their values.
                v_StartCounter = _ByteData.Length;
            }
            return v_StartCounter;
        }
        #endregion
    }
}
