/*
 * Extends the base timeline argument record with three one-byte fields. Serializing appends them
 * after the base bytes, and parsing reads them right after the base bytes. Both directions log any
 * exception; serializing then yields an empty array, and parsing returns the buffer length.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject.Classes
{
    using System;

    public class TimelinePullArg : TimelineArgBase
    {
        #region Variables membres
        protected DataPrimitif<byte> m_NetNumberSrc = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NumTimeLineSrc = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_DuplicateRec = new DataPrimitif<byte>(); 
        #endregion

        #region Constructeurs
        public TimelinePullArg()
        {}
        #endregion

        #region Accesseurs
        [FieldDBName(false, "NetNumberSrc", false, false, false, true, true)]
        public DataPrimitif<byte> NetNumberSrc
        {
            get { return this.m_NetNumberSrc; }
        }

        [FieldDBName(false, "NumTimeLineSrc", false, false, false, true, true)]
        public DataPrimitif<byte> NumTimeLineSrc
        {
            get { return this.m_NumTimeLineSrc; }
        }

        [FieldDBName(false, "DuplicateRec", false, false, false, true, true)]
        public DataPrimitif<byte> DuplicateRec
        {
            get { return this.m_DuplicateRec; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Transformation de l'objet en tableau d'octet
        /// </summary>
        /// <returns>Notification au format Byte</returns>
        public override byte[] ToByte()
        {
            // The base record's bytes come first, so this layout depends on base ToByte writing
            // fields in the same order that base FromByte reads them.
            System.Collections.Generic.List<byte> Notification = new System.Collections.Generic.List<byte>(base.ToByte());
            try
            {
                Notification.Add((byte)m_NetNumberSrc);
                Notification.Add((byte)m_NumTimeLineSrc);
                Notification.Add((byte)m_DuplicateRec);
            }
            catch (Exception Ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, Ex);

                // Clearing on failure makes the method return an empty array, never a partial
                // record.
                Notification.Clear();
            }
            return Notification.ToArray();
        }

        /// <summary>
        /// Transformation des données d'un flux d'octet dans l'objet
        /// </summary>
        /// <param name="_ByteData">Flux d'octet des informations de la notification</param>
        /// <returns></returns>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData); ;
        }

        /// <summary>
        /// Transformation des données d'un flux d'octet dans l'objet
        /// </summary>
        /// <param name="_StartCounterSource">Pointeur vers le flux source d'octet</param>
        /// <param name="_ByteData">Flux d'octet des informations de la notification</param>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // The base parser's return value is taken as the absolute position of the first of the
            // three bytes. For example, if it returns 10, bytes 10, 11 and 12 are read and 13 is
            // returned.
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            int retour = _StartCounterSource;
            try
            {
                m_NetNumberSrc.ForceValue = (byte)_ByteData[retour];
                retour++;

                m_NumTimeLineSrc.ForceValue = (byte)_ByteData[retour];
                retour++;

                m_DuplicateRec.ForceValue = (byte)_ByteData[retour];
                retour++;
            }
            catch (Exception Ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, Ex);

                // A buffer too short for the three bytes throws above. Returning its length lets a
                // caller treat the input as consumed. Fields read before the failure keep their
                // new values.
                retour = _ByteData.Length;
            }
            return retour;
        }
        #endregion
    }
}
