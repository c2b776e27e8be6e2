/*
 * Holds the settings of one GPI output (enabled flag, trigger, delay, advanced, pulse duration and
 * action) as data primitives that are not stored in a table, and turns them into and out of a
 * fixed byte layout. ToByte and FromByte must keep the same field order: Enabled, Delay, Advanced,
 * PulseDuration, Action, Trigger. The binding dictionaries and table name are static, so every
 * instance shares one set that the base class fills per class. Equality compares the serialised
 * bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace IpdDataObject
{
    /// <summary>
    /// InfoGPIOutObject
    /// </summary>
    [Serializable()]
    [TableDBNameAttribute("NO_TABLE")]
    public class InfoGPIOut : DataObjectBase, IEquatable<InfoGPIOut>
    {
        #region Properties
        /// <summary>
        /// Static, so it is filled once for the class and then reused by every InfoGPIOut instance.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Lier les propriétes privee aux propriétes public
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Lier les propriétes privee aux propriétes public
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Starts empty and is shared by all instances; setting it on one object changes it for all
        /// of them.
        /// </summary>
        static string s_TableName = string.Empty;
        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }
        #endregion Properties

        #region Attributes

        protected DataPrimitif<byte> m_Enabled = new DataPrimitif<byte>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Enabled
        {
            get { return m_Enabled; }
        }

        protected DataPrimitif<byte> m_Trigger = new DataPrimitif<byte>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Trigger
        {
            get { return m_Trigger; }
        }

        protected DataPrimitif<short> m_Delay = new DataPrimitif<short>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<short> Delay
        {
            get { return m_Delay; }
        }

        protected DataPrimitif<short> m_Advanced = new DataPrimitif<short>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<short> Advanced
        {
            get { return m_Advanced; }
        }

        protected DataPrimitif<short> m_PulseDuration = new DataPrimitif<short>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<short> PulseDuration
        {
            get { return m_PulseDuration; }
        }

        protected DataPrimitif<byte> m_Action = new DataPrimitif<byte>();

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Action
        {
            get { return m_Action; }
        }
        #endregion Attributes

        #region CTor
        /// <summary>
        /// Constructeur
        /// </summary>
        public InfoGPIOut()
            : base("InfoGPIOut", 0, 0)
        {
        }
        #endregion CTor

        #region Methods

        #region ByteSerialisable
        /// <summary>
        /// Convertion des propriétés en tableau d'octet.  
        /// </summary>
        /// <returns>Tableau d'octets des propriétés Byte serialisable.</returns>
        public override byte[] ToByte()
        {
            // Bytes are collected in wire order; if a conversion throws, the exception is logged
            // and the bytes added so far are returned, so the result can be shorter than a full
            // record.
            List<byte> l_ListByte = new List<byte>();
            try
            {
                // Order matters: FromByte reads back in exactly this sequence, and Trigger goes
                // last even though it is declared second.
                l_ListByte.Add(m_Enabled.Value);

                // Each short is expanded to bytes here; FromByte reads two bytes per short, so the
                // two sides agree only while this conversion yields two bytes.
                byte[] DelayToStream = m_Delay.Value.IPD_ToByteArray();
                foreach (var byteItem in DelayToStream)
                    l_ListByte.Add(byteItem);

                byte[] AdvancedToStream = m_Advanced.Value.IPD_ToByteArray();
                foreach (var byteItem in AdvancedToStream)
                    l_ListByte.Add(byteItem);

                byte[] PulseDurationToStream = m_PulseDuration.Value.IPD_ToByteArray();
                foreach (var byteItem in PulseDurationToStream)
                    l_ListByte.Add(byteItem);

                l_ListByte.Add(m_Action.Value);
                // Trigger is the ninth and last byte; moving it would shift what FromByte assigns
                // to Action and Trigger.
                l_ListByte.Add(m_Trigger.Value);
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            return l_ListByte.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Convertion d'un une suite d'octet en propriétes : a faire juste pour les variables
        /// </summary>
        /// <param name="_StartCounterSource">Position de le premier octet dans la suite d'octet</param>
        /// <param name="_ByteData">Tableau d'octet contenant la suite d'octets</param>
        /// <returns>Retourne la nouvelle position du counter</returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // The counter advances through 1 + 2 + 2 + 2 + 1 + 1 = 9 bytes, so a record starting
            // at index 10 returns 19.
            int l_Counter = _StartCounterSource;
            try
            {
                m_Enabled.ForceValue = _ByteData[l_Counter++];

                // The current value is only the receiver for the extension call; the result comes
                // from the two bytes at the counter.
                m_Delay.ForceValue = m_Delay.ForceValue.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1]); l_Counter += 2;
                m_Advanced.ForceValue = m_Advanced.ForceValue.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1]); l_Counter += 2;
                m_PulseDuration.ForceValue = m_PulseDuration.ForceValue.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1]); l_Counter += 2;

                m_Action.ForceValue = _ByteData[l_Counter++];
                m_Trigger.ForceValue = _ByteData[l_Counter++];
            }
            catch (Exception ex)
            {
                // A too-short array ends here; fields read before the failure keep their new
                // values, and the counter jumps to the array length so a caller reading further
                // records stops.
                global::Log.CLog.Log.AddException(m_LogType, ex);

                // Force la position du counter a la fin du tableau
                l_Counter = _ByteData.Length;
            }
            return l_Counter;
        }

        #endregion ByteSerialisable

        #endregion Methods

    
        /// <summary>Two values are equal when their wire forms (ToByte) are.</summary>
        public bool Equals(InfoGPIOut _other)
        {
            // Because ToByte covers all six fields, two objects are equal only if every field
            // matches byte for byte.
            return _other != null && System.Linq.Enumerable.SequenceEqual(ToByte(), _other.ToByte());
        }
    }
}
